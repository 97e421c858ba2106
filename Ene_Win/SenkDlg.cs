/*
 * OK closes unchecked; txtH starts at 0.0 and neither order button starts checked.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>CSV連続線の読込み条件（基準高 H と列の並び）を指定するダイアログ。</summary>
public partial class SenkDlg : Form
{
	public SenkDlg()
	{
		InitializeComponent();
	}
}
