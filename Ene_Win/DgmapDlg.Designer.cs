namespace Ene_Win;

partial class DgmapDlg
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
		this.label29 = new System.Windows.Forms.Label();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnOk = new System.Windows.Forms.Button();
		this.lblMaxKDH = new System.Windows.Forms.Label();
		this.lblMinKDH = new System.Windows.Forms.Label();
		this.lblCal2 = new System.Windows.Forms.Label();
		this.lblCal1 = new System.Windows.Forms.Label();
		this.lblKDH2 = new System.Windows.Forms.Label();
		this.txtZ2 = new System.Windows.Forms.TextBox();
		this.txtZ1 = new System.Windows.Forms.TextBox();
		this.lblKDH1 = new System.Windows.Forms.Label();
		this.label21 = new System.Windows.Forms.Label();
		this.label19 = new System.Windows.Forms.Label();
		this.lblMPit0 = new System.Windows.Forms.Label();
		this.label18 = new System.Windows.Forms.Label();
		this.label17 = new System.Windows.Forms.Label();
		this.label15 = new System.Windows.Forms.Label();
		this.label14 = new System.Windows.Forms.Label();
		this.label12 = new System.Windows.Forms.Label();
		this.label13 = new System.Windows.Forms.Label();
		this.txtKijyunPY4 = new System.Windows.Forms.TextBox();
		this.txtKijyunPX4 = new System.Windows.Forms.TextBox();
		this.label10 = new System.Windows.Forms.Label();
		this.label11 = new System.Windows.Forms.Label();
		this.txtKijyunPY3 = new System.Windows.Forms.TextBox();
		this.txtKijyunPX3 = new System.Windows.Forms.TextBox();
		this.label8 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.txtKijyunPY2 = new System.Windows.Forms.TextBox();
		this.txtKijyunPX2 = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.txtKijyunPY1 = new System.Windows.Forms.TextBox();
		this.txtKijyunPX1 = new System.Windows.Forms.TextBox();
		this.label20 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.txtKijyunPY0 = new System.Windows.Forms.TextBox();
		this.txtKijyunPX0 = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label16 = new System.Windows.Forms.Label();
		this.txtPitch_T = new System.Windows.Forms.TextBox();
		this.txtPitch_Y = new System.Windows.Forms.TextBox();
		this.label23 = new System.Windows.Forms.Label();
		this.chkKijyunCopy = new System.Windows.Forms.CheckBox();
		this.SuspendLayout();
		//
		// label29
		//
		this.label29.Location = new System.Drawing.Point(320, 71);
		this.label29.Name = "label29";
		this.label29.Size = new System.Drawing.Size(115, 65);
		this.label29.TabIndex = 212;
		this.label29.Text = "※計算領域毎に設定\r\n\r\n領域外の座標を指定すると非表示となります。";
		//
		// btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(343, 223);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 20);
		this.btnCancel.TabIndex = 210;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		// btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(343, 197);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 20);
		this.btnOk.TabIndex = 209;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		// lblMaxKDH
		//
		this.lblMaxKDH.Location = new System.Drawing.Point(240, 226);
		this.lblMaxKDH.Name = "lblMaxKDH";
		this.lblMaxKDH.Size = new System.Drawing.Size(74, 19);
		this.lblMaxKDH.TabIndex = 207;
		this.lblMaxKDH.Text = "0.00";
		this.lblMaxKDH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblMinKDH
		//
		this.lblMinKDH.Location = new System.Drawing.Point(136, 226);
		this.lblMinKDH.Name = "lblMinKDH";
		this.lblMinKDH.Size = new System.Drawing.Size(74, 19);
		this.lblMinKDH.TabIndex = 206;
		this.lblMinKDH.Text = "0.00";
		this.lblMinKDH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// lblCal2
		//
		this.lblCal2.AutoSize = true;
		this.lblCal2.Location = new System.Drawing.Point(217, 229);
		this.lblCal2.Name = "lblCal2";
		this.lblCal2.Size = new System.Drawing.Size(17, 12);
		this.lblCal2.TabIndex = 205;
		this.lblCal2.Text = "～";
		//
		// lblCal1
		//
		this.lblCal1.AutoSize = true;
		this.lblCal1.Location = new System.Drawing.Point(10, 229);
		this.lblCal1.Name = "lblCal1";
		this.lblCal1.Size = new System.Drawing.Size(76, 12);
		this.lblCal1.TabIndex = 204;
		this.lblCal1.Text = "計算範囲（ｍ）";
		//
		// lblKDH2
		//
		this.lblKDH2.AutoSize = true;
		this.lblKDH2.Location = new System.Drawing.Point(217, 206);
		this.lblKDH2.Name = "lblKDH2";
		this.lblKDH2.Size = new System.Drawing.Size(17, 12);
		this.lblKDH2.TabIndex = 203;
		this.lblKDH2.Text = "～";
		//
		// txtZ2
		//
		this.txtZ2.Location = new System.Drawing.Point(240, 203);
		this.txtZ2.Name = "txtZ2";
		this.txtZ2.Size = new System.Drawing.Size(74, 19);
		this.txtZ2.TabIndex = 202;
		this.txtZ2.Text = "0.00";
		this.txtZ2.Validating += new System.ComponentModel.CancelEventHandler(this.txtZ1_Validating);
		//
		// txtZ1
		//
		this.txtZ1.Location = new System.Drawing.Point(136, 203);
		this.txtZ1.Name = "txtZ1";
		this.txtZ1.Size = new System.Drawing.Size(74, 19);
		this.txtZ1.TabIndex = 201;
		this.txtZ1.Text = "0.00";
		this.txtZ1.Validating += new System.ComponentModel.CancelEventHandler(this.txtZ1_Validating);
		//
		// lblKDH1
		//
		this.lblKDH1.AutoSize = true;
		this.lblKDH1.Location = new System.Drawing.Point(10, 206);
		this.lblKDH1.Name = "lblKDH1";
		this.lblKDH1.Size = new System.Drawing.Size(76, 12);
		this.lblKDH1.TabIndex = 214;
		this.lblKDH1.Text = "表示範囲（ｍ）";
		//
		// label21
		//
		this.label21.AutoSize = true;
		this.label21.Location = new System.Drawing.Point(320, 35);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(99, 12);
		this.label21.TabIndex = 199;
		this.label21.Text = "※最小メッシュピッチ";
		//
		// label19
		//
		this.label19.AutoSize = true;
		this.label19.Location = new System.Drawing.Point(320, 10);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(101, 12);
		this.label19.TabIndex = 198;
		this.label19.Text = "※全計算領域共通";
		//
		// lblMPit0
		//
		this.lblMPit0.Location = new System.Drawing.Point(136, 32);
		this.lblMPit0.Name = "lblMPit0";
		this.lblMPit0.Size = new System.Drawing.Size(74, 19);
		this.lblMPit0.TabIndex = 197;
		this.lblMPit0.Text = "0.0";
		this.lblMPit0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// label18
		//
		this.label18.AutoSize = true;
		this.label18.Location = new System.Drawing.Point(87, 159);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(25, 12);
		this.label18.TabIndex = 196;
		this.label18.Text = "（５）";
		//
		// label17
		//
		this.label17.AutoSize = true;
		this.label17.Location = new System.Drawing.Point(87, 137);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(25, 12);
		this.label17.TabIndex = 195;
		this.label17.Text = "（４）";
		//
		// label15
		//
		this.label15.AutoSize = true;
		this.label15.Location = new System.Drawing.Point(87, 115);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(25, 12);
		this.label15.TabIndex = 194;
		this.label15.Text = "（３）";
		//
		// label14
		//
		this.label14.AutoSize = true;
		this.label14.Location = new System.Drawing.Point(87, 93);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(25, 12);
		this.label14.TabIndex = 193;
		this.label14.Text = "（２）";
		//
		// label12
		//
		this.label12.AutoSize = true;
		this.label12.Location = new System.Drawing.Point(115, 159);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(13, 12);
		this.label12.TabIndex = 192;
		this.label12.Text = "Ｘ";
		//
		// label13
		//
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(219, 159);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(13, 12);
		this.label13.TabIndex = 191;
		this.label13.Text = "Ｙ";
		//
		// txtKijyunPY4
		//
		this.txtKijyunPY4.Location = new System.Drawing.Point(240, 156);
		this.txtKijyunPY4.Name = "txtKijyunPY4";
		this.txtKijyunPY4.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPY4.TabIndex = 190;
		this.txtKijyunPY4.Text = "0.000";
		this.txtKijyunPY4.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// txtKijyunPX4
		//
		this.txtKijyunPX4.Location = new System.Drawing.Point(136, 156);
		this.txtKijyunPX4.Name = "txtKijyunPX4";
		this.txtKijyunPX4.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPX4.TabIndex = 189;
		this.txtKijyunPX4.Text = "0.000";
		this.txtKijyunPX4.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// label10
		//
		this.label10.AutoSize = true;
		this.label10.Location = new System.Drawing.Point(115, 137);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(13, 12);
		this.label10.TabIndex = 187;
		this.label10.Text = "Ｘ";
		//
		// label11
		//
		this.label11.AutoSize = true;
		this.label11.Location = new System.Drawing.Point(219, 137);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(13, 12);
		this.label11.TabIndex = 186;
		this.label11.Text = "Ｙ";
		//
		// txtKijyunPY3
		//
		this.txtKijyunPY3.Location = new System.Drawing.Point(240, 134);
		this.txtKijyunPY3.Name = "txtKijyunPY3";
		this.txtKijyunPY3.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPY3.TabIndex = 185;
		this.txtKijyunPY3.Text = "0.000";
		this.txtKijyunPY3.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// txtKijyunPX3
		//
		this.txtKijyunPX3.Location = new System.Drawing.Point(136, 134);
		this.txtKijyunPX3.Name = "txtKijyunPX3";
		this.txtKijyunPX3.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPX3.TabIndex = 184;
		this.txtKijyunPX3.Text = "0.000";
		this.txtKijyunPX3.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// label8
		//
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(115, 115);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(13, 12);
		this.label8.TabIndex = 182;
		this.label8.Text = "Ｘ";
		//
		// label9
		//
		this.label9.AutoSize = true;
		this.label9.Location = new System.Drawing.Point(219, 115);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(13, 12);
		this.label9.TabIndex = 181;
		this.label9.Text = "Ｙ";
		//
		// txtKijyunPY2
		//
		this.txtKijyunPY2.Location = new System.Drawing.Point(240, 112);
		this.txtKijyunPY2.Name = "txtKijyunPY2";
		this.txtKijyunPY2.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPY2.TabIndex = 180;
		this.txtKijyunPY2.Text = "0.000";
		this.txtKijyunPY2.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// txtKijyunPX2
		//
		this.txtKijyunPX2.Location = new System.Drawing.Point(136, 112);
		this.txtKijyunPX2.Name = "txtKijyunPX2";
		this.txtKijyunPX2.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPX2.TabIndex = 179;
		this.txtKijyunPX2.Text = "0.000";
		this.txtKijyunPX2.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// label6
		//
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(115, 93);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(13, 12);
		this.label6.TabIndex = 177;
		this.label6.Text = "Ｘ";
		//
		// label7
		//
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(219, 93);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(13, 12);
		this.label7.TabIndex = 176;
		this.label7.Text = "Ｙ";
		//
		// txtKijyunPY1
		//
		this.txtKijyunPY1.Location = new System.Drawing.Point(240, 90);
		this.txtKijyunPY1.Name = "txtKijyunPY1";
		this.txtKijyunPY1.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPY1.TabIndex = 175;
		this.txtKijyunPY1.Text = "0.000";
		this.txtKijyunPY1.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// txtKijyunPX1
		//
		this.txtKijyunPX1.Location = new System.Drawing.Point(136, 90);
		this.txtKijyunPX1.Name = "txtKijyunPX1";
		this.txtKijyunPX1.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPX1.TabIndex = 174;
		this.txtKijyunPX1.Text = "0.000";
		this.txtKijyunPX1.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// label20
		//
		this.label20.AutoSize = true;
		this.label20.Location = new System.Drawing.Point(87, 71);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(25, 12);
		this.label20.TabIndex = 173;
		this.label20.Text = "（１）";
		//
		// label3
		//
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(115, 71);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(13, 12);
		this.label3.TabIndex = 171;
		this.label3.Text = "Ｘ";
		//
		// label4
		//
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(219, 71);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(13, 12);
		this.label4.TabIndex = 170;
		this.label4.Text = "Ｙ";
		//
		// txtKijyunPY0
		//
		this.txtKijyunPY0.Location = new System.Drawing.Point(240, 68);
		this.txtKijyunPY0.Name = "txtKijyunPY0";
		this.txtKijyunPY0.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPY0.TabIndex = 169;
		this.txtKijyunPY0.Text = "0.000";
		this.txtKijyunPY0.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// txtKijyunPX0
		//
		this.txtKijyunPX0.Location = new System.Drawing.Point(136, 68);
		this.txtKijyunPX0.Name = "txtKijyunPX0";
		this.txtKijyunPX0.Size = new System.Drawing.Size(74, 19);
		this.txtKijyunPX0.TabIndex = 168;
		this.txtKijyunPX0.Text = "0.000";
		this.txtKijyunPX0.Validating += new System.ComponentModel.CancelEventHandler(this.txtKijyunPX0_Validating);
		//
		// label5
		//
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(10, 71);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(76, 12);
		this.label5.TabIndex = 166;
		this.label5.Text = "基準座標（ｍ）";
		//
		// label1
		//
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(10, 35);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(86, 12);
		this.label1.TabIndex = 165;
		this.label1.Text = "メッシュピッチ（ｍ）";
		//
		// label2
		//
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(115, 10);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(17, 12);
		this.label2.TabIndex = 164;
		this.label2.Text = "横";
		//
		// label16
		//
		this.label16.AutoSize = true;
		this.label16.Location = new System.Drawing.Point(219, 10);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(17, 12);
		this.label16.TabIndex = 163;
		this.label16.Text = "縦";
		//
		// txtPitch_T
		//
		this.txtPitch_T.Location = new System.Drawing.Point(240, 7);
		this.txtPitch_T.Name = "txtPitch_T";
		this.txtPitch_T.Size = new System.Drawing.Size(74, 19);
		this.txtPitch_T.TabIndex = 162;
		this.txtPitch_T.Text = "0.0";
		this.txtPitch_T.Validating += new System.ComponentModel.CancelEventHandler(this.txtPitch_Y_Validating);
		//
		// txtPitch_Y
		//
		this.txtPitch_Y.Location = new System.Drawing.Point(136, 7);
		this.txtPitch_Y.Name = "txtPitch_Y";
		this.txtPitch_Y.Size = new System.Drawing.Size(74, 19);
		this.txtPitch_Y.TabIndex = 161;
		this.txtPitch_Y.Text = "0.0";
		this.txtPitch_Y.Validating += new System.ComponentModel.CancelEventHandler(this.txtPitch_Y_Validating);
		//
		// label23
		//
		this.label23.AutoSize = true;
		this.label23.Location = new System.Drawing.Point(10, 10);
		this.label23.Name = "label23";
		this.label23.Size = new System.Drawing.Size(76, 12);
		this.label23.TabIndex = 160;
		this.label23.Text = "表示間隔（ｍ）";
		//
		// chkKijyunCopy
		//
		this.chkKijyunCopy.AutoSize = true;
		this.chkKijyunCopy.Location = new System.Drawing.Point(12, 177);
		this.chkKijyunCopy.Name = "chkKijyunCopy";
		this.chkKijyunCopy.Size = new System.Drawing.Size(427, 16);
		this.chkKijyunCopy.TabIndex = 200;
		this.chkKijyunCopy.Text = "デジタルマップ図(波高(比)/波向)とベクトル図全てに指定基準座標をセット";
		this.chkKijyunCopy.UseVisualStyleBackColor = true;
		//
		// DgmapDlg
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(443, 253);
		this.Controls.Add(this.chkKijyunCopy);
		this.Controls.Add(this.label29);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.lblMaxKDH);
		this.Controls.Add(this.lblMinKDH);
		this.Controls.Add(this.lblCal2);
		this.Controls.Add(this.lblCal1);
		this.Controls.Add(this.lblKDH2);
		this.Controls.Add(this.txtZ2);
		this.Controls.Add(this.txtZ1);
		this.Controls.Add(this.lblKDH1);
		this.Controls.Add(this.label21);
		this.Controls.Add(this.label19);
		this.Controls.Add(this.lblMPit0);
		this.Controls.Add(this.label18);
		this.Controls.Add(this.label17);
		this.Controls.Add(this.label15);
		this.Controls.Add(this.label14);
		this.Controls.Add(this.label12);
		this.Controls.Add(this.label13);
		this.Controls.Add(this.txtKijyunPY4);
		this.Controls.Add(this.txtKijyunPX4);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.label11);
		this.Controls.Add(this.txtKijyunPY3);
		this.Controls.Add(this.txtKijyunPX3);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.txtKijyunPY2);
		this.Controls.Add(this.txtKijyunPX2);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.txtKijyunPY1);
		this.Controls.Add(this.txtKijyunPX1);
		this.Controls.Add(this.label20);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.txtKijyunPY0);
		this.Controls.Add(this.txtKijyunPX0);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label16);
		this.Controls.Add(this.txtPitch_T);
		this.Controls.Add(this.txtPitch_Y);
		this.Controls.Add(this.label23);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DgmapDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "デジタルマップの表示間隔";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DgmapDlg_FormClosing);
		this.Load += new System.EventHandler(this.DgmapDlg_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.Label label29;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Label lblCal2;
	private System.Windows.Forms.Label lblKDH2;
	public System.Windows.Forms.TextBox txtZ2;
	public System.Windows.Forms.TextBox txtZ1;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Label label13;
	public System.Windows.Forms.TextBox txtKijyunPY4;
	public System.Windows.Forms.TextBox txtKijyunPX4;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Label label11;
	public System.Windows.Forms.TextBox txtKijyunPY3;
	public System.Windows.Forms.TextBox txtKijyunPX3;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	public System.Windows.Forms.TextBox txtKijyunPY2;
	public System.Windows.Forms.TextBox txtKijyunPX2;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label7;
	public System.Windows.Forms.TextBox txtKijyunPY1;
	public System.Windows.Forms.TextBox txtKijyunPX1;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label4;
	public System.Windows.Forms.TextBox txtKijyunPY0;
	public System.Windows.Forms.TextBox txtKijyunPX0;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label16;
	public System.Windows.Forms.TextBox txtPitch_T;
	public System.Windows.Forms.TextBox txtPitch_Y;
	private System.Windows.Forms.Label label23;
	public System.Windows.Forms.Label lblMaxKDH;
	public System.Windows.Forms.Label lblMinKDH;
	public System.Windows.Forms.Label lblMPit0;
	public System.Windows.Forms.Label lblCal1;
	public System.Windows.Forms.Label lblKDH1;
	public System.Windows.Forms.CheckBox chkKijyunCopy;
}
