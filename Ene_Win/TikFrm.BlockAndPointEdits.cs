/*
 * Handles position-based edits on the drawing. It traces chains of lines and sets or clears their
 * shape and flag, sets or clears flag 4 on connected lines, and finds the stretch of lines around
 * a Block entry. It also adds, edits and deletes BlkSam entries, enters and toggles LALine
 * segments, manages Sansyutu points, and has two helpers that draw start and end markers. Lines
 * and points live in MainFrm collections reached through MdiParent and refer to each other by
 * number. Several methods walk from line to line across points joined to exactly two lines,
 * marking the visited lines in Sels_Lno. Form state shared between calls includes Sel_Lno,
 * Line_se, Disp_Sw[0] as the current mode and DataFlag, which most edits set; tikei_set3 and
 * tikei_del2 expect Sel_Lno and Line_se to be filled by an earlier step, and senA_tuika_s and
 * sansyutu_hensyu_ms each precede their partner method.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ene_Win
{
	public partial class TikFrm : Form
	{
		/*****************/
		/* 堤敵（盛り） */
		/*****************/
		public void tikei_set3(double mx, double my)
		{
			// Finishes a chain begun earlier: Sel_Lno and Line_se[0] must already hold the first
			// line and its start point, and the clicked line ends the chain that then receives the
			// shape, flag and optional heights chosen in the Hojyo dialog.
			if (this.Sels_Lno == null) return;

			int no;
			// Modes 58 and 55 pick with Sel_Line_Sw option 2 and other modes with option 4; the
			// same split chooses flag 1 or 3 below.
			if (Disp_Sw[0] == 58 || Disp_Sw[0] == 55)
			{
				no = ((MainFrm)this.MdiParent).Line.Sel_Line_Sw(mx, my, 2);
			}
			else
			{
				no = ((MainFrm)this.MdiParent).Line.Sel_Line_Sw(mx, my, 4);
			}
			if (no < 0) return;

			CLineZokusei LZ;
			CPointD pnt, pnt1;

			int n;
			int wpn = 2;
			// wlno collects the chain's line numbers and wpno2 its point numbers in walk order, so
			// wpno2[k] and wpno2[k+1] are the ends of wlno[k]; wpn counts points and n2 counts
			// lines added after Sel_Lno.
			int[] wlno = new int[((MainFrm)MdiParent).Line.GetCount()];
			wlno[0] = Sel_Lno;
			int[] wpno2 = new int[((MainFrm)MdiParent).Sokuten.GetCount()+1];
			int n2 = 0;

			// The walk starts from whichever end of Sel_Lno is not Line_se[0].
			wpno2[0] = Line_se[0];
			if (((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt() == wpno2[0])
			{
				wpno2[1] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
			}
			else
			{
				wpno2[1] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
			}

			if (no != Sel_Lno)
			{
				int wno2 = Sel_Lno;
				int wpno3 = wpno2[1];
				// Each step crosses a point joined to exactly two lines and takes the line not
				// just left; a branch or dead end stops the walk short of the clicked line, and
				// the last point reached becomes the end.
				do
				{
					// 結線数が２以上は異常
					if (((MainFrm)MdiParent).Sokuten.GetZokusei(wpno3).GetLineCnt() != 2) break;
					// 結線図形取得
					if (((MainFrm)MdiParent).Sokuten.GetZokusei(wpno3).GetLineNo(0) == wno2)
					{
						wno2 = ((MainFrm)MdiParent).Sokuten.GetZokusei(wpno3).GetLineNo(1);
					}
					else
					{
						wno2 = ((MainFrm)MdiParent).Sokuten.GetZokusei(wpno3).GetLineNo(0);
					}
					// Reaching Sel_Lno again means the points form a ring without the clicked
					// line, so the method returns before the dialog, leaving Sel_Lno, Line_se and
					// the mode as they were.
					if (wno2 == Sel_Lno) { wlno = null; wpno2 = null; return; }
					wlno[n2 + 1] = wno2;
					n2++;
					if (((MainFrm)MdiParent).Line.GetZokusei(wno2).GetPnoSt() == wpno3)
					{
						wpno3 = ((MainFrm)MdiParent).Line.GetZokusei(wno2).GetPnoEd();
					}
					else
					{
						wpno3 = ((MainFrm)MdiParent).Line.GetZokusei(wno2).GetPnoSt();
					}
					wpno2[n2 + 1] = wpno3;
					wpn++;
				} while (wno2 != no);
				for (n = 0; n <= n2; n++)
				{
					Sels_Lno[wlno[n]] = 1;
				}
			}
			// When the clicked line is Sel_Lno itself, wpn stays 2 and the end is the far end of
			// Sel_Lno.
			Line_se[1] = wpno2[wpn - 1];

			// Refreshing first shows the highlighted chain and its end markers while the dialog is
			// open.
			pictureBox1.Refresh();
			Hojyo hj = new Hojyo();
			hj.Owner = this;

			if (hj.ShowDialog() == DialogResult.OK)
			{
				// Only shape 0 writes heights: h1 goes to the start point, h2 to the end point,
				// and interior points get values interpolated by distance.
				if (hj.rdoLineShape0.Checked == true)
				{
					double h1, h2, th;
					double[] length;
					h1 = Convert.ToDouble(hj.txtH1.Text);
					h2 = Convert.ToDouble(hj.txtH2.Text);
					((MainFrm)this.MdiParent).Sokuten.GetZokusei(this.Line_se[0]).SetH(h1);
					((MainFrm)this.MdiParent).Sokuten.GetZokusei(this.Line_se[1]).SetH(h2);

					// length[k] is the cumulative distance from wpno2[0] to wpno2[k+1], so
					// length[wpn - 2] is the whole chain length.
					length = new double[wpn];
					pnt = ((MainFrm)MdiParent).Sokuten.GetZokusei(wpno2[0]).GetPoint();
					pnt1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(wpno2[1]).GetPoint();
					length[0] = Math.Sqrt(Math.Pow(pnt.x - pnt1.x, 2) + Math.Pow(pnt.y - pnt1.y, 2));
					
					pnt = pnt1;
					for (n = 1; n < wpn - 1; n++)
					{
						pnt1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(wpno2[n+1]).GetPoint();
						length[n] = length[n-1] + Math.Sqrt(Math.Pow(pnt.x - pnt1.x, 2) + Math.Pow(pnt.y - pnt1.y, 2));
						pnt = pnt1;
					}
					// Only interior points wpno2[1] to wpno2[wpn - 2] are set. Example: segments
					// of 3 and 1 with h1 = 1 and h2 = 5 give lengths 3 and 4, so the middle point
					// gets 1 + 4 / 4 * 3 = 4.
					for (n = 0; n < wpn - 2; n++)
					{
						// Heights within 0.0001 of each other count as equal, and every interior
						// point takes h1.
						if (Math.Abs(h2 - h1) > 0.0001)
						{
							th = h1 + (h2 - h1) / length[wpn - 2] * length[n];
						}
						else
						{
							th = h1;
						}
						((MainFrm)MdiParent).Sokuten.GetZokusei(wpno2[n+1]).SetH(th);
					}
					length = null;
				}

				// Every line of the chain, Sel_Lno included, gets the same shape and flag.
				for (n = 0; n <= n2; n++)
				{
					LZ = ((MainFrm)MdiParent).Line.GetZokusei(wlno[n]);
					if (hj.rdoLineShape1.Checked == true)
					{
						LZ.SetLineShape(1);
					}
					else if (hj.rdoLineShape2.Checked == true)
					{
						LZ.SetLineShape(2);
					}
					else
					{
						LZ.SetLineShape(0);
					}
					if (Disp_Sw[0] == 58 || Disp_Sw[0] == 55)
					{
						LZ.SetFlag(1);
					}
					else
					{
						LZ.SetFlag(3);
					}
				}

				this.DataFlag = true;
			}

			wlno = null;
			wpno2 = null;

			// Runs after both OK and Cancel: the selection is cleared and the mode moves on, 58 to
			// 53, 55 to 54 and any other mode to 129.
			Sel_Lno = -1;
			Line_se[0] = Line_se[1] = -1;
			for (n=0;n<this.Sels_Lcnt;n++) Sels_Lno[n] = 0;
			if (Disp_Sw[0] == 58)
			{
				Disp_Sw[0] = 53;
			}
			else if (Disp_Sw[0] == 55)
			{
				Disp_Sw[0] = 54;
			}
			else
			{
				Disp_Sw[0] = 129;
			}
			((MainFrm)MdiParent).StatusMessage(this,Disp_Sw[0]);
			pictureBox1.Refresh();

			hj.Dispose();
		}

		/*********************/
		/* 堤敵（堤敵削除１） */
		/*********************/
		public void tikei_del1(double mx, double my)
		{
			int no;
			// Resets a single picked line to shape 0 and flag 0; mode 51 picks with option 3 and
			// other modes with option 5.
			if (this.Disp_Sw[0] == 51)
			{
				no = ((MainFrm)this.MdiParent).Line.Sel_Line_Sw(mx, my, 3);
			}
			else
			{
				no = ((MainFrm)this.MdiParent).Line.Sel_Line_Sw(mx, my, 5);
			}
			if (no < 0) return;
			((MainFrm)MdiParent).Line.GetZokusei(no).SetLineShape(0);
			((MainFrm)MdiParent).Line.GetZokusei(no).SetFlag(0);
			DataFlag = true;
			this.pictureBox1.Refresh();
		}

		/*********************/
		/* 堤敵（堤敵削除２） */
		/*********************/
		public void tikei_del2(double mx, double my)
		{
			int no, line;
			int[] wlno;
			int wpn;
            int n;

			// Like tikei_set3, this finishes a chain begun earlier, but the walk starts from
			// Line_se[1] and a confirmed prompt resets the chain's shape and flag to 0.
			if (this.Sels_Lno == null) return;

			if (this.Disp_Sw[0] == 135)
			{
				no = ((MainFrm)this.MdiParent).Line.Sel_Line_Sw(mx, my, 5);
			}
			else
			{
				no = ((MainFrm)this.MdiParent).Line.Sel_Line_Sw(mx, my, 3);
			}
			if (no < 0) return;

			// Here wpn counts lines, with Sel_Lno in wlno[0].
			wpn = 1;
			wlno = new int[((MainFrm)this.MdiParent).Line.GetCount()];
			wlno[0] = Sel_Lno;

			if (no != Sel_Lno)
			{
				line = Sel_Lno;
				int wpno = Line_se[1];
				// The clicked line is stored before the loop ends, so it is included; a point with
				// other than two lines stops the walk early, and the lines gathered so far are
				// still used.
				for (; ;)
				{
					// 結線数が２以上は異常
		            if (((MainFrm)this.MdiParent).Sokuten.GetZokusei(wpno).GetLineCnt() != 2) break;
		            // 結線図形取得
		            if (((MainFrm) this.MdiParent).Sokuten.GetZokusei(wpno).GetLineNo(0) == line)
			            line = ((MainFrm) this.MdiParent).Sokuten.GetZokusei(wpno).GetLineNo(1);
		            else
			            line = ((MainFrm) this.MdiParent).Sokuten.GetZokusei(wpno).GetLineNo(0);
		            // Coming back to Sel_Lno means a ring, and the method returns with no prompt
		            // and the selection state unchanged.
		            if (line == this.Sel_Lno) { wlno = null; return; }
		            wlno[wpn] = line;
		            wpn++;

		            if (line == no) break;

		            if (((MainFrm) this.MdiParent).Line.GetZokusei(line).GetPnoSt() == wpno)
			            wpno = ((MainFrm) this.MdiParent).Line.GetZokusei(line).GetPnoEd();
		            else
			            wpno = ((MainFrm) this.MdiParent).Line.GetZokusei(line).GetPnoSt();
				}
				for (n = 0; n < wpn; n++) this.Sels_Lno[wlno[n]] = 1;
			}

			this.Sel_Pno = -1;
			pictureBox1.Refresh();
			if (DialogResult.Yes == MessageBox.Show("選択したデータを解除します。",
				"解除",System.Windows.Forms.MessageBoxButtons.YesNo))
			{
				for (n = 0; n < wpn; n++)
				{
					((MainFrm)MdiParent).Line.GetZokusei(wlno[n]).SetLineShape(0);
					((MainFrm)MdiParent).Line.GetZokusei(wlno[n]).SetFlag(0);
				}
				DataFlag = true;
				// ChkLPInfo receives 3 in mode 135 and 1 otherwise.
				if (Disp_Sw[0] == 135)
				{
					((MainFrm)MdiParent).ChkLPInfo(3);
				}
				else
				{
					((MainFrm)MdiParent).ChkLPInfo(1);
				}
			}
			wlno = null;

			// Cleanup runs whether or not the user confirmed; mode 135 moves to 134 and any other
			// mode to 56.
			this.Sel_Lno = -1;
			this.Line_se[0] = this.Line_se[1] = -1;
			for (n = 0; n < this.Sels_Lcnt; n++) this.Sels_Lno[n] = 0;
			if (this.Disp_Sw[0] == 135)
			{
				this.Disp_Sw[0] = 134;
			}
			else
			{
				this.Disp_Sw[0] = 56;
			}
			((MainFrm) this.MdiParent).StatusMessage(this,this.Disp_Sw[0]);
			pictureBox1.Refresh();
		}

		/*********************/
		/* 護岸（護岸設定）  */
		/*********************/
		public void sam_set(double mx, double my)
		{
		    int no, line;
		    int cnt;
		    Boolean bFlag;

		    // Mode 70 picks with option 6 and sets flag 4 on the picked line and every line
		    // reachable through points joined to exactly two lines; other modes pick with option
		    // 7, clear the flag to 0 and then call ChkLPInfo(6).
		    if (this.Disp_Sw[0] == 70)
		    {
			    no = ((MainFrm) this.MdiParent).Line.Sel_Line_Sw(mx, my, 6);
		    }
		    else
		    {
			    no = ((MainFrm) this.MdiParent).Line.Sel_Line_Sw(mx, my, 7);
		    }
		    if (no < 0) return;
		    CLineZokusei lz = ((MainFrm) this.MdiParent).Line.GetZokusei(no);
		    if (this.Disp_Sw[0] == 70)
		    {
			    lz.SetFlag(4);
		    }
		    else
		    {
			    lz.SetFlag(0);
		    }

		    bFlag = false;
		    // Pass 0 walks out from the line's start point and pass 1 from its end point.
		    for (cnt = 0; cnt < 2; cnt++)
		    {
			    if (cnt == 0)
			    {
				    line = ((MainFrm) this.MdiParent).Line.GetZokusei(no).GetPnoSt();
			    }
			    else
			    {
				    line = ((MainFrm) this.MdiParent).Line.GetZokusei(no).GetPnoEd();
			    }
			    int wno2 = no;
			    while (true)
			    {
				    // 結線数が２以上は異常
		            if (((MainFrm) this.MdiParent).Sokuten.GetZokusei(line).GetLineCnt() != 2) break;
		            // 結線図形取得
		            if (((MainFrm) this.MdiParent).Sokuten.GetZokusei(line).GetLineNo(0) == wno2)
		            {
			            wno2 = ((MainFrm) this.MdiParent).Sokuten.GetZokusei(line).GetLineNo(1);
		            }
		            else
		            {
			            wno2 = ((MainFrm) this.MdiParent).Sokuten.GetZokusei(line).GetLineNo(0);
		            }
		            // Returning to the picked line means a closed ring that this pass has already
		            // covered, so bFlag also skips the second pass.
		            if (wno2 == no)
		            {
			            bFlag = true;
			            break;
		            }
		            lz = ((MainFrm) this.MdiParent).Line.GetZokusei(wno2);
		            if (this.Disp_Sw[0] == 70)
		            {
			            lz.SetFlag(4);
		            }
		            else
		            {
			            lz.SetFlag(0);
		            }
		            if (((MainFrm) this.MdiParent).Line.GetZokusei(wno2).GetPnoSt() == line)
		            {
			            line = ((MainFrm) this.MdiParent).Line.GetZokusei(wno2).GetPnoEd();
		            }
		            else
		            {
			            line = ((MainFrm) this.MdiParent).Line.GetZokusei(wno2).GetPnoSt();
		            }
				}
			    if (bFlag == true) break;
		    }

		    if (this.Disp_Sw[0] != 70)
		    {
			    ((MainFrm) this.MdiParent).ChkLPInfo(6);
		    }

		    DataFlag = true;
		    pictureBox1.Refresh();
		}

		/***************************/
		/* ブロック確認（杭ピッチ）*/
		/***************************/
		public void block_kakunin_k(double mx, double my)
		{
			CPointD pnt, pnt1, bpnt;

			// The line nearest the block's own point is the seed, and the points where the walk
			// stops in each direction become the block's start and end points.
			Sel_Bno = ((MainFrm)this.MdiParent).Block.SelBlock(mx, my);
			if (Sel_Bno < 0) return;            // ブロックが選択できなかった
			bpnt = ((MainFrm)this.MdiParent).Block.GetZokusei(Sel_Bno).GetPoint(); // ブロック図形の指定位置の座標取得

			int L_no;
			L_no = ((MainFrm)this.MdiParent).Line.Sel_Line_Sw(bpnt.x, bpnt.y, 3);// 指定位置に近い図形の番号を取得
			// When no line is near the block point, or there is no selection array, Sel_Bno is
			// reset so no block stays selected.
			if (L_no < 0) { this.Sel_Bno = -1; return; }
			if (this.Sels_Lno == null) { this.Sel_Bno = -1; return; }
			for (int n = 0; n < this.Sels_Lcnt; n++)
				this.Sels_Lno[n] = 0;

			pnt = ((MainFrm)this.MdiParent).Line.GetZokusei(L_no).GetPointSt();
			pnt1 = ((MainFrm)this.MdiParent).Line.GetZokusei(L_no).GetPointEd();
			int wh = 0;
			// w1 is the line direction and w2 the direction from its start to the block point,
			// both shifted into 0 to 2π.
			double w1 = Math.Atan2(pnt1.y - pnt.y, pnt1.x - pnt.x);
			double w2 = Math.Atan2(bpnt.y - pnt.y, bpnt.x - pnt.x);
			if (w1 < 0.0) w1 = (2.0 * Math.PI) + w1;
			if (w2 < 0.0) w2 = (2.0 * Math.PI) + w2;
			// wh is 1 when the block point lies 0 to π counterclockwise of the line direction.
			// Example: line (0,0)-(1,0) with block (0.5,1) gives w1 = 0, w2 ≈ 1.107, difference ≈
			// -1.107, so wh = 1; block (0.5,-1) gives w2 ≈ 5.176 and wh = 0.
			if (w1 - w2 > 0.0 && (w1 - w2) > Math.PI)
			{
				wh = 1;
			}
			if (w1 - w2 <= 0.0 && (w1 - w2) >= -Math.PI)
			{
				wh = 1;
			}
			int pno1, pno2;
			// pno1 and pno2 orient the seed line so the block point lies counterclockwise of the
			// direction pno1 to pno2.
			if (wh == 1)
			{
				pno2 = ((MainFrm)this.MdiParent).Line.GetZokusei(L_no).GetPnoEd();
				pno1 = ((MainFrm)this.MdiParent).Line.GetZokusei(L_no).GetPnoSt();
			}
			else
			{
				pno2 = ((MainFrm)this.MdiParent).Line.GetZokusei(L_no).GetPnoSt();
				pno1 = ((MainFrm)this.MdiParent).Line.GetZokusei(L_no).GetPnoEd();
			}
			int getLno;

			Sels_Lno[L_no] = 1;
			int sw = -1;
			// Pass 0 walks forward from pno2 and pass 1 backward from pno1; pno3 is the point just
			// left, pno4 the point being crossed, and each line taken is marked in Sels_Lno.
			for (int cnt = 0; cnt < 2; cnt++)
			{
				int pno3, pno4;

				if (cnt == 0)
				{
					pno3 = pno1;
					pno4 = pno2;
				}
				else
				{
					pno3 = pno2;
					pno4 = pno1;
				}
				getLno = L_no;
				for (; ; )
				{
					// 結線数が１は終点
					if (((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineCnt() == 1)
					{
						break;
					}
					// 結線数が２はそのまま
					if (((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineCnt() == 2)
					{
						if (((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineNo(0) == getLno)
						{
							getLno = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineNo(1);
						}
						else
						{
							getLno = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineNo(0);
						}
					}
					// 結線数が３以上は角度により次の結線を決める
					else if (((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineCnt() > 2)
					{
						// At a branch point, each other line is scored by jcal_rad at pno4 between
						// its far end pno5 and the previous point pno3; pass 0 keeps the largest
						// score and pass 1 the smallest.
						double TK;

						if (cnt == 1)
							TK = 99999.999;
						else
							TK = -99999.999;
						int cnt2 = 0;
						for (int n = 0; n < ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineCnt(); n++)
						{
							int line = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetLineNo(n);
							if (line != getLno)
							{
								int pno5;
								if (((MainFrm)this.MdiParent).Line.GetZokusei(line).GetPnoSt() == pno4)
								{
									pno5 = ((MainFrm)this.MdiParent).Line.GetZokusei(line).GetPnoEd();
								}
								else
								{
									pno5 = ((MainFrm)this.MdiParent).Line.GetZokusei(line).GetPnoSt();
								}
								// ２点間の座標を求める
								pnt = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno5).GetPoint();
								pnt1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno3).GetPoint();
								bpnt = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetPoint();
								double w;
								w = GlobalObjects.jcal_rad(bpnt.x, bpnt.y, pnt.x, pnt.y, pnt1.x, pnt1.y);	// 角度算出
								if (cnt == 1)
								{
									if (TK > w)
									{
										TK = w;
										cnt2 = line;
									}
								}
								else
								{
									if (TK < w)
									{
										TK = w;
										cnt2 = line;
									}
								}
							}
						}
						getLno = cnt2;
					}

					Sels_Lno[getLno] = 1;

					pno3 = pno4;
					if (((MainFrm)this.MdiParent).Line.GetZokusei(getLno).GetPnoSt() == pno4)
					{
						pno4 = ((MainFrm)this.MdiParent).Line.GetZokusei(getLno).GetPnoEd();
					}
					else
					{
						pno4 = ((MainFrm)this.MdiParent).Line.GetZokusei(getLno).GetPnoSt();
					}

					// Arriving back at pno1 on the forward pass means the lines close around the
					// block, so both block points get 99999999.999 and the backward pass is
					// skipped.
					if (cnt == 0 && pno4 == pno1)
					{
						sw = 1;
						break;
					}
				}

				if (sw == 1)
				{
					((MainFrm)this.MdiParent).Block.GetZokusei(Sel_Bno).SetStPnt(new CPointD(99999999.999, 99999999.999));
					((MainFrm)this.MdiParent).Block.GetZokusei(Sel_Bno).SetEdPnt(new CPointD(99999999.999, 99999999.999));
					break;
				}

				// Otherwise the stopping point becomes the start point after pass 0 and the end
				// point after pass 1.
				if (cnt == 0)
				{
					((MainFrm)this.MdiParent).Block.GetZokusei(Sel_Bno).SetStPnt(((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetPoint());
				}
				else
				{
					((MainFrm)this.MdiParent).Block.GetZokusei(Sel_Bno).SetEdPnt(((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno4).GetPoint());
				}
			}
			this.pictureBox1.Refresh();
		}

		/***************************/
		/* 水深ブロック（追加）      */
		/***************************/
		public void blksam_tuika(double mx, double my)
		{
			// The entry is added with height 0.0 before the dialog so it is drawn during input;
			// Cancel deletes it again by the index GetCount() - 1 taken just after adding.
			Suishin sh = new Suishin();

			sh.txtH.Text = "0.0";

			((MainFrm)MdiParent).BlkSam.AddBlkSam(mx,my,Convert.ToDouble(sh.txtH.Text));
			Sel_Wno = ((MainFrm)MdiParent).BlkSam.GetCount()-1;
			pictureBox1.Refresh();

			if (sh.ShowDialog() == DialogResult.OK)
			{
				((MainFrm)MdiParent).BlkSam.GetZokusei(Sel_Wno).SetH(Convert.ToDouble(sh.txtH.Text));
				this.DataFlag = true;

			}
			else
			{
				((MainFrm)MdiParent).BlkSam.DelBlkSam(Sel_Wno);
			}
			Sel_Wno = -1;
			pictureBox1.Refresh();

			sh.Dispose();
		}

		/***************************/
		/* 水深ブロック（編集）      */
		/***************************/
		public void blksam_hensyu(double mx, double my)
		{
			Sel_Wno = ((MainFrm)MdiParent).BlkSam.SelBlkSam(mx, my);

			if (Sel_Wno < 0) return;

			pictureBox1.Refresh();

			Suishin sh = new Suishin();

			// The dialog opens with the current height to one decimal, and only OK writes a value
			// back.
			sh.txtH.Text = string.Format("{0:0.0}", ((MainFrm)MdiParent).BlkSam.GetZokusei(Sel_Wno).GetH());

			if (sh.ShowDialog() == DialogResult.OK)
			{
				((MainFrm)MdiParent).BlkSam.GetZokusei(Sel_Wno).SetH(Convert.ToDouble(sh.txtH.Text));
				this.DataFlag = true;
			}
			Sel_Wno = -1;
			pictureBox1.Refresh();

			sh.Dispose();
		}

		/***************************/
		/* 水深ブロック（解除）      */
		/***************************/
		public void blksam_kaijyo(double mx, double my)
		{
			// Removes the entry found at the position, or does nothing when none is there.
			int no = ((MainFrm)MdiParent).BlkSam.SelBlkSam(mx, my);

			if (no < 0) return;

			((MainFrm)MdiParent).BlkSam.DelBlkSam(no);
			this.DataFlag = true;
			pictureBox1.Refresh();
		}

		/***********************/
		/* 線Ａ（追加マウスＤ） */
		/***********************/
		public void senA_tuika_s(double mx, double my)
		{
			// Both coordinates go through ymarume, the start is stored in S_pnt and E_pnt, and the
			// mode advances by one for the following senA_tuika_e.
			mx = GlobalObjects.ymarume(mx, 3);
			my = GlobalObjects.ymarume(my, 3);

			S_pnt = E_pnt = new CPointD(mx, my);

			this.Disp_Sw[0]++;
			((MainFrm) this.MdiParent).StatusMessage(this, this.Disp_Sw[0]);
		}

		/***********************/
		/* 線Ａ（追加マウスＵ） */
		/***********************/
		public void senA_tuika_e(int mx, int my, double xx, double yy)
		{
			// The comparison requires Shift alone; with any other modifier also held, the end is
			// not snapped.
			if (Control.ModifierKeys == Keys.Shift)	 // シフトキーが押されたか判定
			{
				int xx1, yy1, xx2, yy2;
				int wx, wy;
				Gamen.disp_xy(S_pnt.x, S_pnt.y, out xx1, out yy1);	// 始点をスクリーン座標に変換
				wx = xx1 - mx;	if (wx < 0) wx = -wx;
				wy = yy1 - my;	if (wy < 0) wy = -wy;
				// The end is snapped along the larger screen offset. Example: start at (100,100)
				// and mouse at (130,160) give wx = 30 and wy = 60, so the end becomes (100,160), a
				// vertical segment.
				if (wx < wy)	// 終点を水平または垂直に移動した座標に修正
				{
					xx2 = xx1; yy2 = my;
				}
				else
				{
					yy2 = yy1; xx2 = mx;
				}
				Gamen.mouse_xy(xx2, yy2, out xx, out yy);	// 修正した終点をマウス座標に変換
			}

			xx = GlobalObjects.ymarume(xx, 3);
			yy = GlobalObjects.ymarume(yy, 3);

			int no = ((MainFrm)MdiParent).LALine.AddLA(this.S_pnt, new CPointD(xx, yy));
			if (no < 0)
			{
				return;
			}

			this.DataFlag = true;
			// The new end becomes the next start, so successive releases add connected segments.
			this.S_pnt = new CPointD(xx, yy);

			pictureBox1.Refresh();
		}

		/********************************/
		/* 線Ａ（ボタンＤ且つシフトキー）*/
		/********************************/
		public void senA_sakujyo(double mx, double my)
		{
			if (this.Sels_LAno == null) return;

			int no = ((MainFrm)MdiParent).LALine.SelLA(mx, my);

			if (no < 0) return;

			// Toggles the clicked LALine entry's mark between 0 and 1; the line data itself is
			// untouched.
			if (Sels_LAno[no] == 0)
			{
				Sels_LAno[no] = 1;
			}
			else
			{
				Sels_LAno[no] = 0;
			}
		}

		/******************/
		/* 算出点（追加） */
		/******************/
		public void sansyutu_tuika(double mx, double my)
		{
			mx = GlobalObjects.ymarume(mx, 3);
			my = GlobalObjects.ymarume(my, 3);

			// A point already within MouseGosa divided by the Gamen scale of the rounded position
			// blocks the add.
			int n = ((MainFrm)MdiParent).Sansyutu.GosaSansyutu(mx, my, ((MainFrm)MdiParent).Tik_Inf.MouseGosa / Gamen.GetScale());
			if (n >= 0) return;

			n = ((MainFrm)MdiParent).Sansyutu.AddSansyutu(mx, my);
			// A negative index from AddSansyutu means the list is full, and the message shows
			// GetMaxCount.
			if (n < 0)
			{
				MessageBox.Show("算出点の登録数は上限値（" + ((MainFrm)MdiParent).Sansyutu.GetMaxCount() + "）に達しています。",
								"エラー", MessageBoxButtons.OK);
				return;
			}

			((MainFrm)MdiParent).Draw_EneAll_S(n);

			DataFlag = true;
			pictureBox1.Refresh();
		}

		/********************/
		/* 算出点（編集Ｍ） */
		/********************/
		public void sansyutu_hensyu_ms(double mx, double my)
		{
			// Picks the point to move and advances the mode so that sansyutu_hensyu_md receives
			// the positions that follow.
			Sansyutu_No = ((MainFrm)MdiParent).Sansyutu.SelSansyutu(mx, my, -1);
			if (Sansyutu_No < 0) return;
			this.Disp_Sw[0]++;
			((MainFrm)MdiParent).StatusMessage(this, this.Disp_Sw[0]);
			pictureBox1.Refresh();

		}

		/********************/
		/* 算出点（編集Ｍ） */
		/********************/
		public void sansyutu_hensyu_md(double mx, double my)
		{
			// Uses Sansyutu_No from sansyutu_hensyu_ms; positions within 0.001 of an existing
			// point are ignored.
			if (((MainFrm)MdiParent).Sansyutu.GosaSansyutu(mx, my, 0.001) >= 0)
				return;

			((MainFrm)MdiParent).Sansyutu.GetZokusei(Sansyutu_No).SetPoint(new CPointD(mx, my));
			((MainFrm)MdiParent).Draw_EneAll_S(Sansyutu_No);
			DataFlag = true;
			pictureBox1.Refresh();
		}

		/********************/
		/* 算出点（編集）   */
		/********************/
		public void sansyutu_hensyu(double mx, double my)
		{
			Sansyutu_No = ((MainFrm)MdiParent).Sansyutu.SelSansyutu(mx, my, -1);
			if (Sansyutu_No < 0) return;

			pictureBox1.Refresh();

			CPointD pnt = ((MainFrm)MdiParent).Sansyutu.GetZokusei(Sansyutu_No).GetPoint();

			Ten_Tuika tt = new Ten_Tuika();

			// Coordinates are shown to three decimals and written back only on OK when no point
			// lies within 0.001 of the entered position.
			tt.txtX.Text = string.Format("{0:0.000}", pnt.x);
			tt.txtY.Text = string.Format("{0:0.000}", pnt.y);
			tt.btnOk.Text = "OK";
			tt.btnCancel.Text = "キャンセル";
			tt.Text = "算出点座標編集";

			if (tt.ShowDialog() == DialogResult.OK)
			{
				mx = Convert.ToDouble(tt.txtX.Text);
				my = Convert.ToDouble(tt.txtY.Text);

				if (((MainFrm)MdiParent).Sansyutu.GosaSansyutu(mx, my, 0.001) < 0)
				{
					((MainFrm)MdiParent).Sansyutu.GetZokusei(Sansyutu_No).SetPoint(new CPointD(mx, my));
					((MainFrm)MdiParent).Draw_EneAll_S(Sansyutu_No);
					DataFlag = true;
				}
			}
			Sansyutu_No = -1;
			pictureBox1.Refresh();
			tt.Dispose();
		}

		/********************/
		/* 算出点（削除）   */
		/********************/
		public void sansyutu_del(double mx, double my)
		{
			int no = ((MainFrm)MdiParent).Sansyutu.SelSansyutu(mx, my, -1);
			if (no < 0) return;
			((MainFrm)MdiParent).Sansyutu.DelSansyutu(no);
			((MainFrm)MdiParent).Draw_EneAll_S(no);
			DataFlag = true;
			pictureBox1.Refresh();
		}


		/*********************/
		/* 始点終点表示（共通）*/
		/*********************/
		private void line_muki(Graphics g, int cntx, int cnty, int[] lno)
		{
			// lno holds two point numbers, with "＋" drawn at lno[0] and "－" at lno[1]. cntx and
			// cnty offset screen coordinates into the visible panel, so only markers inside it are
			// drawn, each raised 14 pixels, the font height.
			if (lno[0] < 0 || lno[1] < 0) return;

			Font font = new Font("ＭＳ ゴシック", 14, GraphicsUnit.Pixel);

			CPointD pnt1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(lno[1]).GetPoint();
			CPointD pnt2 = ((MainFrm)MdiParent).Sokuten.GetZokusei(lno[0]).GetPoint();
			int xx1, yy1, xx2, yy2;

			Gamen.disp_xy(pnt1.x, pnt1.y, out xx1, out yy1);
			Gamen.disp_xy(pnt2.x, pnt2.y, out xx2, out yy2);
			if (xx2 >= cntx && xx2 <= cntx + picpanel.Width && yy2 >= cnty && yy2 <= cnty + picpanel.Height)
			{
				g.DrawString("＋", font, Brushes.Yellow, xx2 - cntx, yy2 - cnty - 14, StringFormat.GenericTypographic);
			}
			if (xx1 >= cntx && xx1 <= cntx + picpanel.Width && yy1 >= cnty && yy1 <= cnty + picpanel.Height)
			{
				g.DrawString("－", font, Brushes.Yellow, xx1 - cntx, yy1 - cnty - 14, StringFormat.GenericTypographic);
			}

			font.Dispose();
		}

		/***********************/
		/* 始点終点表示（共通）*/
		/***********************/
		private void point_se(Graphics g, int cntx, int cnty)
		{
			CPointD pnt;
			int xx, yy;

			// Line_se[0] gets a lime dot and Line_se[1] a magenta dot, each 4 pixels wide and
			// centred on the point; negative entries and points outside the panel are skipped.
			for (int i = 0; i < 2; i++)
			{
				if (this.Line_se[i] >= 0)
				{
					pnt = ((MainFrm)MdiParent).Sokuten.GetZokusei(this.Line_se[i]).GetPoint();
					Gamen.disp_xy(pnt.x, pnt.y, out xx, out yy);
					if (xx >= cntx && xx <= cntx + picpanel.Width && yy >= cnty && yy <= cnty + picpanel.Height)
					{
						if (i == 0)
							g.FillEllipse(Brushes.Lime, xx - cntx - 2, yy - cnty - 2, 4, 4);
						else
							g.FillEllipse(Brushes.Magenta, xx - cntx - 2, yy - cnty - 2, 4, 4);
					}
				}
			}
		}
	}
}
