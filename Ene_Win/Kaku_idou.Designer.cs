namespace Ene_Win;

partial class Kaku_idou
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
		this.lblKyori = new System.Windows.Forms.Label();
		this.txtKyori = new System.Windows.Forms.TextBox();
		this.lblKakudo = new System.Windows.Forms.Label();
		this.txtKakudo = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lblKyori
		//
		this.lblKyori.AutoSize = true;
		this.lblKyori.Location = new System.Drawing.Point(12, 15);
		this.lblKyori.Name = "lblKyori";
		this.lblKyori.Size = new System.Drawing.Size(59, 12);
		this.lblKyori.TabIndex = 0;
		this.lblKyori.Text = "距離（ｍ）";
		//
		// txtKyori
		//
		this.txtKyori.Location = new System.Drawing.Point(90, 12);
		this.txtKyori.Name = "txtKyori";
		this.txtKyori.Size = new System.Drawing.Size(100, 19);
		this.txtKyori.TabIndex = 1;
		this.txtKyori.Text = "0.000";
		this.txtKyori.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblKakudo
		//
		this.lblKakudo.AutoSize = true;
		this.lblKakudo.Location = new System.Drawing.Point(12, 42);
		this.lblKakudo.Name = "lblKakudo";
		this.lblKakudo.Size = new System.Drawing.Size(59, 12);
		this.lblKakudo.TabIndex = 2;
		this.lblKakudo.Text = "角度（度）";
		//
		// txtKakudo
		//
		this.txtKakudo.Location = new System.Drawing.Point(90, 39);
		this.txtKakudo.Name = "txtKakudo";
		this.txtKakudo.Size = new System.Drawing.Size(100, 19);
		this.txtKakudo.TabIndex = 3;
		this.txtKakudo.Text = "0.000";
		this.txtKakudo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(205, 10);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(80, 23);
		this.btnOk.TabIndex = 4;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(205, 37);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 23);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// Kaku_idou
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(297, 72);
		this.Controls.Add(this.lblKyori);
		this.Controls.Add(this.txtKyori);
		this.Controls.Add(this.lblKakudo);
		this.Controls.Add(this.txtKakudo);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Kaku_idou";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "角度・距離指定";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblKyori;
	public System.Windows.Forms.TextBox txtKyori;
	private System.Windows.Forms.Label lblKakudo;
	public System.Windows.Forms.TextBox txtKakudo;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
