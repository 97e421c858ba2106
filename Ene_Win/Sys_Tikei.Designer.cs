namespace Ene_Win;

partial class Sys_Tikei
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
		this.lblTikAngle = new System.Windows.Forms.Label();
		this.txtTikAngle = new System.Windows.Forms.TextBox();
		this.lblJihokuDeg = new System.Windows.Forms.Label();
		this.txtJihokuDeg = new System.Windows.Forms.TextBox();
		this.lblMouseGosa = new System.Windows.Forms.Label();
		this.txtMouseGosa = new System.Windows.Forms.TextBox();
		this.lblSLevel = new System.Windows.Forms.Label();
		this.txtSLevel = new System.Windows.Forms.TextBox();
		this.grpSansyutu = new System.Windows.Forms.GroupBox();
		this.lblHdrNo = new System.Windows.Forms.Label();
		this.lblHdrPenNo = new System.Windows.Forms.Label();
		this.lblHdrFlag = new System.Windows.Forms.Label();
		this.lblHdrName = new System.Windows.Forms.Label();
		this.lblHdrPointX = new System.Windows.Forms.Label();
		this.lblHdrPointY = new System.Windows.Forms.Label();
		this.lblNo0 = new System.Windows.Forms.Label();
		this.chkPenNo0 = new System.Windows.Forms.CheckBox();
		this.cmbFlag0 = new System.Windows.Forms.ComboBox();
		this.txtName0 = new System.Windows.Forms.TextBox();
		this.txtPointX0 = new System.Windows.Forms.TextBox();
		this.txtPointY0 = new System.Windows.Forms.TextBox();
		this.lblNo1 = new System.Windows.Forms.Label();
		this.chkPenNo1 = new System.Windows.Forms.CheckBox();
		this.cmbFlag1 = new System.Windows.Forms.ComboBox();
		this.txtName1 = new System.Windows.Forms.TextBox();
		this.txtPointX1 = new System.Windows.Forms.TextBox();
		this.txtPointY1 = new System.Windows.Forms.TextBox();
		this.lblNo2 = new System.Windows.Forms.Label();
		this.chkPenNo2 = new System.Windows.Forms.CheckBox();
		this.cmbFlag2 = new System.Windows.Forms.ComboBox();
		this.txtName2 = new System.Windows.Forms.TextBox();
		this.txtPointX2 = new System.Windows.Forms.TextBox();
		this.txtPointY2 = new System.Windows.Forms.TextBox();
		this.lblNo3 = new System.Windows.Forms.Label();
		this.chkPenNo3 = new System.Windows.Forms.CheckBox();
		this.cmbFlag3 = new System.Windows.Forms.ComboBox();
		this.txtName3 = new System.Windows.Forms.TextBox();
		this.txtPointX3 = new System.Windows.Forms.TextBox();
		this.txtPointY3 = new System.Windows.Forms.TextBox();
		this.lblNo4 = new System.Windows.Forms.Label();
		this.chkPenNo4 = new System.Windows.Forms.CheckBox();
		this.cmbFlag4 = new System.Windows.Forms.ComboBox();
		this.txtName4 = new System.Windows.Forms.TextBox();
		this.txtPointX4 = new System.Windows.Forms.TextBox();
		this.txtPointY4 = new System.Windows.Forms.TextBox();
		this.lblNo5 = new System.Windows.Forms.Label();
		this.chkPenNo5 = new System.Windows.Forms.CheckBox();
		this.cmbFlag5 = new System.Windows.Forms.ComboBox();
		this.txtName5 = new System.Windows.Forms.TextBox();
		this.txtPointX5 = new System.Windows.Forms.TextBox();
		this.txtPointY5 = new System.Windows.Forms.TextBox();
		this.lblNo6 = new System.Windows.Forms.Label();
		this.chkPenNo6 = new System.Windows.Forms.CheckBox();
		this.cmbFlag6 = new System.Windows.Forms.ComboBox();
		this.txtName6 = new System.Windows.Forms.TextBox();
		this.txtPointX6 = new System.Windows.Forms.TextBox();
		this.txtPointY6 = new System.Windows.Forms.TextBox();
		this.lblNo7 = new System.Windows.Forms.Label();
		this.chkPenNo7 = new System.Windows.Forms.CheckBox();
		this.cmbFlag7 = new System.Windows.Forms.ComboBox();
		this.txtName7 = new System.Windows.Forms.TextBox();
		this.txtPointX7 = new System.Windows.Forms.TextBox();
		this.txtPointY7 = new System.Windows.Forms.TextBox();
		this.lblNo8 = new System.Windows.Forms.Label();
		this.chkPenNo8 = new System.Windows.Forms.CheckBox();
		this.cmbFlag8 = new System.Windows.Forms.ComboBox();
		this.txtName8 = new System.Windows.Forms.TextBox();
		this.txtPointX8 = new System.Windows.Forms.TextBox();
		this.txtPointY8 = new System.Windows.Forms.TextBox();
		this.lblNo9 = new System.Windows.Forms.Label();
		this.chkPenNo9 = new System.Windows.Forms.CheckBox();
		this.cmbFlag9 = new System.Windows.Forms.ComboBox();
		this.txtName9 = new System.Windows.Forms.TextBox();
		this.txtPointX9 = new System.Windows.Forms.TextBox();
		this.txtPointY9 = new System.Windows.Forms.TextBox();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.grpSansyutu.SuspendLayout();
		this.SuspendLayout();
		//
		// lblTikAngle
		//
		this.lblTikAngle.AutoSize = true;
		this.lblTikAngle.Location = new System.Drawing.Point(12, 15);
		this.lblTikAngle.Name = "lblTikAngle";
		this.lblTikAngle.Size = new System.Drawing.Size(95, 12);
		this.lblTikAngle.TabIndex = 0;
		this.lblTikAngle.Text = "画面回転角（度）";
		//
		// txtTikAngle
		//
		this.txtTikAngle.Location = new System.Drawing.Point(170, 12);
		this.txtTikAngle.Name = "txtTikAngle";
		this.txtTikAngle.Size = new System.Drawing.Size(80, 19);
		this.txtTikAngle.TabIndex = 1;
		this.txtTikAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblJihokuDeg
		//
		this.lblJihokuDeg.AutoSize = true;
		this.lblJihokuDeg.Location = new System.Drawing.Point(12, 40);
		this.lblJihokuDeg.Name = "lblJihokuDeg";
		this.lblJihokuDeg.Size = new System.Drawing.Size(83, 12);
		this.lblJihokuDeg.TabIndex = 2;
		this.lblJihokuDeg.Text = "磁北偏角（度）";
		//
		// txtJihokuDeg
		//
		this.txtJihokuDeg.Location = new System.Drawing.Point(170, 37);
		this.txtJihokuDeg.Name = "txtJihokuDeg";
		this.txtJihokuDeg.Size = new System.Drawing.Size(80, 19);
		this.txtJihokuDeg.TabIndex = 3;
		this.txtJihokuDeg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblMouseGosa
		//
		this.lblMouseGosa.AutoSize = true;
		this.lblMouseGosa.Location = new System.Drawing.Point(12, 65);
		this.lblMouseGosa.Name = "lblMouseGosa";
		this.lblMouseGosa.Size = new System.Drawing.Size(149, 12);
		this.lblMouseGosa.TabIndex = 4;
		this.lblMouseGosa.Text = "マウス選択誤差（ドット）";
		//
		// txtMouseGosa
		//
		this.txtMouseGosa.Location = new System.Drawing.Point(170, 62);
		this.txtMouseGosa.Name = "txtMouseGosa";
		this.txtMouseGosa.Size = new System.Drawing.Size(80, 19);
		this.txtMouseGosa.TabIndex = 5;
		this.txtMouseGosa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblSLevel
		//
		this.lblSLevel.AutoSize = true;
		this.lblSLevel.Location = new System.Drawing.Point(12, 90);
		this.lblSLevel.Name = "lblSLevel";
		this.lblSLevel.Size = new System.Drawing.Size(119, 12);
		this.lblSLevel.TabIndex = 6;
		this.lblSLevel.Text = "陸域判定地盤高（ｍ）";
		//
		// txtSLevel
		//
		this.txtSLevel.Location = new System.Drawing.Point(170, 87);
		this.txtSLevel.Name = "txtSLevel";
		this.txtSLevel.Size = new System.Drawing.Size(80, 19);
		this.txtSLevel.TabIndex = 7;
		this.txtSLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// grpSansyutu
		//
		this.grpSansyutu.Controls.Add(this.lblHdrNo);
		this.grpSansyutu.Controls.Add(this.lblHdrPenNo);
		this.grpSansyutu.Controls.Add(this.lblHdrFlag);
		this.grpSansyutu.Controls.Add(this.lblHdrName);
		this.grpSansyutu.Controls.Add(this.lblHdrPointX);
		this.grpSansyutu.Controls.Add(this.lblHdrPointY);
		this.grpSansyutu.Controls.Add(this.lblNo0);
		this.grpSansyutu.Controls.Add(this.chkPenNo0);
		this.grpSansyutu.Controls.Add(this.cmbFlag0);
		this.grpSansyutu.Controls.Add(this.txtName0);
		this.grpSansyutu.Controls.Add(this.txtPointX0);
		this.grpSansyutu.Controls.Add(this.txtPointY0);
		this.grpSansyutu.Controls.Add(this.lblNo1);
		this.grpSansyutu.Controls.Add(this.chkPenNo1);
		this.grpSansyutu.Controls.Add(this.cmbFlag1);
		this.grpSansyutu.Controls.Add(this.txtName1);
		this.grpSansyutu.Controls.Add(this.txtPointX1);
		this.grpSansyutu.Controls.Add(this.txtPointY1);
		this.grpSansyutu.Controls.Add(this.lblNo2);
		this.grpSansyutu.Controls.Add(this.chkPenNo2);
		this.grpSansyutu.Controls.Add(this.cmbFlag2);
		this.grpSansyutu.Controls.Add(this.txtName2);
		this.grpSansyutu.Controls.Add(this.txtPointX2);
		this.grpSansyutu.Controls.Add(this.txtPointY2);
		this.grpSansyutu.Controls.Add(this.lblNo3);
		this.grpSansyutu.Controls.Add(this.chkPenNo3);
		this.grpSansyutu.Controls.Add(this.cmbFlag3);
		this.grpSansyutu.Controls.Add(this.txtName3);
		this.grpSansyutu.Controls.Add(this.txtPointX3);
		this.grpSansyutu.Controls.Add(this.txtPointY3);
		this.grpSansyutu.Controls.Add(this.lblNo4);
		this.grpSansyutu.Controls.Add(this.chkPenNo4);
		this.grpSansyutu.Controls.Add(this.cmbFlag4);
		this.grpSansyutu.Controls.Add(this.txtName4);
		this.grpSansyutu.Controls.Add(this.txtPointX4);
		this.grpSansyutu.Controls.Add(this.txtPointY4);
		this.grpSansyutu.Controls.Add(this.lblNo5);
		this.grpSansyutu.Controls.Add(this.chkPenNo5);
		this.grpSansyutu.Controls.Add(this.cmbFlag5);
		this.grpSansyutu.Controls.Add(this.txtName5);
		this.grpSansyutu.Controls.Add(this.txtPointX5);
		this.grpSansyutu.Controls.Add(this.txtPointY5);
		this.grpSansyutu.Controls.Add(this.lblNo6);
		this.grpSansyutu.Controls.Add(this.chkPenNo6);
		this.grpSansyutu.Controls.Add(this.cmbFlag6);
		this.grpSansyutu.Controls.Add(this.txtName6);
		this.grpSansyutu.Controls.Add(this.txtPointX6);
		this.grpSansyutu.Controls.Add(this.txtPointY6);
		this.grpSansyutu.Controls.Add(this.lblNo7);
		this.grpSansyutu.Controls.Add(this.chkPenNo7);
		this.grpSansyutu.Controls.Add(this.cmbFlag7);
		this.grpSansyutu.Controls.Add(this.txtName7);
		this.grpSansyutu.Controls.Add(this.txtPointX7);
		this.grpSansyutu.Controls.Add(this.txtPointY7);
		this.grpSansyutu.Controls.Add(this.lblNo8);
		this.grpSansyutu.Controls.Add(this.chkPenNo8);
		this.grpSansyutu.Controls.Add(this.cmbFlag8);
		this.grpSansyutu.Controls.Add(this.txtName8);
		this.grpSansyutu.Controls.Add(this.txtPointX8);
		this.grpSansyutu.Controls.Add(this.txtPointY8);
		this.grpSansyutu.Controls.Add(this.lblNo9);
		this.grpSansyutu.Controls.Add(this.chkPenNo9);
		this.grpSansyutu.Controls.Add(this.cmbFlag9);
		this.grpSansyutu.Controls.Add(this.txtName9);
		this.grpSansyutu.Controls.Add(this.txtPointX9);
		this.grpSansyutu.Controls.Add(this.txtPointY9);
		this.grpSansyutu.Location = new System.Drawing.Point(12, 118);
		this.grpSansyutu.Name = "grpSansyutu";
		this.grpSansyutu.Size = new System.Drawing.Size(525, 300);
		this.grpSansyutu.TabIndex = 8;
		this.grpSansyutu.TabStop = false;
		this.grpSansyutu.Text = "算出点";
		//
		// lblHdrNo
		//
		this.lblHdrNo.AutoSize = true;
		this.lblHdrNo.Location = new System.Drawing.Point(10, 20);
		this.lblHdrNo.Name = "lblHdrNo";
		this.lblHdrNo.Size = new System.Drawing.Size(23, 12);
		this.lblHdrNo.TabIndex = 0;
		this.lblHdrNo.Text = "No.";
		//
		// lblHdrPenNo
		//
		this.lblHdrPenNo.AutoSize = true;
		this.lblHdrPenNo.Location = new System.Drawing.Point(36, 20);
		this.lblHdrPenNo.Name = "lblHdrPenNo";
		this.lblHdrPenNo.Size = new System.Drawing.Size(29, 12);
		this.lblHdrPenNo.TabIndex = 1;
		this.lblHdrPenNo.Text = "使用";
		//
		// lblHdrFlag
		//
		this.lblHdrFlag.AutoSize = true;
		this.lblHdrFlag.Location = new System.Drawing.Point(70, 20);
		this.lblHdrFlag.Name = "lblHdrFlag";
		this.lblHdrFlag.Size = new System.Drawing.Size(29, 12);
		this.lblHdrFlag.TabIndex = 2;
		this.lblHdrFlag.Text = "種別";
		//
		// lblHdrName
		//
		this.lblHdrName.AutoSize = true;
		this.lblHdrName.Location = new System.Drawing.Point(190, 20);
		this.lblHdrName.Name = "lblHdrName";
		this.lblHdrName.Size = new System.Drawing.Size(29, 12);
		this.lblHdrName.TabIndex = 3;
		this.lblHdrName.Text = "名称";
		//
		// lblHdrPointX
		//
		this.lblHdrPointX.AutoSize = true;
		this.lblHdrPointX.Location = new System.Drawing.Point(320, 20);
		this.lblHdrPointX.Name = "lblHdrPointX";
		this.lblHdrPointX.Size = new System.Drawing.Size(71, 12);
		this.lblHdrPointX.TabIndex = 4;
		this.lblHdrPointX.Text = "Ｘ座標（ｍ）";
		//
		// lblHdrPointY
		//
		this.lblHdrPointY.AutoSize = true;
		this.lblHdrPointY.Location = new System.Drawing.Point(420, 20);
		this.lblHdrPointY.Name = "lblHdrPointY";
		this.lblHdrPointY.Size = new System.Drawing.Size(71, 12);
		this.lblHdrPointY.TabIndex = 5;
		this.lblHdrPointY.Text = "Ｙ座標（ｍ）";
		//
		// lblNo0
		//
		this.lblNo0.AutoSize = true;
		this.lblNo0.Location = new System.Drawing.Point(12, 43);
		this.lblNo0.Name = "lblNo0";
		this.lblNo0.Size = new System.Drawing.Size(11, 12);
		this.lblNo0.TabIndex = 6;
		this.lblNo0.Text = "1";
		//
		// chkPenNo0
		//
		this.chkPenNo0.AutoSize = true;
		this.chkPenNo0.Location = new System.Drawing.Point(42, 43);
		this.chkPenNo0.Name = "chkPenNo0";
		this.chkPenNo0.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo0.TabIndex = 7;
		this.chkPenNo0.UseVisualStyleBackColor = true;
		//
		// cmbFlag0
		//
		this.cmbFlag0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag0.FormattingEnabled = true;
		this.cmbFlag0.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag0.Location = new System.Drawing.Point(70, 40);
		this.cmbFlag0.Name = "cmbFlag0";
		this.cmbFlag0.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag0.TabIndex = 8;
		//
		// txtName0
		//
		this.txtName0.Location = new System.Drawing.Point(190, 40);
		this.txtName0.Name = "txtName0";
		this.txtName0.Size = new System.Drawing.Size(120, 19);
		this.txtName0.TabIndex = 9;
		//
		// txtPointX0
		//
		this.txtPointX0.Location = new System.Drawing.Point(320, 40);
		this.txtPointX0.Name = "txtPointX0";
		this.txtPointX0.Size = new System.Drawing.Size(90, 19);
		this.txtPointX0.TabIndex = 10;
		this.txtPointX0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY0
		//
		this.txtPointY0.Location = new System.Drawing.Point(420, 40);
		this.txtPointY0.Name = "txtPointY0";
		this.txtPointY0.Size = new System.Drawing.Size(90, 19);
		this.txtPointY0.TabIndex = 11;
		this.txtPointY0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo1
		//
		this.lblNo1.AutoSize = true;
		this.lblNo1.Location = new System.Drawing.Point(12, 68);
		this.lblNo1.Name = "lblNo1";
		this.lblNo1.Size = new System.Drawing.Size(11, 12);
		this.lblNo1.TabIndex = 12;
		this.lblNo1.Text = "2";
		//
		// chkPenNo1
		//
		this.chkPenNo1.AutoSize = true;
		this.chkPenNo1.Location = new System.Drawing.Point(42, 68);
		this.chkPenNo1.Name = "chkPenNo1";
		this.chkPenNo1.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo1.TabIndex = 13;
		this.chkPenNo1.UseVisualStyleBackColor = true;
		//
		// cmbFlag1
		//
		this.cmbFlag1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag1.FormattingEnabled = true;
		this.cmbFlag1.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag1.Location = new System.Drawing.Point(70, 65);
		this.cmbFlag1.Name = "cmbFlag1";
		this.cmbFlag1.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag1.TabIndex = 14;
		//
		// txtName1
		//
		this.txtName1.Location = new System.Drawing.Point(190, 65);
		this.txtName1.Name = "txtName1";
		this.txtName1.Size = new System.Drawing.Size(120, 19);
		this.txtName1.TabIndex = 15;
		//
		// txtPointX1
		//
		this.txtPointX1.Location = new System.Drawing.Point(320, 65);
		this.txtPointX1.Name = "txtPointX1";
		this.txtPointX1.Size = new System.Drawing.Size(90, 19);
		this.txtPointX1.TabIndex = 16;
		this.txtPointX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY1
		//
		this.txtPointY1.Location = new System.Drawing.Point(420, 65);
		this.txtPointY1.Name = "txtPointY1";
		this.txtPointY1.Size = new System.Drawing.Size(90, 19);
		this.txtPointY1.TabIndex = 17;
		this.txtPointY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo2
		//
		this.lblNo2.AutoSize = true;
		this.lblNo2.Location = new System.Drawing.Point(12, 93);
		this.lblNo2.Name = "lblNo2";
		this.lblNo2.Size = new System.Drawing.Size(11, 12);
		this.lblNo2.TabIndex = 18;
		this.lblNo2.Text = "3";
		//
		// chkPenNo2
		//
		this.chkPenNo2.AutoSize = true;
		this.chkPenNo2.Location = new System.Drawing.Point(42, 93);
		this.chkPenNo2.Name = "chkPenNo2";
		this.chkPenNo2.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo2.TabIndex = 19;
		this.chkPenNo2.UseVisualStyleBackColor = true;
		//
		// cmbFlag2
		//
		this.cmbFlag2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag2.FormattingEnabled = true;
		this.cmbFlag2.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag2.Location = new System.Drawing.Point(70, 90);
		this.cmbFlag2.Name = "cmbFlag2";
		this.cmbFlag2.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag2.TabIndex = 20;
		//
		// txtName2
		//
		this.txtName2.Location = new System.Drawing.Point(190, 90);
		this.txtName2.Name = "txtName2";
		this.txtName2.Size = new System.Drawing.Size(120, 19);
		this.txtName2.TabIndex = 21;
		//
		// txtPointX2
		//
		this.txtPointX2.Location = new System.Drawing.Point(320, 90);
		this.txtPointX2.Name = "txtPointX2";
		this.txtPointX2.Size = new System.Drawing.Size(90, 19);
		this.txtPointX2.TabIndex = 22;
		this.txtPointX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY2
		//
		this.txtPointY2.Location = new System.Drawing.Point(420, 90);
		this.txtPointY2.Name = "txtPointY2";
		this.txtPointY2.Size = new System.Drawing.Size(90, 19);
		this.txtPointY2.TabIndex = 23;
		this.txtPointY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo3
		//
		this.lblNo3.AutoSize = true;
		this.lblNo3.Location = new System.Drawing.Point(12, 118);
		this.lblNo3.Name = "lblNo3";
		this.lblNo3.Size = new System.Drawing.Size(11, 12);
		this.lblNo3.TabIndex = 24;
		this.lblNo3.Text = "4";
		//
		// chkPenNo3
		//
		this.chkPenNo3.AutoSize = true;
		this.chkPenNo3.Location = new System.Drawing.Point(42, 118);
		this.chkPenNo3.Name = "chkPenNo3";
		this.chkPenNo3.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo3.TabIndex = 25;
		this.chkPenNo3.UseVisualStyleBackColor = true;
		//
		// cmbFlag3
		//
		this.cmbFlag3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag3.FormattingEnabled = true;
		this.cmbFlag3.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag3.Location = new System.Drawing.Point(70, 115);
		this.cmbFlag3.Name = "cmbFlag3";
		this.cmbFlag3.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag3.TabIndex = 26;
		//
		// txtName3
		//
		this.txtName3.Location = new System.Drawing.Point(190, 115);
		this.txtName3.Name = "txtName3";
		this.txtName3.Size = new System.Drawing.Size(120, 19);
		this.txtName3.TabIndex = 27;
		//
		// txtPointX3
		//
		this.txtPointX3.Location = new System.Drawing.Point(320, 115);
		this.txtPointX3.Name = "txtPointX3";
		this.txtPointX3.Size = new System.Drawing.Size(90, 19);
		this.txtPointX3.TabIndex = 28;
		this.txtPointX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY3
		//
		this.txtPointY3.Location = new System.Drawing.Point(420, 115);
		this.txtPointY3.Name = "txtPointY3";
		this.txtPointY3.Size = new System.Drawing.Size(90, 19);
		this.txtPointY3.TabIndex = 29;
		this.txtPointY3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo4
		//
		this.lblNo4.AutoSize = true;
		this.lblNo4.Location = new System.Drawing.Point(12, 143);
		this.lblNo4.Name = "lblNo4";
		this.lblNo4.Size = new System.Drawing.Size(11, 12);
		this.lblNo4.TabIndex = 30;
		this.lblNo4.Text = "5";
		//
		// chkPenNo4
		//
		this.chkPenNo4.AutoSize = true;
		this.chkPenNo4.Location = new System.Drawing.Point(42, 143);
		this.chkPenNo4.Name = "chkPenNo4";
		this.chkPenNo4.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo4.TabIndex = 31;
		this.chkPenNo4.UseVisualStyleBackColor = true;
		//
		// cmbFlag4
		//
		this.cmbFlag4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag4.FormattingEnabled = true;
		this.cmbFlag4.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag4.Location = new System.Drawing.Point(70, 140);
		this.cmbFlag4.Name = "cmbFlag4";
		this.cmbFlag4.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag4.TabIndex = 32;
		//
		// txtName4
		//
		this.txtName4.Location = new System.Drawing.Point(190, 140);
		this.txtName4.Name = "txtName4";
		this.txtName4.Size = new System.Drawing.Size(120, 19);
		this.txtName4.TabIndex = 33;
		//
		// txtPointX4
		//
		this.txtPointX4.Location = new System.Drawing.Point(320, 140);
		this.txtPointX4.Name = "txtPointX4";
		this.txtPointX4.Size = new System.Drawing.Size(90, 19);
		this.txtPointX4.TabIndex = 34;
		this.txtPointX4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY4
		//
		this.txtPointY4.Location = new System.Drawing.Point(420, 140);
		this.txtPointY4.Name = "txtPointY4";
		this.txtPointY4.Size = new System.Drawing.Size(90, 19);
		this.txtPointY4.TabIndex = 35;
		this.txtPointY4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo5
		//
		this.lblNo5.AutoSize = true;
		this.lblNo5.Location = new System.Drawing.Point(12, 168);
		this.lblNo5.Name = "lblNo5";
		this.lblNo5.Size = new System.Drawing.Size(11, 12);
		this.lblNo5.TabIndex = 36;
		this.lblNo5.Text = "6";
		//
		// chkPenNo5
		//
		this.chkPenNo5.AutoSize = true;
		this.chkPenNo5.Location = new System.Drawing.Point(42, 168);
		this.chkPenNo5.Name = "chkPenNo5";
		this.chkPenNo5.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo5.TabIndex = 37;
		this.chkPenNo5.UseVisualStyleBackColor = true;
		//
		// cmbFlag5
		//
		this.cmbFlag5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag5.FormattingEnabled = true;
		this.cmbFlag5.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag5.Location = new System.Drawing.Point(70, 165);
		this.cmbFlag5.Name = "cmbFlag5";
		this.cmbFlag5.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag5.TabIndex = 38;
		//
		// txtName5
		//
		this.txtName5.Location = new System.Drawing.Point(190, 165);
		this.txtName5.Name = "txtName5";
		this.txtName5.Size = new System.Drawing.Size(120, 19);
		this.txtName5.TabIndex = 39;
		//
		// txtPointX5
		//
		this.txtPointX5.Location = new System.Drawing.Point(320, 165);
		this.txtPointX5.Name = "txtPointX5";
		this.txtPointX5.Size = new System.Drawing.Size(90, 19);
		this.txtPointX5.TabIndex = 40;
		this.txtPointX5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY5
		//
		this.txtPointY5.Location = new System.Drawing.Point(420, 165);
		this.txtPointY5.Name = "txtPointY5";
		this.txtPointY5.Size = new System.Drawing.Size(90, 19);
		this.txtPointY5.TabIndex = 41;
		this.txtPointY5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo6
		//
		this.lblNo6.AutoSize = true;
		this.lblNo6.Location = new System.Drawing.Point(12, 193);
		this.lblNo6.Name = "lblNo6";
		this.lblNo6.Size = new System.Drawing.Size(11, 12);
		this.lblNo6.TabIndex = 42;
		this.lblNo6.Text = "7";
		//
		// chkPenNo6
		//
		this.chkPenNo6.AutoSize = true;
		this.chkPenNo6.Location = new System.Drawing.Point(42, 193);
		this.chkPenNo6.Name = "chkPenNo6";
		this.chkPenNo6.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo6.TabIndex = 43;
		this.chkPenNo6.UseVisualStyleBackColor = true;
		//
		// cmbFlag6
		//
		this.cmbFlag6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag6.FormattingEnabled = true;
		this.cmbFlag6.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag6.Location = new System.Drawing.Point(70, 190);
		this.cmbFlag6.Name = "cmbFlag6";
		this.cmbFlag6.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag6.TabIndex = 44;
		//
		// txtName6
		//
		this.txtName6.Location = new System.Drawing.Point(190, 190);
		this.txtName6.Name = "txtName6";
		this.txtName6.Size = new System.Drawing.Size(120, 19);
		this.txtName6.TabIndex = 45;
		//
		// txtPointX6
		//
		this.txtPointX6.Location = new System.Drawing.Point(320, 190);
		this.txtPointX6.Name = "txtPointX6";
		this.txtPointX6.Size = new System.Drawing.Size(90, 19);
		this.txtPointX6.TabIndex = 46;
		this.txtPointX6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY6
		//
		this.txtPointY6.Location = new System.Drawing.Point(420, 190);
		this.txtPointY6.Name = "txtPointY6";
		this.txtPointY6.Size = new System.Drawing.Size(90, 19);
		this.txtPointY6.TabIndex = 47;
		this.txtPointY6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo7
		//
		this.lblNo7.AutoSize = true;
		this.lblNo7.Location = new System.Drawing.Point(12, 218);
		this.lblNo7.Name = "lblNo7";
		this.lblNo7.Size = new System.Drawing.Size(11, 12);
		this.lblNo7.TabIndex = 48;
		this.lblNo7.Text = "8";
		//
		// chkPenNo7
		//
		this.chkPenNo7.AutoSize = true;
		this.chkPenNo7.Location = new System.Drawing.Point(42, 218);
		this.chkPenNo7.Name = "chkPenNo7";
		this.chkPenNo7.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo7.TabIndex = 49;
		this.chkPenNo7.UseVisualStyleBackColor = true;
		//
		// cmbFlag7
		//
		this.cmbFlag7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag7.FormattingEnabled = true;
		this.cmbFlag7.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag7.Location = new System.Drawing.Point(70, 215);
		this.cmbFlag7.Name = "cmbFlag7";
		this.cmbFlag7.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag7.TabIndex = 50;
		//
		// txtName7
		//
		this.txtName7.Location = new System.Drawing.Point(190, 215);
		this.txtName7.Name = "txtName7";
		this.txtName7.Size = new System.Drawing.Size(120, 19);
		this.txtName7.TabIndex = 51;
		//
		// txtPointX7
		//
		this.txtPointX7.Location = new System.Drawing.Point(320, 215);
		this.txtPointX7.Name = "txtPointX7";
		this.txtPointX7.Size = new System.Drawing.Size(90, 19);
		this.txtPointX7.TabIndex = 52;
		this.txtPointX7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY7
		//
		this.txtPointY7.Location = new System.Drawing.Point(420, 215);
		this.txtPointY7.Name = "txtPointY7";
		this.txtPointY7.Size = new System.Drawing.Size(90, 19);
		this.txtPointY7.TabIndex = 53;
		this.txtPointY7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo8
		//
		this.lblNo8.AutoSize = true;
		this.lblNo8.Location = new System.Drawing.Point(12, 243);
		this.lblNo8.Name = "lblNo8";
		this.lblNo8.Size = new System.Drawing.Size(11, 12);
		this.lblNo8.TabIndex = 54;
		this.lblNo8.Text = "9";
		//
		// chkPenNo8
		//
		this.chkPenNo8.AutoSize = true;
		this.chkPenNo8.Location = new System.Drawing.Point(42, 243);
		this.chkPenNo8.Name = "chkPenNo8";
		this.chkPenNo8.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo8.TabIndex = 55;
		this.chkPenNo8.UseVisualStyleBackColor = true;
		//
		// cmbFlag8
		//
		this.cmbFlag8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag8.FormattingEnabled = true;
		this.cmbFlag8.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag8.Location = new System.Drawing.Point(70, 240);
		this.cmbFlag8.Name = "cmbFlag8";
		this.cmbFlag8.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag8.TabIndex = 56;
		//
		// txtName8
		//
		this.txtName8.Location = new System.Drawing.Point(190, 240);
		this.txtName8.Name = "txtName8";
		this.txtName8.Size = new System.Drawing.Size(120, 19);
		this.txtName8.TabIndex = 57;
		//
		// txtPointX8
		//
		this.txtPointX8.Location = new System.Drawing.Point(320, 240);
		this.txtPointX8.Name = "txtPointX8";
		this.txtPointX8.Size = new System.Drawing.Size(90, 19);
		this.txtPointX8.TabIndex = 58;
		this.txtPointX8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY8
		//
		this.txtPointY8.Location = new System.Drawing.Point(420, 240);
		this.txtPointY8.Name = "txtPointY8";
		this.txtPointY8.Size = new System.Drawing.Size(90, 19);
		this.txtPointY8.TabIndex = 59;
		this.txtPointY8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lblNo9
		//
		this.lblNo9.AutoSize = true;
		this.lblNo9.Location = new System.Drawing.Point(12, 268);
		this.lblNo9.Name = "lblNo9";
		this.lblNo9.Size = new System.Drawing.Size(11, 12);
		this.lblNo9.TabIndex = 60;
		this.lblNo9.Text = "10";
		//
		// chkPenNo9
		//
		this.chkPenNo9.AutoSize = true;
		this.chkPenNo9.Location = new System.Drawing.Point(42, 268);
		this.chkPenNo9.Name = "chkPenNo9";
		this.chkPenNo9.Size = new System.Drawing.Size(15, 14);
		this.chkPenNo9.TabIndex = 61;
		this.chkPenNo9.UseVisualStyleBackColor = true;
		//
		// cmbFlag9
		//
		this.cmbFlag9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbFlag9.FormattingEnabled = true;
		this.cmbFlag9.Items.AddRange(new object[] { "波浪算出", "点表示のみ", "準沖波(1点のみ)" });
		this.cmbFlag9.Location = new System.Drawing.Point(70, 265);
		this.cmbFlag9.Name = "cmbFlag9";
		this.cmbFlag9.Size = new System.Drawing.Size(110, 20);
		this.cmbFlag9.TabIndex = 62;
		//
		// txtName9
		//
		this.txtName9.Location = new System.Drawing.Point(190, 265);
		this.txtName9.Name = "txtName9";
		this.txtName9.Size = new System.Drawing.Size(120, 19);
		this.txtName9.TabIndex = 63;
		//
		// txtPointX9
		//
		this.txtPointX9.Location = new System.Drawing.Point(320, 265);
		this.txtPointX9.Name = "txtPointX9";
		this.txtPointX9.Size = new System.Drawing.Size(90, 19);
		this.txtPointX9.TabIndex = 64;
		this.txtPointX9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txtPointY9
		//
		this.txtPointY9.Location = new System.Drawing.Point(420, 265);
		this.txtPointY9.Name = "txtPointY9";
		this.txtPointY9.Size = new System.Drawing.Size(90, 19);
		this.txtPointY9.TabIndex = 65;
		this.txtPointY9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(457, 12);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(80, 23);
		this.btnOk.TabIndex = 9;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(457, 39);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 23);
		this.btnCancel.TabIndex = 10;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// Sys_Tikei
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(549, 430);
		this.Controls.Add(this.lblTikAngle);
		this.Controls.Add(this.txtTikAngle);
		this.Controls.Add(this.lblJihokuDeg);
		this.Controls.Add(this.txtJihokuDeg);
		this.Controls.Add(this.lblMouseGosa);
		this.Controls.Add(this.txtMouseGosa);
		this.Controls.Add(this.lblSLevel);
		this.Controls.Add(this.txtSLevel);
		this.Controls.Add(this.grpSansyutu);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Sys_Tikei";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "条件";
		this.grpSansyutu.ResumeLayout(false);
		this.grpSansyutu.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label lblTikAngle;
	public System.Windows.Forms.TextBox txtTikAngle;
	private System.Windows.Forms.Label lblJihokuDeg;
	public System.Windows.Forms.TextBox txtJihokuDeg;
	private System.Windows.Forms.Label lblMouseGosa;
	public System.Windows.Forms.TextBox txtMouseGosa;
	private System.Windows.Forms.Label lblSLevel;
	public System.Windows.Forms.TextBox txtSLevel;
	private System.Windows.Forms.GroupBox grpSansyutu;
	private System.Windows.Forms.Label lblHdrNo;
	private System.Windows.Forms.Label lblHdrPenNo;
	private System.Windows.Forms.Label lblHdrFlag;
	private System.Windows.Forms.Label lblHdrName;
	private System.Windows.Forms.Label lblHdrPointX;
	private System.Windows.Forms.Label lblHdrPointY;
	private System.Windows.Forms.Label lblNo0;
	public System.Windows.Forms.CheckBox chkPenNo0;
	public System.Windows.Forms.ComboBox cmbFlag0;
	public System.Windows.Forms.TextBox txtName0;
	public System.Windows.Forms.TextBox txtPointX0;
	public System.Windows.Forms.TextBox txtPointY0;
	private System.Windows.Forms.Label lblNo1;
	public System.Windows.Forms.CheckBox chkPenNo1;
	public System.Windows.Forms.ComboBox cmbFlag1;
	public System.Windows.Forms.TextBox txtName1;
	public System.Windows.Forms.TextBox txtPointX1;
	public System.Windows.Forms.TextBox txtPointY1;
	private System.Windows.Forms.Label lblNo2;
	public System.Windows.Forms.CheckBox chkPenNo2;
	public System.Windows.Forms.ComboBox cmbFlag2;
	public System.Windows.Forms.TextBox txtName2;
	public System.Windows.Forms.TextBox txtPointX2;
	public System.Windows.Forms.TextBox txtPointY2;
	private System.Windows.Forms.Label lblNo3;
	public System.Windows.Forms.CheckBox chkPenNo3;
	public System.Windows.Forms.ComboBox cmbFlag3;
	public System.Windows.Forms.TextBox txtName3;
	public System.Windows.Forms.TextBox txtPointX3;
	public System.Windows.Forms.TextBox txtPointY3;
	private System.Windows.Forms.Label lblNo4;
	public System.Windows.Forms.CheckBox chkPenNo4;
	public System.Windows.Forms.ComboBox cmbFlag4;
	public System.Windows.Forms.TextBox txtName4;
	public System.Windows.Forms.TextBox txtPointX4;
	public System.Windows.Forms.TextBox txtPointY4;
	private System.Windows.Forms.Label lblNo5;
	public System.Windows.Forms.CheckBox chkPenNo5;
	public System.Windows.Forms.ComboBox cmbFlag5;
	public System.Windows.Forms.TextBox txtName5;
	public System.Windows.Forms.TextBox txtPointX5;
	public System.Windows.Forms.TextBox txtPointY5;
	private System.Windows.Forms.Label lblNo6;
	public System.Windows.Forms.CheckBox chkPenNo6;
	public System.Windows.Forms.ComboBox cmbFlag6;
	public System.Windows.Forms.TextBox txtName6;
	public System.Windows.Forms.TextBox txtPointX6;
	public System.Windows.Forms.TextBox txtPointY6;
	private System.Windows.Forms.Label lblNo7;
	public System.Windows.Forms.CheckBox chkPenNo7;
	public System.Windows.Forms.ComboBox cmbFlag7;
	public System.Windows.Forms.TextBox txtName7;
	public System.Windows.Forms.TextBox txtPointX7;
	public System.Windows.Forms.TextBox txtPointY7;
	private System.Windows.Forms.Label lblNo8;
	public System.Windows.Forms.CheckBox chkPenNo8;
	public System.Windows.Forms.ComboBox cmbFlag8;
	public System.Windows.Forms.TextBox txtName8;
	public System.Windows.Forms.TextBox txtPointX8;
	public System.Windows.Forms.TextBox txtPointY8;
	private System.Windows.Forms.Label lblNo9;
	public System.Windows.Forms.CheckBox chkPenNo9;
	public System.Windows.Forms.ComboBox cmbFlag9;
	public System.Windows.Forms.TextBox txtName9;
	public System.Windows.Forms.TextBox txtPointX9;
	public System.Windows.Forms.TextBox txtPointY9;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
}
