/*
 * Imports a DXF drawing into the Sokuten node store and the Line store. DxfEncoding picks the text
 * encoding from the header version. DxfRead2 then reads the file in passes: layer names from the
 * LAYER table go into a C2DdxfDlg, which supplies origin, scale, H and per-layer LYh and LYflag
 * values; ret_LineCnt gives a count that sizes the arrays; and in the ENTITIES section, LINE,
 * LWPOLYLINE, POLYLINE with VERTEX and SEQEND, and ARC become points in xl, yl and hk and segments
 * in csen, esen and onaji. Points are then matched to existing or new nodes through taiou, each
 * segment with distinct end nodes becomes a line, and overlapping lines are deleted. Each return
 * path after the dialog is created calls DelData and Dispose on it, and the abort paths return
 * false, most after a message box.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ene_Win
{
	public partial class MainFrm : Form
	{
		//☆☆ データ入力画面 ☆☆

		//☆ Designer周辺の独自コードはここに記述する
		
		/////////////////////////////
		// ★ＤＸＦファイルの読み込み

		// The file is first read as Shift_JIS only to find the version. Version numbers of
		// 1021 or above switch the later passes to UTF-8. A file that cannot be read or parsed
		// throws to the caller.
		private Encoding DxfEncoding(string filename)
		{
			Encoding e1;
			StreamReader sr1;
			string s1;
			int k;

			// e1 is the result unless a version of 1021 or more is found, so a file with no HEADER
			// section or no $ACADVER entry keeps Shift_JIS.
			e1 = Encoding.GetEncoding("Shift_JIS");
			using(sr1 = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS")))	{
				s1 = sr1.ReadLine();
				// The file is read as alternating lines of group code and value. A code line
				// that is not an integer makes Convert.ToInt32 throw, and the caller's catch
				// reports the file as unreadable.
				while(sr1.Peek() >= 0)	{
					k = Convert.ToInt32(s1);
					// Group code 2 carries a section name and only a HEADER section is scanned;
					// for any other code-2 value the next code line is read so s1 again holds a
					// group code.
					if(k == 2)	{
						s1 = sr1.ReadLine();
						if(String.Compare(s1, 0, "HEADER", 0, 6) == 0)	{
							// Inside HEADER, pairs are read until a code 0 ends the section, and a
							// code 9 pair names a header variable.
							while(true)	{
								s1 = sr1.ReadLine();
								k = Convert.ToInt32(s1);
								s1 = sr1.ReadLine();
								if(k == 0) break;
								if(k == 9 && String.Compare(s1, 0, "$ACADVER", 0, 8) == 0)	{
									// The two reads take the group code line after $ACADVER and
									// then its value; Substring(2) drops the first two characters,
									// so "AC1021" gives 1021 and UTF-8, while "AC1018" gives 1018
									// and keeps Shift_JIS.
									s1 = sr1.ReadLine();
									s1 = sr1.ReadLine();
									k = Convert.ToInt32(s1.Substring(2));
									if(k >= 1021)	{
										e1 = Encoding.UTF8;
									}
									break;
								}
							}
							// Once HEADER has been scanned, whether or not a version was found,
							// the outer loop stops and the rest of the file is not read.
							break;
						}
						s1 = sr1.ReadLine();
					}
					else	{
						s1 = sr1.ReadLine();
						s1 = sr1.ReadLine();
					}
				}
			}
			return e1;
		}

		/// <summary>
		/// Returns true after the entities have been added as nodes and lines; every abort returns
		/// false.
		/// </summary>
		public bool DxfRead2(string filename)
		{
			// fileは呼出し元でFileExistsで存在チェック済み

			Encoding e1;
			StreamReader sr1;
			string s1;
			bool ts;
			int i, j, k, vw;
			int sc, pos;
			int l1;
			int c1, c2;
			int fls, fls2;
			double sx, sy, ex, ey, mxs, ox, oy;
			int[] csen;
			int[] esen;
			int[] onaji;
			int[] taiou;
			double dix;
			double[] xl;
			double[] yl;
			double[] hk;
			int kaisu;
			int[] dcnt;
			int[] del_flag;
			int[] lineIdx;
			int LNCnt, uCnt, LNMax;
			int nextKaisu;
			int old_Drcn;
			double thn, hen, sitaS, kakudo, arc_x, arc_y, arc_stp, hankei;
			double qx, qy;
			int Drcn, oDrcn;		// ドラッグフラグ
			int skipVertex;
			int sno, lno;
			int bulge_off_flag;
			int bulge_line_start;
			int bulge_line_last = 0;
			
			try	{
				e1 = DxfEncoding(filename);
			}
			catch	{
				MessageBox.Show("DXFファイルを開けません。", "DXF", MessageBoxButtons.OK);
				return false;
			}

			//
			// レイヤ情報入出力用フォームオープン
			//

			C2DdxfDlg f1 = new C2DdxfDlg();
			// A LAYER table without a code 70 entry count leaves both at 0, and the file is then
			// rejected by the LYcnt check below.
			f1.LYmax = 0;
			f1.LYcnt = 0;

			//レイヤ数取得
			try	{
				using(sr1 = new StreamReader(filename, e1))	{
					s1 = sr1.ReadLine();
					while(sr1.Peek() >= 0)	{
						k = Convert.ToInt32(s1);
						if(k == 2)	{
							s1 = sr1.ReadLine();
							// Only the first code-2 value starting with LAYER is handled; the
							// outer loop ends after it.
							if(String.Compare(s1, 0, "LAYER", 0, 5) == 0)	{
								while(true)	{
									s1 = sr1.ReadLine();
									k = Convert.ToInt32(s1);
									s1 = sr1.ReadLine();
									if(k == 0)	{
										break;
									}
									// Code 70 of the table gives the number of entries; LYmax is
									// set from it and NewData is called before any name is stored
									// in LYname.
									if(k == 70)	{
										f1.LYmax = Convert.ToInt32(s1);
										f1.NewData();
										break;
									}
								}
								if(f1.LYmax < 1) break;

								while(true)	{
									s1 = sr1.ReadLine();
									k = Convert.ToInt32(s1);
									s1 = sr1.ReadLine();
									if(k == 0)	{
										// A code 0 that is not LAYER ends the list, so fewer names
										// than LYmax can be stored.
										if(String.Compare(s1, 0, "LAYER", 0, 5) != 0) break;
										// Pairs are skipped up to the entry's code 2, which holds
										// its name; running out of lines throws and the catch
										// reports the file as unreadable.
										while(true)	{
											s1 = sr1.ReadLine();
											if(s1 == null) throw new EndOfStreamException();
											k = Convert.ToInt32(s1);
											s1 = sr1.ReadLine();
											if(k == 2) break;
										}
										f1.LYname[f1.LYcnt] = s1.Trim();
										f1.LYcnt++;
										// Stopping at LYmax keeps the stored names within the
										// count given by code 70.
										if(f1.LYcnt >= f1.LYmax) break;
									}
								}
								break;
							}
							s1 = sr1.ReadLine();
						}
						else	{
							s1 = sr1.ReadLine();
							s1 = sr1.ReadLine();
						}
					}
				}
			}
			catch	{
				MessageBox.Show("DXFファイルを開けません。", "DXF", MessageBoxButtons.OK);
				f1.DelData();
				f1.Dispose();
				return false;
			}
			// LYcnt 0 also covers a file with no LAYER table at all.
			if(f1.LYcnt == 0)	{
				MessageBox.Show("レイヤデータがありません。読み込みを中止します。", "DXF", MessageBoxButtons.OK);
				f1.DelData();
				f1.Dispose();
				return false;
			}

			//
			// 出力レイヤデータ設定
			//

			f1.txtOrgX.Text = "0.000";		//原点
			f1.txtOrgY.Text = "0.000";
			f1.txtScale.Text = "1";		//スケール係数
			f1.txtH.Text = "0.0";		//H(入力単位:mm)

			// Origin, H and scale are read only on OK; cancel frees the dialog data and returns
			// false.
			if(f1.ShowDialog() == DialogResult.OK)    {
				ox = Convert.ToDouble(f1.txtOrgX.Text);		//原点
				oy = Convert.ToDouble(f1.txtOrgY.Text);
				dix = Convert.ToDouble(f1.txtH.Text);		//H(入力単位:mm)
				mxs = GlobalObjects.conv_stod(f1.txtScale.Text);
			}
			else	{
				f1.DelData();
				f1.Dispose();
				return false;
			}
			this.Cursor = Cursors.WaitCursor;

			//
			// 線数取得
			//

			l1 = ret_LineCnt(filename, mxs);	//線数取得
			// Zero means there are no lines and gets a message; a negative count aborts without
			// one.
			if(l1 <= 0)	{
				if(l1 == 0)	{
					MessageBox.Show("線データがありません。読み込みを中止します。", "DXF", MessageBoxButtons.OK);
				}
				f1.DelData();
				f1.Dispose();
				this.Cursor = Cursors.Default;
				return false;
			}

			//
			// 線配列割り当て
			//

			try	{
				// Segment arrays get l1 + 2 slots and point arrays l1 * 2 + 5, two points per
				// segment plus spare.
				csen = new int[l1 + 2];
				esen = new int[l1 + 2];
				onaji = new int[l1 + 2];
				xl = new double[l1 * 2 + 5];
				yl = new double[l1 * 2 + 5];
				hk = new double[l1 * 2 + 5];
			} catch	{

				MessageBox.Show("メモリ不足です。データ数を少なくしてください。", "エラー", MessageBoxButtons.OK);
				f1.DelData();
				f1.Dispose();
				this.Cursor = Cursors.Default;
				onaji = null;
				esen = null;
				csen = null;
				hk = null;
				yl = null;
				xl = null;
				GC.Collect();
				return false;
			}
			// onaji 0 and hk 0 are the values left for entities whose layer lookup gives fls below
			// 0.
			for(j=0; j<(l1 + 2); j++) onaji[j] = 0;
			for(j=0; j<(l1 * 2 + 5); j++) hk[j] = 0;

			//
			// 座標値データLOAD
			//

			ts = false;
			sc = pos = 0;
			vw = 0;
			LNCnt = 0;
			bulge_off_flag = 0;
			thn = 0;
			bulge_line_start = bulge_line_last = 0;
			fls = -1;
			try	{
				using(sr1 = new StreamReader(filename, e1))	{
					s1 = sr1.ReadLine();
					while(sr1.Peek() >= 0)	{
						k = Convert.ToInt32(s1);
						// Before ENTITIES, each value and the following code are read, and only a
						// code-2 value starting with ENTITIES switches ts.
						if(!ts)	{
							s1 = sr1.ReadLine();
							if(k == 2)	{
								if(String.Compare(s1, 0, "ENTITIES", 0, 8) == 0)	{
									ts = true;
								}
							}
							s1 = sr1.ReadLine();
						}
						else	{
							if(k == 0)	{
								vw = 0;
								s1 = sr1.ReadLine();
								if(String.Compare(s1, 0, "ENDSEC", 0, 6) == 0) break;
								if(String.Compare(s1, 0, "LINE", 0, 4) == 0)	{
									fls = -1;
									sx = sy = qx = qy = 0;
									// LINE pairs are read until code 21, the end point's y; codes
									// from 8 to 21 other than 8, 10, 20 and 11 are ignored, and
									// the value of 21 stays in s1 and is parsed after the loop.
									while(true)	{
										s1 = sr1.ReadLine();
										if(s1 == null) throw new EndOfStreamException();
										k = Convert.ToInt32(s1);
										s1 = sr1.ReadLine();
										if(k >= 8 && k <= 21)	{
											if(k == 8)	{
												fls = f1.GetNo(s1.Trim());
											}
											else	if(k == 10)	{
												sx = Convert.ToDouble(s1);
												// Each coordinate is scaled by mxs, passed through
												// GlobalObjects.ymarume with 3, then shifted by the
												// origin; x 12.5 with mxs 2 and ox 100 gives 100 +
												// ymarume(25, 3).
												sx = ox + GlobalObjects.ymarume(sx * mxs, 3);
											}
											else	if(k == 20)	{
												sy = Convert.ToDouble(s1);
												sy = oy + GlobalObjects.ymarume(sy * mxs, 3);
											}
											else	if(k == 11)	{
												qx = Convert.ToDouble(s1);
												qx = ox + GlobalObjects.ymarume(qx * mxs, 3);
											}
											else if(k == 21)	{
												break;
											}
										}
									}
									qy = Convert.ToDouble(s1);
									qy = oy + GlobalObjects.ymarume(qy * mxs, 3);

									// A LINE adds two points and one segment whose csen and esen
									// are those point indices; height and flag come from the layer
									// only when it was found.
									xl[sc] = sx;
									yl[sc] = sy;
									xl[sc + 1] = qx;
									yl[sc + 1] = qy;
									if(fls >= 0) {
										hk[sc] = hk[sc + 1] = f1.LYh[fls];
									}
									csen[pos] = sc;
									esen[pos] = sc + 1;
									if(fls >= 0) {
										onaji[pos] = f1.LYflag[fls];
									}
									sc += 2;
									pos++;
								}

								// ポリラインの追加
								else if(String.Compare(s1, 0, "LWPOLYLINE", 0, 10) == 0)	{
									// Per-polyline state: LNCnt 0 means the first vertex is still
									// to come, thn holds the bulge for the segment from the
									// previous vertex, and bulge_off_flag marks bit 1 of code 70.
									i = 0;
									uCnt = 0;
									LNCnt = 0;
									bulge_off_flag = 0;
									thn = 0;
									fls = -1;
									bulge_line_start = bulge_line_last = sc;
									sx = sy = ex = ey = 0;
									while(true)	{
										s1 = sr1.ReadLine();
										k = Convert.ToInt32(s1);
										// The code 0 that ends the polyline stays in s1 with vw 1,
										// so the main loop handles it as the next entity.
										if(k == 0)	{		// ポリライン終了
											vw = 1;
											break;
										}
										s1 = sr1.ReadLine();
										if(k == 8)	{
											fls = f1.GetNo(s1.Trim());
										}
										else if(k == 90)	{
											uCnt = Convert.ToInt32(s1);
											// With fewer than two vertices the loop stops at once,
											// and the main loop's else branch skips the remaining
											// pairs until the next code 0.
											if(uCnt < 2) break;
										}
										else	if(k == 70)	{
											if((Convert.ToInt32(s1) & 1) == 1) bulge_off_flag = 1;
										}
										else if(k == 10)	{
											// The x value is kept until its y arrives, because the
											// vertex is stored only on code 20.
											if(LNCnt == 0)	{
												sx = Convert.ToDouble(s1);
												sx = ox + GlobalObjects.ymarume(sx * mxs, 3);
											}
											else	{
												ex = Convert.ToDouble(s1);
												ex = ox + GlobalObjects.ymarume(ex * mxs, 3);
											}
										}
										else if(k == 20)	{
											if(LNCnt == 0)	{
												sy = Convert.ToDouble(s1);
												sy = oy + GlobalObjects.ymarume(sy * mxs, 3);
												// bulge_line_last remembers the first vertex for the
												// closing segment, and only when code 70 came before
												// that vertex.
												if(bulge_off_flag == 1) {
													bulge_line_last = sc;		// 最後の点
												}
												xl[sc] = sx;
												yl[sc] = sy;
												bulge_line_start = sc;
												if(fls >= 0) {
													hk[sc] = f1.LYh[fls];
												}
												sc++;
												LNCnt = 1;
											}
											else	{
												ey = Convert.ToDouble(s1);
												ey = oy + GlobalObjects.ymarume(ey * mxs, 3);
												// Each later vertex is stored, then arc_bunkatu gets
												// the previous and this vertex index, the layer flag
												// (otherwise onaji[pos]) and thn, and may add points
												// and segments through ref sc and ref pos. thn is
												// reset afterwards, so a vertex without code 42
												// gives 0 for its segment.
												xl[sc] = ex;
												yl[sc] = ey;
												nextKaisu = sc;
												// The new point takes the height of the point just
												// before it.
												hk[sc] = hk[sc - 1];
												sc++;

												old_Drcn = onaji[pos];
												if(fls >= 0) {
													old_Drcn = f1.LYflag[fls];
												}
												arc_bunkatu(bulge_line_start, nextKaisu, old_Drcn, 
															thn,
															xl, yl, hk, ref sc, csen, esen, onaji, ref pos);
												bulge_line_start = nextKaisu;
												thn = 0;
											}
											i++;
										}
										else	if(k == 42)	{
											thn = Convert.ToDouble(s1);
											// Code 42 after a vertex is the bulge for the segment
											// that starts there; once i reaches uCnt reading
											// stops, and the main loop then reads the next code
											// line.
											if(i >= uCnt) break;
										}
									}
									// A closed polyline gets one more call from the last vertex
									// back to the first, with the last vertex's bulge and the flag
									// of the latest segment.
									if(bulge_off_flag == 1) {
										arc_bunkatu(bulge_line_start, bulge_line_last, onaji[pos - 1], thn, 
												xl, yl, hk, ref sc, csen, esen, onaji, ref pos);
									}
								}

								// ARCデータ処理
								else if(String.Compare(s1, 0, "ARC", 0, 3) == 0)	{
									// ARC reads center 10/20 and radius 40, each scaled and offset
									// but not passed through ymarume, and start angle 50 in
									// degrees; the loop ends at 51 with the end angle left in s1.
									fls = -1;
									arc_x = arc_y = 0;  // 中心点 
									hankei = sitaS = kakudo = 0;
									while(true)	{
										s1 = sr1.ReadLine();
										k = Convert.ToInt32(s1);
										s1 = sr1.ReadLine();
										if(k == 8)	{
											fls = f1.GetNo(s1.Trim());
										}
										else if(k == 10)	{
											arc_x = Convert.ToDouble(s1);
											arc_x = ox + (arc_x * mxs);
										}
										else if(k == 20)	{
											arc_y = Convert.ToDouble(s1);
											arc_y = oy + (arc_y * mxs);
										}
										else if(k == 40)	{
											hankei = Convert.ToDouble(s1);
											hankei *= mxs;
										}
										else if(k == 50)	{
											sitaS = Convert.ToDouble(s1);
										}
										else if(k == 51)	{
											break;
										}
									}
									kakudo = Convert.ToDouble(s1);
									// An end angle below the start is raised by 360 so the sweep
									// is positive: 300 to 30 becomes 300 to 390, a sweep of 90
									// degrees.
									if(sitaS > kakudo) kakudo = kakudo + 360;
									// d1 is the arc length; arcs longer than 10 get ceil(d1 / 10)
									// chords, shorter ones get 2. Radius 100 over 90 degrees gives
									// d1 ≈ 157.08 and 16 chords of 5.625 degrees; radius 5 over 90
									// degrees gives d1 ≈ 7.85 and 2 chords of 45 degrees.
									double d1 = hankei * (kakudo - sitaS) * Math.PI / 180;
									if(d1 > 10)
									{
										kaisu = (int)Math.Ceiling(d1 * 0.1);
									}
									else
									{
										kaisu = 2;
									}
									arc_stp = (kakudo - sitaS) / kaisu;
									sx = arc_x + (hankei * Math.Cos(sitaS * Math.PI / 180));
									sx = GlobalObjects.ymarume(sx, 3);
									sy = arc_y + (hankei * Math.Sin(sitaS * Math.PI / 180));
									sy = GlobalObjects.ymarume(sy, 3);
									// The start point is stored first, and each chord then adds
									// one point and one segment joining it to the previous point.
									xl[sc] = sx;
									yl[sc] = sy;
									if(fls >= 0) {
										hk[sc] = f1.LYh[fls];
									}				
									sc++;
									if(fls >=0 ) {
										fls2 = f1.LYflag[fls];
									}
									else	{
										fls2 = onaji[pos];
									}
									for(i = 0; i < kaisu ; i++)	{
										// The last point is computed from the end angle itself
										// rather than from the summed steps.
										if(i == kaisu - 1) {
											ex = arc_x + (hankei * Math.Cos(kakudo * Math.PI / 180));
											ey = arc_y + (hankei * Math.Sin(kakudo * Math.PI / 180));
										}	else	{
											ex = arc_x + (hankei * Math.Cos((sitaS + (arc_stp * (i + 1))) * Math.PI / 180));
											ey = arc_y + (hankei * Math.Sin((sitaS + (arc_stp * (i + 1))) * Math.PI / 180));
										}
										ex = GlobalObjects.ymarume(ex, 3);
										ey = GlobalObjects.ymarume(ey, 3);
										xl[sc] = ex;
										yl[sc] = ey;
										// All arc points copy the start point's height.
										hk[sc] = hk[sc - 1];
										sc++;
										csen[pos] = sc - 2;
										esen[pos] = sc - 1;
										onaji[pos] = fls2;
										pos++;
										sx = ex;
										sy = ey;
									}
								}

								// SEQ終了
								else if(String.Compare(s1, 0, "SEQEND", 0, 6) == 0)	{
									// SEQEND closes a POLYLINE the same way as a closed
									// LWPOLYLINE, using the state left by its VERTEX entities.
									if(bulge_off_flag == 1) {
										arc_bunkatu(bulge_line_start, bulge_line_last, onaji[pos - 1], thn, 
												xl, yl, hk, ref sc, csen, esen, onaji, ref pos);
									}
								}

								// ポリライン追加
								else if(String.Compare(s1, 0, "POLYLINE", 0, 8) == 0)	{
									// The POLYLINE header resets the vertex state and stops
									// reading at code 70, so its layer is taken only if code 8
									// comes before 70; the VERTEX entities that follow use this
									// fls.
									LNCnt = bulge_off_flag = 0;
									thn = 0;
									fls = -1;
									while(true)	{
										s1 = sr1.ReadLine();
										k = Convert.ToInt32(s1);
										if(k == 0)	{
											vw = 1;		// 次のデータ読込みスキップ
											break;
										}
										s1 = sr1.ReadLine();
										if(k == 8)	{
											fls = f1.GetNo(s1.Trim());
										}
										else	if(k == 70)	{
											if((Convert.ToInt32(s1) & 1) == 1) bulge_off_flag = 1;
											break;
										}
									}
								}
								else if(String.Compare(s1, 0, "VERTEX", 0, 6) == 0)	{
									// Each VERTEX is read up to its closing code 0, which stays in
									// s1.
									vw = 1;				// 次のデータ読込みスキップ
									skipVertex = 0;
									ex = ey = 0;
									hen = 0;
									while(true)	{
										s1 = sr1.ReadLine();
										k = Convert.ToInt32(s1);
										if(k == 0)	{
											// A vertex with bit 16 of code 70 set adds no point.
											if(skipVertex != 0) break;
											if(LNCnt == 0)	{
												if(bulge_off_flag == 1)	{
													bulge_line_last = sc;
												}
												xl[sc] = ex;
												yl[sc] = ey;
												bulge_line_start = sc;
												if(fls >= 0)	{
													hk[sc] = f1.LYh[fls];
												}
												sc++;
												LNCnt = 1;
											}
											else	{
												xl[sc] = ex;
												yl[sc] = ey;
												nextKaisu = sc;
												hk[sc] = hk[sc - 1];
												sc++;
												old_Drcn = onaji[pos];
												if(fls >= 0)	{
													old_Drcn = f1.LYflag[fls];
												}
												arc_bunkatu(bulge_line_start, nextKaisu, old_Drcn, thn,
															xl, yl, hk, ref sc, csen, esen, onaji, ref pos);
												bulge_line_start = nextKaisu;
												// The bulge read on a later vertex waits in hen for
												// the segment that starts at it, while the first
												// vertex's bulge goes straight into thn; a vertex
												// without code 42 sets thn to 0.
												thn = hen;
											}
											break;
										}
										s1 = sr1.ReadLine();
										if(k == 70)	{
											if((Convert.ToInt32(s1) & 16) == 16)	{
												skipVertex = 1;
											}
										}
										else if(k == 10)	{
											ex = Convert.ToDouble(s1);
											ex = ox + GlobalObjects.ymarume(ex * mxs, 3);
										}
										else	if(k == 20)	{
											ey = Convert.ToDouble(s1);
											ey = oy + GlobalObjects.ymarume(ey * mxs , 3);
										}
										else if(k == 42)	{
											if(LNCnt == 0)	{
												thn = Convert.ToDouble(s1);
											}
											else	{
												hen = Convert.ToDouble(s1);
											}
										}
									}
								}
								
								// Handlers that did not leave a group code in s1 get the next code
								// line here.
								if(vw == 0)	{
									s1 = sr1.ReadLine();
								}
								
							}
							else	{
								s1 = sr1.ReadLine();
								s1 = sr1.ReadLine();
							}
							// Reading stops once the segment count reaches l1 or the point count
							// reaches the array length; this is checked only between entities and
							// pairs.
							if(pos >= l1 || sc >= l1 * 2 + 5) break;
						}
					}
				}
			}
			catch	{
				MessageBox.Show("DXFファイルを開けません。", "DXF", MessageBoxButtons.OK);
				f1.DelData();
				f1.Dispose();
				this.Cursor = Cursors.Default;
				onaji = null;
				esen = null;
				csen = null;
				hk = null;
				yl = null;
				xl = null;
				GC.Collect();
				return false;
			}


			// フォームの後始末（情報変数を解放する）
			f1.DelData();
			f1.Dispose();

			// 点をソート
			dcnt = new int[sc];
			// dcnt starts as the point indices in order and is reordered by sort_xxyy using xl;
			// nodes are then built in that order.
			for(j=0; j<sc; j++) dcnt[j] = j;

			taiou = new int[sc];
			for(i=0; i<sc; i++)	{
				// Heights become H minus the layer value, so H 10 with LYh 2.5 gives 7.5; points
				// without a found layer get H itself.
				hk[i] = dix - hk[i];
			}

			GlobalObjects.sort_xxyy(xl, dcnt, sc);

			// 点数を水増し
			LNMax = Sokuten.GetCount() + sc + 5;
			// del_flag must hold every existing node plus one per point, since each new node is
			// inserted into it; the extra 5 are spare, and GetMaxCount sets a lower bound.
			if(LNMax < Sokuten.GetMaxCount()) LNMax = Sokuten.GetMaxCount();

			// 節点のソート順インデックス
			del_flag = new int[LNMax];
			for(i=0; i<LNMax; i++) del_flag[i] = i;
			Sokuten.SortXY(del_flag);

			// 点（節点）要素を作っていく
			sno = -1;
			c1 = 0;
			c2 = 0;
			for(i=0; i<sc; i++)	{
				j = dcnt[i];

				// SameSokuten looks the point up in the node order held by del_flag; -1 means no
				// node is at that position, and c2 is where the new node is inserted. c1 carries
				// over between calls.
				LNCnt = Sokuten.SameSokuten(ref c1, out c2, xl[j], yl[j], del_flag);
				if(LNCnt == -1)	{		// 同じ位置にない場合は節点要素を追加する
					LNCnt = Sokuten.Add3Sokuten(sno+1, xl[j], yl[j], hk[j], 0);
					sno = LNCnt;

					// 節点DX配列挿入
					for(k=Sokuten.GetCount()-1; k>c2; k--) del_flag[k] = del_flag[k-1];
					del_flag[c2] = LNCnt;
				}
				// taiou maps each point index to its node, so points at the same position from
				// different entities end up on one node.
				taiou[j] = LNCnt;		// 対応表
			}

			del_flag = null;
			dcnt = null;
			hk = null;
			yl = null;
			xl = null;

			// 線データの作成
			lno = -1;
			for(k=0; k<pos; k++)	{
				c1 = taiou[csen[k]];
				c2 = taiou[esen[k]];
				// Segments whose two ends fall on one node are dropped, and dix is reused as the
				// start node's height for the line.
				if(c1 != c2)	{
					CPointD p1 = Sokuten.GetZokusei(c1).GetPoint();		// 始
					CPointD p2 = Sokuten.GetZokusei(c2).GetPoint();		// 終
					dix = Sokuten.GetZokusei(c1).GetH();

					Drcn = 0;
					oDrcn = onaji[k];
					// onaji 3 becomes Drcn 2 with oDrcn 1; any other value is passed as oDrcn with
					// Drcn 0.
					if(onaji[k] == 3)	{
						Drcn = 2;
						oDrcn = 1;
					}
					// Add2Line returns the number it used, and the next line takes that number
					// plus one.
					lno = Line.Add2Line(lno + 1, p1.x, p1.y, p2.x, p2.y,
						1, Drcn, dix, oDrcn,
						c1, c2);
				}
			}
			taiou = null;
			onaji = null;
			esen = null;
			csen = null;

			// 同じ場所重なり線削除のためのソート
			LNMax = Line.GetMaxCount();
			// lineIdx covers every slot up to Line.GetMaxCount, and SameDelLine works on the order
			// that SortSE leaves in it.
			lineIdx = new int[LNMax];
			for(i=0; i<LNMax; i++) lineIdx[i] = i;
			Line.SortSE(lineIdx);

			// 同じ場所重なり線削除
			Line.SameDelLine(lineIdx);
			lineIdx = null;
			GC.Collect();

			this.Cursor = Cursors.Default;
			return true;
		}
	}
}
