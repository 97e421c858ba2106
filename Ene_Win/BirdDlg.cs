/*
 * Holds no logic; the caller reads its public zone, height and radio controls.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>J-BIRDファイルの読込み条件（平面直角座標系、基準高 H、地形線の扱い）を指定するダイアログ。</summary>
public partial class BirdDlg : Form
{
	public BirdDlg()
	{
		InitializeComponent();
	}
}
