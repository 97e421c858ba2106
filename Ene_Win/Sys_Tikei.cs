/*
 * Dialog form whose constructor only builds its designer-defined controls.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>地形画面の条件（画面回転角・磁北偏角・マウス選択誤差・陸域判定地盤高と算出点10点）を設定するダイアログ。</summary>
public partial class Sys_Tikei : Form
{
	public Sys_Tikei()
	{
		// Creates the controls; they are unusable before this call.
		InitializeComponent();
	}
}
