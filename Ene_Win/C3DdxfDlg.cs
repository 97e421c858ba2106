/*
 * Holds no logic; the caller reads its public origin, scale, height and radio controls.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>DXF（3D）の読込み条件（原点、スケール係数、基準高 H、地形線の扱い）を指定するダイアログ。</summary>
public partial class C3DdxfDlg : Form
{
	public C3DdxfDlg()
	{
		InitializeComponent();
	}
}
