namespace Ene_Win;

using System;
using System.Windows.Forms;

/// <summary>
/// バージョン情報: the program's name and its version, GlobalObjects.AppVer.
/// </summary>
public partial class AboutDlg : Form
{
	public AboutDlg()
	{
		InitializeComponent();
	}

	private void AboutDlg_Load(object sender, EventArgs e)
	{
		lblProduct.Text = Application.ProductName;
		lblVersion.Text = "バージョン " + GlobalObjects.AppVer;
	}
}
