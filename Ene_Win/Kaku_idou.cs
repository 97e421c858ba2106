/*
 * Adds no logic; callers read the public txtKyori and txtKakudo fields directly.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>角度・距離指定で新しい測点の距離と角度を入力するダイアログ。</summary>
public partial class Kaku_idou : Form
{
	public Kaku_idou()
	{
		InitializeComponent();
	}
}
