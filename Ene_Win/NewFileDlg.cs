namespace Ene_Win;

using System;
using System.Windows.Forms;

/// <summary>
/// 新規作成 of a calculation document: the caller puts the project folder in txtPos; on OK
/// m_FilePath is that folder's .ene file of the name given.
/// </summary>
public partial class NewFileDlg : Form
{
	public string m_FilePath = "";

	public NewFileDlg()
	{
		InitializeComponent();
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		m_FilePath = txtPos.Text + "\\" + txtName.Text + ".ene";
		DialogResult = DialogResult.OK;
	}
}
