/*
 * Edit-menu handlers for the map window. Most handlers store a mode code in Disp_Sw[0] and then
 * pass that code to the parent MainFrm's StatusMessage. Before that, handlers that work on several
 * lines resize and zero the shared flag array Sels_Lno (or Sels_LAno for angle lines) to the
 * parent's current count, reset both Line_se entries, or empty m_pDelPLine. A few handlers act at
 * once instead of setting a mode: the calculation-point coordinate dialog, the land-line erase and
 * the delete-all of calculation points. Every handler except Dispose and the coordinate dialog
 * casts MdiParent to MainFrm, so this window must be an MDI child of a MainFrm.
 */
namespace Ene_Win
{
    partial class TikFrm
    {
        /// <summary>
        /// Enters depth-line set mode (code 40) with every line flag cleared, and calls
        /// ChkLPInfo(0) before the status update.
        /// </summary>
        private void 水深線設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 40;

            // The flag array is kept only while its length still matches the parent's line count.
            // A stale array is dropped here, and a new one sized to the current count is made
            // below. For example, with 12 flags and Line.GetMaxCount() now 15, the array is
            // rebuilt as new int[15].
            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            // Sels_Lcnt is refreshed every time, so it always equals the length of the array in
            // use. A count of 0 gives an empty array, and the loop below then does nothing.
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            // A reused array still holds the flags of the last operation, so it is zeroed here; a
            // newly made array is already all zero.
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

            ((MainFrm)MdiParent).ChkLPInfo(0);
        	((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Single depth-line release (41) leaves the flags and Line_se as they are; only
        /// ChkLPInfo(0) and the status update run.
        /// </summary>
        private void 水深線解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 41;
            ((MainFrm)MdiParent).ChkLPInfo(0);
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Area release (42) empties m_pDelPLine first, so no entries from an earlier area remain,
        /// and then resets the line flags without calling ChkLPInfo.
        /// </summary>
        private void 水深線領域内解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 42;
			((MainFrm)MdiParent).m_pDelPLine.Clear();

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Single terrain-line set (50) sets both Line_se entries to -1, so neither keeps a value
        /// from an earlier pick; the line flags are not touched.
        /// </summary>
        private void 地形線単設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 50;
            Line_se[0] = Line_se[1] = -1;
            ((MainFrm)MdiParent).ChkLPInfo(0);
        	((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// The first chained terrain-line mode (53) differs from the second (54) only in calling
        /// ChkLPInfo(2) where the second calls ChkLPInfo(0).
        /// </summary>
        private void 地形線連設定1ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 53;
            Line_se[0] = Line_se[1] = -1;

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

            ((MainFrm)MdiParent).ChkLPInfo(2);
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Chained terrain-line mode 54 uses the same reset steps as 53 but calls ChkLPInfo(0).
        /// </summary>
        private void 地形線連設定2ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 54;
            Line_se[0] = Line_se[1] = -1;

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

            ((MainFrm)MdiParent).ChkLPInfo(0);
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Single terrain-line release (51) changes only the mode; Line_se and the flags keep their
        /// values.
        /// </summary>
        private void 地形線単解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 51;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Chained terrain-line release (56) resets Line_se and the flags like the set modes, but
        /// calls ChkLPInfo(1).
        /// </summary>
        private void 地形線連解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 56;
            Line_se[0] = Line_se[1] = -1;

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }
            ((MainFrm)MdiParent).ChkLPInfo(1);
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Same area-release steps as for depth lines, under code 52.
        /// </summary>
        private void 地形線領域内解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 52;
			((MainFrm)MdiParent).m_pDelPLine.Clear();

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// The auxiliary-line modes mirror the terrain-line ones under other codes: 133 single set,
        /// 129 chained set, 131 single release, 134 chained release, 132 area release.
        /// </summary>
        private void 補助線単設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 133;
            Line_se[0] = Line_se[1] = -1;
            ((MainFrm)MdiParent).ChkLPInfo(0);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Chained auxiliary-line set (129) resets Line_se and the flags, then calls ChkLPInfo(0).
        /// </summary>
        private void 補助線連設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 129;
            Line_se[0] = Line_se[1] = -1;

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

            ((MainFrm)MdiParent).ChkLPInfo(0);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
 
        }
        /// <summary>
        /// Single auxiliary-line release (131) only switches the mode.
        /// </summary>
        private void 補助線単解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 131;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Chained auxiliary-line release (134) is the one auxiliary mode that calls ChkLPInfo(3).
        /// </summary>
        private void 補助線連解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 134;
            Line_se[0] = Line_se[1] = -1;

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }
            ((MainFrm)MdiParent).ChkLPInfo(3);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Auxiliary area release (132) empties m_pDelPLine and resets the flags without calling
        /// ChkLPInfo.
        /// </summary>
        private void 補助線領域内解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 132;
            ((MainFrm)MdiParent).m_pDelPLine.Clear();

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Constant-depth line set (70) and release (71) call ChkLPInfo with 7 and 6 respectively,
        /// and reset no selection state.
        /// </summary>
        private void 一定水深線設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 70;
			((MainFrm)MdiParent).ChkLPInfo(7);
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        private void 一定水深線解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 71;
			((MainFrm)MdiParent).ChkLPInfo(6);
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Constant-depth area release (72) follows the same steps as the other area releases.
        /// </summary>
        private void 一定水深線領域内解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 72;
			((MainFrm)MdiParent).m_pDelPLine.Clear();

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);

        }

