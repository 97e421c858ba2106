/*
 * Imports line data from two text formats into the shared point (Sokuten) and line (Line) stores,
 * and manages menu and status-bar state for the MDI main window. CsvReadPL and BirdRead share one
 * pipeline: a dialog collects parameters, a first pass counts lines to size the work arrays, and a
 * second pass groups records by point number and record type into consecutive vertices and
 * segments. Vertices with equal rounded coordinates are then merged into one point, and each
 * non-degenerate segment becomes a line. Duplicate lines are removed at the end. CalArea_Read
 * loads calculation areas from a binary file, and ChkLPInfo rebuilds each point's list of
 * connected lines for a chosen line category.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Resources;
using AECLicense2;


namespace Ene_Win {
	/// <summary>
	/// メインウィンドウフレームのメニューコマンド、メッセージバー、ステータスバー、ACDデータの入出力等を管理
	/// </summary>
	public partial class MainFrm:Form {

		/// <summary>
		/// CSV形式のデータを読み込む
		/// </summary>
		/// <param name="filename">読み込みファイルパス名</param>
		public bool CsvReadPL(string filename) {
			// Reads a Shift_JIS CSV where column 0 is the record type, column 1 a value subtracted
			// from the base height, columns 2 and 3 the coordinates, and column 4 the group
			// number. Returns false with the cursor reset on cancel, unreadable file or no
			// segments, and true once lines are added.
			int i, j, n, k, m, h, p;
			string buf;
			int[] snol, enol, islno;
			double[] x, y, strh;
			int cnt, cnt1, lno, pno, kk, ii;
			double tikh;
			int lno_tmp = -1, pno_tmp = -1;
			int[] xyno, sno;
			int flg1;
			int[] tmpno, bufno;

			int zahyoflg;
			int jikuflg;
            double H;

            // H and the axis choice come only from this dialog; cancelling disposes it and returns
            // false before the file is touched.
            SenkDlg SD = new SenkDlg();
            SD.txtH.Text = "0.0";
            SD.rdoJiku0.Checked = true;
            if (SD.ShowDialog() == DialogResult.OK)
            {
                H = Convert.ToDouble(SD.txtH.Text);
                // A jikuflg of 0 takes column 2 as x and column 3 as y; 1 swaps them.
                jikuflg = SD.rdoJiku0.Checked ? 0 : 1;
            }
            else
            {
                SD.Dispose();
                return false;
            }
            SD.Dispose();


			Cursor=Cursors.WaitCursor;
			//行数を数える
			int vend=0;
			try {
				// This first pass only counts lines, and the count sizes every work array, so the
				// file is read twice.
				using(StreamReader counter=new StreamReader(filename,Encoding.GetEncoding("Shift_JIS"))) {
					while(counter.Peek()>=0) {
						buf=counter.ReadLine();
						vend++;
					}
				}
			} catch {
				//ファイルが開けないならメッセージ
				MessageBox.Show("CSVファイルを開けません。",
					"CSV",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				return false;
			}
			//データがなければ処理を終了する
			if(vend<=1){
				MessageBox.Show("線データがありません。読み込みを中止します。",
					"CSV",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				return false;
			}
			//必要な配列に記憶するメモリを確保する。読み込みデータの数だけメモリを確保
			//ただし、取りうる範囲外の値をエラー対策として考慮
			try {
				lno_tmp=-1;
				pno_tmp=-1;
				// Each array has vend+2 slots, so even if every line were a vertex, the write
				// index stays inside them; the check at the end of the record loop enforces this.
				snol=new int[vend + 2];
				enol=new int[vend + 2];
				islno=new int[vend + 2];
				x=new double[vend + 2];
				y=new double[vend + 2];
				strh=new double[vend + 2];
			} catch {
				//メスセージ表示：メモリを確保できない
				MessageBox.Show("メモリ不足です。データ数を少なくしてください。",
					"エラー",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				islno=null;
				enol=null;
				snol=null;
				strh=null;
				y=null;
				x=null;
				//ガーベジコレクション
				GC.Collect();
				return false;
			}
			//データ記入状態の取得
			cnt=cnt1=0;
			tikh=0.0;
			try {
					//ファイルのオープン
					using(StreamReader texts=new StreamReader(filename,Encoding.GetEncoding("Shift_JIS"))) {
					//1行読み込み
					buf=texts.ReadLine();
					//ファイル終了まで繰り返す
					while(buf!=null){
						//csvを分解し
						string[] text_s=buf.Split(new Char[]{','});
						//データ種類判定
						zahyoflg=Convert.ToInt32(text_s[0]);
						//点・線以外はスキップ
						if(zahyoflg!=1 && zahyoflg!=2){
							buf=texts.ReadLine();
							continue;
						}
						
						//配列へ記憶
						//緯度経度系の場合はxyの向きが反転する
						//緯距経距の向きにあわせる
						if(jikuflg==0){
							// Only types 1 and 2 reach here; other types are skipped without
							// touching cnt or the grouping state.
							x[cnt]=Convert.ToDouble(text_s[2]);
							y[cnt]=Convert.ToDouble(text_s[3]);
						}
						else{
							x[cnt]=Convert.ToDouble(text_s[3]);
							y[cnt]=Convert.ToDouble(text_s[2]);
						}

						//座標は3位で丸める
						x[cnt]=GlobalObjects.ymarume(x[cnt],3);
						y[cnt]=GlobalObjects.ymarume(y[cnt],3);
						// A record starts a new group when its group number or type differs from
						// the previous record. Trace for groups 5,5,5 then 7: the first 5 stores
						// vertex 0 and peeks at the next line, which matches, so cnt becomes 1.
						// The second 5 adds segment 0-1 and the third adds segment 1-2. Then 7
						// starts a new group at vertex 3.
						pno=Convert.ToInt32(text_s[4]);
						//前レコードとの要素No判定
						//前要素とNo違い、もしくは基準点データ、ライン区分の両方が異なっていれば新規
						if(pno_tmp!=pno || lno_tmp!=zahyoflg){
							//標高
							tikh=H-Convert.ToDouble(text_s[1]);
							// The height is fixed by the first record of a group and reused by
							// every later vertex of that group.
							strh[cnt]=tikh;
							pno_tmp=pno;
							lno_tmp=zahyoflg;
							//データ記入状態一時保存
							buf=texts.ReadLine();
							//データ終端なら終了
							if(buf==null) break;
							//次のレコードも読む
							//次レコードの区分ないようを判定
							text_s=buf.Split(new Char[]{','});
							// The peeked line is not consumed. The loop parses it again on the
							// next pass, so the look-ahead only decides whether the group's first
							// vertex is kept.
							zahyoflg=Convert.ToInt32(text_s[0]);
							pno=Convert.ToInt32(text_s[4]);
							//次レコードと現レコードが同じ区分同じ基準点No(値が違うだけ）の場合線分要素の1頂点
							if(pno_tmp==pno && lno_tmp==zahyoflg) cnt++;
						}
						else{
							strh[cnt]=tikh;
							// A segment always joins the previous vertex to the current one within
							// the same group.
							snol[cnt1]=cnt-1;
							enol[cnt1]=cnt;
							islno[cnt1]=zahyoflg;
							cnt++;
							cnt1++;
							//最大値を超えたり、終了条件に達したら終了
							if(cnt1>=vend+2||cnt>=vend+1) break;
							//データ終端なら終了
							buf=texts.ReadLine();
						}
					}
					}
					
			} catch {
				//ファイルが開けないならメッセージ
				MessageBox.Show("CSVファイルを開けません。",
					"CSV",
					MessageBoxButtons.OK);
				// Any failure in the second pass also lands here with the same open-file message,
				// including a non-numeric field, a missing column, or a line with no comma. The
				// import is then abandoned.
				Cursor=Cursors.Default;
				//領域を解放
				islno=null;
				enol=null;
				snol=null;
				strh=null;
				y=null;
				x=null;
				//ガーベジコレクション
				GC.Collect();
				return false;
			}
			
			//線がない場合はメッセージ
			if(cnt1<=0) {
				//メスセージ表示：線オブジェクトがひとつもない
				MessageBox.Show("線データがありません。読み込みを中止します。",
					"CSV",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				//領域を解放
				islno=null;
				enol=null;
				snol=null;
				strh=null;
				y=null;
				x=null;
				//ガーベジコレクション
				GC.Collect();
				return false;
			}

			//基準点への参照配列を確保
			xyno=new int[cnt];
			// xyno is an index over the vertices, passed with x to sort_xxyy, so the merge loop
			// below visits vertices in that order instead of file order.
			for(i=0;i<cnt;i++) xyno[i]=i;
			tmpno=new int[cnt];
			//基準点へのポインタを求める
			GlobalObjects.sort_xxyy(x, xyno, cnt);
			
			//基準点の最大数を求める ＋5は線を点にする際に増える可能性があることの余裕
			n=Sokuten.GetCount() + cnt + 5;
			
			// n reserves room for the current points plus every new vertex plus 5. It is never
			// smaller than the store's maximum count, because the sno index must cover every slot.
			if(n < Sokuten.GetMaxCount()) n=Sokuten.GetMaxCount();
			
			sno=new int[n];
			//インデックス初期化
			for(i=0;i<n;i++) sno[i]=i;
			// sno is ordered by SortXY, and SameSokuten searches it; the insertion below keeps
			// that order valid as points are added.
			Sokuten.SortXY(sno);
			
			lno=-1;
			k=0;
			m=0;
			// Each vertex either reuses an existing point with the same coordinates or becomes a
			// new one. k is passed by reference and carries the search state from one vertex to
			// the next.
			for(i=0;i<cnt;i++) {
				//基準点よりポインタ取得
				j=xyno[i];
				//同じ座標の要素が先にあるか？
				flg1=Sokuten.SameSokuten(ref k, out m, x[j],y[j],sno);
				//同じ座標の要素が先に無い場合
				if(flg1==-1){
					// The lno+1 argument starts from the slot just after the last point this loop
					// added.
					flg1=Sokuten.Add3Sokuten(lno + 1, x[j],y[j], strh[j], 0);
					lno=flg1;
					//インデックス挿入
					for(ii=Sokuten.GetCount() - 1;ii>m;ii--) sno[ii]=sno[ii - 1];
					// Entries from m upward shift one place to open slot m for the new point, so
					// sno stays sorted for later searches.
					sno[m]=flg1;
				}
				// tmpno maps each vertex number to its point number, so segments can be rebuilt in
				// terms of shared points.
				tmpno[j]=flg1;
			}
			
			sno=null;
			xyno=null;
			strh=null;
			y=null;
			x=null;
			
			k = -1;
			for(i=0;i<cnt1;i++) {
				// A segment whose two vertices merged into the same point has zero length and adds
				// no line.
				h=tmpno[snol[i]];
				kk=tmpno[enol[i]];
				//始まりと終点が違うなら
				if(h!=kk) {
					CPointD pbuf; 
					//始点座標取得
					pbuf=Sokuten.GetZokusei(h).GetPoint();
					//終点座標への参照取得
					CPointD pbuf1;
					pbuf1=Sokuten.GetZokusei(kk).GetPoint();
					//始点水深取得
					tikh=Sokuten.GetZokusei(h).GetH();
					//追加処理
					k=Line.Add2Line(k + 1, pbuf.x, pbuf.y,
						pbuf1.x, pbuf1.y, 1, 0,
						tikh, islno[i], h, kk);
				}
			}

			tmpno=null;
			islno=null;
			enol=null;
			snol=null;

			//重複している線オブジェクトを削除
			p=Line.GetMaxCount();
			// The index covers every line slot, new and old, so duplicates between this import and
			// earlier data are also removed.
			bufno=new int[p];
			for(i=0;i < p;i++) bufno[i]=i;
			Line.SortSE(bufno);
			Line.SameDelLine(bufno);
			bufno=null;
			
			//ガーベジコレクション
			GC.Collect();
			//カーソル標準
			Cursor=Cursors.Default;
			return true;		
		}


		/// <summary>
		/// J-BIRD形式のデータを読み込む
		/// </summary>
		/// <param name="filename">読み込みファイルパス名</param>
		public bool BirdRead(string filename) {
			// Reads fixed-column J-BIRD records. The first character selects the type: N becomes
			// 2, L becomes 1, M becomes 3, and any other line is skipped. Coordinates, depth and
			// group number are taken from fixed character ranges, so a short line throws and falls
			// into the catch.
			string buf;
			int i, j, k, n, h, p,zone,tik;
			int[] snol, enol, islno;
			double[] x, y, strh;
			int cnt, cnt1, lno, pno;
			int kk, ii;
			double tikh;
			int lno_tmp = -1, pno_tmp = -1;
			int[] xyno, sno;
			int flg1;
			int[] tmpno, bufno;
			int flag,salt;
			int lflg, lkind;

			int zahyoflg;
            double H;

            BirdDlg BD = new BirdDlg();
            BD.txtH.Text = "0.0";
            BD.cmbZone.SelectedIndex = -1;
            BD.rdoTikflg1.Checked = true;
            if (BD.ShowDialog() == DialogResult.OK)
            {
                H = Convert.ToDouble(BD.txtH.Text);
                // The zone is the combo box index plus one, so a zone of 0 is passed on when
                // nothing is selected.
                zone = BD.cmbZone.SelectedIndex + 1;
                // tik controls how type-1 lines are stored later: 0 clears their kind, 2 sets
                // their line flag to 2, and 1 leaves them unchanged.
                if (BD.rdoTikflg0.Checked)
                {
                    tik = 0;
                }
                else if (BD.rdoTikflg2.Checked)
                {
                    tik = 2;
                }
                else
                {
                    tik = 1;
                }
            }
            else
            {
                BD.Dispose();
                return false;
            }
            BD.Dispose();


			Cursor=Cursors.WaitCursor;
			//行数を数える
			int vend=0;
			try {
				using(StreamReader counter=new StreamReader(filename,Encoding.GetEncoding("Shift_JIS"))) {
					while(counter.Peek()>=0) {
						buf=counter.ReadLine();
						vend++;
					}
				}
			} catch {
				//ファイルが開けないならメッセージ
				MessageBox.Show("J-BIRDファイルを開けません。",
					"J-BIRD",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				return false;
			}
			//データがなければ処理を終了する
			if(vend<=1){
				//メスセージ表示：線オブジェクトがひとつもない
				MessageBox.Show("線データがありません。読み込みを中止します。",
					"J-BIRD",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				return false;
			}
			cnt=cnt1=0;tikh=0.0;
			try {
					//ファイルのオープン
					using(StreamReader texts=new StreamReader(filename,Encoding.GetEncoding("Shift_JIS"))) {
					//1行読み込み
					buf=texts.ReadLine();
					// Character 59 of the first line must be '1' or '2'. Any other value returns
					// false with no message and no arrays allocated.
					if(buf[59]=='1') {
						salt=1;
					}
					else if(buf[59]=='2') {
						salt=2;
					}
					else {
						Cursor=Cursors.Default;
						return false;
					}
					// Allocation happens only after the header check, inside the try, so any
					// failure here reaches the catch below.
					snol=new int[vend + 2];
					enol=new int[vend + 2];
					islno=new int[vend + 2];
					x=new double[vend + 2];
					y=new double[vend + 2];
					strh=new double[vend + 2];
					while(buf!=null){
						//レコード種別判定
						if(buf[0]=='N') {
							zahyoflg=2;
						}
						else if(buf[0]=='L') {
							zahyoflg=1;
						}
						else if(buf[0]=='M') {
							zahyoflg=3;
						}
						else {
							buf=texts.ReadLine();
							continue;
						}
						// An 'M' at character 47 keeps the depth as read. Any other character
						// multiplies it by 1.8288 below.
						if(buf[47]=='M') {
							flag=0;
						}
						else {
							flag=1;
						}
						// The group number is in characters 50 to 57, y in 26 to 35, and x in 17
						// to 25. BirdConv then writes its results back into y and x, in that
						// order.
						pno=Convert.ToInt32(buf.Substring(50,8));
						y[cnt]=Convert.ToDouble(buf.Substring(26,10));
						x[cnt]=Convert.ToDouble(buf.Substring(17,9));
						//座標変換
						BIRDCONV.BirdConv(
							salt,
							zone,
							x[cnt],
							y[cnt],
							ref y[cnt],
							ref x[cnt]
						);

						if(pno_tmp!=pno || lno_tmp!=zahyoflg) {
							//標高
							if(flag==0) {
								tikh=H-Convert.ToDouble(buf.Substring(10,7));
								strh[cnt]=tikh;
							}
							else {
								// H minus the scaled value gives the stored height, as in the
								// unscaled branch above.
								tikh=H-Convert.ToDouble(buf.Substring(10,7))*1.8288;
								strh[cnt]=tikh;
							}
							pno_tmp=pno;
							lno_tmp=zahyoflg;
							//データおわり？
							buf=texts.ReadLine();
							if(buf==null) break;
							//次のレコード
							zahyoflg=0;
							// An unrecognised next record gets type 0. That value never equals
							// lno_tmp (1 to 3), so the group's first vertex is dropped, exactly as
							// for a one-record group.
							if(buf[0]=='N') {
								zahyoflg=2;
							}
							else if(buf[0]=='L') {
								zahyoflg=1;
							}
							else if(buf[0]=='M') {
								zahyoflg=3;
							}
							pno=Convert.ToInt32(buf.Substring(50,8));
							//次レコードと現レコードが同じ区分同じ基準点No(値が違うだけ）の場合線分要素の1頂点
							if(pno_tmp==pno && lno_tmp==zahyoflg) cnt++;
						}
						else {
							strh[cnt]=tikh;
							snol[cnt1]=cnt-1;
							enol[cnt1]=cnt;
							// Type-3 records are stored as type 2, so M and N segments become the
							// same line kind.
							if(zahyoflg==3) {
								islno[cnt1]=2;
							}
							else {
								islno[cnt1]=zahyoflg;
							}
							cnt++;
							cnt1++;
							//配列確保分を越えたら脱出
							if(cnt1>=vend+2||cnt>=vend+1) break;
							buf=texts.ReadLine();
						}
					}
					}
			} catch {
				//ファイルが開けないならメッセージ
				MessageBox.Show("J-BIRDファイルを開けません。",
					"J-BIRD",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				//領域を解放
				islno=null;
				enol=null;
				snol=null;
				strh=null;
				y=null;
				x=null;
				//ガーベジコレクション
				GC.Collect();
				return false;
			}
			if(cnt1<=0) {
				//メスセージ表示：線オブジェクトがひとつもない
				MessageBox.Show("線データがありません。読み込みを中止します。",
					"J-BIRD",
					MessageBoxButtons.OK);
				Cursor=Cursors.Default;
				//領域を解放
				islno=null;
				enol=null;
				snol=null;
				strh=null;
				y=null;
				x=null;
				//ガーベジコレクション
				GC.Collect();
				return false;
			}

			//基準点への参照配列を確保
			xyno=new int[cnt];
			for(i=0;i < cnt;i++) xyno[i]=i;
			tmpno=new int[cnt];
			//座標と水深を丸める
			for(i=0;i < cnt;i++) {
				// Unlike CsvReadPL, rounding happens here, after all records are read and
				// converted. Heights are also rounded to one place, so merging compares the
				// converted, rounded coordinates.
				x[i]=GlobalObjects.ymarume(x[i],3);
				y[i]=GlobalObjects.ymarume(y[i],3);
				strh[i]=GlobalObjects.ymarume(strh[i],1);
			}
			//基準点へのポインタを求める
			GlobalObjects.sort_xxyy(x, xyno, cnt);
			
			//基準点の最大数を求める ＋5は線を点にする際に出る可能性 
			n=Sokuten.GetCount() + cnt + 5;
			
			if(n < Sokuten.GetMaxCount()) n=Sokuten.GetMaxCount();
			
			//インデックスを作成
			sno=new int[n];
			for(i=0;i < n;i++) sno[i]=i;
			Sokuten.SortXY(sno);
			
			lno=-1;
			k=0;
			h=0;
			for(i=0;i < cnt;i++) {
				//基準点よりポインタ取得
				j=xyno[i];
				//同じ座標の要素が先にあるか？
				flg1=Sokuten.SameSokuten(ref k, out h, x[j],y[j],sno);
				//同じ座標の要素が先に無い場合
				if(flg1==-1){
					flg1=Sokuten.Add3Sokuten(lno + 1, x[j],y[j], strh[j], 0);
					lno=flg1;
					//インデックス挿入
					for(ii=Sokuten.GetCount() - 1;ii>h;ii--) sno[ii]=sno[ii - 1];
					sno[h]=flg1;
				}
				tmpno[j]=flg1;
			}
			
			sno=null;
			xyno=null;
			strh=null;
			y=null;
			x=null;
			//ここまでポインタセット完了
			
			k = -1;
			for(i=0;i < cnt1;i++) {
				//始まりpointer
				h=tmpno[snol[i]];
				//終了pointer
				kk=tmpno[enol[i]];
				//始まりと終点が違うなら
				if(h!=kk) {
					CPointD pbuf;
					//始点座標取得
					pbuf=Sokuten.GetZokusei(h).GetPoint();
					//終点座標取得
					CPointD pbuf1;
					pbuf1=Sokuten.GetZokusei(kk).GetPoint();
					//始点水深取得
					tikh=Sokuten.GetZokusei(h).GetH();
					//地形線の扱いを決定
					lflg=0;
					// Only type-1 lines are affected by tik. Other kinds pass through with flag 0.
					lkind=islno[i];
					if(islno[i]==1) {
						if(tik==0) {
							lkind=0;
						}
						else if(tik==2) {
							lflg=2;
						}
					}
					//追加処理
					k=Line.Add2Line(k + 1, pbuf.x, pbuf.y,
						pbuf1.x, pbuf1.y, 1, lflg,
						tikh, lkind, h, kk);
				}
			}

			tmpno=null;
			islno=null;
			enol=null;
			snol=null;
			//重複している線オブジェクトを削除
			p=Line.GetMaxCount();
			bufno=new int[p];
			for(i=0;i < p;i++) bufno[i]=i;
			Line.SortSE(bufno);
			Line.SameDelLine(bufno);
			bufno=null;
			
			//ガーベジコレクション
			GC.Collect();
			//カーソル標準
			Cursor=Cursors.Default;
			return true;		
		}

		/// <summary>
		/// 計算領域データ（*.ceアレンジ版）の読み込み
		/// </summary>
		/// <param name="filename">入力するパス付きファイル名</param>
		public bool CalArea_Read(string filename) {
            // Returns false if the file is missing, the version is below 13, or any read fails. It
            // returns true only after every area has been read.
            bool isOK = false;
			//ファイルが存在するなら
			if(File.Exists(filename)) {
				//バージョン
				int version;
				//バイナリで読み込む
				BinaryReader br=new BinaryReader(File.Open(filename,FileMode.Open,FileAccess.Read,FileShare.ReadWrite),Encoding.GetEncoding("Shift_JIS"));
				try {
					//バージョンを記憶
					//バージョン12以下の計算領域ファイルは読み込めないこととする。
					version=br.ReadInt32();
					// Version 13 is the lowest accepted; older files get a message and read
					// nothing further.
					if(version < 13) {
                        MessageBox.Show("対象データはバージョン3以降です。データの上書き保存を行ってください。",
                            "ENE",
                            MessageBoxButtons.OK);
					}
					else {
						//読み込み
						//水深単位値取得
						CalD_Tik=br.ReadDouble();
						// The area count is taken from the file, and CalA_Tik[i] must already
						// exist for each index below it.
						CalC_Tik=br.ReadInt32();
						//計算領域の数だけ読み込む
						for(int i=0;i < CalC_Tik;i++) {
							if(!CalA_Tik[i].Read(br,version)) {
                                MessageBox.Show("メモリ不足です。計算領域を読み込めません。",
                                    "ENE",
                                    MessageBoxButtons.OK);
                                //ガーベジコレクション
								GC.Collect();
								CalC_Tik=0;
								// The area count is cleared, then the throw is swallowed by the
								// empty catch. The caller only sees false, and the reader is still
								// closed in finally.
								throw new OutOfMemoryException();
							}
						}
						isOK=true;
					}
                }
				catch {
				}
				finally {
					//ファイルクローズ
					br.Close();
				}
			}
			return isOK;
		}

		/// <summary>
		/// 要素に持たせた接続する線分の数info
		/// </summary>
		public void ChkLPInfo(int sw) {
			// sw selects which lines count: 1 takes flag 1; 2 takes flags 0 and 1; 3 takes flag 3;
			// 6 takes flag 4; 7 takes flags 0 and 4; 8 takes flags 1, 2 and 4. Any other sw takes
			// every line whose pen number is not negative.
			int i=0;
			CLineZokusei ltmp;

			//測点要素の持つ接続線の数を初期化（0を記憶）
			for(i=0;i<Sokuten.GetMaxCount();i++) Sokuten.GetZokusei(i).SetLineCnt(0);

			//線分要素ごとに
			for(i=0;i<Line.GetMaxCount();i++){
				ltmp=Line.GetZokusei(i);
				// A line with a negative pen number is never registered, whatever sw is.
				if(ltmp.GetPenNo() >= 0){
					if(sw==1){
						if(1!=ltmp.GetFlag() )
						continue;
					}
					else if(sw==2){
						if(ltmp.GetFlag()!=0 && 1!=ltmp.GetFlag())
						continue;
					}
					else if(sw==3){
						if(3!=ltmp.GetFlag() )
						continue;
					}
					else if(sw==6){
						if(4!=ltmp.GetFlag() )
						continue;
					}
					else if(sw==7){
						if(ltmp.GetFlag()!=0 && 4!=ltmp.GetFlag())
						continue;
					}
					else if(sw==8){
						if(1!=ltmp.GetFlag() && 2!=ltmp.GetFlag() && 4!=ltmp.GetFlag())
						continue;
					}
					//i:線分要素のポインタ
					//測点要素のPnoStから接続線i番というようにセットしていく
					Sokuten.GetZokusei(ltmp.GetPnoSt()).SetLineNo(i);
					Sokuten.GetZokusei(ltmp.GetPnoEd( )).SetLineNo(i);
				}
			}
		}

		/// <summary>
		/// 地形比高編集フォームのデータを保存
		/// </summary>
		/// <returns>false：保存NG</returns>
		public bool TikSave() {
			//ウインドウすべてについて調査
			foreach(System.Windows.Forms.Form frm in this.MdiChildren) {
				//地形比高編集のフォーム？
				if(frm is TikFrm) {
					//データが存在しないなら即終了
					if( ((TikFrm)frm).DataFlag==false) 	return true;
					//保存NGならfalse
					if(((TikFrm)frm).TikSave()==false) return false;
					//フラグをfalse
					((TikFrm)frm).DataFlag=false;
					// Only the first TikFrm child found is examined. With no such child, or one
					// whose DataFlag is false, the method returns true without saving.
					return true;
				}
			}
			return true;
		}

        private void Menu_IniCheck()
        {
            //アクティブフォームが閉じられて、他にフォームが残っていないなら
            if (this.ActiveMdiChild == null)
            {   //ファイルメニュー系は残す
                // With no active MDI child, the window-level commands are hidden, but the file
                // commands stay.
                this.toolStripSeparatorAll.Visible = false;
                this.すべて保存ZToolStripMenuItem.Visible = false;
                this.すべて保存ZToolStripButton.Visible = false;
                this.すべて閉じるKToolStripMenuItem.Visible = false;
                this.ウィンドウWToolStripMenuItem.Visible = false;
            }
            else
            {   //メインメニュー表示
                this.toolStripSeparatorAll.Visible = true;
                this.すべて保存ZToolStripMenuItem.Visible = true;
                this.すべて保存ZToolStripButton.Visible = true;
                this.すべて閉じるKToolStripMenuItem.Visible = true;
                this.ウィンドウWToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// 各メインメニューの使用可否
        /// </summary>
        public void MainMenuProtect()
        {
            //ライセンスがない場合
            if(ProtectValues.venvtype == 0)
            {
                /*保存は機能させない*/
                this.すべて保存ZToolStripMenuItem.Enabled = false;
                // When venvtype is 0, both the menu item and the toolbar button for saving
                // everything are disabled. Any other value enables them.
                this.すべて保存ZToolStripButton.Enabled = false;
            }
            else
            {
                this.すべて保存ZToolStripMenuItem.Enabled = true;
                this.すべて保存ZToolStripButton.Enabled = true;
            }
        }

		/// <summary>
		/// メッセージ作成
		/// </summary>
		/// <param name="frm">操作に使っている</param>
		/// <param name="dsw">処理内容</param>
		public void StatusMessage(System.Windows.Forms.Form frm,int dsw) {
			
			//メイン処理
			if(dsw==0) {
				// Each dsw code maps to one fixed status text; several codes share a text, such as
				// 15 and 16, or 44, 45, 157 and 158.
				s_panel1.Text="Ctrl+左ｸﾘｯｸで地形/水深/補助線の高さを表示します";
			}
			//拡大
			else if(dsw==10){
				s_panel1.Text="拡大";
			}
			//縮小
			else if(dsw==20){
				s_panel1.Text="縮小";
			}
			//領域拡大
			else if(dsw==11){
				s_panel1.Text="領域拡大";
			}
			//領域縮小
			else if(dsw==21){
				s_panel1.Text="領域縮小";
			}
			//移動
			else if(dsw==15 || dsw==16){
				s_panel1.Text="移動－ドラッグして移動";
			}
			//回転中心
			else if(dsw==30){
				s_panel1.Text="回転－回転の中心となる測点要素を指定";
			}
			//回転
			else if(dsw==31){
				s_panel1.Text="回転－回転後の水平ラインを指定";
			}
			//計測
			else if(dsw==32){
				s_panel1.Text="計測－計測距離の始点を指定";
			}
			//終点
			else if(dsw==33){
				s_panel1.Text="計測－計測距離の終点を指定";
			}
			//枠
			else if(dsw==100){
				s_panel1.Text="枠配置－枠中心を指定";
			}
			//計算領域設定
			else if(dsw==80 || dsw==82){
				s_panel1.Text="計算領域－ドラッグして領域指定（決定：右クリック）";
			}
			//計算領域修正
			else if(dsw==84){
				s_panel1.Text="計算領域－修正する領域を指定";
			}
			//計算領域削除
			else if(dsw==85){
				s_panel1.Text="計算領域－削除する領域を指定";
			}
			//水深設定
			else if(dsw==40){
				s_panel1.Text="水深線設定－線分要素を指定（決定：右クリック）";
			}
			//水深解除
			else if(dsw==41){
				s_panel1.Text="水深線解除－水深線要素を指定";
			}
			//水深領域解除
			else if(dsw==42){
				s_panel1.Text="水深線領域解除－領域を設定";
			}
			//地形設定
			else if(dsw==50){
				s_panel1.Text="地形線設定－線分要素の基準端点側を指定";
			}
			//線地形決定
			else if(dsw==53){
				s_panel1.Text="地形線有効/無効設定－連続線分の始点を指定";
			}
			//線地形終端
			else if(dsw==58){
				s_panel1.Text="地形線有効/無効設定－連続線分の終点を指定";
			}
			//線一地形
			else if(dsw==54){
				s_panel1.Text="地形線地盤高設定－連続線分の始点を指定";
			}
			//線一終点
			else if(dsw==55){
				s_panel1.Text="地形線地盤高設定－連続線分の終点を指定";
			}
			//地形解除
			else if(dsw==51){
				s_panel1.Text="地形線解除－地形線要素を指定";
			}
			//線地形解除
			else if(dsw==56){
				s_panel1.Text="地形線解除－連続線分の始点を指定";
			}
			//線本終点
			else if(dsw==57){
				s_panel1.Text="地形線解除－連続線分の終点を指定";
			}
			//地形領域解除
			else if(dsw==52){
				s_panel1.Text="地形線領域解除－領域を設定";
			}
			//補助線設定
			else if(dsw==133){
				s_panel1.Text="補助線設定－線分要素の基準端点側を指定";
			}
			//線補助始
			else if(dsw==129){
				s_panel1.Text="補助線設定－連続線分の始点を指定";
			}
			//線補助終
			else if(dsw==130){
				s_panel1.Text="補助線設定－連続線分の終点を指定";
			}
			//補助線解除
			else if(dsw==131){
				s_panel1.Text="補助線解除－補助線要素を指定";
			}
			//線補助解除始点
			else if(dsw==134){
				s_panel1.Text="補助線解除－連続線分の始点を指定";
			}
			//線補助解除終点
			else if(dsw==135){
				s_panel1.Text="補助線解除－連続線分の終点を指定";
			}
			//補助線領域解除
			else if(dsw==132){
				s_panel1.Text="補助線領域解除－領域を設定";
			}
			//算出点配置
			else if(dsw==140){
				s_panel1.Text="算出点追加";
			}
			//算出点マウス
			else if(dsw==141){
				s_panel1.Text="算出点マウス編集－算出点を指定";
			}
			//算出点位置
			else if(dsw==142){
				s_panel1.Text="算出点マウス編集－位置を指定（決定：右クリック）";
			}
			else if(dsw==143){
				s_panel1.Text="算出点座標編集－算出点を指定";
			}
			//算出点解除
			else if(dsw==144){
				s_panel1.Text="算出点削除－算出点を指定";
			}
			//一定水深
			else if(dsw==70){
				s_panel1.Text="一定水深線設定－線分要素を指定";
			}
			else if(dsw==71){
				s_panel1.Text="一定水深線解除－一定水深線要素を指定";
			}
			else if(dsw==72){
				s_panel1.Text="一定水深線領域解除－領域を設定";
			}
			//地形認識
			else if(dsw==60){
				s_panel1.Text="地形認識－陸地側から地形線を指定";
			}
			//地形解除
			else if(dsw==90){
				s_panel1.Text="地形解除－地形ブロック基準点を指定";
			}
			//陸域線確認
			else if(dsw==150){
				s_panel1.Text="陸域線確認－地形ブロック基準点を指定";
			}
			//一定水深
			else if(dsw==75){
				s_panel1.Text="一定水深認識－一定水深ブロック内を指定";
			}
			//水深ﾌﾞﾛｯｸ
			else if(dsw==76){
				s_panel1.Text="一定水深編集－一定水深ブロック基準点を指定";
			}
			//水深解除ﾌﾞﾛｯｸ
			else if(dsw==77){
				s_panel1.Text="一定水深解除－一定水深ブロック基準点を指定";
			}
			//反射率編集_地形線
			else if(dsw==205) {
				s_panel1.Text="反射率編集（地形線）－線分要素を指定";
			}
			//線地形決定_地形線
			else if(dsw==330){
				s_panel1.Text="反射率連続編集（地形線）－連続線分の始点を指定";
			}
			//線地形終端_地形線
			else if(dsw==331){
				s_panel1.Text="反射率連続編集（地形線）－連続線分の終点を指定";
			}
			//反射率編集_a線境界
			else if(dsw==335) {
				s_panel1.Text="反射率編集（領域(1)の線境界）－線分要素を指定";
			}
			//線地形決定_a線境界
			else if(dsw==336){
				s_panel1.Text="反射率連続編集（領域(1)の線境界）－連続線分の始点を指定";
			}
			//線地形終端_a線境界
			else if(dsw==337){
				s_panel1.Text="反射率連続編集（領域(1)の線境界）－連続線分の終点を指定";
			}
			//透過率編集_a線境界
			else if(dsw==345){
				s_panel1.Text="透過率編集（線境界）－線分要素を指定";
			}
			//線地形決定_a線境界
			else if(dsw==346){
				s_panel1.Text="透過率連続編集（線境界）－連続線分の始点を指定";
			}
			//線地形終端_a線境界
			else if(dsw==347){
				s_panel1.Text="透過率連続編集（線境界）－連続線分の終点を指定";
			}
			//点追加
			else if(dsw==1){
				s_panel1.Text="点追加";
			}
			//線追加
			else if(dsw==200 || dsw==155){
				s_panel1.Text="線追加－開始点を指定";
			}
			else if(dsw==201){
				s_panel1.Text="線追加－終了点を指定";
			}
			else if(dsw==156){
				s_panel1.Text="線追加－終了点を指定（Shiftキーで水平/垂直方向に制限）";
			}
			//交点追加
			else if(dsw==315){
				s_panel1.Text="交点追加－交点計算する２線分を指定";
			}
			//伸縮点
			else if(dsw==380){
				s_panel1.Text="伸縮点－方向基準線となる線分要素の基準端点側を指定";
			}
			//垂直点
			else if(dsw==381){
				s_panel1.Text="垂直点－基準線となる線分要素を指定";
			}
			else if(dsw==382){
				s_panel1.Text="垂直点－垂直に下ろす測点要素を指定";
			}
			//角度・距離
			else if(dsw==383){
				s_panel1.Text="角度・距離－方向基準線となる線分要素の基準端点側を指定";
			}
			//結線
			else if(dsw==2){
				s_panel1.Text="結線－始点選択";
			}
			else if(dsw==3){
				s_panel1.Text="結線－終点選択";
			}
			//分割線
			else if(dsw==300){
				s_panel1.Text="線分割－線分要素を指定";
			}
			else if(dsw==301){
				s_panel1.Text="線分割－端点となる測点要素を指定";
			}
			//線合成
			else if(dsw==310){
				s_panel1.Text="線合成－線分要素１を指定";
			}
			else if(dsw==311){
				s_panel1.Text="線合成－線分要素２を指定";
			}
			//測点移動
			else if(dsw==320){
				s_panel1.Text="端点変更－線分要素の端点を指定";
			}
			else if(dsw==321){
				s_panel1.Text="端点変更－変更先の測点要素を指定";
			}
			//線削除
			else if(dsw==44 || dsw==45 || dsw==157 || dsw==158){
				s_panel1.Text="線分削除－要素選択、ドラッグして領域指定（決定：右クリック）";
			}
			//線分領域削除
			else if(dsw==48){
				s_panel1.Text="線分領域削除－領域を設定";
			}
			//編集
			else if(dsw==101){
				s_panel1.Text="点座標編集－測点要素を指定";
			}
			//点マウス
			else if(dsw==102){
				s_panel1.Text="点ﾏｳｽ編集－測点要素を指定";
			}
			//点位置
			else if(dsw==103){
				s_panel1.Text="点ﾏｳｽ編集－測点位置を指定（決定：右クリック）";
			}
			//点移動
			else if(dsw==350){
				s_panel1.Text="点移動－方向基準線となる線分要素を指定";
			}
			//点移動終点
			else if(dsw==351){
				s_panel1.Text="点移動－測点要素を指定（決定：右クリック）";
			}
			//点削除
			else if(dsw==5 || dsw==6){
				s_panel1.Text="測点削除－要素選択、ドラッグして領域指定（決定：右クリック）";
			}
			//測点領域削除
			else if(dsw==49){
				s_panel1.Text="測点領域削除－領域を設定";
			}
			//磁北配
			else if(dsw==109){
				s_panel1.Text="磁北配置－配置基準点を指定";
			}
			//入射配置
			else if(dsw==110){
				s_panel1.Text="入射情報配置－配置基準点を指定";
			}
			//文字配置
			else if(dsw==65){
				s_panel1.Text="文字配置－配置基準点を指定";
			}
			//文字編集
			else if(dsw==66){
				s_panel1.Text="文字編集－文字を指定";
			}
			else if(dsw==67){
				s_panel1.Text="文字編集－配置基準点を指定（決定：右クリック）";
			}
			//文字消去
			else if(dsw==68){
				s_panel1.Text="文字消去－文字を指定";
			}
			//不透過
			else if(dsw==145){
				s_panel1.Text="不透過境界設定/解除－造波境界上の不透過中心を指定";
			}
			//線境界設定
			else if(dsw==147){
				s_panel1.Text="線境界設定/解除－格子線を指定";
			}
			//スロープ
			else if(dsw==170){
				s_panel1.Text="スロープ設定－陸側終端の水深基準点を指定";
			}
			//スロープ領域
			else if(dsw==171){
				s_panel1.Text="スロープ設定－領域(四角形)を設定";
			}
			//マップ全部
			else if(dsw==120 || dsw==111 || dsw==112 || dsw==125){
				s_panel1.Text="デジタルマップ全記入－配置基準点を計算領域毎に指定";
			}
			//マップ記入/消去
			else if(dsw==104 || dsw ==118 || dsw==126){
				s_panel1.Text="デジタルマップ記入/消去－位置を指定";
			}
			//マップ領域削除
			else if(dsw==113 || dsw ==119 || dsw==127){
				s_panel1.Text="デジタルマップ領域削除－領域を設定";
			}
			//ベクトル
			else if(dsw ==115){
				s_panel1.Text="ベクトル全記入－配置基準点を計算領域毎に指定";
			}
			//ベクトル
			else if(dsw ==116){
				s_panel1.Text="ベクトル記入/消去－位置を指定";
			}
			//ベクトル領域削除
			else if(dsw ==117){
				s_panel1.Text="ベクトル領域削除－領域を設定";
			}
			//砕波地図全
			else if(dsw ==160){
				s_panel1.Text="砕波位置全記入－配置基準点を計算領域毎に指定";
			}
			//contour
			else if(dsw==105){
				s_panel1.Text="コンター挿入－挿入位置を指定";
			}
			else if(dsw==106){
				s_panel1.Text="コンター数値記入－記入位置を指定";
			}
			else if(dsw==107){
				s_panel1.Text="コンター連続線削除－コンターを指定";
			}
			else if(dsw==108){
				s_panel1.Text="コンター領域削除－領域を設定";
			}
			//諸元配置開始
			else if(dsw==17){
				s_panel1.Text="諸元作図位置設定－算出点を指定";
			}
			else if(dsw==18){
				s_panel1.Text="諸元作図位置設定－枠左下を指定";
			}
			else if(dsw==19){
				s_panel1.Text="諸元作図位置解除－算出点を指定";
			}
			else if(dsw==25){
				s_panel1.Text="諸元作図位置設定－枠左下を指定";
			}
			//その他
			else {
				// Codes without a branch show the same text as code 0.
				s_panel1.Text="Ctrl+左ｸﾘｯｸで地形/水深/補助線の高さを表示します";
			}

			// Cursor choice is separate from the text. Only 10 and 20 (zoom), 15 and 16 get a
			// cursor loaded from an embedded resource, and every other code resets frm to the
			// default cursor.
			System.Reflection.Assembly myAssembly=System.Reflection.Assembly.GetExecutingAssembly();
			if(dsw==0){
				frm.Cursor=Cursors.Default;
			}
			else if(dsw==10 || dsw==20){
				// The resource name must match the embedded resource exactly, including the
				// Ene_Win.Resources prefix.
				frm.Cursor=new Cursor(myAssembly.GetManifestResourceStream("Ene_Win.Resources.cursor1.cur"));
			}
			else if(dsw==15){
				frm.Cursor=new Cursor(myAssembly.GetManifestResourceStream("Ene_Win.Resources.panopen.cur"));
			}
			else if(dsw==16){
				frm.Cursor=new Cursor(myAssembly.GetManifestResourceStream("Ene_Win.Resources.pangrab.cur"));
			}
			else {
				frm.Cursor=Cursors.Default;
			}
		}
	}
}
