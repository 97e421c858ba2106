/*
 * Drives the drawing window's print preview, printing and DXF export, its zoom, shrink, move and
 * rotate modes, its redraw and display toggles, and its wave-condition dialog. The preview
 * dialog's Load event swaps the built-in print button for one that calls printerselectAndPrint.
 * The print document then calls BeginPrint, which builds plot data with PltMakeFile(0), and
 * PrintPage, which converts the printable area to millimetres, sets up the origin and draws the
 * color map, land and figures. The view-mode items record a mode code in Disp_Sw and report it to
 * the parent MainFrm. The display toggles copy a check state into Ene_Inf and repaint pictureBox1.
 * The wave-condition dialog is filled from Ene_Inf and CalArea; on OK its values are written back,
 * and the handler decides whether depth, plot and slope data must be reset.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Ene_Win
{
	public partial class EneFrm : System.Windows.Forms.Form
	{

	#region "印刷、プレビュー関係"
		private void printPreviewDialog1_Load(object sender, EventArgs e)
		{
			// Mono's dialog has a ToolBar as Controls[0] in place of the ToolStrip: the same edits on its
			// buttons, keeping its print button (its own print does nothing) for printerselectAndPrint.
			if (!(printPreviewDialog1.Controls[1] is ToolStrip)) {
				ToolBar bar = (ToolBar)printPreviewDialog1.Controls[0];
				// Load runs each time the dialog is shown, so PreviewNewLoad makes the toolbar
				// edits happen once; without it every later show would remove more buttons.
				if (PreviewNewLoad) {
					ToolBarButton monoPrint = bar.Buttons[0];
					monoPrint.Tag = null;
					// its preview leaves its own controller on the document: the print goes through the one it had
					PrintController pc = printDocument1.PrintController;
					// The handler puts back the controller saved at the first load and then
					// prints; printerselectAndPrint ignores its event arguments, so null is
					// passed.
					bar.ButtonClick += (s, a) => { if (a.Button == monoPrint) { printDocument1.PrintController = pc; printerselectAndPrint(s, null); } };
					// Each removal at index 4 shifts the next button into that slot, so four
					// removals take out the buttons that began at indexes 4 to 7.
					for (int i = 0; i < 4; i++)
						bar.Buttons.RemoveAt(4);
					PreviewNewLoad = false;
				}
				// This runs on every load, not only the first, so the print button follows the
				// current venvtype each time the preview opens.
				bar.Buttons[0].Enabled = ProtectValues.venvtype == 0 ? false : true;
				return;
			}
			ToolStrip ToolStrip1 = (ToolStrip)printPreviewDialog1.Controls[1];

			if (PreviewNewLoad) {
				ToolStripButton print = new ToolStripButton();
				// The new button copies the image and tooltip of the built-in print item so it
				// looks the same; it reacts on MouseDown rather than Click.
				print.Image = (Image)ToolStrip1.Items[0].Image.Clone();
				print.ToolTipText = ToolStrip1.Items[0].ToolTipText;
				print.MouseDown += new MouseEventHandler(printerselectAndPrint);

				// After item 0 is removed, index 3 holds what was index 4, so the four RemoveAt(3)
				// calls drop the items first at indexes 4 through 7.
				ToolStrip1.Items.RemoveAt(0);
				ToolStrip1.Items.RemoveAt(3);
				ToolStrip1.Items.RemoveAt(3);
				ToolStrip1.Items.RemoveAt(3);
				ToolStrip1.Items.RemoveAt(3);
				// Inserting at 0 keeps the replacement at Items[0], which is the item the enable
				// line below targets.
				ToolStrip1.Items.Insert(0, print);
				PreviewNewLoad = false;
			}
			//エネルギー評価版のとき印刷ボタンをdisableする
			ToolStrip1.Items[0].Enabled = ProtectValues.venvtype == 0 ? false : true;
		}
		
		private void printerselectAndPrint(object sender, MouseEventArgs e)
		{	
			// Prints through the menu's print routine and then closes the preview; sender and e
			// are not used.
			印刷PToolStrip();
			printPreviewDialog1.Close();
		}
		
		//印刷開始時のイベントハンドラ
		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
				// Builds the plot data with mode 0 before any page is drawn; the DXF export uses
				// mode 1, and the result is not checked here.
				PltMakeFile(0);
		}

		//印刷のイベントハンドラ
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e) {
			//プリント座標系(100分の1インチからmmに変換前の)の印刷出力範囲
			e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
			// PrintableArea is in hundredths of an inch; multiplying by 0.254 gives millimetres,
			// e.g. a width of 800 becomes 203.2 mm.
			System.Drawing.RectangleF ScreenR = e.PageSettings.PrintableArea;

			if (e.PageSettings.Landscape) {
				// In landscape, X with Y and width with height are swapped so the rectangle
				// follows the turned page.
				ScreenR = new System.Drawing.RectangleF((float)(ScreenR.Y * 0.254), (float)(ScreenR.X * 0.254), (float)(ScreenR.Height * 0.254), (float)(ScreenR.Width * 0.254));
			} else {
				ScreenR = new System.Drawing.RectangleF((float)(ScreenR.X* 0.254), (float)(ScreenR.Y* 0.254), (float)(ScreenR.Width * 0.254), (float)(ScreenR.Height * 0.254));
			}

			//-------------- モノクロ印刷対応
			//等色線がある場合、海岸線がある場合、補間回折係数データがある場合で
			//強制描画フラグがたっている場合はカラー印刷で等色線、海岸線を
			//通常のモノクロ印刷では等色線等は塗りつぶさないで印刷する
			//
			if (Ene_Inf.ColorMap == 1 || Ene_Inf.FlagCH == 1 || Ene_Inf.LandSw == 1 || (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1)) {
				//カラー印刷
				e.PageSettings.Color = ColorMode = true;
			} else {
				//通常のモノクロ印刷
				e.PageSettings.Color = ColorMode = false;
			}
			//--------------------------------------------

			//プリント座標系のスキャン座標変換ポインタを作成し、変換処理を行う
			if (Zmn_Inf[Ene_Inf.CurZmnNo].MarginLeft > ScreenR.X && Zmn_Inf[Ene_Inf.CurZmnNo].MarginRight > ScreenR.X && Zmn_Inf[Ene_Inf.CurZmnNo].MarginBottom > ScreenR.Y && Zmn_Inf[Ene_Inf.CurZmnNo].MarginTop > ScreenR.Y) {
				//---------------------------------------
				//-まず、ウインドウ座標上に図枠描画範囲の矩形を作成
				//---------------------------------------
				// the page's size (.NET's Bounds): Mono's Bounds leave out the margins, so it is taken from the paper
				System.Drawing.Size page = e.PageSettings.Landscape ? new System.Drawing.Size(e.PageSettings.PaperSize.Height, e.PageSettings.PaperSize.Width) : new System.Drawing.Size(e.PageSettings.PaperSize.Width, e.PageSettings.PaperSize.Height);
				// PaperSize is in hundredths of an inch and swapped for landscape above; e.g.
				// portrait 827 x 1169 gives a 210.058 x 296.926 mm frame covering the whole sheet.
				ScreenRecF = new System.Drawing.RectangleF(0, 0, (float)(page.Width * 0.254), (float)(page.Height * 0.254));
				//---------------------------------------
				//-余白設定より、プリンタで印刷できない領域は、描画範囲を小さくしてかつ原点消しして描画範囲を拡大表示する
				//　(ウインドウ座標で描画範囲まで座標移動する)

				if (PAction != System.Drawing.Printing.PrintAction.PrintToPreview) {
					// Only for real printing is the origin moved back by the unprintable offset,
					// so coordinates count from the paper corner; the preview is left at the page
					// origin.
					e.Graphics.TranslateTransform((float)(ScreenR.X * -1), (float)(ScreenR.Y * -1));
				}
			} else {
				// When the margins are not all larger than the printable offsets, the frame is
				// only the printable area.
				ScreenRecF = new System.Drawing.RectangleF(0, 0, ScreenR.Width, ScreenR.Height);
				//プリンタ出力とプレビュー表示を同一にするため
				if (PAction == System.Drawing.Printing.PrintAction.PrintToPreview) {
					// Here only the preview is shifted, by the printable offset, so it places the
					// drawing where the printer's output lands.
					e.Graphics.TranslateTransform((float)ScreenR.X, (float)ScreenR.Y);
				}
			}

			//等色線がある場合または、補間回折係数データがあり回折の等色線を描画する場合
			//その他の場合で、海岸線を表示する場合
			//
			//ColorMode=FALSEの場合はモノクロ印刷
			//
			if (Ene_Inf.ColorMap == 1 || Ene_Inf.FlagCH == 1) {
				//－－－－等色線（カラー）－－－－
				DrawColorMap(e.Graphics);
				//海岸線等を表示する場合は等色線描画後に表示する
				if (Ene_Inf.LandSw == 1) {
					// The land layer is drawn after the color map so it stays on top; DrawLand is
					// still called with 0 when LandSw is off.
					DrawLand(e.Graphics, 1);
				} else {
					DrawLand(e.Graphics, 0);
				}
				//海岸線等を表示しない場合
			} else if (Ene_Inf.LandSw == 1) {
				//－－－－海岸線－－－－
				DrawLand(e.Graphics, 1);
			}

			//プリンタ出力用基本図形描画処理
			DrawFigure(e.Graphics);

			// Everything fits on one page, so printing stops after this call.
			e.HasMorePages = false;
		}

		//印刷の終了時イベントハンドラ
		private void printDocument1_EndPrint(object sender, PrintEventArgs e)
		{
		}

		//プリンタの設定
		private void プリンタの設定RToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// UseEXDialog false selects the older printer dialog style.
			printDialog1.UseEXDialog = false;
			// On OK the chosen printer name is copied to the parent MainFrm's print document as
			// well, so both share the choice.
			if (printDialog1.ShowDialog() == DialogResult.OK) {
				((MainFrm)MdiParent).printDocument1.PrinterSettings.PrinterName = printDocument1.PrinterSettings.PrinterName;
			}
		}
		
		
		private void dXFファイル出力DToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int dot;
			string fileName = "";
				
			// A negative key check blocks the export. Unless ProtectType is 2 or 99, the form is
			// also switched to ProtectType 3 and venvtype 0, a message is shown and both menus are
			// refreshed; the method returns in either case.
			if (ProtectCPP.check_key(2) < 0) {
				if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99) {
					ProtectValues.ProtectType = 3;
					ProtectValues.venvtype = 0;
					MessageBox.Show("評価版のため、出力できません。", "評価版メッセージ", MessageBoxButtons.OK);
					((MainFrm)MdiParent).MainMenuProtect();
					EneMenuProtect();
				}
				return;
			}
				
			// If the plot data cannot be built in mode 1, no file dialog is shown.
			if (!PltMakeFile(1))
				return;
			//「.」より前のファイル名取得	
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			dot = Data_FilePath.LastIndexOf('.');
			// Keeps the path up to the last dot and then the part after the last backslash, e.g.
			// C:\data\port.ene becomes port, and port.dxf is offered.
			fileName = Data_FilePath.Substring(0,dot);
			dot = fileName.LastIndexOf('\\');
			
			saveFileDialog.FileName = fileName.Substring(dot + 1) + ".dxf";
			saveFileDialog.Filter = "DXFファイル|*.dxf|すべてのファイル|*.*";
			saveFileDialog.FilterIndex = 1;
			// The dialog starts in the folder remembered from the last DXF export.
			saveFileDialog.InitialDirectory = ((MainFrm)MdiParent).m_DxfPathName + "\\";
			saveFileDialog.DefaultExt = "dxf";
				
			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
				Put_Dxf(saveFileDialog.FileName);
				// Forward slashes are turned into backslashes so LastIndexOf('\\') finds the
				// folder, which is stored for the next export.
				string s = saveFileDialog.FileName.Replace('/', '\\');
				((MainFrm)MdiParent).m_DxfPathName = s.Substring(0, s.LastIndexOf('\\'));
			}
			
			saveFileDialog.Dispose();
		}
	#endregion
		
	#region "拡大ToolStripButton_Click"		
		//拡大のclick処理（常時設定)
		private void 拡大ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The previous mode is saved in Disp_Sw[1] only when it is not one of the view modes
			// 10, 20 or 15, so moving between those modes keeps the mode to return to.
			if (Disp_Sw[0] != 10 && Disp_Sw[0] != 20 && Disp_Sw[0] != 15)
				Disp_Sw[1] = Disp_Sw[0];
			// Mode 10 is set for this item, 20 for 縮小 and 15 for 移動.
			Disp_Sw[0] = 10;
			((MainFrm)MdiParent).StatusMessage((Form)this, Disp_Sw[0]);

		}

		//縮小のclick処理（常時設定)
		private void 縮小ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Disp_Sw[0] != 10 && Disp_Sw[0] != 20 && Disp_Sw[0] != 15)
				Disp_Sw[1] = Disp_Sw[0];
			Disp_Sw[0] = 20;
			((MainFrm)MdiParent).StatusMessage((Form)this, Disp_Sw[0]);

		}

		//移動処理のclick処理（常時設定)
		private void 移動ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Disp_Sw[0] != 10 && Disp_Sw[0] != 20 && Disp_Sw[0] != 15)
				Disp_Sw[1] = Disp_Sw[0];
			Disp_Sw[0] = 15;
			((MainFrm)MdiParent).StatusMessage((Form)this, Disp_Sw[0]);
		}
#endregion

		#region "全体ToolStripButton_Click"
		//全体表示click処理
		private void 全体ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			((MainFrm)MdiParent).disp_all(this, Gamen, ref dWheelFlag);	//図面全体表示
		}

		//再表示ToolStripButton_Click
		private void 再表示ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only repaints; the scale and scroll position are unchanged.
			pictureBox1.Refresh();
		}

		//基準画面ToolStripButton_Click
		private void 基準画面ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CPointD pmax;
			CPointD pmin;
			CPointD wmax = new CPointD(picpanel.Width , picpanel.Height);
			CPointD wp = new CPointD(0,0);
			double w, h;
			// Half of the drawing frame in map units: size times 0.5 times scale over 1000, e.g.
			// width 420 at scale 500 gives 105.
			w = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale / 1000;
			h = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale / 1000;

			pmin.x = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX - w;
			pmin.y = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY - h;
			pmax.x = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX + w;
			pmax.y = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY + h;

			// Fits the frame's extent to the picture panel's size.
			Gamen.CalScale(pmax, pmin, wmax, wp, 0);
			Gamen.SetZxy((pmin.x + pmax.x) * 0.5, (pmin.y + pmax.y) * 0.5);

			// Centres both scroll bars in the scroll range, e.g. WindArea 4000 with an 800-wide
			// panel gives 1600.
			hScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Width * 0.5);
			vScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Height * 0.5);
			pictureBox1.Refresh();
		}

		//回転処理
		private void 回転ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Without rotation enabled the mode stays as it is and no status message is sent.
			if (Ene_Inf.AngleFlag == 0)	//波向き/図面角度 設定で「図面を回転させる」設定されていない場合
				return;
			// Unlike the zoom and move items, mode 30 does not save the previous mode in
			// Disp_Sw[1].
			Disp_Sw[0] = 30;
			((MainFrm)MdiParent).StatusMessage((Form)this, Disp_Sw[0]);
		}
		#endregion

		#region "メニュー処理"
		private void 設定情報ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{

		}

		private void 水深線ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			Ene_Inf.m_bWLine = 水深線ToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		private void 陸域角度線EToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			Ene_Inf.m_bLALine = 陸域角度線EToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		/// <summary>
		/// Each menu item and its toolbar button copy their check state into each other and into
		/// Ene_Inf, so both stay the same whichever is clicked; the pairs below work the same way.
		/// </summary>
		private void 計算格子ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Ene_Inf.m_bCross = 計算格子ToolStripButton.Checked = 計算格子ToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		private void 計算格子ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.m_bCross = 計算格子ToolStripMenuItem.Checked = 計算格子ToolStripButton.Checked;
			pictureBox1.Refresh();
		}

		private void 反射率EToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Ene_Inf.Dsp_Hansya = 反射率EToolStripButton.Checked = 反射率EToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		private void 反射率EToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.Dsp_Hansya = 反射率EToolStripMenuItem.Checked = 反射率EToolStripButton.Checked;
			pictureBox1.Refresh();
		}

		private void 透過率EToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Ene_Inf.Dsp_Touka = 透過率EToolStripButton.Checked = 透過率EToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		private void 透過率EToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.Dsp_Touka = 透過率EToolStripMenuItem.Checked = 透過率EToolStripButton.Checked;
			pictureBox1.Refresh();
		}

		private void 陸域角度ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			Ene_Inf.Dsp_LAng = 陸域角度ToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		private void 陸域ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Ene_Inf.m_bLand = 陸域ToolStripButton.Checked = 陸域ToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		private void 陸域ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.m_bLand = 陸域ToolStripMenuItem.Checked = 陸域ToolStripButton.Checked;
			pictureBox1.Refresh();
		}

		private void 一定水深領域ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Ene_Inf.m_bSam = 一定水深領域ToolStripButton.Checked = 一定水深領域ToolStripMenuItem.Checked;
			pictureBox1.Refresh();
		}

		private void 一定水深領域ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.m_bSam = 一定水深領域ToolStripMenuItem.Checked = 一定水深領域ToolStripButton.Checked;
			pictureBox1.Refresh();
		}

		private void 波条件ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int i;
			double b, c, q;
			SysNami SysNamiDlg = new SysNami();
			SysNamiDlg.Owner = this;
			// SW and SL start at 0; the dialog may set them, and after OK SW = 1 clears depth and
			// plot data and SL = 1 resets Slope.
			SysNamiDlg.SW = 0;
			SysNamiDlg.SL = 0;
			if (Ene_Inf.MSw == 1) {
				SysNamiDlg.rdoMSw1.Checked = true;
			} else if (Ene_Inf.MSw == 2) {
				SysNamiDlg.rdoMSw2.Checked = true;
			} else {
				SysNamiDlg.rdoMSw0.Checked = true;
			}

			SysNamiDlg.cmbM16.SelectedIndex = Ene_Inf.M16;
			SysNamiDlg.txtMA.Text = Ene_Inf.MA.ToString("0.0");
			SysNamiDlg.txtH0.Text = Ene_Inf.H0.ToString("0.00");
			SysNamiDlg.txtT0.Text = Ene_Inf.T0.ToString("0.00");
			SysNamiDlg.txtWLevel.Text = Ene_Inf.WLevel.ToString("0.00");
			SysNamiDlg.txtNDir.Text = Ene_Inf.NDir.ToString("0");
			SysNamiDlg.txtSMax.Text = Ene_Inf.SMax.ToString("0");
			SysNamiDlg.txtRDeg.Text = Ene_Inf.RDeg.ToString("0.0");
			SysNamiDlg.txtLDeg.Text = Ene_Inf.LDeg.ToString("0.0");
			SysNamiDlg.txtMq.Text = Ene_Inf.Mq.ToString("0");
			if (Ene_Inf.m_BetaCalFlag == 0) {
				SysNamiDlg.rdoBetaCalFlag0.Checked = true;
			} else {
				SysNamiDlg.rdoBetaCalFlag1.Checked = true;
			}
			if (Ene_Inf.AngleFlag == 1) {
				SysNamiDlg.rdoAngleFlag1.Checked = true;
			} else {
				SysNamiDlg.rdoAngleFlag0.Checked = true;
			}
			
			b = Gamen.GetAngle();
			// The dialog shows the negated view angle and the entered value is negated again on
			// OK, e.g. a view angle of -30 shows 30.0.
			SysNamiDlg.txtZumenAngle.Text = (-b).ToString("0.0");

			SysNamiDlg.txtMPit0.Text = CalArea[0].GetMeshPitch().ToString("0.0");
			// The pitches of the nested areas are shown as 2, 4, 8 and 16 times the base pitch;
			// only the base pitch can be edited.
			SysNamiDlg.lblMPit1.Text = ((CalArea[0].GetMeshPitch() * 2)).ToString("0.0");
			SysNamiDlg.lblMPit2.Text = ((CalArea[0].GetMeshPitch() * 4)).ToString("0.0");
			SysNamiDlg.lblMPit3.Text = ((CalArea[0].GetMeshPitch() * 8)).ToString("0.0");
			SysNamiDlg.lblMPit4.Text = ((CalArea[0].GetMeshPitch() * 16)).ToString("0.0");
			SysNamiDlg.txtMGX0.Text = CalArea[0].GetPoint().x.ToString("0.000");
			SysNamiDlg.txtMGY0.Text = CalArea[0].GetPoint().y.ToString("0.000");
			SysNamiDlg.txtMSY0.Text = CalArea[0].GetMeshCountX().ToString("0");
			SysNamiDlg.txtMST0.Text = CalArea[0].GetMeshCountY().ToString("0");

			// Areas from 1 to MAX_CALAREA - 1 are filled; an index of 4 or more writes the ...4
			// boxes, and areas at or beyond CalACnt show 0, 0 and a start of 1.
			for (i = 1; i < GlobalObjects.MAX_CALAREA;i++)
			{
				if (i < CalACnt)
				{
					if (i == 1)
					{
						SysNamiDlg.txtMSY1.Text = CalArea[i].GetMeshCountX().ToString("0");
						SysNamiDlg.txtMST1.Text = CalArea[i].GetMeshCountY().ToString("0");
						SysNamiDlg.txtMSS1.Text = CalArea[i].GetStartMeshX().ToString("0");
					}
					else if (i == 2)
					{
						SysNamiDlg.txtMSY2.Text = CalArea[i].GetMeshCountX().ToString("0");
						SysNamiDlg.txtMST2.Text = CalArea[i].GetMeshCountY().ToString("0");
						SysNamiDlg.txtMSS2.Text = CalArea[i].GetStartMeshX().ToString("0");
					}
					else if (i == 3)
					{
						SysNamiDlg.txtMSY3.Text = CalArea[i].GetMeshCountX().ToString("0");
						SysNamiDlg.txtMST3.Text = CalArea[i].GetMeshCountY().ToString("0");
						SysNamiDlg.txtMSS3.Text = CalArea[i].GetStartMeshX().ToString("0");
					}
					else
					{
						SysNamiDlg.txtMSY4.Text = CalArea[i].GetMeshCountX().ToString("0");
						SysNamiDlg.txtMST4.Text = CalArea[i].GetMeshCountY().ToString("0");
						SysNamiDlg.txtMSS4.Text = CalArea[i].GetStartMeshX().ToString("0");
					}
				} else {
					if (i == 1)
					{
						SysNamiDlg.txtMSY1.Text = "0";
						SysNamiDlg.txtMST1.Text = "0";
						SysNamiDlg.txtMSS1.Text = "1";
					}
					else if (i == 2)
					{
						SysNamiDlg.txtMSY2.Text = "0";
						SysNamiDlg.txtMST2.Text = "0";
						SysNamiDlg.txtMSS2.Text = "1";
					}
					else if (i == 3)
					{
						SysNamiDlg.txtMSY3.Text = "0";
						SysNamiDlg.txtMST3.Text = "0";
						SysNamiDlg.txtMSS3.Text = "1";
					}
					else
					{
						SysNamiDlg.txtMSY4.Text = "0";
						SysNamiDlg.txtMST4.Text = "0";
						SysNamiDlg.txtMSS4.Text = "1";
					}
				}
			}
			if (Ene_Inf.BreakerFlag == 1)
			{
				SysNamiDlg.rdoBreakerFlag1.Checked = true;
			}
			else
			{
				SysNamiDlg.rdoBreakerFlag0.Checked = true;
			}
			if (Ene_Inf.IKSF == 1)
			{
				SysNamiDlg.rdoIKSF1.Checked = true;
			}
			else
			{
				SysNamiDlg.rdoIKSF0.Checked = true;
			}
			SysNamiDlg.cmbDissipateRate.Text = Ene_Inf.DissipateRate;
			if (Ene_Inf.DiffractFlag == 1)
			{
				SysNamiDlg.rdoDiffractFlag1.Checked = true;
			}
			else
			{
				SysNamiDlg.rdoDiffractFlag0.Checked = true;
			}
			if (Ene_Inf.ReflectFlag == 1)
			{
				SysNamiDlg.rdoReflectFlag1.Checked = true;
			}
			else
			{
				SysNamiDlg.rdoReflectFlag0.Checked = true;
			}
			if (Ene_Inf.LAFlag == 1)
			{
				SysNamiDlg.rdoLAFlag1.Checked = true;
			}
			else
			{
				SysNamiDlg.rdoLAFlag0.Checked = true;
			}
			SysNamiDlg.txtHSlp.Text = Ene_Inf.HSlp.ToString("0.00");

			if (SysNamiDlg.ShowDialog() == DialogResult.OK)
			{
				q = Convert.ToDouble(SysNamiDlg.txtWLevel.Text);
				// The old level must still be in Ene_Inf here; a change larger than 0.00001 sets
				// SW so that depth and plot data are cleared.
				if (SysNamiDlg.SW == 0)	//海陸遮蔽情報の再計算が必要かどうか？
				{
					if (Math.Abs(Ene_Inf.WLevel - q) > 0.00001)
					{
						SysNamiDlg.SW = 1;
					}
				}
				Ene_Inf.WLevel = q;
				if (SysNamiDlg.rdoMSw1.Checked)
				{
					Ene_Inf.MSw = 1;
				}
				else if (SysNamiDlg.rdoMSw2.Checked)
				{
					Ene_Inf.MSw = 2;
				}
				else
				{
					Ene_Inf.MSw = 0;
				}
				Ene_Inf.M16 = SysNamiDlg.cmbM16.SelectedIndex;
				Ene_Inf.MA = Convert.ToDouble(SysNamiDlg.txtMA.Text);
				Ene_Inf.H0 = Convert.ToDouble(SysNamiDlg.txtH0.Text);
				Ene_Inf.T0 = Convert.ToDouble(SysNamiDlg.txtT0.Text);
				Ene_Inf.NDir = Convert.ToInt32(SysNamiDlg.txtNDir.Text);
				Ene_Inf.SMax = Convert.ToInt32(SysNamiDlg.txtSMax.Text);
				Ene_Inf.RDeg = Convert.ToDouble(SysNamiDlg.txtRDeg.Text);
				Ene_Inf.LDeg = Convert.ToDouble(SysNamiDlg.txtLDeg.Text);
				Ene_Inf.Mq = Convert.ToInt32(SysNamiDlg.txtMq.Text);
				if (SysNamiDlg.rdoBetaCalFlag0.Checked)
				{
					Ene_Inf.m_BetaCalFlag = 0;
				}
				else
				{
					Ene_Inf.m_BetaCalFlag = 1;
				}
				if (SysNamiDlg.rdoAngleFlag1.Checked)
				{
					Ene_Inf.AngleFlag = 1;
				}
				else
				{
					Ene_Inf.AngleFlag = 0;
				}
				// With rotation enabled the angle comes from the dialog text, otherwise from
				// CalEneAngle; either way the negated value goes to both Gamen and Ene_Inf.
				if (Ene_Inf.AngleFlag != 0)
				{
					c = -Convert.ToDouble(SysNamiDlg.txtZumenAngle.Text);
				}
				else
				{
					c = -CalEneAngle();
				}
				Gamen.SetAngle(c);
				Ene_Inf.ZumenAngle = c;

				if (SysNamiDlg.rdoBreakerFlag1.Checked)
				{
					Ene_Inf.BreakerFlag = 1;
				}
				else
				{
					Ene_Inf.BreakerFlag = 0;
				}
				if (SysNamiDlg.rdoIKSF1.Checked)
				{
					Ene_Inf.IKSF = 1;
				}
				else
				{
					Ene_Inf.IKSF = 0;
				}
				Ene_Inf.DissipateRate = SysNamiDlg.cmbDissipateRate.Text.Trim();
				if (SysNamiDlg.rdoDiffractFlag1.Checked)
				{
					Ene_Inf.DiffractFlag = 1;
				}
				else
				{
					Ene_Inf.DiffractFlag = 0;
				}
				if (SysNamiDlg.rdoReflectFlag1.Checked)
				{
					Ene_Inf.ReflectFlag = 1;
				}
				else
				{
					Ene_Inf.ReflectFlag = 0;
				}
				if (SysNamiDlg.rdoLAFlag1.Checked)
				{
					Ene_Inf.LAFlag = 1;
				}
				else
				{
					Ene_Inf.LAFlag = 0;
				}
				Ene_Inf.HSlp = Convert.ToDouble(SysNamiDlg.txtHSlp.Text);
				// The calculation areas are recomputed before the multi-area angle check uses
				// them.
				CalAreaPoint(-1);
				if (CalACnt > 1)
				{
					int k;
					CalMAngle(out k);
					// A non-zero k only shows the warning; the new settings are kept.
					if (k != 0)
					{
						MessageBox.Show("計算領域を複数設定する場合、上方から[-45～45度]の範囲で波が入射するように図形を回転してください。", "警告",MessageBoxButtons.OK);
					}
				}

				// Both angles are brought into 0 to 360 first: b=-30 becomes 330, and c=-5 becomes
				// 355, so with b=350 the difference is 5, above 0.1, and both SW and SL are set.
				if (SysNamiDlg.SW == 0 || SysNamiDlg.SL == 0)
				{
					// 回転
					if (c < -0.000001)
					{
						c += 360;
					}
					if (b < -0.000001)
					{
						b += 360;
					}
					if (b > 359.99999)
					{
						b -= 360;
					}

					double diff = Math.Abs(c - b);
					if (diff > 0.1)
					{
						SysNamiDlg.SW = 1;
						SysNamiDlg.SL = 1;
					}
				}
				if (SysNamiDlg.SW == 1)
				{
					DepDatClr(-1);
					PltDatClr();
				}
				if (SysNamiDlg.SL == 1)
				{
					Slope.Initial();
				} 
					// The rotate items follow the new AngleFlag, as the rotate handler returns
					// when it is 0.
					回転ToolStripMenuItem.Enabled = 回転ToolStripButton.Enabled = Ene_Inf.AngleFlag == 0 ? false : true;
					Menu_HSlp();
					Menu_Joki();
					DataFlag = true;
			}
			// The view is repainted and the dialog disposed whether it was accepted or cancelled.
			pictureBox1.Refresh();
			SysNamiDlg.Dispose();
		}

	#endregion
	}
}
