/*
 * Builds the main MDI window and holds the drawing helpers its child views share. The constructor
 * creates the status bar and the calculation objects. Load restores window state and bounds and
 * hooks MDI-client events, and Move and Resize keep the saved bounds current. The project handlers
 * create or open a .tik file in a TikFrm child. The drawing methods each take a child form, a
 * Graphics and a scroll offset (cntx, cnty). They draw calculation-area outlines, reflection
 * labels and markers, land-angle labels and an XOR rubber-band polyline, reading the shared fields
 * CalC_Tik, CalA_Tik, Line, Tik_Inf and m_pDelPLine.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.IO;

namespace Ene_Win
{
	public partial class MainFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs InitializeComponent first, then builds the status bar, then allocates every
		/// calculation object, so none of the fields below is null once the form exists.
		/// </summary>
		public MainFrm()
		{
			InitializeComponent();
			// The status bar and both panels must exist before CreateMyStatusBar, which only
			// configures them and adds them to the form.
			statusBar1 = new StatusBar();
			s_panel1 = new StatusBarPanel();
			s_panel2 = new StatusBarPanel();
			CreateMyStatusBar();
			Tik_Inf = new CTik_Inf();
			Sokuten = new CSokuten();
			Line = new CLine();
			Block = new CBlock();
			BlkSam = new CBlkSam();
			LALine = new CLALine();
			Sansyutu = new CSansyutu();
			m_pDelPLine = new CPolyLine();
			// CalC_Tik counts how many CalA_Tik slots are in use, and draw_calrect loops only up
			// to it, so starting at 0 means no calculation area is drawn yet.
			CalC_Tik = 0;
			// Every one of the MAX_CALAREA slots gets its own CCalArea, so any index below
			// CalC_Tik can be read without a null check.
			CalA_Tik = new CCalArea[GlobalObjects.MAX_CALAREA];
			for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
			{
				CalA_Tik[i] = new CCalArea();
			}
		}
		/// <summary>
		/// The first panel springs to fill the remaining width. The second sizes to its contents,
		/// so its sample text sets its starting width.
		/// </summary>
		private void CreateMyStatusBar()
		{
			s_panel1.BorderStyle = StatusBarPanelBorderStyle.Sunken;
			s_panel1.Text = "Ready...";
			s_panel1.AutoSize = StatusBarPanelAutoSize.Spring;
			s_panel2.BorderStyle = StatusBarPanelBorderStyle.Raised;
			s_panel2.Text = "99999999.999/99999999.999/-99.9";
			s_panel2.AutoSize = StatusBarPanelAutoSize.Contents;
			statusBar1.ShowPanels = true;
			statusBar1.Panels.Add(s_panel1);
			statusBar1.Panels.Add(s_panel2);
			this.Controls.Add(statusBar1);
		}
		#region メイン　コントロールのイベント処理
		private void MainFrm_Load(object sender, EventArgs e)
		{
			menuStrip1.CanOverflow = true;
			// Keeps a copy of the File menu's items as they are at load time, taken before the
			// rest of Load changes anything.
			m_FileItems = new ToolStripItem[ファイルFToolStripMenuItem.DropDownItems.Count];
			ファイルFToolStripMenuItem.DropDownItems.CopyTo(m_FileItems, 0);
			// Mono raises no MdiChildActivate when the last child window closes, nor when a child is
			// activated by its title bar or the ウィンドウ list, where only the child's Activated is raised.
			foreach (Control c in Controls)
				if (c is MdiClient)
				{
					// ControlRemoved runs the activate handler only once the last child has gone,
					// so it also runs with no active child. ControlAdded subscribes each new
					// child's Activated event to the same handler.
					c.ControlRemoved += (s, a) => { if (MdiChildren.Length == 0) MainFrm_MdiChildActivate(this, EventArgs.Empty); };
					c.ControlAdded += (s, a) => ((Form)a.Control).Activated += MainFrm_MdiChildActivate;
				}
			foreach (ToolStripItem item in menuStrip1.Items)
			{
				item.Overflow = ToolStripItemOverflow.AsNeeded;
			}
			// The window-state block below reads MainFormStyle and MainFormPosition as they stand
			// after these four calls, so they must run first.
			IniRead();
			TitleRead();
			LoadRecent();
			DispRecent();
			// Any stored style other than Maximized becomes Normal, so the window never opens
			// minimized. For example, a stored 1 (Minimized) is replaced by 0 (Normal).
			if (MainFormStyle != (int)System.Windows.Forms.FormWindowState.Maximized) { MainFormStyle = (int)System.Windows.Forms.FormWindowState.Normal; }
			WindowState = (System.Windows.Forms.FormWindowState)MainFormStyle;
			StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			// Saved bounds are used only when both width and height are positive. Otherwise the
			// system default bounds are kept.
			if (MainFormPosition.Width > 0 && MainFormPosition.Height > 0)
			{
				StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				SetBounds(MainFormPosition.X, MainFormPosition.Y, MainFormPosition.Width, MainFormPosition.Height);
			}
			Menu_IniCheck();
			// New and Open for documents start disabled. Among the handlers here, only successful
			// project creation enables them again.
			新規作成NToolStripMenuItem.Enabled = 新規作成NToolStripButton.Enabled = false;
			開くOToolStripMenuItem.Enabled = 開くOToolStripButton.Enabled = false;
		}
		/// <summary>
		/// Stores the window state on every move, but copies Left and Top only in state 0 (Normal),
		/// so a maximized window never overwrites the bounds used on the next start.
		/// </summary>
		private void MainFrm_Move(object sender, EventArgs e)
		{
			MainFormStyle = (int)this.WindowState;
			if (MainFormStyle == 0)
			{
				this.MainFormPosition.X = this.Left;
				this.MainFormPosition.Y = this.Top;
			}
		}
		/// <summary>
		/// Works like MainFrm_Move but also records Width and Height, again only while the window
		/// is Normal.
		/// </summary>
		private void MainFrm_Resize(object sender, EventArgs e)
		{
			MainFormStyle = (int)this.WindowState;
			if (MainFormStyle == 0)
			{
				this.MainFormPosition.X = this.Left;
				this.MainFormPosition.Y = this.Top;
				this.MainFormPosition.Width = this.Width;
				this.MainFormPosition.Height = this.Height;
			}
		}
		/// <summary>
		/// Shows the project dialog. On OK, it builds the .tik path, initializes the volume data,
		/// saves it and opens a TikFrm child on the file.
		/// </summary>
		private void プロジェクトの新規作成MToolStripMenuItem_Click(object sender, EventArgs e)	//プロジェクトの新規作成(M)
		{
			string str;
			//プロジェクトの作成ダイアログを表示
			ProjectDialog pj_dlg = new ProjectDialog();
			pj_dlg.Owner = this;
			if (pj_dlg.ShowDialog() == DialogResult.OK)
			{
				// Builds the path from m_DefPathName and m_ProjectName as they stand after the
				// dialog closes. For example, folder C:\Data\P1 and name P1 give
				// C:\Data\P1\P1.tik.
				str = m_DefPathName + "\\" + m_ProjectName + ".tik";            // '@ﾌｧｲﾙ名をﾌﾙﾊﾟｽで
				DataInitial_T1();                   // '@(体積計算)初期化処理

				// If the first save fails, the whole m_DefPathName folder is deleted recursively
				// and no child window is opened.
				if (SaveDocument1(str) == false)
				{
					System.IO.Directory.Delete(m_DefPathName, true);
					pj_dlg.Dispose();
					return;
				}

				TikFrm frm = new TikFrm
				{
					MdiParent = this,
					Data_FilePath = str
				};                   // '@Tik_Frmのロード（ここではまだ描かない）
				AddRecent(str);
				string title = str;
				// Takes the title from the text after the last backslash. In the example above,
				// the title is P1.tik.
				frm.Text = title.Substring(title.LastIndexOf('\\') + 1);
				frm.Show();
				新規作成NToolStripMenuItem.Enabled = 新規作成NToolStripButton.Enabled = true;
				開くOToolStripMenuItem.Enabled = 開くOToolStripButton.Enabled = true;
			}
			// Disposes the dialog on the OK path and the Cancel path alike. The failed-save path
			// disposes it before returning.
			pj_dlg.Dispose();
		}
		private void プロジェクトを開くWToolStripMenuItem_Click(object sender, EventArgs e)		//プロジェクトを開く(W)
		{
			openFileDialog1.DefaultExt = "tik";
			openFileDialog1.Filter = "TIKファイル|*.tik|すべてのファイル|*.*";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.FileName = "";
			// Forward slashes are turned into backslashes, so TikOpen receives the same separator
			// that project creation builds paths with.
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)	//データファイルが選択されている
			{
				TikOpen(openFileDialog1.FileName.Replace('/', '\\'));
			}
		}

		#endregion
		#region 描画処理用の関数
		/// <summary>
		/// Draws calculation-area outlines. For a TikFrm, it draws each of the CalC_Tik areas as a
		/// dashed, turned rectangle. For an EneFrm, it draws each area's outer and inner
		/// rectangles, a base-point circle, a direction edge on the last area and a number label.
		/// Other form types draw nothing.
		/// </summary>
		public void draw_calrect(Form frm, Graphics g, int cntx, int cnty)
		{
			System.Drawing.Pen pen1 = new Pen(Color.White);
			int i;

			// Used as a dashed white line for TikFrm outlines, and cloned for unselected EneFrm
			// inner rectangles.
			pen1.DashPattern = new float[] { 3, 3 };

			if (frm is TikFrm)
			{
				for (i = 0; i < CalC_Tik; i++)
				{
					CPointD basePt = CalA_Tik[i].GetPoint();
					int stx, sty, edx, edy;
					int tmpX1, tmpY1, tmpX2, tmpY2;
					CPointD p0, p1;
					CPointD r0 = new CPointD(), r1 = new CPointD(), r2 = new CPointD(), r3 = new CPointD();
					// Mesh cells are centred on grid points, so the outline starts half a pitch
					// before the base point. With base (100,200), pitch 10 and counts 3×2, p0 is
					// (95,195) and p1 is (125,215).
					p0 = new CPointD(basePt.x - CalA_Tik[i].GetMeshPitch() * 0.5,
									 basePt.y - CalA_Tik[i].GetMeshPitch() * 0.5);
					p1 = new CPointD(p0.x + CalA_Tik[i].GetMeshCountX() * CalA_Tik[i].GetMeshPitch(),
									 p0.y + CalA_Tik[i].GetMeshCountY() * CalA_Tik[i].GetMeshPitch());

					// Each corner is passed with the cosine and sine of -CalD_Tik degrees, basePt
					// as both reference points and a factor of 1, so all four corners are turned
					// about the base point.
					GlobalObjects.dcal_cvt(p0.x,
						p0.y,
						basePt.x, basePt.y,
						Math.Cos(-CalD_Tik * Math.PI / 180.0f),
						Math.Sin(-CalD_Tik * Math.PI / 180.0f),
						1,
						basePt.x, basePt.y,
						out r0.x, out r0.y);

					GlobalObjects.dcal_cvt(p0.x,
						p1.y,
						basePt.x, basePt.y,
						Math.Cos(-CalD_Tik * Math.PI / 180.0f),
						Math.Sin(-CalD_Tik * Math.PI / 180.0f),
						1,
						basePt.x, basePt.y,
						out r1.x, out r1.y);

					GlobalObjects.dcal_cvt(p1.x,
						p0.y,
						basePt.x, basePt.y,
						Math.Cos(-CalD_Tik * Math.PI / 180.0f),
						Math.Sin(-CalD_Tik * Math.PI / 180.0f),
						1,
						basePt.x, basePt.y,
						out r2.x, out r2.y);

					GlobalObjects.dcal_cvt(p1.x,
						p1.y,
						basePt.x, basePt.y,
						Math.Cos(-CalD_Tik * Math.PI / 180.0f),
						Math.Sin(-CalD_Tik * Math.PI / 180.0f),
						1,
						basePt.x, basePt.y,
						out r3.x, out r3.y);

					((TikFrm)frm).Gamen.disp_xy(r0.x, r0.y, out stx, out sty);
					((TikFrm)frm).Gamen.disp_xy(r1.x, r1.y, out tmpX1, out tmpY1);
					((TikFrm)frm).Gamen.disp_xy(r2.x, r2.y, out tmpX2, out tmpY2);
					((TikFrm)frm).Gamen.disp_xy(r3.x, r3.y, out edx, out edy);

					// p0→p1
					if (stx >= cntx || tmpX1 >= cntx)
					{
						if (sty >= cnty || tmpY1 >= cnty)
						{
							if (stx <= (cntx + ((TikFrm)frm).picpanel.Width) || tmpX1 <= (cntx + ((TikFrm)frm).picpanel.Width))
							{
								if (sty <= (cnty + ((TikFrm)frm).picpanel.Height) || tmpY1 <= (cnty + ((TikFrm)frm).picpanel.Height))
								{
									g.DrawLine(pen1, stx - cntx, sty - cnty, tmpX1 - cntx, tmpY1 - cnty);
								}
							}
						}
					}

					// p1→p3
					if (tmpX1 >= cntx || edx >= cntx)
					{
						if (tmpY1 >= cnty || edy >= cnty)
						{
							if (tmpX1 <= (cntx + ((TikFrm)frm).picpanel.Width) || edx <= (cntx + ((TikFrm)frm).picpanel.Width))
							{
								if (tmpY1 <= (cnty + ((TikFrm)frm).picpanel.Height) || edy <= (cnty + ((TikFrm)frm).picpanel.Height))
								{
									g.DrawLine(pen1, tmpX1 - cntx, tmpY1 - cnty, edx - cntx, edy - cnty);
								}
							}
						}
					}

					// p3→p2
					if (edx >= cntx || tmpX2 >= cntx)
					{
						if (edy >= cnty || tmpY2 >= cnty)
						{
							if (edx <= (cntx + ((TikFrm)frm).picpanel.Width) || tmpX2 <= (cntx + ((TikFrm)frm).picpanel.Width))
							{
								if (edy <= (cnty + ((TikFrm)frm).picpanel.Height) || tmpY2 <= (cnty + ((TikFrm)frm).picpanel.Height))
								{
									g.DrawLine(pen1, edx - cntx, edy - cnty, tmpX2 - cntx, tmpY2 - cnty);
								}
							}
						}
					}

					// p2→p0
					if (tmpX2 >= cntx || stx >= cntx)
					{
						if (tmpY2 >= cnty || sty >= cnty)
						{
							if (tmpX2 <= (cntx + ((TikFrm)frm).picpanel.Width) || stx <= (cntx + ((TikFrm)frm).picpanel.Width))
							{
								if (tmpY2 <= (cnty + ((TikFrm)frm).picpanel.Height) || sty <= (cnty + ((TikFrm)frm).picpanel.Height))
								{
									g.DrawLine(pen1, tmpX2 - cntx, tmpY2 - cnty, stx - cntx, sty - cnty);
								}
							}
						}
					}
				}
			}
			else if (frm is EneFrm)
			{
				// EneFrm areas use the view's own angle, not CalD_Tik.
				double basrad = ((EneFrm)frm).Gamen.GetAngle();

				for (i = 0; i < ((EneFrm)frm).CalACnt; i++)
				{
					System.Drawing.Pen pen2;
					System.Drawing.SolidBrush bru1;
					System.Drawing.Font fnt1;
					string tmpS;
					CPointD basePt = ((EneFrm)frm).CalArea[i].GetPoint();
					CPointD p0 = new CPointD(basePt.x - ((EneFrm)frm).CalArea[i].GetMeshPitch() * 0.5,
											 basePt.y - ((EneFrm)frm).CalArea[i].GetMeshPitch() * 0.5);
					CPointD p1 = new CPointD(p0.x + ((EneFrm)frm).CalArea[i].GetMeshCountX() * ((EneFrm)frm).CalArea[i].GetMeshPitch(),
											 p0.y + ((EneFrm)frm).CalArea[i].GetMeshCountY() * ((EneFrm)frm).CalArea[i].GetMeshPitch());

					// Only two opposite corners are turned. The rectangle drawn is the
					// axis-aligned box between them after conversion to screen coordinates.
					GlobalObjects.dcal_cvt(p0.x,
						p0.y,
						basePt.x, basePt.y,
						Math.Cos(-basrad * Math.PI / 180.0f),
						Math.Sin(-basrad * Math.PI / 180.0f),
						1,
						basePt.x, basePt.y,
						out p0.x, out p0.y);

					GlobalObjects.dcal_cvt(p1.x,
						p1.y,
						basePt.x, basePt.y,
						Math.Cos(-basrad * Math.PI / 180.0f),
						Math.Sin(-basrad * Math.PI / 180.0f),
						1,
						basePt.x, basePt.y,
						out p1.x, out p1.y);

					((EneFrm)frm).Gamen.Cnv_K_to_G(ref p0.x, ref p0.y);
					((EneFrm)frm).Gamen.Cnv_K_to_G(ref p1.x, ref p1.y);

					System.Drawing.Rectangle rect1 = new Rectangle((int)Math.Min(p0.x, p1.x) - cntx, (int)Math.Min(p0.y, p1.y) - cnty,
																	(int)(Math.Abs(p0.x - p1.x)), (int)(Math.Abs(p0.y - p1.y)));

					// Culls the whole area against the clip region before anything is drawn.
					if (g.IsVisible(rect1) == true)
					{
						// Yellow marks the area at CalA_No when either Disp_Sw slot is 80–83. With
						// Disp_Sw 85, it marks CalA_No and every later area, provided CalA_No is
						// not negative. All other areas are white. The same rule is repeated for
						// the inner rectangle and the label.
						if ((((EneFrm)frm).Disp_Sw[0] == 80 || ((EneFrm)frm).Disp_Sw[1] == 80 ||
							((EneFrm)frm).Disp_Sw[0] == 81 || ((EneFrm)frm).Disp_Sw[1] == 81 ||
							((EneFrm)frm).Disp_Sw[0] == 82 || ((EneFrm)frm).Disp_Sw[1] == 82 ||
							((EneFrm)frm).Disp_Sw[0] == 83 || ((EneFrm)frm).Disp_Sw[1] == 83) &&
							i == ((EneFrm)frm).CalA_No)
						{
							pen2 = new Pen(Color.Yellow);
						}
						else if ((((EneFrm)frm).Disp_Sw[0] == 85 || ((EneFrm)frm).Disp_Sw[1] == 85) &&
							((EneFrm)frm).CalA_No >= 0 && i >= ((EneFrm)frm).CalA_No)
						{
							pen2 = new Pen(Color.Yellow);
						}
						else
						{
							pen2 = new Pen(Color.White);

						}
						g.DrawRectangle(pen2, rect1);
						pen2.Dispose();

						CPointD topPt = basePt;
						// The inner rectangle runs from the base point to the last grid point,
						// (count−1)×pitch away. In the example above, it runs from (100,200) to
						// (120,210), half a pitch inside the outer one.
						CPointD botPt = new CPointD(topPt.x + (((EneFrm)frm).CalArea[i].GetMeshCountX() - 1) * ((EneFrm)frm).CalArea[i].GetMeshPitch(),
													topPt.y + (((EneFrm)frm).CalArea[i].GetMeshCountY() - 1) * ((EneFrm)frm).CalArea[i].GetMeshPitch());

						GlobalObjects.dcal_cvt(botPt.x,
							botPt.y,
							basePt.x, basePt.y,
							Math.Cos(-basrad * Math.PI / 180.0f),
							Math.Sin(-basrad * Math.PI / 180.0f),
							1,
							basePt.x, basePt.y,
							out botPt.x, out botPt.y);

						((EneFrm)frm).Gamen.Cnv_K_to_G(ref topPt.x, ref topPt.y);
						((EneFrm)frm).Gamen.Cnv_K_to_G(ref botPt.x, ref botPt.y);

						rect1 = new Rectangle((int)Math.Min(topPt.x, botPt.x) - cntx, (int)Math.Min(topPt.y, botPt.y) - cnty,
													(int)(Math.Abs(topPt.x - botPt.x)), (int)(Math.Abs(topPt.y - botPt.y)));

						if ((((EneFrm)frm).Disp_Sw[0] == 80 || ((EneFrm)frm).Disp_Sw[1] == 80 ||
							((EneFrm)frm).Disp_Sw[0] == 81 || ((EneFrm)frm).Disp_Sw[1] == 81 ||
							((EneFrm)frm).Disp_Sw[0] == 82 || ((EneFrm)frm).Disp_Sw[1] == 82 ||
							((EneFrm)frm).Disp_Sw[0] == 83 || ((EneFrm)frm).Disp_Sw[1] == 83) &&
							i == ((EneFrm)frm).CalA_No)
						{
							pen2 = new Pen(Color.Yellow);
							pen2.DashPattern = new float[] { 3, 3 };
						}
						else if ((((EneFrm)frm).Disp_Sw[0] == 85 || ((EneFrm)frm).Disp_Sw[1] == 85) &&
							((EneFrm)frm).CalA_No >= 0 && i >= ((EneFrm)frm).CalA_No)
						{
							pen2 = new Pen(Color.Yellow);
							pen2.DashPattern = new float[] { 3, 3 };
						}
						else
						{
							pen2 = (System.Drawing.Pen)pen1.Clone();
						}

						if (g.IsVisible(rect1) == true)
						{
							g.DrawRectangle(pen2, rect1);
						}

						if ((int)topPt.x >= cntx && (int)topPt.x <= (cntx + ((EneFrm)frm).picpanel.Width) &&
							 (int)topPt.y >= cnty && (int)topPt.y <= (cnty + ((EneFrm)frm).picpanel.Height))
						{
							// A 10-pixel circle marks the base point, drawn only when its screen
							// position lies within the panel.
							g.DrawEllipse(pen2, (int)topPt.x - cntx - 5, (int)topPt.y - cnty - 5, 10, 10);
						}
						pen2.Dispose();

						// Only the last area gets the direction edge, in yellow when either
						// Disp_Sw slot is 145 and in red otherwise.
						if (i == ((EneFrm)frm).CalACnt - 1)
						{
							if (((EneFrm)frm).Disp_Sw[0] == 145 | ((EneFrm)frm).Disp_Sw[1] == 145)
							{
								pen2 = new Pen(Color.Yellow);
							}
							else
							{
								pen2 = new Pen(Color.Red);
							}
							((EneFrm)frm).CalMAngle(out int mangle);

							// CalMAngle picks the edge of the outer box. 0 is the edge at smaller
							// y, 1 the edge at smaller x, 2 the edge at larger y, and any other
							// value the edge at larger x.
							if (mangle == 0)
							{
								g.DrawLine(pen2, (int)Math.Min(p0.x, p1.x) - cntx, (int)Math.Min(p0.y, p1.y) - cnty,
													(int)Math.Max(p0.x, p1.x) - cntx, (int)Math.Min(p0.y, p1.y) - cnty);
							}
							else if (mangle == 1)
							{
								g.DrawLine(pen2, (int)Math.Min(p0.x, p1.x) - cntx, (int)Math.Max(p0.y, p1.y) - cnty,
													(int)Math.Min(p0.x, p1.x) - cntx, (int)Math.Min(p0.y, p1.y) - cnty);
							}
							else if (mangle == 2)
							{
								g.DrawLine(pen2, (int)Math.Min(p0.x, p1.x) - cntx, (int)Math.Max(p0.y, p1.y) - cnty,
													(int)Math.Max(p0.x, p1.x) - cntx, (int)Math.Max(p0.y, p1.y) - cnty);
							}
							else
							{
								g.DrawLine(pen2, (int)Math.Max(p0.x, p1.x) - cntx, (int)Math.Max(p0.y, p1.y) - cnty,
													(int)Math.Max(p0.x, p1.x) - cntx, (int)Math.Min(p0.y, p1.y) - cnty);
							}
							pen2.Dispose();
						}

						// 区画の開始番号表示
						if ((int)Math.Min(topPt.x, botPt.x) >= cntx && (int)Math.Min(topPt.x, botPt.x) <= (cntx + ((EneFrm)frm).picpanel.Width) &&
							(int)Math.Min(topPt.y, botPt.y) >= cnty && (int)Math.Min(topPt.y, botPt.y) <= (cnty + ((EneFrm)frm).picpanel.Height))
						{
							fnt1 = new System.Drawing.Font("ＭＳ ゴシック", 14, GraphicsUnit.Pixel);
							tmpS = "（" + (i + 1).ToString() + "）";

							if ((((EneFrm)frm).Disp_Sw[0] == 80 || ((EneFrm)frm).Disp_Sw[1] == 80 ||
								((EneFrm)frm).Disp_Sw[0] == 81 || ((EneFrm)frm).Disp_Sw[1] == 81 ||
								((EneFrm)frm).Disp_Sw[0] == 82 || ((EneFrm)frm).Disp_Sw[1] == 82 ||
								((EneFrm)frm).Disp_Sw[0] == 83 || ((EneFrm)frm).Disp_Sw[1] == 83) &&
								i == ((EneFrm)frm).CalA_No)
							{
								bru1 = new System.Drawing.SolidBrush(Color.Yellow);
							}
							else if ((((EneFrm)frm).Disp_Sw[0] == 85 || ((EneFrm)frm).Disp_Sw[1] == 85) &&
								((EneFrm)frm).CalA_No >= 0 && i >= ((EneFrm)frm).CalA_No)
							{
								bru1 = new System.Drawing.SolidBrush(Color.Yellow);
							}
							else
							{
								bru1 = new System.Drawing.SolidBrush(Color.White);
							}
							g.DrawString(tmpS, fnt1, bru1,
										 (float)((int)Math.Min(topPt.x, botPt.x) - cntx), (float)((int)Math.Min(topPt.y, botPt.y) - cnty),
										 System.Drawing.StringFormat.GenericTypographic);
							bru1.Dispose();
							fnt1.Dispose();
						}
					}
				}
			}
			pen1.Dispose();
		}
		/// <summary>
		/// Draws reflection information. For an EneFrm in cross mode with CalSw above 0, it draws
		/// coloured markers on boundary points and returns. Otherwise it labels the enabled lines
		/// with their Tik_Inf.Hansya value. Forms that are neither TikFrm nor EneFrm draw nothing.
		/// </summary>
		public void Draw_Hansya(Form frm, CGamen gamen, Graphics g, int cntx, int cnty)
		{
			System.Windows.Forms.Panel p;
			if (frm is TikFrm)
			{
				p = ((TikFrm)frm).picpanel;
			}
			else if (frm is EneFrm)
			{
				p = ((EneFrm)frm).picpanel;
			}
			else
			{
				return;
			}

			if (frm is EneFrm)
			{
				if (((EneFrm)frm).Ene_Inf.m_bCross && ((EneFrm)frm).Ene_Inf.CalSw > 0)
				{
					double radang = gamen.GetAngle();
					for (int i = 0; i < ((EneFrm)frm).CalACnt; i++)
					{
						// Skips an area whose mesh pitch shows as fewer than 20 pixels at the
						// current scale, so markers are drawn only where cells are large enough to
						// hold them.
						if ((int)(((EneFrm)frm).CalArea[i].GetMeshPitch() * gamen.GetScale()) >= 20)
						{
							CPointD basePt = ((EneFrm)frm).CalArea[i].GetPoint();

							for (int j = 0; j < ((EneFrm)frm).DigitalMap[i].GetbdCount(); j++)
							{
								if (((EneFrm)frm).DigitalMap[i].GetBound(j).GetPenNo() >= 0)
								{
									System.Drawing.Pen hpen;
									CPointF tPt;
									tPt = ((EneFrm)frm).DigitalMap[i].GetBound(j).GetPoint();

									CPointD p_tmp1 = new CPointD();
									// Boundary points are stored relative to the area. They are
									// turned by the view angle about (0,0) and then offset by the
									// area's base point.
									GlobalObjects.dcal_cvt(tPt.x, tPt.y,
										0.0, 0.0,
										Math.Cos(-radang * Math.PI / 180.0f),
										Math.Sin(-radang * Math.PI / 180.0f),
										1.0,
										basePt.x,
										basePt.y,
										out p_tmp1.x, out p_tmp1.y);

									gamen.disp_xy(p_tmp1.x, p_tmp1.y, out int tmpX, out int tmpY);
									if (tmpX >= cntx && tmpX <= cntx + p.Width &&
										tmpY >= cnty && tmpY <= cnty + p.Height)
									{

										Int16 h = ((EneFrm)frm).DigitalMap[i].GetBound(j).GetHtbl();
										// Htbl 1–4 give solid circles in aqua, magenta, lime and
										// red. Htbl 5–9 give dashed squares in white, aqua,
										// magenta, lime and red. Any other value gives a solid
										// white circle below 5 and a solid white square otherwise.
										// For example, Htbl 7 gives a dashed magenta square.
										if (h == 1)
										{
											hpen = new Pen(Color.Aqua);
										}
										else if (h == 2)
										{
											hpen = new Pen(Color.Magenta);
										}
										else if (h == 3)
										{
											hpen = new Pen(Color.Lime);
										}
										else if (h == 4)
										{
											hpen = new Pen(Color.Red);
										}
										else if (h == 5)
										{
											hpen = new Pen(Color.White);
											hpen.DashPattern = new float[] { 3, 3 };
										}
										else if (h == 6)
										{
											hpen = new Pen(Color.Aqua);
											hpen.DashPattern = new float[] { 3, 3 };
										}
										else if (h == 7)
										{
											hpen = new Pen(Color.Magenta);
											hpen.DashPattern = new float[] { 3, 3 };
										}
										else if (h == 8)
										{
											hpen = new Pen(Color.Lime);
											hpen.DashPattern = new float[] { 3, 3 };
										}
										else if (h == 9)
										{
											hpen = new Pen(Color.Red);
											hpen.DashPattern = new float[] { 3, 3 };
										}
										else
										{
											hpen = new Pen(Color.White);
										}
										if (h < 5)
										{
											g.DrawEllipse(hpen, tmpX - cntx - 10, tmpY - cnty - 10, 20, 20);
										}
										else
										{
											g.DrawRectangle(hpen, tmpX - cntx - 10, tmpY - cnty - 10, 20, 20);
										}
										hpen.Dispose();
									}
								}
							}
						}
					}
					// Cross mode ends here, so the line labels below are drawn only when cross
					// mode is off.
					return;
				}
			}

			System.Drawing.Font fnt1 = new System.Drawing.Font("ＭＳ ゴシック", 14, GraphicsUnit.Pixel);
			string tmps1;
			SizeF size1;
			int measureSize = int.MaxValue;

			for (int i = 0; i < Line.GetMaxCount(); i++)
			{
				if (0 <= Line.GetZokusei(i).GetPenNo() && Line.GetZokusei(i).GetFlag() == CLine.flag_st.clf_enable)
				{
					// Only lines whose reflection value is at least 0.001 get a label. The value
					// is shown with two decimals, so 0.347 becomes "0.35".
					if (Tik_Inf.Hansya[Line.GetZokusei(i).GetHtbl()] >= 0.001)
					{
						CPointD pt1 = Line.GetZokusei(i).GetPointSt();
						CPointD pt2 = Line.GetZokusei(i).GetPointEd();

						gamen.Cnv_K_to_G(ref pt1.x, ref pt1.y);
						gamen.Cnv_K_to_G(ref pt2.x, ref pt2.y);

						if ((int)pt1.x >= cntx || (int)pt2.x >= cntx)
						{
							if ((int)pt1.y >= cnty || (int)pt2.y >= cnty)
							{
								if ((int)pt1.x <= cntx + p.Width || (int)pt2.x <= cntx + p.Width)
								{
									if ((int)pt1.y <= cnty + p.Height || (int)pt2.y <= cnty + p.Height)
									{
										double otfX, otfY, ang1;

										// Swaps the ends so pt1 is the left one and the text angle
										// taken from pt1 to pt2 never turns the label upside down.
										if (pt1.x > pt2.x)
										{
											CPointD tmpP = pt1;
											pt1 = pt2;
											pt2 = tmpP;
										}

										tmps1 = string.Format("{0:0.00}", Tik_Inf.Hansya[Line.GetZokusei(i).GetHtbl()]);
										size1 = g.MeasureString(tmps1, fnt1, measureSize, System.Drawing.StringFormat.GenericTypographic);
										// p_contdrw receives the label width and 19 and returns an
										// offset and an angle. The label is then drawn at the
										// origin of a translated, rotated coordinate system.
										GlobalObjects.p_contdrw(pt1.x - cntx, pt1.y - cnty, pt2.x - cntx, pt2.y - cnty, size1.Width, 19, out otfX, out otfY, out ang1);
										g.TranslateTransform((float)otfX, (float)otfY);
										g.RotateTransform((float)-ang1);
										g.DrawString(tmps1, fnt1, System.Drawing.Brushes.Lime, 0, 0, System.Drawing.StringFormat.GenericTypographic);
										// Resets to identity, not to any transform the Graphics
										// had on entry.
										g.ResetTransform();
									}
								}
							}
						}
					}
				}
			}
			fnt1.Dispose();
		}
		/// <summary>
		/// For an EneFrm in cross mode with CalSw above 0, prints each boundary point's land angle
		/// at that point. Areas and points are filtered as in Draw_Hansya, and points whose
		/// reflection value is below 0.001 are also skipped.
		/// </summary>
		public void Draw_LAng(Form frm, CGamen gamen, Graphics g, int cntx, int cnty)
		{
			if (frm is EneFrm)
			{
				if (((EneFrm)frm).Ene_Inf.m_bCross && ((EneFrm)frm).Ene_Inf.CalSw > 0)
				{
					System.Drawing.Font fnt1 = new System.Drawing.Font("ＭＳ ゴシック", 10, GraphicsUnit.Pixel);
					string tmps1;
					SizeF size1;
					int measureSize = int.MaxValue;
					int tmpX, tmpY;
					double radang = gamen.GetAngle();
					for (int i = 0; i < ((EneFrm)frm).CalACnt; i++)
					{
						if ((int)(((EneFrm)frm).CalArea[i].GetMeshPitch() * gamen.GetScale()) >= 20)
						{
							CPointD basePt = ((EneFrm)frm).CalArea[i].GetPoint();

							for (int j = 0; j < ((EneFrm)frm).DigitalMap[i].GetbdCount(); j++)
							{
								if (((EneFrm)frm).DigitalMap[i].GetBound(j).GetPenNo() >= 0)
								{
									if (Tik_Inf.Hansya[(int)((EneFrm)frm).DigitalMap[i].GetBound(j).GetHtbl()] >= 0.001)
									{
										CPointF tPt;
										tPt = ((EneFrm)frm).DigitalMap[i].GetBound(j).GetPoint();

										CPointD p_tmp1 = new CPointD();
										GlobalObjects.dcal_cvt(tPt.x, tPt.y,
											0.0, 0.0,
											Math.Cos(-radang * Math.PI / 180.0f),
											Math.Sin(-radang * Math.PI / 180.0f),
											1.0,
											basePt.x,
											basePt.y,
											out p_tmp1.x, out p_tmp1.y);

										gamen.disp_xy(p_tmp1.x, p_tmp1.y, out tmpX, out tmpY);
										if (tmpX >= cntx && tmpX <= cntx + ((EneFrm)frm).picpanel.Width &&
											tmpY >= cnty && tmpY <= cnty + ((EneFrm)frm).picpanel.Height)
										{
											// "{0:0}" rounds to a whole number, so 37.6 is shown
											// as 38.
											tmps1 = string.Format("{0:0}", ((EneFrm)frm).DigitalMap[i].GetBound(j).GetLandAng());
											size1 = g.MeasureString(tmps1, fnt1, measureSize, System.Drawing.StringFormat.GenericTypographic);
											// A black box one pixel larger than the text is filled
											// first so the orange text stays readable over lines,
											// then the text is centred on the point.
											g.FillRectangle(Brushes.Black, tmpX - cntx - (size1.Width * 0.5f) - 1.0f, tmpY - cnty - (size1.Height * 0.5f) - 1.0f,
															size1.Width + 1.0f, size1.Height + 1.0f);
											g.DrawString(tmps1, fnt1, Brushes.Orange, tmpX - cntx - (size1.Width * 0.5f), tmpY - cnty - (size1.Height * 0.5f), System.Drawing.StringFormat.GenericTypographic);
										}
									}
								}
							}
						}
					}
					fnt1.Dispose();
				}
			}
		}
		/// <summary>
		/// Draws m_pDelPLine with a yellow XOR pen through raw GDI, so drawing the same lines twice
		/// erases them. It returns at once when the polyline has no points.
		/// </summary>
		public void DrawPolyLine(Form frm, CGamen gamen, Graphics g, int cntx, int cnty)
		{
			if (m_pDelPLine.GetCount() <= 0)
			{
				return;
			}

			Panel p;
			double DeP_X, DeP_Y;

			if (frm is TikFrm)
			{
				p = ((TikFrm)frm).picpanel;
				DeP_X = ((TikFrm)frm).DeP_X;
				DeP_Y = ((TikFrm)frm).DeP_Y;
			}
			else if (frm is EneFrm)
			{
				p = ((EneFrm)frm).picpanel;
				DeP_X = ((EneFrm)frm).DeP_X;
				DeP_Y = ((EneFrm)frm).DeP_Y;
			}
			else
			{
				return;
			}

			IntPtr hdc = g.GetHdc();

			// Every exit after GetHdc selects the old pen back, deletes the new pen, restores the
			// old raster mode and releases the HDC. The Graphics cannot be used again until
			// ReleaseHdc runs.
			int oldmode = GDI.SetROP2(hdc, drawingMode.R2_XORPEN);

			IntPtr hpen = GDI.CreatePen(PenStyles.PS_SOLID, 1, GDI.RGB(255, 255, 0));
			IntPtr pold = GDI.SelectObject(hdc, hpen);

			gamen.disp_xy(m_pDelPLine.HeadPoint().x, m_pDelPLine.HeadPoint().y, out int x, out int y);

			int stX = x, stY = y;

			for (int i = 1; i < m_pDelPLine.GetCount(); i++)
			{
				gamen.disp_xy(m_pDelPLine.OptPoint(i).x, m_pDelPLine.OptPoint(i).y, out int tmpx, out int tmpy);
				// A segment is skipped when both ends lie beyond the same side of the panel. x and
				// y still advance, so the next segment starts at the right vertex.
				if (x < cntx && tmpx < cntx)
				{
					x = tmpx;
					y = tmpy;
				}
				else if (y < cnty && tmpy < cnty)
				{
					x = tmpx;
					y = tmpy;
				}
				else if (x > cntx + p.Width && tmpx > cntx + p.Width)
				{
					x = tmpx;
					y = tmpy;
				}
				else if (y > cnty + p.Height && tmpy > cnty + p.Height)
				{
					x = tmpx;
					y = tmpy;
				}
				else
				{
					GDI.MoveToEx(hdc, x - cntx, y - cnty);
					GDI.LineTo(hdc, tmpx - cntx, tmpy - cnty);
					x = tmpx;
					y = tmpy;
				}
			}

			// When both coordinates exceed this limit, only the stored vertices are drawn, with no
			// line to DeP_X/DeP_Y and no closing line.
			if (DeP_X > 9.99999999E+07 && DeP_Y > 9.99999999E+07)
			{
				GDI.SelectObject(hdc, pold);
				GDI.DeleteObject(hpen);
				GDI.SetROP2(hdc, (drawingMode)System.Enum.ToObject(typeof(drawingMode), oldmode));
				g.ReleaseHdc(hdc);
				return;
			}

			short JMP_OK = 0;

			gamen.disp_xy(DeP_X, DeP_Y, out int tmpx2, out int tmpy2);
			// Joins the last vertex to (DeP_X, DeP_Y) when either end is inside the panel.
			if ((x >= cntx && x <= cntx + p.Width && y >= cnty && y <= cnty + p.Height) ||
				(tmpx2 >= cntx && tmpx2 <= cntx + p.Width && tmpy2 >= cnty && tmpy2 <= cnty + p.Height))
			{
				GDI.MoveToEx(hdc, x - cntx, y - cnty);
				GDI.LineTo(hdc, tmpx2 - cntx, tmpy2 - cnty);
			}

			// With two vertices and the extra point on the last vertex's pixel, the closing line
			// would retrace the first segment, and XOR would erase it, so it is skipped.
			if (m_pDelPLine.GetCount() == 2 && x == tmpx2 && y == tmpy2)
			{
				JMP_OK = 1;
			}

			// Closes the shape back to the first vertex when there are more than two vertices, or
			// two vertices with a distinct extra point, drawn only when either end is inside the
			// panel.
			if (m_pDelPLine.GetCount() > 2 || (m_pDelPLine.GetCount() == 2 && JMP_OK == 0))
			{
				if ((tmpx2 >= cntx && tmpx2 <= cntx + p.Width && tmpy2 >= cnty && tmpy2 <= cnty + p.Height) ||
				(stX >= cntx && stX <= cntx + p.Width && stY >= cnty && stY <= cnty + p.Height))
				{
					GDI.MoveToEx(hdc, tmpx2 - cntx, tmpy2 - cnty);
					GDI.LineTo(hdc, stX - cntx, stY - cnty);
				}
			}

			GDI.SelectObject(hdc, pold);
			GDI.DeleteObject(hpen);
			GDI.SetROP2(hdc, (drawingMode)System.Enum.ToObject(typeof(drawingMode), oldmode));
			g.ReleaseHdc(hdc);
		}
		#endregion
	}
}
