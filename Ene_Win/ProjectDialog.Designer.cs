namespace Ene_Win;

partial class ProjectDialog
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
		this.lblProName = new System.Windows.Forms.Label();
		this.txtProName = new System.Windows.Forms.TextBox();
		this.lblPos = new System.Windows.Forms.Label();
		this.txtPos = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lblProName
		//
		this.lblProName.AutoSize = true;
		this.lblProName.Location = new System.Drawing.Point(12, 15);
		this.lblProName.Name = "lblProName";
		this.lblProName.Size = new System.Drawing.Size(71, 12);
		this.lblProName.TabIndex = 0;
		this.lblProName.Text = "プロジェクト名";
		//
		// txtProName
		//
		this.txtProName.Location = new System.Drawing.Point(96, 12);
		this.txtProName.Name = "txtProName";
		this.txtProName.Size = new System.Drawing.Size(320, 19);
		this.txtProName.TabIndex = 1;
		//
		// lblPos
		//
		this.lblPos.AutoSize = true;
		this.lblPos.Location = new System.Drawing.Point(12, 45);
		this.lblPos.Name = "lblPos";
		this.lblPos.Size = new System.Drawing.Size(53, 12);
		this.lblPos.TabIndex = 4;
		this.lblPos.Text = "作成場所";
		//
		// txtPos
		//
		this.txtPos.Location = new System.Drawing.Point(96, 42);
		this.txtPos.Name = "txtPos";
		this.txtPos.Size = new System.Drawing.Size(320, 19);
		this.txtPos.TabIndex = 5;
		//
		// btnOk
		//
		this.btnOk.Location = new System.Drawing.Point(230, 76);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 23);
		this.btnOk.TabIndex = 8;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(326, 76);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 23);
		this.btnCancel.TabIndex = 9;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// ProjectDialog
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(428, 111);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.txtPos);
		this.Controls.Add(this.lblPos);
		this.Controls.Add(this.txtProName);
		this.Controls.Add(this.lblProName);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ProjectDialog";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "プロジェクトの新規作成";
		this.Load += new System.EventHandler(this.ProjectDialog_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblProName;
	internal System.Windows.Forms.TextBox txtProName;
	private System.Windows.Forms.Label lblPos;
	internal System.Windows.Forms.TextBox txtPos;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
