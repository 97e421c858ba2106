namespace Ene_Win;

partial class Hojyo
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
		this.grpLineShape = new System.Windows.Forms.GroupBox();
		this.rdoLineShape0 = new System.Windows.Forms.RadioButton();
		this.rdoLineShape1 = new System.Windows.Forms.RadioButton();
		this.rdoLineShape2 = new System.Windows.Forms.RadioButton();
		this.lblH1 = new System.Windows.Forms.Label();
		this.txtH1 = new System.Windows.Forms.TextBox();
		this.lblH2 = new System.Windows.Forms.Label();
		this.txtH2 = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.grpLineShape.SuspendLayout();
		this.SuspendLayout();
		//
		// grpLineShape
		//
		this.grpLineShape.Controls.Add(this.rdoLineShape0);
		this.grpLineShape.Controls.Add(this.rdoLineShape1);
		this.grpLineShape.Controls.Add(this.rdoLineShape2);
		this.grpLineShape.Location = new System.Drawing.Point(12, 8);
		this.grpLineShape.Name = "grpLineShape";
		this.grpLineShape.Size = new System.Drawing.Size(190, 92);
		this.grpLineShape.TabIndex = 0;
		this.grpLineShape.TabStop = false;
		this.grpLineShape.Text = "線の種別";
		//
		// rdoLineShape0
		//
		this.rdoLineShape0.AutoSize = true;
		this.rdoLineShape0.Location = new System.Drawing.Point(12, 20);
		this.rdoLineShape0.Name = "rdoLineShape0";
		this.rdoLineShape0.Size = new System.Drawing.Size(95, 16);
		this.rdoLineShape0.TabIndex = 0;
		this.rdoLineShape0.Text = "地盤高を指定";
		this.rdoLineShape0.UseVisualStyleBackColor = true;
		this.rdoLineShape0.TabStop = true;
		this.rdoLineShape0.Checked = true;
		//
		// rdoLineShape1
		//
		this.rdoLineShape1.AutoSize = true;
		this.rdoLineShape1.Location = new System.Drawing.Point(12, 43);
		this.rdoLineShape1.Name = "rdoLineShape1";
		this.rdoLineShape1.Size = new System.Drawing.Size(71, 16);
		this.rdoLineShape1.TabIndex = 1;
		this.rdoLineShape1.Text = "境界有効";
		this.rdoLineShape1.UseVisualStyleBackColor = true;
		//
		// rdoLineShape2
		//
		this.rdoLineShape2.AutoSize = true;
		this.rdoLineShape2.Location = new System.Drawing.Point(12, 66);
		this.rdoLineShape2.Name = "rdoLineShape2";
		this.rdoLineShape2.Size = new System.Drawing.Size(71, 16);
		this.rdoLineShape2.TabIndex = 2;
		this.rdoLineShape2.Text = "境界無効";
		this.rdoLineShape2.UseVisualStyleBackColor = true;
		//
		// lblH1
		//
		this.lblH1.AutoSize = true;
		this.lblH1.Location = new System.Drawing.Point(12, 114);
		this.lblH1.Name = "lblH1";
		this.lblH1.Size = new System.Drawing.Size(107, 12);
		this.lblH1.TabIndex = 1;
		this.lblH1.Text = "始点側地盤高（ｍ）";
		//
		// txtH1
		//
		this.txtH1.Location = new System.Drawing.Point(130, 111);
		this.txtH1.Name = "txtH1";
		this.txtH1.Size = new System.Drawing.Size(72, 19);
		this.txtH1.TabIndex = 2;
		this.txtH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblH2
		//
		this.lblH2.AutoSize = true;
		this.lblH2.Location = new System.Drawing.Point(12, 141);
		this.lblH2.Name = "lblH2";
		this.lblH2.Size = new System.Drawing.Size(107, 12);
		this.lblH2.TabIndex = 3;
		this.lblH2.Text = "終点側地盤高（ｍ）";
		//
		// txtH2
		//
		this.txtH2.Location = new System.Drawing.Point(130, 138);
		this.txtH2.Name = "txtH2";
		this.txtH2.Size = new System.Drawing.Size(72, 19);
		this.txtH2.TabIndex = 4;
		this.txtH2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(220, 12);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(80, 23);
		this.btnOk.TabIndex = 5;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(220, 39);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 23);
		this.btnCancel.TabIndex = 6;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// Hojyo
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(317, 176);
		this.Controls.Add(this.grpLineShape);
		this.Controls.Add(this.lblH1);
		this.Controls.Add(this.txtH1);
		this.Controls.Add(this.lblH2);
		this.Controls.Add(this.txtH2);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Hojyo";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "地形線・補助線の設定";
		this.Load += new System.EventHandler(this.Hojyo_Load);
		this.grpLineShape.ResumeLayout(false);
		this.grpLineShape.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.GroupBox grpLineShape;
	public System.Windows.Forms.RadioButton rdoLineShape0;
	public System.Windows.Forms.RadioButton rdoLineShape1;
	public System.Windows.Forms.RadioButton rdoLineShape2;
	private System.Windows.Forms.Label lblH1;
	public System.Windows.Forms.TextBox txtH1;
	private System.Windows.Forms.Label lblH2;
	public System.Windows.Forms.TextBox txtH2;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
