namespace Ene_Win;

partial class TreeDialog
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
		this.lstFList = new System.Windows.Forms.ListBox();
		this.lblFName = new System.Windows.Forms.Label();
		this.txtFName = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lblProName
		//
		this.lblProName.AutoEllipsis = true;
		this.lblProName.Location = new System.Drawing.Point(12, 9);
		this.lblProName.Name = "lblProName";
		this.lblProName.Size = new System.Drawing.Size(340, 15);
		this.lblProName.TabIndex = 0;
		this.lblProName.Text = "プロジェクト";
		//
		// lstFList
		//
		this.lstFList.FormattingEnabled = true;
		this.lstFList.HorizontalScrollbar = true;
		this.lstFList.IntegralHeight = false;
		this.lstFList.Location = new System.Drawing.Point(12, 27);
		this.lstFList.Name = "lstFList";
		this.lstFList.Size = new System.Drawing.Size(340, 196);
		this.lstFList.TabIndex = 1;
		this.lstFList.SelectedIndexChanged += new System.EventHandler(this.lstFList_SelectedIndexChanged);
		this.lstFList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFList_MouseDoubleClick);
		//
		// lblFName
		//
		this.lblFName.AutoEllipsis = true;
		this.lblFName.Location = new System.Drawing.Point(12, 231);
		this.lblFName.Name = "lblFName";
		this.lblFName.Size = new System.Drawing.Size(340, 15);
		this.lblFName.TabIndex = 2;
		this.lblFName.Text = "ファイル名";
		//
		// txtFName
		//
		this.txtFName.Location = new System.Drawing.Point(12, 249);
		this.txtFName.Name = "txtFName";
		this.txtFName.Size = new System.Drawing.Size(340, 19);
		this.txtFName.TabIndex = 3;
		//
		// btnOk
		//
		this.btnOk.Location = new System.Drawing.Point(166, 278);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 23);
		this.btnOk.TabIndex = 4;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(262, 278);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 23);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// TreeDialog
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(364, 313);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.txtFName);
		this.Controls.Add(this.lblFName);
		this.Controls.Add(this.lstFList);
		this.Controls.Add(this.lblProName);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "TreeDialog";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "データの選択";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	public System.Windows.Forms.Label lblProName;
	public System.Windows.Forms.ListBox lstFList;
	public System.Windows.Forms.Label lblFName;
	public System.Windows.Forms.TextBox txtFName;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
