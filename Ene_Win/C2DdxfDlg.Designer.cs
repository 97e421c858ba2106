namespace Ene_Win;

partial class C2DdxfDlg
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
		this.lvwLayer = new System.Windows.Forms.ListView();
		this.colName = new System.Windows.Forms.ColumnHeader();
		this.colFlag = new System.Windows.Forms.ColumnHeader();
		this.colH = new System.Windows.Forms.ColumnHeader();
		this.lblFlag = new System.Windows.Forms.Label();
		this.cmbFlag = new System.Windows.Forms.ComboBox();
		this.lblLYh = new System.Windows.Forms.Label();
		this.txtLYh = new System.Windows.Forms.TextBox();
		this.lblOrgX = new System.Windows.Forms.Label();
		this.txtOrgX = new System.Windows.Forms.TextBox();
		this.lblOrgY = new System.Windows.Forms.Label();
		this.txtOrgY = new System.Windows.Forms.TextBox();
		this.lblScale = new System.Windows.Forms.Label();
		this.txtScale = new System.Windows.Forms.TextBox();
		this.lblH = new System.Windows.Forms.Label();
		this.txtH = new System.Windows.Forms.TextBox();
		this.lblHNote = new System.Windows.Forms.Label();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		//
		// lvwLayer
		//
		this.lvwLayer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colName,
			this.colFlag,
			this.colH});
		this.lvwLayer.FullRowSelect = true;
		this.lvwLayer.GridLines = true;
		this.lvwLayer.HideSelection = false;
		this.lvwLayer.Location = new System.Drawing.Point(10, 10);
		this.lvwLayer.MultiSelect = false;
		this.lvwLayer.Name = "lvwLayer";
		this.lvwLayer.Size = new System.Drawing.Size(340, 180);
		this.lvwLayer.TabIndex = 0;
		this.lvwLayer.UseCompatibleStateImageBehavior = false;
		this.lvwLayer.View = System.Windows.Forms.View.Details;
		this.lvwLayer.SelectedIndexChanged += new System.EventHandler(this.lvwLayer_SelectedIndexChanged);
		//
		// colName
		//
		this.colName.Text = "レイヤ名";
		this.colName.Width = 150;
		//
		// colFlag
		//
		this.colFlag.Text = "線種";
		this.colFlag.Width = 110;
		//
		// colH
		//
		this.colH.Text = "標高（ｍ）";
		this.colH.Width = 70;
		//
		// lblFlag
		//
		this.lblFlag.AutoSize = true;
		this.lblFlag.Location = new System.Drawing.Point(12, 201);
		this.lblFlag.Name = "lblFlag";
		this.lblFlag.Size = new System.Drawing.Size(29, 12);
		this.lblFlag.TabIndex = 1;
		this.lblFlag.Text = "線種";
		//
		// cmbFlag
		//
		this.cmbFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag.FormattingEnabled = true;
		this.cmbFlag.Items.AddRange(new object[] {
			"未定義線",
			"地形線",
			"水深線",
			"地形線（境界無効）"});
		this.cmbFlag.Location = new System.Drawing.Point(50, 198);
		this.cmbFlag.Name = "cmbFlag";
		this.cmbFlag.Size = new System.Drawing.Size(130, 20);
		this.cmbFlag.TabIndex = 2;
		this.cmbFlag.SelectedIndexChanged += new System.EventHandler(this.cmbFlag_SelectedIndexChanged);
		//
		// lblLYh
		//
		this.lblLYh.AutoSize = true;
		this.lblLYh.Location = new System.Drawing.Point(196, 201);
		this.lblLYh.Name = "lblLYh";
		this.lblLYh.Size = new System.Drawing.Size(59, 12);
		this.lblLYh.TabIndex = 3;
		this.lblLYh.Text = "標高（ｍ）";
		//
		// txtLYh
		//
		this.txtLYh.Location = new System.Drawing.Point(262, 198);
		this.txtLYh.Name = "txtLYh";
		this.txtLYh.Size = new System.Drawing.Size(88, 19);
		this.txtLYh.TabIndex = 4;
		this.txtLYh.Validating += new System.ComponentModel.CancelEventHandler(this.txtLYh_Validating);
		//
		// lblOrgX
		//
		this.lblOrgX.AutoSize = true;
		this.lblOrgX.Location = new System.Drawing.Point(12, 235);
		this.lblOrgX.Name = "lblOrgX";
		this.lblOrgX.Size = new System.Drawing.Size(70, 12);
		this.lblOrgX.TabIndex = 5;
		this.lblOrgX.Text = "原点 X（ｍ）";
		//
		// txtOrgX
		//
		this.txtOrgX.Location = new System.Drawing.Point(94, 232);
		this.txtOrgX.Name = "txtOrgX";
		this.txtOrgX.Size = new System.Drawing.Size(86, 19);
		this.txtOrgX.TabIndex = 6;
		this.txtOrgX.Text = "0.000";
		//
		// lblOrgY
		//
		this.lblOrgY.AutoSize = true;
		this.lblOrgY.Location = new System.Drawing.Point(196, 235);
		this.lblOrgY.Name = "lblOrgY";
		this.lblOrgY.Size = new System.Drawing.Size(70, 12);
		this.lblOrgY.TabIndex = 7;
		this.lblOrgY.Text = "原点 Y（ｍ）";
		//
		// txtOrgY
		//
		this.txtOrgY.Location = new System.Drawing.Point(272, 232);
		this.txtOrgY.Name = "txtOrgY";
		this.txtOrgY.Size = new System.Drawing.Size(78, 19);
		this.txtOrgY.TabIndex = 8;
		this.txtOrgY.Text = "0.000";
		//
		// lblScale
		//
		this.lblScale.AutoSize = true;
		this.lblScale.Location = new System.Drawing.Point(12, 261);
		this.lblScale.Name = "lblScale";
		this.lblScale.Size = new System.Drawing.Size(77, 12);
		this.lblScale.TabIndex = 9;
		this.lblScale.Text = "スケール係数";
		//
		// txtScale
		//
		this.txtScale.Location = new System.Drawing.Point(94, 258);
		this.txtScale.Name = "txtScale";
		this.txtScale.Size = new System.Drawing.Size(86, 19);
		this.txtScale.TabIndex = 10;
		this.txtScale.Text = "1";
		//
		// lblH
		//
		this.lblH.AutoSize = true;
		this.lblH.Location = new System.Drawing.Point(196, 261);
		this.lblH.Name = "lblH";
		this.lblH.Size = new System.Drawing.Size(80, 12);
		this.lblH.TabIndex = 11;
		this.lblH.Text = "基準高 H（ｍ）";
		//
		// txtH
		//
		this.txtH.Location = new System.Drawing.Point(282, 258);
		this.txtH.Name = "txtH";
		this.txtH.Size = new System.Drawing.Size(68, 19);
		this.txtH.TabIndex = 12;
		this.txtH.Text = "0.0";
		//
		// lblHNote
		//
		this.lblHNote.AutoSize = true;
		this.lblHNote.Location = new System.Drawing.Point(12, 285);
		this.lblHNote.Name = "lblHNote";
		this.lblHNote.Size = new System.Drawing.Size(170, 12);
		this.lblHNote.TabIndex = 13;
		this.lblHNote.Text = "※高さ ＝ H － レイヤの標高";
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(362, 10);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 20);
		this.btnOk.TabIndex = 14;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.CausesValidation = false;
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(362, 36);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 20);
		this.btnCancel.TabIndex = 15;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// C2DdxfDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(462, 306);
		this.Controls.Add(this.lvwLayer);
		this.Controls.Add(this.lblFlag);
		this.Controls.Add(this.cmbFlag);
		this.Controls.Add(this.lblLYh);
		this.Controls.Add(this.txtLYh);
		this.Controls.Add(this.lblOrgX);
		this.Controls.Add(this.txtOrgX);
		this.Controls.Add(this.lblOrgY);
		this.Controls.Add(this.txtOrgY);
		this.Controls.Add(this.lblScale);
		this.Controls.Add(this.txtScale);
		this.Controls.Add(this.lblH);
		this.Controls.Add(this.txtH);
		this.Controls.Add(this.lblHNote);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "C2DdxfDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "DXFファイルの読込み（レイヤ指定）";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.C2DdxfDlg_FormClosing);
		this.Load += new System.EventHandler(this.C2DdxfDlg_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.ListView lvwLayer;
	private System.Windows.Forms.ColumnHeader colName;
	private System.Windows.Forms.ColumnHeader colFlag;
	private System.Windows.Forms.ColumnHeader colH;
	private System.Windows.Forms.Label lblFlag;
	private System.Windows.Forms.ComboBox cmbFlag;
	private System.Windows.Forms.Label lblLYh;
	private System.Windows.Forms.TextBox txtLYh;
	private System.Windows.Forms.Label lblOrgX;
	public System.Windows.Forms.TextBox txtOrgX;
	private System.Windows.Forms.Label lblOrgY;
	public System.Windows.Forms.TextBox txtOrgY;
	private System.Windows.Forms.Label lblScale;
	public System.Windows.Forms.TextBox txtScale;
	private System.Windows.Forms.Label lblH;
	public System.Windows.Forms.TextBox txtH;
	private System.Windows.Forms.Label lblHNote;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
