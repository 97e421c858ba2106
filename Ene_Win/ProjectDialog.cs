namespace Ene_Win;

using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// プロジェクトの新規作成: the project name and the place in which the project's folder of that
/// name is made. On OK the folder is created and the Owner's m_DefPathName and m_ProjectName set.
/// </summary>
public partial class ProjectDialog : Form
{
	public ProjectDialog()
	{
		InitializeComponent();
	}

	private void ProjectDialog_Load(object sender, EventArgs e)
	{
		txtPos.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		// The caller deletes the folder again if the first save fails: it must be a new one.
		if (txtProName.Text == "")
			return;
		// The program joins and splits paths at backslashes.
		string path = (txtPos.Text.TrimEnd('\\', '/') + "\\" + txtProName.Text).Replace('/', '\\');
		if (Directory.Exists(path))
		{
			MessageBox.Show("同じ名前のプロジェクトが既に存在します。別の名前を指定してください。",
				Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			txtProName.Focus();
			return;
		}
		Directory.CreateDirectory(path);
		((MainFrm)Owner).m_DefPathName = path;
		((MainFrm)Owner).m_ProjectName = txtProName.Text;
		DialogResult = DialogResult.OK;
	}
}
