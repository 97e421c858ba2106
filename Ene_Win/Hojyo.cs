/*
 * Loads the selected line's shape and its two end-point heights into the controls, reaching the
 * data through the owning TikFrm and that form's MDI parent.
 */
namespace Ene_Win;

using System;
using System.Windows.Forms;

/// <summary>地形線・補助線の種別と両端の地盤高を設定するダイアログ。Owner の TikFrm で選択中の線（Sel_Lno, Line_se）の現在値を表示する。</summary>
public partial class Hojyo : Form
{
	public Hojyo()
	{
		InitializeComponent();
	}

	private void Hojyo_Load(object sender, EventArgs e)
	{
		// Owner must be a TikFrm whose MdiParent is a MainFrm, or these casts throw.
		TikFrm tik = (TikFrm)this.Owner;
		MainFrm main = (MainFrm)tik.MdiParent;
		int shape = main.Line.GetZokusei(tik.Sel_Lno).GetLineShape();
		// Any other shape value, such as 0 or 5, selects rdoLineShape0.
		if (shape == 1)
			this.rdoLineShape1.Checked = true;
		else if (shape == 2)
			this.rdoLineShape2.Checked = true;
		else
			this.rdoLineShape0.Checked = true;
		// Line_se[0] and Line_se[1] are the line's ends; 3.5 shows as "3.50".
		this.txtH1.Text = string.Format("{0:0.00}", main.Sokuten.GetZokusei(tik.Line_se[0]).GetH());
		this.txtH2.Text = string.Format("{0:0.00}", main.Sokuten.GetZokusei(tik.Line_se[1]).GetH());
	}
}
