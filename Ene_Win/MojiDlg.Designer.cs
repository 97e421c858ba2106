namespace Ene_Win;

partial class MojiDlg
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
		this.label1 = new System.Windows.Forms.Label();
		this.txtMoji = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.txtSize = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// label1
		//
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 15);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(41, 12);
		this.label1.TabIndex = 0;
		this.label1.Text = "文字列";
		//
		// txtMoji
		//
		this.txtMoji.Location = new System.Drawing.Point(110, 12);
		this.txtMoji.Name = "txtMoji";
		this.txtMoji.Size = new System.Drawing.Size(220, 19);
		this.txtMoji.TabIndex = 1;
		//
		// label2
		//
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(12, 40);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(89, 12);
		this.label2.TabIndex = 2;
		this.label2.Text = "文字サイズ（mm）";
		//
		// txtSize
		//
		this.txtSize.Location = new System.Drawing.Point(110, 37);
		this.txtSize.Name = "txtSize";
		this.txtSize.Size = new System.Drawing.Size(80, 19);
		this.txtSize.TabIndex = 3;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(174, 70);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(75, 23);
		this.btnOk.TabIndex = 4;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(255, 70);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// MojiDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(342, 105);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.txtMoji);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.txtSize);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "MojiDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.Text = "注釈文字";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label label1;
	public System.Windows.Forms.TextBox txtMoji;
	private System.Windows.Forms.Label label2;
	public System.Windows.Forms.TextBox txtSize;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
