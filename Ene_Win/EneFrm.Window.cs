/*
 * Holds the state of one energy-drawing window, sets up its menus and view when the form loads,
 * paints its layers and gives mouse-move feedback. The constructor fills the per-frame and
 * per-calculation-area arrays. Load then resets the mode switches, mirrors the Ene_Inf flags onto
 * menu and toolbar checks, fixes the view angle and computes areas. Shown sizes the scroll bars
 * and picture box and then runs the whole-view handler. Painting and mouse moves share the scroll
 * offsets, Gamen's coordinate conversion and the two Disp_Sw mode values, and hand much of the
 * drawing to the MDI parent MainFrm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using AECLicense2;

namespace Ene_Win
{
	public partial class EneFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills every object array slot so later code can index any frame, area or element
		/// directly. The exceptions are the inner arrays of TriNum, TriPnt and CntTrisw, which stay
		/// null, and TriNo, which holds plain ints.
		/// </summary>
		public EneFrm()
		{
			this.InitializeComponent();

			this.Ene_Inf=new CEne_Inf();
			// Zmn_Inf and Moji have one entry per frame, indexed by Ene_Inf.CurZmnNo (see Load and
			// the printer check).
			this.Zmn_Inf=new CZmn_Inf[GlobalObjects.MAX_ZMNINF];
			this.Moji=new CMoji[GlobalObjects.MAX_ZMNINF];
			for(int i=0;i<GlobalObjects.MAX_ZMNINF;i++)
			{
				this.Zmn_Inf[i]=new CZmn_Inf();
				this.Moji[i]=new CMoji();
			}
			this.Gamen=new CGamen();
			this.CalACnt=0;
			this.CalArea=new CCalArea[GlobalObjects.MAX_CALAREA];
			this.Slope=new CSlope();
			// BlkXY gets one more slot than the other per-area arrays, MAX_CALAREA+1.
			this.BlkXY=new CBlkXY[GlobalObjects.MAX_CALAREA+1];
			this.SamXY=new CBlkXY();
			this.BlkEr=new CBlkEr();
			this.DigitalMap=new CDigitalMap[GlobalObjects.MAX_CALAREA];
			this.HConPara=new CContPara();
			// ContPara is indexed [frame, 0..3], and the second dimension is fixed at 4.
			this.ContPara=new CContPara[GlobalObjects.MAX_ZMNINF,4];
			this.ContGroup=new CContGroup[GlobalObjects.MAX_CALAREA];
			this.TriLine=new CTriLine[GlobalObjects.MAX_CALAREA];
			this.HCheckPoint=new CHCheckPoint[GlobalObjects.MAX_CALAREA];
			this.HCheckLine=new CHCheckLine[GlobalObjects.MAX_CALAREA];
			for(int i=0;i<GlobalObjects.MAX_CALAREA;i++)
			{
				this.CalArea[i]=new CCalArea();
				this.DigitalMap[i]=new CDigitalMap();
				this.ContGroup[i]=new CContGroup();
				this.TriLine[i]=new CTriLine();
				this.HCheckPoint[i]=new CHCheckPoint();
				this.HCheckLine[i]=new CHCheckLine();
			}
			for(int i=0;i<GlobalObjects.MAX_CALAREA+1;i++)
			{
				this.BlkXY[i]=new CBlkXY();
			}
			for(int n=0;n<GlobalObjects.MAX_ZMNINF;n++)
			{
				for(int m=0;m<4;m++)
				{
					this.ContPara[n,m]=new CContPara();
				}
			}
			// ContHgtPos and ContDelPos extend the ContPara indexing with a third, per-area index,
			// so each holds MAX_ZMNINF*4*MAX_CALAREA objects. For example, 2 frames and 10 areas
			// would give 80 objects each.
			this.ContHgtPos=new CContHgtPos[GlobalObjects.MAX_ZMNINF,4,GlobalObjects.MAX_CALAREA];
			this.ContDelPos=new CContHgtPos[GlobalObjects.MAX_ZMNINF,4,GlobalObjects.MAX_CALAREA];
			for(int n=0;n<GlobalObjects.MAX_ZMNINF;n++)
			{
				for(int m=0;m<4;m++)
				{
					for(int l=0;l<GlobalObjects.MAX_CALAREA;l++)
					{
						this.ContHgtPos[n,m,l]=new CContHgtPos();
						this.ContDelPos[n,m,l]=new CContHgtPos();
					}
				}
			}
			this.TriNo=new int[GlobalObjects.MAX_CALAREA];
			this.TriNum=new int[GlobalObjects.MAX_CALAREA][,];
			this.TriPnt=new int[GlobalObjects.MAX_CALAREA][,];
			this.CntTrisw=new int[GlobalObjects.MAX_CALAREA][,];
			this.Sansyutu_Hyo=new CPointD[GlobalObjects.MAX_ZMNINF];
			this.Sansyutu_Plt=new CPointD[GlobalObjects.MAX_ZMNINF,GlobalObjects.MAX_SANSYUTU];
			this.Sansyutu_M=new int[GlobalObjects.MAX_SANSYUTU,2];
			for(int i=0;i<GlobalObjects.MAX_ZMNINF;i++)
			{
				this.Sansyutu_Hyo[i]=new CPointD(9.9999999999e+07,9.9999999999e+07);
				for(int j=0;j<GlobalObjects.MAX_SANSYUTU;j++)
				{
					this.Sansyutu_Plt[i,j]=new CPointD(9.9999999999e+07,9.9999999999e+07);
				}
			}
			// Both columns of every Sansyutu_M row start at -1.
			for(int i=0;i<GlobalObjects.MAX_SANSYUTU;i++)
			{
				this.Sansyutu_M[i,0]=this.Sansyutu_M[i,1]=-1;
			}
			this.Disp_Sw=new int[2];
			this.Sel_IJK=new int[3];
			this.Line_se=new int[2];
			this.m_pPolyLine=new CPolyLine();
			this.Dg_pstand=new int[2];

			// Each element list starts with a count of zero and a capacity taken from its *INC
			// constant, and every array is pre-filled up to that capacity.
			this.Ltypecnt=0;
			this.Layercnt=0;
			this.Dlinecnt=0;
			this.Pllinecnt=0;
			this.Aploffcnt=0;
			this.Gcircnt=0;
			this.Arohdcnt=0;
			this.Vkanjicnt=0;
			this.Juncnt=0;
			this.Ltypemax=GlobalObjects.LTYPEINC;
			this.Layermax=GlobalObjects.LAYERINC;
			this.Dlinemax=GlobalObjects.DLINEINC;
			this.Pllinemax=GlobalObjects.PLLINEINC;
			this.Aploffmax=GlobalObjects.APLOFFINC;
			this.Gcirmax=GlobalObjects.GCIRINC;
			this.Arohdmax=GlobalObjects.AROHDINC;
			this.Vkanjimax=GlobalObjects.VKANJIINC;
			this.Junmax=GlobalObjects.JUNINC;
			this.Ltype=new CLtype[this.Ltypemax];
			for(int i=0;i<this.Ltypemax;i++)
				this.Ltype[i]=new CLtype();
			this.Layer=new CLayer[this.Layermax];
			for(int i=0;i<this.Layermax;i++)
				this.Layer[i]=new CLayer();
			this.Dline=new CDline[this.Dlinemax];
			for(int i=0;i<this.Dlinemax;i++)
				this.Dline[i]=new CDline();
			this.Plline=new CPlline[this.Pllinemax];
			for(int i=0;i<this.Pllinemax;i++)
				this.Plline[i]=new CPlline();
			this.Aploff=new CAploff[this.Aploffmax];
			for(int i=0;i<this.Aploffmax;i++)
				this.Aploff[i]=new CAploff();
			this.Gcir=new CGcir[this.Gcirmax];
			for(int i=0;i<this.Gcirmax;i++)
				this.Gcir[i]=new CGcir();
			this.Arohd=new CArohd[this.Arohdmax];
			for(int i=0;i<this.Arohdmax;i++)
				this.Arohd[i]=new CArohd();
			this.Vkanji=new CVkanji[this.Vkanjimax];
			for(int i=0;i<this.Vkanjimax;i++)
				this.Vkanji[i]=new CVkanji();
			this.Jun=new CJun[this.Junmax];
			for(int i=0;i<this.Junmax;i++)
				this.Jun[i]=new CJun();
		}

		private void EneFrm_Load(object sender, System.EventArgs e)
		{
			this.Icon=new Icon(this.Icon,this.Icon.Size);

			// Clears both mode switches to 0 and sets the selection and area indices to -1 before
			// the menu update calls below.
			this.Disp_Sw[0]=this.Disp_Sw[1]=0;
			this.Sel_Mno=-1;
			this.CalA_No=this.Sansyutu_No=-1;
			this.Dg_pstand[0]=this.Dg_pstand[1]=-1;
			this.dWheelFlag=0;
			this.PreviewNewLoad=true;

			// Each menu item and its toolbar button, where both exist, get the same Ene_Inf flag,
			// so the two stay in step.
			水深線ToolStripMenuItem.Checked=this.Ene_Inf.m_bWLine;
			陸域角度線EToolStripMenuItem.Checked=this.Ene_Inf.m_bLALine;
			計算格子ToolStripMenuItem.Checked=計算格子ToolStripButton.Checked=this.Ene_Inf.m_bCross;
			反射率EToolStripMenuItem.Checked=反射率EToolStripButton.Checked=this.Ene_Inf.Dsp_Hansya;
			透過率EToolStripMenuItem.Checked=透過率EToolStripButton.Checked=this.Ene_Inf.Dsp_Touka;
			陸域角度ToolStripMenuItem.Checked=this.Ene_Inf.Dsp_LAng;
			陸域ToolStripMenuItem.Checked=陸域ToolStripButton.Checked=this.Ene_Inf.m_bLand;
			一定水深領域ToolStripMenuItem.Checked=一定水深領域ToolStripButton.Checked=this.Ene_Inf.m_bSam;
			
			// CurZmnNo 0 labels the frame button with the first frame and any other value with the
			// second.
			図面枠ToolStripDropDownButton.Text=Ene_Inf.CurZmnNo==0?"図面枠１":"図面枠２";

			this.Menu_Zumen();
			this.Menu_SanSSw();
			this.Reg_HConfirm();
			this.Menu_HConfirm();
			// Rotation is enabled, on both menu and toolbar, only when AngleFlag is nonzero.
			回転ToolStripMenuItem.Enabled=回転ToolStripButton.Enabled=(this.Ene_Inf.AngleFlag==0 ? false : true);
			this.Menu_Joki();
			this.Menu_m_bLand();
			this.Menu_m_bSam();
			// With AngleFlag 0 the drawing angle comes from CalEneAngle, negated. It is set before
			// Gamen.SetAngle, and CalAreaPoint and CalSansyutu run after it, so they work with the
			// final angle.
			if(this.Ene_Inf.AngleFlag==0)
			{
				this.Ene_Inf.ZumenAngle= -this.CalEneAngle();
			}
			this.Gamen.SetAngle(this.Ene_Inf.ZumenAngle);
			this.CalAreaPoint(-1);
			this.CalSansyutu(-1);
			this.Menu_HSlp();

			// Takes the printer name from the MDI parent's print document, then checks it against
			// the current frame's FormSize and FormDir.
			this.printDocument1.PrinterSettings.PrinterName=(this.MdiParent as MainFrm).printDocument1.PrinterSettings.PrinterName;
			GlobalObjects.printercheck(this.printDocument1,this.Zmn_Inf[this.Ene_Inf.CurZmnNo].FormSize,this.Zmn_Inf[this.Ene_Inf.CurZmnNo].FormDir);
			(this.MdiParent as MainFrm).StatusMessage(this,this.Disp_Sw[0]);

			// DataFlag is cleared last, after all the setup calls above have run.
			this.DataFlag=false;
		}

		private void EneFrm_Shown(object sender,System.EventArgs e)
		{
			// Resize runs first so the scroll bars and picture box are sized before the whole-view
			// handler fits the drawing.
			this.EneFrm_Resize(sender,e);
			this.全体ToolStripMenuItem_Click(sender,e);
		}

		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Every layer is drawn with these scroll offsets, which shift drawing coordinates into
			// the visible part of the picture box.
			int xid=this.hScrollBar1.Value;
			int yid=this.vScrollBar1.Value;

			Graphics g=e.Graphics;

			// An exception in any layer ends this paint pass and is discarded, so later layers are
			// not drawn.
			try
			{
				// The colour contour is drawn first, so every later layer lands on top of it.
				if(this.Ene_Inf.ColorMap==1 || this.Ene_Inf.FlagCH==1)
				{
					this.ColorContour(g,xid,yid);
				}
				// The sam area is drawn when neither ColorMap nor FlagCH is 1, or when ColorMap is
				// 1 and CalSw is not 3. With FlagCH 1 and ColorMap not 1, it is skipped.
				if(this.Ene_Inf.m_bSam)
				{
					if(this.Ene_Inf.ColorMap!=1 && this.Ene_Inf.FlagCH!=1)
						this.draw_sam(g,xid,yid);
					else if(this.Ene_Inf.ColorMap==1 && this.Ene_Inf.CalSw!=3)
						this.draw_sam(g,xid,yid);
				}
				// Land is drawn with mode 1 when m_bLand is on. Otherwise it is drawn with mode 0,
				// but only if a colour contour layer was drawn.
				if(this.Ene_Inf.m_bLand)
				{
					this.draw_land(g,xid,yid,1);
				}
				else if(this.Ene_Inf.ColorMap==1 || this.Ene_Inf.FlagCH==1)
				{
					this.draw_land(g,xid,yid,0);
				}
				this.draw_ntouka(g,xid,yid);
				this.draw_HSlp(g,xid,yid);
				(MdiParent as MainFrm).Draw_Block(this,g,xid,yid);
				(MdiParent as MainFrm).Draw_BlkSam(this,g,xid,yid);
				(MdiParent as MainFrm).draw_point(this,g,xid,yid);
				(MdiParent as MainFrm).draw_line(this,g,xid,yid);
				(MdiParent as MainFrm).draw_calrect(this,g,xid,yid);
				if(this.Ene_Inf.Dsp_Hansya)
				{
					(MdiParent as MainFrm).Draw_Hansya(this,this.Gamen,g,xid,yid);
				}
				// In mode 31 a repaint resets oldPnt to the line's start point. The next mouse
				// move's XOR erase is then a zero-length line rather than one the repaint already
				// wiped.
				if(this.Disp_Sw[0]==31 || this.Disp_Sw[1]==31)
					this.oldPnt=(MdiParent as MainFrm).Sokuten.GetZokusei(this.Line_se[0]).GetPoint();
				this.ZWakuDisp(g,xid,yid);
				this.JihokuDisp(g,xid,yid);
				this.NyusyaDisp(g,xid,yid);
				this.MojiDisp(g,xid,yid);
				if(this.Ene_Inf.FlagBH==1 && this.Ene_Inf.BHMark==0)
				{
					this.DrawSaiSw(g,xid,yid);
				}
				if(this.Ene_Inf.FlagMH==1)
				{
					this.DrawHCheck(g,xid,yid);
				}
				if(this.Ene_Inf.FlagDH==1)
				{
					this.DrawHDgtal(g,xid,yid);
				}
				if(this.Ene_Inf.FlagDC==1 || this.Ene_Inf.FlagDC==3)
				{
					if(this.Ene_Inf.DigKind==0)
					{
						this.DrawDigital(g,xid,yid);
					}
					else if(this.Ene_Inf.DigKind==1)
					{
						this.DrawKDgtal(g,xid,yid);
					}
					else if(this.Ene_Inf.DigKind==2)
					{
						this.DrawDDgtal(g,xid,yid);
					}
				}
				if(this.Ene_Inf.FlagDC==2 || this.Ene_Inf.FlagDC==3)
				{
					this.DrawContour(g,xid,yid);
				}
				if(this.Ene_Inf.FlagVec==1)
				{
					this.DrawVector(g,xid,yid);
				}
				this.Draw_BlkEr(g,xid,yid);
				// The parent's deletion polyline preview is redrawn in modes 108, 113, 119, 117
				// and 127, and only when it has points.
				if(this.Disp_Sw[0]==108 || this.Disp_Sw[1]==108 || this.Disp_Sw[0]==113 || this.Disp_Sw[1]==113 || this.Disp_Sw[0]==119 || this.Disp_Sw[1]==119 || this.Disp_Sw[0]==117 || this.Disp_Sw[1]==117 || this.Disp_Sw[0]==127 || this.Disp_Sw[1]==127)
				{
					if((MdiParent as MainFrm).m_pDelPLine.GetCount()>0)
						(this.MdiParent as MainFrm).DrawPolyLine(this,this.Gamen,g,xid,yid);
				}
				// Mesh overlays depend on the active flag and mode. Modes 160, 111, 120, 112, 125
				// and 115 draw both DrawMeshA and DrawMeshS, while 104, 118, 126 and 116 draw
				// DrawMeshA only.
				if(this.Ene_Inf.FlagBH==1 && this.Ene_Inf.BHMark==0)
				{
					if(this.Disp_Sw[0]==160 || this.Disp_Sw[1]==160)
					{
						this.DrawMeshA(g,xid,yid);
						this.DrawMeshS(g,xid,yid);
					}
				}
				if(this.Ene_Inf.FlagDH==1)
				{
					if(this.Disp_Sw[0]==111 || this.Disp_Sw[1]==111)
					{
						this.DrawMeshA(g,xid,yid);
						this.DrawMeshS(g,xid,yid);
					}
				}
				if(this.Ene_Inf.FlagDC==1 || this.Ene_Inf.FlagDC==3)
				{
					if(this.Disp_Sw[0]==120 || this.Disp_Sw[1]==120 || this.Disp_Sw[0]==112 || this.Disp_Sw[1]==112 || this.Disp_Sw[0]==125 || this.Disp_Sw[1]==125)
					{
						this.DrawMeshA(g,xid,yid);
						this.DrawMeshS(g,xid,yid);
					}
					if(this.Disp_Sw[0]==104 || this.Disp_Sw[1]==104 || this.Disp_Sw[0]==118 || this.Disp_Sw[1]==118 || this.Disp_Sw[0]==126 || this.Disp_Sw[1]==126)
					{
						this.DrawMeshA(g,xid,yid);
					}
				}
				if(this.Ene_Inf.FlagVec==1)
				{
					if(this.Disp_Sw[0]==115 || this.Disp_Sw[1]==115)
					{
						this.DrawMeshA(g,xid,yid);
						this.DrawMeshS(g,xid,yid);
					}
					if(this.Disp_Sw[0]==116 || this.Disp_Sw[1]==116)
					{
						this.DrawMeshA(g,xid,yid);
					}
				}
				this.Draw_Slope_p(g,xid,yid);
				this.Draw_Slope_area(g,xid,yid);
				if(this.Disp_Sw[0]==171 || this.Disp_Sw[1]==171)
				{
					if(this.m_pPolyLine.GetCount()>0)
						this.Draw_Slope_work(g,xid,yid);
				}
				(this.MdiParent as MainFrm).SansyutuDisp(this,this.Gamen,g,xid,yid);
				if(this.Ene_Inf.m_bCross)
				{
					this.Draw_Cross(g,xid,yid,0);
				}
				if(this.Ene_Inf.m_bCross)
					DrawMLand(g,xid,yid);
				// Draw_Cross with 1 runs once when either switch is in the listed set. Disp_Sw[1]
				// is checked only when Disp_Sw[0] is not listed, so it never runs twice.
				switch(this.Disp_Sw[0])
				{
					case 147:
					case 335:
					case 336:
					case 337:
					case 345:
					case 346:
					case 347:
					this.Draw_Cross(g,xid,yid,1);
					break;
					default:
					switch(this.Disp_Sw[1])
					{
						case 147:
						case 335:
						case 336:
						case 337:
						case 345:
						case 346:
						case 347:
						this.Draw_Cross(g,xid,yid,1);
						break;
					}
					break;
				}
				this.DrawLB(g,xid,yid);
				if(this.Ene_Inf.m_bLALine)
				{
					(this.MdiParent as MainFrm).Draw_LALine(this,g,xid,yid);					
				}
				if(this.Ene_Inf.Dsp_LAng)
				{
					(this.MdiParent as MainFrm).Draw_LAng(this,this.Gamen,g,xid,yid);					
				}
			}
			catch{}
		}

		private void EneFrm_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(!(this.MdiParent as MainFrm).DataSaveConfirm(this))
			{
				e.Cancel=true;
				// Setting e.Cancel alone leaves the form's recorded close reason in place;
				// resetting the private "closeReason" field of Form to None keeps a later close
				// from seeing the cancelled reason. That private field is the Framework's; Mono's
				// Form has none.
				FieldInfo field=typeof (Form).GetField("closeReason",BindingFlags.NonPublic|BindingFlags.Instance);
				field?.SetValue(this,CloseReason.None);
			}
		}

		private void EneFrm_Resize(Object sender, System.EventArgs e)
		{
			// Mono scales the form to its font inside InitializeComponent, before MdiParent is set.
			if (MdiParent == null) return;
			(this.MdiParent as MainFrm).ScrollBar_SizeChange(this);
			(this.MdiParent as MainFrm).PictureBox_SizeChange(this);
		}

		private void EneFrm_Activated(Object sender, System.EventArgs e)
		{}

		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int xid=this.hScrollBar1.Value;
			int yid=this.vScrollBar1.Value;
			int x=xid+e.X;
			int y=yid+e.Y;
			double dx,dy;

			this.Gamen.mouse_xy(x,y,out dx,out dy);
			Graphics g=this.pictureBox1.CreateGraphics();

			// When CalSw is 0 only the coordinates are shown, with x right-aligned in 12
			// characters and followed by a literal slash. For example, 1234.5 and 67.891 give "
			// 1234.500/67.891".
			if(this.Ene_Inf.CalSw==0)
			{
				(MdiParent as MainFrm).s_panel2.Text=
					string.Format("{0,12:0.000/}{1:0.000}",dx,dy);
			}
			else
			{
				int n,m;
				// A mesh index n outside 0..CalACnt-1, or a stored height below -9990, falls back
				// to showing coordinates only.
				this.SearchMesh(new CPointD(dx,dy),1,out n,out m);
				if(n<0 || n>=this.CalACnt)
				{
					(MdiParent as MainFrm).s_panel2.Text=
						string.Format("{0,12:0.000/}{1:0.000}",dx,dy);
				}
				else
				{
					float hv=this.DigitalMap[n].GetValue(m).GetH();
					if(hv<-9990)
					{
						(MdiParent as MainFrm).s_panel2.Text=
							string.Format("{0,12:0.000/}{1:0.000}",dx,dy);
					}
					else
					{
						// The third value is WLevel minus the stored height. For example, WLevel
						// 1.5 and H -8.0 show 9.5.
						hv=(float)this.Ene_Inf.WLevel-hv;
						(MdiParent as MainFrm).s_panel2.Text=
							string.Format("{0:0.000/}{1:0.000/}{2:0.0}",dx,dy,hv);
					}
				}
			}
			if(this.Disp_Sw[0]==16)
			{
				// Mode 16 pans only after the pointer is more than sqrt(250), about 15.8 pixels,
				// from movePoint, because the squared distance must exceed 250.
				if(Math.Pow(this.movePoint.X-x,2)+Math.Pow(this.movePoint.Y-y,2)>250)
					(this.MdiParent as MainFrm).gmn_idou(this,ref this.dWheelFlag,this.movePoint.X-e.X,this.movePoint.Y-e.Y);
			}
			else if(this.Disp_Sw[0]==11 || this.Disp_Sw[0]==21 || this.Disp_Sw[0]==81 || this.Disp_Sw[0]==83)
			{
				// When the pointer is outside picpanel the handler returns before erasing, so the
				// last rubber band stays drawn.
				if(e.X<0 || e.X>this.picpanel.Width || e.Y<0 || e.Y>this.picpanel.Height)
					return;
				Point spoint=new Point(e.X,e.Y);
				// XOR rubber band: the previous M_Move rectangle is drawn again to erase it, then
				// M_Move is updated and drawn. Min and Max normalise the negative widths and
				// heights that come from dragging up or left.
				IntPtr hdc=g.GetHdc();
				int k1=GDI.SetBkColor(hdc,GDI.RGB(0,0,0));
				int n=GDI.SetROP2(hdc,drawingMode.R2_XORPEN);
				IntPtr hpen=GDI.CreatePen(PenStyles.PS_DOT,1,GDI.RGB(255,255,255));
				IntPtr oldpen=GDI.SelectObject(hdc,hpen);
				IntPtr oldbrush=GDI.SelectObject(hdc,GDI.GetStockObject(BrushStyles.NULL_BRUSH));
				GDI.Rectangle(hdc,Math.Min(this.M_Move.X,this.M_Move.X+this.M_Move.Width),Math.Min(this.M_Move.Y,this.M_Move.Y+this.M_Move.Height),Math.Max(this.M_Move.X,this.M_Move.X+this.M_Move.Width),Math.Max(this.M_Move.Y,this.M_Move.Y+this.M_Move.Height));
				GDI.SelectObject(hdc,oldbrush);
				GDI.SelectObject(hdc,oldpen);
				GDI.DeleteObject(hpen);
				GDI.SetROP2(hdc,(drawingMode)n);
				GDI.SetBkColor(hdc,k1);
				g.ReleaseHdc(hdc);
				if(this.Disp_Sw[0]==81 || this.Disp_Sw[0]==83)
				{
					// Rows are the y drag divided by the mesh pitch in pixels. Columns come from
					// the x drag divided by twice the pitch, times 2, so the column count is
					// always even.
					double scl=this.Gamen.GetScale();
					double pit=this.CalArea[this.CalA_No].GetMeshPitch()*scl;
					int ypitch=(int)GlobalObjects.ymarume((spoint.Y-this.startPoint.Y)/pit,0);
					int xpitch=((int)GlobalObjects.ymarume((spoint.X-this.startPoint.X)/(pit*2),0))*2;
					(MdiParent as MainFrm).s_panel1.Text=
						string.Format("メッシュ数：{0}",Math.Abs(ypitch*xpitch));

					Font strFont=new Font("ＭＳ ゴシック",14,GraphicsUnit.Pixel);
					string str=string.Format("メッシュ数：{0}",Math.Abs(ypitch*xpitch));
					SizeF len;
					int charC=int.MaxValue;
					len=g.MeasureString(str,strFont,charC,StringFormat.GenericTypographic);
					// MSize only grows here, so the black background always covers the widest
					// count label drawn so far.
					if(this.MSize.Width < len.Width)
						this.MSize=len;
					Point pos=this.startPoint;
					// The label is centred horizontally under startPoint and drawn normally, not
					// in XOR, between erasing the old rectangle and drawing the new one.
					g.FillRectangle(Brushes.Black,pos.X-this.MSize.Width*0.5f-1,pos.Y+1,this.MSize.Width+1,this.MSize.Height+1);
					g.DrawString(str,strFont,Brushes.Yellow,pos.X-this.MSize.Width*0.5f,pos.Y+2,
						StringFormat.GenericTypographic);
					strFont.Dispose();
				}
				// M_Move runs from startPoint to the pointer, and its width and height may be
				// negative.
				this.M_Move=new Rectangle(this.startPoint.X,this.startPoint.Y,spoint.X-this.startPoint.X,spoint.Y-this.startPoint.Y);
				hdc=g.GetHdc();
				k1=GDI.SetBkColor(hdc,GDI.RGB(0,0,0));
				n=GDI.SetROP2(hdc,drawingMode.R2_XORPEN);
				hpen=GDI.CreatePen(PenStyles.PS_DOT,1,GDI.RGB(255,255,255));
				oldpen=GDI.SelectObject(hdc,hpen);
				oldbrush=GDI.SelectObject(hdc,GDI.GetStockObject(BrushStyles.NULL_BRUSH));
				GDI.Rectangle(hdc,Math.Min(this.M_Move.X,this.M_Move.X+this.M_Move.Width),Math.Min(this.M_Move.Y,this.M_Move.Y+this.M_Move.Height),Math.Max(this.M_Move.X,this.M_Move.X+this.M_Move.Width),Math.Max(this.M_Move.Y,this.M_Move.Y+this.M_Move.Height));
				GDI.SelectObject(hdc,oldbrush);
				GDI.SelectObject(hdc,oldpen);
				GDI.DeleteObject(hpen);
				GDI.SetROP2(hdc,(drawingMode)n);
				GDI.SetBkColor(hdc,k1);
				g.ReleaseHdc(hdc);
			}
			else if(this.Disp_Sw[0]==31)
			{
				int X1,Y1,X2,Y2;
				// Mode 31 converts the start point and the previous end, oldPnt, to picture
				// positions and subtracts the scroll. It XORs the old segment away, draws the new
				// one to the pointer, then stores the pointer's drawing coordinates as oldPnt.
				CPointD t=(MdiParent as MainFrm).Sokuten.GetZokusei(this.Line_se[0]).GetPoint();
				this.Gamen.disp_xy(t.x,t.y,out X1,out Y1);

				this.Gamen.disp_xy(this.oldPnt.x,this.oldPnt.y,out X2,out Y2);
				IntPtr hdc=g.GetHdc();
				int k=GDI.SetROP2(hdc,drawingMode.R2_XORPEN);
				IntPtr hpen=GDI.CreatePen(PenStyles.PS_SOLID,1,GDI.RGB(0xc0,0xc0,0xc0));
				IntPtr oldpen=GDI.SelectObject(hdc,hpen);
				GDI.MoveToEx(hdc,X1-xid,Y1-yid,0);
				GDI.LineTo(hdc,X2-xid,Y2-yid);
				GDI.MoveToEx(hdc,X1-xid,Y1-yid,0);
				GDI.LineTo(hdc,e.X,e.Y);
				GDI.SelectObject(hdc,oldpen);
				GDI.DeleteObject(hpen);
				GDI.SetROP2(hdc,(drawingMode)k);
				g.ReleaseHdc(hdc);
				this.oldPnt=new CPointD(dx,dy);
			}
			else if(this.Disp_Sw[0]==170)
			{
				this.slp_lhxy1(dx,dy);
			}
			else if(this.Disp_Sw[0]==171 && this.m_pPolyLine.GetCount()>0)
			{
				// Draw_Slope_work runs once with the old DeP_X/DeP_Y and once with the new pair,
				// the same before-and-after pattern used for the parent's polyline below.
				this.Draw_Slope_work(g,xid,yid);
				this.DeP_X=dx;
				this.DeP_Y=dy;
				this.Draw_Slope_work(g,xid,yid);
			}
			else if(this.Disp_Sw[0]==108 || this.Disp_Sw[0]==113 || this.Disp_Sw[0]==119 || this.Disp_Sw[0]==117 || this.Disp_Sw[0]==127)
			{
				if((MdiParent as MainFrm).m_pDelPLine.GetCount()>0)
				{
					(this.MdiParent as MainFrm).DrawPolyLine(this,this.Gamen,g,xid,yid);
					this.DeP_X=dx;
					this.DeP_Y=dy;
					(this.MdiParent as MainFrm).DrawPolyLine(this,this.Gamen,g,xid,yid);
				}
			}
			// The Graphics from CreateGraphics is disposed here on every path except the early
			// return above.
			g.Dispose();
		}
	}
}
