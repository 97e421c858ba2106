namespace Ene_Win;

partial class Zahyou_jiku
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
		this.grpJiku = new System.Windows.Forms.GroupBox();
		this.rdoJiku1 = new System.Windows.Forms.RadioButton();
		this.rdoJiku0 = new System.Windows.Forms.RadioButton();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.grpJiku.SuspendLayout();
		this.SuspendLayout();
		//
		// grpJiku
		//
		this.grpJiku.Controls.Add(this.rdoJiku1);
		this.grpJiku.Controls.Add(this.rdoJiku0);
		this.grpJiku.Location = new System.Drawing.Point(10, 10);
		this.grpJiku.Name = "grpJiku";
		this.grpJiku.Size = new System.Drawing.Size(160, 70);
		this.grpJiku.TabIndex = 0;
		this.grpJiku.TabStop = false;
		this.grpJiku.Text = "列の並び";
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
		this.btnOk.Location = new System.Drawing.Point(180, 14);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 20);
		this.btnOk.TabIndex = 1;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(180, 40);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 20);
		this.btnCancel.TabIndex = 2;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// Zahyou_jiku
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(280, 90);
		this.Controls.Add(this.grpJiku);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Zahyou_jiku";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "CSV点データの座標軸";
		this.grpJiku.ResumeLayout(false);
		this.grpJiku.PerformLayout();
		this.ResumeLayout(false);
	}

	private System.Windows.Forms.GroupBox grpJiku;
	public System.Windows.Forms.RadioButton rdoJiku0;
	public System.Windows.Forms.RadioButton rdoJiku1;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
