using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ene_Win
{
    public class Sys_Zumen : Form
    {
        public int CmbZmnNoIndex;
        public CZmn_Inf[] WZMN;
        public int CmbTitleIndex;

        public Sys_Zumen()
        {
            InitializeComponent();
        }

        private void Sys_Zumen_Load(object sender, EventArgs e)
        {
            this.CmbZmnNoIndex = this.cmbCurZmnNo.SelectedIndex;
            LoadWZMN();

            rdoDepSw_CheckedChanged(sender, e);
            rdoDphSw_CheckedChanged(sender, e);
            rdoScaleFlag1_CheckedChanged(sender, e);
            rdoLandSw_CheckedChanged(sender, e);
            chkDigital_CheckedChanged(sender, e);
            chkColorMap_CheckedChanged(sender, e);
            chkFlagVec_CheckedChanged(sender, e);
            chkFlagBH_CheckedChanged(sender, e);
            rdoFlagKDH_CheckedChanged(sender, e);

            if (CmbTitleIndex >= 0) this.cmbZumenTitle.SelectedIndex = CmbTitleIndex;
        }

        private void Sys_Zumen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (Convert.ToInt32(this.txtZScale.Text) <= 0)
                {
                    MessageBox.Show("作図スケールは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtZScale.Focus();
                    e.Cancel = true;
                    return;
                }
                if (this.chkColorMap.Checked && this.chkFlagCH.Checked)
                {
                    MessageBox.Show("カラーコンター図と水深チェック図（カラーコンター図）は同時に作図できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.chkColorMap.Focus();
                    e.Cancel = true;
                    return;
                }

                SaveWZMN();
            }
        }

        private void SaveWZMN()
        {
            if (CmbZmnNoIndex < 0)
            {
                return;
            }

            this.WZMN[CmbZmnNoIndex].Bikou = this.txtBikou.Text.TrimEnd();
            this.WZMN[CmbZmnNoIndex].FormSize = this.cmbFormSize.SelectedIndex;
            this.WZMN[CmbZmnNoIndex].FormDir = this.cmbFormDir.SelectedIndex;
            this.WZMN[CmbZmnNoIndex].MarginTop = Convert.ToInt32(this.txtMTop.Text);
            this.WZMN[CmbZmnNoIndex].MarginBottom = Convert.ToInt32(this.txtMBottom.Text);
            this.WZMN[CmbZmnNoIndex].MarginRight = Convert.ToInt32(this.txtMRight.Text);
            this.WZMN[CmbZmnNoIndex].MarginLeft = Convert.ToInt32(this.txtMLeft.Text);
            this.WZMN[CmbZmnNoIndex].ZumenScale = Convert.ToInt32(this.txtZScale.Text);
            this.WZMN[CmbZmnNoIndex].ZumenX = Convert.ToDouble(this.txtZumenX.Text);
            this.WZMN[CmbZmnNoIndex].ZumenY = Convert.ToDouble(this.txtZumenY.Text);
            this.WZMN[CmbZmnNoIndex].FileNameFlag = this.chkFileFlag.Checked ? 1 : 0;
            this.WZMN[CmbZmnNoIndex].DepSw = this.rdoDepSw0.Checked ? 0 : 1;
            this.WZMN[CmbZmnNoIndex].DepSh = Convert.ToDouble(this.txtDepSh.Text);
            this.WZMN[CmbZmnNoIndex].DepPit = Convert.ToDouble(this.txtDepPit.Text);
            this.WZMN[CmbZmnNoIndex].DphSw = this.rdoDphSw0.Checked ? 0 : 1;
            this.WZMN[CmbZmnNoIndex].DphSize = Convert.ToDouble(this.txtDphSize.Text);
            this.WZMN[CmbZmnNoIndex].CntSize = Convert.ToDouble(this.txtCntSize.Text);
            this.WZMN[CmbZmnNoIndex].DigSize = Convert.ToDouble(this.txtDigSize.Text);
            this.WZMN[CmbZmnNoIndex].DgdSize = Convert.ToDouble(this.txtDgdSize.Text);
            this.WZMN[CmbZmnNoIndex].VecSize[0] = Convert.ToDouble(this.txtVecSize0.Text);
            this.WZMN[CmbZmnNoIndex].VecSize[1] = Convert.ToDouble(this.txtVecSize1.Text);
            this.WZMN[CmbZmnNoIndex].SanSSw = this.rdoSanSSw0.Checked ? 0 : 1;
        }

        private void LoadWZMN()
        {
            this.txtBikou.Text = this.WZMN[CmbZmnNoIndex].Bikou;
            this.cmbFormSize.SelectedIndex = this.WZMN[CmbZmnNoIndex].FormSize;
            this.cmbFormDir.SelectedIndex = this.WZMN[CmbZmnNoIndex].FormDir;
            this.txtMTop.Text = string.Format("{0:0}", this.WZMN[CmbZmnNoIndex].MarginTop);
            this.txtMBottom.Text = string.Format("{0:0}", this.WZMN[CmbZmnNoIndex].MarginBottom);
            this.txtMRight.Text = string.Format("{0:0}", this.WZMN[CmbZmnNoIndex].MarginRight);
            this.txtMLeft.Text = string.Format("{0:0}", this.WZMN[CmbZmnNoIndex].MarginLeft);
            this.txtZScale.Text = string.Format("{0:0}", this.WZMN[CmbZmnNoIndex].ZumenScale);
            this.txtZumenX.Text = string.Format("{0:0.000}", this.WZMN[CmbZmnNoIndex].ZumenX);
            this.txtZumenY.Text = string.Format("{0:0.000}", this.WZMN[CmbZmnNoIndex].ZumenY);
            this.chkFileFlag.Checked = (this.WZMN[CmbZmnNoIndex].FileNameFlag == 0 ? 0 : 1) == 1;
            if (this.WZMN[CmbZmnNoIndex].DepSw == 0)
            {
                this.rdoDepSw0.Checked = true;
            }
            else
            {
                this.rdoDepSw1.Checked = true;
            }
            this.txtDepSh.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].DepSh);
            this.txtDepPit.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].DepPit);
            if (this.WZMN[CmbZmnNoIndex].DphSw == 0)
            {
                this.rdoDphSw0.Checked = true;
            }
            else
            {
                this.rdoDphSw1.Checked = true;
            }
            this.txtDphSize.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].DphSize);
            this.txtCntSize.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].CntSize);
            this.txtDigSize.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].DigSize);
            this.txtDgdSize.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].DgdSize);
            this.txtVecSize0.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].VecSize[0]);
            this.txtVecSize1.Text = string.Format("{0:0.0}", this.WZMN[CmbZmnNoIndex].VecSize[1]);
            if (this.WZMN[CmbZmnNoIndex].SanSSw == 0)
            {
                this.rdoSanSSw0.Checked = true;
            }
            else
            {
                this.rdoSanSSw1.Checked = true;
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (CmbZmnNoIndex < 0)
            {
                return;
            }

            for (int idx = 0; idx < GlobalObjects.MAX_ZMNINF; idx++)
            {
                if (idx != CmbZmnNoIndex)
                {
                    this.WZMN[idx].FormSize = this.cmbFormSize.SelectedIndex;
                    this.WZMN[idx].FormDir = this.cmbFormDir.SelectedIndex;
                    this.WZMN[idx].MarginTop = Convert.ToInt32(this.txtMTop.Text);
                    this.WZMN[idx].MarginBottom = Convert.ToInt32(this.txtMBottom.Text);
                    this.WZMN[idx].MarginRight = Convert.ToInt32(this.txtMRight.Text);
                    this.WZMN[idx].MarginLeft = Convert.ToInt32(this.txtMLeft.Text);
                    this.WZMN[idx].FileNameFlag = this.chkFileFlag.Checked ? 1 : 0;
                    this.WZMN[idx].CntSize = Convert.ToDouble(this.txtCntSize.Text);
                    this.WZMN[idx].DigSize = Convert.ToDouble(this.txtDigSize.Text);
                    this.WZMN[idx].DgdSize = Convert.ToDouble(this.txtDgdSize.Text);
                    this.WZMN[idx].VecSize[0] = Convert.ToDouble(this.txtVecSize0.Text);
                    this.WZMN[idx].VecSize[1] = Convert.ToDouble(this.txtVecSize1.Text);
                }
            }
        }

        private void cmbCurZmnNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveWZMN();
            CmbZmnNoIndex = this.cmbCurZmnNo.SelectedIndex;
            LoadWZMN();

            rdoDepSw_CheckedChanged(sender, e);
            rdoDphSw_CheckedChanged(sender, e);
        }

        private void txtMTop_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double work;
            if (!double.TryParse(((TextBox)sender).Text, out work))
            {
                e.Cancel = true;
                return;
            }

            ((TextBox)sender).Text = string.Format("{0:0}", work);
        }

        private void txtZumenX_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double work;
            if (!double.TryParse(((TextBox)sender).Text, out work))
            {
                e.Cancel = true;
                return;
            }

            ((TextBox)sender).Text = string.Format("{0:0.000}", work);
        }

        private void txtDepPit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double work;
            if (!double.TryParse(((TextBox)sender).Text, out work))
            {
                e.Cancel = true;
                return;
            }

            ((TextBox)sender).Text = string.Format("{0:0.0}", work);
        }

        private void rdoDepSw_CheckedChanged(object sender, EventArgs e)
        {
            bool flg;
            if (this.rdoDepSw0.Checked)
            {
                this.txtDepPit.Enabled = this.grpDphSw.Enabled = this.txtDepSh.Enabled = flg = false;
            }
            else
            {
                this.txtDepPit.Enabled = this.grpDphSw.Enabled = this.txtDepSh.Enabled = flg = true;
            }
        }

        private void rdoDphSw_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoDphSw0.Checked)
            {
                this.txtDphSize.Enabled = false;
            }
            else
            {
                this.txtDphSize.Enabled = true;
            }
        }

        private void txtKDH_DspH_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double work;
            if (!double.TryParse(((TextBox)sender).Text, out work))
            {
                e.Cancel = true;
                return;
            }

            ((TextBox)sender).Text = string.Format("{0:0.0}", work);
        }

        private void rdoScaleFlag1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoScaleFlag10.Checked)
            {
                this.grpScaleFlag2.Enabled = false;
            }
            else
            {
                this.grpScaleFlag2.Enabled = true;
            }
        }

        private void rdoLandSw_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoLandSw0.Checked)
            {
                this.cmbLandColor.Enabled = false;
            }
            else
            {
                this.cmbLandColor.Enabled = true;
            }
        }

        private void chkDigital_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDigital.Checked)
            {
                this.grpDigKind.Enabled = true;
            }
            else
            {
                this.grpDigKind.Enabled = false;
            }

            cmbZumenTitle_Set();
        }

        private void chkColorMap_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkColorMap.Checked)
            {
                this.grpContaPen.Enabled = true;
            }
            else
            {
                this.grpContaPen.Enabled = false;
            }

            cmbZumenTitle_Set();
        }

        private void chkFlagVec_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkFlagVec.Checked)
            {
                this.grpVecPos.Enabled = this.grpVecAHSize.Enabled = true;
            }
            else
            {
                this.grpVecPos.Enabled = this.grpVecAHSize.Enabled = false;
            }

            cmbZumenTitle_Set();
        }

        private void chkFlagBH_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkFlagBH.Checked)
            {
                this.grpBHMark.Enabled = true;
            }
            else
            {
                this.grpBHMark.Enabled = false;
            }

            cmbZumenTitle_Set();
        }

        private void rdoFlagKDH_CheckedChanged(object sender, EventArgs e)
        {
            cmbZumenTitle_Set();
        }

        //図面タイトル表示
        public void cmbZumenTitle_Set()
        {
            if (this.chkConta.Checked || this.chkColorMap.Checked ||
                (this.chkDigital.Checked && this.rdoDigKind0.Checked))
            {
                if (this.rdoFlagKDH0.Checked)
                {
                    this.cmbZumenTitle.SelectedIndex = 0;
                }
                else if (this.rdoFlagKDH1.Checked)
                {
                    this.cmbZumenTitle.SelectedIndex = 1;
                }
                else if (this.rdoFlagKDH2.Checked)
                {
                    this.cmbZumenTitle.SelectedIndex = 2;
                }
                else
                {
                    this.cmbZumenTitle.SelectedIndex = 3;
                }
                return;
            }

            if ((this.chkDigital.Checked && this.rdoDigKind2.Checked) || this.chkFlagVec.Checked)
            {
                this.cmbZumenTitle.SelectedIndex = 4;
                return;
            }

            if (this.chkFlagMH.Checked || this.chkFlagCH.Checked || this.chkFlagDH.Checked)
            {
                this.cmbZumenTitle.SelectedIndex = 5;
                return;
            }

            if (this.chkFlagBH.Checked && this.rdoBHMark0.Checked)
            {
                this.cmbZumenTitle.SelectedIndex = 7;
                return;
            }

            this.cmbZumenTitle.SelectedIndex = 6;
        }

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
            this.label25 = new Label();
            this.label14 = new Label();
            this.cmbCurZmnNo = new ComboBox();
            this.label15 = new Label();
            this.groupBox16 = new GroupBox();
            this.txtHDecimal = new TextBox();
            this.label13 = new Label();
            this.groupBox15 = new GroupBox();
            this.cmbLandColor = new ComboBox();
            this.rdoLandSw1 = new RadioButton();
            this.rdoLandSw0 = new RadioButton();
            this.groupBox14 = new GroupBox();
            this.rdoCalMSw1 = new RadioButton();
            this.rdoCalMSw0 = new RadioButton();
            this.groupBox9 = new GroupBox();
            this.txtDepSh = new TextBox();
            this.label17 = new Label();
            this.label24 = new Label();
            this.txtDepPit = new TextBox();
            this.label22 = new Label();
            this.grpDphSw = new GroupBox();
            this.txtDphSize = new TextBox();
            this.label1 = new Label();
            this.rdoDphSw1 = new RadioButton();
            this.rdoDphSw0 = new RadioButton();
            this.rdoDepSw1 = new RadioButton();
            this.rdoDepSw0 = new RadioButton();
            this.groupBox7 = new GroupBox();
            this.groupBox13 = new GroupBox();
            this.label23 = new Label();
            this.txtVecSize1 = new TextBox();
            this.txtVecSize0 = new TextBox();
            this.groupBox12 = new GroupBox();
            this.txtDgdSize = new TextBox();
            this.label19 = new Label();
            this.txtDigSize = new TextBox();
            this.label18 = new Label();
            this.label16 = new Label();
            this.txtCntSize = new TextBox();
            this.groupBox5 = new GroupBox();
            this.grpScaleFlag2 = new GroupBox();
            this.rdoScaleFlag21 = new RadioButton();
            this.rdoScaleFlag20 = new RadioButton();
            this.rdoScaleFlag11 = new RadioButton();
            this.rdoScaleFlag10 = new RadioButton();
            this.groupBox4 = new GroupBox();
            this.chkFileFlag = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.label12 = new Label();
            this.groupBox8 = new GroupBox();
            this.rdoKDH_Dsp01 = new RadioButton();
            this.rdoKDH_Dsp00 = new RadioButton();
            this.txtKDH_DspH = new TextBox();
            this.label11 = new Label();
            this.rdoFlagKDH3 = new RadioButton();
            this.rdoFlagKDH2 = new RadioButton();
            this.rdoFlagKDH1 = new RadioButton();
            this.rdoFlagKDH0 = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.grpBHMark = new GroupBox();
            this.rdoBHMark1 = new RadioButton();
            this.rdoBHMark0 = new RadioButton();
            this.chkFlagBH = new CheckBox();
            this.chkFlagCH = new CheckBox();
            this.grpDigKind = new GroupBox();
            this.rdoDigKind2 = new RadioButton();
            this.rdoDigKind1 = new RadioButton();
            this.rdoDigKind0 = new RadioButton();
            this.grpVecAHSize = new GroupBox();
            this.rdoVecAHSize1 = new RadioButton();
            this.rdoVecAHSize0 = new RadioButton();
            this.grpVecPos = new GroupBox();
            this.rdoVecPos2 = new RadioButton();
            this.rdoVecPos1 = new RadioButton();
            this.rdoVecPos0 = new RadioButton();
            this.chkFlagDH = new CheckBox();
            this.chkFlagMH = new CheckBox();
            this.grpContaPen = new GroupBox();
            this.rdoContaPen1 = new RadioButton();
            this.rdoContaPen0 = new RadioButton();
            this.chkFlagVec = new CheckBox();
            this.chkColorMap = new CheckBox();
            this.chkDigital = new CheckBox();
            this.chkConta = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label7 = new Label();
            this.txtMLeft = new TextBox();
            this.txtMRight = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.cmbFormDir = new ComboBox();
            this.cmbFormSize = new ComboBox();
            this.label4 = new Label();
            this.txtMBottom = new TextBox();
            this.txtMTop = new TextBox();
            this.txtBikou = new TextBox();
            this.label3 = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.groupBox6 = new GroupBox();
            this.txtZumenY = new TextBox();
            this.txtZumenX = new TextBox();
            this.label21 = new Label();
            this.txtZScale = new TextBox();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.btnCopy = new Button();
            this.groupBox10 = new GroupBox();
            this.rdoCalASw1 = new RadioButton();
            this.rdoCalASw0 = new RadioButton();
            this.cmbZumenTitle = new ComboBox();
            this.label2 = new Label();
            this.label10 = new Label();
            this.groupBox11 = new GroupBox();
            this.rdoSanSSw1 = new RadioButton();
            this.rdoSanSSw0 = new RadioButton();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.grpDphSw.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpScaleFlag2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpBHMark.SuspendLayout();
            this.grpDigKind.SuspendLayout();
            this.grpVecAHSize.SuspendLayout();
            this.grpVecPos.SuspendLayout();
            this.grpContaPen.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.SuspendLayout();
            // 
            // label25
            // 
            this.label25.BorderStyle = BorderStyle.Fixed3D;
            this.label25.ForeColor = SystemColors.ControlText;
            this.label25.Location = new Point(461, 62);
            this.label25.Name = "label25";
            this.label25.Size = new Size(463, 14);
            this.label25.TabIndex = 88;
            this.label25.Text = "全図面枠共通";
            this.label25.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BorderStyle = BorderStyle.Fixed3D;
            this.label14.ForeColor = SystemColors.ControlText;
            this.label14.Location = new Point(15, 62);
            this.label14.Name = "label14";
            this.label14.Size = new Size(427, 14);
            this.label14.TabIndex = 87;
            this.label14.Text = "各図面枠固有（[備考]も含む）";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmbCurZmnNo
            // 
            this.cmbCurZmnNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurZmnNo.FormattingEnabled = true;
            this.cmbCurZmnNo.Items.AddRange(new object[] { "図面枠１", "図面枠２" });
            this.cmbCurZmnNo.Location = new Point(83, 5);
            this.cmbCurZmnNo.Name = "cmbCurZmnNo";
            this.cmbCurZmnNo.Size = new Size(89, 20);
            this.cmbCurZmnNo.TabIndex = 72;
            this.cmbCurZmnNo.SelectedIndexChanged += new EventHandler(this.cmbCurZmnNo_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(12, 9);
            this.label15.Name = "label15";
            this.label15.Size = new Size(65, 12);
            this.label15.TabIndex = 86;
            this.label15.Text = "対象図面枠";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.txtHDecimal);
            this.groupBox16.Controls.Add(this.label13);
            this.groupBox16.Location = new Point(662, 532);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new Size(196, 45);
            this.groupBox16.TabIndex = 88;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "算出点での波高（比）";
            // 
            // txtHDecimal
            // 
            this.txtHDecimal.Location = new Point(123, 16);
            this.txtHDecimal.Name = "txtHDecimal";
            this.txtHDecimal.Size = new Size(50, 19);
            this.txtHDecimal.TabIndex = 49;
            this.txtHDecimal.Text = "2";
            this.txtHDecimal.Validating += new System.ComponentModel.CancelEventHandler(this.txtMTop_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(20, 19);
            this.label13.Name = "label13";
            this.label13.Size = new Size(89, 12);
            this.label13.TabIndex = 48;
            this.label13.Text = "小数点以下桁数";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.cmbLandColor);
            this.groupBox15.Controls.Add(this.rdoLandSw1);
            this.groupBox15.Controls.Add(this.rdoLandSw0);
            this.groupBox15.Location = new Point(461, 482);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new Size(195, 71);
            this.groupBox15.TabIndex = 86;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "陸域塗り潰し";
            // 
            // cmbLandColor
            // 
            this.cmbLandColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLandColor.FormattingEnabled = true;
            this.cmbLandColor.Items.AddRange(new object[] { "赤色", "黄色", "緑色", "水色", "青色", "紫色", "黒色" });
            this.cmbLandColor.Location = new Point(83, 40);
            this.cmbLandColor.Name = "cmbLandColor";
            this.cmbLandColor.Size = new Size(89, 20);
            this.cmbLandColor.TabIndex = 16;
            // 
            // rdoLandSw1
            // 
            this.rdoLandSw1.AutoSize = true;
            this.rdoLandSw1.Location = new Point(24, 41);
            this.rdoLandSw1.Name = "rdoLandSw1";
            this.rdoLandSw1.Size = new Size(42, 16);
            this.rdoLandSw1.TabIndex = 3;
            this.rdoLandSw1.TabStop = true;
            this.rdoLandSw1.Text = "する";
            this.rdoLandSw1.UseVisualStyleBackColor = true;
            this.rdoLandSw1.CheckedChanged += new EventHandler(this.rdoLandSw_CheckedChanged);
            // 
            // rdoLandSw0
            // 
            this.rdoLandSw0.AutoSize = true;
            this.rdoLandSw0.Location = new Point(24, 19);
            this.rdoLandSw0.Name = "rdoLandSw0";
            this.rdoLandSw0.Size = new Size(52, 16);
            this.rdoLandSw0.TabIndex = 2;
            this.rdoLandSw0.TabStop = true;
            this.rdoLandSw0.Text = "しない";
            this.rdoLandSw0.UseVisualStyleBackColor = true;
            this.rdoLandSw0.CheckedChanged += new EventHandler(this.rdoLandSw_CheckedChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.rdoCalMSw1);
            this.groupBox14.Controls.Add(this.rdoCalMSw0);
            this.groupBox14.Location = new Point(461, 434);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new Size(195, 43);
            this.groupBox14.TabIndex = 85;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "陸域格子作図";
            // 
            // rdoCalMSw1
            // 
            this.rdoCalMSw1.AutoSize = true;
            this.rdoCalMSw1.Location = new Point(91, 17);
            this.rdoCalMSw1.Name = "rdoCalMSw1";
            this.rdoCalMSw1.Size = new Size(42, 16);
            this.rdoCalMSw1.TabIndex = 3;
            this.rdoCalMSw1.TabStop = true;
            this.rdoCalMSw1.Text = "する";
            this.rdoCalMSw1.UseVisualStyleBackColor = true;
            // 
            // rdoCalMSw0
            // 
            this.rdoCalMSw0.AutoSize = true;
            this.rdoCalMSw0.Location = new Point(24, 17);
            this.rdoCalMSw0.Name = "rdoCalMSw0";
            this.rdoCalMSw0.Size = new Size(52, 16);
            this.rdoCalMSw0.TabIndex = 2;
            this.rdoCalMSw0.TabStop = true;
            this.rdoCalMSw0.Text = "しない";
            this.rdoCalMSw0.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtDepSh);
            this.groupBox9.Controls.Add(this.label17);
            this.groupBox9.Controls.Add(this.label24);
            this.groupBox9.Controls.Add(this.txtDepPit);
            this.groupBox9.Controls.Add(this.label22);
            this.groupBox9.Controls.Add(this.grpDphSw);
            this.groupBox9.Controls.Add(this.rdoDepSw1);
            this.groupBox9.Controls.Add(this.rdoDepSw0);
            this.groupBox9.Location = new Point(248, 186);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(194, 186);
            this.groupBox9.TabIndex = 79;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "等深線作図";
            // 
            // txtDepSh
            // 
            this.txtDepSh.Location = new Point(103, 41);
            this.txtDepSh.Name = "txtDepSh";
            this.txtDepSh.Size = new Size(80, 19);
            this.txtDepSh.TabIndex = 34;
            this.txtDepSh.Text = "0.0";
            this.txtDepSh.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(19, 44);
            this.label17.Name = "label17";
            this.label17.Size = new Size(82, 12);
            this.label17.TabIndex = 56;
            this.label17.Text = "最浅地盤高(m)";
            // 
            // label24
            // 
            this.label24.BorderStyle = BorderStyle.Fixed3D;
            this.label24.ForeColor = SystemColors.ControlText;
            this.label24.Location = new Point(21, 84);
            this.label24.Name = "label24";
            this.label24.Size = new Size(162, 14);
            this.label24.TabIndex = 54;
            this.label24.Text = "間隔0.0m：全等深線作図";
            this.label24.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtDepPit
            // 
            this.txtDepPit.Location = new Point(103, 62);
            this.txtDepPit.Name = "txtDepPit";
            this.txtDepPit.Size = new Size(80, 19);
            this.txtDepPit.TabIndex = 35;
            this.txtDepPit.Text = "0.0";
            this.txtDepPit.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(19, 65);
            this.label22.Name = "label22";
            this.label22.Size = new Size(70, 12);
            this.label22.TabIndex = 38;
            this.label22.Text = "作図間隔(m)";
            // 
            // grpDphSw
            // 
            this.grpDphSw.Controls.Add(this.txtDphSize);
            this.grpDphSw.Controls.Add(this.label1);
            this.grpDphSw.Controls.Add(this.rdoDphSw1);
            this.grpDphSw.Controls.Add(this.rdoDphSw0);
            this.grpDphSw.Location = new Point(12, 107);
            this.grpDphSw.Name = "grpDphSw";
            this.grpDphSw.Size = new Size(171, 67);
            this.grpDphSw.TabIndex = 37;
            this.grpDphSw.TabStop = false;
            this.grpDphSw.Text = "等深線値作図";
            // 
            // txtDphSize
            // 
            this.txtDphSize.Location = new Point(106, 39);
            this.txtDphSize.Name = "txtDphSize";
            this.txtDphSize.Size = new Size(50, 19);
            this.txtDphSize.TabIndex = 49;
            this.txtDphSize.Text = "2.0";
            this.txtDphSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 12);
            this.label1.TabIndex = 48;
            this.label1.Text = "文字サイズ（ｍｍ）";
            // 
            // rdoDphSw1
            // 
            this.rdoDphSw1.AutoSize = true;
            this.rdoDphSw1.Location = new Point(89, 17);
            this.rdoDphSw1.Name = "rdoDphSw1";
            this.rdoDphSw1.Size = new Size(42, 16);
            this.rdoDphSw1.TabIndex = 3;
            this.rdoDphSw1.TabStop = true;
            this.rdoDphSw1.Text = "する";
            this.rdoDphSw1.UseVisualStyleBackColor = true;
            this.rdoDphSw1.CheckedChanged += new EventHandler(this.rdoDphSw_CheckedChanged);
            // 
            // rdoDphSw0
            // 
            this.rdoDphSw0.AutoSize = true;
            this.rdoDphSw0.Location = new Point(12, 16);
            this.rdoDphSw0.Name = "rdoDphSw0";
            this.rdoDphSw0.Size = new Size(52, 16);
            this.rdoDphSw0.TabIndex = 2;
            this.rdoDphSw0.TabStop = true;
            this.rdoDphSw0.Text = "しない";
            this.rdoDphSw0.UseVisualStyleBackColor = true;
            this.rdoDphSw0.CheckedChanged += new EventHandler(this.rdoDphSw_CheckedChanged);
            // 
            // rdoDepSw1
            // 
            this.rdoDepSw1.AutoSize = true;
            this.rdoDepSw1.Location = new Point(101, 18);
            this.rdoDepSw1.Name = "rdoDepSw1";
            this.rdoDepSw1.Size = new Size(42, 16);
            this.rdoDepSw1.TabIndex = 3;
            this.rdoDepSw1.TabStop = true;
            this.rdoDepSw1.Text = "する";
            this.rdoDepSw1.UseVisualStyleBackColor = true;
            this.rdoDepSw1.CheckedChanged += new EventHandler(this.rdoDepSw_CheckedChanged);
            // 
            // rdoDepSw0
            // 
            this.rdoDepSw0.AutoSize = true;
            this.rdoDepSw0.Location = new Point(24, 18);
            this.rdoDepSw0.Name = "rdoDepSw0";
            this.rdoDepSw0.Size = new Size(52, 16);
            this.rdoDepSw0.TabIndex = 2;
            this.rdoDepSw0.TabStop = true;
            this.rdoDepSw0.Text = "しない";
            this.rdoDepSw0.UseVisualStyleBackColor = true;
            this.rdoDepSw0.CheckedChanged += new EventHandler(this.rdoDepSw_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox13);
            this.groupBox7.Controls.Add(this.groupBox12);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.txtCntSize);
            this.groupBox7.Location = new Point(14, 301);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(228, 167);
            this.groupBox7.TabIndex = 76;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "各種サイズ（ｍｍ）";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label23);
            this.groupBox13.Controls.Add(this.txtVecSize1);
            this.groupBox13.Controls.Add(this.txtVecSize0);
            this.groupBox13.Location = new Point(14, 111);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(205, 47);
            this.groupBox13.TabIndex = 49;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "ベクトルサイズ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(121, 21);
            this.label23.Name = "label23";
            this.label23.Size = new Size(17, 12);
            this.label23.TabIndex = 48;
            this.label23.Text = "～";
            // 
            // txtVecSize1
            // 
            this.txtVecSize1.Location = new Point(147, 18);
            this.txtVecSize1.Name = "txtVecSize1";
            this.txtVecSize1.Size = new Size(50, 19);
            this.txtVecSize1.TabIndex = 47;
            this.txtVecSize1.Text = "10.0";
            this.txtVecSize1.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // txtVecSize0
            // 
            this.txtVecSize0.Location = new Point(64, 18);
            this.txtVecSize0.Name = "txtVecSize0";
            this.txtVecSize0.Size = new Size(50, 19);
            this.txtVecSize0.TabIndex = 46;
            this.txtVecSize0.Text = "0.0";
            this.txtVecSize0.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.txtDgdSize);
            this.groupBox12.Controls.Add(this.label19);
            this.groupBox12.Controls.Add(this.txtDigSize);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Location = new Point(13, 42);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(206, 62);
            this.groupBox12.TabIndex = 48;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "デジタルマップ文字サイズ";
            // 
            // txtDgdSize
            // 
            this.txtDgdSize.Location = new Point(148, 35);
            this.txtDgdSize.Name = "txtDgdSize";
            this.txtDgdSize.Size = new Size(50, 19);
            this.txtDgdSize.TabIndex = 47;
            this.txtDgdSize.Text = "2.5";
            this.txtDgdSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(7, 38);
            this.label19.Name = "label19";
            this.label19.Size = new Size(29, 12);
            this.label19.TabIndex = 45;
            this.label19.Text = "波向";
            // 
            // txtDigSize
            // 
            this.txtDigSize.Location = new Point(148, 14);
            this.txtDigSize.Name = "txtDigSize";
            this.txtDigSize.Size = new Size(50, 19);
            this.txtDigSize.TabIndex = 46;
            this.txtDigSize.Text = "2.5";
            this.txtDigSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(7, 17);
            this.label18.Name = "label18";
            this.label18.Size = new Size(83, 12);
            this.label18.TabIndex = 44;
            this.label18.Text = "波高（比）・水深";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(21, 21);
            this.label16.Name = "label16";
            this.label16.Size = new Size(93, 12);
            this.label16.TabIndex = 37;
            this.label16.Text = "コンター文字サイズ";
            // 
            // txtCntSize
            // 
            this.txtCntSize.Location = new Point(161, 18);
            this.txtCntSize.Name = "txtCntSize";
            this.txtCntSize.Size = new Size(50, 19);
            this.txtCntSize.TabIndex = 38;
            this.txtCntSize.Text = "2.5";
            this.txtCntSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepPit_Validating);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.grpScaleFlag2);
            this.groupBox5.Controls.Add(this.rdoScaleFlag11);
            this.groupBox5.Controls.Add(this.rdoScaleFlag10);
            this.groupBox5.Location = new Point(461, 295);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(195, 87);
            this.groupBox5.TabIndex = 83;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "ｽｹｰﾙ作図";
            // 
            // grpScaleFlag2
            // 
            this.grpScaleFlag2.Controls.Add(this.rdoScaleFlag21);
            this.grpScaleFlag2.Controls.Add(this.rdoScaleFlag20);
            this.grpScaleFlag2.Location = new Point(7, 37);
            this.grpScaleFlag2.Name = "grpScaleFlag2";
            this.grpScaleFlag2.Size = new Size(142, 43);
            this.grpScaleFlag2.TabIndex = 37;
            this.grpScaleFlag2.TabStop = false;
            // 
            // rdoScaleFlag21
            // 
            this.rdoScaleFlag21.AutoSize = true;
            this.rdoScaleFlag21.Location = new Point(79, 16);
            this.rdoScaleFlag21.Name = "rdoScaleFlag21";
            this.rdoScaleFlag21.Size = new Size(47, 16);
            this.rdoScaleFlag21.TabIndex = 3;
            this.rdoScaleFlag21.TabStop = true;
            this.rdoScaleFlag21.Text = "目盛";
            this.rdoScaleFlag21.UseVisualStyleBackColor = true;
            // 
            // rdoScaleFlag20
            // 
            this.rdoScaleFlag20.AutoSize = true;
            this.rdoScaleFlag20.Location = new Point(12, 16);
            this.rdoScaleFlag20.Name = "rdoScaleFlag20";
            this.rdoScaleFlag20.Size = new Size(47, 16);
            this.rdoScaleFlag20.TabIndex = 2;
            this.rdoScaleFlag20.TabStop = true;
            this.rdoScaleFlag20.Text = "文字";
            this.rdoScaleFlag20.UseVisualStyleBackColor = true;
            // 
            // rdoScaleFlag11
            // 
            this.rdoScaleFlag11.AutoSize = true;
            this.rdoScaleFlag11.Location = new Point(86, 18);
            this.rdoScaleFlag11.Name = "rdoScaleFlag11";
            this.rdoScaleFlag11.Size = new Size(42, 16);
            this.rdoScaleFlag11.TabIndex = 3;
            this.rdoScaleFlag11.TabStop = true;
            this.rdoScaleFlag11.Text = "する";
            this.rdoScaleFlag11.UseVisualStyleBackColor = true;
            this.rdoScaleFlag11.CheckedChanged += new EventHandler(this.rdoScaleFlag1_CheckedChanged);
            // 
            // rdoScaleFlag10
            // 
            this.rdoScaleFlag10.AutoSize = true;
            this.rdoScaleFlag10.Location = new Point(19, 18);
            this.rdoScaleFlag10.Name = "rdoScaleFlag10";
            this.rdoScaleFlag10.Size = new Size(52, 16);
            this.rdoScaleFlag10.TabIndex = 2;
            this.rdoScaleFlag10.TabStop = true;
            this.rdoScaleFlag10.Text = "しない";
            this.rdoScaleFlag10.UseVisualStyleBackColor = true;
            this.rdoScaleFlag10.CheckedChanged += new EventHandler(this.rdoScaleFlag1_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkFileFlag);
            this.groupBox4.Location = new Point(14, 254);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(228, 41);
            this.groupBox4.TabIndex = 75;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "図面情報";
            // 
            // chkFileFlag
            // 
            this.chkFileFlag.AutoSize = true;
            this.chkFileFlag.Location = new Point(20, 18);
            this.chkFileFlag.Name = "chkFileFlag";
            this.chkFileFlag.Size = new Size(98, 16);
            this.chkFileFlag.TabIndex = 1;
            this.chkFileFlag.Text = "データファイル名";
            this.chkFileFlag.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.groupBox8);
            this.groupBox3.Controls.Add(this.txtKDH_DspH);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.rdoFlagKDH3);
            this.groupBox3.Controls.Add(this.rdoFlagKDH2);
            this.groupBox3.Controls.Add(this.rdoFlagKDH1);
            this.groupBox3.Controls.Add(this.rdoFlagKDH0);
            this.groupBox3.Location = new Point(461, 108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(195, 182);
            this.groupBox3.TabIndex = 82;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "作図する値";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(112, 157);
            this.label12.Name = "label12";
            this.label12.Size = new Size(80, 12);
            this.label12.TabIndex = 41;
            this.label12.Text = "ｍ 以浅非表示";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rdoKDH_Dsp01);
            this.groupBox8.Controls.Add(this.rdoKDH_Dsp00);
            this.groupBox8.Location = new Point(7, 104);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(142, 41);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "波高(比)0.0の作図";
            // 
            // rdoKDH_Dsp01
            // 
            this.rdoKDH_Dsp01.AutoSize = true;
            this.rdoKDH_Dsp01.Location = new Point(79, 16);
            this.rdoKDH_Dsp01.Name = "rdoKDH_Dsp01";
            this.rdoKDH_Dsp01.Size = new Size(42, 16);
            this.rdoKDH_Dsp01.TabIndex = 3;
            this.rdoKDH_Dsp01.TabStop = true;
            this.rdoKDH_Dsp01.Text = "する";
            this.rdoKDH_Dsp01.UseVisualStyleBackColor = true;
            // 
            // rdoKDH_Dsp00
            // 
            this.rdoKDH_Dsp00.AutoSize = true;
            this.rdoKDH_Dsp00.Location = new Point(12, 16);
            this.rdoKDH_Dsp00.Name = "rdoKDH_Dsp00";
            this.rdoKDH_Dsp00.Size = new Size(52, 16);
            this.rdoKDH_Dsp00.TabIndex = 2;
            this.rdoKDH_Dsp00.TabStop = true;
            this.rdoKDH_Dsp00.Text = "しない";
            this.rdoKDH_Dsp00.UseVisualStyleBackColor = true;
            // 
            // txtKDH_DspH
            // 
            this.txtKDH_DspH.Location = new Point(40, 153);
            this.txtKDH_DspH.Name = "txtKDH_DspH";
            this.txtKDH_DspH.Size = new Size(70, 19);
            this.txtKDH_DspH.TabIndex = 5;
            this.txtKDH_DspH.Text = "0.0";
            this.txtKDH_DspH.Validating += new System.ComponentModel.CancelEventHandler(this.txtKDH_DspH_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(9, 157);
            this.label11.Name = "label11";
            this.label11.Size = new Size(29, 12);
            this.label11.TabIndex = 40;
            this.label11.Text = "水深";
            // 
            // rdoFlagKDH3
            // 
            this.rdoFlagKDH3.AutoSize = true;
            this.rdoFlagKDH3.Location = new Point(19, 82);
            this.rdoFlagKDH3.Name = "rdoFlagKDH3";
            this.rdoFlagKDH3.Size = new Size(167, 16);
            this.rdoFlagKDH3.TabIndex = 3;
            this.rdoFlagKDH3.TabStop = true;
            this.rdoFlagKDH3.Text = "換算沖波波高比（屈折係数）";
            this.rdoFlagKDH3.UseVisualStyleBackColor = true;
            this.rdoFlagKDH3.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // rdoFlagKDH2
            // 
            this.rdoFlagKDH2.AutoSize = true;
            this.rdoFlagKDH2.Location = new Point(19, 60);
            this.rdoFlagKDH2.Name = "rdoFlagKDH2";
            this.rdoFlagKDH2.Size = new Size(95, 16);
            this.rdoFlagKDH2.TabIndex = 2;
            this.rdoFlagKDH2.TabStop = true;
            this.rdoFlagKDH2.Text = "換算沖波波高";
            this.rdoFlagKDH2.UseVisualStyleBackColor = true;
            this.rdoFlagKDH2.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // rdoFlagKDH1
            // 
            this.rdoFlagKDH1.AutoSize = true;
            this.rdoFlagKDH1.Location = new Point(19, 39);
            this.rdoFlagKDH1.Name = "rdoFlagKDH1";
            this.rdoFlagKDH1.Size = new Size(83, 16);
            this.rdoFlagKDH1.TabIndex = 1;
            this.rdoFlagKDH1.TabStop = true;
            this.rdoFlagKDH1.Text = "有義波高比";
            this.rdoFlagKDH1.UseVisualStyleBackColor = true;
            this.rdoFlagKDH1.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // rdoFlagKDH0
            // 
            this.rdoFlagKDH0.AutoSize = true;
            this.rdoFlagKDH0.Location = new Point(19, 17);
            this.rdoFlagKDH0.Name = "rdoFlagKDH0";
            this.rdoFlagKDH0.Size = new Size(71, 16);
            this.rdoFlagKDH0.TabIndex = 0;
            this.rdoFlagKDH0.TabStop = true;
            this.rdoFlagKDH0.Text = "有義波高";
            this.rdoFlagKDH0.UseVisualStyleBackColor = true;
            this.rdoFlagKDH0.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grpBHMark);
            this.groupBox2.Controls.Add(this.chkFlagBH);
            this.groupBox2.Controls.Add(this.chkFlagCH);
            this.groupBox2.Controls.Add(this.grpDigKind);
            this.groupBox2.Controls.Add(this.grpVecAHSize);
            this.groupBox2.Controls.Add(this.grpVecPos);
            this.groupBox2.Controls.Add(this.chkFlagDH);
            this.groupBox2.Controls.Add(this.chkFlagMH);
            this.groupBox2.Controls.Add(this.grpContaPen);
            this.groupBox2.Controls.Add(this.chkFlagVec);
            this.groupBox2.Controls.Add(this.chkColorMap);
            this.groupBox2.Controls.Add(this.chkDigital);
            this.groupBox2.Controls.Add(this.chkConta);
            this.groupBox2.Location = new Point(662, 109);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(262, 418);
            this.groupBox2.TabIndex = 87;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "作図図面";
            // 
            // grpBHMark
            // 
            this.grpBHMark.Controls.Add(this.rdoBHMark1);
            this.grpBHMark.Controls.Add(this.rdoBHMark0);
            this.grpBHMark.Location = new Point(37, 301);
            this.grpBHMark.Name = "grpBHMark";
            this.grpBHMark.Size = new Size(180, 41);
            this.grpBHMark.TabIndex = 39;
            this.grpBHMark.TabStop = false;
            // 
            // rdoBHMark1
            // 
            this.rdoBHMark1.AutoSize = true;
            this.rdoBHMark1.Location = new Point(68, 16);
            this.rdoBHMark1.Name = "rdoBHMark1";
            this.rdoBHMark1.Size = new Size(98, 16);
            this.rdoBHMark1.TabIndex = 3;
            this.rdoBHMark1.TabStop = true;
            this.rdoBHMark1.Text = "デジタルマップ色";
            this.rdoBHMark1.UseVisualStyleBackColor = true;
            // 
            // rdoBHMark0
            // 
            this.rdoBHMark0.AutoSize = true;
            this.rdoBHMark0.Location = new Point(12, 16);
            this.rdoBHMark0.Name = "rdoBHMark0";
            this.rdoBHMark0.Size = new Size(50, 16);
            this.rdoBHMark0.TabIndex = 2;
            this.rdoBHMark0.TabStop = true;
            this.rdoBHMark0.Text = "マーク";
            this.rdoBHMark0.UseVisualStyleBackColor = true;
            this.rdoBHMark0.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // chkFlagBH
            // 
            this.chkFlagBH.AutoSize = true;
            this.chkFlagBH.Location = new Point(19, 288);
            this.chkFlagBH.Name = "chkFlagBH";
            this.chkFlagBH.Size = new Size(84, 16);
            this.chkFlagBH.TabIndex = 38;
            this.chkFlagBH.Text = "砕波位置図";
            this.chkFlagBH.UseVisualStyleBackColor = true;
            this.chkFlagBH.CheckedChanged += new EventHandler(this.chkFlagBH_CheckedChanged);
            // 
            // chkFlagCH
            // 
            this.chkFlagCH.AutoSize = true;
            this.chkFlagCH.Location = new Point(19, 393);
            this.chkFlagCH.Name = "chkFlagCH";
            this.chkFlagCH.Size = new Size(177, 16);
            this.chkFlagCH.TabIndex = 42;
            this.chkFlagCH.Text = "水深チェック図（カラーコンター図）";
            this.chkFlagCH.UseVisualStyleBackColor = true;
            this.chkFlagCH.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // grpDigKind
            // 
            this.grpDigKind.Controls.Add(this.rdoDigKind2);
            this.grpDigKind.Controls.Add(this.rdoDigKind1);
            this.grpDigKind.Controls.Add(this.rdoDigKind0);
            this.grpDigKind.Location = new Point(37, 54);
            this.grpDigKind.Name = "grpDigKind";
            this.grpDigKind.Size = new Size(215, 43);
            this.grpDigKind.TabIndex = 2;
            this.grpDigKind.TabStop = false;
            // 
            // rdoDigKind2
            // 
            this.rdoDigKind2.AutoSize = true;
            this.rdoDigKind2.Location = new Point(159, 16);
            this.rdoDigKind2.Name = "rdoDigKind2";
            this.rdoDigKind2.Size = new Size(47, 16);
            this.rdoDigKind2.TabIndex = 4;
            this.rdoDigKind2.TabStop = true;
            this.rdoDigKind2.Text = "波向";
            this.rdoDigKind2.UseVisualStyleBackColor = true;
            this.rdoDigKind2.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // rdoDigKind1
            // 
            this.rdoDigKind1.AutoSize = true;
            this.rdoDigKind1.Location = new Point(86, 16);
            this.rdoDigKind1.Name = "rdoDigKind1";
            this.rdoDigKind1.Size = new Size(71, 16);
            this.rdoDigKind1.TabIndex = 3;
            this.rdoDigKind1.TabStop = true;
            this.rdoDigKind1.Text = "浅水係数";
            this.rdoDigKind1.UseVisualStyleBackColor = true;
            this.rdoDigKind1.Visible = false;
            this.rdoDigKind1.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // rdoDigKind0
            // 
            this.rdoDigKind0.AutoSize = true;
            this.rdoDigKind0.Location = new Point(12, 16);
            this.rdoDigKind0.Name = "rdoDigKind0";
            this.rdoDigKind0.Size = new Size(71, 16);
            this.rdoDigKind0.TabIndex = 2;
            this.rdoDigKind0.TabStop = true;
            this.rdoDigKind0.Text = "波高（比）";
            this.rdoDigKind0.UseVisualStyleBackColor = true;
            this.rdoDigKind0.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // grpVecAHSize
            // 
            this.grpVecAHSize.Controls.Add(this.rdoVecAHSize1);
            this.grpVecAHSize.Controls.Add(this.rdoVecAHSize0);
            this.grpVecAHSize.Location = new Point(37, 239);
            this.grpVecAHSize.Name = "grpVecAHSize";
            this.grpVecAHSize.Size = new Size(194, 41);
            this.grpVecAHSize.TabIndex = 7;
            this.grpVecAHSize.TabStop = false;
            this.grpVecAHSize.Text = "矢先の大きさ";
            // 
            // rdoVecAHSize1
            // 
            this.rdoVecAHSize1.AutoSize = true;
            this.rdoVecAHSize1.Location = new Point(139, 16);
            this.rdoVecAHSize1.Name = "rdoVecAHSize1";
            this.rdoVecAHSize1.Size = new Size(47, 16);
            this.rdoVecAHSize1.TabIndex = 3;
            this.rdoVecAHSize1.TabStop = true;
            this.rdoVecAHSize1.Text = "固定";
            this.rdoVecAHSize1.UseVisualStyleBackColor = true;
            // 
            // rdoVecAHSize0
            // 
            this.rdoVecAHSize0.AutoSize = true;
            this.rdoVecAHSize0.Location = new Point(12, 16);
            this.rdoVecAHSize0.Name = "rdoVecAHSize0";
            this.rdoVecAHSize0.Size = new Size(121, 16);
            this.rdoVecAHSize0.TabIndex = 2;
            this.rdoVecAHSize0.TabStop = true;
            this.rdoVecAHSize0.Text = "ベクトルサイズに比例";
            this.rdoVecAHSize0.UseVisualStyleBackColor = true;
            // 
            // grpVecPos
            // 
            this.grpVecPos.Controls.Add(this.rdoVecPos2);
            this.grpVecPos.Controls.Add(this.rdoVecPos1);
            this.grpVecPos.Controls.Add(this.rdoVecPos0);
            this.grpVecPos.Location = new Point(37, 193);
            this.grpVecPos.Name = "grpVecPos";
            this.grpVecPos.Size = new Size(177, 41);
            this.grpVecPos.TabIndex = 6;
            this.grpVecPos.TabStop = false;
            this.grpVecPos.Text = "メッシュ位置に当たる矢の部分";
            // 
            // rdoVecPos2
            // 
            this.rdoVecPos2.AutoSize = true;
            this.rdoVecPos2.Location = new Point(118, 16);
            this.rdoVecPos2.Name = "rdoVecPos2";
            this.rdoVecPos2.Size = new Size(47, 16);
            this.rdoVecPos2.TabIndex = 4;
            this.rdoVecPos2.TabStop = true;
            this.rdoVecPos2.Text = "末端";
            this.rdoVecPos2.UseVisualStyleBackColor = true;
            // 
            // rdoVecPos1
            // 
            this.rdoVecPos1.AutoSize = true;
            this.rdoVecPos1.Location = new Point(65, 16);
            this.rdoVecPos1.Name = "rdoVecPos1";
            this.rdoVecPos1.Size = new Size(47, 16);
            this.rdoVecPos1.TabIndex = 3;
            this.rdoVecPos1.TabStop = true;
            this.rdoVecPos1.Text = "先端";
            this.rdoVecPos1.UseVisualStyleBackColor = true;
            // 
            // rdoVecPos0
            // 
            this.rdoVecPos0.AutoSize = true;
            this.rdoVecPos0.Location = new Point(12, 16);
            this.rdoVecPos0.Name = "rdoVecPos0";
            this.rdoVecPos0.Size = new Size(47, 16);
            this.rdoVecPos0.TabIndex = 2;
            this.rdoVecPos0.TabStop = true;
            this.rdoVecPos0.Text = "中心";
            this.rdoVecPos0.UseVisualStyleBackColor = true;
            // 
            // chkFlagDH
            // 
            this.chkFlagDH.AutoSize = true;
            this.chkFlagDH.Location = new Point(19, 371);
            this.chkFlagDH.Name = "chkFlagDH";
            this.chkFlagDH.Size = new Size(178, 16);
            this.chkFlagDH.TabIndex = 41;
            this.chkFlagDH.Text = "水深チェック図（デジタルマップ図）";
            this.chkFlagDH.UseVisualStyleBackColor = true;
            this.chkFlagDH.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // chkFlagMH
            // 
            this.chkFlagMH.AutoSize = true;
            this.chkFlagMH.Location = new Point(19, 349);
            this.chkFlagMH.Name = "chkFlagMH";
            this.chkFlagMH.Size = new Size(150, 16);
            this.chkFlagMH.TabIndex = 40;
            this.chkFlagMH.Text = "水深チェック図（コンター図）";
            this.chkFlagMH.UseVisualStyleBackColor = true;
            this.chkFlagMH.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // grpContaPen
            // 
            this.grpContaPen.Controls.Add(this.rdoContaPen1);
            this.grpContaPen.Controls.Add(this.rdoContaPen0);
            this.grpContaPen.Location = new Point(37, 124);
            this.grpContaPen.Name = "grpContaPen";
            this.grpContaPen.Size = new Size(123, 41);
            this.grpContaPen.TabIndex = 4;
            this.grpContaPen.TabStop = false;
            this.grpContaPen.Text = "コンター線表示色";
            // 
            // rdoContaPen1
            // 
            this.rdoContaPen1.AutoSize = true;
            this.rdoContaPen1.Location = new Point(65, 16);
            this.rdoContaPen1.Name = "rdoContaPen1";
            this.rdoContaPen1.Size = new Size(47, 16);
            this.rdoContaPen1.TabIndex = 3;
            this.rdoContaPen1.TabStop = true;
            this.rdoContaPen1.Text = "白色";
            this.rdoContaPen1.UseVisualStyleBackColor = true;
            // 
            // rdoContaPen0
            // 
            this.rdoContaPen0.AutoSize = true;
            this.rdoContaPen0.Location = new Point(12, 16);
            this.rdoContaPen0.Name = "rdoContaPen0";
            this.rdoContaPen0.Size = new Size(47, 16);
            this.rdoContaPen0.TabIndex = 2;
            this.rdoContaPen0.TabStop = true;
            this.rdoContaPen0.Text = "黒色";
            this.rdoContaPen0.UseVisualStyleBackColor = true;
            // 
            // chkFlagVec
            // 
            this.chkFlagVec.AutoSize = true;
            this.chkFlagVec.Location = new Point(19, 173);
            this.chkFlagVec.Name = "chkFlagVec";
            this.chkFlagVec.Size = new Size(72, 16);
            this.chkFlagVec.TabIndex = 5;
            this.chkFlagVec.Text = "ベクトル図";
            this.chkFlagVec.UseVisualStyleBackColor = true;
            this.chkFlagVec.CheckedChanged += new EventHandler(this.chkFlagVec_CheckedChanged);
            // 
            // chkColorMap
            // 
            this.chkColorMap.AutoSize = true;
            this.chkColorMap.Location = new Point(19, 105);
            this.chkColorMap.Name = "chkColorMap";
            this.chkColorMap.Size = new Size(98, 16);
            this.chkColorMap.TabIndex = 3;
            this.chkColorMap.Text = "カラーコンター図";
            this.chkColorMap.UseVisualStyleBackColor = true;
            this.chkColorMap.CheckedChanged += new EventHandler(this.chkColorMap_CheckedChanged);
            // 
            // chkDigital
            // 
            this.chkDigital.AutoSize = true;
            this.chkDigital.Location = new Point(19, 40);
            this.chkDigital.Name = "chkDigital";
            this.chkDigital.Size = new Size(99, 16);
            this.chkDigital.TabIndex = 1;
            this.chkDigital.Text = "デジタルマップ図";
            this.chkDigital.UseVisualStyleBackColor = true;
            this.chkDigital.CheckedChanged += new EventHandler(this.chkDigital_CheckedChanged);
            // 
            // chkConta
            // 
            this.chkConta.AutoSize = true;
            this.chkConta.Location = new Point(19, 18);
            this.chkConta.Name = "chkConta";
            this.chkConta.Size = new Size(71, 16);
            this.chkConta.TabIndex = 0;
            this.chkConta.Text = "コンター図";
            this.chkConta.UseVisualStyleBackColor = true;
            this.chkConta.CheckedChanged += new EventHandler(this.rdoFlagKDH_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtMLeft);
            this.groupBox1.Controls.Add(this.txtMRight);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbFormDir);
            this.groupBox1.Controls.Add(this.cmbFormSize);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtMBottom);
            this.groupBox1.Controls.Add(this.txtMTop);
            this.groupBox1.Location = new Point(15, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(227, 166);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "図面枠";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(100, 141);
            this.label8.Name = "label8";
            this.label8.Size = new Size(17, 12);
            this.label8.TabIndex = 23;
            this.label8.Text = "左";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(100, 120);
            this.label9.Name = "label9";
            this.label9.Size = new Size(17, 12);
            this.label9.TabIndex = 22;
            this.label9.Text = "右";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(100, 97);
            this.label7.Name = "label7";
            this.label7.Size = new Size(17, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "下";
            // 
            // txtMLeft
            // 
            this.txtMLeft.Location = new Point(121, 139);
            this.txtMLeft.Name = "txtMLeft";
            this.txtMLeft.Size = new Size(88, 19);
            this.txtMLeft.TabIndex = 20;
            this.txtMLeft.Text = "10";
            this.txtMLeft.Validating += new System.ComponentModel.CancelEventHandler(this.txtMTop_Validating);
            // 
            // txtMRight
            // 
            this.txtMRight.Location = new Point(121, 117);
            this.txtMRight.Name = "txtMRight";
            this.txtMRight.Size = new Size(88, 19);
            this.txtMRight.TabIndex = 19;
            this.txtMRight.Text = "10";
            this.txtMRight.Validating += new System.ComponentModel.CancelEventHandler(this.txtMTop_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(100, 76);
            this.label6.Name = "label6";
            this.label6.Size = new Size(17, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "上";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(17, 77);
            this.label5.Name = "label5";
            this.label5.Size = new Size(55, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "余白(mm)";
            // 
            // cmbFormDir
            // 
            this.cmbFormDir.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFormDir.FormattingEnabled = true;
            this.cmbFormDir.Items.AddRange(new object[] { "よこ", "たて" });
            this.cmbFormDir.Location = new Point(121, 44);
            this.cmbFormDir.Name = "cmbFormDir";
            this.cmbFormDir.Size = new Size(89, 20);
            this.cmbFormDir.TabIndex = 2;
            // 
            // cmbFormSize
            // 
            this.cmbFormSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFormSize.FormattingEnabled = true;
            this.cmbFormSize.Items.AddRange(new object[] { "Ａ０", "Ａ１", "Ａ２", "Ａ３", "Ａ４", "Ａ５", "Ｂ１", "Ｂ２", "Ｂ３", "Ｂ４", "Ｂ５" });
            this.cmbFormSize.Location = new Point(121, 21);
            this.cmbFormSize.Name = "cmbFormSize";
            this.cmbFormSize.Size = new Size(89, 20);
            this.cmbFormSize.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(17, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "枠ｻｲｽﾞ";
            // 
            // txtMBottom
            // 
            this.txtMBottom.Location = new Point(121, 95);
            this.txtMBottom.Name = "txtMBottom";
            this.txtMBottom.Size = new Size(88, 19);
            this.txtMBottom.TabIndex = 9;
            this.txtMBottom.Text = "10";
            this.txtMBottom.Validating += new System.ComponentModel.CancelEventHandler(this.txtMTop_Validating);
            // 
            // txtMTop
            // 
            this.txtMTop.Location = new Point(121, 73);
            this.txtMTop.Name = "txtMTop";
            this.txtMTop.Size = new Size(88, 19);
            this.txtMTop.TabIndex = 8;
            this.txtMTop.Text = "10";
            this.txtMTop.Validating += new System.ComponentModel.CancelEventHandler(this.txtMTop_Validating);
            // 
            // txtBikou
            // 
            this.txtBikou.Location = new Point(47, 36);
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.Size = new Size(877, 19);
            this.txtBikou.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.TabIndex = 74;
            this.label3.Text = "備考";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(834, 585);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 20);
            this.btnCancel.TabIndex = 91;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(732, 585);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 20);
            this.btnOk.TabIndex = 90;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtZumenY);
            this.groupBox6.Controls.Add(this.txtZumenX);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.txtZScale);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Location = new Point(248, 82);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(194, 98);
            this.groupBox6.TabIndex = 78;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "図面枠";
            // 
            // txtZumenY
            // 
            this.txtZumenY.Location = new Point(95, 69);
            this.txtZumenY.Name = "txtZumenY";
            this.txtZumenY.Size = new Size(88, 19);
            this.txtZumenY.TabIndex = 29;
            this.txtZumenY.Text = "0.000";
            this.txtZumenY.Validating += new System.ComponentModel.CancelEventHandler(this.txtZumenX_Validating);
            // 
            // txtZumenX
            // 
            this.txtZumenX.Location = new Point(95, 47);
            this.txtZumenX.Name = "txtZumenX";
            this.txtZumenX.Size = new Size(88, 19);
            this.txtZumenX.TabIndex = 28;
            this.txtZumenX.Text = "0.000";
            this.txtZumenX.Validating += new System.ComponentModel.CancelEventHandler(this.txtZumenX_Validating);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(6, 51);
            this.label21.Name = "label21";
            this.label21.Size = new Size(53, 12);
            this.label21.TabIndex = 27;
            this.label21.Text = "中心座標";
            // 
            // txtZScale
            // 
            this.txtZScale.Location = new Point(95, 18);
            this.txtZScale.Name = "txtZScale";
            this.txtZScale.Size = new Size(88, 19);
            this.txtZScale.TabIndex = 26;
            this.txtZScale.Text = "50000";
            this.txtZScale.Validating += new System.ComponentModel.CancelEventHandler(this.txtMTop_Validating);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(67, 20);
            this.label26.Name = "label26";
            this.label26.Size = new Size(25, 12);
            this.label26.TabIndex = 25;
            this.label26.Text = "１／";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(6, 20);
            this.label27.Name = "label27";
            this.label27.Size = new Size(60, 12);
            this.label27.TabIndex = 24;
            this.label27.Text = "作図ｽｹｰﾙ";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(77, 73);
            this.label34.Name = "label34";
            this.label34.Size = new Size(13, 12);
            this.label34.TabIndex = 13;
            this.label34.Text = "Ｙ";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(77, 50);
            this.label35.Name = "label35";
            this.label35.Size = new Size(13, 12);
            this.label35.TabIndex = 12;
            this.label35.Text = "Ｘ";
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new Point(14, 474);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(228, 20);
            this.btnCopy.TabIndex = 77;
            this.btnCopy.Text = "現在の値を他の図面枠にコピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.rdoCalASw1);
            this.groupBox10.Controls.Add(this.rdoCalASw0);
            this.groupBox10.Location = new Point(461, 387);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(195, 43);
            this.groupBox10.TabIndex = 84;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "計算領域作図";
            // 
            // rdoCalASw1
            // 
            this.rdoCalASw1.AutoSize = true;
            this.rdoCalASw1.Location = new Point(91, 17);
            this.rdoCalASw1.Name = "rdoCalASw1";
            this.rdoCalASw1.Size = new Size(42, 16);
            this.rdoCalASw1.TabIndex = 3;
            this.rdoCalASw1.TabStop = true;
            this.rdoCalASw1.Text = "する";
            this.rdoCalASw1.UseVisualStyleBackColor = true;
            // 
            // rdoCalASw0
            // 
            this.rdoCalASw0.AutoSize = true;
            this.rdoCalASw0.Location = new Point(24, 17);
            this.rdoCalASw0.Name = "rdoCalASw0";
            this.rdoCalASw0.Size = new Size(52, 16);
            this.rdoCalASw0.TabIndex = 2;
            this.rdoCalASw0.TabStop = true;
            this.rdoCalASw0.Text = "しない";
            this.rdoCalASw0.UseVisualStyleBackColor = true;
            // 
            // cmbZumenTitle
            // 
            this.cmbZumenTitle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbZumenTitle.FormattingEnabled = true;
            this.cmbZumenTitle.Location = new Point(526, 81);
            this.cmbZumenTitle.Name = "cmbZumenTitle";
            this.cmbZumenTitle.Size = new Size(170, 20);
            this.cmbZumenTitle.TabIndex = 81;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(459, 86);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 12);
            this.label2.TabIndex = 99;
            this.label2.Text = "図面タイトル";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(701, 86);
            this.label10.Name = "label10";
            this.label10.Size = new Size(227, 12);
            this.label10.TabIndex = 100;
            this.label10.Text = "※[作図する値]と[作図図面]によって自動切替";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.rdoSanSSw1);
            this.groupBox11.Controls.Add(this.rdoSanSSw0);
            this.groupBox11.Location = new Point(248, 378);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(194, 43);
            this.groupBox11.TabIndex = 80;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "算出点諸元作図";
            // 
            // rdoSanSSw1
            // 
            this.rdoSanSSw1.AutoSize = true;
            this.rdoSanSSw1.Location = new Point(101, 18);
            this.rdoSanSSw1.Name = "rdoSanSSw1";
            this.rdoSanSSw1.Size = new Size(59, 16);
            this.rdoSanSSw1.TabIndex = 3;
            this.rdoSanSSw1.TabStop = true;
            this.rdoSanSSw1.Text = "一覧表";
            this.rdoSanSSw1.UseVisualStyleBackColor = true;
            // 
            // rdoSanSSw0
            // 
            this.rdoSanSSw0.AutoSize = true;
            this.rdoSanSSw0.Location = new Point(24, 18);
            this.rdoSanSSw0.Name = "rdoSanSSw0";
            this.rdoSanSSw0.Size = new Size(71, 16);
            this.rdoSanSSw0.TabIndex = 2;
            this.rdoSanSSw0.TabStop = true;
            this.rdoSanSSw0.Text = "個別配置";
            this.rdoSanSSw0.UseVisualStyleBackColor = true;
            // 
            // Sys_Zumen
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(937, 616);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbZumenTitle);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cmbCurZmnNo);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtBikou);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Sys_Zumen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "図面条件";
            this.FormClosing += new FormClosingEventHandler(this.Sys_Zumen_FormClosing);
            this.Load += new EventHandler(this.Sys_Zumen_Load);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.grpDphSw.ResumeLayout(false);
            this.grpDphSw.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpScaleFlag2.ResumeLayout(false);
            this.grpScaleFlag2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpBHMark.ResumeLayout(false);
            this.grpBHMark.PerformLayout();
            this.grpDigKind.ResumeLayout(false);
            this.grpDigKind.PerformLayout();
            this.grpVecAHSize.ResumeLayout(false);
            this.grpVecAHSize.PerformLayout();
            this.grpVecPos.ResumeLayout(false);
            this.grpVecPos.PerformLayout();
            this.grpContaPen.ResumeLayout(false);
            this.grpContaPen.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label25;
        private Label label14;
        public ComboBox cmbCurZmnNo;
        private Label label15;
        private GroupBox groupBox16;
        public TextBox txtHDecimal;
        private Label label13;
        private GroupBox groupBox15;
        public ComboBox cmbLandColor;
        public RadioButton rdoLandSw1;
        public RadioButton rdoLandSw0;
        private GroupBox groupBox14;
        public RadioButton rdoCalMSw1;
        public RadioButton rdoCalMSw0;
        private GroupBox groupBox9;
        private Label label24;
        public TextBox txtDepPit;
        private Label label22;
        private GroupBox grpDphSw;
        public RadioButton rdoDphSw1;
        public RadioButton rdoDphSw0;
        public RadioButton rdoDepSw1;
        public RadioButton rdoDepSw0;
        private GroupBox groupBox7;
        private GroupBox groupBox13;
        private Label label23;
        public TextBox txtVecSize1;
        public TextBox txtVecSize0;
        private GroupBox groupBox12;
        public TextBox txtDgdSize;
        private Label label19;
        public TextBox txtDigSize;
        private Label label18;
        private Label label16;
        public TextBox txtCntSize;
        private GroupBox groupBox5;
        private GroupBox grpScaleFlag2;
        public RadioButton rdoScaleFlag21;
        public RadioButton rdoScaleFlag20;
        public RadioButton rdoScaleFlag11;
        public RadioButton rdoScaleFlag10;
        private GroupBox groupBox4;
        public CheckBox chkFileFlag;
        private GroupBox groupBox3;
        public RadioButton rdoFlagKDH3;
        public RadioButton rdoFlagKDH2;
        public RadioButton rdoFlagKDH1;
        public RadioButton rdoFlagKDH0;
        private GroupBox groupBox2;
        private GroupBox grpVecAHSize;
        public RadioButton rdoVecAHSize1;
        public RadioButton rdoVecAHSize0;
        private GroupBox grpVecPos;
        public RadioButton rdoVecPos2;
        public RadioButton rdoVecPos1;
        public RadioButton rdoVecPos0;
        public CheckBox chkFlagDH;
        public CheckBox chkFlagMH;
        private GroupBox grpContaPen;
        public RadioButton rdoContaPen1;
        public RadioButton rdoContaPen0;
        public CheckBox chkFlagVec;
        public CheckBox chkColorMap;
        public CheckBox chkDigital;
        public CheckBox chkConta;
        private GroupBox groupBox1;
        private Label label8;
        private Label label9;
        private Label label7;
        public TextBox txtMLeft;
        public TextBox txtMRight;
        private Label label6;
        private Label label5;
        public ComboBox cmbFormDir;
        public ComboBox cmbFormSize;
        private Label label4;
        public TextBox txtMBottom;
        public TextBox txtMTop;
        public TextBox txtBikou;
        private Label label3;
        private Button btnCancel;
        private Button btnOk;
        private GroupBox grpDigKind;
        public RadioButton rdoDigKind2;
        public RadioButton rdoDigKind1;
        public RadioButton rdoDigKind0;
        private GroupBox groupBox6;
        public TextBox txtZumenY;
        public TextBox txtZumenX;
        private Label label21;
        public TextBox txtZScale;
        private Label label26;
        private Label label27;
        private Label label34;
        private Label label35;
        private Button btnCopy;
        private GroupBox groupBox8;
        public RadioButton rdoKDH_Dsp01;
        public RadioButton rdoKDH_Dsp00;
        public TextBox txtDphSize;
        private Label label1;
        private GroupBox groupBox10;
        public RadioButton rdoCalASw1;
        public RadioButton rdoCalASw0;
        public ComboBox cmbZumenTitle;
        private Label label2;
        private Label label10;
        public TextBox txtKDH_DspH;
        private Label label11;
        private Label label12;
        public TextBox txtDepSh;
        private Label label17;
        private GroupBox groupBox11;
        public RadioButton rdoSanSSw1;
        public RadioButton rdoSanSSw0;
        public CheckBox chkFlagCH;
        public CheckBox chkFlagBH;
        private GroupBox grpBHMark;
        public RadioButton rdoBHMark1;
        public RadioButton rdoBHMark0;
    }
}
