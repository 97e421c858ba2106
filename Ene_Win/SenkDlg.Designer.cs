namespace Ene_Win;

partial class SenkDlg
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
		this.lblH = new System.Windows.Forms.Label();
		this.txtH = new System.Windows.Forms.TextBox();
		this.lblHNote = new System.Windows.Forms.Label();
		this.grpJiku = new System.Windows.Forms.GroupBox();
		this.rdoJiku1 = new System.Windows.Forms.RadioButton();
		this.rdoJiku0 = new System.Windows.Forms.RadioButton();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.grpJiku.SuspendLayout();
		this.SuspendLayout();
		//
		// lblH
		//
		this.lblH.AutoSize = true;
		this.lblH.Location = new System.Drawing.Point(12, 15);
		this.lblH.Name = "lblH";
		this.lblH.Size = new System.Drawing.Size(80, 12);
		this.lblH.TabIndex = 0;
		this.lblH.Text = "基準高 H（ｍ）";
		//
		// txtH
		//
		this.txtH.Location = new System.Drawing.Point(100, 12);
		this.txtH.Name = "txtH";
		this.txtH.Size = new System.Drawing.Size(80, 19);
		this.txtH.TabIndex = 1;
		this.txtH.Text = "0.0";
		//
		// lblHNote
		//
		this.lblHNote.AutoSize = true;
		this.lblHNote.Location = new System.Drawing.Point(12, 37);
		this.lblHNote.Name = "lblHNote";
		this.lblHNote.Size = new System.Drawing.Size(150, 12);
		this.lblHNote.TabIndex = 2;
		this.lblHNote.Text = "※高さ ＝ H － ファイルの値";
		//
		// grpJiku
		//
		this.grpJiku.Controls.Add(this.rdoJiku1);
		this.grpJiku.Controls.Add(this.rdoJiku0);
		this.grpJiku.Location = new System.Drawing.Point(10, 58);
		this.grpJiku.Name = "grpJiku";
		this.grpJiku.Size = new System.Drawing.Size(170, 70);
		this.grpJiku.TabIndex = 3;
		this.grpJiku.TabStop = false;
		this.grpJiku.Text = "座標の並び";
		//
		// rdoJiku0
		//
		this.rdoJiku0.AutoSize = true;
		this.rdoJiku0.Location = new System.Drawing.Point(12, 20);
		this.rdoJiku0.Name = "rdoJiku0";
		this.rdoJiku0.Size = new System.Drawing.Size(90, 16);
		this.rdoJiku0.TabIndex = 0;
		this.rdoJiku0.TabStop = true;
		this.rdoJiku0.Text = "X, Y の順";
		this.rdoJiku0.UseVisualStyleBackColor = true;
		//
		// rdoJiku1
		//
		this.rdoJiku1.AutoSize = true;
		this.rdoJiku1.Location = new System.Drawing.Point(12, 44);
		this.rdoJiku1.Name = "rdoJiku1";
		this.rdoJiku1.Size = new System.Drawing.Size(90, 16);
		this.rdoJiku1.TabIndex = 1;
		this.rdoJiku1.Text = "Y, X の順";
		this.rdoJiku1.UseVisualStyleBackColor = true;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(200, 10);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 20);
		this.btnOk.TabIndex = 4;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(200, 36);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 20);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// SenkDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(300, 138);
		this.Controls.Add(this.lblH);
		this.Controls.Add(this.txtH);
		this.Controls.Add(this.lblHNote);
		this.Controls.Add(this.grpJiku);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SenkDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "CSV連続線の読込み";
		this.grpJiku.ResumeLayout(false);
		this.grpJiku.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblH;
	public System.Windows.Forms.TextBox txtH;
	private System.Windows.Forms.Label lblHNote;
	private System.Windows.Forms.GroupBox grpJiku;
	public System.Windows.Forms.RadioButton rdoJiku0;
	public System.Windows.Forms.RadioButton rdoJiku1;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
