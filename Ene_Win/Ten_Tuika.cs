/*
 * Reads an X/Y pair and, when owned by a TikFrm, registers it there on each OK press while the
 * dialog stays open.
 */
namespace Ene_Win;

using System;
using System.Windows.Forms;

/// <summary>点の座標入力。Owner に TikFrm を渡すと「登録」のたびにその点（または算出点）を追加し、開いたままにする。</summary>
public partial class Ten_Tuika : Form
{
	public Ten_Tuika()
	{
		InitializeComponent();
	}

	private void Ten_Tuika_Load(object sender, EventArgs e)
	{
		if (this.Owner is TikFrm)
			this.btnOk.DialogResult = DialogResult.None;
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		TikFrm tik = this.Owner as TikFrm;
		if (tik == null)
			return;
		double x = Convert.ToDouble(this.txtX.Text);
		double y = Convert.ToDouble(this.txtY.Text);
		// The caption, set by the opener, selects the calculation-point list.
		if (this.Text == "算出点追加")
			tik.sansyutu_tuika(x, y);
		else
			tik.ten_tuika(x, y);
	}
}
