namespace Ene_Win;

partial class C3DdxfDlg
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
		this.lblOrgX = new System.Windows.Forms.Label();
		this.txtOrgX = new System.Windows.Forms.TextBox();
		this.lblOrgY = new System.Windows.Forms.Label();
		this.txtOrgY = new System.Windows.Forms.TextBox();
		this.lblScale = new System.Windows.Forms.Label();
		this.txtScale = new System.Windows.Forms.TextBox();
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
		// lblOrgX
		//
		this.lblOrgX.AutoSize = true;
		this.lblOrgX.Location = new System.Drawing.Point(12, 15);
		this.lblOrgX.Name = "lblOrgX";
		this.lblOrgX.Size = new System.Drawing.Size(70, 12);
		this.lblOrgX.TabIndex = 0;
		this.lblOrgX.Text = "原点 X（ｍ）";
		//
		// txtOrgX
		//
		this.txtOrgX.Location = new System.Drawing.Point(110, 12);
		this.txtOrgX.Name = "txtOrgX";
		this.txtOrgX.Size = new System.Drawing.Size(100, 19);
		this.txtOrgX.TabIndex = 1;
		this.txtOrgX.Text = "0.000";
		//
		// lblOrgY
		//
		this.lblOrgY.AutoSize = true;
		this.lblOrgY.Location = new System.Drawing.Point(12, 41);
		this.lblOrgY.Name = "lblOrgY";
		this.lblOrgY.Size = new System.Drawing.Size(70, 12);
		this.lblOrgY.TabIndex = 2;
		this.lblOrgY.Text = "原点 Y（ｍ）";
		//
		// txtOrgY
		//
		this.txtOrgY.Location = new System.Drawing.Point(110, 38);
		this.txtOrgY.Name = "txtOrgY";
		this.txtOrgY.Size = new System.Drawing.Size(100, 19);
		this.txtOrgY.TabIndex = 3;
		this.txtOrgY.Text = "0.000";
		//
		// lblScale
		//
		this.lblScale.AutoSize = true;
		this.lblScale.Location = new System.Drawing.Point(12, 67);
		this.lblScale.Name = "lblScale";
		this.lblScale.Size = new System.Drawing.Size(77, 12);
		this.lblScale.TabIndex = 4;
		this.lblScale.Text = "スケール係数";
		//
		// txtScale
		//
		this.txtScale.Location = new System.Drawing.Point(110, 64);
		this.txtScale.Name = "txtScale";
		this.txtScale.Size = new System.Drawing.Size(100, 19);
		this.txtScale.TabIndex = 5;
		this.txtScale.Text = "1";
		//
		// lblH
		//
		this.lblH.AutoSize = true;
		this.lblH.Location = new System.Drawing.Point(12, 93);
		this.lblH.Name = "lblH";
		this.lblH.Size = new System.Drawing.Size(80, 12);
		this.lblH.TabIndex = 6;
		this.lblH.Text = "基準高 H（ｍ）";
		//
		// txtH
		//
		this.txtH.Location = new System.Drawing.Point(110, 90);
		this.txtH.Name = "txtH";
		this.txtH.Size = new System.Drawing.Size(100, 19);
		this.txtH.TabIndex = 7;
		this.txtH.Text = "0.0";
		//
		// lblHNote
		//
		this.lblHNote.AutoSize = true;
		this.lblHNote.Location = new System.Drawing.Point(12, 115);
		this.lblHNote.Name = "lblHNote";
		this.lblHNote.Size = new System.Drawing.Size(170, 12);
		this.lblHNote.TabIndex = 8;
		this.lblHNote.Text = "※高さ ＝ H － Z × スケール係数";
		//
		// grpTikflg
		//
		this.grpTikflg.Controls.Add(this.rdoTikflg2);
		this.grpTikflg.Controls.Add(this.rdoTikflg1);
		this.grpTikflg.Controls.Add(this.rdoTikflg0);
		this.grpTikflg.Location = new System.Drawing.Point(10, 136);
		this.grpTikflg.Name = "grpTikflg";
		this.grpTikflg.Size = new System.Drawing.Size(230, 94);
		this.grpTikflg.TabIndex = 9;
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
		this.btnOk.TabIndex = 10;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(252, 36);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 20);
		this.btnCancel.TabIndex = 11;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// C3DdxfDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(352, 240);
		this.Controls.Add(this.lblOrgX);
		this.Controls.Add(this.txtOrgX);
		this.Controls.Add(this.lblOrgY);
		this.Controls.Add(this.txtOrgY);
		this.Controls.Add(this.lblScale);
		this.Controls.Add(this.txtScale);
		this.Controls.Add(this.lblH);
		this.Controls.Add(this.txtH);
		this.Controls.Add(this.lblHNote);
		this.Controls.Add(this.grpTikflg);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "C3DdxfDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "DXF（3D）ファイルの読込み";
		this.grpTikflg.ResumeLayout(false);
		this.grpTikflg.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblOrgX;
	public System.Windows.Forms.TextBox txtOrgX;
	private System.Windows.Forms.Label lblOrgY;
	public System.Windows.Forms.TextBox txtOrgY;
	private System.Windows.Forms.Label lblScale;
	public System.Windows.Forms.TextBox txtScale;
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
