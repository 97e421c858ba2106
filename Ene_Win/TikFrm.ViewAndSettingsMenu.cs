/*
 * Menu and toolbar handlers for the TikFrm MDI child form, all working through the MainFrm parent.
 * Most handlers store a numeric mode code in Disp_Sw[0] and pass it to the parent's StatusMessage.
 * Two dialog handlers copy values from the parent's Tik_Inf and Sansyutu into a dialog and write
 * them back only after OK, then set DataFlag and repaint pictureBox1. The import handlers pass a
 * chosen path to a parent reader and, on success, fit the whole view. Modes that select many lines
 * or points first size and zero the Sels_Lno or Sels_Pno arrays. Every handler casts MdiParent to
 * MainFrm, so the form must be shown as an MDI child of a MainFrm.
 */
using System;
using System.Windows.Forms;

namespace Ene_Win
{
    public partial class TikFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Enters mode 20 and saves the mode it is leaving in Disp_Sw[1].
        /// </summary>
        private void 縮小ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Modes 10, 15 and 20 are never saved into Disp_Sw[1], so moving between them keeps
            // the last other mode. Example: from mode 44, clicking here stores 44; clicking the
            // mode-15 handler next still leaves 44, because the current mode 20 is skipped.
            if ((((this.Disp_Sw[0] != 10) && (this.Disp_Sw[0] != 20)) && (this.Disp_Sw[0] != 15)))
                Disp_Sw[1] = Disp_Sw[0];
            // The mode is set before StatusMessage is called, so the parent is given the mode now
            // in force.
            Disp_Sw[0] = 20;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Works like the mode-20 handler above, but enters mode 15. The same rule keeps 10, 15 and
        /// 20 out of Disp_Sw[1].
        /// </summary>
        private void 移動ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if ((((this.Disp_Sw[0] != 10) && (this.Disp_Sw[0] != 20)) && (this.Disp_Sw[0] != 15)))
                Disp_Sw[1] = Disp_Sw[0];
            Disp_Sw[0] = 15;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Passes this form's Gamen to the parent to fit the whole view. dWheelFlag is passed by
        /// ref, so the parent may change it. The import handlers below call this method directly
        /// after a successful read.
        /// </summary>
        private void 全体ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ((MainFrm)MdiParent).disp_all(this, Gamen, ref dWheelFlag);
        }

        private void 再表示ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Repaints only and changes no state.
            pictureBox1.Refresh();
        }

        private void 回転ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Unlike modes 15 and 20, entering mode 30 does not save the previous mode into
            // Disp_Sw[1].
            Disp_Sw[0] = 30;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 計測ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 32 also leaves Disp_Sw[1] untouched.
            Disp_Sw[0] = 32;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 陸域角度線TToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Repaints on each check change and sets no other state.
            pictureBox1.Refresh();
        }

        private void 反射率TToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The menu item and the toolbar button mirror each other. Each click copies its own
            // Checked state to the other before the repaint, so both always show the same state.
            反射率TToolStripButton.Checked = 反射率TToolStripMenuItem.Checked;
            pictureBox1.Refresh();
        }

        private void 反射率TToolStripButton_Click(object sender, System.EventArgs e)
        {
            // This is the other half of the mirror above: the button's state is copied to the menu
            // item.
            反射率TToolStripMenuItem.Checked = 反射率TToolStripButton.Checked;
            pictureBox1.Refresh();
        }

        private void 計算領域TToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Loads the angle, three other Tik_Inf values and the ten Sansyutu attribute slots into
        /// the dialog. Values are written back only when OK is pressed and all twenty coordinate
        /// boxes parse.
        /// </summary>
        private void 条件ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            CSansyutuZokusei zoku;
            int sCnt;
            Sys_Tikei dlg = new Sys_Tikei();
            // The angle is shown negated and negated again on write-back, so the sign survives the
            // round trip. Example: a Gamen angle of 12.5 shows as "-12.5", and entering 30 calls
            // SetAngle(-30).
            double sangle = Gamen.GetAngle();
            dlg.txtTikAngle.Text = String.Format("{0:0.0}", -sangle);
            dlg.txtJihokuDeg.Text = String.Format("{0:0.0}", ((MainFrm)MdiParent).Tik_Inf.JihokuDeg);
            dlg.txtMouseGosa.Text = String.Format("{0:0}", ((MainFrm)MdiParent).Tik_Inf.MouseGosa);
            dlg.txtSLevel.Text = String.Format("{0:0.0}", ((MainFrm)MdiParent).Tik_Inf.SLevel);
            // Slots 0 to 9 are read with identical code. The checkbox is ticked when PenNo is
            // nonzero.
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(0);
            dlg.chkPenNo0.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            // SelectedIndex must be -1 or within the combo's item range. A flag outside that range
            // throws ArgumentOutOfRangeException.
            dlg.cmbFlag0.SelectedIndex = zoku.GetFlag();
            dlg.txtName0.Text = zoku.GetName();
            dlg.txtPointX0.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY0.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(1);
            dlg.chkPenNo1.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag1.SelectedIndex = zoku.GetFlag();
            dlg.txtName1.Text = zoku.GetName();
            dlg.txtPointX1.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY1.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(2);
            dlg.chkPenNo2.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag2.SelectedIndex = zoku.GetFlag();
            dlg.txtName2.Text = zoku.GetName();
            dlg.txtPointX2.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY2.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(3);
            dlg.chkPenNo3.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag3.SelectedIndex = zoku.GetFlag();
            dlg.txtName3.Text = zoku.GetName();
            dlg.txtPointX3.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY3.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(4);
            dlg.chkPenNo4.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag4.SelectedIndex = zoku.GetFlag();
            dlg.txtName4.Text = zoku.GetName();
            dlg.txtPointX4.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY4.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(5);
            dlg.chkPenNo5.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag5.SelectedIndex = zoku.GetFlag();
            dlg.txtName5.Text = zoku.GetName();
            dlg.txtPointX5.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY5.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(6);
            dlg.chkPenNo6.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag6.SelectedIndex = zoku.GetFlag();
            dlg.txtName6.Text = zoku.GetName();
            dlg.txtPointX6.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY6.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(7);
            dlg.chkPenNo7.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag7.SelectedIndex = zoku.GetFlag();
            dlg.txtName7.Text = zoku.GetName();
            dlg.txtPointX7.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY7.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(8);
            dlg.chkPenNo8.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag8.SelectedIndex = zoku.GetFlag();
            dlg.txtName8.Text = zoku.GetName();
            dlg.txtPointX8.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY8.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(9);
            dlg.chkPenNo9.Checked = Convert.ToBoolean(zoku.GetPenNo() == 0 ? 0 : 1);
            dlg.cmbFlag9.SelectedIndex = zoku.GetFlag();
            dlg.txtName9.Text = zoku.GetName();
            dlg.txtPointX9.Text = String.Format("{0:0.000}", zoku.GetPoint().x);
            dlg.txtPointY9.Text = String.Format("{0:0.000}", zoku.GetPoint().y);
            // Pressing OK while any coordinate fails to parse behaves like Cancel: nothing is
            // written, and the dialog is still disposed.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK
                && IsAllDouble(dlg.txtPointX0, dlg.txtPointY0, dlg.txtPointX1, dlg.txtPointY1, dlg.txtPointX2, dlg.txtPointY2,
                    dlg.txtPointX3, dlg.txtPointY3, dlg.txtPointX4, dlg.txtPointY4, dlg.txtPointX5, dlg.txtPointY5,
                    dlg.txtPointX6, dlg.txtPointY6, dlg.txtPointX7, dlg.txtPointY7, dlg.txtPointX8, dlg.txtPointY8,
                    dlg.txtPointX9, dlg.txtPointY9))
            {
                // TikAngle is read back from Gamen after SetAngle, not from the text, so it holds
                // exactly what Gamen stored.
                Gamen.SetAngle(-Convert.ToDouble(dlg.txtTikAngle.Text));
                ((MainFrm)MdiParent).Tik_Inf.TikAngle = Gamen.GetAngle();
                ((MainFrm)MdiParent).Tik_Inf.MouseGosa = Convert.ToInt32(dlg.txtMouseGosa.Text);
                ((MainFrm)MdiParent).Tik_Inf.SLevel = Convert.ToDouble(dlg.txtSLevel.Text);
                double hdb = Convert.ToDouble(dlg.txtJihokuDeg.Text);
                // JihokuDeg is replaced, and the full Draw_EneAll_D redraw runs, only when the
                // change exceeds 0.01. Example: with 7.0 stored, entering 7.005 keeps 7.0 and
                // skips the redraw; entering 7.5 stores it and redraws.
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.JihokuDeg - hdb) > 0.01)
                {
                    ((MainFrm)MdiParent).Tik_Inf.JihokuDeg = hdb;
                    ((MainFrm)MdiParent).Draw_EneAll_D();
                }
                // sCnt counts the slots whose checkbox is ticked and is passed to SetCount after
                // all ten slots are written. Example: ticks on slots 0, 3 and 7 give a count of 3.
                sCnt = 0;
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(0);
                // PenNo is written back as 0 or 1 only. Any other nonzero value that was read
                // earlier comes back as 1.
                if (dlg.chkPenNo0.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag0.SelectedIndex);
                // TrimEnd(null) strips trailing white space only; leading spaces are kept.
                zoku.SetName(dlg.txtName0.Text.TrimEnd(null));
                // Coordinates are parsed straight from the text boxes. Input that does not parse
                // is rejected before anything is written back.
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX0.Text), Convert.ToDouble(dlg.txtPointY0.Text)));
                // Slots 1 to 9 repeat the slot-0 write-back step for step.
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(1);
                if (dlg.chkPenNo1.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag1.SelectedIndex);
                zoku.SetName(dlg.txtName1.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX1.Text), Convert.ToDouble(dlg.txtPointY1.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(2);
                if (dlg.chkPenNo2.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag2.SelectedIndex);
                zoku.SetName(dlg.txtName2.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX2.Text), Convert.ToDouble(dlg.txtPointY2.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(3);
                if (dlg.chkPenNo3.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag3.SelectedIndex);
                zoku.SetName(dlg.txtName3.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX3.Text), Convert.ToDouble(dlg.txtPointY3.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(4);
                if (dlg.chkPenNo4.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag4.SelectedIndex);
                zoku.SetName(dlg.txtName4.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX4.Text), Convert.ToDouble(dlg.txtPointY4.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(5);
                if (dlg.chkPenNo5.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag5.SelectedIndex);
                zoku.SetName(dlg.txtName5.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX5.Text), Convert.ToDouble(dlg.txtPointY5.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(6);
                if (dlg.chkPenNo6.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag6.SelectedIndex);
                zoku.SetName(dlg.txtName6.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX6.Text), Convert.ToDouble(dlg.txtPointY6.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(7);
                if (dlg.chkPenNo7.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag7.SelectedIndex);
                zoku.SetName(dlg.txtName7.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX7.Text), Convert.ToDouble(dlg.txtPointY7.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(8);
                if (dlg.chkPenNo8.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag8.SelectedIndex);
                zoku.SetName(dlg.txtName8.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX8.Text), Convert.ToDouble(dlg.txtPointY8.Text)));
                zoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(9);
                if (dlg.chkPenNo9.Checked == false)
                    zoku.SetPenNo(0);
                else
                {
                    zoku.SetPenNo(1); sCnt++;
                }
                zoku.SetFlag(dlg.cmbFlag9.SelectedIndex);
                zoku.SetName(dlg.txtName9.Text.TrimEnd(null));
                zoku.SetPoint(new CPointD(Convert.ToDouble(dlg.txtPointX9.Text), Convert.ToDouble(dlg.txtPointY9.Text)));
                ((MainFrm)MdiParent).Sansyutu.SetCount(sCnt);
                ((MainFrm)MdiParent).Draw_EneAll_S(-1);
                // DataFlag is set after any accepted OK, even if no value changed.
                DataFlag = true;
                pictureBox1.Refresh();
            }
            // Dispose runs on both the OK path and the cancel path.
            dlg.Dispose();
        }

        /// <summary>
        /// Edits the ten reflectance values in the parent's Tik_Inf.Hansya array.
        /// </summary>
        private void 使用反射率ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            double dWk;
            Hansya dlg = new Hansya();
            RadioButton ctrl0, ctrl1, ctrl2, ctrl3, ctrl4;
            RadioButton ctrl5, ctrl6, ctrl7, ctrl8, ctrl9;
            ctrl0 = dlg.rdoHansya0;
            ctrl1 = dlg.rdoHansya1;
            ctrl2 = dlg.rdoHansya2;
            ctrl3 = dlg.rdoHansya3;
            // The first five radio buttons are hidden here and the other five on the next group of
            // lines, so only the text boxes are used.
            ctrl4 = dlg.rdoHansya4; ctrl4.Visible = ctrl3.Visible = ctrl2.Visible = ctrl1.Visible = ctrl0.Visible = false;
            ctrl5 = dlg.rdoHansya5;
            ctrl6 = dlg.rdoHansya6;
            ctrl7 = dlg.rdoHansya7;
            ctrl8 = dlg.rdoHansya8;
            ctrl9 = dlg.rdoHansya9; ctrl9.Visible = ctrl8.Visible = ctrl7.Visible = ctrl6.Visible = ctrl5.Visible = false;
            // Values are shown with two decimals, and untouched boxes are later parsed back from
            // this rounded text.
            dlg.txtHansya0.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[0]);
            dlg.txtHansya1.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[1]);
            dlg.txtHansya2.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[2]);
            dlg.txtHansya3.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[3]);
            dlg.txtHansya4.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[4]);
            dlg.txtHansya5.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[5]);
            dlg.txtHansya6.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[6]);
            dlg.txtHansya7.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[7]);
            dlg.txtHansya8.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[8]);
            dlg.txtHansya9.Text = String.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[9]);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK
                && IsAllDouble(dlg.txtHansya0, dlg.txtHansya1, dlg.txtHansya2, dlg.txtHansya3, dlg.txtHansya4,
                    dlg.txtHansya5, dlg.txtHansya6, dlg.txtHansya7, dlg.txtHansya8, dlg.txtHansya9))
            {
                // A value is replaced only when it differs by more than 0.001. Because the boxes
                // start at two decimals, an untouched 0.1234 reads back as 0.12, differs by
                // 0.0034, and is overwritten with 0.12. An untouched 0.12 is left as it is.
                dWk= Convert.ToDouble(dlg.txtHansya0.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[0] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[0] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya1.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[1] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[1] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya2.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[2] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[2] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya3.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[3] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[3] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya4.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[4] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[4] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya5.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[5] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[5] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya6.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[6] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[6] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya7.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[7] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[7] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya8.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[8] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[8] = dWk;
                dWk = Convert.ToDouble(dlg.txtHansya9.Text);
                if (Math.Abs(((MainFrm)MdiParent).Tik_Inf.Hansya[9] - dWk) > 0.001)
                    ((MainFrm)MdiParent).Tik_Inf.Hansya[9] = dWk;
                // DataFlag and the repaint follow any accepted OK, whether or not any value
                // changed.
                DataFlag = true;
                pictureBox1.Refresh();
            }
            dlg.Dispose();
        }

        private static bool IsAllDouble(params Control[] boxes)
        {
            double d;
            foreach (Control c in boxes)
                if (!double.TryParse(c.Text, out d))
                    return false;
            return true;
        }

        private void 点追加ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 1 resets no selection array and leaves Line_se unchanged.
            Disp_Sw[0] = 1;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 線追加ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 200 likewise resets no selection state.
            Disp_Sw[0] = 200;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        /// <summary>
        /// Reads a DXF file through the parent's DxfRead2. If the read returns false, the dialog is
        /// disposed and the handler returns, skipping the view fit and DataFlag.
        /// </summary>
        private void ＤＸＦ2ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "dxf";
            dlg.Filter = "DXFファイル|*.dxf|すべてのファイル|*.*";
            dlg.FilterIndex = 1;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (((MainFrm)MdiParent).DxfRead2(dlg.FileName) == false)
                {
                    dlg.Dispose(); return;
                }
                // Reuses the fit handler so the view covers the newly read data, then marks the
                // data as changed.
                全体ToolStripMenuItem_Click(sender, e);
                DataFlag = true;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Follows the same flow as the handler above, but uses DxfRead3.
        /// </summary>
        private void ＤＸＦ3ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "dxf";
            dlg.Filter = "DXFファイル|*.dxf|すべてのファイル|*.*";
            dlg.FilterIndex = 1;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (((MainFrm)MdiParent).DxfRead3(dlg.FileName) == false)
                {
                    dlg.Dispose(); return;
                }
                全体ToolStripMenuItem_Click(sender, e);
                DataFlag = true;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Follows the same read, fit and flag flow, using CsvRead.
        /// </summary>
        private void ＣＳＶ点ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "csv";
            dlg.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
            dlg.FilterIndex = 1;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (((MainFrm)MdiParent).CsvRead(dlg.FileName) == false)
                {
                    dlg.Dispose(); return;
                }
                全体ToolStripMenuItem_Click(sender, e);
                DataFlag = true;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Follows the same read, fit and flag flow, using CsvReadPL.
        /// </summary>
        private void ＣＳＶ連続線ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "csv";
            dlg.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
            dlg.FilterIndex = 1;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (((MainFrm)MdiParent).CsvReadPL(dlg.FileName) == false)
                {
                    dlg.Dispose(); return;
                }
                全体ToolStripMenuItem_Click(sender, e);
                DataFlag = true;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Follows the same flow with BirdRead. This dialog sets no filter or default extension, so
        /// any file can be chosen.
        /// </summary>
        private void ＪＢＩＲＤファイル読込みToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if ((((MainFrm)MdiParent).BirdRead(dlg.FileName) == false))
                {
                    dlg.Dispose();
                    return;
                }
                全体ToolStripMenuItem_Click(sender, e);
                DataFlag = true;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Opens the point-entry dialog with both coordinates preset to 0.000 and the buttons
        /// relabelled, and sets Owner to this form. The dialog result is not read, so this handler
        /// changes no data itself.
        /// </summary>
        private void 座標指定ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Ten_Tuika dlg=new Ten_Tuika();
            dlg.Owner = this;
            dlg.txtX.Text = "0.000";
            dlg.txtY.Text = "0.000";
            dlg.btnOk.Text = "登録";
            dlg.btnCancel.Text = "閉じる";
            dlg.Text = "点追加";
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void 交点ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Enters mode 315 and clears both Line_se entries to -1.
            Disp_Sw[0] = 315; //交点
            Line_se[0] = Line_se[1] = -1;
            // The selection array is kept only when Sels_Lcnt matches Line.GetMaxCount();
            // otherwise it is replaced. Example: Sels_Lcnt of 50 with 52 lines now gives a new
            // int[52]. Either way every entry is then zeroed, so no line selection carries over.
            if ((Sels_Lno != null && Sels_Lcnt != ((MainFrm)(this.MdiParent)).Line.GetMaxCount()))
                Sels_Lno = null;
            Sels_Lcnt = ((MainFrm)(this.MdiParent)).Line.GetMaxCount();
            // If GetMaxCount returns 0, this creates an empty array and the zeroing loop does
            // nothing.
            if (Sels_Lno == null)
                Sels_Lno = new int[Sels_Lcnt];
            for (int i = 0; i < Sels_Lcnt; i++)
                Sels_Lno[i] = 0;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 伸縮点ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 380 clears Line_se in the same way as mode 315.
            Disp_Sw[0] = 380;//伸縮点
            Line_se[0] = Line_se[1] = -1;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 垂直点ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 381 does not clear Line_se, so values left by an earlier mode remain.
            Disp_Sw[0] = 381;//垂直点
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 角度距離指定ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 383 clears Line_se before the status message is sent.
            Disp_Sw[0] = 383; //角度距離指定
            Line_se[0] = Line_se[1] = -1;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 線分結線ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 2 resets no selection state.
            Disp_Sw[0] = 2;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 線分分割ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // ChkLPInfo(0) runs before the status message is sent.
            Disp_Sw[0] = 300; //線分分割
            ((MainFrm)MdiParent).ChkLPInfo(0);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 線分合成ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 310 calls neither ChkLPInfo nor any selection reset.
            Disp_Sw[0] = 310; //線分合成
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
        private void 線分端点変更ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 320 runs ChkLPInfo(0) before the status message, like mode 300.
            Disp_Sw[0] = 320;
            ((MainFrm)MdiParent).ChkLPInfo(0);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 線分削除ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 44 uses the same keep-or-replace and zeroing of Sels_Lno as mode 315, but
            // leaves Line_se untouched.
            Disp_Sw[0] = 44;
            if ((Sels_Lno != null && Sels_Lcnt != ((MainFrm)(this.MdiParent)).Line.GetMaxCount()))
                Sels_Lno = null;
            Sels_Lcnt = ((MainFrm)(this.MdiParent)).Line.GetMaxCount();
            if (Sels_Lno == null)
                Sels_Lno = new int[Sels_Lcnt];
            for (int i = 0; i < Sels_Lcnt; i++)
                Sels_Lno[i] = 0;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 線分領域内削除ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 48 first clears the parent's m_pDelPLine, then resets the line selection array.
            Disp_Sw[0] = 48;
            ((MainFrm)this.MdiParent).m_pDelPLine.Clear();
            if ((Sels_Lno != null && Sels_Lcnt != ((MainFrm)(this.MdiParent)).Line.GetMaxCount()))
                Sels_Lno = null;
            Sels_Lcnt = ((MainFrm)(this.MdiParent)).Line.GetMaxCount();
            if (Sels_Lno == null)
                Sels_Lno = new int[Sels_Lcnt];
            for (int i = 0; i < Sels_Lcnt; i++)
                Sels_Lno[i] = 0;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 点座標移動ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 101 sets Sel_Pno to -1 and repaints, so the picture is redrawn with that value
            // in place.
            Disp_Sw[0] = 101;
            Sel_Pno = -1;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }


        private void 点マウス移動ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 102 also sets Sel_Pno to -1 and repaints.
            Disp_Sw[0] = 102;
            Sel_Pno = -1;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        private void 点伸縮移動ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 350 sizes Sels_Pno to Sokuten.GetMaxCount(), using the same keep-or-replace and
            // zeroing rule as Sels_Lno.
            Disp_Sw[0] = 350;
            if ((Sels_Pno != null && Sels_Pcnt != ((MainFrm)(this.MdiParent)).Sokuten.GetMaxCount()))
                Sels_Pno = null;
            Sels_Pcnt = ((MainFrm)(this.MdiParent)).Sokuten.GetMaxCount();
            if (Sels_Pno == null)
                Sels_Pno = new int[Sels_Pcnt];
            for (int i = 0; i < Sels_Pcnt; i++)
                Sels_Pno[i] = 0;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 点削除ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 5 resets Sels_Pno like mode 350, then runs ChkLPInfo(0) before the status
            // message.
            Disp_Sw[0] = 5;
            if ((Sels_Pno != null && Sels_Pcnt != ((MainFrm)(this.MdiParent)).Sokuten.GetMaxCount()))
                Sels_Pno = null;
            Sels_Pcnt = ((MainFrm)(this.MdiParent)).Sokuten.GetMaxCount();
            if (Sels_Pno == null)
                Sels_Pno = new int[Sels_Pcnt];
            for (int i = 0; i < Sels_Pcnt; i++)
                Sels_Pno[i] = 0;
            ((MainFrm)MdiParent).ChkLPInfo(0);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }

        private void 点領域内削除ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Mode 49 clears m_pDelPLine like mode 48, but resets the point selection array and
            // also runs ChkLPInfo(0).
            Disp_Sw[0] = 49;
            ((MainFrm)this.MdiParent).m_pDelPLine.Clear();
            if ((Sels_Pno != null && Sels_Pcnt != ((MainFrm)(this.MdiParent)).Sokuten.GetMaxCount()))
                Sels_Pno = null;
            Sels_Pcnt = ((MainFrm)(this.MdiParent)).Sokuten.GetMaxCount();
            if (Sels_Pno == null)
                Sels_Pno = new int[Sels_Pcnt];
            for (int i = 0; i < Sels_Pcnt; i++)
                Sels_Pno[i] = 0;
            ((MainFrm)MdiParent).ChkLPInfo(0);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
        }


    }
}
