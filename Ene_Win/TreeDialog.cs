namespace Ene_Win;

using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The project's files, listed by the caller in lstFList. To open, a file is picked from the
/// list; to save under a name (txtFName shown), the name is typed or picked, and m_FileName is
/// that name without its extension.
/// </summary>
public partial class TreeDialog : Form
{
	public string m_FileName = "";

	public TreeDialog()
	{
		InitializeComponent();
	}

	private void lstFList_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (lstFList.SelectedItem != null)
			txtFName.Text = lstFList.SelectedItem.ToString();
	}

	private void lstFList_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		if (lstFList.SelectedItem != null)
			btnOk.PerformClick();
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		m_FileName = Path.GetFileNameWithoutExtension(txtFName.Text);
		DialogResult = DialogResult.OK;
	}
}
