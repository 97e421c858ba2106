/*
 * Edits per-layer line types and heights kept in parallel arrays of size LYmax, of which the first
 * LYcnt are listed. LYmax must be set before NewData, and the names filled before the dialog
 * loads. Selecting a row copies its values into cmbFlag and txtLYh, and edits there are written
 * back to both the arrays and the row's text.
 */
namespace Ene_Win;

using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>DXFのレイヤごとに線種と標高を、全体に原点・スケール係数・基準高 H を指定するダイアログ。</summary>
public partial class C2DdxfDlg : Form
{
	public int LYcnt;
	public int LYmax;
	public string[] LYname;
	/// <summary>0:未定義線 1:地形線 2:水深線 3:地形線（境界無効）。cmbFlag の並びと同じ。</summary>
	public int[] LYflag;
	public double[] LYh;

	/// <summary>
	/// Stays -1 while no row is bound, so the combo and text handlers skip their writes while a
	/// selection is loading.
	/// </summary>
	private int curNo = -1;

	public C2DdxfDlg()
	{
		InitializeComponent();
	}

	public void NewData()
	{
		LYname = new string[LYmax];
		LYflag = new int[LYmax];
		LYh = new double[LYmax];
		// New layers default to 1, 地形線.
		for (int i = 0; i < LYmax; i++)
			LYflag[i] = 1;
	}

	public void DelData()
	{
		LYname = null;
		LYflag = null;
		LYh = null;
	}

	/// <summary>レイヤ名の番号。一覧に無ければ -1。</summary>
	public int GetNo(string name)
	{
		for (int i = 0; i < LYcnt; i++)
		{
			// The match ignores case, and the first of any duplicate names wins.
			if (string.Compare(LYname[i], name, true) == 0)
				return i;
		}
		return -1;
	}

	private void C2DdxfDlg_Load(object sender, EventArgs e)
	{
		int i;

		for (i = 0; i < LYcnt; i++)
		{
			ListViewItem item = new ListViewItem(LYname[i]);
			item.SubItems.Add(this.cmbFlag.Items[LYflag[i]].ToString());
			item.SubItems.Add(LYh[i].ToString());
			this.lvwLayer.Items.Add(item);
		}
		if (LYcnt > 0)
			this.lvwLayer.Items[0].Selected = true;
	}

	private void lvwLayer_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.lvwLayer.SelectedIndices.Count == 0)
			return;
		// Unbinding first stops the cmbFlag change below from writing the new flag into the
		// previously selected row.
		curNo = -1;
		this.cmbFlag.SelectedIndex = LYflag[this.lvwLayer.SelectedIndices[0]];
		this.txtLYh.Text = LYh[this.lvwLayer.SelectedIndices[0]].ToString();
		curNo = this.lvwLayer.SelectedIndices[0];
	}

	private void cmbFlag_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (curNo < 0)
			return;
		LYflag[curNo] = this.cmbFlag.SelectedIndex;
		this.lvwLayer.Items[curNo].SubItems[1].Text = this.cmbFlag.Text;
	}

	private void txtLYh_Validating(object sender, CancelEventArgs e)
	{
		if (curNo < 0)
			return;
		double h;
		if (!double.TryParse(this.txtLYh.Text, out h))
		{
			// Keeps focus in the box until its text parses.
			e.Cancel = true;
			return;
		}
		LYh[curNo] = h;
		this.lvwLayer.Items[curNo].SubItems[2].Text = LYh[curNo].ToString();
	}

	private void C2DdxfDlg_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Commits the current text, which may not have passed through Validating before OK.
		if (this.DialogResult == DialogResult.OK && curNo >= 0)
			LYh[curNo] = Convert.ToDouble(this.txtLYh.Text);
	}
}
