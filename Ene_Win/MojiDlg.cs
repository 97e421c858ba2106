/*
 * Modal entry form: OK or Cancel closes it unchecked; the caller reads txtMoji and txtSize.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>図面に置く注釈文字とその大きさを入力するダイアログ。</summary>
public partial class MojiDlg : Form
{
	public MojiDlg()
	{
		InitializeComponent();
	}
}
