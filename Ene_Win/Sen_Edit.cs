/*
 * OK closes it without checking txtK, which starts at 0.00.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>計算領域境界線分の透過率を入力するダイアログ。</summary>
public partial class Sen_Edit : Form
{
	public Sen_Edit()
	{
		InitializeComponent();
	}
}
