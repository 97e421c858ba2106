namespace Ene_Win;

partial class Ten_Tuika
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
		this.lblX = new System.Windows.Forms.Label();
		this.txtX = new System.Windows.Forms.TextBox();
		this.lblY = new System.Windows.Forms.Label();
		this.txtY = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lblX
		//
		this.lblX.AutoSize = true;
		this.lblX.Location = new System.Drawing.Point(12, 15);
		this.lblX.Name = "lblX";
		this.lblX.Size = new System.Drawing.Size(65, 12);
		this.lblX.TabIndex = 0;
		this.lblX.Text = "Ｘ座標（ｍ）";
		//
		// txtX
		//
		this.txtX.Location = new System.Drawing.Point(90, 12);
		this.txtX.Name = "txtX";
		this.txtX.Size = new System.Drawing.Size(100, 19);
		this.txtX.TabIndex = 1;
		this.txtX.Text = "0.000";
		this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblY
		//
		this.lblY.AutoSize = true;
		this.lblY.Location = new System.Drawing.Point(12, 42);
		this.lblY.Name = "lblY";
		this.lblY.Size = new System.Drawing.Size(65, 12);
		this.lblY.TabIndex = 2;
		this.lblY.Text = "Ｙ座標（ｍ）";
		//
		// txtY
		//
		this.txtY.Location = new System.Drawing.Point(90, 39);
		this.txtY.Name = "txtY";
		this.txtY.Size = new System.Drawing.Size(100, 19);
		this.txtY.TabIndex = 3;
		this.txtY.Text = "0.000";
		this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
		this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
		// Ten_Tuika
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(297, 72);
		this.Controls.Add(this.lblX);
		this.Controls.Add(this.txtX);
		this.Controls.Add(this.lblY);
		this.Controls.Add(this.txtY);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Ten_Tuika";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "点座標";
		this.Load += new System.EventHandler(this.Ten_Tuika_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblX;
	public System.Windows.Forms.TextBox txtX;
	private System.Windows.Forms.Label lblY;
	public System.Windows.Forms.TextBox txtY;
	public System.Windows.Forms.Button btnOk;
	public System.Windows.Forms.Button btnCancel;
}
