/*
 * Holds the main form's shared state and the toolbar and drop-down handlers that change how the
 * drawing is shown. The state is a set of fixed-size arrays sized by GlobalObjects limits:
 * calculation areas, drawing frames, contour groups, triangle tables and drawing-frame document
 * tables. Each display toggle follows the same path. It reads the Checked state of one or more
 * toolbar buttons, writes the matching flag on Ene_Inf, rebuilds Ene_Inf.ZumenTitle, sets DataFlag
 * and repaints pictureBox1. Two other handlers select the contour lines at a chosen height and
 * switch the current drawing frame, rebuilding contour data for the new frame.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace Ene_Win
{
	public partial class EneFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared display state for the handlers below. They write FlagDC, DigKind, ColorMap,
		/// FlagCH, FlagVec, FlagBH, FlagMH, FlagDH and ZumenTitle, and the frame switch reads and
		/// updates CurZmnNo and reads FlagKDH.
		/// </summary>
		public CEne_Inf Ene_Inf = new CEne_Inf();
		/// <summary>
		/// Indexed by drawing-frame number; the frame switch handler uses indexes 0 and 1 and
		/// compares their FormSize and FormDir. As with every class-typed array in this form, the
		/// elements start null and must be assigned before any handler dereferences them.
		/// </summary>
		public CZmn_Inf[] Zmn_Inf = new CZmn_Inf[GlobalObjects.MAX_FORMCOUNT];
		public CMoji[] Moji = new CMoji[GlobalObjects.MAX_MOJI];
		public CGamen	Gamen = new CGamen();
		/// <summary>
		/// Number of calculation areas in use. The contour-height handler visits only indexes below
		/// this count, while the frame switch resets all MAX_CALAREA entries of ContGroup.
		/// </summary>
		public int CalACnt = 0;
		public CCalArea[] CalArea = new CCalArea[GlobalObjects.MAX_CALAREA];
		public CSlope	Slope = new CSlope();
		public CBlkXY[]	BlkXY = new CBlkXY[GlobalObjects.MAX_CALAREA];
		public CBlkXY SamXY = new CBlkXY();
		public CBlkEr	BlkEr = new CBlkEr();
		public CDigitalMap[] DigitalMap = new CDigitalMap[GlobalObjects.MAX_CALAREA];
		public CContPara HConPara = new CContPara();
		/// <summary>
		/// First index is the drawing-frame number, second is the kind selected by Ene_Inf.FlagKDH;
		/// the frame switch reads CalFlag from the entry of the frame being selected.
		/// </summary>
		public CContPara[,] ContPara = new CContPara[GlobalObjects.MAX_FORMCOUNT, GlobalObjects.MAX_KINDOFDH];
		/// <summary>
		/// One contour group per calculation area; each group holds lines whose height comes from
		/// PGetZ and whose points carry the SelSw selection mark.
		/// </summary>
		public CContGroup[] ContGroup = new CContGroup[GlobalObjects.MAX_CALAREA];
		public CTriLine[] TriLine = new CTriLine[GlobalObjects.MAX_CALAREA];
		public CPointD[] Sansyutu_Hyo = new CPointD[GlobalObjects.SANSYUTUMAX];
		public CPointD[,] Sansyutu_Plt = new CPointD[GlobalObjects.SANSYUTUMAX, GlobalObjects.MAX_FORMCOUNT];
		/// <summary>
		/// Three-dimensional tables whose dimension sizes are, in order, the area, frame and kind
		/// limits from GlobalObjects.
		/// </summary>
		public CContHgtPos[,,] ContHgtPos = new CContHgtPos[GlobalObjects.MAX_CALAREA, GlobalObjects.MAX_FORMCOUNT, GlobalObjects.MAX_KINDOFDH];
		public CContHgtPos[,,] ContDelPos = new CContHgtPos[GlobalObjects.MAX_CALAREA, GlobalObjects.MAX_FORMCOUNT, GlobalObjects.MAX_KINDOFDH];
		public CHCheckPoint[] HCheckPoint = new CHCheckPoint[GlobalObjects.MAX_CHECKPOINT];
		public CHCheckLine[] HCheckLine = new CHCheckLine[GlobalObjects.MAX_CHECKLINE];
		public int[] TriNo = new int[GlobalObjects.MAX_CALAREA];
		/// <summary>
		/// Each of TriNum, TriPnt and CntTrisw is a jagged array of exactly three tables with two
		/// columns each; TriNum and CntTrisw rows are sized by M_MAX_JIN, TriPnt rows by
		/// M_MAX_LINE.
		/// </summary>
		public int[][,] TriNum = new int[][,]{new int[GlobalObjects.M_MAX_JIN,2], new int[GlobalObjects.M_MAX_JIN,2], new int[GlobalObjects.M_MAX_JIN,2]};
		public int[][,] TriPnt = new int[][,]{new int[GlobalObjects.M_MAX_LINE,2], new int[GlobalObjects.M_MAX_LINE,2], new int[GlobalObjects.M_MAX_LINE,2]};
		public int[][,] CntTrisw = new int[][,]{new int[GlobalObjects.M_MAX_JIN,2], new int[GlobalObjects.M_MAX_JIN,2], new int[GlobalObjects.M_MAX_JIN,2]};
		public int[,] Sansyutu_M = new int[GlobalObjects.SANSYUTUMAX,2];
		public string Data_FilePath = "";
		/// <summary>
		/// Every toolbar handler in this file sets this to true just before repainting pictureBox1.
		/// </summary>
		public bool DataFlag = false;
		/// <summary>
		/// Declared without an array, so it stays null until assigned.
		/// </summary>
		public  int[]	Disp_Sw;
		private int Sel_Mno = 0;
		public int CalA_No = 0;
		/// <summary>
		/// Starts at -1, which is not a valid index into Sansyutu_Hyo, so it cannot be mistaken for
		/// a real entry.
		/// </summary>
		public int Sansyutu_No = -1;
		/// <summary>
		/// Sel_IJK and Line_se each hold exactly two ints.
		/// </summary>
		public int[] Sel_IJK = new int[2];
		public sbyte[,]	BndLnt = new sbyte[GlobalObjects.MAX_CALAREA, GlobalObjects.MAX_FORMCOUNT];
		public int[] Line_se = new int[2];
		/// <summary>
		/// Pointer, rectangle, scroll and wheel state private to the form; none of the handlers in
		/// this file reads or writes it.
		/// </summary>
		private Point movePoint = new Point();
		private Rectangle M_Move;
		private Point startPoint = new Point();
		private int MinCalX = 0;
		private int MaxCalX = 0;
		private int MinCalY = 0;
		private CPointD oldPnt = new CPointD();
		private SizeF MSize = new SizeF();
		private short dWheelFlag = 0;
		private bool hScrollFlag = false, vScrollFlag = false;
		private int hScrollValue,vScrollValue;
		/// <summary>
		/// Fixed-capacity tables sized by GlobalObjects limits. The counts and maxima declared just
		/// below pair with them in the same order, Ltype through Jun.
		/// </summary>
		private  CLtype[]	Ltype = new CLtype[GlobalObjects.LTMAX];
		private  CLayer[]	Layer = new CLayer[GlobalObjects.LYMAX];
		private  CDline[]	Dline = new CDline[GlobalObjects.DLMAX];
		private  CPlline[]	Plline = new CPlline[GlobalObjects.PLMAX];
		private  CAploff[]	Aploff = new CAploff[GlobalObjects.APMAX];
		private  CGcir[]	Gcir = new CGcir[GlobalObjects.GCMAX];
		private  CArohd[]	Arohd = new CArohd[GlobalObjects.ARMAX];
		private  CVkanji[]	Vkanji = new CVkanji[GlobalObjects.VCHAMAX];
		private  CJun[]		Jun = new CJun[GlobalObjects.JUNMAX];
		/// <summary>
		/// As int fields, all of these counts start at 0, meaning every table above starts empty.
		/// </summary>
		private  int	Ltypecnt,
				Layercnt,
				Dlinecnt,
				Pllinecnt,
				Aploffcnt,
				Gcircnt,
				Arohdcnt,
				Vkanjicnt,
				Juncnt;
		// 図面枠ドキュメント用変数
		private  int	Ltypemax,
				Layermax,
				Dlinemax,
				Pllinemax,
				Aploffmax,
				Gcirmax,
				Arohdmax,
				Vkanjimax,
				Junmax;
		PrintAction PAction;
		bool PreviewNewLoad;
		private bool ColorMode = false;
		private Font newFont;
		double Msy;
		private RectangleF ScreenRecF;
		double Ox = 0.0;
		double Oy = 0.0;
		double P_x0 = 0.0;
		double P_y0 = 0.0;
		double P_xb = 0.0;
		double P_yb = 0.0;
		public CPolyLine m_pPolyLine = new CPolyLine();
		public double DeP_X = 0.0;
		public double DeP_Y = 0.0;
		/// <summary>
		/// Six GlobalObjects constants in a fixed order, so an index into this array picks one of
		/// them; reordering the list changes what every index returns.
		/// </summary>
		int[] Dg_pstand = new int[] { GlobalObjects.CROSSDG, GlobalObjects.VERTDG, GlobalObjects.DOWNDG, GlobalObjects.HIZMDG, GlobalObjects.UPDG, GlobalObjects.FILLDG };

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Designer-managed components and controls. The handlers below read the Checked state of
		/// the toolbar buttons and the Text of the drop-down buttons, so that UI state is the
		/// source each display flag is rebuilt from.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PrintDialog printDialog1;
		public System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton 上書き保存SToolStripButton;
		private System.Windows.Forms.ToolStripButton 印刷PToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton 拡大ToolStripButton;
		private System.Windows.Forms.ToolStripButton 回転ToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem プロジェクトの新規作成MToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem プロジェクトを開くWToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNew;
		private System.Windows.Forms.ToolStripMenuItem 閉じるCToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 上書き保存SToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存AToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPlt;
		private System.Windows.Forms.ToolStripMenuItem 印刷PToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 印刷プレビューVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem プリンタの設定RToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDxf;
		private System.Windows.Forms.ToolStripMenuItem 作図データファイル出力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dXFファイル出力DToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRecent;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 拡大ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 縮小ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 移動ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 全体ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 再表示ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 基準画面ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 回転ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem 設定情報ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 水深線ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem 計算格子ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 反射率EToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 透過率EToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 陸域角度ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem 陸域ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 一定水深領域ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem 設定StoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波条件ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 図面条件ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 図面枠配置ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 磁北ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 磁北設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 磁北消去ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 入射方向ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 入射方向設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 入射方向消去ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ツールTToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 計算領域ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 計算領域追加ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 計算領域修正ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 計算領域削除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem 作図文字ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 作図文字設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 作図文字編集ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 作図文字消去ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem メッシュ作成MToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 水深計算ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 不透過境界設定解除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem メッシュファイルToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem メッシュファイル入力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem メッシュファイル出力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem チェック図作成ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 水深コンター図ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 水深デジタルマップ図ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 線境界設定解除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 反射率ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 反射率単設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 反射率連設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 透過率ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 透過率単設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 透過率連設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波浪計算CToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波浪計算ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 連続計算用データ作成ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 計算結果ファイル出力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター編集KToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター発生ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター数値記入ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター高さ確認ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem デジタルマップ編集DToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem デジタル波高比ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波高比全記入ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波高比全記入マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波高比全記入座標入力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem デジタル浅水係数ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem デジタル波向ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ベクトル編集BToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 算出点PToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 算出点諸元個別ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 算出点一覧表示ToolStripMenuItem;
		public System.Windows.Forms.HScrollBar hScrollBar1;
		public System.Windows.Forms.VScrollBar vScrollBar1;
		public System.Windows.Forms.Panel picpanel;
		public System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolStripMenuItem コンターマウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター連続線削除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター領域内削除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター領域内削除マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コンター領域内削除水深指定ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 浅水係数全記入ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 浅水係数全記入マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 浅水係数全記入座標入力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 浅水係数記入消去ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 浅水係数領域内削除ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 波高比記入消去ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波高比領域内削除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波高比領域内削除マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波高比領域内削除水深指定ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 浅水係数領域内削除マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 浅水係数領域内削除水深指定ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 波向全記入ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波向全記入マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波向全記入座標入力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波向記入消去ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波向領域内削除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波向領域内削除マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 波向領域内削除水深指定ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem ベクトル全記入ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ベクトル全記入マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ベクトル全記入座標入力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ベクトル記入消去ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ベクトル領域内削除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ベクトル領域内削除マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ベクトル領域内削除水深指定ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 算出点諸元個別設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 算出点諸元個別解除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 算出点諸元個別全解除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton コンター作図ToolStripButton;
		private System.Windows.Forms.ToolStripButton 移動ToolStripButton;
		public System.Windows.Forms.Panel hpanel;
		public System.Windows.Forms.Panel vpanel;
		private System.Windows.Forms.ToolStripButton 印刷プレビューVToolStripButton;
		private System.Windows.Forms.ToolStripButton 縮小ToolStripButton;
		private System.Windows.Forms.ToolStripButton 全体ToolStripButton;
		private System.Windows.Forms.ToolStripButton 再表示ToolStripButton;
		private System.Windows.Forms.ToolStripButton 基準画面ToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// Public, and its Text also records the currently chosen contour height; the handler below
		/// compares it against "未選択".
		/// </summary>
		public System.Windows.Forms.ToolStripDropDownButton コンター高さ確認ToolStripDropDownButton;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		public System.Windows.Forms.ToolStripMenuItem 水深ToolStripMenuItem;
		public System.Windows.Forms.ToolStripDropDownButton 図面枠ToolStripDropDownButton;
		private System.Windows.Forms.ToolStripButton デジタルマップ作図ToolStripButton;
		private System.Windows.Forms.ToolStripButton カラーコンター作図ToolStripButton;
		private System.Windows.Forms.ToolStripButton ベクトル作図ToolStripButton;
		private System.Windows.Forms.ToolStripButton 水深コンター作図ToolStripButton;
		private System.Windows.Forms.ToolStripButton 水深デジタルマップ作図ToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem 陸域角度線EToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton プロジェクトの新規作成MToolStripButton;
		private System.Windows.Forms.ToolStripButton プロジェクトを開くWToolStripButton;
		private System.Windows.Forms.ToolStripButton 計算格子ToolStripButton;
		private System.Windows.Forms.ToolStripButton 反射率EToolStripButton;
		private System.Windows.Forms.ToolStripButton 透過率EToolStripButton;

		private System.Windows.Forms.ToolStripButton 陸域ToolStripButton;
		private System.Windows.Forms.ToolStripButton 一定水深領域ToolStripButton;
		private System.Windows.Forms.ToolStripButton 波条件ToolStripButton;
		private System.Windows.Forms.ToolStripButton 図面条件ToolStripButton;
		private System.Windows.Forms.ToolStripButton 図面枠配置ToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton 計算領域追加ToolStripButton;
		private System.Windows.Forms.ToolStripButton 計算領域修正ToolStripButton;
		private System.Windows.Forms.ToolStripButton 計算領域削除ToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton 水深計算ToolStripButton;
		private System.Windows.Forms.ToolStripButton 線境界設定解除ToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton 波浪計算ToolStripButton;
		private System.Windows.Forms.ToolStripButton 連続計算用データ作成ToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem 計算結果波高比ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 計算結果波向ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 算出点諸元一覧ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 算出点諸元一覧設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 算出点諸元一覧解除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton デジタルマップ波向作図ToolStripButton;
		private System.Windows.Forms.ToolStripButton 水深カラーコンター作図ToolStripButton;
		private System.Windows.Forms.ToolStripButton 砕波位置図作図ToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem 砕波位置編集NToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 砕波位置全記入ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 砕波位置全記入マウス指定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 砕波位置全記入座標入力ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 水深連続計算用データ作成ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton 水深連続計算用データ作成ToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem スロープToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem スロープ設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem スロープ解除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem スロープ計算ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 準沖波繰り返し計算ToolStripMenuItem;

		/// <summary>
		/// Marks every point of each contour line whose height equals the chosen drop-down value.
		/// It first calls AreaDelCanSw on each in-use area, but only if a height was already
		/// chosen. Then it records the new choice in the button text and repaints.
		/// </summary>
		private void コンター高さ確認ToolStripDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			int i,j,k;
			 
			// This test runs before the text is overwritten, so it looks at the previous choice:
			// the per-area AreaDelCanSw calls happen only when something other than "未選択" was
			// selected before.
			if(コンター高さ確認ToolStripDropDownButton.Text != "未選択")
			{
				k = 0;
				for(k=0; k<CalACnt; k++)
				{		//	計算領域非消去
					ContGroup[k].AreaDelCanSw();
				}
			}
			// Stored after the check above so that the check still sees the old value.
			コンター高さ確認ToolStripDropDownButton.Text = e.ClickedItem.Text;
			if(e.ClickedItem.Text != "未選択")
			{
				double ddz;
				int mycnt,pcnt;
				// The clicked item's text is converted by conv_stod and then passed with 2 to
				// ymarume; every line in every in-use area is compared against this one value.
				ddz = GlobalObjects.ymarume(GlobalObjects.conv_stod(e.ClickedItem.Text), 2);
				k = 0;
				for(k=0; k<CalACnt; k++)
				{		//	コンター高さ連続線の最初の点が指定高さ
					// mycnt is the number of lines in area k, read once before the loop.
					for(mycnt = ContGroup[k].GetmyCount(), i=0; i<mycnt; i++)
					{
						// Heights are compared with a 0.0001 tolerance rather than equality. A
						// line at 2.50000003 matches a target of 2.5; a line at 2.51 does not.
						if(Math.Abs(ContGroup[k].PGetZ(i) - ddz) < 0.0001)
						{
							for(pcnt = ContGroup[k].PGetCount(i), j=0; j<pcnt; j++)
							{
								// Every point of a matching line gets SelSw = 1; points on
								// non-matching lines are not touched here.
								ContGroup[k].PGetContPoint(i,j).SelSw = 1;
							}
						}
					}
				}
			}
			// Refresh repaints immediately, so the marked points show at once.
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Rebuilds FlagDC from scratch as a sum of two switches: contour adds 2, either
		/// digital-map button adds 1. With contour and digital map both on, FlagDC = 2 + 1 = 3;
		/// with only the wave-direction map on it is 1; with all off it is 0.
		/// </summary>
		private void コンター作図ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.FlagDC = 0;	//	表示コンター選択フラグON/OFF
			if(コンター作図ToolStripButton.Checked == true)
				Ene_Inf.FlagDC += 2;
			if(デジタルマップ作図ToolStripButton.Checked == true
				|| デジタルマップ波向作図ToolStripButton.Checked == true)
				Ene_Inf.FlagDC += 1;
			// Of the display-toggle handlers, only this one calls Menu_HConfirm.
			Menu_HConfirm();
			// The title is rebuilt after the flags have been set, as in every toggle handler here.
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Toggles the plain digital map. It shares FlagDC's +1 with the wave-direction map button
		/// and keeps the two buttons mutually exclusive.
		/// </summary>
		private void デジタルマップ作図ToolStripButton_Click(object sender, EventArgs e)
		{
			if(デジタルマップ作図ToolStripButton.Checked == true
				&& デジタルマップ波向作図ToolStripButton.Checked == true)
			{
				// If both digital-map buttons are now checked, the other one is cleared, so at
				// most one stays checked.
				デジタルマップ波向作図ToolStripButton.Checked = false;
			}
			Ene_Inf.FlagDC = 0;	//	表示コンター選択フラグON/OFF
			if(コンター作図ToolStripButton.Checked == true)
				Ene_Inf.FlagDC += 2;
			if(デジタルマップ作図ToolStripButton.Checked == true
				|| デジタルマップ波向作図ToolStripButton.Checked == true)
				Ene_Inf.FlagDC += 1;
			// DigKind is 0 for this button and 2 for the wave-direction button. If neither is
			// checked, DigKind keeps its previous value while FlagDC drops its +1, so FlagDC, not
			// DigKind, decides whether a map is drawn.
			if(デジタルマップ作図ToolStripButton.Checked == true)
				Ene_Inf.DigKind = 0;
			else if(デジタルマップ波向作図ToolStripButton.Checked == true)
				Ene_Inf.DigKind = 2;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Mirror of the plain digital-map handler. Here the plain map button is cleared when both
		/// are checked, so the click that was just made wins.
		/// </summary>
		private void デジタルマップ波向作図ToolStripButton_Click(object sender, EventArgs e)
		{
			if(デジタルマップ波向作図ToolStripButton.Checked == true
				&& デジタルマップ作図ToolStripButton.Checked == true)
			{
				デジタルマップ作図ToolStripButton.Checked = false;
			}
			Ene_Inf.FlagDC = 0;	//	表示コンター選択フラグON/OFF
			if(コンター作図ToolStripButton.Checked == true)
				Ene_Inf.FlagDC += 2;
			if(デジタルマップ作図ToolStripButton.Checked == true
				|| デジタルマップ波向作図ToolStripButton.Checked == true)
				Ene_Inf.FlagDC += 1;
			if(デジタルマップ作図ToolStripButton.Checked == true)
				Ene_Inf.DigKind = 0;
			else if(デジタルマップ波向作図ToolStripButton.Checked == true)
				Ene_Inf.DigKind = 2;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Toggles the color contour. It is mutually exclusive with the depth color contour button:
		/// checking one clears the other.
		/// </summary>
		private void カラーコンター作図ToolStripButton_Click(object sender, EventArgs e)
		{
			if(カラーコンター作図ToolStripButton.Checked == true
				&& 水深カラーコンター作図ToolStripButton.Checked == true)
			{
				水深カラーコンター作図ToolStripButton.Checked = false;
			}
			// Both flags are recomputed from both buttons, so after this handler ColorMap and
			// FlagCH are never both 1.
			Ene_Inf.ColorMap = (カラーコンター作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.FlagCH = (水深カラーコンター作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Sets FlagVec to 1 or 0 straight from the button state.
		/// </summary>
		private void ベクトル作図ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.FlagVec = (ベクトル作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Same pattern for FlagBH.
		/// </summary>
		private void 砕波位置図作図ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.FlagBH = (砕波位置図作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Same pattern for FlagMH.
		/// </summary>
		private void 水深コンター作図ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.FlagMH = (水深コンター作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Same pattern for FlagDH.
		/// </summary>
		private void 水深デジタルマップ作図ToolStripButton_Click(object sender, EventArgs e)
		{
			Ene_Inf.FlagDH = (水深デジタルマップ作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// Mirror of the color contour handler. Here the color contour button is cleared when both
		/// are checked, so the last one clicked stays on.
		/// </summary>
		private void 水深カラーコンター作図ToolStripButton_Click(object sender, EventArgs e)
		{
			if(水深カラーコンター作図ToolStripButton.Checked == true
				&& カラーコンター作図ToolStripButton.Checked == true)
			{
				カラーコンター作図ToolStripButton.Checked = false;
			}
			Ene_Inf.ColorMap = (カラーコンター作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.FlagCH = (水深カラーコンター作図ToolStripButton.Checked == true)? 1: 0;
			Ene_Inf.ZumenTitle = retZumenTitle2();
			DataFlag = true;
			pictureBox1.Refresh();		
		}

		/// <summary>
		/// The list is rebuilt each time it opens; Clear comes first so the two entries never pile
		/// up across openings.
		/// </summary>
		private void 図面枠ToolStripDropDownButton_DropDownOpening(object sender, EventArgs e)
		{
			図面枠ToolStripDropDownButton.DropDownItems.Clear();
			図面枠ToolStripDropDownButton.DropDownItems.Add("図面枠１");
			図面枠ToolStripDropDownButton.DropDownItems.Add("図面枠２");
		}

 /// <summary>
 /// Switches the current drawing frame. It passes the old frame to Hgtpos_Set and Delpos_Set,
 /// resets every contour group, and calls Cal_Contour for the new frame only when that frame's
 /// CalFlag is 1. The current frame number changes only after Reg_HConfirm has run.
 /// </summary>
 private void 図面枠ToolStripDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
 {
		 // The text changes even when the frame number does not, so the button always shows the
		 // last item clicked.
		 図面枠ToolStripDropDownButton.Text = e.ClickedItem.Text;
  int i;
		 int no = Ene_Inf.CurZmnNo;
	 int sel_no;
		 // Any item text other than "図面枠１" selects frame 1.
		 if(e.ClickedItem.Text == "図面枠１")
	  sel_no = 0;
	 else
	  sel_no = 1;
	 // Choosing the frame already current does nothing beyond the text change above.
	 if(no != sel_no)
	 {
		 // printercheck runs only when the paper size or orientation differs between the two
		 // frames; for example, two frames with the same FormSize and FormDir skip it.
		 if(Zmn_Inf[no].FormSize != Zmn_Inf[sel_no].FormSize || Zmn_Inf[no].FormDir != Zmn_Inf[sel_no].FormDir)
		  GlobalObjects.printercheck(printDocument1, Zmn_Inf[sel_no].FormSize,Zmn_Inf[sel_no].FormDir);
			// These calls get the outgoing frame number and run before ContGroup is cleared, while
			// the old contour data is still in place.
			Hgtpos_Set(no, Ene_Inf.FlagKDH);
		Delpos_Set(no, Ene_Inf.FlagKDH);
			// All MAX_CALAREA groups are reset, not only the first CalACnt, so no area keeps lines
			// from the previous frame.
			for(i=0; i<GlobalObjects.MAX_CALAREA; i++)
				ContGroup[i].Initial();
			// Because of short-circuit evaluation, Cal_Contour runs only when the new frame's
			// CalFlag is 1, and Hgtpos_Cal and Delpos_Cal run only if Cal_Contour returns 0. In
			// every other case ContGroup stays in the state Initial left it.
			if(ContPara[sel_no, Ene_Inf.FlagKDH].CalFlag == 1 && Cal_Contour(sel_no, Ene_Inf.FlagKDH) == 0)
			{
				Hgtpos_Cal(sel_no, Ene_Inf.FlagKDH);
				Delpos_Cal(sel_no, Ene_Inf.FlagKDH);
			}
			// Called while CurZmnNo still holds the outgoing frame; Menu_HConfirm and Menu_SanSSw
			// run only after it holds the new one, so this order must be kept.
			Reg_HConfirm();
			Ene_Inf.CurZmnNo = sel_no;
			Menu_HConfirm();
			Menu_SanSSw();
			DataFlag = true;
			pictureBox1.Refresh();
	 }
	}

	}
}
