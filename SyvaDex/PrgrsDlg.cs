/*
 * Shows a progress bar with a cancel button during a calculation. The user can ask to stop either
 * with the button or with the title-bar close box. Both paths ask for confirmation first and set
 * CalCancel to 1 only if the user confirms; this class never clears it.
 */
using System.Windows.Forms;

namespace SyvaDex
{
    public partial class PrgrsDlg : Form
    {
        public short CalCancel;

        public PrgrsDlg()
        {
            InitializeComponent();
        }
        // キャンセルボタン
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Only sets the flag: the dialog stays open and any stopping is left to whoever reads
            // CalCancel.
            if (DialogResult.OK == MessageBox.Show("処理を中断します。", "中断", MessageBoxButtons.OKCancel))
            {
                CalCancel = 1;
            }
        }
        /// <summary>
        /// メッセージ毎の処理を上書き
        /// </summary>
        /// <param name="m">Windowsメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            //ウィンドウを閉じるときのメッセージか調べる
            //（タイトルバーのXボタンを押した時）
            if (m.Msg == Constants.WM_SYSCOMMAND)
            {
                //閉じようとしているか調べる
                if ((m.WParam.ToInt64() & 0xFFF0) == Constants.SC_CLOSE)
                {
                    if (DialogResult.OK == MessageBox.Show("処理を中断します。", "中断", MessageBoxButtons.OKCancel))
                    {
                        CalCancel = 1;
                        base.WndProc(ref m);
                        return;
                    }
                    else
                    {
                        // Returning without calling the base procedure drops the close request, so
                        // the dialog stays open.
                        m.Result = System.IntPtr.Zero;
                        return;
                    }
                }
            }
            //親クラスのメッセージ毎の処理を実行
            base.WndProc(ref m);
        }
    }
    // Win32 window-message numbers that WndProc compares with
    static class Constants
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_CLOSE = 0xF060;
    }
}
