/*
 * Dialog that edits display spacing, per-area reference points and, in some modes, a display range
 * for the owning EneFrm. Before showing it, the caller sets Dg_mzsw and gives it an EneFrm owner;
 * code that reads the owner casts to EneFrm. Load enables or hides controls according to Dg_mzsw
 * and the owner's CalACnt. The Validating handlers reject unparsable text and rewrite valid text
 * to fixed decimals. FormClosing runs the checks on OK, keeps the dialog open by setting e.Cancel
 * on bad input, and in some modes writes reference points and switches into the owner's current
 * Zmn_Inf entry.
 */
namespace Ene_Win;

using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class DgmapDlg : Form
{
	/// <summary>
	/// Mode selector, read by Load and FormClosing. It picks which controls are active and, on OK,
	/// which Zmn_Inf arrays receive the reference points. The code tests values 0 to 11.
	/// </summary>
	public int Dg_mzsw;

	public DgmapDlg()
	{
		InitializeComponent();
	}

	private void DgmapDlg_Load(object sender, EventArgs e)
	{
		int i;

		// Listed even modes disable all five X/Y reference pairs. Any other mode enables pair i
		// only while i is below CalACnt. For example, CalACnt = 2 enables pairs 0 and 1 and
		// disables pairs 2 to 4. Indexes from 4 upward all map to pair 4.
		if (Dg_mzsw == 0 || Dg_mzsw == 2 || Dg_mzsw == 4 || Dg_mzsw == 6 || Dg_mzsw == 8 || Dg_mzsw == 10)
		{
			this.txtKijyunPX0.Enabled = this.txtKijyunPY0.Enabled = false;
			this.txtKijyunPX1.Enabled = this.txtKijyunPY1.Enabled = false;
			this.txtKijyunPX2.Enabled = this.txtKijyunPY2.Enabled = false;
			this.txtKijyunPX3.Enabled = this.txtKijyunPY3.Enabled = false;
			this.txtKijyunPX4.Enabled = this.txtKijyunPY4.Enabled = false;
		}
		else
		{
			for (i = 0; i<GlobalObjects.MAX_CALAREA; i++)
			{
				if (i<((EneFrm)this.Owner).CalACnt)
				{
					if (i == 0)
						this.txtKijyunPX0.Enabled = this.txtKijyunPY0.Enabled = true;
					else if (i == 1)
						this.txtKijyunPX1.Enabled = this.txtKijyunPY1.Enabled = true;
					else if (i == 2)
						this.txtKijyunPX2.Enabled = this.txtKijyunPY2.Enabled = true;
					else if (i == 3)
						this.txtKijyunPX3.Enabled = this.txtKijyunPY3.Enabled = true;
					else
						this.txtKijyunPX4.Enabled = this.txtKijyunPY4.Enabled = true;
				}
				else
				{
					if (i == 0)
						this.txtKijyunPX0.Enabled = this.txtKijyunPY0.Enabled = false;
					else if (i == 1)
						this.txtKijyunPX1.Enabled = this.txtKijyunPY1.Enabled = false;
					else if (i == 2)
						this.txtKijyunPX2.Enabled = this.txtKijyunPY2.Enabled = false;
					else if (i == 3)
						this.txtKijyunPX3.Enabled = this.txtKijyunPY3.Enabled = false;
					else
						this.txtKijyunPX4.Enabled = this.txtKijyunPY4.Enabled = false;
				}
			}
		}
		// The checkbox for copying the point to every figure is hidden in modes 6, 10 and 11.
		// FormClosing still reads its Checked state, but mode 11 is tested before it there.
		if (Dg_mzsw == 6 || Dg_mzsw == 10 || Dg_mzsw == 11)
			this.chkKijyunCopy.Visible = false;
		else
			this.chkKijyunCopy.Visible = true;
		// These modes hide both range rows and keep a map-style title, with modes 10 and 11 using
		// the breaking-position title. Any other value, such as 2, 3 or 7, gets the vector title
		// and shows the editable z range with its min/max labels.
		if (Dg_mzsw == 0 || Dg_mzsw == 1 || Dg_mzsw == 4 || Dg_mzsw == 5 || Dg_mzsw == 6 || Dg_mzsw == 8 || Dg_mzsw == 9 || Dg_mzsw == 10 || Dg_mzsw == 11)
		{
			if (Dg_mzsw == 10 || Dg_mzsw == 11)
				this.Text = "砕波位置の表示間隔";
			else
				this.Text = "デジタルマップの表示間隔";
			this.lblKDH1.Visible = this.lblKDH2.Visible	= this.txtZ1.Visible = this.txtZ2.Visible = false;
			this.lblCal1.Visible = this.lblCal2.Visible = this.lblMinKDH.Visible = this.lblMaxKDH.Visible = false;
		}
		else
		{
			this.Text = "ベクトルの表示間隔";
			this.lblKDH1.Visible = this.lblKDH2.Visible = this.txtZ1.Visible = this.txtZ2.Visible = true;
			this.lblCal1.Visible = this.lblCal2.Visible = this.lblMinKDH.Visible = this.lblMaxKDH.Visible = true;
		}
	}

	/// <summary>
	/// Runs on every close, but only an OK result is checked. Each failed check shows a message,
	/// focuses the offending box, sets e.Cancel so the form stays open, and returns before anything
	/// is written to the owner.
	/// </summary>
	private void DgmapDlg_FormClosing(object sender, FormClosingEventArgs e)
	{
		double dx, dy;
		double mp, ddx, ddy;
		int i, kikaku_cntx, kikaku_cnty;
		double x, y, angle, kx, ky;
		CPointD c;
		CPointD[] xy = new CPointD[2];

		if (this.DialogResult == DialogResult.OK)
		{
			dx = Convert.ToDouble(this.txtPitch_T.Text);
			dy = Convert.ToDouble(this.txtPitch_Y.Text);
			// The 1E-8 threshold treats zero and negative spacing as invalid. The horizontal box
			// (dx) gets focus when both are bad.
			if (dx<1E-8 || dy<1E-8)
			{
				MessageBox.Show("表示間隔は正数を指定してください。", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (dx<1E-8)
					this.txtPitch_T.Focus();
				else
					this.txtPitch_Y.Focus();
				e.Cancel = true;
				return;
			}
			// 表示間隔はメッシュピッチの整数倍の値かチェックする
			mp = ((EneFrm)this.Owner).CalArea[0].GetMeshPitch();
			// The value is rounded down to a whole multiple of area 0's mesh pitch and clamped to
			// at least one pitch. Any difference from the input is rejected. With mp = 5: 15 gives
			// 3 × 5 = 15 and is accepted; 12.5 floors to 10 and is rejected; 3 floors to 0, is
			// clamped to 5, and is rejected. The 1E-10 added before Floor keeps a quotient such as
			// 2.9999999999 from dropping to 2.
			ddx = Math.Floor((dx / mp) + 1E-10) * mp;
			if (ddx<mp)
				ddx = mp;
			ddy = Math.Floor((dy / mp) + 1E-10) * mp;
			if (ddy<mp)
				ddy = mp;
			if (Math.Abs(ddx- dx)>1E-10 || Math.Abs(ddy- dy)>1E-10)
			{
				MessageBox.Show("表示間隔はメッシュピッチの整数倍で指定してください。", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (Math.Abs(ddx- dx)>1E-10)
					this.txtPitch_T.Focus();
				else
					this.txtPitch_Y.Focus();
				e.Cancel = true;
				return;
			}
			// Modes 2 and 3 require the two range ends to differ. Their order is not checked, so
			// z1 may be larger than z2.
			if (Dg_mzsw == 2 || Dg_mzsw == 3)
			{
				double z1, z2;
				z1 = Convert.ToDouble(this.txtZ1.Text);
				z2 = Convert.ToDouble(this.txtZ2.Text);
				if (Math.Abs(z2- z1)<1E-10)
				{
					MessageBox.Show("表示範囲は同じ数値を指定しないでください。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.txtZ1.Focus();
					e.Cancel = true;
					return;
				}
			}
			// 基準座標をチェックして計算領域外にあれば、非表示とする
			if (Dg_mzsw == 1 || Dg_mzsw == 3 || Dg_mzsw == 5 || Dg_mzsw == 9 || Dg_mzsw == 11)
			{
				// The screen angle is in degrees and is converted to radians for the cos/sin
				// arguments passed to dcal_cvt.
				angle = ((EneFrm)this.Owner).Gamen.GetAngle();	// 画面の回転角を取得
				for (i = 0; i<((EneFrm)this.Owner).CalACnt; i++)
				{
					c = ((EneFrm)this.Owner).CalArea[i].GetPoint();	// 計算領域の原点を取得
					mp = ((EneFrm)this.Owner).CalArea[i].GetMeshPitch();	// 計算領域のﾒｯｼｭﾋﾟｯﾁを取得
					kikaku_cntx = ((EneFrm)this.Owner).CalArea[i].GetMeshCountX();	// 規格化座標のＸ方向ﾒｯｼｭ数を取得
					kikaku_cnty = ((EneFrm)this.Owner).CalArea[i].GetMeshCountY();	// 規格化座標のＹ方向ﾒｯｼｭ数を取得
					xy[0] = new CPointD(0.0, 0.0);	// 規格化座標
					xy[1] = new CPointD(mp* (kikaku_cntx- 1), mp* (kikaku_cnty- 1));
					if (i == 0)	// 計算領域ごとの基準座標取得
					{
						x = Convert.ToDouble(this.txtKijyunPX0.Text);
						y = Convert.ToDouble(this.txtKijyunPY0.Text);
					}
					else if (i == 1)
					{
						x = Convert.ToDouble(this.txtKijyunPX1.Text);
						y = Convert.ToDouble(this.txtKijyunPY1.Text);
					}
					else if (i == 2)
					{
						x = Convert.ToDouble(this.txtKijyunPX2.Text);
						y = Convert.ToDouble(this.txtKijyunPY2.Text);
					}
					else if (i == 3)
					{
						x = Convert.ToDouble(this.txtKijyunPX3.Text);
						y = Convert.ToDouble(this.txtKijyunPY3.Text);
					}
					else
					{
						x = Convert.ToDouble(this.txtKijyunPX4.Text);
						y = Convert.ToDouble(this.txtKijyunPY4.Text);
					}
					// 指定された基準座標が計算領域内にあるかをチェック
					GlobalObjects.dcal_cvt(x, y, c.x, c.y, Math.Cos(angle*Math.PI/180.0), Math.Sin(angle*Math.PI/180.0), 1.0, 0.0, 0.0, out kx, out ky);
					// The point entered for area i is passed to dcal_cvt together with the area
					// origin and the rotation, giving kx, ky. These are compared with the box
					// using a 0.001 tolerance, so a kx of 500.0005 against a limit of 500 still
					// counts as inside.
					if (kx<xy[0].x-0.001 || kx>xy[1].x+0.001 || ky<xy[0].y-0.001 || ky>xy[1].y+0.001)
					{
						// Outside the area, the figure's switch is cleared and the raw entered x,
						// y are stored, not the converted kx, ky. Mode 11 writes only the B
						// arrays. A checked copy box writes D, V, N and K together.
						if (Dg_mzsw == 11)
						{
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].B_Switch[i] = false;
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].B_KijyunP[i] = new CPointF((float)x, (float)y);
						}
						else if (this.chkKijyunCopy.Checked == true)
						{
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_Switch[i] = false;	// ＤＭ図の表示有無
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_Switch[i] = false;	// 波向図の表示有無
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_Switch[i] = false;	// ＮＯＭＩ図の表示有無
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_Switch[i] = false;	// 波形図の表示有無
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_KijyunP[i] = new CPointF((float)x, (float)y);
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_KijyunP[i] = new CPointF((float)x, (float)y);
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_KijyunP[i] = new CPointF((float)x, (float)y);
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_KijyunP[i] = new CPointF((float)x, (float)y);
						}
						else
						{
							// Without the copy box, one figure is chosen by mode: 1 gives D, 3
							// gives V, 5 gives N, and any other mode reaching here (9) gives K.
							if (Dg_mzsw == 1)
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_Switch[i] = false;	// ＤＭ図の表示有無
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_KijyunP[i] = new CPointF((float)x, (float)y);
							}
							else if (Dg_mzsw == 3)
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_Switch[i] = false;	// 波向図の表示有無
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_KijyunP[i] = new CPointF((float)x, (float)y);
							}
							else if (Dg_mzsw == 5)
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_Switch[i] = false;	// ＮＯＭＩ図の表示有無
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_KijyunP[i] = new CPointF((float)x, (float)y);
							}
							else
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_Switch[i] = false;	// 波形図の表示有無
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_KijyunP[i] = new CPointF((float)x, (float)y);
							}
						}
					}
					else
					{
						// Inside the area, the switch is set and the converted kx, ky are stored.
						// The arrays are chosen exactly as in the outside case.
						if (Dg_mzsw == 11)
						{
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].B_Switch[i] = true;
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].B_KijyunP[i] = new CPointF((float)kx, (float)ky);
						}
						else if (this.chkKijyunCopy.Checked == true)
						{
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_Switch[i] = true;
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_Switch[i] = true;
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_Switch[i] = true;
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_Switch[i] = true;
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_KijyunP[i] = new CPointF((float)kx, (float)ky);
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_KijyunP[i] = new CPointF((float)kx, (float)ky);
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_KijyunP[i] = new CPointF((float)kx, (float)ky);
							((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_KijyunP[i] = new CPointF((float)kx, (float)ky);
						}
						else
						{
							if (Dg_mzsw == 1)
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_Switch[i] = true;
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].D_KijyunP[i] = new CPointF((float)kx, (float)ky);
							}
							else if (Dg_mzsw == 3)
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_Switch[i] = true;
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].V_KijyunP[i] = new CPointF((float)kx, (float)ky);
							}
							else if (Dg_mzsw == 5)
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_Switch[i] = true;
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].N_KijyunP[i] = new CPointF((float)kx, (float)ky);
							}
							else
							{
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_Switch[i] = true;
								((EneFrm)this.Owner).Zmn_Inf[((EneFrm)this.Owner).Ene_Inf.CurZmnNo].K_KijyunP[i] = new CPointF((float)kx, (float)ky);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Shared by both spacing boxes. Unparsable text cancels validation so focus stays in the box.
	/// Otherwise the text is rewritten with one decimal, for example "5" becomes "5.0", so
	/// FormClosing checks the rounded value.
	/// </summary>
	private void txtPitch_Y_Validating(object sender, CancelEventArgs e)
	{
		TextBox t;
		double d;

		t = (TextBox)sender;
		if (!double.TryParse(t.Text, out d))
		{
			e.Cancel = true;
			return;
		}
		t.Text = string.Format("{0:0.0}", d);
	}

	/// <summary>
	/// Shared by all ten reference-point boxes. Parsed text is rewritten with three decimals, for
	/// example "12.3456" becomes "12.346".
	/// </summary>
	private void txtKijyunPX0_Validating(object sender, CancelEventArgs e)
	{
		TextBox t;
		double d;

		t = (TextBox)sender;
		if (!double.TryParse(t.Text, out d))
		{
			e.Cancel = true;
			return;
		}
		t.Text = string.Format("{0:0.000}", d);
	}

	/// <summary>
	/// Shared by both range boxes. Parsed text is rewritten with two decimals, so the equality
	/// check in FormClosing compares the rounded values.
	/// </summary>
	private void txtZ1_Validating(object sender, CancelEventArgs e)
	{
		TextBox t;
		double d;

		t = (TextBox)sender;
		if (!double.TryParse(t.Text, out d))
		{
			e.Cancel = true;
			return;
		}
		t.Text = string.Format("{0:0.00}", d);
	}
}
