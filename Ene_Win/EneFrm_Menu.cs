/*
 * Menu handlers for EneFrm that turn stored calculation results into drawn marks, set per-point
 * values and list calculation points. The three 全記入 handlers share one flow: they stop when
 * CalDat_Read returns -2, fill a DgmapDlg with pitches and per-area reference points, save the
 * edited values on OK, then either switch to a mouse mode through Disp_Sw[0] and StatusMessage or
 * call SetDigVec for every area at once, and finally rebuild the menus, title and picture. The 消去
 * and 領域内削除 handlers only enter a display mode, and only after the matching 全記入 handler has set
 * its flags. The Sansyutu handlers either enter a mode or reset stored positions, and the list
 * handler fills a CalPntDlg from DigitalMap values.
 */
using System;
using System.Windows.Forms;

namespace Ene_Win
{
	partial class EneFrm
	{
		/// <summary>
		/// The sender's Name picks the mode: the マウス指定 item gives Dg_mzsw 1 and every other sender
		/// gives 2, which is passed to the dialog as 4 or 5.
		/// </summary>
		private void 波向全記入ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int						i, Dg_mzsw;
			CPointD					p, P0;
			double					Gamen_Angle;
			DgmapDlg				dlg;

			if (((ToolStripMenuItem)sender).Name == "波向全記入マウス指定ToolStripMenuItem") {
				Dg_mzsw = 1;
			} else {
				Dg_mzsw = 2;
			}

			// Returning here, before the dialog is built, leaves every field unchanged when
			// CalDat_Read returns -2.
			if (CalDat_Read() == -2)	return;												//計算データ読み込み（計算をしたかどうか判定）

			Gamen_Angle = Gamen.GetAngle();
			dlg = new DgmapDlg();
			dlg.Owner = this;
			if (Dg_mzsw == 1) {
				dlg.Dg_mzsw = 4;
			} else {
				dlg.Dg_mzsw = 5;
			}
			dlg.lblMPit0.Text = string.Format("{0:0.0}", CalArea[0].GetMeshPitch());
			// A negative stored pitch is treated as unset, so the box shows the mesh pitch of
			// CalArea[0] instead.
			if (Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_T < 0) {
				dlg.txtPitch_T.Text = dlg.lblMPit0.Text;
			} else {
				dlg.txtPitch_T.Text = string.Format("{0:0.0}", Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_T);
			}
			if (Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_Y < 0) {
				dlg.txtPitch_Y.Text = dlg.lblMPit0.Text;
			} else {
				dlg.txtPitch_Y.Text = string.Format("{0:0.0}", Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_Y);
			}
			for (i = 0; i < CalACnt; i++) {
				P0 = CalArea[i].GetPoint();
				// When N_Switch[i] is set, the stored point goes through dcal_cvt with a rotation
				// by -Gamen_Angle degrees and the area origin P0; for example, Gamen_Angle 90
				// passes cos 0 and sin -1. Otherwise the point is shown unchanged.
				if (Zmn_Inf[Ene_Inf.CurZmnNo].N_Switch[i]) {
					GlobalObjects.dcal_cvt(Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[i].x, Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[i].y, 0, 0, Math.Cos(-Gamen_Angle * Math.PI / 180), Math.Sin(-Gamen_Angle * Math.PI / 180), 1, P0.x, P0.y, out p.x, out p.y);
				} else {
					p.x = Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[i].x;
					p.y = Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[i].y;
				}
				if (i == 0) {
					dlg.txtKijyunPX0.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY0.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 1) {
					dlg.txtKijyunPX1.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY1.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 2) {
					dlg.txtKijyunPX2.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY2.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 3) {
					dlg.txtKijyunPX3.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY3.Text = string.Format("{0:0.000}", p.y);
				} else {
					dlg.txtKijyunPX4.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY4.Text = string.Format("{0:0.000}", p.y);
				}
			}
			dlg.chkKijyunCopy.Checked = false;

			if (dlg.ShowDialog() == DialogResult.OK) {
				Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_T = Convert.ToDouble(dlg.txtPitch_T.Text);
				Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_Y = Convert.ToDouble(dlg.txtPitch_Y.Text);
				((MainFrm)(MdiParent)).Tik_Inf.KijyunCopy = dlg.chkKijyunCopy.Checked;
			} else {
				dlg.Dispose();
				return;
			}

