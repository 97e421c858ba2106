/*
 * OK closes it without checking txtH, which starts at 0.0.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>水深線・水深ブロックの水深を入力するダイアログ。</summary>
public partial class Suishin : Form
{
	public Suishin()
	{
		InitializeComponent();
	}
}
