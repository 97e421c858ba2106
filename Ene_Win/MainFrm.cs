/*
 * Keeps the main window's state on disk and handles its project files: window and printer settings
 * in PARAINI.DAT, drawing titles in 図面タイトル.TXT, the recent-project list in RECENT.TXT, and the
 * binary project data held in the C-prefixed data objects. The readers open their files by bare
 * name, relative to the working directory, while IniWrite and SaveRecent build paths under
 * GlobalObjects.gSysPath. The recent list lives in GlobalObjects.recentfile and recentcnt.
 * LoadRecent, AddRecent and RemoveRecent change that list, and the last two call DispRecent to
 * refresh the menu. OpenDocument1 must read the sections in the same order SaveDocument1 writes
 * them. Most of these methods catch every exception, so bad or missing files leave earlier or
 * default values in place.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Ene_Win
{
	/// <summary>
	/// MainFrm の概要の説明です。
	/// </summary>
	public partial class MainFrm : System.Windows.Forms.Form
	{//フィールド
		private int MainFormStyle;							//ウインドウ設定
		/// <summary>
		/// Held as a Rectangle, but PARAINI.DAT stores it as left, top, right, bottom; IniRead and
		/// IniWrite convert between the two forms.
		/// </summary>
		private Rectangle MainFormPosition;					//ウインドウ位置
    	private StatusBar statusBar1;						//ステータスバー
		public  StatusBarPanel s_panel1;					//ステータスバーパネル
    	public  StatusBarPanel s_panel2;
		public	CTik_Inf		 Tik_Inf;					//全般設定情報
    	public  CSokuten		 Sokuten;					//測点情報
    	public  CLine			 Line;						//測線情報
    	public  CBlock			 Block;						//ブロック情報
    	public  CBlkSam			 BlkSam;					//サンプリングブロック情報
    	public  CLALine			 LALine;					//陸境界線
    	public  CSansyutu		 Sansyutu;					//屈折計算範囲情報
    	public  CPolyLine		 m_pDelPLine;				//線削除前の元波形
    	public  int				 CalC_Tik;					//計算済フラグ
    	public  CCalArea[]		 CalA_Tik;					//計算範囲
    	public  double				 CalD_Tik;					//計算格子間隔
		public string m_DefPathName;						//デフォルトの文書パス
		public string m_ProjectName;						//プロジェクト名
		/// <summary>
		/// DataInitial_T1 resets this to 0 along with the data objects.
		/// </summary>
		public string m_DxfPathName;						//デフォルトのDXFパス
		
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem プロジェクトの新規作成MToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem プロジェクトを開くWToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNew;
		private System.Windows.Forms.ToolStripMenuItem 新規作成NToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 開くOToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAll;
		private System.Windows.Forms.ToolStripMenuItem すべて保存ZToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem すべて閉じるKToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRecent;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEnd;
		private System.Windows.Forms.ToolStripMenuItem アプリケーションの終了XToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ツールバーTToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ステータスバーSToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem ウィンドウWToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 重ねて表示CToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 並べて表示TToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem アイコンの整列AToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 操作説明HToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 商品概説GToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem バージョン情報AToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem 更新履歴の確認RToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 最新バージョンの確認UToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 起動時に最新バージョンをチェックCToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton 新規作成NToolStripButton;
		private System.Windows.Forms.ToolStripButton 開くOToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton 操作説明HToolStripButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		public System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolStripButton プロジェクトの新規作成MToolStripButton;
		private System.Windows.Forms.ToolStripButton プロジェクトを開くWToolStripButton;
		private System.Windows.Forms.ToolStripButton すべて保存ZToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem よくあるご質問QToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ライセンス認証ユーザーページWToolStripMenuItem;
		
		//メソッド
		//ファイル読み取り
		private void IniRead()
		{
			//IniをReadする　0:起動時に最新バージョンをチェック，20:ウインドウ状態(0:通常、1:最小化、2:最大化),21-24:ウインドウ位置
			//                30:プリンタ名
			uint check=0;
			string prnname="";
    		try{
    			using (System.IO.StreamReader sr = new System.IO.StreamReader("PARAINI.DAT", System.Text.Encoding.GetEncoding("shift_jis"))){	//autoflushが無いのでオフにしない．
					// A settings file written by a newer program version is skipped whole, so the
					// window and printer values keep their defaults.
					if(Convert.ToInt32(sr.ReadLine())<=GlobalObjects.VERSION_NUMBER){										//ファイルバージョン　バージョン3.00.00で変更される
						check=Convert.ToUInt32(sr.ReadLine());															//CHECK
						string[] items=sr.ReadLine().Split(',');														//ウインドウ状態/位置
						MainFormStyle=Convert.ToInt32(items[0]);
						MainFormPosition.X=Convert.ToInt32(items[1]);
						MainFormPosition.Y=Convert.ToInt32(items[2]);
						// Width and height are taken from the stored right and bottom edges, for
						// example "0,100,50,900,650" gives X=100, Y=50, Width=800, Height=600.
						MainFormPosition.Width=Convert.ToInt32(items[3])-MainFormPosition.X;
						MainFormPosition.Height=Convert.ToInt32(items[4])-MainFormPosition.Y;
						items=sr.ReadLine().Split(',');																	//プリンタ名
						// Only the first field, the printer name, is read back, although IniWrite
						// also writes paper size, landscape and colour after it.
						prnname=items[0];
					}
    			}
    		}
    		catch{
    		}
    		// If the file is missing, outdated or unreadable, check stays 0 and the startup check
    		// is shown unchecked.
    		起動時に最新バージョンをチェックCToolStripMenuItem.Checked=(check==0?false:true);				//メニューに表示する
			// Runs even when no name was read, so printDocument1 is set up on every start.
			GlobalObjects.printercheck(printDocument1,prnname);															//printDocument1の作成
		}

		//ファイル書き込み
		private void IniWrite()
		{
			//PARAINI.DATを書き込む

			string filename = GlobalObjects.gSysPath;
			// Adds a trailing backslash so the file name is not joined straight onto the last
			// folder name.
			if(!filename.EndsWith("\\")){
				filename += "\\";}
			filename += "PARAINI.DAT";										//パラメータファイル
    		try{
    			using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("shift_jis"))){	//autoflushが無いのでオフにしない．
					sw.WriteLine(GlobalObjects.VERSION_NUMBER);													//ファイルバージョン
					if(起動時に最新バージョンをチェックCToolStripMenuItem.Checked){							//起動時に最新バージョンをチェック，20:ウインドウ状態(0:通常、1:最小化、2:最大化),21-24:ウインドウ位置
						sw.WriteLine(1);																		//true
					}else{
						sw.WriteLine(0);																		//false
					}
					// Writes the right and bottom edges (X+Width, Y+Height) rather than the size,
					// in the form IniRead expects.
					sw.WriteLine("{0},{1},{2},{3},{4}",MainFormStyle,MainFormPosition.X,MainFormPosition.Y,MainFormPosition.X+MainFormPosition.Width,MainFormPosition.Y+MainFormPosition.Height);
					sw.WriteLine("{0},{1},{2},{3}",printDocument1.PrinterSettings.PrinterName,printDocument1.DefaultPageSettings.PaperSize.Kind.ToString(),printDocument1.DefaultPageSettings.Landscape,printDocument1.DefaultPageSettings.Color);
				}
    		}
    		catch{
    		}
		}

		//図面タイトルリード　0:有義波高, 1:有義波高比, 2:換算沖波波高, 3:屈折係数, 4:波向, 5:距離-水深図, 6:地形図, 7:砕波位置図
		private void TitleRead()
		{	//ファイルが存在しなかったら8つ書き込んで終わる

			string buff;
			// kyo is the title count stored on the file's first line, and i counts the lines after
			// it; both stay 0 when the file cannot be opened.
			int kyo=0;
			int i=0;

			try{
    			using (System.IO.StreamReader sr = new System.IO.StreamReader("図面タイトル.TXT", System.Text.Encoding.GetEncoding("shift_jis"))){
					buff=sr.ReadLine();
					kyo=Convert.ToInt32(buff);
					while(sr.Peek()>=0){
						buff=sr.ReadLine();
						i++;
					}
				}
			}
			catch{
			}
			// A missing file (kyo=0), a count below 7, or a count larger than the lines actually
			// present makes the method use the eight built-in titles instead.
			if((kyo<7)||(kyo>i)){
				GlobalObjects.titlecnt=8;
				GlobalObjects.titlename=new string[8];
				GlobalObjects.titlename[0]="有義波高";
				GlobalObjects.titlename[1]="有義波高比";
				GlobalObjects.titlename[2]="換算沖波波高";
				GlobalObjects.titlename[3]="屈折係数";
				GlobalObjects.titlename[4]="波向";
				GlobalObjects.titlename[5]="水深チェック図";
				GlobalObjects.titlename[6]="地形図";
				GlobalObjects.titlename[7]="砕波位置図";
			}else{
				// Leaves room for the titles added since the file's count was written, that is
				// TITLE_INICNT minus kyo extra slots.
				GlobalObjects.titlename=new string[i+(GlobalObjects.TITLE_INICNT-kyo)];
				GlobalObjects.titlecnt=0;
				try{
					using (System.IO.StreamReader sr = new System.IO.StreamReader("図面タイトル.TXT", System.Text.Encoding.GetEncoding("shift_jis"))){
						buff=sr.ReadLine();
						// The second pass skips the count line again and copies each trimmed
						// title, stopping after the i lines counted in the first pass.
						while(sr.Peek()>=0){
							buff=sr.ReadLine();
							GlobalObjects.titlename[GlobalObjects.titlecnt]=buff.Trim();
							GlobalObjects.titlecnt++;
							if(GlobalObjects.titlecnt>=i){
								break;
							}
						}
					}
				}
				catch{
				}
				if(kyo<GlobalObjects.TITLE_INICNT){
					// Moves the titles from index kyo upward by the number of new slots, working
					// from the end so no entry is overwritten before it is copied; slots kyo up to
					// kyo plus the gap are left open.
					for(i=GlobalObjects.titlecnt-1;i>=kyo;i--){
						GlobalObjects.titlename[i+(GlobalObjects.TITLE_INICNT-kyo)]=GlobalObjects.titlename[i];
					}
					// Only the file format with seven titles has its new slot filled, with the
					// break-point map title; other gaps stay null.
					if(kyo==7){
						GlobalObjects.titlename[kyo]="砕波位置図";
					}
					GlobalObjects.titlecnt+=(GlobalObjects.TITLE_INICNT-kyo);
					try{
						// Rewrites the file with the current count so the next start takes the
						// plain read path.
						using (System.IO.StreamWriter sw = new System.IO.StreamWriter("図面タイトル.TXT", false, System.Text.Encoding.GetEncoding("shift_jis"))){
							sw.WriteLine(GlobalObjects.TITLE_INICNT);
							for(i=0;i<GlobalObjects.titlecnt;i++){
								sw.WriteLine(GlobalObjects.titlename[i]);
							}
						}
					}
					catch{
					}
				}
			}
		}
	
		//最近開いたプロジェクトの一覧表示
		private void LoadRecent()
		{
			// The count is reset first, so a missing file leaves an empty list.
			GlobalObjects.recentcnt=0;
			try{
				string buff;
    			using (System.IO.StreamReader sr = new System.IO.StreamReader("RECENT.TXT", System.Text.Encoding.GetEncoding("shift_jis"))){
					while(sr.Peek()>=0){
						buff=sr.ReadLine();
						GlobalObjects.recentfile[GlobalObjects.recentcnt]=buff.Trim();
						GlobalObjects.recentcnt++;
						// Stops at four entries, the number of recent-project menu items.
						if(GlobalObjects.recentcnt==4){
							break;
						}
					}
				}
			}
			catch{
			}
		}
	
		//最近開いたプロジェクトの一覧を保存
		private void SaveRecent()
		{
			int i;
			string filename = GlobalObjects.gSysPath;
			if(!filename.EndsWith("\\")){
				filename += "\\";}
			filename += "RECENT.TXT";										//最近開いたプロジェクトの一覧ファイル
    		try{
    			using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("shift_jis"))){
					for(i=0;i<GlobalObjects.recentcnt;i++){
						sw.WriteLine(GlobalObjects.recentfile[i]);
					}
				}
			}
			catch{
			}
		}
	
		//最近開いたプロジェクトの一覧優先順位
		private void AddRecent(string filename)
		{
			int i;
			int p=GlobalObjects.recentcnt;
			for(i=0;i<GlobalObjects.recentcnt;i++){
				// Names are compared ignoring case, so the same path typed with different capitals
				// counts as one entry.
				if(string.Compare(filename,GlobalObjects.recentfile[i],true)==0){
					p=i;
					break;
				}
			}
			// A file already at the top needs no change and no menu refresh; an empty list still
			// goes on so the first entry is added.
			if((p==0)&&(GlobalObjects.recentcnt>0)){
				return;														//最上段にあるファイルなら変更は無い
			}
			// Shifts the entries above position p down by one. When the list is full and the file
			// is new, p is 4 and the i<4 guard drops the oldest entry. For example, [A,B,C] with C
			// opened gives p=2 and ends as [C,A,B].
			for(i=p;i>0;i--){
				if(i<4){
					GlobalObjects.recentfile[i]=GlobalObjects.recentfile[i-1];
				}
			}
			GlobalObjects.recentfile[0]=filename;
			// The count grows only when the file was not already listed and fewer than four
			// entries exist.
			if((p==GlobalObjects.recentcnt)&&(GlobalObjects.recentcnt<4)){
				GlobalObjects.recentcnt++;
			}
			DispRecent();
		}
		//最近開いたプロジェクトの一覧削除
		private void RemoveRecent(string filename)
		{
			int i;
			int p=-1;
			for(i=0;i<GlobalObjects.recentcnt;i++){
				if(string.Compare(filename,GlobalObjects.recentfile[i],true)==0){
					p=i;
					break;
				}
			}
			if(p<0){
				return;														//ファイルが無い
			}
			// Closes the gap by moving each later entry up one place; the last slot keeps a stale
			// copy that the smaller count hides.
			for(i=p;i<(GlobalObjects.recentcnt-1);i++){
				GlobalObjects.recentfile[i]=GlobalObjects.recentfile[i+1];
			}
			GlobalObjects.recentcnt--;
			DispRecent();
		}
	
		//最近開いたプロジェクトの一覧表示
		private void DispRecent()
		{
			if(GlobalObjects.recentcnt>0){
				toolStripSeparatorRecent.Visible=true;
			}else{
				toolStripSeparatorRecent.Visible=false;
			}
			// All four items are hidden first, so entries beyond the new count do not stay visible
			// after a removal.
			最近使ったプロジェクト1ToolStripMenuItem.Visible=false;
			最近使ったプロジェクト2ToolStripMenuItem.Visible=false;
			最近使ったプロジェクト3ToolStripMenuItem.Visible=false;
			最近使ったプロジェクト4ToolStripMenuItem.Visible=false;
			for(int i=0;i<GlobalObjects.recentcnt;i++){
				if(i==0){
					最近使ったプロジェクト1ToolStripMenuItem.Visible=true;
					最近使ったプロジェクト1ToolStripMenuItem.Text=GlobalObjects.recentfile[i];
				}else if(i==1){
					最近使ったプロジェクト2ToolStripMenuItem.Visible=true;
					最近使ったプロジェクト2ToolStripMenuItem.Text=GlobalObjects.recentfile[i];
				}else if(i==2){
					最近使ったプロジェクト3ToolStripMenuItem.Visible=true;
					最近使ったプロジェクト3ToolStripMenuItem.Text=GlobalObjects.recentfile[i];
				}else{
					最近使ったプロジェクト4ToolStripMenuItem.Visible=true;
					最近使ったプロジェクト4ToolStripMenuItem.Text=GlobalObjects.recentfile[i];
				}
			}
		}

		//データ初期化
		public void DataInitial_T1()
		{
			// Resets every data object and clears the calculated flag, so no data from a previous
			// project is left behind.
			Tik_Inf.Initial();					//全般設定情報
			Sokuten.Initial();					//測点情報
			Line.Initial();						//測線情報
			Block.Initial();					//ブロック情報
			BlkSam.Initial();					//サンプリングブロック情報
			LALine.Initial();					//陸境界線
			Sansyutu.Initial();					//屈折計算情報
			CalC_Tik = 0;						//計算フラグ
		}

		//ファイル読み込み
		public bool OpenDocument1(string filename)
		{
			bool res=false;
			// A missing file returns false with no message; the message below appears only when
			// opening or reading fails.
			if(System.IO.File.Exists(filename)){
				int version;		//データファイルバージョン
    			// The stream is opened inside the try, so a file that cannot be opened gets the same
    			// message as one that cannot be read; the finally block closes it when it was opened.
    			BinaryReader br = null;
				try{
    				br = new BinaryReader(System.IO.File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite),System.Text.Encoding.GetEncoding("shift_jis"));
				    int	  i;
				    int j;
				    int k;
				    CPointD	  pt0;
				    CPointD	  pt1;
				    CLineZokusei  Lzoku;
				    CSokutenZokusei Szoku;
				    // BXY and base1 only receive data from older files so that data can be
				    // skipped; their values are never used.
				    CBlkXY	  BXY	= new CBlkXY();
				    CPointD	  base1 = new CPointD(0, 0);
					// The version read here decides which sections follow, and every Read call
					// gets it so each object can handle its own older layouts.
					version=br.ReadInt32();													//データファイルバージョン
					Tik_Inf.Read(br, version);												//全般設定情報
					// Files older than version 9 carry two extra records after the general
					// settings, each a point, a double and two ints, which are read and thrown
					// away so the stream reaches the station data.
					if(version<9){															//ver8以前
					    base1.Read(br,version);
					    br.ReadDouble();
					    br.ReadInt32();
					    br.ReadInt32();
					    base1.Read(br,version);
					    br.ReadDouble();
					    br.ReadInt32();
					    br.ReadInt32();
					}
					Sokuten.Read(br, version);												//測点情報
					Line.Read(br, version);													//測線情報
					// Each line with a non-negative pen number gets its start and end coordinates
					// copied from its start and end stations, so lines follow the station
					// positions just loaded. Stations must therefore be read before lines.
					for(i = 0; i < Line.GetMaxCount(); i++)
					{
					    Lzoku = Line.GetZokusei(i);
					    if(0 <= Lzoku.GetPenNo())
					    {
					        pt0 = Sokuten.GetZokusei(Lzoku.GetPnoSt()).GetPoint();
					        pt1 = Sokuten.GetZokusei(Lzoku.GetPnoEd()).GetPoint();
					        Lzoku.SetPointSt(new CPointD(pt0.x, pt0.y));
					        Lzoku.SetPointEd(new CPointD(pt1.x, pt1.y));
					    }
					}
					Block.Read(br, version);												//ブロック情報
					// Before version 9 a block coordinate record sat here, and the sampling-block
					// section was absent; from version 9 the sampling blocks take its place.
					if(version<9){															//ver8以前
					    BXY.Read(br,version);
					}
					if(version>=9){															//ver9以降
					    BlkSam.Read(br, version);
					}
					if(version>5){															//Ver6
					    Sansyutu.Read(br, version);
					}
					if(version>=9){															//ver9以降
					    LALine.Read(br, version);
					}
					// Files older than version 7 hold no station H values. After ChkLPInfo(0),
					// each used station takes H from the first of its connected lines whose flag
					// is nonzero; a station with no such line keeps its value.
					if(version<7){															//Ver6以前
					    ChkLPInfo(0);
					    for(i=0;i<Sokuten.GetMaxCount();i++){
					        Szoku=Sokuten.GetZokusei(i);
					        if(0 <= Szoku.GetPenNo()){
				                for(j=0;j<Szoku.GetLineCnt();j++){
					                k=Szoku.GetLineNo(j);
					                if(Line.GetZokusei(k).GetFlag()!=0){
					                    Szoku.SetH(Line.GetZokusei(k).GetH());
					                    break;
				                    }
				                }
				            }
						}
					}
					// Set only after every section has been read, so any exception above leaves
					// the result false.
					res=true;
				}
				catch{
					MessageBox.Show("データファイルを読み込めません。", "エラー", MessageBoxButtons.OK);
				}
				finally{
	    			// Closes the reader opened inside the try, whether or not reading succeeded.
	    			if(br != null) br.Close();
				}
			}
		    return res;
		}

		//ファイル書込
		public bool SaveDocument1(string filename)
		{
			bool res=false;
			// Always saves in the current format, so the writing order below matches the reader's
			// path for version 9 and later: general settings, stations, lines, blocks, sampling
			// blocks, refraction range and land boundary.
			int version = GlobalObjects.VERSION_NUMBER;			//データファイルバージョン
    		try{
    			// FileMode.Create empties an existing file of the same name before writing.
    			using (BinaryWriter bw = new BinaryWriter(System.IO.File.Open(filename, FileMode.Create),System.Text.Encoding.GetEncoding("shift_jis"))){
					bw.Write(version);													//データファイルバージョン
					Tik_Inf.Write(bw, version);											//全般設定情報
					Sokuten.Write(bw, version);											//測点情報
					Line.Write(bw, version);											//測線情報
					Block.Write(bw, version);											//ブロック情報
					BlkSam.Write(bw, version);											//サンプリングブロック情報
					Sansyutu.Write(bw, version);										//屈折計算情報
					LALine.Write(bw, version);											//陸境界線情報
					res=true;
    			}
    		}
    		catch{
				// Any failure to open or write the file reports this message and returns false.
				MessageBox.Show("データファイルを開けません。", "TIK", MessageBoxButtons.OK);
	    	}
		    return res;
		}
	}
}