			// Mode 1 only records display code 112 and reports it through StatusMessage; mode 2
			// calls SetDigVec with kind 3 for every area now and sets DataFlag.
			if (Dg_mzsw == 1) {
				Disp_Sw[0] = 112;
				((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			} else {
				for (i = 0; i < CalACnt; i++) {
					SetDigVec(i, 3);
				}
				DataFlag = true;
			}
			Dg_pstand[0] = Dg_pstand[1] = -1;
			// FlagDC moves from 0 to 1 or from 2 to 3, while 1 and 3 stay as they are, so
			// repeating this handler never increments twice; the clear handlers below refuse to
			// run while it is 0 or 2.
			if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) {
				Ene_Inf.FlagDC++;
			}
			// DigKind 2 is the third condition the two handlers below check.
			Ene_Inf.DigKind = 2;
			Menu_Zumen();
			Ene_Inf.ZumenTitle = retZumenTitle2();
			Menu_HConfirm();
			pictureBox1.Refresh();
            dlg.Dispose();
		}

		private void 波向記入消去ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// All three conditions must hold, or the handler does nothing and gives no message.
			if (Ene_Inf.CalSw != 3) {
				return;
			}
			if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) {
				return;
			}
			if (Ene_Inf.DigKind != 2) {
				return;
			}

