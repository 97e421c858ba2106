/*
 * Shows a fixed notice dialog warning that the usage period is nearing its end. The caller sets
 * oDays, oDate and oEMsw before showing the form, and the Load handler copies them into the labels
 * and the check box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ene_Win
{
	public class FrmExpiry : Form
	{
		// メッセージ等を呼び出し元から受け取る変数
		public int oDays;
		public string oEMsw;
		public string oDate;

		private IContainer components;
		internal Button btnOk;
		internal PictureBox PictureBox1;
		internal Label LblMsg5;
		internal Label LblMsg6;
		internal Label Lblwk3;
		internal Label Lblwk2;
		internal Label Lblwk1;
		internal Label LblProduct;
		internal Label LblMsg2;
		internal Label LblLMdate;
		internal CheckBox ChkView;
		internal Label LblDays;
		internal Label LblMsg3;
		internal Label LblMsg4;
		internal Label LblMsg1;

		public FrmExpiry()
		{
			InitializeComponent();
		}

		// ---------------- FrmExpiry_Load ----------------
		private void FrmExpiry_Load(object sender, EventArgs e)
		{
			PictureBox1.Image = SystemIcons.Information.ToBitmap();

			LblDays.Text = oDays + "日";
            String[] oSub = oDate.Split('/');
            // oDate must split on '/' into at least three integer parts, or Load throws. The {0,4}
            // and {1,2} widths left-pad with spaces, so single-digit months and days stay aligned.
            LblLMdate.Text = string.Format("{0, 4}年{1, 2}月{2, 2}日", int.Parse(oSub[0]), int.Parse(oSub[1]), int.Parse(oSub[2]));
			LblProduct.Text = Application.ProductName;

			// Only the exact string "1" checks the box. Null or any other value leaves it
			// unchecked.
			if(oEMsw == "1")
			{
				ChkView.CheckState = CheckState.Checked;
			} else {
				ChkView.CheckState = CheckState.Unchecked;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnOk = new Button();
			this.PictureBox1 = new PictureBox();
			this.LblMsg5 = new Label();
			this.LblMsg6 = new Label();
			this.Lblwk3 = new Label();
			this.Lblwk2 = new Label();
			this.Lblwk1 = new Label();
			this.LblProduct = new Label();
			this.LblMsg2 = new Label();
			this.LblLMdate = new Label();
			this.ChkView = new CheckBox();
			this.LblDays = new Label();
			this.LblMsg3 = new Label();
			this.LblMsg4 = new Label();
			this.LblMsg1 = new Label();
			((ISupportInitialize)this.PictureBox1).BeginInit();
			this.SuspendLayout();
			// btnOk
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(271, 189);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(67, 21);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// PictureBox1
			this.PictureBox1.Location = new Point(18, 16);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new Size(46, 41);
			this.PictureBox1.TabIndex = 16;
			this.PictureBox1.TabStop = false;
			// LblMsg5
			this.LblMsg5.Location = new Point(42, 101);
			this.LblMsg5.Name = "LblMsg5";
			this.LblMsg5.Size = new Size(259, 47);
			this.LblMsg5.TabIndex = 29;
			this.LblMsg5.Text = "\u3000自動的な契約更新は行っておりませんので、引き続きご契約頂ける場合は、お手数ですが「ソフトウェアレンタル利用申込書」にて手続きをお願い致します。";
			// LblMsg6
			this.LblMsg6.Location = new Point(42, 148);
			this.LblMsg6.Name = "LblMsg6";
			this.LblMsg6.Size = new Size(259, 28);
			this.LblMsg6.TabIndex = 28;
			this.LblMsg6.Text = "\u3000ご使用期限を過ぎますとシステムが起動出来なくなりますのでご注意下さい。\r\n";
			// Lblwk3
			this.Lblwk3.AutoSize = true;
			this.Lblwk3.Location = new Point(143, 76);
			this.Lblwk3.Name = "Lblwk3";
			this.Lblwk3.Size = new Size(11, 12);
			this.Lblwk3.TabIndex = 27;
			this.Lblwk3.Text = "：";
			this.Lblwk3.TextAlign = ContentAlignment.MiddleLeft;
			// Lblwk2
			this.Lblwk2.AutoSize = true;
			this.Lblwk2.Location = new Point(143, 60);
			this.Lblwk2.Name = "Lblwk2";
			this.Lblwk2.Size = new Size(11, 12);
			this.Lblwk2.TabIndex = 26;
			this.Lblwk2.Text = "：";
			this.Lblwk2.TextAlign = ContentAlignment.MiddleLeft;
			// Lblwk1
			this.Lblwk1.AutoSize = true;
			this.Lblwk1.Location = new Point(143, 43);
			this.Lblwk1.Name = "Lblwk1";
			this.Lblwk1.Size = new Size(11, 12);
			this.Lblwk1.TabIndex = 25;
			this.Lblwk1.Text = "：";
			this.Lblwk1.TextAlign = ContentAlignment.MiddleLeft;
			// LblProduct
			this.LblProduct.AutoSize = true;
			this.LblProduct.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.LblProduct.ForeColor = Color.Black;
			this.LblProduct.Location = new Point(158, 43);
			this.LblProduct.Name = "LblProduct";
			this.LblProduct.Size = new Size(68, 13);
			this.LblProduct.TabIndex = 24;
			this.LblProduct.Text = "LblProduct";
			// LblMsg2
			this.LblMsg2.AutoSize = true;
			this.LblMsg2.Location = new Point(75, 44);
			this.LblMsg2.Name = "LblMsg2";
			this.LblMsg2.Size = new Size(41, 12);
			this.LblMsg2.TabIndex = 23;
			this.LblMsg2.Text = "製品名";
			this.LblMsg2.TextAlign = ContentAlignment.MiddleLeft;
			// LblLMdate
			this.LblLMdate.AutoSize = true;
			this.LblLMdate.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.LblLMdate.ForeColor = Color.Black;
			this.LblLMdate.Location = new Point(158, 59);
			this.LblLMdate.Name = "LblLMdate";
			this.LblLMdate.Size = new Size(64, 13);
			this.LblLMdate.TabIndex = 21;
			this.LblLMdate.Text = "LblLMdate";
			this.LblLMdate.TextAlign = ContentAlignment.MiddleLeft;
			// ChkView
			this.ChkView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.ChkView.AutoSize = true;
			this.ChkView.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.ChkView.Location = new Point(18, 191);
			this.ChkView.Name = "ChkView";
			this.ChkView.Size = new Size(177, 15);
			this.ChkView.TabIndex = 20;
			this.ChkView.Text = "次回からこのメッセージを表示しない";
			this.ChkView.UseVisualStyleBackColor = true;
			// LblDays
			this.LblDays.AutoSize = true;
			this.LblDays.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.LblDays.ForeColor = Color.Black;
			this.LblDays.Location = new Point(158, 75);
			this.LblDays.Name = "LblDays";
			this.LblDays.Size = new Size(49, 13);
			this.LblDays.TabIndex = 19;
			this.LblDays.Text = "LblDays";
			this.LblDays.TextAlign = ContentAlignment.MiddleLeft;
			// LblMsg3
			this.LblMsg3.AutoSize = true;
			this.LblMsg3.Location = new Point(75, 60);
			this.LblMsg3.Name = "LblMsg3";
			this.LblMsg3.Size = new Size(62, 12);
			this.LblMsg3.TabIndex = 18;
			this.LblMsg3.Text = "ご使用期限";
			this.LblMsg3.TextAlign = ContentAlignment.MiddleLeft;
			// LblMsg4
			this.LblMsg4.AutoSize = true;
			this.LblMsg4.Location = new Point(75, 76);
			this.LblMsg4.Name = "LblMsg4";
			this.LblMsg4.Size = new Size(49, 12);
			this.LblMsg4.TabIndex = 17;
			this.LblMsg4.Text = "残り日数";
			this.LblMsg4.TextAlign = ContentAlignment.MiddleLeft;
			// LblMsg1
			this.LblMsg1.Location = new Point(62, 18);
			this.LblMsg1.Name = "LblMsg1";
			this.LblMsg1.Size = new Size(237, 15);
			this.LblMsg1.TabIndex = 22;
			this.LblMsg1.Text = "\u3000ご使用期限が近づいております。";
			// FrmExpiry
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(350, 222);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.LblMsg5);
			this.Controls.Add(this.LblMsg6);
			this.Controls.Add(this.Lblwk3);
			this.Controls.Add(this.Lblwk2);
			this.Controls.Add(this.Lblwk1);
			this.Controls.Add(this.LblProduct);
			this.Controls.Add(this.LblMsg2);
			this.Controls.Add(this.LblLMdate);
			this.Controls.Add(this.ChkView);
			this.Controls.Add(this.LblDays);
			this.Controls.Add(this.LblMsg3);
			this.Controls.Add(this.LblMsg4);
			this.Controls.Add(this.LblMsg1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmExpiry";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "お知らせ";
			this.Load += new EventHandler(this.FrmExpiry_Load);
			((ISupportInitialize)this.PictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
