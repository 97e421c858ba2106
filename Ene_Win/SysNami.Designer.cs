using AECLicense2;

namespace Ene_Win
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;

	/// <summary>
	/// SysNami の概要の説明です。
	/// </summary>
	public class SysNami : System.Windows.Forms.Form
	{
		public int SW;
		public int SL;

		double M_Pit;

		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton rdoMSw1;
		public System.Windows.Forms.RadioButton rdoMSw0;
		public System.Windows.Forms.TextBox txtMA;
		private System.Windows.Forms.GroupBox grpDiffractFlag;
		public System.Windows.Forms.RadioButton rdoDiffractFlag1;
		public System.Windows.Forms.RadioButton rdoDiffractFlag0;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox txtMSS4;
		public System.Windows.Forms.TextBox txtMPit0;
		public System.Windows.Forms.TextBox txtMSY4;
		private System.Windows.Forms.Label label23;
		public System.Windows.Forms.TextBox txtMST4;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox txtMSS3;
		public System.Windows.Forms.TextBox txtMSY3;
		public System.Windows.Forms.TextBox txtMST3;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox txtMSS2;
		public System.Windows.Forms.TextBox txtMSY2;
		public System.Windows.Forms.TextBox txtMST2;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox txtMSS1;
		public System.Windows.Forms.TextBox txtMSY1;
		public System.Windows.Forms.TextBox txtMST1;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtMGY0;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtMGX0;
		private System.Windows.Forms.Label label38;
		public System.Windows.Forms.TextBox txtMSY0;
		public System.Windows.Forms.TextBox txtMST0;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label24;
		public System.Windows.Forms.RadioButton rdoMSw2;
		private System.Windows.Forms.GroupBox grpAngleFlag;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.RadioButton rdoAngleFlag1;
		public System.Windows.Forms.RadioButton rdoAngleFlag0;
		public System.Windows.Forms.TextBox txtZumenAngle;
		public System.Windows.Forms.ComboBox cmbM16;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.TextBox txtMq;
		private System.Windows.Forms.Label label25;
		public System.Windows.Forms.TextBox txtLDeg;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.TextBox txtRDeg;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.TextBox txtSMax;
		private System.Windows.Forms.Label label22;
		public System.Windows.Forms.TextBox txtNDir;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.TextBox txtWLevel;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.TextBox txtT0;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.TextBox txtH0;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox grpBetaCalFlag;
		public System.Windows.Forms.RadioButton rdoBetaCalFlag1;
		public System.Windows.Forms.RadioButton rdoBetaCalFlag0;
		private System.Windows.Forms.GroupBox grpBreakerFlag;
		private System.Windows.Forms.Label label21;
		public System.Windows.Forms.RadioButton rdoBreakerFlag1;
		public System.Windows.Forms.RadioButton rdoBreakerFlag0;
		public System.Windows.Forms.Label lblMPit4;
		public System.Windows.Forms.Label lblMPit3;
		public System.Windows.Forms.Label lblMPit2;
		public System.Windows.Forms.Label lblMPit1;
		private System.Windows.Forms.GroupBox grpLAFlag;
		public System.Windows.Forms.RadioButton rdoLAFlag1;
		public System.Windows.Forms.RadioButton rdoLAFlag0;
		private System.Windows.Forms.GroupBox grpReflectFlag;
		public System.Windows.Forms.RadioButton rdoReflectFlag1;
		public System.Windows.Forms.RadioButton rdoReflectFlag0;
		private System.Windows.Forms.GroupBox grpIKSF;
		public System.Windows.Forms.RadioButton rdoIKSF1;
		public System.Windows.Forms.RadioButton rdoIKSF0;
		public System.Windows.Forms.ComboBox cmbDissipateRate;
		private System.Windows.Forms.GroupBox grpDissipateRate;
		private GroupBox groupBox4;
		private Label label26;
		public TextBox txtL0_2;
		private Label label13;
		private Label label7;
		public TextBox txtHSlp;
		private Label label27;
		private Label label28;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SysNami()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysNami));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label28 = new System.Windows.Forms.Label();
			this.cmbM16 = new System.Windows.Forms.ComboBox();
			this.rdoMSw2 = new System.Windows.Forms.RadioButton();
			this.rdoMSw1 = new System.Windows.Forms.RadioButton();
			this.rdoMSw0 = new System.Windows.Forms.RadioButton();
			this.txtMA = new System.Windows.Forms.TextBox();
			this.grpDiffractFlag = new System.Windows.Forms.GroupBox();
			this.rdoDiffractFlag1 = new System.Windows.Forms.RadioButton();
			this.rdoDiffractFlag0 = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblMPit4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblMPit3 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblMPit2 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblMPit1 = new System.Windows.Forms.Label();
			this.txtMSS4 = new System.Windows.Forms.TextBox();
			this.txtMPit0 = new System.Windows.Forms.TextBox();
			this.txtMSY4 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txtMST4 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtMSS3 = new System.Windows.Forms.TextBox();
			this.txtMSY3 = new System.Windows.Forms.TextBox();
			this.txtMST3 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtMSS2 = new System.Windows.Forms.TextBox();
			this.txtMSY2 = new System.Windows.Forms.TextBox();
			this.txtMST2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtMSS1 = new System.Windows.Forms.TextBox();
			this.txtMSY1 = new System.Windows.Forms.TextBox();
			this.txtMST1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMGY0 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMGX0 = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.txtMSY0 = new System.Windows.Forms.TextBox();
			this.txtMST0 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.grpAngleFlag = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.rdoAngleFlag1 = new System.Windows.Forms.RadioButton();
			this.rdoAngleFlag0 = new System.Windows.Forms.RadioButton();
			this.txtZumenAngle = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtMq = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.txtLDeg = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtRDeg = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtSMax = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtNDir = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtWLevel = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtT0 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtH0 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.grpBetaCalFlag = new System.Windows.Forms.GroupBox();
			this.rdoBetaCalFlag1 = new System.Windows.Forms.RadioButton();
			this.rdoBetaCalFlag0 = new System.Windows.Forms.RadioButton();
			this.grpBreakerFlag = new System.Windows.Forms.GroupBox();
			this.rdoBreakerFlag1 = new System.Windows.Forms.RadioButton();
			this.rdoBreakerFlag0 = new System.Windows.Forms.RadioButton();
			this.label21 = new System.Windows.Forms.Label();
			this.grpLAFlag = new System.Windows.Forms.GroupBox();
			this.rdoLAFlag1 = new System.Windows.Forms.RadioButton();
			this.rdoLAFlag0 = new System.Windows.Forms.RadioButton();
			this.grpReflectFlag = new System.Windows.Forms.GroupBox();
			this.rdoReflectFlag1 = new System.Windows.Forms.RadioButton();
			this.rdoReflectFlag0 = new System.Windows.Forms.RadioButton();
			this.grpIKSF = new System.Windows.Forms.GroupBox();
			this.rdoIKSF1 = new System.Windows.Forms.RadioButton();
			this.rdoIKSF0 = new System.Windows.Forms.RadioButton();
			this.cmbDissipateRate = new System.Windows.Forms.ComboBox();
			this.grpDissipateRate = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txtL0_2 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtHSlp = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.grpDiffractFlag.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpAngleFlag.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.grpBetaCalFlag.SuspendLayout();
			this.grpBreakerFlag.SuspendLayout();
			this.grpLAFlag.SuspendLayout();
			this.grpReflectFlag.SuspendLayout();
			this.grpIKSF.SuspendLayout();
			this.grpDissipateRate.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.cmbM16);
			this.groupBox1.Controls.Add(this.rdoMSw2);
			this.groupBox1.Controls.Add(this.rdoMSw1);
			this.groupBox1.Controls.Add(this.rdoMSw0);
			this.groupBox1.Controls.Add(this.txtMA);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(314, 99);
			this.groupBox1.TabIndex = 57;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "主波向きの方向";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label28.Location = new System.Drawing.Point(25, 36);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(214, 12);
			this.label28.TabIndex = 73;
			this.label28.Text = "[準沖波繰り返し計算]をする場合設定不可";
			// 
			// cmbM16
			// 
			this.cmbM16.AutoCompleteCustomSource.AddRange(new string[] {
            "Ｎ",
            "ＮＮＥ",
            "ＮＥ",
            "ＥＮＥ",
            "Ｅ",
            "ＥＳＥ",
            "ＳＥ",
            "ＳＳＥ",
            "Ｓ",
            "ＳＳＷ",
            "ＳＷ",
            "ＷＳＷ",
            "Ｗ",
            "ＷＮＷ",
            "ＮＷ",
            "ＮＮＷ"});
			this.cmbM16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbM16.FormattingEnabled = true;
			this.cmbM16.Items.AddRange(new object[] {
            "Ｎ",
            "ＮＮＥ",
            "ＮＥ",
            "ＥＮＥ",
            "Ｅ",
            "ＥＳＥ",
            "ＳＥ",
            "ＳＳＥ",
            "Ｓ",
            "ＳＳＷ",
            "ＳＷ",
            "ＷＳＷ",
            "Ｗ",
            "ＷＮＷ",
            "ＮＷ",
            "ＮＮＷ"});
			this.cmbM16.Location = new System.Drawing.Point(231, 14);
			this.cmbM16.Name = "cmbM16";
			this.cmbM16.Size = new System.Drawing.Size(70, 20);
			this.cmbM16.TabIndex = 60;
			// 
			// rdoMSw2
			// 
			this.rdoMSw2.AutoSize = true;
			this.rdoMSw2.Location = new System.Drawing.Point(8, 74);
			this.rdoMSw2.Name = "rdoMSw2";
			this.rdoMSw2.Size = new System.Drawing.Size(145, 16);
			this.rdoMSw2.TabIndex = 59;
			this.rdoMSw2.TabStop = true;
			this.rdoMSw2.Text = "北からの角度(右回り：正)";
			this.rdoMSw2.UseVisualStyleBackColor = true;
			this.rdoMSw2.CheckedChanged += new System.EventHandler(this.rdoMSw_CheckedChanged);
			// 
			// rdoMSw1
			// 
			this.rdoMSw1.AutoSize = true;
			this.rdoMSw1.Location = new System.Drawing.Point(8, 54);
			this.rdoMSw1.Name = "rdoMSw1";
			this.rdoMSw1.Size = new System.Drawing.Size(145, 16);
			this.rdoMSw1.TabIndex = 58;
			this.rdoMSw1.TabStop = true;
			this.rdoMSw1.Text = "北からの角度(左回り：正)";
			this.rdoMSw1.UseVisualStyleBackColor = true;
			this.rdoMSw1.CheckedChanged += new System.EventHandler(this.rdoMSw_CheckedChanged);
			// 
			// rdoMSw0
			// 
			this.rdoMSw0.AutoSize = true;
			this.rdoMSw0.Location = new System.Drawing.Point(8, 17);
			this.rdoMSw0.Name = "rdoMSw0";
			this.rdoMSw0.Size = new System.Drawing.Size(87, 16);
			this.rdoMSw0.TabIndex = 57;
			this.rdoMSw0.TabStop = true;
			this.rdoMSw0.Text = "１６方位指定";
			this.rdoMSw0.UseVisualStyleBackColor = true;
			this.rdoMSw0.CheckedChanged += new System.EventHandler(this.rdoMSw_CheckedChanged);
			// 
			// txtMA
			// 
			this.txtMA.Location = new System.Drawing.Point(231, 59);
			this.txtMA.Name = "txtMA";
			this.txtMA.Size = new System.Drawing.Size(70, 19);
			this.txtMA.TabIndex = 61;
			this.txtMA.Text = "0.0";
			this.txtMA.Validating += new System.ComponentModel.CancelEventHandler(this.txtMA_Validating);
			// 
			// grpDiffractFlag
			// 
			this.grpDiffractFlag.Controls.Add(this.rdoDiffractFlag1);
			this.grpDiffractFlag.Controls.Add(this.rdoDiffractFlag0);
			this.grpDiffractFlag.Location = new System.Drawing.Point(417, 326);
			this.grpDiffractFlag.Name = "grpDiffractFlag";
			this.grpDiffractFlag.Size = new System.Drawing.Size(68, 71);
			this.grpDiffractFlag.TabIndex = 62;
			this.grpDiffractFlag.TabStop = false;
			this.grpDiffractFlag.Text = "回折計算";
			// 
			// rdoDiffractFlag1
			// 
			this.rdoDiffractFlag1.AutoSize = true;
			this.rdoDiffractFlag1.Location = new System.Drawing.Point(8, 39);
			this.rdoDiffractFlag1.Name = "rdoDiffractFlag1";
			this.rdoDiffractFlag1.Size = new System.Drawing.Size(42, 16);
			this.rdoDiffractFlag1.TabIndex = 3;
			this.rdoDiffractFlag1.TabStop = true;
			this.rdoDiffractFlag1.Text = "する";
			this.rdoDiffractFlag1.UseVisualStyleBackColor = true;
			// 
			// rdoDiffractFlag0
			// 
			this.rdoDiffractFlag0.AutoSize = true;
			this.rdoDiffractFlag0.Location = new System.Drawing.Point(8, 17);
			this.rdoDiffractFlag0.Name = "rdoDiffractFlag0";
			this.rdoDiffractFlag0.Size = new System.Drawing.Size(52, 16);
			this.rdoDiffractFlag0.TabIndex = 2;
			this.rdoDiffractFlag0.TabStop = true;
			this.rdoDiffractFlag0.Text = "しない";
			this.rdoDiffractFlag0.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(758, 505);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 20);
			this.btnCancel.TabIndex = 72;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(758, 474);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 20);
			this.btnOk.TabIndex = 71;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblMPit4);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.lblMPit3);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.lblMPit2);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.lblMPit1);
			this.groupBox2.Controls.Add(this.txtMSS4);
			this.groupBox2.Controls.Add(this.txtMPit0);
			this.groupBox2.Controls.Add(this.txtMSY4);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.txtMST4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.txtMSS3);
			this.groupBox2.Controls.Add(this.txtMSY3);
			this.groupBox2.Controls.Add(this.txtMST3);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txtMSS2);
			this.groupBox2.Controls.Add(this.txtMSY2);
			this.groupBox2.Controls.Add(this.txtMST2);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.txtMSS1);
			this.groupBox2.Controls.Add(this.txtMSY1);
			this.groupBox2.Controls.Add(this.txtMST1);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.txtMGY0);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.txtMGX0);
			this.groupBox2.Controls.Add(this.label38);
			this.groupBox2.Controls.Add(this.txtMSY0);
			this.groupBox2.Controls.Add(this.txtMST0);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Location = new System.Drawing.Point(339, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(433, 307);
			this.groupBox2.TabIndex = 59;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "計算領域";
			// 
			// lblMPit4
			// 
			this.lblMPit4.Location = new System.Drawing.Point(38, 156);
			this.lblMPit4.Name = "lblMPit4";
			this.lblMPit4.Size = new System.Drawing.Size(74, 19);
			this.lblMPit4.TabIndex = 142;
			this.lblMPit4.Text = "0.0";
			this.lblMPit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(268, 74);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(148, 12);
			this.label9.TabIndex = 142;
			this.label9.Text = "開始番号(1～メッシュ数（横）)";
			// 
			// lblMPit3
			// 
			this.lblMPit3.Location = new System.Drawing.Point(38, 134);
			this.lblMPit3.Name = "lblMPit3";
			this.lblMPit3.Size = new System.Drawing.Size(74, 19);
			this.lblMPit3.TabIndex = 141;
			this.lblMPit3.Text = "0.0";
			this.lblMPit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(164, 15);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(50, 12);
			this.label10.TabIndex = 140;
			this.label10.Text = "メッシュ数";
			// 
			// lblMPit2
			// 
			this.lblMPit2.Location = new System.Drawing.Point(38, 113);
			this.lblMPit2.Name = "lblMPit2";
			this.lblMPit2.Size = new System.Drawing.Size(74, 19);
			this.lblMPit2.TabIndex = 140;
			this.lblMPit2.Text = "0.0";
			this.lblMPit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.Location = new System.Drawing.Point(9, 196);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(412, 75);
			this.label11.TabIndex = 137;
			this.label11.Text = resources.GetString("label11.Text");
			// 
			// lblMPit1
			// 
			this.lblMPit1.Location = new System.Drawing.Point(38, 91);
			this.lblMPit1.Name = "lblMPit1";
			this.lblMPit1.Size = new System.Drawing.Size(74, 19);
			this.lblMPit1.TabIndex = 139;
			this.lblMPit1.Text = "0.0";
			this.lblMPit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMSS4
			// 
			this.txtMSS4.Location = new System.Drawing.Point(269, 156);
			this.txtMSS4.Name = "txtMSS4";
			this.txtMSS4.Size = new System.Drawing.Size(74, 19);
			this.txtMSS4.TabIndex = 16;
			this.txtMSS4.Text = "1";
			this.txtMSS4.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMPit0
			// 
			this.txtMPit0.Location = new System.Drawing.Point(38, 45);
			this.txtMPit0.Name = "txtMPit0";
			this.txtMPit0.Size = new System.Drawing.Size(74, 19);
			this.txtMPit0.TabIndex = 0;
			this.txtMPit0.Text = "10.0";
			this.txtMPit0.Validating += new System.ComponentModel.CancelEventHandler(this.txtMPit0_Validating);
			// 
			// txtMSY4
			// 
			this.txtMSY4.Location = new System.Drawing.Point(115, 156);
			this.txtMSY4.Name = "txtMSY4";
			this.txtMSY4.Size = new System.Drawing.Size(74, 19);
			this.txtMSY4.TabIndex = 14;
			this.txtMSY4.Text = "0";
			this.txtMSY4.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(31, 15);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(86, 12);
			this.label23.TabIndex = 137;
			this.label23.Text = "メッシュピッチ（ｍ）";
			// 
			// txtMST4
			// 
			this.txtMST4.Location = new System.Drawing.Point(192, 156);
			this.txtMST4.Name = "txtMST4";
			this.txtMST4.Size = new System.Drawing.Size(74, 19);
			this.txtMST4.TabIndex = 15;
			this.txtMST4.Text = "0";
			this.txtMST4.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(25, 12);
			this.label5.TabIndex = 129;
			this.label5.Text = "（５）";
			// 
			// txtMSS3
			// 
			this.txtMSS3.Location = new System.Drawing.Point(269, 134);
			this.txtMSS3.Name = "txtMSS3";
			this.txtMSS3.Size = new System.Drawing.Size(74, 19);
			this.txtMSS3.TabIndex = 13;
			this.txtMSS3.Text = "1";
			this.txtMSS3.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMSY3
			// 
			this.txtMSY3.Location = new System.Drawing.Point(115, 134);
			this.txtMSY3.Name = "txtMSY3";
			this.txtMSY3.Size = new System.Drawing.Size(74, 19);
			this.txtMSY3.TabIndex = 11;
			this.txtMSY3.Text = "0";
			this.txtMSY3.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMST3
			// 
			this.txtMST3.Location = new System.Drawing.Point(192, 134);
			this.txtMST3.Name = "txtMST3";
			this.txtMST3.Size = new System.Drawing.Size(74, 19);
			this.txtMST3.TabIndex = 12;
			this.txtMST3.Text = "0";
			this.txtMST3.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 138);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(25, 12);
			this.label6.TabIndex = 124;
			this.label6.Text = "（４）";
			// 
			// txtMSS2
			// 
			this.txtMSS2.Location = new System.Drawing.Point(269, 112);
			this.txtMSS2.Name = "txtMSS2";
			this.txtMSS2.Size = new System.Drawing.Size(74, 19);
			this.txtMSS2.TabIndex = 10;
			this.txtMSS2.Text = "1";
			this.txtMSS2.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMSY2
			// 
			this.txtMSY2.Location = new System.Drawing.Point(115, 112);
			this.txtMSY2.Name = "txtMSY2";
			this.txtMSY2.Size = new System.Drawing.Size(74, 19);
			this.txtMSY2.TabIndex = 8;
			this.txtMSY2.Text = "0";
			this.txtMSY2.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMST2
			// 
			this.txtMST2.Location = new System.Drawing.Point(192, 112);
			this.txtMST2.Name = "txtMST2";
			this.txtMST2.Size = new System.Drawing.Size(74, 19);
			this.txtMST2.TabIndex = 9;
			this.txtMST2.Text = "0";
			this.txtMST2.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(25, 12);
			this.label4.TabIndex = 119;
			this.label4.Text = "（３）";
			// 
			// txtMSS1
			// 
			this.txtMSS1.Location = new System.Drawing.Point(269, 90);
			this.txtMSS1.Name = "txtMSS1";
			this.txtMSS1.Size = new System.Drawing.Size(74, 19);
			this.txtMSS1.TabIndex = 7;
			this.txtMSS1.Text = "1";
			this.txtMSS1.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMSY1
			// 
			this.txtMSY1.Location = new System.Drawing.Point(115, 90);
			this.txtMSY1.Name = "txtMSY1";
			this.txtMSY1.Size = new System.Drawing.Size(74, 19);
			this.txtMSY1.TabIndex = 5;
			this.txtMSY1.Text = "0";
			this.txtMSY1.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMST1
			// 
			this.txtMST1.Location = new System.Drawing.Point(192, 90);
			this.txtMST1.Name = "txtMST1";
			this.txtMST1.Size = new System.Drawing.Size(74, 19);
			this.txtMST1.TabIndex = 6;
			this.txtMST1.Text = "0";
			this.txtMST1.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 94);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 12);
			this.label3.TabIndex = 114;
			this.label3.Text = "（２）";
			// 
			// txtMGY0
			// 
			this.txtMGY0.Location = new System.Drawing.Point(346, 45);
			this.txtMGY0.Name = "txtMGY0";
			this.txtMGY0.Size = new System.Drawing.Size(74, 19);
			this.txtMGY0.TabIndex = 4;
			this.txtMGY0.Text = "0.000";
			this.txtMGY0.Validating += new System.ComponentModel.CancelEventHandler(this.txtMGX0_Validating);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(371, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(13, 12);
			this.label2.TabIndex = 111;
			this.label2.Text = "Ｙ";
			// 
			// txtMGX0
			// 
			this.txtMGX0.Location = new System.Drawing.Point(269, 45);
			this.txtMGX0.Name = "txtMGX0";
			this.txtMGX0.Size = new System.Drawing.Size(74, 19);
			this.txtMGX0.TabIndex = 3;
			this.txtMGX0.Text = "0.000";
			this.txtMGX0.Validating += new System.ComponentModel.CancelEventHandler(this.txtMGX0_Validating);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(225, 30);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(17, 12);
			this.label38.TabIndex = 107;
			this.label38.Text = "縦";
			// 
			// txtMSY0
			// 
			this.txtMSY0.Location = new System.Drawing.Point(115, 45);
			this.txtMSY0.Name = "txtMSY0";
			this.txtMSY0.Size = new System.Drawing.Size(74, 19);
			this.txtMSY0.TabIndex = 1;
			this.txtMSY0.Text = "0";
			this.txtMSY0.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// txtMST0
			// 
			this.txtMST0.Location = new System.Drawing.Point(192, 45);
			this.txtMST0.Name = "txtMST0";
			this.txtMST0.Size = new System.Drawing.Size(74, 19);
			this.txtMST0.TabIndex = 2;
			this.txtMST0.Text = "0";
			this.txtMST0.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(293, 30);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(13, 12);
			this.label16.TabIndex = 62;
			this.label16.Text = "Ｘ";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(149, 30);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(17, 12);
			this.label17.TabIndex = 61;
			this.label17.Text = "横";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(9, 49);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(25, 12);
			this.label20.TabIndex = 49;
			this.label20.Text = "（１）";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(316, 15);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(65, 12);
			this.label24.TabIndex = 42;
			this.label24.Text = "原点（左下）";
			// 
			// grpAngleFlag
			// 
			this.grpAngleFlag.Controls.Add(this.label27);
			this.grpAngleFlag.Controls.Add(this.label1);
			this.grpAngleFlag.Controls.Add(this.rdoAngleFlag1);
			this.grpAngleFlag.Controls.Add(this.rdoAngleFlag0);
			this.grpAngleFlag.Controls.Add(this.txtZumenAngle);
			this.grpAngleFlag.Location = new System.Drawing.Point(183, 325);
			this.grpAngleFlag.Name = "grpAngleFlag";
			this.grpAngleFlag.Size = new System.Drawing.Size(224, 108);
			this.grpAngleFlag.TabIndex = 61;
			this.grpAngleFlag.TabStop = false;
			this.grpAngleFlag.Text = "画面回転角度の任意指定";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label27.Location = new System.Drawing.Point(6, 73);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(216, 24);
			this.label27.TabIndex = 73;
			this.label27.Text = "[スロープ計算]をする場合「上方から±45度」\r\n[準沖波繰り返し計算]をする場合「しない」";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(96, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 25);
			this.label1.TabIndex = 60;
			this.label1.Text = "画面上方から波が入射するように自動回転";
			// 
			// rdoAngleFlag1
			// 
			this.rdoAngleFlag1.AutoSize = true;
			this.rdoAngleFlag1.Location = new System.Drawing.Point(8, 46);
			this.rdoAngleFlag1.Name = "rdoAngleFlag1";
			this.rdoAngleFlag1.Size = new System.Drawing.Size(42, 16);
			this.rdoAngleFlag1.TabIndex = 58;
			this.rdoAngleFlag1.TabStop = true;
			this.rdoAngleFlag1.Text = "する";
			this.rdoAngleFlag1.UseVisualStyleBackColor = true;
			this.rdoAngleFlag1.CheckedChanged += new System.EventHandler(this.rdoAngleFlag_CheckedChanged);
			// 
			// rdoAngleFlag0
			// 
			this.rdoAngleFlag0.AutoSize = true;
			this.rdoAngleFlag0.Location = new System.Drawing.Point(8, 18);
			this.rdoAngleFlag0.Name = "rdoAngleFlag0";
			this.rdoAngleFlag0.Size = new System.Drawing.Size(88, 16);
			this.rdoAngleFlag0.TabIndex = 57;
			this.rdoAngleFlag0.TabStop = true;
			this.rdoAngleFlag0.Text = "しない（推奨）";
			this.rdoAngleFlag0.UseVisualStyleBackColor = true;
			this.rdoAngleFlag0.CheckedChanged += new System.EventHandler(this.rdoAngleFlag_CheckedChanged);
			// 
			// txtZumenAngle
			// 
			this.txtZumenAngle.Location = new System.Drawing.Point(112, 45);
			this.txtZumenAngle.Name = "txtZumenAngle";
			this.txtZumenAngle.Size = new System.Drawing.Size(74, 19);
			this.txtZumenAngle.TabIndex = 59;
			this.txtZumenAngle.Text = "0.0";
			this.txtZumenAngle.Validating += new System.ComponentModel.CancelEventHandler(this.txtMA_Validating);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtMq);
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.txtLDeg);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.txtRDeg);
			this.groupBox3.Controls.Add(this.label19);
			this.groupBox3.Controls.Add(this.txtSMax);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Controls.Add(this.txtNDir);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.txtWLevel);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.txtT0);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.txtH0);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Location = new System.Drawing.Point(12, 116);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(314, 203);
			this.groupBox3.TabIndex = 58;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "主波向きの諸元";
			// 
			// txtMq
			// 
			this.txtMq.Location = new System.Drawing.Point(231, 173);
			this.txtMq.Name = "txtMq";
			this.txtMq.Size = new System.Drawing.Size(70, 19);
			this.txtMq.TabIndex = 60;
			this.txtMq.Text = "7";
			this.txtMq.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label25.Location = new System.Drawing.Point(11, 176);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(188, 12);
			this.label25.TabIndex = 59;
			this.label25.Text = "周波数スペクトルの分割数(周期分割)";
			// 
			// txtLDeg
			// 
			this.txtLDeg.Location = new System.Drawing.Point(231, 151);
			this.txtLDeg.Name = "txtLDeg";
			this.txtLDeg.Size = new System.Drawing.Size(70, 19);
			this.txtLDeg.TabIndex = 58;
			this.txtLDeg.Text = "90.0";
			this.txtLDeg.Validating += new System.ComponentModel.CancelEventHandler(this.txtMA_Validating);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label18.Location = new System.Drawing.Point(11, 154);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(216, 12);
			this.label18.TabIndex = 57;
			this.label18.Text = "入射方向より左方向の成分波の広がり（度）";
			// 
			// txtRDeg
			// 
			this.txtRDeg.Location = new System.Drawing.Point(231, 129);
			this.txtRDeg.Name = "txtRDeg";
			this.txtRDeg.Size = new System.Drawing.Size(70, 19);
			this.txtRDeg.TabIndex = 56;
			this.txtRDeg.Text = "90.0";
			this.txtRDeg.Validating += new System.ComponentModel.CancelEventHandler(this.txtMA_Validating);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label19.Location = new System.Drawing.Point(11, 132);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(216, 12);
			this.label19.TabIndex = 55;
			this.label19.Text = "入射方向より右方向の成分波の広がり（度）";
			// 
			// txtSMax
			// 
			this.txtSMax.Location = new System.Drawing.Point(231, 107);
			this.txtSMax.Name = "txtSMax";
			this.txtSMax.Size = new System.Drawing.Size(70, 19);
			this.txtSMax.TabIndex = 52;
			this.txtSMax.Text = "10";
			this.txtSMax.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label22.Location = new System.Drawing.Point(11, 110);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(145, 12);
			this.label22.TabIndex = 51;
			this.label22.Text = "方向集中度パラメータ(Smax)";
			// 
			// txtNDir
			// 
			this.txtNDir.Location = new System.Drawing.Point(231, 85);
			this.txtNDir.Name = "txtNDir";
			this.txtNDir.Size = new System.Drawing.Size(70, 19);
			this.txtNDir.TabIndex = 50;
			this.txtNDir.Text = "45";
			this.txtNDir.Validating += new System.ComponentModel.CancelEventHandler(this.txtNDir_Validating);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label14.Location = new System.Drawing.Point(11, 88);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(179, 12);
			this.label14.TabIndex = 49;
			this.label14.Text = "方向分布関数の分割数(方向分割)";
			// 
			// txtWLevel
			// 
			this.txtWLevel.Location = new System.Drawing.Point(231, 63);
			this.txtWLevel.Name = "txtWLevel";
			this.txtWLevel.Size = new System.Drawing.Size(70, 19);
			this.txtWLevel.TabIndex = 48;
			this.txtWLevel.Text = "0.00";
			this.txtWLevel.Validating += new System.ComponentModel.CancelEventHandler(this.txtH0_Validating);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label15.Location = new System.Drawing.Point(11, 66);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(46, 12);
			this.label15.TabIndex = 47;
			this.label15.Text = "潮位(m)";
			// 
			// txtT0
			// 
			this.txtT0.Location = new System.Drawing.Point(231, 41);
			this.txtT0.Name = "txtT0";
			this.txtT0.Size = new System.Drawing.Size(70, 19);
			this.txtT0.TabIndex = 46;
			this.txtT0.Text = "0.00";
			this.txtT0.Validating += new System.ComponentModel.CancelEventHandler(this.txtT0_Validating);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label12.Location = new System.Drawing.Point(11, 44);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(98, 12);
			this.label12.TabIndex = 45;
			this.label12.Text = "T0：沖波周期(sec)";
			// 
			// txtH0
			// 
			this.txtH0.Location = new System.Drawing.Point(231, 19);
			this.txtH0.Name = "txtH0";
			this.txtH0.Size = new System.Drawing.Size(70, 19);
			this.txtH0.TabIndex = 44;
			this.txtH0.Text = "0.00";
			this.txtH0.Validating += new System.ComponentModel.CancelEventHandler(this.txtH0_Validating);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(11, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(90, 12);
			this.label8.TabIndex = 43;
			this.label8.Text = "H0：沖波波高(m)";
			// 
			// grpBetaCalFlag
			// 
			this.grpBetaCalFlag.Controls.Add(this.rdoBetaCalFlag1);
			this.grpBetaCalFlag.Controls.Add(this.rdoBetaCalFlag0);
			this.grpBetaCalFlag.Location = new System.Drawing.Point(12, 325);
			this.grpBetaCalFlag.Name = "grpBetaCalFlag";
			this.grpBetaCalFlag.Size = new System.Drawing.Size(160, 72);
			this.grpBetaCalFlag.TabIndex = 60;
			this.grpBetaCalFlag.TabStop = false;
			this.grpBetaCalFlag.Text = "屈折後の波向き";
			// 
			// rdoBetaCalFlag1
			// 
			this.rdoBetaCalFlag1.AutoSize = true;
			this.rdoBetaCalFlag1.Location = new System.Drawing.Point(8, 39);
			this.rdoBetaCalFlag1.Name = "rdoBetaCalFlag1";
			this.rdoBetaCalFlag1.Size = new System.Drawing.Size(145, 16);
			this.rdoBetaCalFlag1.TabIndex = 3;
			this.rdoBetaCalFlag1.TabStop = true;
			this.rdoBetaCalFlag1.Text = "北からの角度(右回り：正)";
			this.rdoBetaCalFlag1.UseVisualStyleBackColor = true;
			// 
			// rdoBetaCalFlag0
			// 
			this.rdoBetaCalFlag0.AutoSize = true;
			this.rdoBetaCalFlag0.Location = new System.Drawing.Point(8, 17);
			this.rdoBetaCalFlag0.Name = "rdoBetaCalFlag0";
			this.rdoBetaCalFlag0.Size = new System.Drawing.Size(145, 16);
			this.rdoBetaCalFlag0.TabIndex = 2;
			this.rdoBetaCalFlag0.TabStop = true;
			this.rdoBetaCalFlag0.Text = "北からの角度(左回り：正)";
			this.rdoBetaCalFlag0.UseVisualStyleBackColor = true;
			// 
			// grpBreakerFlag
			// 
			this.grpBreakerFlag.Controls.Add(this.rdoBreakerFlag1);
			this.grpBreakerFlag.Controls.Add(this.rdoBreakerFlag0);
			this.grpBreakerFlag.Location = new System.Drawing.Point(12, 441);
			this.grpBreakerFlag.Name = "grpBreakerFlag";
			this.grpBreakerFlag.Size = new System.Drawing.Size(119, 65);
			this.grpBreakerFlag.TabIndex = 64;
			this.grpBreakerFlag.TabStop = false;
			this.grpBreakerFlag.Text = "砕波の影響の考慮";
			// 
			// rdoBreakerFlag1
			// 
			this.rdoBreakerFlag1.AutoSize = true;
			this.rdoBreakerFlag1.Location = new System.Drawing.Point(8, 39);
			this.rdoBreakerFlag1.Name = "rdoBreakerFlag1";
			this.rdoBreakerFlag1.Size = new System.Drawing.Size(42, 16);
			this.rdoBreakerFlag1.TabIndex = 3;
			this.rdoBreakerFlag1.TabStop = true;
			this.rdoBreakerFlag1.Text = "する";
			this.rdoBreakerFlag1.UseVisualStyleBackColor = true;
			this.rdoBreakerFlag1.CheckedChanged += new System.EventHandler(this.rdoBreakerFlag_CheckedChanged);
			// 
			// rdoBreakerFlag0
			// 
			this.rdoBreakerFlag0.AutoSize = true;
			this.rdoBreakerFlag0.Location = new System.Drawing.Point(8, 17);
			this.rdoBreakerFlag0.Name = "rdoBreakerFlag0";
			this.rdoBreakerFlag0.Size = new System.Drawing.Size(52, 16);
			this.rdoBreakerFlag0.TabIndex = 2;
			this.rdoBreakerFlag0.TabStop = true;
			this.rdoBreakerFlag0.Text = "しない";
			this.rdoBreakerFlag0.UseVisualStyleBackColor = true;
			this.rdoBreakerFlag0.CheckedChanged += new System.EventHandler(this.rdoBreakerFlag_CheckedChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label21.Location = new System.Drawing.Point(9, 509);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(130, 12);
			this.label21.TabIndex = 67;
			this.label21.Text = "換算沖波算定時「しない」";
			// 
			// grpLAFlag
			// 
			this.grpLAFlag.Controls.Add(this.rdoLAFlag1);
			this.grpLAFlag.Controls.Add(this.rdoLAFlag0);
			this.grpLAFlag.Location = new System.Drawing.Point(5, 36);
			this.grpLAFlag.Name = "grpLAFlag";
			this.grpLAFlag.Size = new System.Drawing.Size(132, 42);
			this.grpLAFlag.TabIndex = 64;
			this.grpLAFlag.TabStop = false;
			this.grpLAFlag.Text = "陸域角度の考慮";
			// 
			// rdoLAFlag1
			// 
			this.rdoLAFlag1.AutoSize = true;
			this.rdoLAFlag1.Location = new System.Drawing.Point(79, 19);
			this.rdoLAFlag1.Name = "rdoLAFlag1";
			this.rdoLAFlag1.Size = new System.Drawing.Size(42, 16);
			this.rdoLAFlag1.TabIndex = 3;
			this.rdoLAFlag1.TabStop = true;
			this.rdoLAFlag1.Text = "する";
			this.rdoLAFlag1.UseVisualStyleBackColor = true;
			// 
			// rdoLAFlag0
			// 
			this.rdoLAFlag0.AutoSize = true;
			this.rdoLAFlag0.Location = new System.Drawing.Point(8, 19);
			this.rdoLAFlag0.Name = "rdoLAFlag0";
			this.rdoLAFlag0.Size = new System.Drawing.Size(52, 16);
			this.rdoLAFlag0.TabIndex = 2;
			this.rdoLAFlag0.TabStop = true;
			this.rdoLAFlag0.Text = "しない";
			this.rdoLAFlag0.UseVisualStyleBackColor = true;
			// 
			// grpReflectFlag
			// 
			this.grpReflectFlag.Controls.Add(this.rdoReflectFlag1);
			this.grpReflectFlag.Controls.Add(this.rdoReflectFlag0);
			this.grpReflectFlag.Controls.Add(this.grpLAFlag);
			this.grpReflectFlag.Location = new System.Drawing.Point(494, 326);
			this.grpReflectFlag.Name = "grpReflectFlag";
			this.grpReflectFlag.Size = new System.Drawing.Size(143, 84);
			this.grpReflectFlag.TabIndex = 63;
			this.grpReflectFlag.TabStop = false;
			this.grpReflectFlag.Text = "反射計算";
			// 
			// rdoReflectFlag1
			// 
			this.rdoReflectFlag1.AutoSize = true;
			this.rdoReflectFlag1.Location = new System.Drawing.Point(78, 17);
			this.rdoReflectFlag1.Name = "rdoReflectFlag1";
			this.rdoReflectFlag1.Size = new System.Drawing.Size(42, 16);
			this.rdoReflectFlag1.TabIndex = 3;
			this.rdoReflectFlag1.TabStop = true;
			this.rdoReflectFlag1.Text = "する";
			this.rdoReflectFlag1.UseVisualStyleBackColor = true;
			this.rdoReflectFlag1.CheckedChanged += new System.EventHandler(this.rdoReflectFlag_CheckedChanged);
			// 
			// rdoReflectFlag0
			// 
			this.rdoReflectFlag0.AutoSize = true;
			this.rdoReflectFlag0.Location = new System.Drawing.Point(8, 17);
			this.rdoReflectFlag0.Name = "rdoReflectFlag0";
			this.rdoReflectFlag0.Size = new System.Drawing.Size(52, 16);
			this.rdoReflectFlag0.TabIndex = 2;
			this.rdoReflectFlag0.TabStop = true;
			this.rdoReflectFlag0.Text = "しない";
			this.rdoReflectFlag0.UseVisualStyleBackColor = true;
			this.rdoReflectFlag0.CheckedChanged += new System.EventHandler(this.rdoReflectFlag_CheckedChanged);
			// 
			// grpIKSF
			// 
			this.grpIKSF.Controls.Add(this.rdoIKSF1);
			this.grpIKSF.Controls.Add(this.rdoIKSF0);
			this.grpIKSF.Location = new System.Drawing.Point(143, 441);
			this.grpIKSF.Name = "grpIKSF";
			this.grpIKSF.Size = new System.Drawing.Size(152, 65);
			this.grpIKSF.TabIndex = 65;
			this.grpIKSF.TabStop = false;
			this.grpIKSF.Text = "換算沖波算定用浅水係数";
			// 
			// rdoIKSF1
			// 
			this.rdoIKSF1.AutoSize = true;
			this.rdoIKSF1.Location = new System.Drawing.Point(8, 39);
			this.rdoIKSF1.Name = "rdoIKSF1";
			this.rdoIKSF1.Size = new System.Drawing.Size(71, 16);
			this.rdoIKSF1.TabIndex = 3;
			this.rdoIKSF1.TabStop = true;
			this.rdoIKSF1.Text = "不規則波";
			this.rdoIKSF1.UseVisualStyleBackColor = true;
			// 
			// rdoIKSF0
			// 
			this.rdoIKSF0.AutoSize = true;
			this.rdoIKSF0.Location = new System.Drawing.Point(8, 17);
			this.rdoIKSF0.Name = "rdoIKSF0";
			this.rdoIKSF0.Size = new System.Drawing.Size(59, 16);
			this.rdoIKSF0.TabIndex = 2;
			this.rdoIKSF0.TabStop = true;
			this.rdoIKSF0.Text = "規則波";
			this.rdoIKSF0.UseVisualStyleBackColor = true;
			// 
			// cmbDissipateRate
			// 
			this.cmbDissipateRate.AutoCompleteCustomSource.AddRange(new string[] {
            "Ｎ",
            "ＮＮＥ",
            "ＮＥ",
            "ＥＮＥ",
            "Ｅ",
            "ＥＳＥ",
            "ＳＥ",
            "ＳＳＥ",
            "Ｓ",
            "ＳＳＷ",
            "ＳＷ",
            "ＷＳＷ",
            "Ｗ",
            "ＷＮＷ",
            "ＮＷ",
            "ＮＮＷ"});
			this.cmbDissipateRate.FormattingEnabled = true;
			this.cmbDissipateRate.Items.AddRange(new object[] {
            "0.1",
            "0.01",
            "0.001"});
			this.cmbDissipateRate.Location = new System.Drawing.Point(13, 18);
			this.cmbDissipateRate.Name = "cmbDissipateRate";
			this.cmbDissipateRate.Size = new System.Drawing.Size(96, 20);
			this.cmbDissipateRate.TabIndex = 60;
			// 
			// grpDissipateRate
			// 
			this.grpDissipateRate.Controls.Add(this.cmbDissipateRate);
			this.grpDissipateRate.Location = new System.Drawing.Point(307, 439);
			this.grpDissipateRate.Name = "grpDissipateRate";
			this.grpDissipateRate.Size = new System.Drawing.Size(155, 65);
			this.grpDissipateRate.TabIndex = 66;
			this.grpDissipateRate.TabStop = false;
			this.grpDissipateRate.Text = "砕波位置図作成判定基準";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label26);
			this.groupBox4.Controls.Add(this.txtL0_2);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.txtHSlp);
			this.groupBox4.Location = new System.Drawing.Point(473, 438);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(271, 91);
			this.groupBox4.TabIndex = 68;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "造波境界水深(m)";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(11, 44);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(232, 36);
			this.label26.TabIndex = 64;
			this.label26.Text = "[スロープ計算]をしない場合「0.0」\r\nスロープ計算後に変更する場合、スロープ計算を\r\n再" +
    "実行してください。";
			// 
			// txtL0_2
			// 
			this.txtL0_2.Enabled = false;
			this.txtL0_2.Location = new System.Drawing.Point(108, 16);
			this.txtL0_2.Name = "txtL0_2";
			this.txtL0_2.Size = new System.Drawing.Size(74, 19);
			this.txtL0_2.TabIndex = 63;
			this.txtL0_2.Text = "0.00";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(186, 20);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(63, 12);
			this.label13.TabIndex = 62;
			this.label13.Text = "L0/2の水深";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(89, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(17, 12);
			this.label7.TabIndex = 61;
			this.label7.Text = "≧";
			// 
			// txtHSlp
			// 
			this.txtHSlp.Location = new System.Drawing.Point(10, 17);
			this.txtHSlp.Name = "txtHSlp";
			this.txtHSlp.Size = new System.Drawing.Size(74, 19);
			this.txtHSlp.TabIndex = 60;
			this.txtHSlp.Text = "0.00";
			this.txtHSlp.Validating += new System.ComponentModel.CancelEventHandler(this.txtH0_Validating);
			// 
			// SysNami
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(865, 543);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.grpDissipateRate);
			this.Controls.Add(this.grpIKSF);
			this.Controls.Add(this.grpReflectFlag);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.grpBreakerFlag);
			this.Controls.Add(this.grpBetaCalFlag);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.grpAngleFlag);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpDiffractFlag);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SysNami";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "波条件";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SysNami_FormClosing);
			this.Load += new System.EventHandler(this.SysNami_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpDiffractFlag.ResumeLayout(false);
			this.grpDiffractFlag.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grpAngleFlag.ResumeLayout(false);
			this.grpAngleFlag.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.grpBetaCalFlag.ResumeLayout(false);
			this.grpBetaCalFlag.PerformLayout();
			this.grpBreakerFlag.ResumeLayout(false);
			this.grpBreakerFlag.PerformLayout();
			this.grpLAFlag.ResumeLayout(false);
			this.grpLAFlag.PerformLayout();
			this.grpReflectFlag.ResumeLayout(false);
			this.grpReflectFlag.PerformLayout();
			this.grpIKSF.ResumeLayout(false);
			this.grpIKSF.PerformLayout();
			this.grpDissipateRate.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region　イベント
		/// <summary>
		/// SysNamiダイアログの画面ロード時のイベント
		/// </summary>
		private void SysNami_Load(object sender, System.EventArgs e)
		{
			rdoMSw_CheckedChanged(sender, e);
			rdoAngleFlag_CheckedChanged(sender, e);
			rdoReflectFlag_CheckedChanged(sender, e);
			rdoBreakerFlag_CheckedChanged(sender, e);
			
			this.M_Pit = System.Convert.ToDouble(this.txtMPit0.Text);

			txtT0_change();
		}

		/// <summary>
		/// SysNamiダイアログの終了処理
		/// </summary>
		private void SysNami_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			int k, i, j;
			bool[] err_mem = new bool[GlobalObjects.MAX_CALAREA];

			for (k = 0; k < GlobalObjects.MAX_CALAREA; ++k) err_mem[k] = false;
			if (this.DialogResult == DialogResult.OK)
			{
				short err;

				// 入力値チェック
				i = System.Convert.ToInt32(this.txtNDir.Text);
				if (i < 0)
				{
					MessageBox.Show("方向分割数は正数を指定して下さい。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					txtNDir.Focus();
					e.Cancel = true;
					err_mem = null;
					return;
				}
				i = System.Convert.ToInt32(this.txtMq.Text);
				if (i < 0)
				{
					MessageBox.Show("周期分割数は正数を指定して下さい。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					txtMq.Focus();
					e.Cancel = true;
					err_mem = null;
					return;
				}
				double f;
				f = System.Convert.ToDouble(this.txtZumenAngle.Text);
				if (f < -0.01 || f > 359.91)
				{
					MessageBox.Show("0 から 359.9 までの数字を入力してください。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					txtZumenAngle.Focus();
					e.Cancel = true;
					err_mem = null;
					return;
				}
				f = GlobalObjects.conv_stod(this.cmbDissipateRate.Text.Trim());
				if (f < 0.00000001 || f > 0.99999999)
				{
					MessageBox.Show("0.0＜砕波位置図作成判定基準＜1.0 を入力してください。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					cmbDissipateRate.Focus();
					e.Cancel = true;
					err_mem = null;
					return;
				}
				f = System.Convert.ToDouble(this.txtHSlp.Text);
				if (f < -0.001)
				{
					MessageBox.Show("造波境界水深≧0.0 を入力してください。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					txtHSlp.Focus();
					e.Cancel = true;
					err_mem = null;
					return;
				}
				if (System.Convert.ToDouble(this.txtMPit0.Text) < 0.0001)
				{
					MessageBox.Show("メッシュピッチは正数を指定して下さい。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					txtMPit0.Focus();
					e.Cancel = true;
					err_mem = null;
					return;
				}
				int[] mst = new int[GlobalObjects.MAX_CALAREA];
				int[] msy = new int[GlobalObjects.MAX_CALAREA];
				mst[0] = System.Convert.ToInt32(this.txtMST0.Text);
				mst[1] = System.Convert.ToInt32(this.txtMST1.Text);
				mst[2] = System.Convert.ToInt32(this.txtMST2.Text);
				mst[3] = System.Convert.ToInt32(this.txtMST3.Text);
				mst[4] = System.Convert.ToInt32(this.txtMST4.Text);
				msy[0] = System.Convert.ToInt32(this.txtMSY0.Text);
				msy[1] = System.Convert.ToInt32(this.txtMSY1.Text);
				msy[2] = System.Convert.ToInt32(this.txtMSY2.Text);
				msy[3] = System.Convert.ToInt32(this.txtMSY3.Text);
				msy[4] = System.Convert.ToInt32(this.txtMSY4.Text);
				err = 0;
				if (mst[0] < 0)
					err = 1;
				else if (msy[0] < 0)
					err = 2;
				else if (mst[1] < 0)
					err = 3;
				else if (msy[1] < 0)
					err = 4;
				else if (mst[2] < 0)
					err = 5;
				else if (msy[2] < 0)
					err = 6;
				else if (mst[3] < 0)
					err = 7;
				else if (msy[3] < 0)
					err = 8;
				else if (mst[4] < 0)
					err = 9;
				else if (msy[4] < 0)
					err = 10;
				if (err > 0)
				{
					MessageBox.Show("メッシュ数は正数を指定して下さい。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					if (err == 1)
						txtMST0.Focus();
					else if (err == 2)
						txtMSY0.Focus();
					else if (err == 3)
						txtMST1.Focus();
					else if (err == 4)
						txtMSY1.Focus();
					else if (err == 5)
						txtMST2.Focus();
					else if (err == 6)
						txtMSY2.Focus();
					else if (err == 7)
						txtMST3.Focus();
					else if (err == 8)
						txtMSY3.Focus();
					else if (err == 9)
						txtMST4.Focus();
					else
						txtMSY4.Focus();
					e.Cancel = true;
					err_mem = null;
					msy = null;
					mst = null;
					return;
				}
				int[] mss = new int[GlobalObjects.MAX_CALAREA];
				mss[1] = System.Convert.ToInt32(this.txtMSS1.Text);
				mss[2] = System.Convert.ToInt32(this.txtMSS2.Text);
				mss[3] = System.Convert.ToInt32(this.txtMSS3.Text);
				mss[4] = System.Convert.ToInt32(this.txtMSS4.Text);
				err = 0;
				i = 0;
				for (j = 0; j < GlobalObjects.MAX_CALAREA; ++j)
				{
					if (mst[j] <= 1 || msy[j] <= 1) break;
					if (j > 0)
					{
						if (j == 1 && msy[j-1] % 2 != 0)
						{
							err = 1;
							break;
						}
						else if (msy[j]%2 != 0)
						{
							err = 2;
							break;
						}
						else if (mss[j] <= 0 || mss[j] > msy[j])
						{
							err = 3;
							break;
						}
						else if (msy[j-1] > (msy[j]-mss[j]+1)*2)
						{
							err = 4;
							break;
						}
					}
					i++;
				}
				if (err > 0)
				{
					if (err == 1 || err == 2)
					{
						MessageBox.Show("メッシュ数（横）は偶数を指定して下さい。",
							Application.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						if (err == 1)
							txtMSY0.Focus();
						else if (j == 1)
							txtMSY1.Focus();
						else if (j == 2)
							txtMSY2.Focus();
						else if (j == 3)
							txtMSY3.Focus();
						else
							txtMSY4.Focus();
					}
					else if (err == 3)
					{
						MessageBox.Show("開始番号は、1～メッシュ数（横）を指定して下さい。",
							Application.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						if (j == 1)
							txtMSS1.Focus();
						else if (j == 2)
							txtMSS2.Focus();
						else if (j == 3)
							txtMSS3.Focus();
						else
							txtMSS4.Focus();
					}
					else
					{
						MessageBox.Show("領域の横幅が沖側≧陸側となっていません。メッシュ数（横） or 開始番号を修正して下さい。",
							Application.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						if (j == 1)
							txtMSY1.Focus();
						else if (j == 2)
							txtMSY2.Focus();
						else if (j == 3)
							txtMSY3.Focus();
						else
							txtMSY4.Focus();
					}
					e.Cancel = true;
					err_mem = null;
					mss = null;
					msy = null;
					mst = null;
					return;
				}

				// 計算領域の数
				int acnt = ((EneFrm)this.Owner).CalACnt;
				// 計算領域の数←入力値
				int acntW = i;
				int p = 0;
				int q = 0;
				// メッシュ原点
				double mx, my;
				// メッシュピッチ
				double[] pit = new double[GlobalObjects.MAX_CALAREA];

				mx = System.Convert.ToDouble(this.txtMGX0.Text);
				my = System.Convert.ToDouble(this.txtMGY0.Text);
				pit[0] = System.Convert.ToDouble(this.txtMPit0.Text);
				pit[1] = System.Convert.ToDouble(this.lblMPit1.Text);
				pit[2] = System.Convert.ToDouble(this.lblMPit2.Text);
				pit[3] = System.Convert.ToDouble(this.lblMPit3.Text);
				pit[4] = System.Convert.ToDouble(this.lblMPit4.Text);
				for (i=0; i < Math.Min(acnt, acntW); ++i)
				{
					// メッシュピッチ・メッシュ原点が前回と異なるか？
					if ( i == 0)
					{
						if (Math.Abs(((EneFrm)this.Owner).CalArea[0].GetMeshPitch()-pit[0]) > 0.0001) 
							p = 1;
						else if (Math.Abs(((EneFrm)this.Owner).CalArea[0].GetPoint().x-mx) > 0.00001)
							p = 1;
						else if (Math.Abs(((EneFrm)this.Owner).CalArea[0].GetPoint().y-my) > 0.00001)
							p = 1;
					}
					if (((EneFrm)this.Owner).CalArea[i].GetMeshCountY() != mst[i])
						p = 1;
					else if(((EneFrm)this.Owner).CalArea[i].GetMeshCountX() != msy[i])
						p = 1;
					else if (i > 0 && ((EneFrm)this.Owner).CalArea[i].GetStartMeshX() != mss[i])
						p = 1;
					if (p == 1) break;
					q++;
				}
				// 計算メモリの開放
				for (i=q; i < acnt; ++i)
					((EneFrm)this.Owner).CalArea[i].DelMemLBnd();

				for (i=q; i < acntW; ++i)
					if (!((EneFrm)this.Owner).CalArea[i].NewMemLBnd1(msy[i], mst[i]))
					{
						MessageBox.Show("メモリ不足です。メッシュ数を少なくしてください。",
							Application.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						for (j=q; j <= i; ++j)
							((EneFrm)this.Owner).CalArea[j].DelMemLBnd();
						// ガーベージコレクションの実行
						GC.Collect();
						if (i == 0)
							this.txtMSY0.Focus();
						else if (i == 1)
							this.txtMSY1.Focus();
						else if (i == 2)
							this.txtMSY2.Focus();
						else if (i == 3)
							this.txtMSY3.Focus();
						else
							this.txtMSY4.Focus();
						e.Cancel = true;
						err_mem = null;
						mss = null;
						msy = null;
						mst = null;
						pit = null;
						return;
					}
				for (i=0; i < acntW; ++i)
				{
					int ret = ((EneFrm)this.Owner).CalArea[i].NewMemLBnd2(msy[i], mst[i]);
					// メモリーが新規作成されたかどうか
					if (ret < 0)
					{
						MessageBox.Show("メモリ不足です。メッシュ数を少なくしてください。",
							Application.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						for (j=0; j < i; j++)
							if (err_mem[j])
								((EneFrm)this.Owner).CalArea[j].DelMemLBnd();
						((EneFrm)this.Owner).CalArea[i].DelMemLBnd();
						// ガーベージコレクションの実行
						GC.Collect();
						if (i == 0)
							this.txtMSY0.Focus();
						else if (i == 1)
							this.txtMSY1.Focus();
						else if (i == 2)
							this.txtMSY2.Focus();
						else if (i == 3)
							this.txtMSY3.Focus();
						else
							this.txtMSY4.Focus();
						e.Cancel = true;
						err_mem = null;
						mss = null;
						msy = null;
						mst = null;
						pit = null;
						return;
					}
					if (ret == 1) err_mem[i] = true;
				}

				// 黒板クリア
				if (p == 1)
					this.SW = this.SL = 1;
				else if (acnt != acntW)
					this.SW = this.SL = 1;
				// データをポインタへ移す
				((EneFrm)this.Owner).CalArea[0].SetPoint(new CPointD(mx,my));
				((EneFrm)this.Owner).CalArea[0].SetMeshPitch(pit[0]);
				((EneFrm)this.Owner).CalArea[0].SetMeshCountY(mst[0]);
				((EneFrm)this.Owner).CalArea[0].SetMeshCountX(msy[0]);
				for (i=1; i < acntW; ++i)
				{
					((EneFrm)this.Owner).CalArea[i].SetMeshPitch(pit[i]);
					((EneFrm)this.Owner).CalArea[i].SetMeshCountY(mst[i]);
					((EneFrm)this.Owner).CalArea[i].SetMeshCountX(msy[i]);
					((EneFrm)this.Owner).CalArea[i].SetStartMeshX(mss[i]);
				}
				mss = null;
				msy = null;
				mst = null;
				pit = null;
				// 全領域の数
				((EneFrm)this.Owner).CalACnt = acntW;
			}
			else
			{
				// 計算領域の変更をしていない場合、以前の値で
				// メモリー配列を再確保する
				for (i=0; i < ((EneFrm)this.Owner).CalACnt; ++i)
				{
					int ret = ((EneFrm)this.Owner).CalArea[i].NewMemLBnd2(((EneFrm)this.Owner).CalArea[i].GetMeshCountX(),((EneFrm)this.Owner).CalArea[i].GetMeshCountY());

					// メモリーが新規作成されたかどうか
					if (ret < 0)
					{
						MessageBox.Show("メモリ不足です。メッシュ数を少なくしてください。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
						for (j=0; j < i; j++)
							if (err_mem[j])
								((EneFrm)this.Owner).CalArea[j].DelMemLBnd();
						((EneFrm)this.Owner).CalArea[i].DelMemLBnd();
						// ガーベージコレクションの実行
						GC.Collect();
						if (i == 0)
							this.txtMSY0.Focus();
						else if (i == 1)
							this.txtMSY1.Focus();
						else if (i == 2)
							this.txtMSY2.Focus();
						else if (i == 3)
							this.txtMSY3.Focus();
						else
							this.txtMSY4.Focus();
						e.Cancel = true;
						err_mem = null;
						return;
					}
					if (ret == 1) err_mem[i] = true;
				}
			}
			// 連続して領域をクリアしているとクリアされない事があるので
			// 警告を出す。
			for (i=0; i < ((EneFrm)this.Owner).CalACnt; i++)
				if (err_mem[i])
				{
					MessageBox.Show("線境界を設定済みの場合、クリアされている可能性があります。\n確認してください。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					break;
				}
			err_mem = null;
		}

		/// <summary>
		/// TextBoxのバリデーティング処理（メッシュピッチ）
		/// </summary>
		private void txtMPit0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double d;
			int acnt, i, j;
			int acntM, j2;

			d = GlobalObjects.conv_stod(this.txtMPit0.Text);
			txtMPit0.Text = string.Format("{0:0.0}", d);
			
			d = System.Convert.ToDouble(this.txtMPit0.Text);
			lblMPit1.Text = string.Format("{0:0.0}", d*2);
			lblMPit2.Text = string.Format("{0:0.0}", d*4);
			lblMPit3.Text = string.Format("{0:0.0}", d*8);
			lblMPit4.Text = string.Format("{0:0.0}", d*16);

			if (d < 0.0001) return;

			double[] p = new double[GlobalObjects.MAX_CALAREA];
			double[] pw = new double[GlobalObjects.MAX_CALAREA];
			int[] sx = new int[GlobalObjects.MAX_CALAREA];
			int[] sy = new int[GlobalObjects.MAX_CALAREA];
			int[] sw = new int[GlobalObjects.MAX_CALAREA];
			int[] ss = new int[GlobalObjects.MAX_CALAREA];

			p[0] = this.M_Pit;
			p[1] = this.M_Pit * 2;
			p[2] = this.M_Pit * 4;
			p[3] = this.M_Pit * 8;
			p[4] = this.M_Pit * 16;
			pw[0] = d;
			pw[1] = d * 2;
			pw[2] = d * 4;
			pw[3] = d * 8;
			pw[4] = d * 16;
			sy[0] = System.Convert.ToInt32(this.txtMSY0.Text);
			sy[1] = System.Convert.ToInt32(this.txtMSY1.Text);
			sy[2] = System.Convert.ToInt32(this.txtMSY2.Text);
			sy[3] = System.Convert.ToInt32(this.txtMSY3.Text);
			sy[4] = System.Convert.ToInt32(this.txtMSY4.Text);
			sx[0] = System.Convert.ToInt32(this.txtMST0.Text);
			sx[1] = System.Convert.ToInt32(this.txtMST1.Text);
			sx[2] = System.Convert.ToInt32(this.txtMST2.Text);
			sx[3] = System.Convert.ToInt32(this.txtMST3.Text);
			sx[4] = System.Convert.ToInt32(this.txtMST4.Text);
			ss[1] = System.Convert.ToInt32(this.txtMSS1.Text);
			ss[2] = System.Convert.ToInt32(this.txtMSS2.Text);
			ss[3] = System.Convert.ToInt32(this.txtMSS3.Text);
			ss[4] = System.Convert.ToInt32(this.txtMSS4.Text);

			acnt = 0;
			for (i=0; i < GlobalObjects.MAX_CALAREA; ++i)
			{
				if (sx[i] <= 1 || sy[i] <= 1)
					break;
				else if (i > 0 && 
					(ss[i] <= 0 || ss[i] > sy[i] || sy[i-1] > (sy[i]-ss[i]+1)*2))
					break;
				acnt++;
			}
			for (i=0; i < acnt; i++)
			{
				j2 = 0;
				if (i == 0)
				{
					j = (int)(((sx[i]-0.5) * p[i]/pw[i]) + 0.5 + 0.8);
					if (j < 1) j = 1;
					sw[i] = (int)(((sy[i]-0.5) * p[i]/pw[i]) + 0.5 + 0.8);
					if (sw[i] % 2 != 0) sw[i] += 1;
					if (sw[i] < 2) sw[i] = 2;

				}
				else
				{
					j = (int)(sx[i] * p[i]/pw[i] + 0.8);
					if (j < 1) j = 1;
					sw[i] = (int)(sy[i] * p[i]/pw[i] + 0.8);
					if (sw[i] % 2 != 0) sw[i] += 1;
					if (sw[i] < 2) sw[i] = 2;

					j2 = (int)((ss[i]-1) * p[i]/pw[i] + 0.2) + 1;
					if (j2 < 1) j2 = 1;
					if (j2 > sw[i]) j2 = sw[i];

					while (sw[i-1] > (sw[i]-j2+1)*2)
						sw[i] += 2;
				}
				if (i == 0)
				{
					this.txtMSY0.Text = string.Format("{0:0}",sw[i]);
					this.txtMST0.Text = string.Format("{0:0}",j);
				}
				else if (i == 1)
				{
					this.txtMSY1.Text = string.Format("{0:0}",sw[i]);
					this.txtMST1.Text = string.Format("{0:0}",j);
					this.txtMSS1.Text = string.Format("{0:0}",j2);
				}
				else if (i == 2)
				{
					this.txtMSY2.Text = string.Format("{0:0}",sw[i]);
					this.txtMST2.Text = string.Format("{0:0}",j);
					this.txtMSS2.Text = string.Format("{0:0}",j2);
				}
				else if (i == 3)
				{
					this.txtMSY3.Text = string.Format("{0:0}",sw[i]);
					this.txtMST3.Text = string.Format("{0:0}",j);
					this.txtMSS3.Text = string.Format("{0:0}",j2);
				}
				else
				{
					this.txtMSY4.Text = string.Format("{0:0}",sw[i]);
					this.txtMST4.Text = string.Format("{0:0}",j);
					this.txtMSS4.Text = string.Format("{0:0}",j2);
				}
			}
			this.M_Pit = d;
			p = null;
			pw = null;
			ss = null;
			sy = null;
			sx = null;
			sw = null;
		}

		/// <summary>
		/// TextBoxのバリデーティング処理（整数）
		/// </summary>
		private void txtNDir_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double d;

			d = GlobalObjects.conv_stod(((System.Windows.Forms.TextBox)sender).Text);
			((System.Windows.Forms.TextBox)sender).Text = string.Format("{0:0}", d);
		}

		/// <summary>
		/// TextBoxのバリデーティング処理（角度）
		/// </summary>
		private void txtMA_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double d;

			d = GlobalObjects.conv_stod(((System.Windows.Forms.TextBox)sender).Text);
			((System.Windows.Forms.TextBox)sender).Text = string.Format("{0:0.0}", d);
		}

		/// <summary>
		/// TextBoxのバリデーティング処理（波高・水深）
		/// </summary>
		private void txtH0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double d;

			d = GlobalObjects.conv_stod(((System.Windows.Forms.TextBox)sender).Text);
			((System.Windows.Forms.TextBox)sender).Text = string.Format("{0:0.00}", d);
		}

		/// <summary>
		/// TextBoxのバリデーティング処理（T0）
		/// </summary>
		private void txtT0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double d;

			d = GlobalObjects.conv_stod(((System.Windows.Forms.TextBox)sender).Text);
			((System.Windows.Forms.TextBox)sender).Text = string.Format("{0:0.00}", d);
			txtT0_change();
		}

		private void txtT0_change()
		{
			double d;

			d = System.Convert.ToDouble(this.txtT0.Text);
			d = Math.Ceiling(0.78 * d * d * 100 - 0.00000001);
			d = d / (double)100.0;
			this.txtL0_2.Text = string.Format("{0:0.00}", d);
		}

		/// <summary>
		/// TextBoxのバリデーティング処理（メッシュ原点）
		/// </summary>
		private void txtMGX0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double d;

			d = GlobalObjects.conv_stod(((System.Windows.Forms.TextBox)sender).Text);
			((System.Windows.Forms.TextBox)sender).Text = string.Format("{0:0.000}", d);
		}

		/// <summary>
		/// レイデオボタンのチェック変更（波の向き）
		/// </summary>
		private void rdoMSw_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoMSw0.Checked)
			{
				this.cmbM16.Enabled = true;
				this.txtMA.Enabled = false;
				this.grpBetaCalFlag.Enabled = true;
			}
			else
			{
				this.cmbM16.Enabled = false;
				this.txtMA.Enabled = true;
				this.grpBetaCalFlag.Enabled = false;
			}
		}

		/// <summary>
		/// レイデオボタンのチェック変更（画面回転角度の任意指定）
		/// </summary>
		private void rdoAngleFlag_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoAngleFlag0.Checked)
				this.txtZumenAngle.Visible = false;
			else
				this.txtZumenAngle.Visible = true;
		}

		/// <summary>
		/// レイデオボタンのチェック変更（反射の考慮）
		/// </summary>
		private void rdoReflectFlag_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoReflectFlag0.Checked)
				this.grpLAFlag.Enabled = false;
			else
				this.grpLAFlag.Enabled = true;
		}

		/// <summary>
		/// レイデオボタンのチェック変更（砕波の影響の考慮）
		/// </summary>
		private void rdoBreakerFlag_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoBreakerFlag0.Checked)
			{
				this.grpIKSF.Enabled = true;
				this.grpDissipateRate.Enabled = false;
			}
			else
			{
				this.grpIKSF.Enabled = false;
				this.grpDissipateRate.Enabled = true;
			}
		}
		#endregion
	}
}
