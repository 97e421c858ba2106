namespace Ene_Win;

partial class ContrDlg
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
		this.lblKdh = new System.Windows.Forms.Label();
		this.txtZ1 = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.txtZ2 = new System.Windows.Forms.TextBox();
		this.lblCal = new System.Windows.Forms.Label();
		this.lblAFrom = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.lblATo = new System.Windows.Forms.Label();
		this.lblExt = new System.Windows.Forms.Label();
		this.lblEFrom = new System.Windows.Forms.Label();
		this.lblExt2 = new System.Windows.Forms.Label();
		this.lblETo = new System.Windows.Forms.Label();
		this.lblCol = new System.Windows.Forms.Label();
		this.txtClrR1 = new System.Windows.Forms.TextBox();
		this.lblCol2 = new System.Windows.Forms.Label();
		this.txtClrR2 = new System.Windows.Forms.TextBox();
		this.picCalCTypeL = new System.Windows.Forms.PictureBox();
		this.lblPit = new System.Windows.Forms.Label();
		this.txtPitch = new System.Windows.Forms.TextBox();
		this.lblEls = new System.Windows.Forms.Label();
		this.txtElse = new System.Windows.Forms.TextBox();
		this.btnAdd = new System.Windows.Forms.Button();
		this.lstEList = new System.Windows.Forms.ListBox();
		this.btnDel = new System.Windows.Forms.Button();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.picCalCTypeL)).BeginInit();
		this.SuspendLayout();
		//
		// lblKdh
		//
		this.lblKdh.AutoSize = true;
		this.lblKdh.Location = new System.Drawing.Point(12, 15);
		this.lblKdh.Name = "lblKdh";
		this.lblKdh.Size = new System.Drawing.Size(110, 12);
		this.lblKdh.TabIndex = 0;
		this.lblKdh.Text = "表示範囲";
		//
		// txtZ1
		//
		this.txtZ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtZ1.Location = new System.Drawing.Point(130, 12);
		this.txtZ1.Name = "txtZ1";
		this.txtZ1.Size = new System.Drawing.Size(80, 19);
		this.txtZ1.TabIndex = 1;
		this.txtZ1.Text = "0.00";
		//
		// label1
		//
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(216, 15);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(17, 12);
		this.label1.TabIndex = 2;
		this.label1.Text = "～";
		//
		// txtZ2
		//
		this.txtZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtZ2.Location = new System.Drawing.Point(236, 12);
		this.txtZ2.Name = "txtZ2";
		this.txtZ2.Size = new System.Drawing.Size(80, 19);
		this.txtZ2.TabIndex = 3;
		this.txtZ2.Text = "0.00";
		//
		// lblCal
		//
		this.lblCal.AutoSize = true;
		this.lblCal.Location = new System.Drawing.Point(12, 40);
		this.lblCal.Name = "lblCal";
		this.lblCal.Size = new System.Drawing.Size(110, 12);
		this.lblCal.TabIndex = 4;
		this.lblCal.Text = "計算範囲";
		//
		// lblAFrom
		//
		this.lblAFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lblAFrom.Location = new System.Drawing.Point(130, 40);
		this.lblAFrom.Name = "lblAFrom";
		this.lblAFrom.Size = new System.Drawing.Size(80, 12);
		this.lblAFrom.TabIndex = 5;
		this.lblAFrom.Text = "0.00";
		//
		// label2
		//
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(216, 40);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(17, 12);
		this.label2.TabIndex = 6;
		this.label2.Text = "～";
		//
		// lblATo
		//
		this.lblATo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lblATo.Location = new System.Drawing.Point(236, 40);
		this.lblATo.Name = "lblATo";
		this.lblATo.Size = new System.Drawing.Size(80, 12);
		this.lblATo.TabIndex = 7;
		this.lblATo.Text = "0.00";
		//
		// lblExt
		//
		this.lblExt.AutoSize = true;
		this.lblExt.Location = new System.Drawing.Point(12, 65);
		this.lblExt.Name = "lblExt";
		this.lblExt.Size = new System.Drawing.Size(110, 12);
		this.lblExt.TabIndex = 8;
		this.lblExt.Text = "コンター範囲";
		//
		// lblEFrom
		//
		this.lblEFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lblEFrom.Location = new System.Drawing.Point(130, 65);
		this.lblEFrom.Name = "lblEFrom";
		this.lblEFrom.Size = new System.Drawing.Size(80, 12);
		this.lblEFrom.TabIndex = 9;
		this.lblEFrom.Text = "0.00";
		//
		// lblExt2
		//
		this.lblExt2.AutoSize = true;
		this.lblExt2.Location = new System.Drawing.Point(216, 65);
		this.lblExt2.Name = "lblExt2";
		this.lblExt2.Size = new System.Drawing.Size(17, 12);
		this.lblExt2.TabIndex = 10;
		this.lblExt2.Text = "～";
		//
		// lblETo
		//
		this.lblETo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lblETo.Location = new System.Drawing.Point(236, 65);
		this.lblETo.Name = "lblETo";
		this.lblETo.Size = new System.Drawing.Size(80, 12);
		this.lblETo.TabIndex = 11;
		this.lblETo.Text = "0.00";
		//
		// lblCol
		//
		this.lblCol.AutoSize = true;
		this.lblCol.Location = new System.Drawing.Point(12, 90);
		this.lblCol.Name = "lblCol";
		this.lblCol.Size = new System.Drawing.Size(110, 12);
		this.lblCol.TabIndex = 12;
		this.lblCol.Text = "色の範囲";
		//
		// txtClrR1
		//
		this.txtClrR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtClrR1.Location = new System.Drawing.Point(130, 87);
		this.txtClrR1.Name = "txtClrR1";
		this.txtClrR1.Size = new System.Drawing.Size(80, 19);
		this.txtClrR1.TabIndex = 13;
		this.txtClrR1.Text = "0.00";
		//
		// lblCol2
		//
		this.lblCol2.AutoSize = true;
		this.lblCol2.Location = new System.Drawing.Point(216, 90);
		this.lblCol2.Name = "lblCol2";
		this.lblCol2.Size = new System.Drawing.Size(17, 12);
		this.lblCol2.TabIndex = 14;
		this.lblCol2.Text = "～";
		//
		// txtClrR2
		//
		this.txtClrR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtClrR2.Location = new System.Drawing.Point(236, 87);
		this.txtClrR2.Name = "txtClrR2";
		this.txtClrR2.Size = new System.Drawing.Size(80, 19);
		this.txtClrR2.TabIndex = 15;
		this.txtClrR2.Text = "0.00";
		//
		// picCalCTypeL
		//
		this.picCalCTypeL.BackColor = System.Drawing.Color.White;
		this.picCalCTypeL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.picCalCTypeL.Location = new System.Drawing.Point(330, 12);
		this.picCalCTypeL.Name = "picCalCTypeL";
		this.picCalCTypeL.Size = new System.Drawing.Size(40, 94);
		this.picCalCTypeL.TabStop = false;
		//
		// lblPit
		//
		this.lblPit.AutoSize = true;
		this.lblPit.Location = new System.Drawing.Point(12, 115);
		this.lblPit.Name = "lblPit";
		this.lblPit.Size = new System.Drawing.Size(110, 12);
		this.lblPit.TabIndex = 17;
		this.lblPit.Text = "表示間隔";
		//
		// txtPitch
		//
		this.txtPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtPitch.Location = new System.Drawing.Point(130, 112);
		this.txtPitch.Name = "txtPitch";
		this.txtPitch.Size = new System.Drawing.Size(80, 19);
		this.txtPitch.TabIndex = 18;
		this.txtPitch.Text = "0.00";
		//
		// lblEls
		//
		this.lblEls.AutoSize = true;
		this.lblEls.Location = new System.Drawing.Point(12, 140);
		this.lblEls.Name = "lblEls";
		this.lblEls.Size = new System.Drawing.Size(110, 12);
		this.lblEls.TabIndex = 19;
		this.lblEls.Text = "任意表示";
		//
		// txtElse
		//
		this.txtElse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtElse.Location = new System.Drawing.Point(130, 137);
		this.txtElse.Name = "txtElse";
		this.txtElse.Size = new System.Drawing.Size(80, 19);
		this.txtElse.TabIndex = 20;
		this.txtElse.Text = "0.00";
		//
		// btnAdd
		//
		this.btnAdd.Location = new System.Drawing.Point(236, 135);
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.Size = new System.Drawing.Size(75, 23);
		this.btnAdd.TabIndex = 21;
		this.btnAdd.Text = "追加";
		this.btnAdd.UseVisualStyleBackColor = true;
		this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
		//
		// lstEList
		//
		this.lstEList.FormattingEnabled = true;
		this.lstEList.ItemHeight = 12;
		this.lstEList.Location = new System.Drawing.Point(130, 162);
		this.lstEList.Name = "lstEList";
		this.lstEList.Size = new System.Drawing.Size(80, 100);
		this.lstEList.TabIndex = 22;
		//
		// btnDel
		//
		this.btnDel.Location = new System.Drawing.Point(236, 162);
		this.btnDel.Name = "btnDel";
		this.btnDel.Size = new System.Drawing.Size(75, 23);
		this.btnDel.TabIndex = 23;
		this.btnDel.Text = "削除";
		this.btnDel.UseVisualStyleBackColor = true;
		this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(214, 275);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(75, 23);
		this.btnOk.TabIndex = 24;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(295, 275);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 25;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// ContrDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(384, 310);
		this.Controls.Add(this.lblKdh);
		this.Controls.Add(this.txtZ1);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.txtZ2);
		this.Controls.Add(this.lblCal);
		this.Controls.Add(this.lblAFrom);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.lblATo);
		this.Controls.Add(this.lblExt);
		this.Controls.Add(this.lblEFrom);
		this.Controls.Add(this.lblExt2);
		this.Controls.Add(this.lblETo);
		this.Controls.Add(this.lblCol);
		this.Controls.Add(this.txtClrR1);
		this.Controls.Add(this.lblCol2);
		this.Controls.Add(this.txtClrR2);
		this.Controls.Add(this.picCalCTypeL);
		this.Controls.Add(this.lblPit);
		this.Controls.Add(this.txtPitch);
		this.Controls.Add(this.lblEls);
		this.Controls.Add(this.txtElse);
		this.Controls.Add(this.btnAdd);
		this.Controls.Add(this.lstEList);
		this.Controls.Add(this.btnDel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ContrDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "コンター設定";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContrDlg_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.picCalCTypeL)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	public System.Windows.Forms.Label lblKdh;
	public System.Windows.Forms.TextBox txtZ1;
	private System.Windows.Forms.Label label1;
	public System.Windows.Forms.TextBox txtZ2;
	public System.Windows.Forms.Label lblCal;
	public System.Windows.Forms.Label lblAFrom;
	private System.Windows.Forms.Label label2;
	public System.Windows.Forms.Label lblATo;
	public System.Windows.Forms.Label lblExt;
	public System.Windows.Forms.Label lblEFrom;
	public System.Windows.Forms.Label lblExt2;
	public System.Windows.Forms.Label lblETo;
	public System.Windows.Forms.Label lblCol;
	public System.Windows.Forms.TextBox txtClrR1;
	public System.Windows.Forms.Label lblCol2;
	public System.Windows.Forms.TextBox txtClrR2;
	public System.Windows.Forms.PictureBox picCalCTypeL;
	public System.Windows.Forms.Label lblPit;
	public System.Windows.Forms.TextBox txtPitch;
	public System.Windows.Forms.Label lblEls;
	public System.Windows.Forms.TextBox txtElse;
	private System.Windows.Forms.Button btnAdd;
	public System.Windows.Forms.ListBox lstEList;
	private System.Windows.Forms.Button btnDel;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