        /// <summary>
        /// Terrain block set (60) and release (90) only switch the mode code.
        /// </summary>
        private void 地形ブロック設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 60;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        private void 地形ブロック解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 90;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Land-line check (150) sizes the flag array before ChkLPInfo(1) and the status update,
        /// but zeroes it only afterwards.
        /// </summary>
        private void 陸域線確認ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 150;

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }

            ((MainFrm)MdiParent).ChkLPInfo(1);
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);


            // Sel_Bno and the flags are cleared after ChkLPInfo and StatusMessage and before
            // Refresh, so the repaint runs with no block and no line selected.
            Sel_Bno = -1;
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }
            pictureBox1.Refresh();
        }
        /// <summary>
        /// Land-line erase sets no mode: it clears the block and line selection, rewrites every
        /// block's end points, and repaints at once.
        /// </summary>
        private void 陸域線消去ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            
            Sel_Bno = -1;
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }
            // Block.GetCount() is read again on each pass; with no blocks the loop is skipped and
            // only the cleared selection is repainted.
            for(int  i=0;i<((MainFrm)MdiParent).Block.GetCount();++i){
                CBlockZokusei data = ((MainFrm)MdiParent).Block.GetZokusei(i);
                // Start and end both receive the same constant, 9.9999999999e+007 on each axis,
                // through the attribute object that GetZokusei returns for block i.
                data.SetStPnt(new CPointD(9.9999999999e+007, 9.9999999999e+007));
                data.SetEdPnt(new CPointD(9.9999999999e+007, 9.9999999999e+007));
            }
            pictureBox1.Refresh();

        }
        /// <summary>
        /// The constant-depth block modes 75 (set) and 76 (edit) both reset Sel_Wno to -1 so that
        /// no block from an earlier pick stays chosen.
        /// </summary>
        private void 一定水深ブロック設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 75;
            Sel_Wno = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        private void 一定水深ブロック編集ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 76;
            Sel_Wno = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Constant-depth block release (77) leaves Sel_Wno as it is.
        /// </summary>
        private void 一定水深ブロック解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 77;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Single reflectance set (205) only switches the mode.
        /// </summary>
        private void 反射率単設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 205;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Chained reflectance set (330) resets the flags, then reports the status before calling
        /// ChkLPInfo(1), the reverse of the order used elsewhere.
        /// </summary>
        private void 反射率連設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 330;

            if (Sels_Lno != null) {
                if (Sels_Lcnt != ((MainFrm)MdiParent).Line.GetMaxCount()) {
                    Sels_Lno = null;
                }
            }
            Sels_Lcnt = ((MainFrm)MdiParent).Line.GetMaxCount();
            if (Sels_Lno == null) {
                Sels_Lno = new int[Sels_Lcnt];
            }
            for (int i = 0; i < Sels_Lcnt; ++i) {
                Sels_Lno[i] = 0;
            }

			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            ((MainFrm)MdiParent).ChkLPInfo(1);
        }


        /// <summary>
        /// Land-angle-line add (155) also switches on the angle-line view item; pictureBox1 is
        /// repainted only when that check actually changes.
        /// </summary>
        private void 陸域角度線追加ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 155;

		    ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            if (陸域角度線TToolStripMenuItem.Checked == false) {
                陸域角度線TToolStripMenuItem.Checked = true;
                pictureBox1.Refresh();
            }

        }
        /// <summary>
        /// Land-angle-line delete (157) keeps its own flag array, Sels_LAno, sized to
        /// LALine.GetMaxCount() with the same keep-or-rebuild rule as Sels_Lno.
        /// </summary>
        private void 陸域角度線削除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 157;

            if (Sels_LAno != null) {
                if (Sels_LAcnt != ((MainFrm)MdiParent).LALine.GetMaxCount()) {
                    Sels_LAno = null;
                }
            }
            Sels_LAcnt = ((MainFrm)MdiParent).LALine.GetMaxCount();
            if (Sels_LAno == null) {
                Sels_LAno = new int[Sels_LAcnt];
            }
            for (int i = 0; i < Sels_LAcnt; ++i) {
                Sels_LAno[i] = 0;
            }
        	((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);

            // Turns the angle-line view on as in the add mode, repainting only on a change.
            if (陸域角度線TToolStripMenuItem.Checked == false) {
                陸域角度線TToolStripMenuItem.Checked = true;
                pictureBox1.Refresh();
            }

        }
        /// <summary>
        /// The mouse modes for calculation points (140 add, 141 move) and the coordinate move and
        /// delete modes (143, 144) all reset Sansyutu_No to -1.
        /// </summary>
        private void 算出点マウス追加ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 140;
            Sansyutu_No = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        private void 算出点マウス移動ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 141;
            Sansyutu_No = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Coordinate entry sets no mode: it opens a Ten_Tuika dialog that adds one calculation
        /// point per OK press until the dialog is closed.
        /// </summary>
        private void 算出点座標追加ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sansyutu_No = -1;
            Ten_Tuika dlg = new Ten_Tuika();

            // Owner must be this form. Ten_Tuika's Load then sees a TikFrm owner and stops OK from
            // closing the dialog, and each OK press calls back into sansyutu_tuika here.
            dlg.Owner = this;
            dlg.txtX.Text = "0.000";
            dlg.txtY.Text = "0.000";
            dlg.btnOk.Text = "登録";
            dlg.btnCancel.Text = "閉じる";
            // The caption must be exactly "算出点追加". With any other caption, Ten_Tuika calls
            // ten_tuika instead.
            dlg.Text = "算出点追加";

            // ShowDialog blocks until the dialog is closed. A form shown modally is not disposed
            // on closing, so it is disposed explicitly afterwards.
            dlg.ShowDialog();
            dlg.Dispose();

         }
        private void 算出点座標移動ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Disp_Sw[0] = 143;
            Sansyutu_No = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        private void 算出点削除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	Disp_Sw[0] = 144;
            Sansyutu_No = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        /// <summary>
        /// Removes every calculation point, then redraws through Draw_EneAll_S(-1) and repaints
        /// pictureBox1.
        /// </summary>
        private void 算出点全削除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			// Sansyutu.GetMaxCount() is read again on every pass, and DelSansyutu is called for
			// each index counting up from 0.
			for (int i = 0; i < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); ++i) {
			    ((MainFrm)MdiParent).Sansyutu.DelSansyutu(i);
			}
            ((MainFrm)MdiParent).Draw_EneAll_S(-1);
            // DataFlag is set and the view is redrawn even when the count was 0 and nothing was
            // deleted.
            DataFlag = true;

            pictureBox1.Refresh();


        }

        /// <summary>
        /// Frees the designer components before the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
