/*
 * Form with no logic beyond building its designer layout.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>算出点の一覧（名称・水深・波高・波向）を表示するダイアログ。行は呼び出し側が listView1 に入れる。</summary>
public partial class CalPntDlg : Form
{
	public CalPntDlg()
	{
		InitializeComponent();
	}
}
