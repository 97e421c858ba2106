/*
 * Handles the drawing window's settings-menu commands. The drawing-conditions command copies every
 * Zmn_Inf entry and the Ene_Inf display flags into a Sys_Zumen dialog. On OK it copies them back,
 * recomputes printable sizes and, when the drawing or depth mode changed, reruns contour
 * preparation. Most other commands only store a code in Disp_Sw[0], report it through the MDI
 * parent's StatusMessage and repaint pictureBox1. The area-add command widens odd X mesh counts to
 * even ones, the depth command runs Cal_MeshH1 and its follow-up steps, and the last command
 * writes a .cmh file and then saves the tik and data files in that order.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Resources; 

namespace Ene_Win
{
    public partial class EneFrm : System.Windows.Forms.Form
    {
		///////////////////////////////////////////////////////////////
		/// 以下、メニュー処理
		///////////////////////////////////////////////////////////////

		// 「図面条件」メニュー 
		private void 図面条件ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The dialog works on its own copy of the settings, so Cancel leaves Zmn_Inf and
			// Ene_Inf untouched and only the OK branch writes back. fs1 is reused three times:
			// first as a flag that breaker mode forced a radio change, then as the new sheet size,
			// then as the summed left and right margins.
			int i, j, fs, fd, fs1, fd1, kdh;

			//' 画面に図面の条件を表示 
			Sys_Zumen zumen = new Sys_Zumen();
			zumen.CmbZmnNoIndex = -1;
			// Each CZmn_Inf is created new and filled field by field from Zmn_Inf. The OK branch
			// copies the same fields back in the same order, so a field added to one loop must
			// also be added to the other.
			zumen.WZMN = new CZmn_Inf[GlobalObjects.MAX_ZMNINF];
			for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
			{
				zumen.WZMN[i] = new CZmn_Inf();
			}

			for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
			{
				zumen.WZMN[i].Bikou			= Zmn_Inf[i].Bikou;				// 備考 
				zumen.WZMN[i].FormSize		= Zmn_Inf[i].FormSize;			// 用紙ｻｲｽﾞ 
				zumen.WZMN[i].FormDir		= Zmn_Inf[i].FormDir;			// 用紙方向 
				zumen.WZMN[i].MarginTop		= Zmn_Inf[i].MarginTop;			// 図面上余白 
				zumen.WZMN[i].MarginBottom	= Zmn_Inf[i].MarginBottom;		// 図面下余白 
				zumen.WZMN[i].MarginRight	= Zmn_Inf[i].MarginRight;		// 図面右余白 
				zumen.WZMN[i].MarginLeft	= Zmn_Inf[i].MarginLeft;		// 図面左余白 
				zumen.WZMN[i].ZumenX		= Zmn_Inf[i].ZumenX;			// 図面位置 X 
				zumen.WZMN[i].ZumenY		= Zmn_Inf[i].ZumenY;			// 図面位置 Y 
				zumen.WZMN[i].ZumenScale	= Zmn_Inf[i].ZumenScale;		// 図面倍率 
				zumen.WZMN[i].FileNameFlag	= Zmn_Inf[i].FileNameFlag;		// 08/07/10 Add 
				zumen.WZMN[i].DepSw			= Zmn_Inf[i].DepSw;				// ﾃﾞｰﾀ表示ｽｲｯﾁ 
				zumen.WZMN[i].DepSh			= Zmn_Inf[i].DepSh;				// ﾃﾞｰﾀ文字大きさ 
				zumen.WZMN[i].DepPit		= Zmn_Inf[i].DepPit;			// ﾃﾞｰﾀ文字ピッチ 
				zumen.WZMN[i].DphSw			= Zmn_Inf[i].DphSw;				// 水深帯表示スイッチ 
				zumen.WZMN[i].DphSize		= Zmn_Inf[i].DphSize;			// 水深帯説明表示サイズ 
				zumen.WZMN[i].CntSize		= Zmn_Inf[i].CntSize;			// 水深帯説明文字サイズ
				zumen.WZMN[i].DigSize		= Zmn_Inf[i].DigSize;			// 数値説明文字サイズ  
				zumen.WZMN[i].DgdSize		= Zmn_Inf[i].DgdSize;			// 数値表示文字サイズ 
				for (j = 0; j < 2; j++)
				{
					zumen.WZMN[i].VecSize[j] = Zmn_Inf[i].VecSize[j];		// 主波向Ａ／Ｂ矢印長さ 
				}
				zumen.WZMN[i].SanSSw		= Zmn_Inf[i].SanSSw;
			} // for
			// SelectedIndex is set straight from CurZmnNo, so CurZmnNo must lie within the combo's
			// item range or WinForms throws.
			zumen.cmbCurZmnNo.SelectedIndex = Ene_Inf.CurZmnNo;				// 現在の図面 
    		zumen.cmbZumenTitle.Items.Clear();							// 計算条件ﾀｲﾄﾙ 
			// The title list is rebuilt from GlobalObjects.titlename before CmbTitleIndex is
			// chosen below, which is why that index is checked against titlecnt.
			for (i = 0; i < GlobalObjects.titlecnt; i++)											// 名称数分 
			{
                zumen.cmbZumenTitle.Items.Add(GlobalObjects.titlename[i]);
			}

			// FlagKDH values 1 to 3 map to their own radio buttons, and any other value, including
			// 0, checks rdoFlagKDH0. The OK branch turns the checked button back into kdh 0 to 3.
			if (Ene_Inf.FlagKDH == 1)											// ＫＤＨ出力モード 
			{
				zumen.rdoFlagKDH1.Checked = true;
			}
			else if (Ene_Inf.FlagKDH == 2) 
			{
				zumen.rdoFlagKDH2.Checked = true;
			}
			else if (Ene_Inf.FlagKDH == 3) 
			{
				zumen.rdoFlagKDH3.Checked = true;
			}
			else 
			{
				zumen.rdoFlagKDH0.Checked = true;
			}

			if (Ene_Inf.KDH_Dsp0 == 0)											// 表示水深 
			{
				zumen.rdoKDH_Dsp00.Checked = true;
			}
			else 
			{
				zumen.rdoKDH_Dsp01.Checked = true;
			}
			zumen.txtKDH_DspH.Text = string.Format("{0:0.0}", Ene_Inf.KDH_DspH);				// 指定水深 

			// ScaleFlag is shown through two radio groups. A negative value checks rdoScaleFlag10,
			// otherwise rdoScaleFlag11; separately, 1 checks rdoScaleFlag21 and anything else
			// checks rdoScaleFlag20. On OK the first group wins, so -1, 1 and 0 read back
			// unchanged, while 2 reads back as 0.
			if (Ene_Inf.ScaleFlag < 0)											// スケール 
			{
				zumen.rdoScaleFlag10.Checked = true;
			}
			else 
			{
				zumen.rdoScaleFlag11.Checked = true;
			}
			if (Ene_Inf.ScaleFlag == 1)
			{
				zumen.rdoScaleFlag21.Checked = true;
			}
			else 
			{
				zumen.rdoScaleFlag20.Checked = true;
			}

			if (Ene_Inf.CalASw == 0)											// 計算領域 
			{
				zumen.rdoCalASw0.Checked = true;
			}
			else 
			{
				zumen.rdoCalASw1.Checked = true;
			}
			if (Ene_Inf.CalMSw == 0)											// メッシュ 
			{
				zumen.rdoCalMSw0.Checked = true;
			}
			else 
			{
				zumen.rdoCalMSw1.Checked = true;
			}
			if(Ene_Inf.LandSw == 0)												// 陸域表示 
			{
				zumen.rdoLandSw0.Checked = true;
			}
			else 
			{
				zumen.rdoLandSw1.Checked = true;
			}
			zumen.cmbLandColor.SelectedIndex = Ene_Inf.LandColor;				// 陸域表示色 
    		zumen.txtHDecimal.Text = string.Format("{0:0}", Ene_Inf.HDecimal);					// 有効桁数 
			// FlagDC packs two switches: 2 for the contour map and 1 for numeric display. So 3
			// sets both check boxes, 2 only chkConta, 1 only chkDigital and 0 neither; the OK
			// branch rebuilds it by adding 2 and 1.
			zumen.chkConta.Checked = ((Ene_Inf.FlagDC == 2 || Ene_Inf.FlagDC == 3)?1:0) != 0;		// 等深線図表示スイッチ
			zumen.chkDigital.Checked = ((Ene_Inf.FlagDC == 1 || Ene_Inf.FlagDC == 3)?1:0) != 0;	// 数値表示スイッチ 
			if(Ene_Inf.DigKind == 1)											// 2011/11/25 Update
			{
				zumen.rdoDigKind1.Checked = true;
			}
            else if(Ene_Inf.DigKind == 2)
            {
                zumen.rdoDigKind2.Checked = true;
            }
            else
			{
				zumen.rdoDigKind0.Checked = true;
			}

			zumen.chkColorMap.Checked = (Ene_Inf.ColorMap == 0 ? 0:1) != 0;		// ｶﾗｰﾏｯﾌﾟ表示
			if(Ene_Inf.ContaPen == 1)											// 等深線図描画 
			{
				zumen.rdoContaPen1.Checked = true;
			}
			else 
			{
				zumen.rdoContaPen0.Checked = true;
			}
			zumen.chkFlagVec.Checked = (Ene_Inf.FlagVec == 0 ? 0:1) != 0;		// 底質移動方向を表示するか？ 
			if(Ene_Inf.VecPos == 1)												// 底質移動方向表示位置 
			{
				zumen.rdoVecPos1.Checked = true;
			}
			else if(Ene_Inf.VecPos == 2) 
			{
				zumen.rdoVecPos2.Checked = true;
			}
			else 
			{
				zumen.rdoVecPos0.Checked = true;
			}
			if(Ene_Inf.VecAHSize == 1)											// 底質移動方向矢印サイズ 
			{
				zumen.rdoVecAHSize1.Checked = true;
			}
			else 
			{
				zumen.rdoVecAHSize0.Checked = true;
			}
			zumen.chkFlagBH.Checked = (Ene_Inf.FlagBH == 0 ? 0:1) != 0;			// 水深文字表示スイッチ 
			if(Ene_Inf.BHMark == 1)												// 水深記号区別表示 
			{
				zumen.rdoBHMark1.Checked = true;
			}
			else 
			{
				zumen.rdoBHMark0.Checked = true;
			}
			zumen.chkFlagMH.Checked = (Ene_Inf.FlagMH == 0 ? 0:1) != 0;			// 現況水深表示 
			zumen.chkFlagDH.Checked = (Ene_Inf.FlagDH == 0 ? 0:1) != 0;			// 海底線表示 
			zumen.chkFlagCH.Checked = (Ene_Inf.FlagCH == 0 ? 0:1) != 0;			// 波峰線表示 

			// With BreakerFlag 1, rdoFlagKDH2, rdoFlagKDH3 and rdoDigKind1 are disabled. A
			// selection on one of them is moved to rdoFlagKDH0, rdoFlagKDH1 or rdoDigKind0, and
			// fs1 records that a choice was forced.
			fs1 = 0;														    // 2008/07/10 Add 
			if (Ene_Inf.BreakerFlag == 1)										// 碎波推定 
			{
				if (zumen.rdoFlagKDH2.Checked)									// 換算水深 
				{
					zumen.rdoFlagKDH0.Checked = true;
					fs1 = 1;
				}
				else if(zumen.rdoFlagKDH3.Checked)								// 最低水面下水深♯ 
				{
					zumen.rdoFlagKDH1.Checked = true;
					fs1 = 1;
				}
				if (zumen.rdoDigKind1.Checked)									// 基準水位からの差 
				{
					zumen.rdoDigKind0.Checked = true;
					fs1 = 1;
				}
				zumen.rdoFlagKDH3.Enabled = zumen.rdoDigKind1.Enabled = zumen.rdoFlagKDH2.Enabled = false;
			}
			else 
			{
				zumen.rdoFlagKDH3.Enabled = zumen.rdoDigKind1.Enabled = zumen.rdoFlagKDH2.Enabled = true;
			}

			// The saved title index is handed to the dialog only when no choice was forced and it
			// is below titlecnt; otherwise CmbTitleIndex stays -1. For example, titlecnt 3 with
			// ZumenTitle 3 leaves it at -1.
			zumen.CmbTitleIndex = -1;										    // 2008/07/10 Add 
			if (fs1 == 0) 
			{
				if (Ene_Inf.ZumenTitle >= GlobalObjects.titlecnt) {
				} else {
					zumen.CmbTitleIndex = Ene_Inf.ZumenTitle;
				}
			}

			if (zumen.ShowDialog() == DialogResult.OK)			
			{
				// The paper size and direction of the active drawing are compared with those of
				// the drawing now selected, and printercheck runs only when either differs. The |
				// on two bools evaluates both sides and acts as a logical OR.
				fs = Zmn_Inf[Ene_Inf.CurZmnNo].FormSize;						// 現在の図面 
				fd = Zmn_Inf[Ene_Inf.CurZmnNo].FormDir;
				fs1 = zumen.WZMN[zumen.cmbCurZmnNo.SelectedIndex].FormSize;		// 変更図面 
				fd1 = zumen.WZMN[zumen.cmbCurZmnNo.SelectedIndex].FormDir;
				if (fs != fs1 | fd != fd1) 
				{
					GlobalObjects.printercheck(printDocument1, fs1, fd1);
				}

				if (zumen.rdoFlagKDH1.Checked) 
				{
					kdh = 1;													// 最低水面下水深（BL基準面下水深から変更） 
				}
				else if (zumen.rdoFlagKDH2.Checked) 
				{
					kdh = 2;													// 換算水深 
				}
				else if (zumen.rdoFlagKDH3.Checked) 
				{
					kdh = 3;													// BL基準面下水深 
				}
				else 
				{
					kdh = 0;													// 標高 
				}

				// Hgtpos_Set and Delpos_Set are called with the old CurZmnNo and FlagKDH, before
				// later lines overwrite them, so this order must be kept. Contours are recomputed
				// for the new pair only if its ContPara CalFlag is 1, and the height and shift
				// positions only when Cal_Contour returns 0.
				if (Ene_Inf.CurZmnNo != zumen.cmbCurZmnNo.SelectedIndex | Ene_Inf.FlagKDH != kdh) 
				{
					//'標高ＤＡＴかLEVEL(数値表示)ファイルを変更後に等深線図表示を行うと旧データで表示される対応
					Hgtpos_Set(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);				// 標高ﾌｧｲﾙ用 
					Delpos_Set(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);				// 換算水深ｼﾌﾄ用 
					// Every ContGroup entry up to MAX_CALAREA is reset whenever this branch runs,
					// whether or not contours are recomputed afterwards.
					for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)								// Add by 2012/03/09 Ｆｒの曝露海域図のグループが保存されない対応
						ContGroup[i].Initial();
					if (ContPara[zumen.cmbCurZmnNo.SelectedIndex, kdh].CalFlag == 1)
					{
						if (Cal_Contour(zumen.cmbCurZmnNo.SelectedIndex, kdh) == 0)		// 計算なし標高ﾌｧｲﾙ用 
						{
							Hgtpos_Cal(zumen.cmbCurZmnNo.SelectedIndex, kdh);
							Delpos_Cal(zumen.cmbCurZmnNo.SelectedIndex, kdh);			// 換算水深ｼﾌﾄ用 
						}
					}
					Reg_HConfirm();												// 水深帯最大・最小の決定 
				}
				Ene_Inf.CurZmnNo = zumen.cmbCurZmnNo.SelectedIndex;
				Ene_Inf.FlagKDH = kdh;
				// Index 0 gets the first frame label; any other index gets the second.
				図面枠ToolStripDropDownButton.Text = (Ene_Inf.CurZmnNo == (ushort)0)	? "図面枠１" : "図面枠２";		// メニュー表示名変更 

				//' 「了解」の場合、図面の条件を取り込む 
				for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
				{
					Zmn_Inf[i].Bikou		= zumen.WZMN[i].Bikou;			// 備考 
					Zmn_Inf[i].FormSize		= zumen.WZMN[i].FormSize;		// 用紙ｻｲｽﾞ 
					Zmn_Inf[i].FormDir		= zumen.WZMN[i].FormDir;		// 用紙方向 
					Zmn_Inf[i].MarginTop	= zumen.WZMN[i].MarginTop;		// 図面上余白 
					Zmn_Inf[i].MarginBottom = zumen.WZMN[i].MarginBottom;	// 図面下余白 
					Zmn_Inf[i].MarginRight	= zumen.WZMN[i].MarginRight;	// 図面右余白 
					Zmn_Inf[i].MarginLeft	= zumen.WZMN[i].MarginLeft;		// 図面左余白 
					Zmn_Inf[i].ZumenX		= zumen.WZMN[i].ZumenX;			// 図面位置 X 
					Zmn_Inf[i].ZumenY		= zumen.WZMN[i].ZumenY;			// 図面位置 Y 
					Zmn_Inf[i].ZumenScale	= zumen.WZMN[i].ZumenScale;		// 図面倍率 
					Zmn_Inf[i].FileNameFlag = zumen.WZMN[i].FileNameFlag;	// 08/07/10 Add 
					Zmn_Inf[i].DepSw		= zumen.WZMN[i].DepSw;			// ﾃﾞｰﾀ表示ｽｲｯﾁ 
					Zmn_Inf[i].DepSh		= zumen.WZMN[i].DepSh;			// ﾃﾞｰﾀ文字大きさ 
					Zmn_Inf[i].DepPit		= zumen.WZMN[i].DepPit;			// ﾃﾞｰﾀ文字ピッチ 
					Zmn_Inf[i].DphSw		= zumen.WZMN[i].DphSw;			// 水深帯表示スイッチ 
					Zmn_Inf[i].DphSize		= zumen.WZMN[i].DphSize;		// 水深帯説明表示サイズ 
					Zmn_Inf[i].CntSize		= zumen.WZMN[i].CntSize;		// 水深帯説明文字サイズ
					Zmn_Inf[i].DigSize		= zumen.WZMN[i].DigSize;		// 数値説明文字サイズ  
					Zmn_Inf[i].DgdSize		= zumen.WZMN[i].DgdSize;		// 数値表示文字サイズ 
					for (j = 0; j < 2; j++)
					{
						Zmn_Inf[i].VecSize[j] = zumen.WZMN[i].VecSize[j];	// 主波向Ａ／Ｂ矢印長さ 
					}
					Zmn_Inf[i].SanSSw		= zumen.WZMN[i].SanSSw;

					// PrintRgn 変更 
					fs1 = Zmn_Inf[i].MarginLeft + Zmn_Inf[i].MarginRight;
					fd1 = Zmn_Inf[i].MarginBottom + Zmn_Inf[i].MarginTop + 10;
					// FormSize 0 to 5 are A0 to A5 and 6 to 10 are B0 to B4, and FormDir 0 puts
					// the shorter side in ZumenHight. A FormSize outside 0 to 10 leaves both sizes
					// as they were, apart from the clamp below.
					if (Zmn_Inf[i].FormSize == 0)									// A0 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 841 - fd1;
							Zmn_Inf[i].ZumenWidth = 1189 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 1189 - fd1;
							Zmn_Inf[i].ZumenWidth = 841 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 1)								// A1 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 594 - fd1;
							Zmn_Inf[i].ZumenWidth = 841 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 841 - fd1;
							Zmn_Inf[i].ZumenWidth = 594 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 2)								// A2 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 420 - fd1;
							Zmn_Inf[i].ZumenWidth = 594 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 594 - fd1;
							Zmn_Inf[i].ZumenWidth = 420 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 3)								// A3 
					{
						if (Zmn_Inf[i].FormDir == 0) 								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 297 - fd1;
							Zmn_Inf[i].ZumenWidth = 420 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 420 - fd1;
							Zmn_Inf[i].ZumenWidth = 297 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 4)								// A4 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 210 - fd1;
							Zmn_Inf[i].ZumenWidth = 297 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 297 - fd1;
							Zmn_Inf[i].ZumenWidth = 210 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 5)								// A5 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 148 - fd1;
							Zmn_Inf[i].ZumenWidth = 210 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 210 - fd1;
							Zmn_Inf[i].ZumenWidth = 148 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 6)								// B0 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 728 - fd1;
							Zmn_Inf[i].ZumenWidth = 1030 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 1030 - fd1;
							Zmn_Inf[i].ZumenWidth = 728 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 7)								// B1 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 515 - fd1;
							Zmn_Inf[i].ZumenWidth = 728 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 728 - fd1;
							Zmn_Inf[i].ZumenWidth = 515 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 8)								// B2 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 364 - fd1;
							Zmn_Inf[i].ZumenWidth = 515 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 515 - fd1;
							Zmn_Inf[i].ZumenWidth = 364 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 9)								// B3 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 257 - fd1;
							Zmn_Inf[i].ZumenWidth = 364 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 364 - fd1;
							Zmn_Inf[i].ZumenWidth = 257 - fs1;
						}
					}
					else if (Zmn_Inf[i].FormSize == 10)								// B4 
					{
						if (Zmn_Inf[i].FormDir == 0)								// 縦 
						{
							Zmn_Inf[i].ZumenHight = 182 - fd1;
							Zmn_Inf[i].ZumenWidth = 257 - fs1;
						}
						else 
						{
							Zmn_Inf[i].ZumenHight = 257 - fd1;
							Zmn_Inf[i].ZumenWidth = 182 - fs1;
						}
					}
					// Margins larger than the sheet would give a negative size, so each dimension
					// is clamped to 0. For example, A5 with FormDir 0 and top plus bottom margins
					// of 140 gives 148 - 150 = -2, stored as 0.
					if (Zmn_Inf[i].ZumenHight < 0)
					{
						Zmn_Inf[i].ZumenHight = 0;
					}
					if (Zmn_Inf[i].ZumenWidth < 0)
					{
						Zmn_Inf[i].ZumenWidth = 0;
					}

				} // for

				// The working array is dropped once its values are copied back; zumen itself is
				// still read below for the remaining Ene_Inf settings.
				zumen.WZMN = null;

				// Menu_SanSSw runs only after SanSSw has been copied for every drawing.
				Menu_SanSSw();

				// SelectedIndex is -1 when no title is selected, and that value is stored as is.
				Ene_Inf.ZumenTitle = zumen.cmbZumenTitle.SelectedIndex;

				Ene_Inf.KDH_Dsp0 = zumen.rdoKDH_Dsp00.Checked ? (short)0 : (short)1;			// 表示水深 
				Ene_Inf.KDH_DspH = System.Convert.ToDouble(zumen.txtKDH_DspH.Text);				// 指定水深 

				// The first scale group takes precedence: rdoScaleFlag10 gives -1 whichever button
				// of the second group is checked.
				if (zumen.rdoScaleFlag10.Checked)												// スケール 
				{
					Ene_Inf.ScaleFlag = -1;
				}
				else if (zumen.rdoScaleFlag21.Checked) 
				{
					Ene_Inf.ScaleFlag = 1;
				}
				else 
				{
					Ene_Inf.ScaleFlag = 0;
				}

				Ene_Inf.CalASw = zumen.rdoCalASw0.Checked ? 0 : 1;			// 計算領域 
				Ene_Inf.CalMSw = zumen.rdoCalMSw0.Checked ? 0 : 1;			// メッシュ 

				Ene_Inf.LandSw = zumen.rdoLandSw0.Checked ? 0 : 1;			// 陸域表示 
				Ene_Inf.LandColor = zumen.cmbLandColor.SelectedIndex;			// 陸域表示色 
    			Ene_Inf.HDecimal = System.Convert.ToInt32(zumen.txtHDecimal.Text);				// 有効桁数  

				// FlagDC is reset before adding, so the result is 0 to 3 whatever the old value
				// was.
				Ene_Inf.FlagDC = 0;												// 等深線図表示・数値表示スイッチ 
				if (zumen.chkConta.Checked) 
				{
					Ene_Inf.FlagDC += 2;
				}
				if (zumen.chkDigital.Checked) 
				{
					Ene_Inf.FlagDC += 1;
				}

				if (zumen.rdoDigKind1.Checked)									// 数値表示 
				{
					Ene_Inf.DigKind = 1;										// 基準水位からの差 
				}
                else if (zumen.rdoDigKind2.Checked)
                {
                    Ene_Inf.DigKind = 2;                                        // 高度
                }
                else 
				{
					Ene_Inf.DigKind = 0;										// 標高 
				}

				Ene_Inf.ColorMap = zumen.chkColorMap.Checked ? 1 : 0;			// ｶﾗｰﾏｯﾌﾟ表示
				Ene_Inf.ContaPen = zumen.rdoContaPen1.Checked ? 1 : 0;			// 等深線図描画 
				Ene_Inf.FlagVec = zumen.chkFlagVec.Checked ? 1 : 0;				// 底質移動方向を表示するか？ 
				if (zumen.rdoVecPos1.Checked)									// 底質移動方向表示位置 
				{
					Ene_Inf.VecPos = 1;
				}
				else if (zumen.rdoVecPos2.Checked) 
				{
					Ene_Inf.VecPos = 2;
				}
				else 
				{
					Ene_Inf.VecPos = 0;
				}
				Ene_Inf.VecAHSize = zumen.rdoVecAHSize1.Checked ? 1 : 0;		// 底質移動方向矢印サイズ 
				Ene_Inf.FlagBH = zumen.chkFlagBH.Checked ? 1 : 0;				// 水深文字表示スイッチ 
				Ene_Inf.BHMark = zumen.rdoBHMark1.Checked ? 1 : 0;				// 水深記号区別表示 
				Ene_Inf.FlagMH = zumen.chkFlagMH.Checked ? 1 : 0;				// 現況水深表示 
				Ene_Inf.FlagDH = zumen.chkFlagDH.Checked ? 1 : 0;				// 海底線表示 
				Ene_Inf.FlagCH = zumen.chkFlagCH.Checked ? 1 : 0;				// 波峰線表示 

				// Menu_Zumen and Menu_HConfirm run only after every Ene_Inf field is written; the
				// picture box is then redrawn with the new settings.
				Menu_Zumen();
				Menu_HConfirm();

				DataFlag = true;

				pictureBox1.Refresh();
			}
			// Dispose runs after both OK and Cancel.
			zumen.Dispose();
		}

		//「図面枠配置」メニュー 
		private void 図面枠配置ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Stores mode code 100 in Disp_Sw[0] and passes the same value to the MDI parent's
			// StatusMessage. The mode-setting handlers below follow this pattern with their own
			// codes.
			Disp_Sw[0] = 100;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		//「磁北設定」メニュー 
		private void 磁北設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Disp_Sw[0] = 109;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		//「磁北消去」メニュー 
		private void 磁北消去ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only the current drawing's JihokuPos is replaced; other Zmn_Inf entries keep theirs.
			Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos = new CPointD(99999999.999, 99999999.999);
			pictureBox1.Refresh();
		}

		//「入射方向設定」メニュー 
		private void 入射方向設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Unlike its neighbours, this handler sets the mode without refreshing pictureBox1.
			Disp_Sw[0] = 110;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
		}

		//「入射方向消去」メニュー 
		private void 入射方向消去ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Zmn_Inf[Ene_Inf.CurZmnNo].NPos = new CPointD(99999999.999, 99999999.999);
			pictureBox1.Refresh();
		}

		// 「不透過境界設定解除」メニュー 
		private void 不透過境界設定解除ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// In this document CalSw becomes 1 only after Cal_MeshH1 returns 0 in the
			// depth-calculation command. Until then this command returns without changing the
			// mode.
			if (Ene_Inf.CalSw == 0)
			{
				return;
			}
			Disp_Sw[0] = 145;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}
		
		// 「計算領域追加」     Modify by 2012/08/23
		private void 計算領域追加ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Checks run in this order: area 0 must have a mesh pitch of at least 0.0001,
			// CalMAngle must report 0 once an area exists, and every existing area's X mesh count
			// is made even before the add mode starts.
			int	i, j ;

			if (CalArea[0].GetMeshPitch() < 0.0001)
			{
				System.Windows.Forms.MessageBox.Show("計算領域のメッシュピッチを設定してください。", "確認",
					System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}

			if(CalACnt >= 1)
			{
                int angle;
                CalMAngle(out angle);
                if(angle != 0)
                {
                    System.Windows.Forms.MessageBox.Show("計算領域を複数設定する場合、上方から[-45～45度]の範囲で波が入射するように図形を回転してください。",
                        "エラー",System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
			}

			//2014/04/09 内部でもメッシュを偶数化
			j = 0;
			// j becomes 1 once any area has been widened. For example, an area with 101 X meshes
			// gets a new allocation for 102 from NewMemLBnd3 and its count is set to 102, while an
			// area with 100 is left alone.
			for (i = 0 ; i < CalACnt ; i++)
			{
				if (CalArea [i].GetMeshCountX() % 2 != 0)
				{
					// If allocation fails, areas widened earlier in this loop keep their new
					// counts. So when j is 1, the depth and plot data are cleared and Slope is
					// reset before returning, just as after a full pass.
					if (CalArea[i].NewMemLBnd3(CalArea [i].GetMeshCountX() + 1, CalArea [i].GetMeshCountY()) == false)
					{
						System.Windows.Forms.MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくしてください。",
							"エラー", System.Windows.Forms.MessageBoxButtons.OK);
						System.GC.Collect();	// ガーベージコレクタ
						if (j == 1)
						{
							DepDatClr(-1);
							PltDatClr();
							Slope.Initial ();	// 法線と海岸線の法線交点、及び隣接する法線までの2分割線の距離は計算により求める。
							DataFlag = true;
							pictureBox1.Refresh();
						}
						return;
					}
					CalArea[i].SetMeshCountX(CalArea [i].GetMeshCountX() + 1);
					j = 1;
				}
			}

			// 地形データが存在するならファイル次元配列の初期化 @20140516
			if (j == 1)
			{
				// These clears run whenever any area was widened, because the stored depth and
				// plot data were built for the old mesh counts.
				DepDatClr(-1);
				PltDatClr();
				Slope.Initial ();	// 法線と海岸線の法線交点、及び隣接する法線までの2分割線の距離は計算により求める。
				DataFlag = true;
			}

			// The new area's index is the current count, the next free slot; with 2 areas it
			// becomes 2.
			CalA_No = CalACnt;
			Disp_Sw[0] = 80;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		// 「計算領域修正」     Modify by 2012/08/23
		private void 計算領域修正ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// With no area there is nothing to edit. With exactly one, CalA_No is set to 0 and
			// code 82 is used; with several, CalA_No stays -1 and code 84 is used, so no area is
			// preselected.
			if (CalACnt <= 0)
			{
				return;
			}
			if (CalACnt == 1)
			{
				CalA_No = 0;
				Disp_Sw[0] = 82;
			}
			else 
			{
				CalA_No = -1;
				Disp_Sw[0] = 84;
			}
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		// 「計算領域削除」     Modify by 2012/08/23
		private void 計算領域削除ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Deletion always starts with CalA_No at -1, whatever CalACnt is.
			CalA_No = -1;
			Disp_Sw[0] = 85;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		// 「作図文字設定」メニュー                                                     
		private void 作図文字設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The three text handlers differ only in the code they store (65, 66, 68). Each resets
			// Sel_Mno to -1 and none refreshes the picture box.
			Disp_Sw[0] = 65;
			Sel_Mno = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
		}

		// 「作図文字編集」メニュー                                                     
		private void 作図文字編集ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Disp_Sw[0] = 66;
			Sel_Mno = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
		}
		
		// 「作図文字消去」メニュー                                                     
		private void 作図文字消去ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Disp_Sw[0] = 68;
			Sel_Mno = -1;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
		}

		// 「水深計算」メニュー                                                         
		private void 水深計算ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (CalACnt <= 0)
			{
				System.Windows.Forms.MessageBox.Show("計算領域を設定してください。", "水深計算", System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}

			// The angle check here applies only with more than one area, while the add command
			// applies it as soon as one area exists.
			if (CalACnt > 1)
			{
                int angle;
                CalMAngle(out angle);
                if(angle != 0)
                {
                    System.Windows.Forms.MessageBox.Show("計算領域を複数設定する場合、上方から[-45～45度]の範囲で波が入射するように図形を回転してください。",
                        "水深計算",System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }      
			}
			
			// Cancel stops before any state is touched.
			if (System.Windows.Forms.DialogResult.Cancel == System.Windows.Forms.MessageBox.Show("水深計算を開始します。\n\n※波浪計算済みの場合、波浪再計算の必要があります。", "開始確認", System.Windows.Forms.MessageBoxButtons.OKCancel))
			{
				return;
			}

			// Both Disp_Sw slots are reset to 0 before calculating.
			Disp_Sw[0] = Disp_Sw[1] = 0;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);

			// Only when Cal_MeshH1 returns 0 is CalSw set, and then RemoveDEC, CalSansyutu(-1) and
			// LBLandAng run in that order.
			if (Cal_MeshH1() == 0)												// 水深計算（台形法）プロトタイプ 
			{
				Ene_Inf.CalSw = 1;										        // 水深計算終了ﾌﾗｸﾞ970826
				RemoveDEC();													// 複雑海岸線修正プロトタイプ 
				CalSansyutu(-1);												// 法線と海岸線の法線交点、法線間隔、法線番号を求める 
				LBLandAng();
            }
			DataFlag = true;
			// This block tests CalSw, not this run's result, so if CalSw was already 1 from an
			// earlier calculation it also runs after a failed Cal_MeshH1.
			if (Ene_Inf.CalSw == 1) 
			{
            	// Each chained assignment keeps the menu item, the toolbar button and the Ene_Inf
            	// flag in step; the Menu_ calls follow once all three flags are set.
            	計算格子ToolStripMenuItem.Checked = 計算格子ToolStripButton.Checked = Ene_Inf.m_bCross = true;	
            	陸域ToolStripMenuItem.Checked = 陸域ToolStripButton.Checked = Ene_Inf.m_bLand = true;	
            	一定水深領域ToolStripMenuItem.Checked = 一定水深領域ToolStripButton.Checked = Ene_Inf.m_bSam = true;	
				Menu_m_bLand();
				Menu_m_bSam();
				Menu_HSlp();
				Menu_Joki();
			}
			pictureBox1.Refresh();
		}

		// 「水深連続計算用データ作成」メニュー 
		private void 水深連続計算用データ作成ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Writes a .cmh file beside the data file, then saves the tik and data files. A
			// failure at any step ends the command, and the final message appears only after all
			// three succeed.
			if (CalACnt <= 0)
			{
				System.Windows.Forms.MessageBox.Show("計算領域を設定してください。", "水深計算", System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}
			//'ファイル名 
			int i;

            if (CalACnt > 1)
			{
                int angle;
                CalMAngle(out angle);
                if(angle != 0)
                {
                    System.Windows.Forms.MessageBox.Show("計算領域を複数設定する場合、上方から[-45～45度]の範囲で波が入射するように図形を回転してください。",
                        "水深計算",System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }      
			}

			string fileName;
			// The base name is the data path up to its last '.', so 'run1.dat' gives 'run1' and
			// the file written is 'run1.cmh'. The path must contain a '.' for Substring to get a
			// non-negative length.
			i = Data_FilePath.LastIndexOf('.');
			fileName = Data_FilePath.Substring(0, i);
			try 
			{
				// The false argument overwrites any existing .cmh file, and the text is written in
				// Shift_JIS.
				using (StreamWriter sw = new StreamWriter(fileName + ".cmh", false, 
					System.Text.Encoding.GetEncoding("Shift_JIS"))) // 2003/08/01 
				{
					// Line order: the fixed '1', the quoted base name, the quoted Bikou of drawing
					// 0, the project name with .tik, then the view parameters.
					sw.WriteLine("1");												// 計算条件
					sw.WriteLine("\"" + fileName + "\"");							// 名称
					sw.WriteLine("\"" + Zmn_Inf[0].Bikou + "\"");					// 表題文 

					sw.WriteLine(((MainFrm)MdiParent).m_ProjectName + ".tik");				// 空間情報ファイル

					//ツール軸角度、ツールスケールおよびツール原点とズーム原点座標
					double cangle, cscale;
					int ctx,cty;
					double czx,czy;
					// Angle and scale come from Gamen, followed by the integer Gxy pair and the
					// double Zxy pair through out parameters.
					cangle = Gamen.GetAngle();
					cscale = Gamen.GetScale();
					Gamen.GetGxy(out ctx,out cty);
					Gamen.GetZxy(out czx,out czy);

					// Written as one comma-separated line, for example 0,1,10,20,0.5,1.5 for angle
					// 0, scale 1, Gxy (10,20) and Zxy (0.5,1.5).
					sw.WriteLine("{0},{1},{2},{3},{4},{5}",cangle,cscale,ctx,cty,czx,czy);

				}
			} 
			catch 
			{
				// Any exception while opening or writing shows this message and ends the command
				// before TikSave and EneSave run.
				System.Windows.Forms.MessageBox.Show("データファイルを開けません。", "CMH", System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}

			//'空間情報のセーブ
			if  (((MainFrm)MdiParent).TikSave() == false) 
			{
				// TikSave runs before EneSave, and a false from either ends the command without
				// the completion message.
				return;
			}
            

			//'データのセーブ
            if (EneSave() == false) 
			{
				return;
			}
			
			//'終了メッセージの表示 
			Disp_Sw[0] = Disp_Sw[1] = 0;
			((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
			System.Windows.Forms.MessageBox.Show("連続計算用にＣＭＨデータを作成しました。\nデータファイルを閉じて、連続計算終了後、データファイルを開いて結果を確認してください。", "ＣＡＬデータ作成", System.Windows.Forms.MessageBoxButtons.OK);
		}
    }
}
