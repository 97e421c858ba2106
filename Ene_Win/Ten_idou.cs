/*
 * Distance dialog; callers fill and read the public txtIdou box.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>距離（移動量）を表示・入力するダイアログ。計測では距離の表示に、点移動・伸縮点では移動量の入力に使う。</summary>
public partial class Ten_idou : Form
{
	public Ten_idou()
	{
		InitializeComponent();
	}
}
