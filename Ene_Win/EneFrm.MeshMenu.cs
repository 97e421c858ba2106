/*
 * Loads and saves the per-area mesh CSV files, and handles the mesh-related menu commands of the
 * wave calculation form. Loading reads a "_MH" depth/boundary grid, and for area 0 optionally a
 * "_MA" angle grid, into temporary arrays. It then rebuilds the area's DigitalMap storage: a
 * land/sea index grid, a boundary index grid, a compact depth list and a boundary list. Saving
 * walks the same DigitalMap grids back into the same two CSV layouts, so a saved pair of files can
 * be read back in. The other handlers configure depth contour and digital map display, start
 * line-boundary, reflection, transmission and slope edit modes through Disp_Sw[0], and clear
 * slopes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using AECLicense2;

namespace Ene_Win
{
    public partial class EneFrm : System.Windows.Forms.Form
    {
        //ファイル入力
        void メッシュファイル入力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid is read twice from the same file. The first read takes only the header,
            // which is validated before any large array is allocated. The second read classifies
            // every cell into temporary arrays; DigitalMap is touched only after the whole file
            // has parsed without cancel.
            string fnam;
            float[,] SDep = null;
            short[,] couHansya = null;
            float[,] AngArry = null;
            int i, j, ii, bcnt;
            int CalacNo = 0;
            int ixct = 0, iyct = 0;
            double wMeshP;
            int ReflectFlag = 0;
            int LAFlag = 0;
            int tikcnt;
            double s, h;

            // With a single area CalacNo stays 0 and no dialog is shown. Choices are listed as
            // "（1）", "（2）", … so the selected index equals the area number minus one. Cancel
            // leaves without reading anything.
            if (CalACnt > 1)
            {
                CalNo_Sel CalNo_Sel_Dlg = new CalNo_Sel();
                CalNo_Sel_Dlg.Text = "メッシュファイル入力";
                CalNo_Sel_Dlg.cmbCalNo.Items.Clear();
                for (i = 0; i < CalACnt; i++)
                    CalNo_Sel_Dlg.cmbCalNo.Items.Add("（" + (i + 1).ToString() + "）");
                CalNo_Sel_Dlg.cmbCalNo.SelectedIndex = CalacNo;
                if (CalNo_Sel_Dlg.ShowDialog() == DialogResult.OK)
                {
                    CalacNo = CalNo_Sel_Dlg.cmbCalNo.SelectedIndex;
                }
                else
                {
                    CalNo_Sel_Dlg.Dispose();
                    return;
                }
                CalNo_Sel_Dlg.Dispose();
            }

            // The file sits beside the data file with the extension replaced, e.g. "bay.dat" with
            // CalacNo 0 gives "bay_MH1.CSV".
            i = Data_FilePath.LastIndexOf('.');
            fnam = Data_FilePath.Substring(0, i) + string.Format("_MH{0}.CSV", CalacNo + 1);
            try
            {
                using (StreamReader sr = new StreamReader(fnam, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Header layout: mesh count X, mesh count Y, mesh pitch, a fourth field that
                    // is not read here, reflection switch, angle switch. Any parse failure or
                    // missing field falls into the catch below.
                    String[] splitLine = sr.ReadLine().Split(','); // 一行ずつ読み込む
                    ixct = Convert.ToInt32(splitLine[0]);
                    iyct = Convert.ToInt32(splitLine[1]);
                    wMeshP = Convert.ToDouble(splitLine[2]);
                    ReflectFlag = Convert.ToInt32(splitLine[4]);
                    LAFlag = Convert.ToInt32(splitLine[5]);
                }
            }
            catch
            {
                MessageBox.Show("メッシュファイル[" + fnam + "]をオープンできません。", "CSV", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // A grid of one row or column, or a pitch near zero, ends the command silently with
            // nothing changed.
            if (ixct <= 1 || iyct <= 1 || wMeshP < 0.0001)
            {
                return;
            }

            // With several areas, the area's counts and pitch must already match the file. With
            // one area they are adopted from the file further down instead.
            if (CalACnt > 1)
            {
                if (ixct != CalArea[CalacNo].GetMeshCountX() || iyct != CalArea[CalacNo].GetMeshCountY() ||
                     Math.Abs(wMeshP - CalArea[CalacNo].GetMeshPitch()) > 0.0001)
                {
                    MessageBox.Show("入力前に[設定]-[波条件]で計算領域のメッシュ数とメッシュピッチを設定してください。",
                                        "エラー", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
            }

            // Both switches must agree with the current wave conditions, because they decide how
            // negative cell values are decoded below.
            if (Ene_Inf.ReflectFlag != ReflectFlag || Ene_Inf.LAFlag != LAFlag)
            {
                MessageBox.Show("入力前に[設定]-[波条件]で反射計算／角度考慮スイッチをファイルの条件と合わせてください。",
                                    "エラー", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            PrgrsDlg PrgrsDlg_Dlg = new PrgrsDlg();		//進行状況ダイアログ
            PrgrsDlg_Dlg.Text = "水深入力中";
            PrgrsDlg_Dlg.StartPosition = FormStartPosition.Manual;
            // Centres the progress dialog over the MDI parent; Owner keeps it above this form
            // while it is modeless.
            PrgrsDlg_Dlg.Left = MdiParent.Left + (MdiParent.Width - PrgrsDlg_Dlg.Width) / 2;
            PrgrsDlg_Dlg.Top = MdiParent.Top + (MdiParent.Height - PrgrsDlg_Dlg.Height) / 2;
            PrgrsDlg_Dlg.Owner = this;
            PrgrsDlg_Dlg.CalCancel = 0;
            PrgrsDlg_Dlg.Show();

            //進行状況ダイアログのプログレスバー設定
            PrgrsDlg_Dlg.progressBar1.Minimum = 0;
            // Up to iyct ticks for the depth file, up to iyct for the angle file, iyct for the
            // index pass and one final tick.
            PrgrsDlg_Dlg.progressBar1.Maximum = 3 * iyct + 1;
            PrgrsDlg_Dlg.progressBar1.Value = 0;

            //水深テーブルの確保
            SDep = new float[iyct, ixct];
            couHansya = new short[iyct, ixct];
            AngArry = new float[iyct, ixct];
            // -9999 marks a cell not set by the file, -1 a cell with no boundary, and angle 0 a
            // cell with no angle. Cells the file never reaches keep these values.
            for (j = 0; j < iyct; j++)
            {
                for (i = 0; i < ixct; i++)
                {
                    SDep[j, i] = -9999F;
                    couHansya[j, i] = -1;
                    AngArry[j, i] = 0F;
                }
            }

            // LSCNT counts depth cells and bcnt counts boundary cells. Both become allocation
            // sizes, so they must equal the number of entries the later passes index.
            int LSCNT = 0; bcnt = 0;
            try
            {
                using (StreamReader sr = new StreamReader(fnam, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Skips the header already checked above.
                    sr.ReadLine();
                    // The first data line is the top row (j = iyct - 1) and each following line is
                    // one row lower, so row 0 is the bottom of the grid.
                    j = iyct - 1;
                    while (sr.Peek() >= 0)
                    {
                        // Each line advances the bar and pumps messages so the dialog's cancel
                        // button can set CalCancel, which is checked before the line is parsed.
                        GlobalObjects.SetProgressNoAnimation(PrgrsDlg_Dlg.progressBar1, PrgrsDlg_Dlg.progressBar1.Value + 1);
                        Application.DoEvents();
                        if (PrgrsDlg_Dlg.CalCancel == 1) break;
                        String[] splitLine = sr.ReadLine().Split(','); // 一行ずつ読み込む
                        i = 0;
                        foreach (String value in splitLine)
                        {
                            // Columns beyond ixct are ignored. A short line leaves its remaining
                            // cells at their defaults.
                            if (i >= ixct) break;
                            h = Convert.ToDouble(value);
                            // Values below -99990 are skipped and stay unset. Values from -99990
                            // up to -88880 are markers. Values from -88880 up to 0.01 are boundary
                            // cells. Larger values are depths.
                            if (h >= -99990)
                            {
                                if (h < -88880)
                                {
                                    // A marker is kept only in the top row and only when loading
                                    // the last area; anywhere else the cell stays unset.
                                    if (CalacNo == CalACnt - 1 && j == iyct - 1) SDep[j, i] = -8888F;
                                }
                                else
                                {
                                    if (h < 0.01)
                                    {
                                        // Boundary cells are recorded only for area 0. In other
                                        // areas such a cell simply stays unset.
                                        if (CalacNo == 0)
                                        {
                                            if (ReflectFlag == 1)
                                            {
                                                // The magnitude encodes a reflection coefficient in
                                                // percent: h = -30 gives (int)(30.1) = 30, so s =
                                                // 0.30. The +0.1 guards against a value like 29.9999
                                                // truncating to 29.
                                                s = (int)(Math.Abs(h) + 0.1) / 100.0;
                                                for (ii = 0; ii < 10; ii++)
                                                {
                                                    // Any s above 0.989 (e.g. h = -99) matches the first
                                                    // table entry above 0.989. Other values need a table
                                                    // entry within 0.001, and the first of the ten slots
                                                    // that matches wins.
                                                    if (s > 0.989)
                                                    {
                                                        if (((MainFrm)MdiParent).Tik_Inf.Hansya[ii] > 0.989)
                                                        {
                                                            couHansya[j, i] = (short)ii;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[ii] - s) < 0.001)
                                                        {
                                                            couHansya[j, i] = (short)ii;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // An unregistered coefficient aborts the whole load:
                                                // the message is shown, CalCancel is set, and the
                                                // checks after the loops discard everything read.
                                                if (couHansya[j, i] < 0)
                                                {
                                                    MessageBox.Show(string.Format("反射率 {0:F2} は" + "登録されていません。" + "\n" + "ファイル入力前に" + "[設定]-[使用反射率]で" + "設定してください。", s), "反射率", System.Windows.Forms.MessageBoxButtons.OK);
                                                    PrgrsDlg_Dlg.CalCancel = 1;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // With reflection off, 99 only marks the cell as a
                                                // boundary; it is never used as a table index in
                                                // that case.
                                                couHansya[j, i] = 99;
                                            }
                                            bcnt++;
                                        }
                                    }
                                    else
                                    {
                                        // Cells from 0.01 upward are stored as depths.
                                        SDep[j, i] = (float)h;
                                        LSCNT++;
                                    }
                                }
                            }
                            i++;
                        }
                        if (PrgrsDlg_Dlg.CalCancel == 1) break;

                        // Reading stops after row 0 even if the file has more lines.
                        j--;
                        if (j < 0) break;
                    }
                }
            }
            catch
            {
                // Any read or parse error in the data lines drops all temporary arrays and closes
                // the progress dialog. DigitalMap has not been modified at this point.
                MessageBox.Show("メッシュファイル[" + fnam + "]をオープンできません。", "CSV", System.Windows.Forms.MessageBoxButtons.OK);
                SDep = null;
                couHansya = null;
                AngArry = null;
                if (!PrgrsDlg_Dlg.IsDisposed)
                {
                    PrgrsDlg_Dlg.Close();
                }
                return;
            }

            if (PrgrsDlg_Dlg.CalCancel != 1)
            {
                // Angles exist only for area 0 with both switches on. The file name follows the
                // same pattern with "_MA".
                if (ReflectFlag == 1 && LAFlag == 1 && CalacNo == 0)
                {
                    i = Data_FilePath.LastIndexOf('.');
                    fnam = Data_FilePath.Substring(0, i) + string.Format("_MA{0}.CSV", CalacNo + 1);
                    try
                    {
                        using (StreamReader sr = new StreamReader(fnam, Encoding.GetEncoding("Shift_JIS")))
                        {
                            sr.ReadLine();
                            j = iyct - 1;
                            while (sr.Peek() >= 0)
                            {
                                GlobalObjects.SetProgressNoAnimation(PrgrsDlg_Dlg.progressBar1, PrgrsDlg_Dlg.progressBar1.Value + 1);
                                Application.DoEvents();
                                if (PrgrsDlg_Dlg.CalCancel == 1) break;
                                String[] splitLine = sr.ReadLine().Split(','); // 一行ずつ読み込む
                                i = 0;
                                foreach (String value in splitLine)
                                {
                                    if (i >= ixct) break;
                                    h = Convert.ToDouble(value);
                                    // The angle file uses the same row order as the depth file.
                                    // Values are stored for every cell, but only boundary cells
                                    // use them later. A failure while reading this file is caught
                                    // with no message, keeping whatever angles were read before
                                    // it.
                                    AngArry[j, i] = (float)h;
                                    i++;
                                }
                                j--;
                                if (j < 0) break;
                            }
                        }
                    }
                    catch { }
                }
            }

            // Top-row fix-up: where the second row from the top is unset but the top row holds a
            // depth above 0, the top cell becomes unset as well. Example: SDep[iyct-2, 5] = -9999
            // and SDep[iyct-1, 5] = 3.2 make the top cell -9999 and LSCNT drops by one.
            if (LSCNT > 0 && PrgrsDlg_Dlg.CalCancel != 1)
            {
                j = iyct - 2; i = 0;
                for (; i < ixct; i++)
                {
                    if (SDep[j, i] < -9990.0 && SDep[j + 1, i] > 0)
                    {
                        SDep[j + 1, i] = SDep[j, i];
                        LSCNT--;
                    }
                }
            }

            // A file with no depth cells, or a cancelled read, ends here with the existing
            // DigitalMap data untouched.
            if (LSCNT == 0 || PrgrsDlg_Dlg.CalCancel == 1)
            {
                SDep = null;
                couHansya = null;
                AngArry = null;
                if (!PrgrsDlg_Dlg.IsDisposed)
                {
                    PrgrsDlg_Dlg.Close();
                }
                return;
            }

            // The area's existing depth data and plot data are cleared only now, after the new
            // grid is fully parsed.
            DepDatClr(CalacNo);
            PltDatClr();

            // Each allocation is tried only while none has failed yet. The count setters still run
            // regardless, so the sizes are stored even when an allocation was skipped.
            bool fmemErr = false;
            DigitalMap[CalacNo].SetmxCount(ixct);
            DigitalMap[CalacNo].SetmyCount(iyct);
            if (!DigitalMap[CalacNo].NewMemLSsw())
            {
                fmemErr = true;
            }
            if (!fmemErr && !DigitalMap[CalacNo].NewMemBDsw())
            {
                fmemErr = true;
            }
            DigitalMap[CalacNo].SetmsPitch(wMeshP);
            DigitalMap[CalacNo].SetmsCount(LSCNT);
            if (!fmemErr && !DigitalMap[CalacNo].NewMemValue())
            {
                fmemErr = true;
            }
            if (!fmemErr && !DigitalMap[CalacNo].NewMemH_Flag())
            {
                fmemErr = true;
            }
            if (!fmemErr && !DigitalMap[CalacNo].NewMemD_Flag())
            {
                fmemErr = true;
            }
            if (!fmemErr && !DigitalMap[CalacNo].NewMemK_Flag())
            {
                fmemErr = true;
            }
            if (!fmemErr && !DigitalMap[CalacNo].NewMemN_Flag())
            {
                fmemErr = true;
            }
            if (!fmemErr && !DigitalMap[CalacNo].NewMemV_Flag())
            {
                fmemErr = true;
            }
            if (!fmemErr && !DigitalMap[CalacNo].NewMemB_Flag())
            {
                fmemErr = true;
            }
            // bcnt sizes the boundary list that the boundary pass below fills one entry per
            // boundary cell.
            DigitalMap[CalacNo].SetbdCount(bcnt);
            if (!fmemErr && !DigitalMap[CalacNo].NewMemBound())
            {
                fmemErr = true;
            }

            // On allocation failure the partly built area is cleared again and the form redrawn,
            // leaving the area empty rather than half-filled.
            if (fmemErr)
            {
                MessageBox.Show("メモリ不足です。" + "計算領域のメッシュ数を少なくしてください。",
                                "エラー", System.Windows.Forms.MessageBoxButtons.OK);
                SDep = null;
                couHansya = null;
                AngArry = null;
                System.GC.Collect();

                if (!PrgrsDlg_Dlg.IsDisposed)
                {
                    PrgrsDlg_Dlg.Close();
                }
                DepDatClr(CalacNo);
                PltDatClr();
                DataFlag = true;
                pictureBox1.Refresh();
                return;
            }

            // LSCNT is reused as the running index into the compact depth list, and reaches its
            // allocated size exactly at the end of the pass.
            LSCNT = 0; //陸水深 ID 用初期化はここから
            CPointD wPoint = default(CPointD);
            for (j = 0; j < iyct; j++)
            {
                GlobalObjects.SetProgressNoAnimation(PrgrsDlg_Dlg.progressBar1, PrgrsDlg_Dlg.progressBar1.Value + 1);
                Application.DoEvents();
                if (PrgrsDlg_Dlg.CalCancel == 1) break;
                // Coordinates are cell index times pitch, with row 0 at y = 0, e.g. pitch 10 puts
                // cell (j=2, i=3) at (30, 20).
                wPoint.y = j * wMeshP;
                for (i = 0; i < ixct; i++)
                {
                    // The land/sea grid holds -1 for unset cells, -2 for marker cells, and
                    // otherwise the cell's index into the depth list.
                    if (SDep[j, i] < -9990.0)
                    {
                        DigitalMap[CalacNo].SetLSsw(j, i, -1);
                    }
                    else if (SDep[j, i] < -8880.0)
                    {
                        DigitalMap[CalacNo].SetLSsw(j, i, -2);
                    }
                    else
                    {
                        wPoint.x = i * wMeshP;
                        CCalValue cvalue = DigitalMap[CalacNo].GetValue(LSCNT);
                        cvalue.SetPoint((float)wPoint.x, (float)wPoint.y);
                        cvalue.SetH(SDep[j, i]);
                        DigitalMap[CalacNo].SetLSsw(j, i, LSCNT);
                        LSCNT++;
                    }
                }
            }
            if (PrgrsDlg_Dlg.CalCancel != 1)
            {
                // bcnt restarts at 0 and visits the same cells that incremented it during parsing,
                // so every GetBound index stays below the allocated count.
                bcnt = 0;
                for (j = 0; j < iyct; j++)
                {
                    wPoint.y = j * wMeshP;
                    for (i = 0; i < ixct; i++)
                    {
                        // Every cell is reset to -1 first, so cells that are not boundaries never
                        // keep an index from earlier data.
                        DigitalMap[CalacNo].SetBDsw(j, i, -1);
                        if (couHansya[j, i] >= 0)
                        {
                            wPoint.x = i * wMeshP;
                            CBndValue Bndry = DigitalMap[CalacNo].GetBound(bcnt);
                            Bndry.SetPoint((float)wPoint.x, (float)wPoint.y);
                            if (ReflectFlag == 1)
                            {
                                Bndry.SetHtbl(couHansya[j, i]);
                                // The land angle is stored only for a coefficient above 0.001 with
                                // the angle switch on. The output handler applies the same test
                                // when writing angles back.
                                if (((MainFrm)MdiParent).Tik_Inf.Hansya[couHansya[j, i]] > 0.001 && LAFlag == 1)
                                {
                                    Bndry.SetLandAng(AngArry[j, i]);
                                }
                            }
                            DigitalMap[CalacNo].SetBDsw(j, i, bcnt);
                            bcnt++;
                        }
                    }
                }
                // Final tick of the 3 * iyct + 1 range.
                GlobalObjects.SetProgressNoAnimation(PrgrsDlg_Dlg.progressBar1, PrgrsDlg_Dlg.progressBar1.Value + 1);
                Application.DoEvents();
            }
            SDep = null;
            couHansya = null;
            AngArry = null;

            if (!PrgrsDlg_Dlg.IsDisposed)
            {
                PrgrsDlg_Dlg.Close();
            }
            // A cancel during the index pass discards the half-built area instead of keeping it.
            if (PrgrsDlg_Dlg.CalCancel == 1)
            {
                DepDatClr(CalacNo);
                PltDatClr();
                DataFlag = true;
                pictureBox1.Refresh();
                return;
            }

            // In single-area mode the file defines the area. The line-boundary grid is reallocated
            // and any slope is reset whenever there was no area yet or the counts or pitch
            // changed. The data just built in DigitalMap is kept if that reallocation fails.
            if (CalACnt <= 1)
            {
                if (CalACnt != 1 ||
                    ixct != CalArea[CalacNo].GetMeshCountX() ||
                    iyct != CalArea[CalacNo].GetMeshCountY() ||
                    Math.Abs(wMeshP - CalArea[CalacNo].GetMeshPitch()) >= 0.0001)
                {
                    if (!CalArea[CalacNo].NewMemLBnd3(ixct, iyct))
                    {
                        MessageBox.Show("メモリ不足です。" + "計算領域のメッシュ数を少なくしてください。",
                                        "エラー", System.Windows.Forms.MessageBoxButtons.OK);
                        DepDatClr(CalacNo);
                        PltDatClr();
                        System.GC.Collect();
                        DataFlag = true;
                        pictureBox1.Refresh();
                        return;
                    }
                    CalArea[CalacNo].SetMeshCountX(ixct);
                    CalArea[CalacNo].SetMeshCountY(iyct);
                    CalArea[CalacNo].SetMeshPitch(wMeshP);
                    CalACnt = 1;
                    Slope.Initial();
                }
            }

            // Calculation is enabled only when every area has at least one depth cell. A single
            // empty area leaves CalSw as it was.
            tikcnt = 0;
            for (i = 0; i < CalACnt; i++)
            {
                if (DigitalMap[i].GetmsCount() <= 0)
                {
                    tikcnt = 1;
                    break;
                }
            }
            if (tikcnt == 0) Ene_Inf.CalSw = 1;
            // The comment on the next line marks CalSansyutu(-1) as relaying out the calculation
            // grid. Both calls come after DigitalMap is complete.
            RemoveDEC();
            CalSansyutu(-1);	//計算格子再配置

            // Turns on the grid and land layers so the newly loaded mesh is visible, then
            // refreshes the related menus before redrawing.
            Ene_Inf.m_bCross = true;
            計算格子ToolStripMenuItem.Checked = 計算格子ToolStripButton.Checked = true;
            Ene_Inf.m_bLand = true;
            陸域ToolStripMenuItem.Checked = 陸域ToolStripButton.Checked = true;
            Menu_m_bLand();
            Menu_m_bSam();
            Menu_HSlp();
            Menu_Joki();
            DataFlag = true;
            ((MainFrm)MdiParent).disp_all(this, Gamen, ref dWheelFlag);
        }

        //ファイル出力
        void メッシュファイル出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is written until calculation is enabled.
            if (Ene_Inf.CalSw == 0) return;

            // When the key check fails, protection types other than 2 and 99 are switched into
            // evaluation mode and menus are updated. In every failing case no file is written.
            if (ProtectCPP.check_key(0) < 0)
            {
                if ((ProtectValues.ProtectType != 2) && (ProtectValues.ProtectType != 99))
                {
                    ProtectValues.ProtectType = 3;
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、出力できません。", "評価版メッセージ", System.Windows.Forms.MessageBoxButtons.OK);
                    ((MainFrm)MdiParent).MainMenuProtect();
                    EneMenuProtect();
                }
                return;
            }

            string fnam;
            int i, j, ls, dat;
            int CalacNo = 0;
            float wH;
            double s, wD;

            if (CalACnt > 1)
            {
                CalNo_Sel CalNo_Sel_Dlg = new CalNo_Sel();
                CalNo_Sel_Dlg.Text = "メッシュファイル出力";
                CalNo_Sel_Dlg.cmbCalNo.Items.Clear();
                for (i = 0; i < CalACnt; i++)
                    CalNo_Sel_Dlg.cmbCalNo.Items.Add("（" + (i + 1).ToString() + "）");
                CalNo_Sel_Dlg.cmbCalNo.SelectedIndex = CalacNo;
                if (CalNo_Sel_Dlg.ShowDialog() == DialogResult.OK)
                {
                    CalacNo = CalNo_Sel_Dlg.cmbCalNo.SelectedIndex;
                }
                else
                {
                    CalNo_Sel_Dlg.Dispose();
                    return;
                }
                CalNo_Sel_Dlg.Dispose();
            }

            // With several areas the user picks one, using the same dialog and numbering as the
            // loader.
            this.Cursor = Cursors.WaitCursor;
            i = Data_FilePath.LastIndexOf('.');
            fnam = Data_FilePath.Substring(0, i) + string.Format("_MH{0}.CSV", CalacNo + 1);
            try
            {
                using (StreamWriter sw = new StreamWriter(fnam, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // The header mirrors what the loader reads, e.g. "120,80,10.0,1.50,1,1". The
                    // pitch is written with one decimal and the water level with two.
                    sw.WriteLine(String.Format("{0},{1},{2:F1},{3:F2},{4},{5}",
                        DigitalMap[CalacNo].GetmxCount(), DigitalMap[CalacNo].GetmyCount(), CalArea[CalacNo].GetMeshPitch(),
                        Ene_Inf.WLevel, Ene_Inf.ReflectFlag, Ene_Inf.LAFlag));
                    // Rows are written from the top down, matching the loader, which fills rows
                    // from iyct - 1 downward.
                    for (j = (DigitalMap[CalacNo].GetmyCount() - 1); j >= 0; j--)
                    {
                        for (i = 0; i < DigitalMap[CalacNo].GetmxCount(); i++)
                        {
                            // Boundary cells, those with a boundary index of 0 or more, are
                            // written as reflection codes; all other cells are written from the
                            // land/sea grid.
                            ls = DigitalMap[CalacNo].GetBDw2(j, i);
                            if (ls < 0)
                            {
                                dat = DigitalMap[CalacNo].GetLSw2(j, i);
                                if (dat <= -2)
                                {
                                    // -88888 reads back as a marker value in the loader's -99990
                                    // to -88880 range.
                                    sw.Write("{0:F3}", -88888.0);
                                }
                                else
                                {
                                    wH = DigitalMap[CalacNo].GetValue(dat).GetH();
                                    // Unset depths are written as -99999, which the loader skips,
                                    // leaving the cell unset.
                                    if (wH < -9990) wH = -99999.0F;
                                    sw.Write("{0:F3}", wH);
                                }
                            }
                            else
                            {
                                // Reflection coefficient s is written as -100·s, e.g. 0.30 gives
                                // -30.000, which the loader turns back into 0.30. Above 0.99 it is
                                // written as -99. With reflection off it is 0.000, which reads
                                // back as a boundary cell marked 99.
                                wD = 0.0;
                                if (Ene_Inf.ReflectFlag == 1)
                                {
                                    s = ((MainFrm)MdiParent).Tik_Inf.Hansya[DigitalMap[CalacNo].GetBound(ls).GetHtbl()];
                                    if (s > 0.99)
                                    {
                                        wD = -99.0;
                                    }
                                    else
                                    {
                                        wD = s * -100.0;
                                    }
                                }
                                sw.Write("{0:F3}", wD);
                            }

                            // A comma goes between cells and a line break after the last cell of
                            // each row.
                            if (i == (DigitalMap[CalacNo].GetmxCount() - 1)) sw.Write(Environment.NewLine);
                            else sw.Write(",");
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("メッシュファイル[" + fnam + "]を作成できません。", "CSV", System.Windows.Forms.MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                return;
            }

            i = Data_FilePath.LastIndexOf('.');
            // The angle file is always written, with the same header, even when the angle switch
            // is off.
            fnam = Data_FilePath.Substring(0, i) + string.Format("_MA{0}.CSV", CalacNo + 1);
            try
            {
                using (StreamWriter sw = new StreamWriter(fnam, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.WriteLine(String.Format("{0},{1},{2:F1},{3:F2},{4},{5}",
                        DigitalMap[CalacNo].GetmxCount(), DigitalMap[CalacNo].GetmyCount(), CalArea[CalacNo].GetMeshPitch(),
                        Ene_Inf.WLevel, Ene_Inf.ReflectFlag, Ene_Inf.LAFlag));
                    for (j = (DigitalMap[CalacNo].GetmyCount() - 1); j >= 0; j--)
                    {
                        for (i = 0; i < DigitalMap[CalacNo].GetmxCount(); i++)
                        {
                            ls = DigitalMap[CalacNo].GetBDw2(j, i);
                            if (ls < 0)
                            {
                                // Non-boundary cells are written as 0.0.
                                sw.Write("{0:F1}", 0.0);
                            }
                            else
                            {
                                wD = 0.0;
                                if (Ene_Inf.ReflectFlag == 1)
                                {
                                    s = ((MainFrm)MdiParent).Tik_Inf.Hansya[DigitalMap[CalacNo].GetBound(ls).GetHtbl()];
                                    // The same conditions as in the loader decide whether a
                                    // boundary cell has a stored angle. In every other case 0.0 is
                                    // written.
                                    if (s > 0.001)
                                    {
                                        if (Ene_Inf.LAFlag == 1)
                                        {
                                            wD = DigitalMap[CalacNo].GetBound(ls).GetLandAng();
                                        }
                                    }
                                }
                                sw.Write("{0:F1}", wD);		//0.0
                            }

                            if (i == (DigitalMap[CalacNo].GetmxCount() - 1)) sw.Write(Environment.NewLine);
                            else sw.Write(",");
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("メッシュファイル[" + fnam + "]を作成できません。", "CSV", System.Windows.Forms.MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                return;
            }
            this.Cursor = Cursors.Default;
        }

        void 水深コンター図ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Contour settings need computed data; the dialog shows the depth range across all
            // areas.
            if (Ene_Inf.CalSw == 0) return;

            int i;
            double MaxH, MinH;

            MaxH = -999999.0;
            MinH = 999999.0;
            // CalMinMaxH refreshes each area's extremes before they are read.
            for (i = 0; i < CalACnt; i++)
            {
                DigitalMap[i].CalMinMaxH();
                if (MaxH < DigitalMap[i].GetMaxH()) MaxH = DigitalMap[i].GetMaxH();
                if (MinH > DigitalMap[i].GetMinH()) MinH = DigitalMap[i].GetMinH();
            }
            // If no area raised or lowered the starting values, MaxH stays below MinH, and both
            // are shown as 0.
            if (MaxH < MinH) MaxH = MinH = 0.0;

            ContrDlg ContrDlg_Dlg = new ContrDlg();
            ContrDlg_Dlg.lblExt.Visible = ContrDlg_Dlg.lblEFrom.Visible = ContrDlg_Dlg.lblExt2.Visible = ContrDlg_Dlg.lblETo.Visible = false;
            ContrDlg_Dlg.lblCol.Visible = ContrDlg_Dlg.txtClrR1.Visible = ContrDlg_Dlg.lblCol2.Visible = ContrDlg_Dlg.txtClrR2.Visible = false;
            ContrDlg_Dlg.picCalCTypeL.Visible = false;
            ContrDlg_Dlg.lblKdh.Text = "表示範囲（ｍ）";
            ContrDlg_Dlg.lblCal.Text = "計算範囲（ｍ）";
            ContrDlg_Dlg.lblPit.Text = "表示間隔（ｍ）";
            ContrDlg_Dlg.lblEls.Text = "任意表示（ｍ）";

            // The shown range is widened outward to 0.01 m, e.g. MinH 3.456 shows 3.45 and MaxH
            // 12.341 shows 12.35.
            ContrDlg_Dlg.lblAFrom.Text = string.Format("{0:0.00}",
                 (Math.Floor(MinH * 100.0) / 100.0));
            ContrDlg_Dlg.lblATo.Text = string.Format("{0:0.00}",
                (Math.Ceiling(MaxH * 100.0) / 100.0));

            // When both stored limits are below 0.01, the dialog proposes 0.00 up to the rounded
            // maximum.
            if (HConPara.Z1 < 0.01 && HConPara.Z2 < 0.01)
            {
                ContrDlg_Dlg.txtZ1.Text = "0.00";
                ContrDlg_Dlg.txtZ2.Text = ContrDlg_Dlg.lblATo.Text;
            }
            else
            {
                ContrDlg_Dlg.txtZ1.Text = string.Format("{0:0.00}", HConPara.Z1);
                ContrDlg_Dlg.txtZ2.Text = string.Format("{0:0.00}", HConPara.Z2);
            }
            ContrDlg_Dlg.txtPitch.Text = string.Format("{0:0.00}", HConPara.Pitch);
            ContrDlg_Dlg.txtElse.Text = "0.00";
            ContrDlg_Dlg.lstEList.Items.Clear();
            for (i = 0; i < HConPara.ElseCnt; i++)
            {
                ContrDlg_Dlg.lstEList.Items.Add(string.Format("{0:0.00}", HConPara.EList[i]));
            }

            if (ContrDlg_Dlg.ShowDialog() == DialogResult.OK)
            {
                HConPara.Z1 = Convert.ToDouble(ContrDlg_Dlg.txtZ1.Text);
                HConPara.Z2 = Convert.ToDouble(ContrDlg_Dlg.txtZ2.Text);
                HConPara.Pitch = Convert.ToDouble(ContrDlg_Dlg.txtPitch.Text);
                // ElseCnt is updated before the list is recreated, and the list is then filled
                // with exactly that many entries from the dialog.
                HConPara.ElseCnt = ContrDlg_Dlg.lstEList.Items.Count;
                HConPara.DelMemEList();
                HConPara.NewMemEList();
                for (i = 0; i < ContrDlg_Dlg.lstEList.Items.Count; i++)
                {
                    HConPara.EList[i] = Convert.ToDouble(ContrDlg_Dlg.lstEList.Items[i].ToString());
                }
            }
            else
            {
                ContrDlg_Dlg.Dispose();
                return;
            }
            ContrDlg_Dlg.Dispose();

            this.Cursor = Cursors.WaitCursor;

            // A negative result from either step ends the command. Only the second failure also
            // redraws the picture.
            if (Cal_Triangle1() < 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            if (Cal_HCheck() < 0)
            {
                this.Cursor = Cursors.Default;
                pictureBox1.Refresh();
                return;
            }

            this.Cursor = Cursors.Default;

            DataFlag = true;

            // Selects the contour drawing for depth.
            Ene_Inf.FlagMH = 1;		//０：水深デジタルマップ　１：水深等値線

            Menu_Zumen();			//図面設定
            Ene_Inf.ZumenTitle = retZumenTitle2();
            Menu_HConfirm();		//データ確認
            pictureBox1.Refresh();
        }

        void 水深デジタルマップ図ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Requires computed data, like the contour command.
            if (Ene_Inf.CalSw == 0) return;

            int i;
            CPointD sWlevelPoint = default(CPointD);
            CPointD wPoint;
            double angle = Gamen.GetAngle();

            //水深メッシュ出力条件設定ダイアログ
            DgmapDlg MDmCDlg = new DgmapDlg();
            MDmCDlg.Owner = this;
            MDmCDlg.Dg_mzsw = 6;
            MDmCDlg.lblMPit0.Text = string.Format("{0:0.0}", CalArea[0].GetMeshPitch());
            // A negative stored pitch means "not set yet", and the dialog then proposes area 0's
            // mesh pitch.
            if (Ene_Inf.H_Pitch_T < 0)
            {
                MDmCDlg.txtPitch_T.Text = MDmCDlg.lblMPit0.Text;
            }
            else
            {
                MDmCDlg.txtPitch_T.Text = string.Format("{0:0.0}", Ene_Inf.H_Pitch_T);
            }
            if (Ene_Inf.H_Pitch_Y < 0)
            {
                MDmCDlg.txtPitch_Y.Text = MDmCDlg.lblMPit0.Text;
            }
            else
            {
                MDmCDlg.txtPitch_Y.Text = string.Format("{0:0.0}", Ene_Inf.H_Pitch_Y);
            }
            // Each area's reference point is shown in the dialog, converted through the area
            // origin when the area's switch is on.
            for (i = 0; i < CalACnt; i++)
            {
                wPoint = CalArea[i].GetPoint();
                if (Ene_Inf.H_Switch[i] == true)
                {
                    // The conversion uses the screen rotation negated, scale 1 and the area's
                    // origin point.
                    GlobalObjects.dcal_cvt(Ene_Inf.H_KijyunP[i].x, Ene_Inf.H_KijyunP[i].y, 0, 0,
                                            Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1.0,
                                            wPoint.x, wPoint.y, out sWlevelPoint.x, out sWlevelPoint.y);
                }
                else
                {
                    sWlevelPoint.x = Ene_Inf.H_KijyunP[i].x;
                    sWlevelPoint.y = Ene_Inf.H_KijyunP[i].y;
                }
                // The dialog has five point fields. Area 4 and any later area share the last pair,
                // so the last such area wins.
                if (i == 0)
                {
                    MDmCDlg.txtKijyunPX0.Text = string.Format("{0:0.000}", sWlevelPoint.x);
                    MDmCDlg.txtKijyunPY0.Text = string.Format("{0:0.000}", sWlevelPoint.y);
                }
                else if (i == 1)
                {
                    MDmCDlg.txtKijyunPX1.Text = string.Format("{0:0.000}", sWlevelPoint.x);
                    MDmCDlg.txtKijyunPY1.Text = string.Format("{0:0.000}", sWlevelPoint.y);
                }
                else if (i == 2)
                {
                    MDmCDlg.txtKijyunPX2.Text = string.Format("{0:0.000}", sWlevelPoint.x);
                    MDmCDlg.txtKijyunPY2.Text = string.Format("{0:0.000}", sWlevelPoint.y);
                }
                else if (i == 3)
                {
                    MDmCDlg.txtKijyunPX3.Text = string.Format("{0:0.000}", sWlevelPoint.x);
                    MDmCDlg.txtKijyunPY3.Text = string.Format("{0:0.000}", sWlevelPoint.y);
                }
                else
                {
                    MDmCDlg.txtKijyunPX4.Text = string.Format("{0:0.000}", sWlevelPoint.x);
                    MDmCDlg.txtKijyunPY4.Text = string.Format("{0:0.000}", sWlevelPoint.y);
                }
            }

            // Only the two pitches are read back from the dialog. Cancel returns before any mode
            // change.
            if (MDmCDlg.ShowDialog() == DialogResult.OK)
            {
                Ene_Inf.H_Pitch_T = Convert.ToDouble(MDmCDlg.txtPitch_T.Text);
                Ene_Inf.H_Pitch_Y = Convert.ToDouble(MDmCDlg.txtPitch_Y.Text);
            }
            else
            {
                MDmCDlg.Dispose();
                return;
            }

            Disp_Sw[0] = 111;                             //カーソル形状
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            // Both entries of Dg_pstand are reset to -1 before entering this mode.
            Dg_pstand[0] = Dg_pstand[1] = -1;
            Ene_Inf.FlagDH = 1;		//０：水深デジタルマップ　１：水深等値線

            Menu_Zumen();				//図面設定
            Ene_Inf.ZumenTitle = retZumenTitle2();
            Menu_HConfirm();			//データ確認
            pictureBox1.Refresh();

            MDmCDlg.Dispose();
        }

        void 線境界設定解除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 147;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        void 反射率単設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 335;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        void 反射率連設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i, j, k;

            Disp_Sw[0] = 336;

            // Before the series reflection mode starts, the selection flag of every line boundary
            // in both directions (k = 0 and 1) of every area is cleared.
            for (i = 0; i < CalACnt; i++)
            {
                for (k = 0; k < 2; k++)
                {
                    // Bounds are inclusive, covering mesh count + 1 positions in each direction.
                    for (j = 0; j <= CalArea[i].GetMeshCountY(); j++)
                    {
                        for (int ii = 0; ii <= CalArea[i].GetMeshCountX(); ii++)
                        {
                            CalArea[i].GetLBnd(j, ii, k).SelSw = 0;
                        }
                    }
                }
            }
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        void 透過率単設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 345;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        void 透過率連設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i, j, k;

            // Same reset as the series reflection command, for the series transmission mode.
            Disp_Sw[0] = 346;

            for (i = 0; i < CalACnt; i++)
            {
                for (k = 0; k < 2; k++)
                {
                    for (j = 0; j <= CalArea[i].GetMeshCountY(); j++)
                    {
                        for (int ii = 0; ii <= CalArea[i].GetMeshCountX(); ii++)
                        {
                            CalArea[i].GetLBnd(j, ii, k).SelSw = 0;
                        }
                    }
                }
            }
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        void スロープ設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int angsw;

            // The slope mode starts only if CalMAngle reports 0, a slope height of at least 0.001
            // is set and calculation is enabled. The polyline is emptied so the new slope starts
            // with no points.
            CalMAngle(out angsw);
            if (angsw != 0 || Ene_Inf.HSlp < 0.001 || Ene_Inf.CalSw == 0) return;
            Disp_Sw[0] = 170;
            m_pPolyLine.Clear();
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        void スロープ解除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets the slope, redraws, and sets DataFlag.
            Slope.Initial();
            pictureBox1.Refresh();
            DataFlag = true;
        }
    }
}
