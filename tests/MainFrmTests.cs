using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

public class MainFrmTests
{
    static MainFrm NewProject(string dir, string name)
    {
        var frm = Gui.Start(dir);
        Gui.Answer(() => Gui.Click(frm, "プロジェクトの新規作成MToolStripMenuItem"), f =>
        {
            var dlg = (ProjectDialog)f;
            dlg.txtPos.Text = dir;
            dlg.txtProName.Text = name;
            Gui.Ok(dlg);
        });
        return frm;
    }

    [Fact]
    public void NewProjectWritesTikAndOpensItsWindow()
    {
        string dir = Gui.NewFolder();
        var frm = NewProject(dir, "site");
        string tik = Path.Combine(dir, "site", "site.tik");
        Assert.True(File.Exists(tik));
        Assert.Equal("site.tik", Assert.IsType<TikFrm>(frm.ActiveMdiChild).Text);
        Assert.True(frm.OpenDocument1(tik));
        frm.Dispose();
    }

    [Fact]
    public void StartWithoutKeyIsEvaluationAndRefusesSave()
    {
        var frm = NewProject(Gui.NewFolder(), "site");
        Assert.Equal(3, ProtectValues.ProtectType);
        Assert.Equal(0, ProtectValues.venvtype);
        var tikFrm = (TikFrm)frm.ActiveMdiChild;
        bool saved = true;
        var seen = Gui.Answer(() => saved = tikFrm.TikSave());
        Assert.False(saved);
        Assert.Equal(new[] { "評価版メッセージ" }, seen);
        frm.Dispose();
    }
}
