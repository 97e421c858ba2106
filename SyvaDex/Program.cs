/*
 * Runs one batch calculation without user interaction. It reads paths and drawing parameters from
 * SyvaDex.cmh, loads the drawing file into MainFrm and the .ene file into EneFrm, and applies
 * angle, scale and origin to the view settings. It then writes "1" and the source name to
 * CALM.DAT, runs the calculation, saves the .ene file and rewrites CALM.DAT as "0". The process
 * exit code is 1 only when the calculation returns -2; every other outcome, including each
 * failure, returns 0.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace SyvaDex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static int Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainFrm mainFrm = new MainFrm();
            EneFrm eneFrm = new EneFrm();
            eneFrm.MdiParent = mainFrm;
            string filname = "";
            string sourcename = filname;
            string i10Filename = sourcename;
            string mdbFilname = sourcename;
            double zumenAngle = 0.0;    /* 図面回転角 */
            double zumenScale = 1;        /* 図面縮尺 */
            int WindArea = GlobalObjects.WindArea;
            double xz = 0.0, yz = 0.0;
            int sw;


            // 作図結果ファイルのパス
            try
            {
                string buffer = "";
                string path = "SyvaDex.cmh";
                using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                {
                    buffer = sr.ReadLine();//1 // Revision
                    buffer = sr.ReadLine();//2 // Mdb File Name
                    // The second line is expected to be wrapped in one character at each end, for
                    // example in quotes, and those two characters are removed. A line of fewer
                    // than two characters throws, and Main then returns 0.
                    i10Filename = buffer.Substring(1, buffer.Length - 2);
                    buffer = sr.ReadLine();//3 // Input System => MDB
                    buffer = sr.ReadLine();//4
                    mdbFilname = i10Filename.Substring(0, i10Filename.LastIndexOf('\\') + 1);
                    mdbFilname += buffer;
                    buffer = sr.ReadLine();//5
                    string[] items = buffer.Split(',');
                    // The fifth line needs at least six comma-separated numbers; a missing or
                    // non-numeric field throws, and Main returns 0.
                    zumenAngle = Convert.ToDouble(items[0]);
                    zumenScale = Convert.ToDouble(items[1]);
                    int windowXL = Convert.ToInt32(items[2]);
                    int windowYL = Convert.ToInt32(items[3]);
                    xz = Convert.ToDouble(items[4]);
                    yz = Convert.ToDouble(items[5]);
                }
            }
            catch
            {
                // エラー:1　ファイル名の取得に失敗しました
                return (0);
            }

            mainFrm.DataInitial_T1();
            // 図面ファイルを入力処理する
            if (!mainFrm.OpenDocument1(mdbFilname))
            {
                return (0);
            }
            // 出力ファイルのチェック
            // *.ene ファイルを入力処理する
            if (!eneFrm.OpenDocument1(i10Filename + ".ene"))
            {
                return (0);
            }
            // 水深計算データの出力ファイル名をセット
            eneFrm.Data_FilePath = i10Filename + ".ene";
            // なん千分の一かの図面のパラメータ
            eneFrm.Ene_Inf.ZumenAngle = zumenAngle;
            eneFrm.Gamen.SetAngle(eneFrm.Ene_Inf.ZumenAngle);
            eneFrm.Gamen.SetScale(zumenScale);
            eneFrm.Gamen.SetZxy(xz, yz);

            // Keeps only the part after the last backslash; if there is none, LastIndexOf gives -1
            // and the whole path is kept.
            sourcename = i10Filename.Substring(i10Filename.LastIndexOf('\\') + 1);

            try
            {/* "CALM.DAT"に作図ファイル名を出力 */
                var path = "CALM.DAT";
                var encorder = Encoding.GetEncoding("Shift_JIS");
                using (StreamWriter sw1 = new StreamWriter(path, false, encorder))//true＝追記
                {
                    sw1.WriteLine("1");
                    sw1.WriteLine(sourcename);
                }
            }
            catch
            {
                Environment.ExitCode = 0;
                return (0);
            }
            sw = eneFrm.水深計算();

            // Maps the calculation result to the exit code: -2 becomes 1, and any other value
            // becomes 0.
            if (sw == -2)
            {
                sw = 1;
            }
            else
            {
                sw = 0;
            }

            // Saved whatever the result of the calculation, before CALM.DAT is reset to "0".
            eneFrm.SaveDocument1(eneFrm.Data_FilePath);
            try
            {
                var path = "CALM.DAT";
                var encoder = Encoding.GetEncoding("Shift_JIS");
                //第2引数＝trueにすると「追記」falseは新規に作る
                using (StreamWriter sw1 = new StreamWriter(path, false, encoder))
                {

                    sw1.WriteLine("0");
                }
            }
            catch
            {
                return (0);
            }

            /* 正常終了 */
            return (sw);
        }
    }
}
