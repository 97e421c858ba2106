namespace Ene_Win;

partial class BirdDlg
{
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.lblZone = new System.Windows.Forms.Label();
		this.cmbZone = new System.Windows.Forms.ComboBox();
		this.lblH = new System.Windows.Forms.Label();
		this.txtH = new System.Windows.Forms.TextBox();
		this.lblHNote = new System.Windows.Forms.Label();
		this.grpTikflg = new System.Windows.Forms.GroupBox();
		this.rdoTikflg2 = new System.Windows.Forms.RadioButton();
		this.rdoTikflg1 = new System.Windows.Forms.RadioButton();
		this.rdoTikflg0 = new System.Windows.Forms.RadioButton();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.grpTikflg.SuspendLayout();
		this.SuspendLayout();
		//
		// lblZone
		//
		this.lblZone.AutoSize = true;
		this.lblZone.Location = new System.Drawing.Point(12, 15);
		this.lblZone.Name = "lblZone";
		this.lblZone.Size = new System.Drawing.Size(89, 12);
		this.lblZone.TabIndex = 0;
		this.lblZone.Text = "平面直角座標系";
		//
		// cmbZone
		//
		this.cmbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbZone.FormattingEnabled = true;
		this.cmbZone.Items.AddRange(new object[] {
			"第I系",
			"第II系",
			"第III系",
			"第IV系",
			"第V系",
			"第VI系",
			"第VII系",
			"第VIII系",
			"第IX系",
			"第X系",
			"第XI系",
			"第XII系",
			"第XIII系",
			"第XIV系",
			"第XV系",
			"第XVI系",
			"第XVII系",
			"第XVIII系",
			"第XIX系"});
		this.cmbZone.Location = new System.Drawing.Point(110, 12);
		this.cmbZone.MaxDropDownItems = 19;
		this.cmbZone.Name = "cmbZone";
		this.cmbZone.Size = new System.Drawing.Size(100, 20);
		this.cmbZone.TabIndex = 1;
		//
		// lblH
		//
		this.lblH.AutoSize = true;
		this.lblH.Location = new System.Drawing.Point(12, 43);
		this.lblH.Name = "lblH";
		this.lblH.Size = new System.Drawing.Size(80, 12);
		this.lblH.TabIndex = 2;
		this.lblH.Text = "基準高 H（ｍ）";
		//
		// txtH
		//
		this.txtH.Location = new System.Drawing.Point(110, 40);
		this.txtH.Name = "txtH";
		this.txtH.Size = new System.Drawing.Size(100, 19);
		this.txtH.TabIndex = 3;
		this.txtH.Text = "0.0";
		//
		// lblHNote
		//
		this.lblHNote.AutoSize = true;
		this.lblHNote.Location = new System.Drawing.Point(12, 65);
		this.lblHNote.Name = "lblHNote";
		this.lblHNote.Size = new System.Drawing.Size(150, 12);
		this.lblHNote.TabIndex = 4;
		this.lblHNote.Text = "※高さ ＝ H － ファイルの値";
		//
		// grpTikflg
		//
		this.grpTikflg.Controls.Add(this.rdoTikflg2);
		this.grpTikflg.Controls.Add(this.rdoTikflg1);
		this.grpTikflg.Controls.Add(this.rdoTikflg0);
		this.grpTikflg.Location = new System.Drawing.Point(10, 86);
		this.grpTikflg.Name = "grpTikflg";
		this.grpTikflg.Size = new System.Drawing.Size(230, 94);
		this.grpTikflg.TabIndex = 5;
		this.grpTikflg.TabStop = false;
		this.grpTikflg.Text = "地形線の扱い";
		//
		// rdoTikflg0
		//
		this.rdoTikflg0.AutoSize = true;
		this.rdoTikflg0.Location = new System.Drawing.Point(12, 20);
		this.rdoTikflg0.Name = "rdoTikflg0";
		this.rdoTikflg0.Size = new System.Drawing.Size(150, 16);
		this.rdoTikflg0.TabIndex = 0;
		this.rdoTikflg0.Text = "未定義線として読み込む";
		this.rdoTikflg0.UseVisualStyleBackColor = true;
		//
		// rdoTikflg1
		//
		this.rdoTikflg1.AutoSize = true;
		this.rdoTikflg1.Location = new System.Drawing.Point(12, 44);
		this.rdoTikflg1.Name = "rdoTikflg1";
		this.rdoTikflg1.Size = new System.Drawing.Size(150, 16);
		this.rdoTikflg1.TabIndex = 1;
		this.rdoTikflg1.TabStop = true;
		this.rdoTikflg1.Text = "地形線として読み込む";
		this.rdoTikflg1.UseVisualStyleBackColor = true;
		//
		// rdoTikflg2
		//
		this.rdoTikflg2.AutoSize = true;
		this.rdoTikflg2.Location = new System.Drawing.Point(12, 68);
		this.rdoTikflg2.Name = "rdoTikflg2";
		this.rdoTikflg2.Size = new System.Drawing.Size(200, 16);
		this.rdoTikflg2.TabIndex = 2;
		this.rdoTikflg2.Text = "地形線（境界無効）として読み込む";
		this.rdoTikflg2.UseVisualStyleBackColor = true;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(252, 10);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 20);
		this.btnOk.TabIndex = 6;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(252, 36);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 20);
		this.btnCancel.TabIndex = 7;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// BirdDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(352, 190);
		this.Controls.Add(this.lblZone);
		this.Controls.Add(this.cmbZone);
		this.Controls.Add(this.lblH);
		this.Controls.Add(this.txtH);
		this.Controls.Add(this.lblHNote);
		this.Controls.Add(this.grpTikflg);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "BirdDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "J-BIRDファイルの読込み";
		this.grpTikflg.ResumeLayout(false);
		this.grpTikflg.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblZone;
	public System.Windows.Forms.ComboBox cmbZone;
	private System.Windows.Forms.Label lblH;
	public System.Windows.Forms.TextBox txtH;
	private System.Windows.Forms.Label lblHNote;
	private System.Windows.Forms.GroupBox grpTikflg;
	public System.Windows.Forms.RadioButton rdoTikflg0;
	public System.Windows.Forms.RadioButton rdoTikflg1;
	public System.Windows.Forms.RadioButton rdoTikflg2;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
