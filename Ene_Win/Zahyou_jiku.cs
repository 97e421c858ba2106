namespace Ene_Win;

using System.Windows.Forms;

/// <summary>CSV点データの列の並び（X,Y／Y,X）を選ぶダイアログ。</summary>
public partial class Zahyou_jiku : Form
{
	/// <summary>
	/// Neither radio button starts checked; callers set rdoJiku0 or rdoJiku1.
	/// </summary>
	public Zahyou_jiku()
	{
		InitializeComponent();
	}
}
