/*
 * Holds contour settings in public controls that the caller reads and writes, keeps a list of
 * formatted extra values, and refuses an OK close until the pitch parses as positive.
 */
namespace Ene_Win;

using System;
using System.Windows.Forms;

/// <summary>コンター（等値線）の表示範囲・色の範囲・表示間隔・任意表示値を設定するダイアログ。</summary>
public partial class ContrDlg : Form
{
	public ContrDlg()
	{
		InitializeComponent();
	}

	private void btnAdd_Click(object sender, EventArgs e)
	{
		double d;

		if (!double.TryParse(this.txtElse.Text, out d))
			return;
		// The parsed value is stored reformatted to two decimals, so 1.5 is listed as 1.50.
		this.lstEList.Items.Add(string.Format("{0:0.00}", d));
	}

	private void btnDel_Click(object sender, EventArgs e)
	{
		if (this.lstEList.SelectedIndex >= 0)
			this.lstEList.Items.RemoveAt(this.lstEList.SelectedIndex);
	}

	private void ContrDlg_FormClosing(object sender, FormClosingEventArgs e)
	{
		double p;

		// The contour loops step from Z1 by the pitch, so it must be positive.
		if (this.DialogResult == DialogResult.OK)
		{
			// Zero, negatives and anything below 1E-8 fail as well as unparsable text.
			if (!double.TryParse(this.txtPitch.Text, out p) || p < 1E-8)
			{
				MessageBox.Show("表示間隔は正数を指定してください。", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.txtPitch.Focus();
				e.Cancel = true;
			}
		}
	}
}
