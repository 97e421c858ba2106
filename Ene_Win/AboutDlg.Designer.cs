namespace Ene_Win;

partial class AboutDlg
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
		this.lblProduct = new System.Windows.Forms.Label();
		this.lblVersion = new System.Windows.Forms.Label();
		this.btnOk = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lblProduct
		//
		this.lblProduct.AutoEllipsis = true;
		this.lblProduct.Font = new System.Drawing.Font(this.Font.FontFamily, 11F, System.Drawing.FontStyle.Bold);
		this.lblProduct.Location = new System.Drawing.Point(60, 16);
		this.lblProduct.Name = "lblProduct";
		this.lblProduct.Size = new System.Drawing.Size(240, 20);
		this.lblProduct.TabIndex = 1;
		this.lblProduct.Text = "Ene_Win";
		//
		// lblVersion
		//
		this.lblVersion.AutoEllipsis = true;
		this.lblVersion.Location = new System.Drawing.Point(60, 42);
		this.lblVersion.Name = "lblVersion";
		this.lblVersion.Size = new System.Drawing.Size(240, 15);
		this.lblVersion.TabIndex = 2;
		this.lblVersion.Text = "バージョン";
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(210, 72);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 23);
		this.btnOk.TabIndex = 0;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// AboutDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnOk;
		this.ClientSize = new System.Drawing.Size(316, 107);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.lblVersion);
		this.Controls.Add(this.lblProduct);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "バージョン情報";
		this.Load += new System.EventHandler(this.AboutDlg_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	internal System.Windows.Forms.Label lblProduct;
	internal System.Windows.Forms.Label lblVersion;
	private System.Windows.Forms.Button btnOk;
}
