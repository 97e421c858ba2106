/*
 * Handles the result and editing menu commands of the wave form. These cover CSV export of a
 * result grid, an iteration that tunes the incident angle and wave height until one marked point
 * matches, the contour settings dialog and contour generation, and the switches into mouse or
 * numeric editing modes for contours and digital map values. Most handlers first call CalDat_Read
 * so that DigitalMap, CalArea and ContGroup hold current results. They share state through
 * Ene_Inf, ContPara, Zmn_Inf and Disp_Sw. Disp_Sw[0] is handed to the parent form's StatusMessage,
 * which starts the chosen interactive mode.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using AECLicense2;

namespace Ene_Win
{
    public partial class EneFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes one calculation area's grid to a Shift_JIS CSV file next to the data file. The
        /// file has a header line followed by one text line per mesh row. The sender decides
        /// whether wave height values or wave directions are written.
        /// </summary>
        private void 計算結果ファイル出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int OutpuArrow, kind;

            // Any sender other than the wave-height item produces the direction file.
            if ((((ToolStripMenuItem)sender).Name == "計算結果波高比ToolStripMenuItem")) OutpuArrow = 1; else OutpuArrow = 2;

            string strOutpath;
            int iIdx, ix, iy, Dno, jj;
            double Value;
            // H0 always comes from area 0, even when another area is exported, and GetKDH uses it
            // to convert each cell's value.
            double H0 = DigitalMap[0].GetH0();
            double dAngle = Gamen.GetAngle();

            // A negative key check stops the export. Unless ProtectType is 2 or 99, it also
            // switches the protection state and restricts both menus before returning.
            if (ProtectCPP.check_key(2) < 0)
            {
                if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99) { ProtectValues.ProtectType = 3; ProtectValues.venvtype = 0; MessageBox.Show("評価版のため、出力できません。", "評価版メッセージ", MessageBoxButtons.OK); ((MainFrm)MdiParent).MainMenuProtect(); EneMenuProtect(); }
                return;
            }

            //計算結果読み込み
            if (this.CalDat_Read() == -2) return;

            // kind holds the zero-based calculation area index and defaults to the first area.
            kind = 0;

            // The picker only appears when more than one area exists. With a single area, area 0
            // is exported without asking.
            if (this.CalACnt > 1)
            {
                //計算番号指定
                CalNo_Sel frmCalNo_Sel = new CalNo_Sel();
                if (OutpuArrow == 1) frmCalNo_Sel.Text = "計算結果ファイル出力－波高(比)";
                else frmCalNo_Sel.Text = "計算結果ファイル出力－波向";

                frmCalNo_Sel.cmbCalNo.Items.Clear();
                // Items are numbered from 1, so the selected index equals the zero-based area
                // index.
                for (iIdx = 0; iIdx < this.CalACnt; iIdx++) frmCalNo_Sel.cmbCalNo.Items.Add("（" + (iIdx + 1) + "）");
                frmCalNo_Sel.cmbCalNo.SelectedIndex = kind;

                // Cancelling disposes the dialog and leaves without touching any file.
                if (frmCalNo_Sel.ShowDialog() == DialogResult.OK) kind = frmCalNo_Sel.cmbCalNo.SelectedIndex; else { frmCalNo_Sel.Dispose(); return; }
                frmCalNo_Sel.Dispose();
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The name is cut at the last '.', so only the final extension is replaced.
            Dno = Data_FilePath.LastIndexOf('.');

            // For example, a data path C:\w\site.dat with kind 0 gives C:\w\site_H1.CSV, and the
            // direction file is C:\w\site_N1.CSV.
            if (OutpuArrow == 1) strOutpath = Data_FilePath.Substring(0, Dno) + string.Format("_H{0}.CSV", kind + 1);
            else strOutpath = Data_FilePath.Substring(0, Dno) + string.Format("_N{0}.CSV", kind + 1);

            try
            {
                //文字コードを指定する
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

                // Passing false overwrites any existing file instead of appending to it.
                using (StreamWriter sw = new System.IO.StreamWriter(strOutpath, false, enc))
                {
                    // The header holds the column count, row count and mesh pitch, followed by a
                    // label that names the exported quantity.
                    sw.Write("{0},{1},{2:F1},", DigitalMap[kind].GetmxCount(), DigitalMap[kind].GetmyCount(), CalArea[kind].GetMeshPitch()); //メッシュ数

                    if (OutpuArrow == 1)
                    {
                        // The label follows FlagDH, and any value other than 0, 1 or 2 gets the
                        // last label. GetKDH below reads the same flag, so the label matches the
                        // numbers.
                        if (Ene_Inf.FlagKDH == 0) sw.WriteLine("有義波高");
                        else if (Ene_Inf.FlagKDH == 1) sw.WriteLine("有義波高比");
                        else if (Ene_Inf.FlagKDH == 2) sw.WriteLine("換算沖波波高");
                        else sw.WriteLine("換算沖波波高比（屈折係数）");
                    }
                    else sw.WriteLine("波向");

                    // Rows are written from the highest y index down to 0, so the top line of the
                    // file is the top row of the grid.
                    for (iy = DigitalMap[kind].GetmyCount() - 1; iy >= 0; iy--)
                    {
                        for (ix = 0; ix < DigitalMap[kind].GetmxCount(); ix++)
                        {
                            // A negative index from GetLSw2 marks a cell without a computed point,
                            // and that cell is written as -999.0.
                            iIdx = DigitalMap[kind].GetLSw2(iy, ix);
                            if (OutpuArrow == 1)
                            {
                                if (iIdx < 0) Value = -999.0;
                                else Value = DigitalMap[kind].GetValue(iIdx).GetKDH(Ene_Inf.FlagKDH, H0);

                                // The last column ends the line; every other value is followed by
                                // a comma.
                                if (ix == DigitalMap[kind].GetmxCount() - 1) sw.WriteLine("{0:F3}", Value);
                                else sw.Write("{0:F3},", Value);
                            }
                            else
                            {
                                if (iIdx < 0) Value = -999.0;
                                else
                                {
                                    // The stored direction is converted into the input form
                                    // through the north-angle offset. For example, direction 30
                                    // with JihokuDeg 10 and screen angle 0 gives 90 - 30 - 10 =
                                    // 50.
                                    Value = DigitalMap[kind].GetValue(iIdx).GetDirect();

                                    //地北座標系 → 極座標系 入力形式　（前処理） ＋ 屈折計算特別項
                                    Value = 90 - Value - (((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg - dAngle);       //方位基準線変換

                                    // Because && binds tighter than ||, the sign flips when MSw is
                                    // 0 with BetaCalFlag 1, or whenever MSw is 2.
                                    if ((int)Ene_Inf.MSw == 0 && Ene_Inf.m_BetaCalFlag == 1 || (int)Ene_Inf.MSw == 2) Value *= (-1);                 //屈折計算で回転を補正する場合または任意海底縮小地形

                                    while (Value < -0.000001) Value += 360.0;
                                    while (Value > 359.99999) Value += -360.0;
                                }

                                // Directions are written with one decimal and heights with three.
                                if (ix == DigitalMap[kind].GetmxCount() - 1) sw.WriteLine("{0:F1}", Value);
                                else sw.Write("{0:F1},", Value);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception during opening or writing lands here. The message names the target
                // file, and the cursor is reset because the later reset is skipped.
                MessageBox.Show("計算結果ファイル[" + strOutpath + "]を作成できません。", "CSV", MessageBoxButtons.OK);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Iterates calculations so that the single marked point receives waves at angle 0 and with
        /// height equal to the current H0. It then stores the found direction in Ene_Inf.MA and
        /// runs the final calculation.
        /// </summary>
        private void 準沖波繰り返し計算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            CSansyutuZokusei pSansyutu;
            CPointD pt = new CPointD(0, 0);
            int TikCnt = 0;

            int iCalNo, iMeshSw;
            float fAngle, fHigh;

            double H0, H1, fHigh2;
            double dAngle = 0;

            bool ErrFlag = false;

            // The command does nothing when MSw is 0, when no calculation has been set up, or when
            // AngleFlag is already set, which happens after a successful run.
            if ((int)Ene_Inf.MSw == 0 || Ene_Inf.AngleFlag != 0 || Ene_Inf.CalSw == 0) return;

            //準沖波条件取得
            for (i = 0; i < ((MainFrm)this.MdiParent).Sansyutu.GetMaxCount(); i++)
            {
                // Entries count only when both pen number and flag match. The scan stops at the
                // second match because exactly one point is required.
                pSansyutu = ((MainFrm)this.MdiParent).Sansyutu.GetZokusei(i);
                if (pSansyutu.GetPenNo() != 0 && pSansyutu.GetFlag() == 2)
                {
                    pt = pSansyutu.GetPoint();
                    TikCnt++;
                }
                if (TikCnt >= 2) break;
            }
            // Both zero matches and several matches give the same message.
            if (TikCnt == 0 || TikCnt >= 2)
            {
                MessageBox.Show("地形(TIK)画面の[条件]で「準沖波(1点のみ)」の設定を行ってください。", "地形条件", MessageBoxButtons.OK);
                return;
            }

            //点のあるメッシュを検索
            SearchMesh(pt, 1, out iCalNo, out iMeshSw);
            if (iCalNo < 0 || iCalNo >= this.CalACnt) return;
            if (iMeshSw < 0 || iMeshSw >= this.DigitalMap[iCalNo].GetmsCount()) return;

            //入射角変更
            for (i = 0; i < 100; i++)
            {
                // The first pass runs the full wave calculation for the found area. Later passes
                // only rerun the quasi-offshore calculation with the corrected angle.
                if (i == 0)
                {
                    if (波浪計算(2, iCalNo) < 0) { ErrFlag = true; break; }
                }
                else
                {
                    if (準沖波計算(0, dAngle) < 0) { ErrFlag = true; break; }
                }

                //値取得
                if (準沖波_Read(0, iCalNo, iMeshSw, out fAngle, out fHigh) < 0) { ErrFlag = true; break; }

                // Convergence means the read angle is within 1 degree of 0.
                if (Math.Abs(0 - fAngle) < 1)
                {
                    break;
                }

                // The correction is the negative of the read angle. For example, a read angle of
                // 12.5 moves dAngle to -12.5 for the next pass.
                dAngle += (0 - fAngle);
                // The accumulated correction must stay within ±45 degrees, with a small tolerance,
                // or the run stops.
                if (dAngle < (-45 - 0.000001) || dAngle > (45 + 0.000001))
                {
                    MessageBox.Show("入射角が、上方から[-45～45度]の範囲を外れました。", "失敗", MessageBoxButtons.OK); return;
                }
            }

            // ErrFlag is checked first because an error break leaves i below 100. Only a loop that
            // ran out of passes reaches i == 100.
            if (ErrFlag)
            {
                MessageBox.Show("計算結果を得られませんでした。", "失敗", MessageBoxButtons.OK); return;
            }
            else if (i == 100)
            {
                MessageBox.Show("波向き計算が誤差範囲内に収束せず、結果を得られませんでした。", "失敗", MessageBoxButtons.OK); return;
            }


            //波高変更
            H0 = Ene_Inf.H0;
            // H0 keeps the target height while Ene_Inf.H0 is adjusted, and every failure path
            // below restores it.
            for (i = 0; i < 100; i++)
            {
                //計算
                if (準沖波計算(1, 0) < 0) { ErrFlag = true; break; }

                //値取得
                if (準沖波_Read(1, iCalNo, iMeshSw, out fAngle, out fHigh) < 0) { ErrFlag = true; break; }

                // The read value is a ratio, so it is scaled by the current input height. For
                // example, with target 2.0 and ratio 0.8, the first result is 1.6 and H0 rises to
                // 2.4; the next result, 1.92, raises it to 2.48.
                fHigh2 = fHigh * Ene_Inf.H0;
                // The loop stops once the scaled height is within 0.01 of the target.
                if (Math.Abs(H0 - fHigh2) < 0.01)
                {
                    break;
                }

                Ene_Inf.H0 += (H0 - fHigh2);
                // Only growth past 99999.999 is treated as divergence.
                if (Ene_Inf.H0 > 99999.999)
                {
                    MessageBox.Show("波高が発散しました。", "失敗", MessageBoxButtons.OK);
                    Ene_Inf.H0 = H0;
                    return;
                }
            }

            // As with the angle loop, an error is told apart from running out of passes.
            if (ErrFlag)
            {
                MessageBox.Show("計算結果を得られませんでした。", "失敗", MessageBoxButtons.OK);
                Ene_Inf.H0 = H0;
                return;
            }
            else if (i == 100)
            {
                MessageBox.Show("波高計算が誤差範囲内に収束せず、結果を得られませんでした。", "失敗", MessageBoxButtons.OK);
                Ene_Inf.H0 = H0;
                return;
            }


            //位置値回転
            Ene_Inf.AngleFlag = 1;

            //回折点基本線角度
            double dAngle2;
            // The final direction is built from the found correction, plus 90 and the screen
            // angle, converted by the north angle and then wrapped into [0, 360). For example,
            // with correction -5, screen angle 0, MSw 1 and JihokuDeg 10: -5 + 90 = 85, then 85 -
            // 10 = 75.
            dAngle2 = Gamen.GetAngle();

            //波向き変換
            dAngle += 90 + dAngle2;
            if ((int)Ene_Inf.MSw == 1) dAngle -= ((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg;       //極座標系 → 地北座標系
            else dAngle = ((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg - dAngle;
            dAngle = GlobalObjects.ymarume(dAngle, 1);
            while (dAngle < -0.000001) dAngle += 360;
            while (dAngle > 359.99999) dAngle -= 360;

            //波浪計算用コモン変更
            H1 = Ene_Inf.MA;
            // The previous MA is kept in H1 so that a failed final run can restore it.
            Ene_Inf.MA = dAngle;


            //波浪計算Ｅｘｅ（再計算あり）
            if (波浪計算(3, 0) < 0)
            {
                // On failure, H0, AngleFlag and MA are all put back, leaving the conditions as
                // they were before the command.
                MessageBox.Show("計算結果を得られませんでした。", "失敗", MessageBoxButtons.OK);


                Ene_Inf.H0 = H0;
                Ene_Inf.AngleFlag = 0;
                Ene_Inf.MA = H1;

                return;
            }

            // On success AngleFlag stays 1. The next line therefore enables the rotate item and
            // button, and a second use of this command returns at the first check.
            MessageBox.Show("処理は正常終了しました。[波条件]で波向きと波高を確認してください。", "終了", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //有効状態の設定
            this.回転ToolStripMenuItem.Enabled = this.回転ToolStripButton.Enabled = (Ene_Inf.AngleFlag == 0 ? false : true);

            this.Menu_Joki();
        }

        /// <summary>
        /// Opens the contour dialog for the current drawing and value kind, prefilled with the
        /// value range, the range of already drawn contours and the saved settings. On OK it saves
        /// the settings into ContPara and generates contours.
        /// </summary>
        private void コンター発生ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //計算結果読み込み
            if (this.CalDat_Read() == -2) return;

            //コンターデータ作成
            int i;
            double fMaxKDH, fMinKDH;

            int kind = Ene_Inf.FlagKDH;
            ContrDlg flagC = new ContrDlg();

            // Kinds 1 and 3 are shown without a unit; every other kind is labelled in metres.
            if (kind == 1 || kind == 3)
            {
                flagC.lblKdh.Text = "表示範囲";
                flagC.lblCal.Text = "計算範囲";
                flagC.lblExt.Text = "コンター範囲";
                flagC.lblCol.Text = "色の範囲";
                flagC.lblPit.Text = "表示間隔";
                flagC.lblEls.Text = "任意表示";
            }
            else
            {
                flagC.lblKdh.Text = "表示範囲（ｍ）";
                flagC.lblCal.Text = "計算範囲（ｍ）";
                flagC.lblExt.Text = "コンター範囲（ｍ）";
                flagC.lblCol.Text = "色の範囲（ｍ）";
                flagC.lblPit.Text = "表示間隔（ｍ）";
                flagC.lblEls.Text = "任意表示（ｍ）";
            }

            // The value range covers every calculation area. If no area raises max above min, both
            // are set to 0.
            fMaxKDH = -999999;
            fMinKDH = 999999;
            for (i = 0; i < CalACnt; i++)
            {
                if (fMaxKDH < DigitalMap[i].GetMaxKDH(kind)) fMaxKDH = DigitalMap[i].GetMaxKDH(kind);
                if (fMinKDH > DigitalMap[i].GetMinKDH(kind)) fMinKDH = DigitalMap[i].GetMinKDH(kind);
            }
            if (fMaxKDH < fMinKDH) fMaxKDH = fMinKDH = 0.0;

            // The range is widened to two decimals outward. For example, min 0.123 shows as 0.12
            // and max 1.234 shows as 1.24.
            flagC.lblAFrom.Text = string.Format("{0:0.00}", Math.Floor(fMinKDH * 100.0) / 100.0);
            flagC.lblATo.Text = string.Format("{0:0.00}", Math.Ceiling(fMaxKDH * 100.0) / 100.0);

            //変更なければデフォルト表示
            if (ContPara[Ene_Inf.CurZmnNo, kind].Z1 < 0.01 && ContPara[Ene_Inf.CurZmnNo, kind].Z2 < 0.01)
            {
                flagC.txtZ1.Text = "0.00"; flagC.txtZ2.Text = flagC.lblATo.Text;
            }
            else
            {
                flagC.txtZ1.Text = string.Format("{0:0.00}", ContPara[Ene_Inf.CurZmnNo, kind].Z1); flagC.txtZ2.Text = string.Format("{0:0.00}", ContPara[Ene_Inf.CurZmnNo, kind].Z2);
            }


            //最大値、最小値チェック
            double dMin = 99999999.999, dMax = -99999999.999;
            int lStPo, lEnPo;

            for (i = 0; i < CalACnt; i++)
            {
                // Each contour line counts as drawn if any of its points except the last has a
                // nonzero DrawFlag. Only drawn lines contribute their Z to the existing range.
                for (lStPo = 0, lEnPo = ContGroup[i].GetmyCount(); lStPo < lEnPo; lStPo++)
                {
                    int BreakCnt, Staz, EndZy;
                    for (BreakCnt = 0, EndZy = ContGroup[i].PGetCount(lStPo), Staz = 0; Staz < EndZy - 1; Staz++)
                    {
                        if (ContGroup[i].PGetContPoint(lStPo, Staz).DrawFlag != 0)
                        {
                            BreakCnt = 1;
                            break;
                        }
                    }
                    if (BreakCnt == 1)
                    {
                        double fZ;
                        fZ = ContGroup[i].PGetZ(lStPo);

                        if (dMin > fZ) dMin = fZ;
                        if (dMax < fZ) dMax = fZ;
                    }
                }
            }

            // With no drawn contour, min stays above max and both labels show 0.00.
            if (dMin > dMax)
            {
                flagC.lblEFrom.Text = flagC.lblETo.Text = "0.00";
            }
            else
            {
                flagC.lblEFrom.Text = string.Format("{0:0.00}", dMin);
                flagC.lblETo.Text = string.Format("{0:0.00}", dMax);
            }

            //色の範囲変更なければデフォルト表示
            if (ContPara[Ene_Inf.CurZmnNo, kind].ClrR1 < 0.001 && ContPara[Ene_Inf.CurZmnNo, kind].ClrR2 < 0.001)
            {
                // An unset colour range, with both limits below 0.001, defaults to the full value
                // range.
                flagC.txtClrR1.Text = flagC.lblAFrom.Text; flagC.txtClrR2.Text = flagC.lblATo.Text;
            }
            else
            {
                flagC.txtClrR1.Text = string.Format("{0:0.00}", ContPara[Ene_Inf.CurZmnNo, kind].ClrR1); flagC.txtClrR2.Text = string.Format("{0:0.00}", ContPara[Ene_Inf.CurZmnNo, kind].ClrR2);
            }
            flagC.txtPitch.Text = string.Format("{0:0.00}", ContPara[Ene_Inf.CurZmnNo, kind].Pitch);

            flagC.txtElse.Text = "0.00";
            flagC.lstEList.Items.Clear();
            for (i = 0; i < ContPara[Ene_Inf.CurZmnNo, kind].ElseCnt; i++) flagC.lstEList.Items.Add(string.Format("{0:0.00}", ContPara[Ene_Inf.CurZmnNo, kind].EList[i]));

            if (flagC.ShowDialog() == DialogResult.OK)
            {
                // CalFlag marks these settings as set. The list is reallocated after ElseCnt is
                // updated so that it can hold every listed value.
                ContPara[Ene_Inf.CurZmnNo, kind].CalFlag = 1;
                ContPara[Ene_Inf.CurZmnNo, kind].Z1 = Convert.ToDouble(flagC.txtZ1.Text);
                ContPara[Ene_Inf.CurZmnNo, kind].Z2 = Convert.ToDouble(flagC.txtZ2.Text);
                ContPara[Ene_Inf.CurZmnNo, kind].ClrR1 = Convert.ToDouble(flagC.txtClrR1.Text);
                ContPara[Ene_Inf.CurZmnNo, kind].ClrR2 = Convert.ToDouble(flagC.txtClrR2.Text);
                ContPara[Ene_Inf.CurZmnNo, kind].Pitch = Convert.ToDouble(flagC.txtPitch.Text);
                ContPara[Ene_Inf.CurZmnNo, kind].ElseCnt = flagC.lstEList.Items.Count;
                ContPara[Ene_Inf.CurZmnNo, kind].DelMemEList();
                ContPara[Ene_Inf.CurZmnNo, kind].NewMemEList();
                for (i = 0; i < flagC.lstEList.Items.Count; i++) ContPara[Ene_Inf.CurZmnNo, kind].EList[i] = Convert.ToDouble(flagC.lstEList.Items[i].ToString());
            }
            else
            {
                // Cancelling changes nothing in ContPara.
                flagC.Dispose(); return;
            }

            flagC.Dispose();

            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //欠損データ補正
            Hgtpos_Set(Ene_Inf.CurZmnNo, kind);

            //コンター発生
            if (Cal_Contour(Ene_Inf.CurZmnNo, kind) < 0)
            {
                // On failure the menus and display are refreshed, but DataFlag and FlagDC are left
                // unchanged.
                Reg_HConfirm();
                Menu_HConfirm();
                Cursor = System.Windows.Forms.Cursors.Default;
                pictureBox1.Refresh();
                return;
            }

            //高さ照査データ再補正
            Hgtpos_Cal(Ene_Inf.CurZmnNo, kind);


            Cursor = System.Windows.Forms.Cursors.Default;

            DataFlag = true;        //地形データ更新フラグ

            // FlagDC values below 2 get 2 added, so 0 becomes 2 and 1 becomes 3. The map handlers
            // add 1 only to even values, so +2 records contours and +1 records a digital map.
            if ((int)Ene_Inf.FlagDC < 2) Ene_Inf.FlagDC += 2;

            Menu_Zumen();
            Ene_Inf.ZumenTitle = retZumenTitle2();

            //メニュー更新
            Reg_HConfirm();
            Menu_HConfirm();

            //表示更新
            pictureBox1.Refresh();
        }

        /// <summary>
        /// This and the following contour handlers only set an interactive mode code, and only
        /// while the height confirm button is enabled.
        /// </summary>
        private void コンターマウス指定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.コンター高さ確認ToolStripDropDownButton.Enabled) return;

            //高さコンター指定　マウス
            Disp_Sw[0] = 105;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void コンター数値記入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.コンター高さ確認ToolStripDropDownButton.Enabled) return;

            //高さコンター指定数値
            Disp_Sw[0] = 106;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Deletion mode also resets the drop-down text and each area's selection state, so no
        /// earlier selection carries over.
        /// </summary>
        private void コンター連続線削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.コンター高さ確認ToolStripDropDownButton.Enabled) return;

            //高さコンター削除
            Disp_Sw[0] = 107;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            //画面状態のリセット
            this.コンター高さ確認ToolStripDropDownButton.Text = "未選択";
            for (int i = 0; i < this.CalACnt; i++) ContGroup[i].AreaDelCanSw();
            pictureBox1.Refresh();
        }

        /// <summary>
        /// The delete polyline is cleared before the mode starts, so the region is drawn from
        /// scratch.
        /// </summary>
        private void コンター領域内削除マウス指定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.コンター高さ確認ToolStripDropDownButton.Enabled) return;

            //高さコンター領域内削除　マウス
            Disp_Sw[0] = 108;
            ((MainFrm)this.MdiParent).m_pDelPLine.Clear();
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            //画面状態のリセット
            this.コンター高さ確認ToolStripDropDownButton.Text = "未選択";
            for (int i = 0; i < this.CalACnt; i++) ContGroup[i].AreaDelCanSw();
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Disables the shallow-water coefficient item while BreakerFlag is 1. The handler for that
        /// item checks the same flag.
        /// </summary>
        private void デジタルマップ編集DToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (Ene_Inf.BreakerFlag == 1)
            {
                this.デジタル浅水係数ToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.デジタル浅水係数ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Sets up digital map editing of height ratios, either by mouse or for the whole grid as
        /// chosen by the sender. The dialog first collects the mesh pitches and the reference
        /// points.
        /// </summary>
        private void 波高比全記入ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            int kind;
            if ((((ToolStripMenuItem)sender).Name == "波高比全記入マウス指定ToolStripMenuItem")) kind = 1; else kind = 2;

            //計算結果読み込み
            if (this.CalDat_Read() == -2) return;

            int i;
            CPointD pt = new CPointD(0, 0);
            CPointD points;

            double dAngle = this.Gamen.GetAngle();

            DgmapDlg Dg_Dlg = new DgmapDlg();

            Dg_Dlg.Owner = this;
            // Dg_mzsw tells the dialog which variant it serves. The shallow-water handler uses 8
            // and 9 instead.
            if ((kind == 1)) Dg_Dlg.Dg_mzsw = 0; else Dg_Dlg.Dg_mzsw = 1;

            Dg_Dlg.lblMPit0.Text = string.Format("{0:0.0}", CalArea[0].GetMeshPitch());

            // A negative stored pitch means unset, so the first area's mesh pitch is shown
            // instead.
            if (Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_T < 0.0) Dg_Dlg.txtPitch_T.Text = Dg_Dlg.lblMPit0.Text;
            else Dg_Dlg.txtPitch_T.Text = string.Format("{0:0.0}", (double)Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_T);

            if (Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_Y < 0.0) Dg_Dlg.txtPitch_Y.Text = Dg_Dlg.lblMPit0.Text;
            else Dg_Dlg.txtPitch_Y.Text = string.Format("{0:0.0}", (double)Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_Y);

            for (i = 0; i < CalACnt; i++)
            {
                points = CalArea[i].GetPoint();
                // When an area's switch is set, its reference point is converted through dcal_cvt
                // using the negated screen angle and the area origin. Otherwise the stored point
                // is shown unchanged.
                if (Zmn_Inf[Ene_Inf.CurZmnNo].D_Switch[i]) GlobalObjects.dcal_cvt(Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[i].x, Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[i].y, 0.0, 0.0, Math.Cos(-dAngle * Math.PI / 180), Math.Sin(-dAngle * Math.PI / 180), 1, points.x, points.y, out pt.x, out pt.y);
                else
                {
                    pt.x = Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[i].x;
                    pt.y = Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[i].y;
                }

                if (i == 0)
                {
                    Dg_Dlg.txtKijyunPX0.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY0.Text = string.Format("{0:0.000}", pt.y);
                }
                else if (i == 1)
                {
                    Dg_Dlg.txtKijyunPX1.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY1.Text = string.Format("{0:0.000}", pt.y);
                }
                else if (i == 2)
                {
                    Dg_Dlg.txtKijyunPX2.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY2.Text = string.Format("{0:0.000}", pt.y);
                }
                else if (i == 3)
                {
                    Dg_Dlg.txtKijyunPX3.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY3.Text = string.Format("{0:0.000}", pt.y);
                }
                else
                {
                    // Areas with index 4 or higher all write into the fifth field, so the last
                    // such area is what the dialog shows.
                    Dg_Dlg.txtKijyunPX4.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY4.Text = string.Format("{0:0.000}", pt.y);
                }
            }
            Dg_Dlg.chkKijyunCopy.Checked = false;

            if (Dg_Dlg.ShowDialog() == DialogResult.OK)
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_T = Convert.ToDouble(Dg_Dlg.txtPitch_T.Text);
                Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_Y = Convert.ToDouble(Dg_Dlg.txtPitch_Y.Text);
                ((MainFrm)this.MdiParent).Tik_Inf.KijyunCopy = Dg_Dlg.chkKijyunCopy.Checked;
            }
            else
            {
                Dg_Dlg.Dispose(); return;
            }

            // The mouse variant only starts mode 120. The whole-grid variant builds values for
            // every area at once and marks the data as changed.
            if (kind == 1)
            {
                Disp_Sw[0] = 120;
                ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
            }
            else
            {
                for (i = 0; i < this.CalACnt; i++) SetDigVec(i, 0); //数値地形手動入力作成
                DataFlag = true;
            }

            // Both edit anchors are reset to -1 so that a new start and end must be chosen.
            Dg_pstand[0] = Dg_pstand[1] = -1;                        //デジタルマップデータ編集　開始終了データ指定

            // Adds the digital map flag only when it is not yet set.
            if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) Ene_Inf.FlagDC++;
            Ene_Inf.DigKind = 0;	//数値地形の値種類指定

            Menu_Zumen();
            Ene_Inf.ZumenTitle = retZumenTitle2();

            Menu_HConfirm();

            //表示更新
            pictureBox1.Refresh();
            Dg_Dlg.Dispose();
        }

        private void 波高比記入消去ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Erasing requires CalSw 3, a digital map recorded in FlagDC, and a map of height
            // ratios (DigKind 0).
            if ((int)Ene_Inf.CalSw != 3) return;   //表示状態に数値地形がない

            if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) return;

            if (Ene_Inf.DigKind != 0) return;

            Disp_Sw[0] = 104;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            //表示更新
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Uses the same guards as erasing, then clears the delete polyline before the region mode
        /// starts.
        /// </summary>
        private void 波高比領域内削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((int)Ene_Inf.CalSw != 3) return;   //表示状態に数値地形がない

            if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) return;

            if (Ene_Inf.DigKind != 0) return;

            Disp_Sw[0] = 113;
            ((MainFrm)this.MdiParent).m_pDelPLine.Clear();
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Mirrors the height-ratio handler for shallow-water coefficients, using the K_ pitch and
        /// reference fields and dialog variants 8 and 9. It is refused while BreakerFlag is 1.
        /// </summary>
        private void 浅水係数全記入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Ene_Inf.BreakerFlag == 1) return;

            int kind;
            if ((((ToolStripMenuItem)sender).Name == "浅水係数全記入マウス指定ToolStripMenuItem")) kind = 1; else kind = 2;

            //計算結果読み込み
            if (this.CalDat_Read() == -2) return;

            int i;
            CPointD pt = new CPointD(0, 0);
            CPointD points;

            double dAngle = this.Gamen.GetAngle();

            DgmapDlg Dg_Dlg = new DgmapDlg();

            Dg_Dlg.Owner = this;
            if ((kind == 1)) Dg_Dlg.Dg_mzsw = 8; else Dg_Dlg.Dg_mzsw = 9;

            Dg_Dlg.lblMPit0.Text = string.Format("{0:0.0}", CalArea[0].GetMeshPitch());

            if (Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_T < 0.0) Dg_Dlg.txtPitch_T.Text = Dg_Dlg.lblMPit0.Text;
            else Dg_Dlg.txtPitch_T.Text = string.Format("{0:0.0}", (double)Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_T);

            if (Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_Y < 0.0) Dg_Dlg.txtPitch_Y.Text = Dg_Dlg.lblMPit0.Text;
            else Dg_Dlg.txtPitch_Y.Text = string.Format("{0:0.0}", (double)Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_Y);

            for (i = 0; i < CalACnt; i++)
            {
                points = CalArea[i].GetPoint();
                if (Zmn_Inf[Ene_Inf.CurZmnNo].K_Switch[i]) GlobalObjects.dcal_cvt(Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[i].x, Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[i].y, 0.0, 0.0, Math.Cos(-dAngle * Math.PI / 180), Math.Sin(-dAngle * Math.PI / 180), 1, points.x, points.y, out pt.x, out pt.y);
                else
                {
                    pt.x = Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[i].x;
                    pt.y = Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[i].y;
                }
                if (i == 0)
                {
                    Dg_Dlg.txtKijyunPX0.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY0.Text = string.Format("{0:0.000}", pt.y);
                }
                else if (i == 1)
                {
                    Dg_Dlg.txtKijyunPX1.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY1.Text = string.Format("{0:0.000}", pt.y);
                }
                else if (i == 2)
                {
                    Dg_Dlg.txtKijyunPX2.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY2.Text = string.Format("{0:0.000}", pt.y);
                }
                else if (i == 3)
                {
                    Dg_Dlg.txtKijyunPX3.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY3.Text = string.Format("{0:0.000}", pt.y);
                }
                else
                {
                    Dg_Dlg.txtKijyunPX4.Text = string.Format("{0:0.000}", pt.x); Dg_Dlg.txtKijyunPY4.Text = string.Format("{0:0.000}", pt.y);
                }
            }
            Dg_Dlg.chkKijyunCopy.Checked = false;


            if (Dg_Dlg.ShowDialog() == DialogResult.OK)
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_T = Convert.ToDouble(Dg_Dlg.txtPitch_T.Text);
                Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_Y = Convert.ToDouble(Dg_Dlg.txtPitch_Y.Text);
                ((MainFrm)this.MdiParent).Tik_Inf.KijyunCopy = Dg_Dlg.chkKijyunCopy.Checked;
            }
            else
            {
                Dg_Dlg.Dispose(); return;
            }

            if (kind == 1)
            {
                Disp_Sw[0] = 125;
                ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
            }
            else
            {
                // Passes 4 to SetDigVec for every area, where the height-ratio handler passes 0.
                for (i = 0; i < this.CalACnt; i++) SetDigVec(i, 4); //数値地形浅水係数手動入力作成
                DataFlag = true;
            }

            Dg_pstand[0] = Dg_pstand[1] = -1;                        //デジタルマップデータ編集　開始終了データ指定

            if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) Ene_Inf.FlagDC++;
            // DigKind 1 makes the shallow-water erase commands usable and blocks the height-ratio
            // ones.
            Ene_Inf.DigKind = 1;	//数値地形の値種類指定

            Menu_Zumen();
            Ene_Inf.ZumenTitle = retZumenTitle2();

            Menu_HConfirm();

            //表示更新
            pictureBox1.Refresh();
            Dg_Dlg.Dispose();
        }

        /// <summary>
        /// Proceeds only when the displayed digital map holds shallow-water coefficients.
        /// </summary>
        private void 浅水係数記入消去ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((int)Ene_Inf.CalSw != 3) return;   //表示状態に数値地形がない

            if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) return;

            if (Ene_Inf.DigKind != 1) return;

            Disp_Sw[0] = 126;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            //表示更新
            pictureBox1.Refresh();

        }

        /// <summary>
        /// Like the height-ratio region delete, but guarded by DigKind 1 and started with mode 127.
        /// </summary>
        private void 浅水係数領域内削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((int)Ene_Inf.CalSw != 3) return;   //表示状態に数値地形がない

            if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) return;

            if (Ene_Inf.DigKind != 1) return;

            Disp_Sw[0] = 127;
            ((MainFrm)this.MdiParent).m_pDelPLine.Clear();
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
    }
}
