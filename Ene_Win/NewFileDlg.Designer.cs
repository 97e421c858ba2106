namespace Ene_Win;

partial class NewFileDlg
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
		this.lblPos = new System.Windows.Forms.Label();
		this.txtPos = new System.Windows.Forms.TextBox();
		this.lblName = new System.Windows.Forms.Label();
		this.txtName = new System.Windows.Forms.TextBox();
		this.lblExt = new System.Windows.Forms.Label();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lblPos
		//
		this.lblPos.AutoSize = true;
		this.lblPos.Location = new System.Drawing.Point(12, 15);
		this.lblPos.Name = "lblPos";
		this.lblPos.Size = new System.Drawing.Size(53, 12);
		this.lblPos.TabIndex = 4;
		this.lblPos.Text = "作成場所";
		//
		// txtPos
		//
		this.txtPos.Location = new System.Drawing.Point(84, 12);
		this.txtPos.Name = "txtPos";
		this.txtPos.ReadOnly = true;
		this.txtPos.Size = new System.Drawing.Size(300, 19);
		this.txtPos.TabIndex = 5;
		this.txtPos.TabStop = false;
		//
		// lblName
		//
		this.lblName.AutoSize = true;
		this.lblName.Location = new System.Drawing.Point(12, 45);
		this.lblName.Name = "lblName";
		this.lblName.Size = new System.Drawing.Size(51, 12);
		this.lblName.TabIndex = 0;
		this.lblName.Text = "ファイル名";
		//
		// txtName
		//
		this.txtName.Location = new System.Drawing.Point(84, 42);
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(260, 19);
		this.txtName.TabIndex = 1;
		//
		// lblExt
		//
		this.lblExt.AutoSize = true;
		this.lblExt.Location = new System.Drawing.Point(348, 45);
		this.lblExt.Name = "lblExt";
		this.lblExt.Size = new System.Drawing.Size(29, 12);
		this.lblExt.TabIndex = 6;
		this.lblExt.Text = ".ene";
		//
		// btnOk
		//
		this.btnOk.Location = new System.Drawing.Point(198, 76);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 23);
		this.btnOk.TabIndex = 2;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(294, 76);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// NewFileDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(396, 111);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.lblExt);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.lblName);
		this.Controls.Add(this.txtPos);
		this.Controls.Add(this.lblPos);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NewFileDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "屈折データの新規作成";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblPos;
	public System.Windows.Forms.TextBox txtPos;
	private System.Windows.Forms.Label lblName;
	internal System.Windows.Forms.TextBox txtName;
	private System.Windows.Forms.Label lblExt;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
