/*
 * Holds no logic beyond layout; only cmbCalNo is public to the caller.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>計算領域の番号を選ぶダイアログ。番号は呼び出し側が cmbCalNo に入れる。</summary>
public partial class CalNo_Sel : Form
{
	public CalNo_Sel()
	{
		InitializeComponent();
	}
}
