namespace Ene_Win;

partial class Ten_idou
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
		this.lblIdou = new System.Windows.Forms.Label();
		this.txtIdou = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lblIdou
		//
		this.lblIdou.AutoSize = true;
		this.lblIdou.Location = new System.Drawing.Point(12, 15);
		this.lblIdou.Name = "lblIdou";
		this.lblIdou.Size = new System.Drawing.Size(59, 12);
		this.lblIdou.TabIndex = 0;
		this.lblIdou.Text = "距離（ｍ）";
		//
		// txtIdou
		//
		this.txtIdou.Location = new System.Drawing.Point(90, 12);
		this.txtIdou.Name = "txtIdou";
		this.txtIdou.Size = new System.Drawing.Size(100, 19);
		this.txtIdou.TabIndex = 1;
		this.txtIdou.Text = "0.000";
		this.txtIdou.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(205, 10);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(80, 23);
		this.btnOk.TabIndex = 2;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(205, 37);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// Ten_idou
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(297, 72);
		this.Controls.Add(this.lblIdou);
		this.Controls.Add(this.txtIdou);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Ten_idou";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "移動量";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblIdou;
	public System.Windows.Forms.TextBox txtIdou;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
