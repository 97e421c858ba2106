/*
 * Form with no logic beyond its layout; callers use its public controls.
 */
namespace Ene_Win;

using System.Windows.Forms;

/// <summary>反射率（10区分）から1つを選ぶ、または各区分の反射率を編集するダイアログ。</summary>
public partial class Hansya : Form
{
	public Hansya()
	{
		InitializeComponent();
	}
}
