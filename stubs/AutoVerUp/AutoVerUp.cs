// Stand-in for the vendor's updater AutoVerUp.exe, which asks the vendor's server for a newer
// version. There is no such server here: it reports that there is no update and exits with 0.
using System.Windows.Forms;

static class AutoVerUp
{
    static int Main()
    {
        MessageBox.Show("更新はありません。", "最新バージョンの確認");
        return 0;
    }
}
