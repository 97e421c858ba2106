/*
 * Prepares and runs the wave calculation with the external ENECAL.exe solver, and applies a slope
 * to land-edge meshes of the detailed area. Make_CalData writes a .cal file next to the data file
 * (mesh header, per-area boundary records, terrain codes, nesting lines) and a DEC settings file,
 * then saves. 波浪計算 calls it, checks CALC.DAT, deletes old .kka/.sai results, starts ENECAL.exe and
 * waits for it. 準沖波計算 edits one header line of the existing .cal through a temporary .bal file and
 * runs the solver again. Ene_Inf.CalSw tracks progress: 0 blocks both the slope and Make_CalData
 * (outside msw 3), the slope sets 1 and a finished wave run sets 2.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ene_Win
{
    //***************************************************************************
    //  エネルギー平衡法基本入力クラス
    //***************************************************************************
    public partial class EneFrm : System.Windows.Forms.Form
    {
        //***********************
        // スロープ計算
        //***********************
        private void スロープ計算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Slope command: it marks land-edge meshes of the detailed area that lie on the land
            // side of the slope polyline. It then overwrites their heights row by row with a
            // linear ramp from a base height up to Ene_Inf.HSlp. Every early exit before the
            // confirmation dialog changes nothing.
            string msg;
            int kx, ky;
            double h8;
            CPointD bp;
            CPointD tp;   // 回転後
            int chk;

            // The screen angle is in degrees; it is negated and turned into radians before the
            // cosine and sine go to dcal_cvt at 103.
            double angle = Gamen.GetAngle();
            int nXCount = CalArea[CalACnt - 1].GetMeshCountX();   // 詳細領域メッシュ数Ｘ
            int nYCount = CalArea[CalACnt - 1].GetMeshCountY();   // 詳細領域メッシュ数Ｙ
            double mPitch = CalArea[CalACnt - 1].GetMeshPitch();  // 詳細領域メッシュ間隔
            CPointD p1 = CalArea[CalACnt - 1].GetPoint();         // 詳細計算領域原点

            CPointD cp;
            int[] rng = new int[2];
            bool[,] dflgs;
            int left_right;
            int i, j;
            double hp;
            int px;

            // CalMAngle's out code is the same direction code Make_CalData calls tbl, so the slope
            // only runs when it is 0, the case 840 marks as the top (上) side. A slope height under
            // 0.001 or CalSw 0 (no depth calculation yet) also ends the handler silently.
            CalMAngle(out chk);
            if (chk != 0 || Ene_Inf.HSlp < 0.001 || Ene_Inf.CalSw == 0)
            {     // 平面図上において
                return; // 条件不足
            }
            bp = Slope.GetLH_XY();

            // When both coordinates of the point from Slope.GetLH_XY exceed 9.9999999E+7, the
            // handler ends without a message.
            if (bp.x > 9.9999999E+7 && bp.y > 9.9999999E+7)
            {
                return;
            }

            // Fewer than four slope points ends the handler without a message.
            if (Slope.GetCount() < 4)
            {
                return; // 不足
            }

            // slp_cal's negative result aborts; its kx and ky pick the DigitalMap entry and value
            // index that give the base height at 141. The h8 it returns here is overwritten there.
            if ((chk = slp_cal(bp.x, bp.y, out kx, out ky, out h8)) < 0)
            {
                return;
            }

            // 計算実行確認
            msg = string.Format("スロープ計算を実行します。");
            // Cancel leaves heights, Disp_Sw and CalSw untouched, because every change comes after
            // this point.
            if (DialogResult.Cancel == MessageBox.Show(msg, "実行確認", MessageBoxButtons.OKCancel))
            {
                return;
            }

            // Disp_Sw更新
            Disp_Sw[0] = Disp_Sw[1] = 0;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            // rng holds the first and last mesh row with a marked mesh; -1 means none has been
            // found yet.
            rng[0] = rng[1] = -1;

            // The shared polyline is rebuilt from the slope points and cleared again at 123, so it
            // carries no slope points once the handler has finished.
            m_pPolyLine.Clear();
            for (i = 0; i < Slope.GetCount(); i++)
            {
                m_pPolyLine.AddPolyLine(Slope.GetPoint(i));   // 平面図上
            }

            // The side flag from ave_chk_left_right is passed unchanged to every ave_chk_naigai
            // call below, so all meshes are judged against the same orientation.
            left_right = GlobalObjects.ave_chk_Left_Right(m_pPolyLine);

            // dflgs marks which meshes get a new height in the second pass, so the costly
            // point-in-polygon test runs only once per mesh.
            dflgs = new bool[nYCount, nXCount];
            for (i = 0; i < nYCount; i++)
            {
                for (j = 0; j < nXCount; j++)
                {
                    dflgs[i, j] = false;
                }
            }

            // 回転させて、領域内か平面図上で判定
            for (i = 0; i < nYCount; i++)
            {
                // Mesh row i sits at offset i * mPitch from the detailed area origin; with a 5.0
                // pitch, row 3 is at 15.0.
                cp.y = i * mPitch; // グローバル座標Ｙ
                for (j = 0; j < nXCount; j++)
                {
                    cp.x = j * mPitch;  // グローバル座標Ｘ
                    // 陸域端点
                    if (DigitalMap[CalACnt - 1].GetLSw2(i, j) >= 0)
                    {
                        // The local offset goes to dcal_cvt with the cosine and sine of -angle, a
                        // scale of 1.0 and the area origin p1, so it can be tested against the
                        // polyline, which was built from plan-view slope points.
                        GlobalObjects.dcal_cvt(cp.x, cp.y, 0.0, 0.0,
                            Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0),
                            1.0, p1.x, p1.y, out tp.x, out tp.y);

                        // 陸域側かつ最大の陸域端メッシュ座標を求める
                        if (GlobalObjects.ave_chk_naigai(tp.x, tp.y, left_right, m_pPolyLine) == 0)
                        {
                            // Rows are scanned in ascending order, so the first hit fixes rng[0]
                            // and each later hit moves rng[1] forward. rng[1] ends on the last row
                            // that has any marked mesh.
                            dflgs[i, j] = true;
                            if (rng[0] < 0)
                            {
                                rng[0] = rng[1] = i; // Ｙ方向のメッシュ値を格納
                            }
                            else
                            {
                                rng[1] = i;
                            }
                        }
                    }
                }
            }
            m_pPolyLine.Clear();

            // When no land-edge mesh falls on the land side, the handler ends without a message
            // and no height changes.
            if (rng[0] < 0)
            {  // 陸域端点メッシュ無し
                rng = null;
                dflgs = null;
                return;
            }
            // One marked row would make rng[1] - rng[0] zero, and the ramp at 152 would divide by
            // it, so this case is stopped with a message.
            if (rng[0] == rng[1])
            { // 端メッシュが１週分しかない
                msg = string.Format("陸側端点が、造波境界上です。領域を広げてください。");
                MessageBox.Show(msg, "エラー", MessageBoxButtons.OK);
                rng = null;
                dflgs = null;
                return;
            }

            // スロープ高さ決定
            h8 = DigitalMap[kx].GetValue(ky).GetH();
            for (i = 0; i < nYCount; i++)
            { // メッシュ数はＹ
                if (i < rng[0])
                {
                    continue;
                }
                else if (i > rng[1])
                {
                    break;
                }
                // Linear ramp over the marked rows. With h8 = -5.0, HSlp = 3.0 and rows 10 to 14,
                // row 12 gets -5 + 8 / 4 * 2 = -1.0. Row 10 gets h8 and row 14 gets exactly HSlp.
                hp = h8 + (Ene_Inf.HSlp - h8) / (rng[1] - rng[0]) * (i - rng[0]);
                for (j = 0; j < nXCount; j++)
                {
                    if (dflgs[i, j])
                    {
                        // GetLSsw maps the mesh to the index of its height record, and the double
                        // height is narrowed to float on storage.
                        px = DigitalMap[CalACnt - 1].GetLSsw(i, j);  // 未入力点かの判定
                        DigitalMap[CalACnt - 1].GetValue(px).SetH((float)hp);
                    }
                }
            }

            rng = null;
            dflgs = null;

            // CalSw 1 keeps the depth-calculated state but drops a later wave result state of 2.
            // DataFlag marks the document as changed.
            Ene_Inf.CalSw = 1;
            RemoveDEC();   // DEC削除しておく
            DataFlag = true;

            pictureBox1.Refresh();
        }

        //***********************
        // 波浪計算
        //***********************
        private void 波浪計算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // areano 0 makes Make_CalData write every area, from the detailed area down to area 0.
            波浪計算(0, 0);
        }

        //************************
        //  波浪計算実行
        //  msw  0:新規 1:エクスポート 2:準沖波計算 3:ビューア上で直接計算実行
        // 　戻り値
        //      -1：失敗
        //       0：成功
        //************************
        private int 波浪計算(int msw, int areano)
        {
            // Runs the wave calculation. msw 0 and 2 confirm, check CALC.DAT, delete old results,
            // run ENECAL.exe and redraw. msw 3 only deletes results and runs the solver. Any other
            // msw, such as 1, only writes the data and still reaches CalSw = 2. The return is -1
            // on any failure or cancel and 0 otherwise.
            string exefile, ReadBuffer;
            int no, ret = 0;
            string msg;

            // Make_CalData関数でメッセージもろもろ出力
            if (Make_CalData(msw, areano) < 0)
            {
                // Make_CalData already showed its own message, so the failure is only passed on.
                return -1;
            }

            // msw 3 skips the confirmation, the CALC.DAT check, the directory change and the
            // redraw below.
            if (msw == 0 || msw == 2)
            {
                // 計算実行確認
                msg = "波浪計算を開始します。\n\n";
                msg += "※設定した反射率を考慮する場合、波条件で反射計算を[する]に設定してください。";
                msg += "\n\n";
                msg += "※地形線の反射率、陸域角度線を変更した場合、波浪計算前に水深計算を実行しなければ正しい結果を得られません。";
                if (DialogResult.Cancel == MessageBox.Show(msg, "開始確認", MessageBoxButtons.OKCancel))
                {
                    return -1;
                }

                exefile = GlobalObjects.gSysPath;
                // The current directory is switched to the system path, so the relative CALC.DAT
                // and the bare ENECAL.exe name are looked up there.
                Environment.CurrentDirectory = exefile;

                // CALC.DAT
                try
                {
                    // CALC.DAT is read as Shift_JIS. A nonzero first line means another
                    // calculation is running, and its second line names it in the message. An
                    // empty file gives a null line, which Convert.ToInt32 turns into 0, so the run
                    // goes on. A missing file or a non-numeric first line lands in the catch.
                    using (StreamReader sr = new StreamReader("CALC.DAT", Encoding.GetEncoding("Shift_JIS")))
                    {
                        if (Convert.ToInt32(sr.ReadLine()) != 0)
                        {
                            ReadBuffer = sr.ReadLine();
                            msg = "現在[" + ReadBuffer + "]を計算中です。";
                            MessageBox.Show(msg, "波浪計算", MessageBoxButtons.OK);

                            return -1;
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("CALC.DATがオープンできません。", "波浪計算", MessageBoxButtons.OK);
                    return -1;
                }

                no = Data_FilePath.LastIndexOf('.');
                string kkafilein;
                // The prefix keeps the dot, so "D:\w\port.ene" becomes "D:\w\port." and the
                // deletes target "port.kka" and "port.sai".
                kkafilein = Data_FilePath.Substring(0, no + 1);

                // KKA
                try
                {
                    // File.Delete does not throw for a file that does not exist, so only a locked
                    // or protected result file reaches this message.
                    File.Delete(kkafilein + "kka");
                }
                catch
                {
                    MessageBox.Show("計算結果ファイル[" + kkafilein + "KKA]を削除できません。", "KKA", MessageBoxButtons.OK);
                    return -1;
                }

                // SAI
                try
                {
                    File.Delete(kkafilein + "sai");
                }
                catch
                {
                    MessageBox.Show("砕波結果ファイル[" + kkafilein + "SAI]を削除できません。", "SAI", MessageBoxButtons.OK);
                    return -1;
                }

                // 計算開始
                Process proc = new Process();
                try
                {
                    proc.StartInfo.FileName = "ENECAL.exe";
                    proc.StartInfo.Verb = "Open";

                    proc.Start();
                    // WaitForExit blocks the form's thread until the solver ends, so the window
                    // does not respond during a run.
                    proc.WaitForExit();

                    // A start failure returns -1 here, so this mode does not go on to set
                    // CalSw 2.
                    ret = proc.ExitCode;
                }
                catch
                {
                    return -1;
                }

                // Plot data is cleared before the redraw, so old results are not drawn over the
                // new calculation.
                PltDatClr();
                pictureBox1.Refresh();

                // 沖波制限波高操作のために配列に格納しておく
                // 水深計算終了後
                for (no = 0; no < CalACnt; no++)
                {
                    // H0 is stored in every area again after the run, for later use in limiting
                    // the offshore wave height.
                    DigitalMap[no].SetH0(Ene_Inf.H0);
                }
                DataFlag = true;
                // The quasi-offshore mode returns before CalSw = 2. Exit code 1 means a reflection
                // error and gives -1, and any other exit code counts as success. msw 0 ignores the
                // exit code entirely.
                if (msw == 2)
                {   // 準沖波計算
                    if (ret == 1)
                    {  // 反射率エラーあり
                        return -1; 
                    }
                    return 0;       // 準沖波計算処理終了
                }

            }
            else if (msw == 3)
            {
                no = Data_FilePath.LastIndexOf('.');
                string kkafilein;
                // This branch strips the dot and adds ".kka" and ".sai", which gives the same file
                // names as the prefix with the dot at 238.
                kkafilein = Data_FilePath.Substring(0, no);
                try
                {
                    File.Delete(kkafilein + ".kka");
                }
                catch
                {
                    MessageBox.Show("計算結果ファイル[" + kkafilein + ".KKA]を削除できません。", "KKA", MessageBoxButtons.OK);
                    return -1;
                }

                try
                {
                    File.Delete(kkafilein + ".sai");
                }
                catch
                {
                    MessageBox.Show("砕波結果ファイル[" + kkafilein + ".SAI]を削除できません。", "SAI", MessageBoxButtons.OK);
                    return -1;
                }

                // 計算開始
                Process proc = new Process();
                try
                {
                    proc.StartInfo.FileName = "ENECAL.exe";
                    proc.StartInfo.Verb = "Open";

                    proc.Start();
                    proc.WaitForExit();

                    ret = proc.ExitCode;
                }
                catch
                {
                    return -1;
                }
                // Exit code 1 returns -1 before DataFlag and CalSw change; other codes fall
                // through to success.
                if(ret == 1){   // 波高エラー
                    return -1;
                }
                DataFlag = true;
            }
            // Both the msw 0 path and the msw 3 path reach this line, and so does any msw that
            // only wrote the data.
            Ene_Inf.CalSw = 2;
            return 0;
        }

        // 準沖波計算
        private int 準沖波計算(int msw, double mdeg)
        {
            string orgfilebuf;
            string line;
            int sr_Line, ret;

            ret = 0;

            // An offshore height under 0.001 stops the run with a message before any file is
            // touched.
            if (Ene_Inf.H0 < 0.001)
            {
                MessageBox.Show("沖波波高H0＝0.0です。", "エラー", MessageBoxButtons.OK);
                return -1;
            }

            int no = Data_FilePath.LastIndexOf('.');
            orgfilebuf = Data_FilePath.Substring(0, no);

            // 入力ＤＡＴファイルの１行目の天端高、２行目の入射軸線の方位較差が書き換わた
            // ＤＡＴファイル生成用
            try
            {
                // The copy goes to a sibling .bal file, both sides Shift_JIS, so the .cal stays
                // intact if reading or writing fails.
                using (StreamReader sr = new StreamReader(orgfilebuf + ".cal", Encoding.GetEncoding("Shift_JIS")))
                {
                    using (StreamWriter sw = new StreamWriter(orgfilebuf + ".bal", false, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // sr_Line counts only the first five lines and then stops, so later lines
                        // never match 4 or 5 even if the file is long.
                        sr_Line = 1;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (sr_Line <= 5)   // 0 - 5
                            {
                                if (msw == 0)
                                {
                                    if (sr_Line == 5)
                                    {
                                        // Each field is at least 10 characters wide. mdeg = 12.34
                                        // becomes "      12.3" and the water level keeps three
                                        // decimals, matching the header layout Make_CalData
                                        // writes.
                                        line = string.Format("{0,10:F1}{1,10:F3}", mdeg, Ene_Inf.WLevel);
                                    }
                                }
                                else
                                {
                                    if (sr_Line == 4)
                                    {
                                        line = string.Format("{0,10:F3}{1,10:F3}", Ene_Inf.T0, Ene_Inf.H0);
                                    }
                                }
                                sr_Line++;
                            }
                            sw.WriteLine(line);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("計算データファイルがオープンできません。", "ＣＡＬデータ作成", MessageBoxButtons.OK);
                return -1;
            }

            try
            {
                // Errors are ignored here, but a .cal that still exists makes File.Move throw,
                // which ends in a silent -1.
                File.Delete(orgfilebuf + ".cal");
            }
            catch
            {
            }

            try
            {
                File.Move(orgfilebuf + ".bal",
                    orgfilebuf + ".cal");
            }
            catch
            {
                return -1;
            }

            try
            {
                // Old results are removed before the solver starts; a missing file is not an error
                // for File.Delete.
                File.Delete(orgfilebuf + ".kka");
            }
            catch
            {
                MessageBox.Show("計算結果ファイル[" + orgfilebuf + ".KKA]を削除できません。", "KKA", MessageBoxButtons.OK);
                return -1;
            }

            try
            {
                File.Delete(orgfilebuf + ".sai");
            }
            catch
            {
                MessageBox.Show("砕波結果ファイル[" + orgfilebuf + ".SAI]を削除できません。", "SAI", MessageBoxButtons.OK);
                return -1;
            }

            // 計算開始
            Process proc = new Process();
            try
            {
                // Unlike msw 0 and 2 in 波浪計算, the current directory is not changed before this
                // start.
                proc.StartInfo.FileName = "ENECAL.exe";
                proc.StartInfo.Verb = "Open";

                proc.Start();
                proc.WaitForExit();

                ret = proc.ExitCode;

            }
            catch
            {
                return -1;
            }
            // Only exit code 1 is a failure; every other code returns 0.
            if (ret == 1)
            {          // 波高エラーあり
                return -1;
            }
            return 0;
        }

        //***********************
        // 連続計算用データ作成
        //***********************
        private void 連続計算用データ作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // msw 1 writes the .cal and a .dec beside the data file. It does not run ENECAL.exe
            // and leaves CalSw as it is.
            if (Make_CalData(1, 0) < 0)
            {
                return;
            }
            MessageBox.Show("連続計算用にＤＥＣデータを作成しました。", "ＣＡＬデータ作成", MessageBoxButtons.OK);
        }

        //***********************
        //  計算用ＤＡＴファイル作成
        //	RETURN
        //      -1： ファイルエラー
        //       0：ＮＯ（波浪計算）
        //       1：ＡＢ（波浪計算）
        //       2：ＡＯ
        //       3：ＢＯ
        //      99：未定義   
        //***********************
        private int Make_CalData(int msw, int areano)
        {
            // Writes the solver input: the .cal file with mesh, boundary and terrain data for
            // areas CalACnt - 1 down to areano, and the DEC settings file, then saves the
            // document. Outside msw 3 it first checks protection, CalSw and the wave condition. On
            // success it returns the direction code tbl from CalMAngle, 0 to 3, and on any failure
            // -1.
            int no;
            int y, x, j, tbl, cnt;
            double aStime, aEtime, ks;
            double alpa;

            int smaximum, sminimum, maxcnt;
            string filename, sFilepath;

            // 反射 陸域
            float h;
            double hansya, t;
            float landang;

            // maxcnt collects the largest boundary record count of any area and goes into the DEC
            // file at 1046.
            maxcnt = 0;

            // 0:eneband 1:計算書用 2:計算実行(波浪計算) 3：計算実行（水深図）
            if (msw != 3)
            {
                // プロテクトのチェック
                if (ProtectCPP.check_key(2) < 0)
                {
                    // A failed key check always returns -1. Unless ProtectType is 2 or 99, it
                    // switches to type 3, shows a message that depends on whether msw is 1, and
                    // restricts both menus.
                    if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99)
                    {
                        ProtectValues.ProtectType = 3;
                        ProtectValues.venvtype = 0;
                        if (msw != 1)
                        {
                            MessageBox.Show("評価版のため、計算できません。", "評価版メッセージ", MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBox.Show("評価版のため、作成できません。", "評価版メッセージ", MessageBoxButtons.OK);
                        }

                        ((MainFrm)this.MdiParent).MainMenuProtect();
                        EneMenuProtect();

                    }
                    return -1;
                }
                // CalSw 0 means no depth calculation has been run, and the boundary and height
                // data would be incomplete.
                if (Ene_Inf.CalSw == 0)
                {
                    MessageBox.Show("水深計算を行ってください。", "水深計算", MessageBoxButtons.OK);
                    return -1;
                }
                // Both the height and the period must be positive beyond small thresholds before a
                // run.
                if (Ene_Inf.H0 < 0.001 || Ene_Inf.T0 < 0.0001)
                {
                    MessageBox.Show("波条件を設定してください。", "波条件", MessageBoxButtons.OK);
                    return -1;
                }
                Disp_Sw[0] = Disp_Sw[1] = 0;
                ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

                // 沖波制限波高操作のために配列に格納しておく
                for (no = 0; no < CalACnt; no++)
                {
                    DigitalMap[no].SetH0(Ene_Inf.H0);
                }
                // LBLandAng runs only outside msw 3; msw 3 reuses whatever land angles are already
                // stored.
                LBLandAng();
            }
            else
            {
                // msw 3 skips the protection, CalSw and wave checks and only stores H0.
                for (no = 0; no < CalACnt; no++)
                {
                    DigitalMap[no].SetH0(Ene_Inf.H0);
                }
            }

            // ファイル名
            no = Data_FilePath.LastIndexOf('.');
            // The extension is cut at the last dot, so "D:\w\port.ene" writes "D:\w\port.cal".
            filename = Data_FilePath.Substring(0, no);

            // ＤＡＴファイル作成
            try
            {
                // The .cal is overwritten, not appended to; an open failure lands in the catch at
                // 972.
                using (StreamWriter sw = new StreamWriter(filename + ".cal", false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // tbl 0 and 2 write the y count first and tbl 1 and 3 the x count first, so
                    // the header follows the direction of the wave-making boundary.
                    alpa = CalMAngle(out tbl);
                    if (tbl == 0 || tbl == 2)
                    {
                        sw.WriteLine("{0,5}{1,5}", DigitalMap[CalACnt - 1].GetmyCount(), DigitalMap[CalACnt - 1].GetmxCount());
                    }
                    else
                    {
                        sw.WriteLine("{0,5}{1,5}", DigitalMap[CalACnt - 1].GetmxCount(), DigitalMap[CalACnt - 1].GetmyCount());
                    }
                    sw.WriteLine("{0,10:F3}{1,10:F3}", CalArea[CalACnt - 1].GetMeshPitch(), CalArea[CalACnt - 1].GetMeshPitch());
                    sw.WriteLine("{0,10:F3}{1,10:F3}", 0.0, 0.0);
                    sw.WriteLine("{0,10:F3}{1,10:F3}", Ene_Inf.T0, Ene_Inf.H0);
                    sw.WriteLine("{0,10:F1}{1,10:F3}", alpa, Ene_Inf.WLevel);


                    // Areas are written from the detailed area (last index) outward. Each gets two
                    // boundary blocks, one terrain line per mesh, and nesting lines for the next
                    // area unless it is areano.
                    for (no = CalACnt - 1; no >= areano; no--)
                    {
                        // smaximum is the x mesh count and sminimum the y count. The boundary
                        // scans run from 0 to these counts inclusive, one index more than the mesh
                        // count.
                        smaximum = DigitalMap[no].GetmxCount();
                        sminimum = DigitalMap[no].GetmyCount();

                        // tbl 0 scans rows from the top (y = sminimum) downward and columns left
                        // to right, writing j = 0 before j = 1.
                        if (tbl == 0)
                        {
                            cnt = 0;
                            for (j = 0; j < 2; j++)
                            {
                                // In the first pass aStime only counts flagged boundaries. It is
                                // written with WriteLine(double), so a whole count of 3 prints as
                                // "3".
                                aStime = 0.0;
                                for (y = sminimum; y >= 0; y--)
                                {
                                    for (x = 0; x <= smaximum; x++)
                                    {
                                        if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                        {
                                            aStime = aStime + 1;
                                        }
                                    }
                                }
                                sw.WriteLine(aStime);
                                cnt += (int)aStime;
                                if (aStime > 0)
                                {
                                    // In the second pass aEtime is the count just written, and
                                    // exactly that many records follow. The inner break and the
                                    // outer break are both needed to leave the two loops once the
                                    // last one is written.
                                    aEtime = aStime;
                                    aStime = 0;
                                    for (y = sminimum; y >= 0; y--)
                                    {
                                        for (x = 0; x <= smaximum; x++)
                                        {
                                            if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                            {
                                                t = CalArea[no].GetLBnd(y, x, j).GetKt();
                                                hansya = 0.0;
                                                landang = 0;
                                                // With reflection off, reflectance and land angle
                                                // stay 0. With it on, reflectance comes from the
                                                // Tik_Inf.Hansya table via GetHtbl, and a land angle
                                                // is added only when reflectance exceeds 0.001 and
                                                // LAFlag is 1.
                                                if (Ene_Inf.ReflectFlag == 1)
                                                {
                                                    hansya = ((MainFrm)this.MdiParent).Tik_Inf.Hansya[CalArea[no].GetLBnd(y, x, j).GetHtbl()];
                                                    if (hansya > 0.001 && Ene_Inf.LAFlag == 1)
                                                    {
                                                        landang = CalArea[no].GetLBnd(y, x, j).GetLandAng();
                                                    }
                                                }

                                                if (j == 0)
                                                {
                                                    // Rows are counted from the top and are 1-based.
                                                    // With sminimum = 50 and y = 48, j = 0 writes row 3
                                                    // and j = 1 writes row 2. Each width is a minimum,
                                                    // so a wider value shifts the later columns.
                                                    sw.WriteLine("{0,5}{1,5}{2,5:F2}{3,5:F2}{4,10:F1}", (sminimum - y + 1), (x + 1), t, hansya, landang);
                                                }
                                                else
                                                {
                                                    sw.WriteLine("{0,5}{1,5}{2,5:F2}{3,5:F2}{4,10:F1}", (sminimum - y), (x + 1), t, hansya, landang);
                                                }
                                                aStime++;
                                                if (aStime >= aEtime)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (aStime >= aEtime)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (tbl == 1)
                        {
                            cnt = 0;
                            // tbl 1 writes j = 1 first, scans columns outer and rows inner in
                            // ascending order, and puts the column number first, matching the
                            // swapped header.
                            for (j = 1; j >= 0; j--)
                            {
                                aStime = 0.0;
                                for (x = 0; x <= smaximum; x++)
                                {
                                    for (y = 0; y <= sminimum; y++)
                                    {
                                        if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                        {
                                            aStime = aStime + 1;
                                        }
                                    }
                                }
                                sw.WriteLine(aStime);
                                cnt += (int)aStime;
                                if (aStime > 0)
                                {
                                    aEtime = aStime;
                                    aStime = 0;
                                    for (x = 0; x <= smaximum; x++)
                                    {
                                        for (y = 0; y <= sminimum; y++)
                                        {
                                            if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                            {
                                                t = CalArea[no].GetLBnd(y, x, j).GetKt();
                                                hansya = 0.0;
                                                landang = 0;
                                                if (Ene_Inf.ReflectFlag == 1)
                                                {
                                                    hansya = ((MainFrm)this.MdiParent).Tik_Inf.Hansya[CalArea[no].GetLBnd(y, x, j).GetHtbl()];
                                                    if (hansya > 0.001 && Ene_Inf.LAFlag == 1)
                                                    {
                                                        landang = CalArea[no].GetLBnd(y, x, j).GetLandAng();
                                                    }
                                                }

                                                sw.WriteLine("{0,5}{1,5}{2,5:F2}{3,5:F2}{4,10:F1}", x + 1, y + 1, t, hansya, landang);
                                                aStime++;
                                                if (aStime >= aEtime)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (aStime >= aEtime)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (tbl == 2)
                        {
                            // tbl 2 scans rows upward and columns from smaximum down. With
                            // smaximum = 40 and x = 40, j = 0 writes column 0 and j = 1 writes
                            // column 1.
                            cnt = 0;
                            for (j = 0; j < 2; j++)
                            {
                                aStime = 0.0;
                                for (y = 0; y <= sminimum; y++)
                                {
                                    for (x = smaximum; x >= 0; x--)
                                    {
                                        if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                        {
                                            aStime = aStime + 1;
                                        }
                                    }
                                }
                                sw.WriteLine(aStime);
                                cnt += (int)aStime;
                                if (aStime > 0)
                                {
                                    aEtime = aStime;
                                    aStime = 0;
                                    for (y = 0; y <= sminimum; y++)
                                    {
                                        for (x = smaximum; x >= 0; x--)
                                        {
                                            if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                            {
                                                t = CalArea[no].GetLBnd(y, x, j).GetKt();
                                                hansya = 0.0;
                                                landang = 0;
                                                if (Ene_Inf.ReflectFlag == 1)
                                                {
                                                    hansya = ((MainFrm)this.MdiParent).Tik_Inf.Hansya[CalArea[no].GetLBnd(y, x, j).GetHtbl()];
                                                    if (hansya > 0.001 && Ene_Inf.LAFlag == 1)
                                                    {
                                                        landang = CalArea[no].GetLBnd(y, x, j).GetLandAng();
                                                    }
                                                }

                                                if (j == 0)
                                                {
                                                    sw.WriteLine("{0,5}{1,5}{2,5:F2}{3,5:F2}{4,10:F1}", (y + 1), (smaximum - x), t, hansya, landang);
                                                }
                                                else
                                                {
                                                    sw.WriteLine("{0,5}{1,5}{2,5:F2}{3,5:F2}{4,10:F1}", (y + 1), (smaximum - x + 1), t, hansya, landang);
                                                }
                                                aStime++;
                                                if (aStime >= aEtime)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (aStime >= aEtime)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // tbl 3 writes j = 1 first and scans columns then rows, both
                            // descending. The offsets flip with j: j = 1 adds 1 to the column
                            // number and j = 0 adds 1 to the row number.
                            cnt = 0;
                            for (j = 1; j >= 0; j--)
                            {
                                aStime = 0.0;
                                for (x = smaximum; x >= 0; x--)
                                {
                                    for (y = sminimum; y >= 0; y--)
                                    {
                                        if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                        {
                                            aStime = aStime + 1;
                                        }
                                    }
                                }
                                sw.WriteLine(aStime);
                                cnt += (int)aStime;
                                if (aStime > 0)
                                {
                                    aEtime = aStime;
                                    aStime = 0;
                                    for (x = smaximum; x >= 0; x--)
                                    {
                                        for (y = sminimum; y >= 0; y--)
                                        {
                                            if (CalArea[no].GetLBnd(y, x, j).GetLBsw())
                                            {
                                                t = CalArea[no].GetLBnd(y, x, j).GetKt();
                                                hansya = 0.0;
                                                landang = 0;
                                                if (Ene_Inf.ReflectFlag == 1)
                                                {
                                                    hansya = ((MainFrm)this.MdiParent).Tik_Inf.Hansya[CalArea[no].GetLBnd(y, x, j).GetHtbl()];
                                                    if (hansya > 0.001 && Ene_Inf.LAFlag == 1)
                                                    {
                                                        landang = CalArea[no].GetLBnd(y, x, j).GetLandAng();
                                                    }
                                                }

                                                if (j == 1)
                                                {
                                                    sw.WriteLine("{0,5}{1,5}{2,5:F2}{3,5:F2}{4,10:F1}", (smaximum - x + 1), (sminimum - y), t, hansya, landang);
                                                }
                                                else
                                                {
                                                    sw.WriteLine("{0,5}{1,5}{2,5:F2}{3,5:F2}{4,10:F1}", (smaximum - x), (sminimum - y + 1), t, hansya, landang);
                                                }
                                                aStime++;
                                                if (aStime >= aEtime)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (aStime >= aEtime)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // 造波境界線の地形データ
                        if (tbl == 0)
                        {         // 上
                            // The start corner depends on tbl. The walk below covers every mesh
                            // from 0 to count - 1 on both axes exactly once, so an area with 3 by
                            // 2 meshes writes 6 lines.
                            y = sminimum - 1;
                            x = 0;
                        }
                        else if (tbl == 1)
                        {    // 左
                            y = 0;
                            x = 0;
                        }
                        else if (tbl == 2)
                        {    // 下
                            y = 0;
                            x = smaximum - 1;
                        }
                        else
                        {         // 右
                            y = sminimum - 1;
                            x = smaximum - 1;
                        }


                        while (true)
                        {
                            // A negative GetBDw2 means no boundary record here. A land index of -2
                            // or lower writes zeros; otherwise the stored height is written, with
                            // anything below -9990 written as -99999.
                            j = DigitalMap[no].GetBDw2(y, x);
                            if (j < 0)
                            {
                                j = DigitalMap[no].GetLSw2(y, x);
                                if (j <= -2)
                                {
                                    sw.WriteLine("{0,10:F3}{1,10:F1}", 0.0, 0.0);
                                }
                                else
                                {
                                    h = DigitalMap[no].GetValue(j).GetH();
                                    if (h < -9990.0)
                                    {
                                        h = -99999;
                                    }
                                    sw.WriteLine("{0,10:F3}{1,10:F1}", h, 0.0);
                                }
                            }
                            else
                            {
                                // On a boundary the first field carries the reflectance as a
                                // negative percentage: 0.45 becomes -45 and anything above 0.99
                                // becomes -99. With reflection off it stays 0.
                                ks = 0.0;
                                landang = 0;
                                if (Ene_Inf.ReflectFlag == 1)
                                {
                                    ks = ((MainFrm)this.MdiParent).Tik_Inf.Hansya[DigitalMap[no].GetBound(j).GetHtbl()];
                                    if (ks > 0.001 && Ene_Inf.LAFlag == 1)
                                    {
                                        landang = DigitalMap[no].GetBound(j).GetLandAng();
                                    }
                                    if (ks > 0.99)      // 完全反射
                                    {
                                        ks = -99;
                                    }
                                    else
                                    {
                                        ks = ks * -100;    //造波境界でで反射を行うための表現として-XXをセットする
                                    }
                                }
                                sw.WriteLine("{0,10:F3}{1,10:F1}", ks, landang);
                            }

                            // tbl 0 moves right along a row and then one row down, and stops after
                            // row 0. The other three cases walk the same grid from their own
                            // corner with the axes swapped or reversed.
                            if (tbl == 0)
                            {
                                x++;
                                if (x == smaximum)
                                {
                                    y--;
                                    if (y < 0)
                                        break;
                                    x = 0;
                                }
                            }
                            else if (tbl == 1)
                            {
                                y++;
                                if (y == sminimum)
                                {
                                    x++;
                                    if (x == smaximum)
                                        break;
                                    y = 0;
                                }
                            }
                            else if (tbl == 2)
                            {
                                x--;
                                if (x < 0)
                                {
                                    y++;
                                    if (y == sminimum)
                                        break;
                                    x = smaximum - 1;
                                }
                            }
                            else
                            {
                                y--;
                                if (y < 0)
                                {
                                    x--;
                                    if (x < 0)
                                        break;
                                    y = sminimum - 1;
                                }
                            }


                        } // for

                        // cnt is the sum of both boundary blocks of this area. Areas before the
                        // first assignment leave maxcnt at 0.
                        if (maxcnt < cnt)
                        {
                            maxcnt = cnt;
                        }

                        // areano is the outermost area written, so it gets no nesting lines.
                        if (no == areano)
                        {     // 外領域なら終わる
                            break;
                        }

                        // For inner area no, the first value is its start mesh X and the second is
                        // that start plus half the next outer area's X count, minus 1. With start
                        // 10 and an outer count of 41, this gives 10 + 20 - 1 = 29, since integer
                        // division drops the remainder. The outer area's Y count follows.
                        sw.WriteLine("{0,5}{1,5}", CalArea[no].GetStartMeshX(),
                            CalArea[no].GetStartMeshX() + CalArea[no - 1].GetMeshCountX() / 2 - 1);
                        sw.WriteLine("{0,5}", CalArea[no - 1].GetMeshCountY());

                    }

                }
            }
            catch
            {
                // Any exception while writing the .cal, including an open failure, gives this
                // message and -1.
                MessageBox.Show("計算データファイルがオープンできません。\n" +
                                "連続計算を実行している可能性があります。",
                    "ＣＡＬデータ作成", MessageBoxButtons.OK);
                return -1;
            }

            try
            {
                // 構造体配列
                uint matix, matiy;

                // The array sizes are the largest mesh counts over the written areas, swapped for
                // tbl 1 and 3 in the same way as the header at 572.
                matix = matiy = 0;

                for (no = areano; no < CalACnt; no++)
                {
                    if (tbl == 0 || tbl == 2)
                    {
                        if (matiy < DigitalMap[no].GetmyCount())
                        {
                            matiy = (uint)DigitalMap[no].GetmyCount();
                        }
                        if (matix < DigitalMap[no].GetmxCount())
                        {
                            matix = (uint)DigitalMap[no].GetmxCount();
                        }
                    }
                    else
                    {
                        if (matiy < DigitalMap[no].GetmxCount())
                        {
                            matiy = (uint)DigitalMap[no].GetmxCount();
                        }
                        if (matix < DigitalMap[no].GetmyCount())
                        {
                            matix = (uint)DigitalMap[no].GetmyCount();
                        }
                    }
                }

                // DECファイル作成(ここから)
                if (msw != 1)
                {
                    // 画面上の計算実行（MainFrm上から）、エクスポート時はビューアのpathで作成
                    sFilepath = GlobalObjects.gSysPath;
                    // Every msw except 1 writes enecal.dec in the system path, replacing the
                    // previous one, and 1 writes <data>.dec beside the data file.
                    if (!sFilepath.EndsWith("\\"))
                        sFilepath = sFilepath + "\\";

                    sFilepath = sFilepath + "enecal.dec";

                }
                else
                {
                    // 連続計算用データ作成
                    sFilepath = filename + ".dec";
                }

                using (StreamWriter sw = new StreamWriter(sFilepath, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.WriteLine("V4");
                    sw.WriteLine("\"" + filename + "\"");           // ファイル名のパス情報がないため
                    sw.WriteLine("\"" + Zmn_Inf[0].Bikou + "\"");   // ファイルの備考欄(トップデータ備考欄)
                    sw.WriteLine("0");                              // 礁攻撃は0に。ENE用は使わないため
                    sw.WriteLine("{0,5}", Ene_Inf.BreakerFlag);     // 砕波計算を行うかどうか
                    sw.WriteLine("0");                              // 陸域侵入は0
                    sw.WriteLine("1");                              // ＤＷはいつも１（しばらく使ってない）
                    sw.WriteLine("{0,5}", Ene_Inf.DiffractFlag);    // 回折計算を行うかどうか
                    sw.WriteLine("{0,5}", Ene_Inf.ReflectFlag);     // 反射計算を行うかどうか
                    // The number of detailed areas excludes the outermost one written; with
                    // CalACnt 3 and areano 0 it is 2.
                    sw.WriteLine("{0,5}", CalACnt - 1 - areano);    // 詳細計算領域数
                    sw.WriteLine("{0,5}", Ene_Inf.IKSF);            // 多方向に波条件を分割するかどうか
                    sw.WriteLine("{0,5}", Ene_Inf.NDir);            // 分割方法
                    sw.WriteLine("{0,5}", (int)Ene_Inf.SMax);       // Sのべき数
                    sw.WriteLine("{0,10:F1}{1,10:F1}", Ene_Inf.RDeg, Ene_Inf.LDeg);      // 計画波主方向 左右スプレッド角
                    sw.WriteLine("{0,5}", Ene_Inf.Mq);              // スプレッド角の回折影響半径の補正係数(5~100)
                    sw.WriteLine("{0,5}{1,5}", matiy, matix);  // 構造体配列サイズ(メッシュ数より大きい値)
                    sw.WriteLine("{0,5}", maxcnt);              // 最大造波境界線数
                    sw.WriteLine(GlobalObjects.conv_stod(Ene_Inf.DissipateRate));        // 水深5m以深の砕波減衰係数
                    // Only msw 0 writes 0; export, quasi-offshore and direct viewer runs all write
                    // 1.
                    if (msw == 0)
                    {
                        sw.WriteLine("{0,5}", msw);              // 計算種類
                    }
                    else
                    {
                        sw.WriteLine("{0,5}", 1);              // 計算種類
                    }
                }
            }
            catch
            {
                MessageBox.Show("データファイルを開けません。", "DEC", MessageBoxButtons.OK);
                return -1;
            }

            // Saving happens only after both files were written; either write failure returns -1
            // before this line.
            EneSave();

            return tbl;
        }
    }
} // namespace
