namespace Ene_Win;

partial class Hansya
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
		this.rdoHansya0 = new System.Windows.Forms.RadioButton();
		this.lblHansya0 = new System.Windows.Forms.Label();
		this.txtHansya0 = new System.Windows.Forms.TextBox();
		this.rdoHansya1 = new System.Windows.Forms.RadioButton();
		this.lblHansya1 = new System.Windows.Forms.Label();
		this.txtHansya1 = new System.Windows.Forms.TextBox();
		this.rdoHansya2 = new System.Windows.Forms.RadioButton();
		this.lblHansya2 = new System.Windows.Forms.Label();
		this.txtHansya2 = new System.Windows.Forms.TextBox();
		this.rdoHansya3 = new System.Windows.Forms.RadioButton();
		this.lblHansya3 = new System.Windows.Forms.Label();
		this.txtHansya3 = new System.Windows.Forms.TextBox();
		this.rdoHansya4 = new System.Windows.Forms.RadioButton();
		this.lblHansya4 = new System.Windows.Forms.Label();
		this.txtHansya4 = new System.Windows.Forms.TextBox();
		this.rdoHansya5 = new System.Windows.Forms.RadioButton();
		this.lblHansya5 = new System.Windows.Forms.Label();
		this.txtHansya5 = new System.Windows.Forms.TextBox();
		this.rdoHansya6 = new System.Windows.Forms.RadioButton();
		this.lblHansya6 = new System.Windows.Forms.Label();
		this.txtHansya6 = new System.Windows.Forms.TextBox();
		this.rdoHansya7 = new System.Windows.Forms.RadioButton();
		this.lblHansya7 = new System.Windows.Forms.Label();
		this.txtHansya7 = new System.Windows.Forms.TextBox();
		this.rdoHansya8 = new System.Windows.Forms.RadioButton();
		this.lblHansya8 = new System.Windows.Forms.Label();
		this.txtHansya8 = new System.Windows.Forms.TextBox();
		this.rdoHansya9 = new System.Windows.Forms.RadioButton();
		this.lblHansya9 = new System.Windows.Forms.Label();
		this.txtHansya9 = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// rdoHansya0
		//
		this.rdoHansya0.AutoSize = true;
		this.rdoHansya0.Location = new System.Drawing.Point(12, 15);
		this.rdoHansya0.Name = "rdoHansya0";
		this.rdoHansya0.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya0.TabIndex = 0;
		this.rdoHansya0.UseVisualStyleBackColor = true;
		this.rdoHansya0.TabStop = true;
		//
		// lblHansya0
		//
		this.lblHansya0.AutoSize = true;
		this.lblHansya0.Location = new System.Drawing.Point(34, 15);
		this.lblHansya0.Name = "lblHansya0";
		this.lblHansya0.Size = new System.Drawing.Size(35, 12);
		this.lblHansya0.TabIndex = 1;
		this.lblHansya0.Text = "No.0";
		//
		// txtHansya0
		//
		this.txtHansya0.Location = new System.Drawing.Point(75, 12);
		this.txtHansya0.Name = "txtHansya0";
		this.txtHansya0.Size = new System.Drawing.Size(60, 19);
		this.txtHansya0.TabIndex = 2;
		this.txtHansya0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya1
		//
		this.rdoHansya1.AutoSize = true;
		this.rdoHansya1.Location = new System.Drawing.Point(12, 40);
		this.rdoHansya1.Name = "rdoHansya1";
		this.rdoHansya1.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya1.TabIndex = 3;
		this.rdoHansya1.UseVisualStyleBackColor = true;
		//
		// lblHansya1
		//
		this.lblHansya1.AutoSize = true;
		this.lblHansya1.Location = new System.Drawing.Point(34, 40);
		this.lblHansya1.Name = "lblHansya1";
		this.lblHansya1.Size = new System.Drawing.Size(35, 12);
		this.lblHansya1.TabIndex = 4;
		this.lblHansya1.Text = "No.1";
		//
		// txtHansya1
		//
		this.txtHansya1.Location = new System.Drawing.Point(75, 37);
		this.txtHansya1.Name = "txtHansya1";
		this.txtHansya1.Size = new System.Drawing.Size(60, 19);
		this.txtHansya1.TabIndex = 5;
		this.txtHansya1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya2
		//
		this.rdoHansya2.AutoSize = true;
		this.rdoHansya2.Location = new System.Drawing.Point(12, 65);
		this.rdoHansya2.Name = "rdoHansya2";
		this.rdoHansya2.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya2.TabIndex = 6;
		this.rdoHansya2.UseVisualStyleBackColor = true;
		//
		// lblHansya2
		//
		this.lblHansya2.AutoSize = true;
		this.lblHansya2.Location = new System.Drawing.Point(34, 65);
		this.lblHansya2.Name = "lblHansya2";
		this.lblHansya2.Size = new System.Drawing.Size(35, 12);
		this.lblHansya2.TabIndex = 7;
		this.lblHansya2.Text = "No.2";
		//
		// txtHansya2
		//
		this.txtHansya2.Location = new System.Drawing.Point(75, 62);
		this.txtHansya2.Name = "txtHansya2";
		this.txtHansya2.Size = new System.Drawing.Size(60, 19);
		this.txtHansya2.TabIndex = 8;
		this.txtHansya2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya3
		//
		this.rdoHansya3.AutoSize = true;
		this.rdoHansya3.Location = new System.Drawing.Point(12, 90);
		this.rdoHansya3.Name = "rdoHansya3";
		this.rdoHansya3.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya3.TabIndex = 9;
		this.rdoHansya3.UseVisualStyleBackColor = true;
		//
		// lblHansya3
		//
		this.lblHansya3.AutoSize = true;
		this.lblHansya3.Location = new System.Drawing.Point(34, 90);
		this.lblHansya3.Name = "lblHansya3";
		this.lblHansya3.Size = new System.Drawing.Size(35, 12);
		this.lblHansya3.TabIndex = 10;
		this.lblHansya3.Text = "No.3";
		//
		// txtHansya3
		//
		this.txtHansya3.Location = new System.Drawing.Point(75, 87);
		this.txtHansya3.Name = "txtHansya3";
		this.txtHansya3.Size = new System.Drawing.Size(60, 19);
		this.txtHansya3.TabIndex = 11;
		this.txtHansya3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya4
		//
		this.rdoHansya4.AutoSize = true;
		this.rdoHansya4.Location = new System.Drawing.Point(12, 115);
		this.rdoHansya4.Name = "rdoHansya4";
		this.rdoHansya4.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya4.TabIndex = 12;
		this.rdoHansya4.UseVisualStyleBackColor = true;
		//
		// lblHansya4
		//
		this.lblHansya4.AutoSize = true;
		this.lblHansya4.Location = new System.Drawing.Point(34, 115);
		this.lblHansya4.Name = "lblHansya4";
		this.lblHansya4.Size = new System.Drawing.Size(35, 12);
		this.lblHansya4.TabIndex = 13;
		this.lblHansya4.Text = "No.4";
		//
		// txtHansya4
		//
		this.txtHansya4.Location = new System.Drawing.Point(75, 112);
		this.txtHansya4.Name = "txtHansya4";
		this.txtHansya4.Size = new System.Drawing.Size(60, 19);
		this.txtHansya4.TabIndex = 14;
		this.txtHansya4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya5
		//
		this.rdoHansya5.AutoSize = true;
		this.rdoHansya5.Location = new System.Drawing.Point(12, 140);
		this.rdoHansya5.Name = "rdoHansya5";
		this.rdoHansya5.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya5.TabIndex = 15;
		this.rdoHansya5.UseVisualStyleBackColor = true;
		//
		// lblHansya5
		//
		this.lblHansya5.AutoSize = true;
		this.lblHansya5.Location = new System.Drawing.Point(34, 140);
		this.lblHansya5.Name = "lblHansya5";
		this.lblHansya5.Size = new System.Drawing.Size(35, 12);
		this.lblHansya5.TabIndex = 16;
		this.lblHansya5.Text = "No.5";
		//
		// txtHansya5
		//
		this.txtHansya5.Location = new System.Drawing.Point(75, 137);
		this.txtHansya5.Name = "txtHansya5";
		this.txtHansya5.Size = new System.Drawing.Size(60, 19);
		this.txtHansya5.TabIndex = 17;
		this.txtHansya5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya6
		//
		this.rdoHansya6.AutoSize = true;
		this.rdoHansya6.Location = new System.Drawing.Point(12, 165);
		this.rdoHansya6.Name = "rdoHansya6";
		this.rdoHansya6.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya6.TabIndex = 18;
		this.rdoHansya6.UseVisualStyleBackColor = true;
		//
		// lblHansya6
		//
		this.lblHansya6.AutoSize = true;
		this.lblHansya6.Location = new System.Drawing.Point(34, 165);
		this.lblHansya6.Name = "lblHansya6";
		this.lblHansya6.Size = new System.Drawing.Size(35, 12);
		this.lblHansya6.TabIndex = 19;
		this.lblHansya6.Text = "No.6";
		//
		// txtHansya6
		//
		this.txtHansya6.Location = new System.Drawing.Point(75, 162);
		this.txtHansya6.Name = "txtHansya6";
		this.txtHansya6.Size = new System.Drawing.Size(60, 19);
		this.txtHansya6.TabIndex = 20;
		this.txtHansya6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya7
		//
		this.rdoHansya7.AutoSize = true;
		this.rdoHansya7.Location = new System.Drawing.Point(12, 190);
		this.rdoHansya7.Name = "rdoHansya7";
		this.rdoHansya7.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya7.TabIndex = 21;
		this.rdoHansya7.UseVisualStyleBackColor = true;
		//
		// lblHansya7
		//
		this.lblHansya7.AutoSize = true;
		this.lblHansya7.Location = new System.Drawing.Point(34, 190);
		this.lblHansya7.Name = "lblHansya7";
		this.lblHansya7.Size = new System.Drawing.Size(35, 12);
		this.lblHansya7.TabIndex = 22;
		this.lblHansya7.Text = "No.7";
		//
		// txtHansya7
		//
		this.txtHansya7.Location = new System.Drawing.Point(75, 187);
		this.txtHansya7.Name = "txtHansya7";
		this.txtHansya7.Size = new System.Drawing.Size(60, 19);
		this.txtHansya7.TabIndex = 23;
		this.txtHansya7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya8
		//
		this.rdoHansya8.AutoSize = true;
		this.rdoHansya8.Location = new System.Drawing.Point(12, 215);
		this.rdoHansya8.Name = "rdoHansya8";
		this.rdoHansya8.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya8.TabIndex = 24;
		this.rdoHansya8.UseVisualStyleBackColor = true;
		//
		// lblHansya8
		//
		this.lblHansya8.AutoSize = true;
		this.lblHansya8.Location = new System.Drawing.Point(34, 215);
		this.lblHansya8.Name = "lblHansya8";
		this.lblHansya8.Size = new System.Drawing.Size(35, 12);
		this.lblHansya8.TabIndex = 25;
		this.lblHansya8.Text = "No.8";
		//
		// txtHansya8
		//
		this.txtHansya8.Location = new System.Drawing.Point(75, 212);
		this.txtHansya8.Name = "txtHansya8";
		this.txtHansya8.Size = new System.Drawing.Size(60, 19);
		this.txtHansya8.TabIndex = 26;
		this.txtHansya8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// rdoHansya9
		//
		this.rdoHansya9.AutoSize = true;
		this.rdoHansya9.Location = new System.Drawing.Point(12, 240);
		this.rdoHansya9.Name = "rdoHansya9";
		this.rdoHansya9.Size = new System.Drawing.Size(14, 13);
		this.rdoHansya9.TabIndex = 27;
		this.rdoHansya9.UseVisualStyleBackColor = true;
		//
		// lblHansya9
		//
		this.lblHansya9.AutoSize = true;
		this.lblHansya9.Location = new System.Drawing.Point(34, 240);
		this.lblHansya9.Name = "lblHansya9";
		this.lblHansya9.Size = new System.Drawing.Size(35, 12);
		this.lblHansya9.TabIndex = 28;
		this.lblHansya9.Text = "No.9";
		//
		// txtHansya9
		//
		this.txtHansya9.Location = new System.Drawing.Point(75, 237);
		this.txtHansya9.Name = "txtHansya9";
		this.txtHansya9.Size = new System.Drawing.Size(60, 19);
		this.txtHansya9.TabIndex = 29;
		this.txtHansya9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(152, 10);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(80, 23);
		this.btnOk.TabIndex = 30;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(152, 37);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 23);
		this.btnCancel.TabIndex = 31;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// Hansya
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(245, 262);
		this.Controls.Add(this.rdoHansya0);
		this.Controls.Add(this.lblHansya0);
		this.Controls.Add(this.txtHansya0);
		this.Controls.Add(this.rdoHansya1);
		this.Controls.Add(this.lblHansya1);
		this.Controls.Add(this.txtHansya1);
		this.Controls.Add(this.rdoHansya2);
		this.Controls.Add(this.lblHansya2);
		this.Controls.Add(this.txtHansya2);
		this.Controls.Add(this.rdoHansya3);
		this.Controls.Add(this.lblHansya3);
		this.Controls.Add(this.txtHansya3);
		this.Controls.Add(this.rdoHansya4);
		this.Controls.Add(this.lblHansya4);
		this.Controls.Add(this.txtHansya4);
		this.Controls.Add(this.rdoHansya5);
		this.Controls.Add(this.lblHansya5);
		this.Controls.Add(this.txtHansya5);
		this.Controls.Add(this.rdoHansya6);
		this.Controls.Add(this.lblHansya6);
		this.Controls.Add(this.txtHansya6);
		this.Controls.Add(this.rdoHansya7);
		this.Controls.Add(this.lblHansya7);
		this.Controls.Add(this.txtHansya7);
		this.Controls.Add(this.rdoHansya8);
		this.Controls.Add(this.lblHansya8);
		this.Controls.Add(this.txtHansya8);
		this.Controls.Add(this.rdoHansya9);
		this.Controls.Add(this.lblHansya9);
		this.Controls.Add(this.txtHansya9);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Hansya";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "反射率";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	public System.Windows.Forms.RadioButton rdoHansya0;
	private System.Windows.Forms.Label lblHansya0;
	public System.Windows.Forms.TextBox txtHansya0;
	public System.Windows.Forms.RadioButton rdoHansya1;
	private System.Windows.Forms.Label lblHansya1;
	public System.Windows.Forms.TextBox txtHansya1;
	public System.Windows.Forms.RadioButton rdoHansya2;
	private System.Windows.Forms.Label lblHansya2;
	public System.Windows.Forms.TextBox txtHansya2;
	public System.Windows.Forms.RadioButton rdoHansya3;
	private System.Windows.Forms.Label lblHansya3;
	public System.Windows.Forms.TextBox txtHansya3;
	public System.Windows.Forms.RadioButton rdoHansya4;
	private System.Windows.Forms.Label lblHansya4;
	public System.Windows.Forms.TextBox txtHansya4;
	public System.Windows.Forms.RadioButton rdoHansya5;
	private System.Windows.Forms.Label lblHansya5;
	public System.Windows.Forms.TextBox txtHansya5;
	public System.Windows.Forms.RadioButton rdoHansya6;
	private System.Windows.Forms.Label lblHansya6;
	public System.Windows.Forms.TextBox txtHansya6;
	public System.Windows.Forms.RadioButton rdoHansya7;
	private System.Windows.Forms.Label lblHansya7;
	public System.Windows.Forms.TextBox txtHansya7;
	public System.Windows.Forms.RadioButton rdoHansya8;
	private System.Windows.Forms.Label lblHansya8;
	public System.Windows.Forms.TextBox txtHansya8;
	public System.Windows.Forms.RadioButton rdoHansya9;
	private System.Windows.Forms.Label lblHansya9;
	public System.Windows.Forms.TextBox txtHansya9;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