			Disp_Sw[0] = 118;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		private void 波向領域内削除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Ene_Inf.CalSw != 3) {
				return;
			}
			if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2) {
				return;
			}
			if (Ene_Inf.DigKind != 2) {
				return;
			}

			// The parent's m_pDelPLine is cleared before the mode is reported, so the region for
			// this mode starts from an empty line list.
			Disp_Sw[0] = 119;
			((MainFrm)MdiParent).m_pDelPLine.Clear();
			((MainFrm)(MdiParent)).StatusMessage(this, Disp_Sw[0]);
		}

		/// <summary>
		/// Follows the same flow as 波向全記入ToolStripMenuItem_Click but uses the V_ fields and dialog
		/// modes 2/3, and also offers a value range for the FlagKDH kind currently selected.
		/// </summary>
		private void ベクトル全記入ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int						i, Dg_mzsw, FlagKDH;
			CPointD					p, P0;
			double					Gamen_Angle, minKDH, maxKDH, ZZ0, ZZ1;
			DgmapDlg				dlg;

			if (((ToolStripMenuItem)sender).Name == "ベクトル全記入マウス指定ToolStripMenuItem") {
				Dg_mzsw = 1;
			} else {
				Dg_mzsw = 2;
			}

			if (CalDat_Read() == -2)	return;											//計算データ読み込み（計算をしたかどうか判定）

			FlagKDH = Ene_Inf.FlagKDH;
			Gamen_Angle = Gamen.GetAngle();
			dlg = new DgmapDlg();
			dlg.Owner = this;
			if (Dg_mzsw == 1) {
				dlg.Dg_mzsw = 2;
			} else {
				dlg.Dg_mzsw = 3;
			}
			dlg.lblMPit0.Text = string.Format("{0:0.0}", CalArea[0].GetMeshPitch());
			if (Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_T < 0) {
				dlg.txtPitch_T.Text = dlg.lblMPit0.Text;
			} else {
				dlg.txtPitch_T.Text = string.Format("{0:0.0}", Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_T);
			}
			if (Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_Y < 0) {
				dlg.txtPitch_Y.Text = dlg.lblMPit0.Text;
			} else {
				dlg.txtPitch_Y.Text = string.Format("{0:0.0}", Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_Y);
			}
			for (i = 0; i < CalACnt; i++) {
				P0 = CalArea[i].GetPoint();
				if (Zmn_Inf[Ene_Inf.CurZmnNo].V_Switch[i]) {
					GlobalObjects.dcal_cvt(Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[i].x, Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[i].y, 0, 0, Math.Cos(-Gamen_Angle * Math.PI / 180), Math.Sin(-Gamen_Angle * Math.PI / 180), 1, P0.x, P0.y, out p.x, out p.y);
				} else {
					p.x = Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[i].x;
					p.y = Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[i].y;
				}
				if (i == 0) {
					dlg.txtKijyunPX0.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY0.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 1) {
					dlg.txtKijyunPX1.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY1.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 2) {
					dlg.txtKijyunPX2.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY2.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 3) {
					dlg.txtKijyunPX3.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY3.Text = string.Format("{0:0.000}", p.y);
				} else {
					dlg.txtKijyunPX4.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY4.Text = string.Format("{0:0.000}", p.y);
				}
			}
			dlg.chkKijyunCopy.Checked = false;
			// For FlagKDH 1 or 3 the labels carry no (ｍ) unit; every other value shows it.
			if (FlagKDH == 1 || FlagKDH == 3) {
				dlg.lblKDH1.Text = "表示範囲";
				dlg.lblCal1.Text = "計算範囲";
			} else {
				dlg.lblKDH1.Text = "表示範囲（ｍ）";
				dlg.lblCal1.Text = "計算範囲（ｍ）";
			}
			// The min and max start at ±999999 and take the extremes from every area's
			// CalMinMaxKDV; with CalACnt 0, max stays below min and both are set to 0.
			maxKDH = -999999;
			minKDH = 999999;
			for (i = 0; i < CalACnt; i++) {
				DigitalMap[i].CalMinMaxKDV(FlagKDH, Ene_Inf.KDH_DspH, out ZZ0, out ZZ1);
				if (maxKDH < ZZ1) {
					maxKDH = ZZ1;
				}
				if (minKDH > ZZ0) {
					minKDH = ZZ0;
				}
			}
			if (maxKDH < minKDH) {
				maxKDH = minKDH = 0;
			}
			// Floor and Ceiling at two decimals only widen the range: a min of 1.234 shows 1.23
			// and a max of 1.231 shows 1.24.
			dlg.lblMinKDH.Text = string.Format("{0:0.00}", (Math.Floor(minKDH * 100) / 100));
			dlg.lblMaxKDH.Text = string.Format("{0:0.00}", (Math.Ceiling(maxKDH * 100) / 100));
			// Both stored bounds below 0.01 count as unset, and the computed range is used; the
			// bounds are indexed by FlagKDH, so each kind keeps its own range.
			if (Zmn_Inf[Ene_Inf.CurZmnNo].V_Z1[FlagKDH] < 0.01 && Zmn_Inf[Ene_Inf.CurZmnNo].V_Z2[FlagKDH] < 0.01) {
				dlg.txtZ1.Text = dlg.lblMinKDH.Text;
				dlg.txtZ2.Text = dlg.lblMaxKDH.Text;
			} else {
				dlg.txtZ1.Text = string.Format("{0:0.00}", Zmn_Inf[Ene_Inf.CurZmnNo].V_Z1[FlagKDH]);
				dlg.txtZ2.Text = string.Format("{0:0.00}", Zmn_Inf[Ene_Inf.CurZmnNo].V_Z2[FlagKDH]);
			}

			if (dlg.ShowDialog() == DialogResult.OK) {
				Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_T = Convert.ToDouble(dlg.txtPitch_T.Text);
				Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_Y = Convert.ToDouble(dlg.txtPitch_Y.Text);
				((MainFrm)(MdiParent)).Tik_Inf.KijyunCopy = dlg.chkKijyunCopy.Checked;
				Zmn_Inf[Ene_Inf.CurZmnNo].V_Z1[FlagKDH] = Convert.ToDouble(dlg.txtZ1.Text);
				Zmn_Inf[Ene_Inf.CurZmnNo].V_Z2[FlagKDH] = Convert.ToDouble(dlg.txtZ2.Text);
			} else {
				dlg.Dispose();
				return;
			}

			if (Dg_mzsw == 1) {
				Disp_Sw[0] = 115;
				((MainFrm)(MdiParent)).StatusMessage(this, Disp_Sw[0]);
			} else {
				for (i = 0; i < CalACnt; i++) {
					SetDigVec(i, 1);
				}
				DataFlag = true;
			}
			Dg_pstand[0] = Dg_pstand[1] = -1;
			// FlagVec 1 is what lets the vector clear handlers run, since they return while it is
			// 0.
			Ene_Inf.FlagVec = 1;
			Menu_Zumen();
			Ene_Inf.ZumenTitle = retZumenTitle2();
			Menu_HConfirm();
			pictureBox1.Refresh();
            dlg.Dispose();
		}

		private void ベクトル記入消去ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The handler needs a CalSw of 3 and a prior vector write, or it does nothing.
			if (Ene_Inf.CalSw != 3) {
				return;
			}
			if (Ene_Inf.FlagVec == 0) {
				return;
			}

			Disp_Sw[0] = 116;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		private void ベクトル領域内削除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Ene_Inf.CalSw != 3) {
				return;
			}
			if (Ene_Inf.FlagVec == 0) {
				return;
			}

			Disp_Sw[0] = 117;
			((MainFrm)MdiParent).m_pDelPLine.Clear();
			((MainFrm)(MdiParent)).StatusMessage(this, Disp_Sw[0]);
		}

		/// <summary>
		/// Same flow again with the B_ fields and dialog modes 10/11; this variant neither sets nor
		/// reads chkKijyunCopy, and it ends by setting FlagBH to 1 and BHMark to 0.
		/// </summary>
		private void 砕波位置全記入ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int						i, Dg_mzsw;
			CPointD					p, P0;
			double					Gamen_Angle;
			DgmapDlg				dlg;

			if (((ToolStripMenuItem)sender).Name == "砕波位置全記入マウス指定ToolStripMenuItem") {
				Dg_mzsw = 1;
			} else {
				Dg_mzsw = 2;
			}

			if (CalDat_Read() == -2)	return;											//計算データ読み込み（計算をしたかどうか判定）

			Gamen_Angle = Gamen.GetAngle();
			dlg = new DgmapDlg();
			dlg.Owner = this;
			if (Dg_mzsw == 1) {
				dlg.Dg_mzsw = 10;
			} else {
				dlg.Dg_mzsw = 11;
			}
			dlg.lblMPit0.Text = string.Format("{0:0.0}", CalArea[0].GetMeshPitch());
			if (Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_T < 0) {
				dlg.txtPitch_T.Text = dlg.lblMPit0.Text;
			} else {
				dlg.txtPitch_T.Text = string.Format("{0:0.0}", Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_T);
			}
			if (Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_Y < 0) {
				dlg.txtPitch_Y.Text = dlg.lblMPit0.Text;
			} else {
				dlg.txtPitch_Y.Text = string.Format("{0:0.0}", Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_Y);
			}
			for (i = 0; i < CalACnt; i++) {
				P0 = CalArea[i].GetPoint();
				if (Zmn_Inf[Ene_Inf.CurZmnNo].B_Switch[i]) {
					GlobalObjects.dcal_cvt(Zmn_Inf[Ene_Inf.CurZmnNo].B_KijyunP[i].x, Zmn_Inf[Ene_Inf.CurZmnNo].B_KijyunP[i].y, 0, 0, Math.Cos(-Gamen_Angle * Math.PI / 180), Math.Sin(-Gamen_Angle * Math.PI / 180), 1, P0.x, P0.y, out p.x, out p.y);
				} else {
					p.x = Zmn_Inf[Ene_Inf.CurZmnNo].B_KijyunP[i].x;
					p.y = Zmn_Inf[Ene_Inf.CurZmnNo].B_KijyunP[i].y;
				}
				if (i == 0) {
					dlg.txtKijyunPX0.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY0.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 1) {
					dlg.txtKijyunPX1.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY1.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 2) {
					dlg.txtKijyunPX2.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY2.Text = string.Format("{0:0.000}", p.y);
				} else if (i == 3) {
					dlg.txtKijyunPX3.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY3.Text = string.Format("{0:0.000}", p.y);
				} else {
					dlg.txtKijyunPX4.Text = string.Format("{0:0.000}", p.x);
					dlg.txtKijyunPY4.Text = string.Format("{0:0.000}", p.y);
				}
			}
			if (dlg.ShowDialog() == DialogResult.OK) {
				Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_T = Convert.ToDouble(dlg.txtPitch_T.Text);
				Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_Y = Convert.ToDouble(dlg.txtPitch_Y.Text);
			} else {
				dlg.Dispose();
				return;
			}

			// Mode 1 records display code 160; mode 2 calls SetDigVec with kind 5 for every area.
			if (Dg_mzsw == 1) {
				Disp_Sw[0] = 160;
				((MainFrm)(MdiParent)).StatusMessage(this, Disp_Sw[0]);
			} else {
				for (i = 0; i < CalACnt; i++) {
					SetDigVec(i, 5);
				}
				DataFlag = true;
			}
			Dg_pstand[0] = Dg_pstand[1] = -1;
			Ene_Inf.FlagBH = 1;
			Ene_Inf.BHMark = 0;
			Menu_Zumen();
			Ene_Inf.ZumenTitle = retZumenTitle2();
			Menu_HConfirm();
			pictureBox1.Refresh();
            dlg.Dispose();
		}

		private void 算出点諸元個別設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Sansyutu_No is reset to -1 before each of these modes starts, so a point chosen
			// earlier carries no further.
			Disp_Sw[0] = 17;
			Sansyutu_No = -1;
			((MainFrm)(MdiParent)).StatusMessage(this, Disp_Sw[0]);				//画面情報
		}

		private void 算出点諸元個別解除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Disp_Sw[0] = 19;
			Sansyutu_No = -1;
			((MainFrm)(MdiParent)).StatusMessage(this, Disp_Sw[0]);				//画面情報
		}

		private void 算出点諸元個別全解除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int		i;

			Sansyutu_No = -1;
			// Every slot up to GetMaxCount for the current drawing is overwritten with the same
			// (9.9999999999E7, 9.9999999999E7) pair used by the single reset below.
			for (i = 0; i < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); i++) {
				Sansyutu_Plt[Ene_Inf.CurZmnNo, i] = new CPointD(9.9999999999E7, 9.9999999999E7);
			}
			DataFlag = true;
			pictureBox1.Refresh();
		}

		private void 算出点諸元一覧設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Disp_Sw[0] = 25;
			Sansyutu_No = -1;
			((MainFrm)(MdiParent)).StatusMessage(this, Disp_Sw[0]);				//画面情報
			pictureBox1.Refresh();
		}

		private void 算出点諸元一覧解除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Sansyutu_No = -1;
			// Only the single Sansyutu_Hyo entry of the current drawing is reset; DataFlag is set
			// and the picture redrawn.
			Sansyutu_Hyo[Ene_Inf.CurZmnNo] = new CPointD(9.9999999999E7, 9.9999999999E7);
			DataFlag = true;
			pictureBox1.Refresh();
		}

		private void 算出点一覧表示ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int					i, m, n;
			double				wdir;
			string[]				s = new string[4];
			CalPntDlg			dlg;
			CSansyutuZokusei	szoku;

			dlg = new CalPntDlg();
			dlg.Owner = this;
			dlg.listView1.Items.Clear();
			// Column 2's header follows FlagKDH; any value other than 0, 1 or 2 gets the last
			// header.
			if (Ene_Inf.FlagKDH == 0) {
				dlg.listView1.Columns[2].Text = "有義波高(m)";
			} else if (Ene_Inf.FlagKDH == 1) {
				dlg.listView1.Columns[2].Text = "有義波高比";
			} else if (Ene_Inf.FlagKDH == 2) {
				dlg.listView1.Columns[2].Text = "換算沖波波高(m)";
			} else {
				dlg.listView1.Columns[2].Text = "屈折係数";
			}
			for (i = 0; i < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); i++) {
				szoku = ((MainFrm)MdiParent).Sansyutu.GetZokusei(i);
				// Only entries with a nonzero pen number and a flag other than 1 are listed.
				if (szoku.GetPenNo() != 0 && szoku.GetFlag() != 1) {
					s[0] = szoku.GetName();
					m = Sansyutu_M[i, 0];
					n = Sansyutu_M[i, 1];
					// Indices outside CalACnt or the area's mesh count produce dash placeholders
					// instead of values.
					if (m < 0 || m >= CalACnt || n < 0 || n >= DigitalMap[m].GetmsCount()) {
						s[1] = "―――";
						s[2] = "――――――";
						s[3] = "―――";
					} else {
						s[1] = string.Format("{0, 7:F3}", DigitalMap[m].GetValue(n).GetH());
						// With HDecimal ≤ 0 the value is rounded by adding 0.5 and truncating, so
						// 2.6 shows 3 but -2.6 shows -2; with HDecimal 2 the format becomes
						// "{0,5:F2}".
						if (Ene_Inf.HDecimal <= 0) {
							s[2] = string.Format("{0, 2:D}", (int)(DigitalMap[m].GetValue(n).GetKDH( Ene_Inf.FlagKDH, DigitalMap[0].GetH0()) + 0.5));
						} else {
							s[2] = string.Format("{0," + (3 + Ene_Inf.HDecimal).ToString() + ":F" + Ene_Inf.HDecimal.ToString() + "}", DigitalMap[m].GetValue(n).GetKDH(Ene_Inf.FlagKDH, DigitalMap[0].GetH0()));
						}
						wdir = DigitalMap[m].GetValue(n).GetDirect();
						// Example: a direction of 30, a JihokuDeg of 10 and a screen angle of 0
						// give 90 - 30 - 10 = 50. && binds before ||, so the sign flips for MSw 2
						// or for MSw 0 with m_BetaCalFlag 1.
						wdir = 90 - wdir - (((MainFrm)MdiParent).Tik_Inf.JihokuDeg - Gamen.GetAngle());
						if (Ene_Inf.MSw == 0 && Ene_Inf.m_BetaCalFlag == 1 || Ene_Inf.MSw == 2) {
							wdir = -wdir;
						}
						while (wdir < -0.000001)	wdir += 360;
						while (wdir > 359.99999)	wdir -= 360;
						s[3] = string.Format("N{0, 5:F1}°", wdir);
					}
					dlg.listView1.Items.Add(new ListViewItem(s));
				}
			}
			// The dialog is modal and its result is ignored, since the list is only for display.
			dlg.ShowDialog();
            dlg.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer components container is disposed only on an explicit dispose, then the
			// base Form runs its own cleanup.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
