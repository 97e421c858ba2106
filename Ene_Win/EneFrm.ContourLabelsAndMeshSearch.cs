/*
 * Builds contour polylines for one level from a triangulated grid and appends them to ContGroup,
 * saves and restores which contour segments carry labels (ContHgtPos) or are hidden (ContDelPos),
 * flags meshes on a regular lattice for one calculation kind, finds the area and mesh under a
 * point, and counts boundary lines meeting at each grid node. The shared state is the form's
 * per-area tables: DigitalMap, CalArea, ContGroup and the two position lists. The *_Set methods
 * write flags from ContGroup points into the lists, and the *_Cal methods read the lists back onto
 * ContGroup, matching by Z, polyline order within that Z and point index.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Ene_Win
{
	/// <summary>
	/// 等値線作画用コンポーネントクラスの宣言部クラス
	/// </summary>
	public partial class EneFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 指定された高度の等値線を計算
		/// </summary>
		/// <param name="fkdh">高度の場合:0,距離の場合:1,地面距離の場合:2</param>
		/// <param name="areano">計算エリア番号</param>
		/// <param name="hk">指定高度</param>
		/// <returns>正常終了:0、異常終了:-1、メモリ不足:-2</returns>
		private int Cal_EachCont(int fkdh, int areano, double hk)
		{
			// 等値線計算
			int	i, j, k, m, n, l;
			int[] trip1, trip2, trip3, trip4, zp, pt1, pt2, ztline;
			int[,] tp;
			int[] pno = null, tlno = null;
			float[] zx, zy;
			float max, min;
			double dmax, dh1, dh2, ap;
			CPointF bf , cf;
			CContPoint cp;
			int me_sw = 0;
			int lnt, lst, sw, tlst, np;
			int hmax;

			// Works in three stages: it collects per-triangle segments where level hk is crossed,
			// turns their ends into interpolated points, then chains the segments into polylines
			// stored in ContGroup[areano] with Z = hk. ap comes from area 0's map whatever areano
			// is, and it scales the range test for fkdh 0 and 2.
			ap = DigitalMap[0].GetH0();
			// 三角形の数
			n = TriNo[areano];
			// 三角形辺の本数
			l = TriLine[areano].GetmyCount();
			// 計算可能な高度かをチェック
			if (hk < 0.0001)
				return -1;
			// 三角形配列エリアの確保
			try
			{
				// zp is indexed by triangle-edge number and holds the segment slot already stored
				// for a segment lying along that edge, -1 meaning none, so two triangles sharing
				// the edge do not both store it.
				zp = new int[l];
				for (i = 0; i < l; i++)
				{
					zp[i] = -1;
				}
				trip1 = new int[n];
				trip2 = new int[n];
				trip3 = new int[n];
				trip4 = new int[n];
				// pno/tlno hold crossing ends: a vertex number with tlno -1 for a vertex exactly
				// on the level, or the smaller and larger vertex numbers of a crossed edge. Room
				// is two per triangle, and filling it sets me_sw.
				pno = new int[n * 2];
				tlno = new int[n * 2];
			}
			catch 
			{
				// On allocation failure every array is dropped and -2 is returned.
				System.Windows.Forms.MessageBox.Show("メモリ不足です。コンター発生本数を少なくしてください。",
					"エラー", MessageBoxButtons.OK);
				tlno = null;
				pno = null;
				trip4 = null;
				trip3 = null;
				trip2 = null;
				trip1 = null;
				zp = null;
				GC.Collect();
				return -2;
			}
			lnt = 0;
			m = 0;
			//指定等値線への接続辺を抽出
			for (i = 0; i < TriNo[areano]; i++)
			{
				// 高度指定
				if (fkdh == 0 || fkdh == 1)
					l = 1;
				else
					l = 3;
				dmax = DigitalMap[areano].GetValue(TriPnt[areano][i, 0]).GetKDH(l, ap);
				min = (float)(dmax);
				max = (float)(dmax);

				for (j = 1; j < 3; j++)
				{
					dmax = DigitalMap[areano].GetValue(TriPnt[areano][i, j]).GetKDH(l, ap);
					if (min > dmax)
						min = (float)(dmax);
					else
						if (max < dmax)
						max = (float)(dmax);
				}
				if (fkdh == 0 || fkdh == 2)
				{
					dh1 = min * ap;
					dh2 = max * ap;
				}
				else
				{
					dh1 = min;
					dh2 = max;
				}
				// Triangles whose range misses hk by more than 1e-7 are skipped.
				if (hk < dh1 - 0.0000001)
					continue;
				if (hk > dh2 + 0.0000001)
					continue;
				lst = lnt;
				// 三角形の中に点がある場合の処理
				sw = 0;
				for (j = 0; j < 3; j++)
				{
					dmax = DigitalMap[areano].GetValue(TriPnt[areano][i, j]).GetKDH(fkdh, ap);
					if (Math.Abs(dmax - hk) < 0.0000001)
					{
						pno[lnt] = TriPnt[areano][i, j];
						tlno[lnt] = -1;
						lnt = lnt + 1;
						if (lnt >= n * 2)
						{
							me_sw = 1;
							break;
						}
						if (j == 0)
							sw = sw + 1;
						else if (j == 1)
							sw = sw + 2;
						else
							sw = sw + 4;
					}
				}
				if (me_sw == 1)
					break;
				// 三角形のすべての面で等値線が発生していないかチェック
				if (sw == 7)
				{
					lnt = lst;
					continue;
				}
				// 3辺すべてに等値線が発生していないかチェック
				if (sw == 0 || sw == 1 || sw == 2 || sw == 4)
				{
					// Edge j runs from vertex j to vertex (j+1)%3. With no vertex on the level all
					// three edges are tested, and with one only the opposite edge is: sw = 1
					// (vertex 0) tests only edge 1, vertex 1 to 2.
					for (j = 0; j < 3; j++)
					{
						if (sw != 0 && (sw != 4 || j != 0) && (sw != 1 || j != 1) &&
							(sw != 2 || j != 2))
							continue;
						k = j + 1;
						if (k == 3)
							k = 0;
						dh1 = DigitalMap[areano].GetValue(TriPnt[areano][i, j]).GetKDH(fkdh, ap);
						dh2 = DigitalMap[areano].GetValue(TriPnt[areano][i, k]).GetKDH(fkdh, ap);
						// The strict inequalities never count an edge whose end equals hk, because
						// that end was already recorded as a vertex hit.
						if ((dh1 > hk && dh2 < hk) || (dh1 < hk && dh2 > hk))
						{
							// Putting the smaller vertex number first makes both neighbouring
							// triangles produce the same pair for a shared edge, so ends can later
							// be matched.
							if (TriPnt[areano][i, j] < TriPnt[areano][i, k])
							{
								pno[lnt] = TriPnt[areano][i, j];
								tlno[lnt] = TriPnt[areano][i, k];
							}
							else
							{
								pno[lnt] = TriPnt[areano][i, k];
								tlno[lnt] = TriPnt[areano][i, j];
							}
							lnt = lnt + 1;
							if (lnt >= n * 2)
							{
								me_sw = 1;
								break;
							}
						}
					}
				}
				if (me_sw == 1)
					break;
				// 等値線が発生しなかった場合の処理
				if (lnt - lst <= 1)
				{
					lnt = lst;
					continue;
				}
				// 等値線の端部の三角形なら配列設定
				if (tlno[lnt - 2] < 0 && tlno[lnt - 1] < 0)
				{
					if (sw == 3) // 辺の番号で状態を判断
						j = 0;
					else if (sw == 6)
						j = 1;
					else
						j = 2;
					if (zp[TriNum[areano][i, j]] >= 0)
						continue;
					zp[TriNum[areano][i, j]] = m;
					trip1[m] = pno[lnt - 2];
					trip2[m] = tlno[lnt - 2];
					trip3[m] = pno[lnt - 1];
					trip4[m] = tlno[lnt - 1];
					m = m + 1;
					if (m >= n)   // 三角形辺配列オーバーフロー
					{
						me_sw = 1;
						break;
					}
					continue;
				}
				// 等値線の端部でない三角形の配列設定
				trip1[m] = pno[lnt - 2];
				trip2[m] = tlno[lnt - 2];
				trip3[m] = pno[lnt - 1];
				trip4[m] = tlno[lnt - 1];
				m = m + 1;
				if (m >= n)   // 三角形辺配列オーバーフロー
				{
					me_sw = 1;
					break;
				}
			}
			zp = null;
			// Finding nothing, or any overflow, returns -1 here without a message.
			if (lnt == 0 || m == 0 || me_sw == 1)
			{
				trip4 = null;
				trip3 = null;
				trip2 = null;
				trip1 = null;
				tlno = null;
				pno = null;
				GC.Collect();
				return -1;
			}
			// ①追跡用データの作成
			// ②pnoとtlnoは線分両端を示したが、指定等値線との交点を示すように変更
			GlobalObjects.sort_xy(pno, tlno, ref lnt);
			zx = new float[lnt];
			zy = new float[lnt];
			// Vertex hits take the vertex coordinates, and crossed edges are interpolated
			// linearly: dh1 = 10, dh2 = 20, hk = 12 gives t = 0.2, so x running from 0 to 50
			// yields 10.
			for (i = 0; i < lnt; i++)
			{
				if (tlno[i] < 0)
				{
					bf = DigitalMap[areano].GetValue(pno[i]).GetPoint();
					zx[i] = bf.x;
					zy[i] = bf.y;
				}
				else
				{
					bf = DigitalMap[areano].GetValue(pno[i]).GetPoint();
					dh1 = DigitalMap[areano].GetValue(pno[i]).GetKDH(fkdh, ap);
					cf = DigitalMap[areano].GetValue(tlno[i]).GetPoint();
					dh2 = DigitalMap[areano].GetValue(tlno[i]).GetKDH(fkdh, ap);
					zx[i] = bf.x + (float)((cf.x - bf.x) * (hk - dh1) / (dh2 - dh1));
					zy[i] = bf.y + (float)((cf.y - bf.y) * (hk - dh1) / (dh2 - dh1));
				}
			}
			pt1 = new int[m];
			pt2 = new int[m];
			for (i = 0; i < m; i++)
			{
				// search_point2 maps each segment end key to its index among the lnt points, so
				// segments become index pairs into zx/zy, ordered so that pt1 <= pt2.
				pt1[i] = GlobalObjects.search_point2(trip1[i], trip2[i], pno, tlno, lnt);
				pt2[i] = GlobalObjects.search_point2(trip3[i], trip4[i], pno, tlno, lnt);
				if (pt1[i] > pt2[i])
				{
					j = pt1[i];
					pt1[i] = pt2[i];
					pt2[i] = j;
				}
			}
			trip4 = null;
			trip3 = null;
			trip2 = null;
			trip1 = null;
			tlno = null;
			pno = null;
			// 追跡
			zp = new int[lnt];
			tp = new int[lnt, 32];
			for (i = 0; i < lnt; i++)
			{
				zp[i] = 0;
			}
			for (i = 0; i < m; i++)
			{
				if (zp[pt1[i]] < 32)
				{
					tp[pt1[i], zp[pt1[i]]] = i;
					zp[pt1[i]] = zp[pt1[i]] + 1;
				}
				if (zp[pt2[i]] < 32)
				{
					tp[pt2[i], zp[pt2[i]]] = i;
					zp[pt2[i]] = zp[pt2[i]] + 1;
				}
			}
			// ztline marks segments already used in a polyline, and trip1 is reused as the
			// point-index buffer for the polyline being traced.
			ztline = new int[m];
			for (i = 0; i < m; i++)
			{
				ztline[i] = 0;
			}
			trip1 = new int[2 * lnt];
			i = 0;
			// sw sets the start search phase and only moves forward: -999 starts at open ends
			// (degree 1), -888 at branch points (degree above 2), -777 at any unused segment
			// (closed loops), and -666 stops. Each phase repeats until its search finds nothing.
			sw = -999;
			l = 0;
			tlst = 0;
			np = 0;
			k = ContGroup[areano].GetmyCount();
			hmax = ContGroup[areano].GetmyMaxCount();
			// 追跡開始
			while (true)
			{
				// アウトラインの追跡
				if (sw < -990)
				{
					for (j = 0; j < m; j++)
					{
						if (ztline[j] <= 0)
						{
							if (zp[pt1[j]] == 1 || zp[pt2[j]] == 1)
							{
								sw = -1;
								tlst = j;
								if (zp[pt1[j]] == 1)
								{
									l = pt1[j];
									np = pt2[j];
								}
								else
								{
									l = pt2[j];
									np = pt1[j];
								}
								break;
							}
						}
					}
					if (sw == -1)
						sw = -999;
					else
						sw = -888;
				}
				if (sw == -888)
				{
					for (j = 0; j < m; j++)
					{
						if (ztline[j] <= 0)
						{
							if (zp[pt1[j]] > 2 || zp[pt2[j]] > 2)
							{
								sw = -1;
								tlst = j;
								if (zp[pt1[j]] > 2)
								{
									l = pt1[j];
									np = pt2[j];
								}
								else
								{
									l = pt2[j];
									np = pt1[j];
								}
								break;
							}
						}
					}
					if (sw == -1)
						sw = -888;
					else
						sw = -777;
				}
				if (sw == -777)
				{
					for (j = 0; j < m; j++)
					{
						if (ztline[j] <= 0)
						{
							if (zp[pt1[j]] > 0 || zp[pt2[j]] > 0)
							{
								sw = -1;
								tlst = j;
								if (zp[pt1[j]] > 0)
								{
									l = pt1[j];
									np = pt2[j];
								}
								else
								{
									l = pt2[j];
									np = pt1[j];
								}
								break;
							}
						}
					}
					if (sw == -1)
						sw = -777;
					else
						sw = -666;
				}
				if (sw == -666)
					break;

				// Walks from l across segment tlst to np, appending points. It stops at an end or
				// branch (degree not 2) or when the next segment is already used, as when a loop
				// returns to its start. The stop point is appended, so a closed loop repeats its
				// first point.
				while (true)
				{
					ztline[tlst] = 1;
					trip1[i] = l;
					i = i + 1;
					if (zp[np] <= 1 || zp[np] > 2)
					{
						trip1[i] = np;
						i = i + 1;
						break;
					}
					// A degree-2 point has exactly its two segments in tp, so the next one is
					// whichever is not tlst.
					if (tp[np, 0] == tlst)
						tlst = tp[np, 1];
					else
						tlst = tp[np, 0];
					if (ztline[tlst] > 0)
					{
						trip1[i] = np;
						i = i + 1;
						break;
					}
					l = np;
					if (pt1[tlst] == l)
						np = pt2[tlst];
					else
						np = pt1[tlst];
				}
				// 線群エリアの確保
				ContGroup[areano].PSetCount(k, i);
				if (!ContGroup[areano].PNewMemPoint(k))
				{
					me_sw = 1;
					break;
				}
				ContGroup[areano].PSetZ(k, hk);
				for (j = 0; j < i; j++)
				{
					// データを設定
					cp = new CContPoint();
					cp.xy = new CPointF(zx[trip1[j]], zy[trip1[j]]);
					ContGroup[areano].PSetCopy(k, j, cp);
				}
				k = k + 1;
				ContGroup[areano].SetmyCount(k);
				// 等値線群がオーバーフローしていたら拡張
				if (k >= hmax)
				{
					if (!ContGroup[areano].ExtMemPolyLine())
					{
						me_sw = 1;
						break;
					}
					hmax = ContGroup[areano].GetmyMaxCount();
				}
				i = 0;
			}
			// 確保した領域の開放
			ztline = null;
			trip1 = null;
			zy = null;
			zx = null;
			pt2 = null;
			pt1 = null;
			zp = null;
			tp = null;
			GC.Collect();
			// An overflow during tracing shows the message and returns -2, and ContGroup keeps the
			// polylines stored before it.
			if (me_sw == 1)
			{
				MessageBox.Show("メモリ不足です。コンター発生本数を少なくしてください。",
					"エラー", MessageBoxButtons.OK);
				return -2;
			}
			return 0;
		}
		#region コンター表示制御関連
		// 等値線発生位置
		// 表示
		private void Hgtpos_Cal(int zmno, int fkdh)
		{
			// Each ContHgtPos entry (Z, PlyNo, PntNo) names segment PntNo of the PlyNo-th polyline
			// within the run of consecutive polylines with that Z, and that segment's start point
			// gets StringFlag = 1.
			int k, i, j, l, m;
			double hmin;
			int no, lnt;

			for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
			{
				lnt = ContHgtPos[zmno, fkdh, k].GetCount();
				m = ContGroup[k].GetmyCount();
				if (!(lnt == 0 || m == 0))
				{
					// i walks the polylines once, and each outer pass handles the Z run starting
					// at i, with j as the ordinal inside the run. Because i never moves back, a
					// Z's entries must come in rising PlyNo order, as Hgtpos_Set writes them.
					i = 0;
					while (true)
					{
						hmin = ContGroup[k].PGetZ(i);
						j = 0;
						for (no = 0; no < lnt; no++)
						{
							if (Math.Abs(hmin - ContHgtPos[zmno, fkdh, k].GetZ(no)) > 0.0001)
								continue;
							l = ContHgtPos[zmno, fkdh, k].GetPlyNo(no);
							while (true)
							{
								if (j >= l)
									break;
								i = i + 1;
								j = j + 1;
								if (i == m)
									break;
								// 線群の高度の変更をチェック
								if (Math.Abs(hmin - ContGroup[k].PGetZ(i)) > 0.0001)
									break;
							}
							l = ContHgtPos[zmno, fkdh, k].GetPntNo(no);
							// A point index above count-2 has no following point to form a segment
							// and is skipped.
							if (l > ContGroup[k].PGetCount(i) - 2)
								continue;
							ContGroup[k].PGetContPoint(i, l).StringFlag = (sbyte)1;
						}
						// 線群の高度の変更をチェック
						while (true)
						{
							if (i >= m)
								break;
							if (Math.Abs(hmin - ContGroup[k].PGetZ(i)) >= 0.0001)
								break;
							i = i + 1;
						}
						if (i >= m)
							break;
					}
				}
			}
		}

		// 設定
		private void Hgtpos_Set(int zmno, int fkdh)
		{
			int k, i, j, l, m, n;
			double hmin;
			int no, lnt;

			// Rebuilds each area's ContHgtPos from flags, listing a segment when its start point
			// has both StringFlag and DrawFlag equal to 1.
			for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
			{
				// hmin starts far from any real Z, so the first polyline opens a run with l = 0.
				hmin = 99999999.999;
				// 線群の数は０
				n = ContGroup[k].GetmyCount();
				// An area with no polylines is skipped before DelMemPZ and keeps its old list. An
				// area with polylines but no flagged segment has its list deleted and none
				// allocated.
				if (n == 0)
					continue;
				ContHgtPos[zmno, fkdh, k].DelMemPZ();
				// 使用線数を数える
				no = 0;
				// The first pass counts to size the list, and the second fills it in the same
				// order, with the no >= lnt checks keeping it within that size.
				for (i = 0; i < n; i++)
				{
					m = ContGroup[k].PGetCount(i);
					for (j = 0; j < m - 1; j++)
					{
						if (ContGroup[k].PGetContPoint(i, j).StringFlag != 1)
							continue;
						if (ContGroup[k].PGetContPoint(i, j).DrawFlag != 1)
							continue;
						// 使用線である
						no = no + 1;
					}
				}
				if (no == 0)
					continue;
				lnt = no;
				ContHgtPos[zmno, fkdh, k].SetCount(no);
				ContHgtPos[zmno, fkdh, k].NewMemPZ();
				no = 0;
				l = 0;
				for (i = 0; i < n; i++)
				{
					// l is the polyline ordinal inside the current Z run and resets to 0 when Z
					// changes by more than 0.0001, the same numbering Hgtpos_Cal uses to find the
					// polyline again.
					if (Math.Abs(hmin - ContGroup[k].PGetZ(i)) > 0.0001)
					{
						hmin = ContGroup[k].PGetZ(i);
						l = 0;
					}
					m = ContGroup[k].PGetCount(i);
					for (j = 0; j < m - 1; j++)
					{
						if (ContGroup[k].PGetContPoint(i, j).StringFlag != 1)
							continue;
						if (ContGroup[k].PGetContPoint(i, j).DrawFlag != 1)
							continue;
						// 使用線である
						ContHgtPos[zmno, fkdh, k].SetZ(no, hmin);
						ContHgtPos[zmno, fkdh, k].SetPlyNo(no, l);
						ContHgtPos[zmno, fkdh, k].SetPntNo(no, j);
						no = no + 1;
						if (no >= lnt)
							break;
					}
					if (no >= lnt)
						break;
					l = l + 1;
				}
			}
		}

		// 表示しない
		private void Delpos_Cal(int zmno, int fkdh)
		{
			int k, i, j, l, m;
			double hmin;
			int no, lnt;

			// Same walk as Hgtpos_Cal over ContDelPos, except that each named segment's start
			// point gets DrawFlag = 0.
			for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
			{
				lnt = ContDelPos[zmno, fkdh, k].GetCount();
				m = ContGroup[k].GetmyCount();
				if (!(lnt == 0 || m == 0))
				{
					i = 0;
					while (true)
					{
						hmin = ContGroup[k].PGetZ(i);
						j = 0;
						for (no = 0; no < lnt; no++)
						{
							// 高度の異なる線は無視する
							if (Math.Abs(hmin - ContDelPos[zmno, fkdh, k].GetZ(no)) > 0.0001)
								continue;
							l = ContDelPos[zmno, fkdh, k].GetPlyNo(no);
							while (true)
							{
								if (j >= l)
									break;
								i = i + 1;
								j = j + 1;
								if (i == m)
									break;
								// 線群の高度の変更をチェック
								if (Math.Abs(hmin - ContGroup[k].PGetZ(i)) > 0.0001)
									break;
							}
							l = ContDelPos[zmno, fkdh, k].GetPntNo(no);
							if (l > ContGroup[k].PGetCount(i) - 2)
								continue;
							ContGroup[k].PGetContPoint(i, l).DrawFlag = (sbyte)0;
						}
						// 線群の高度の変更をチェック
						while (true)
						{
							if (i >= m)
								break;
							if (Math.Abs(hmin - ContGroup[k].PGetZ(i)) >= 0.0001)
								break;
							i = i + 1;
						}
						if (i >= m)
							break;
					}
				}
			}
		}

		// 設定
		private void Delpos_Set(int zmno, int fkdh)
		{
			int k, i, j, l, m, n;
			double hmin;
			int no, lnt;

			// Mirrors Hgtpos_Set but lists every segment whose start point has DrawFlag 0,
			// whatever its StringFlag.
			for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
			{
				hmin = 99999999.999;
				n = ContGroup[k].GetmyCount();
				if (n == 0)
					continue;
				ContDelPos[zmno, fkdh, k].DelMemPZ();
				no = 0;
				for (i = 0; i < n; i++)
				{
					m = ContGroup[k].PGetCount(i);
					for (j = 0; j < m - 1; j++)
					{
						if (ContGroup[k].PGetContPoint(i, j).DrawFlag != 0)
							continue;
						no = no + 1;
					}
				}
				if (no == 0)
					continue;
				lnt = no;
				ContDelPos[zmno, fkdh, k].SetCount(no);
				ContDelPos[zmno, fkdh, k].NewMemPZ();
				no = 0;
				l = 0;
				for (i = 0; i < n; i++)
				{
					if (Math.Abs(hmin - ContGroup[k].PGetZ(i)) > 0.0001)
					{
						hmin = ContGroup[k].PGetZ(i);
						l = 0;
					}
					m = ContGroup[k].PGetCount(i);
					for (j = 0; j < m - 1; j++)
					{
						if (ContGroup[k].PGetContPoint(i, j).DrawFlag != 0)
							continue;
						ContDelPos[zmno, fkdh, k].SetZ(no, hmin);
						ContDelPos[zmno, fkdh, k].SetPlyNo(no, l);
						ContDelPos[zmno, fkdh, k].SetPntNo(no, j);
						no = no + 1;
						if (no >= lnt)
							break;
					}
					if (no >= lnt)
						break;
					l = l + 1;
				}
			}
		}
		#endregion コンター表示制御関連
		#region 算出点線用算出メッシュ
		/// <summary>
		/// 計算に用いるメッシュ番号の計算
		/// </summary>
		/// <param name="areano">計算エリア番号</param>
		/// <param name="sw">計算種別</param>
		public void SetDigVec(int areano, int sw)
		{
			int i, j, k, l, m, n, o;
			int y_ttl, t_ttl;
			int y_st, t_st;

			// y_ttl is the X mesh count (columns, index j) and t_ttl the Y mesh count (rows, index
			// i).
			y_ttl = CalArea[areano].GetMeshCountX();
			t_ttl = CalArea[areano].GetMeshCountY();
			double dmsize, dm1, dm2;

			m = DigitalMap[areano].GetmsCount();
			dmsize = CalArea[areano].GetMeshPitch();
			if (sw == 0)  // 水平距離計算
			{
				// Each sw value owns one flag kind (0 D, 1 V, 2 H, 3 N, 4 K, other B). All flags
				// of that kind are cleared first, so a switched-off setting leaves none set. H
				// flags take no CurZmnNo.
				for (i = 0; i < m; i++)
				{
					DigitalMap[areano].SetD_Flag(Ene_Inf.CurZmnNo, i, (sbyte)0);
				}
				if (!Zmn_Inf[Ene_Inf.CurZmnNo].D_Switch[areano])
					return;
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[areano].y;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[areano].x;
				// The base point and pitches become mesh counts by rounding to nearest. With mesh
				// pitch 10, base y 34 gives t_st = floor(3.4 + 0.501) = 3 and pitch 25 gives 3,
				// while pitch 4 gives 0, raised to 1 so the loops always advance.
				t_st = (int)(Math.Floor(dm1 / dmsize + 0.501));
				y_st = (int)(Math.Floor(dm2 / dmsize + 0.501));
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_T;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].D_Pitch_Y;

				l = (int)(Math.Floor(dm1 / dmsize + 0.501));
				if (l < 1)
					l = 1;
				n = (int)(Math.Floor(dm2 / dmsize + 0.501));
				if (n < 1)
					n = 1;
			}
			else if (sw == 1)  // 地表距離用
			{
				for (i = 0; i < m; i++)
				{
					DigitalMap[areano].SetV_Flag(Ene_Inf.CurZmnNo, i, (sbyte)0);
				}
				if (!Zmn_Inf[Ene_Inf.CurZmnNo].V_Switch[areano])
					return;
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[areano].y;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[areano].x;
				t_st = (int)(Math.Floor(dm1 / dmsize + 0.501));
				y_st = (int)(Math.Floor(dm2 / dmsize + 0.501));
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_T;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].V_Pitch_Y;

				l = (int)(Math.Floor(dm1 / dmsize + 0.501));
				if (l < 1)
					l = 1;
				n = (int)(Math.Floor(dm2 / dmsize + 0.501));
				if (n < 1)
					n = 1;
			}
			else if (sw == 2)  // 比高計算
			{
				for (i = 0; i < m; i++)
				{
					DigitalMap[areano].SetH_Flag(i, (sbyte)0);
				}
				if (!Ene_Inf.H_Switch[areano])
					return;
				dm1 = Ene_Inf.H_KijyunP[areano].y;
				dm2 = Ene_Inf.H_KijyunP[areano].x;
				t_st = (int)(Math.Floor(dm1 / dmsize + 0.501));
				y_st = (int)(Math.Floor(dm2 / dmsize + 0.501));
				dm1 = Ene_Inf.H_Pitch_T;
				dm2 = Ene_Inf.H_Pitch_Y;
				l = (int)(Math.Floor(dm1 / dmsize + 0.501));
				if (l < 1)
					l = 1;
				n = (int)(Math.Floor(dm2 / dmsize + 0.501));
				if (n < 1)
					n = 1;
			}
			else if (sw == 3)    // 地面距離計算
			{
				for (i = 0; i < m; i++)
				{
					DigitalMap[areano].SetN_Flag(Ene_Inf.CurZmnNo, i, (sbyte)0);
				}
				if (!Zmn_Inf[Ene_Inf.CurZmnNo].N_Switch[areano])
					return;
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[areano].y;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[areano].x;
				t_st = (int)(Math.Floor(dm1 / dmsize + 0.501));
				y_st = (int)(Math.Floor(dm2 / dmsize + 0.501));
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_T;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].N_Pitch_Y;
				l = (int)(Math.Floor(dm1 / dmsize + 0.501));
				if (l < 1)
					l = 1;
				n = (int)(Math.Floor(dm2 / dmsize + 0.501));
				if (n < 1)
					n = 1;
			}
			else if (sw == 4)    // 球面距離計算
			{
				for (i = 0; i < m; i++)
				{
					DigitalMap[areano].SetK_Flag(Ene_Inf.CurZmnNo, i, (sbyte)0);
				}
				if (!Zmn_Inf[Ene_Inf.CurZmnNo].K_Switch[areano])
					return;
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[areano].y;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[areano].x;
				t_st = (int)(Math.Floor(dm1 / dmsize + 0.501));
				y_st = (int)(Math.Floor(dm2 / dmsize + 0.501));
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_T;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].K_Pitch_Y;
				l = (int)(Math.Floor(dm1 / dmsize + 0.501));
				if (l < 1)
					l = 1;
				n = (int)(Math.Floor(dm2 / dmsize + 0.501));
				if (n < 1)
					n = 1;
			}
			else
			{
				for (i = 0; i < m; i++)
				{
					DigitalMap[areano].SetB_Flag(Ene_Inf.CurZmnNo, i, (sbyte)0);
				}
				if (!Zmn_Inf[Ene_Inf.CurZmnNo].B_Switch[areano])
					return;
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].B_KijyunP[areano].y;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].B_KijyunP[areano].x;
				t_st = (int)(Math.Floor(dm1 / dmsize + 0.501));
				y_st = (int)(Math.Floor(dm2 / dmsize + 0.501));
				dm1 = Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_T;
				dm2 = Zmn_Inf[Ene_Inf.CurZmnNo].B_Pitch_Y;
				l = (int)(Math.Floor(dm1 / dmsize + 0.501));
				if (l < 1)
					l = 1;
				n = (int)(Math.Floor(dm2 / dmsize + 0.501));
				if (n < 1)
					n = 1;
			}
			// Marks a lattice through (t_st, y_st). Rows go up from t_st by l while below t_ttl,
			// then down from t_st - l to 0, and each row does the same for columns with n and
			// y_ttl. With t_st = 3, l = 3 and t_ttl = 10, the rows are 3, 6, 9 then 0. GetLSw2
			// turns row and column into the mesh index.
			i = t_st;
			while (i < t_ttl)
			{
				j = y_st;
				while (j < y_ttl)
				{
					k = DigitalMap[areano].GetLSw2(i, j);
					if (sw == 0)
						DigitalMap[areano].SetD_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 1)
						DigitalMap[areano].SetV_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 2)
						DigitalMap[areano].SetH_Flag(k, (sbyte)1);
					else if (sw == 3)
						DigitalMap[areano].SetN_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 4)
						DigitalMap[areano].SetK_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else
						DigitalMap[areano].SetB_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);

					j = j + n;
				}
				for (o = y_st - n; o >= 0; o = o - n)
				{
					k = DigitalMap[areano].GetLSw2(i, o);
					if (sw == 0)
						DigitalMap[areano].SetD_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 1)
						DigitalMap[areano].SetV_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 2)
						DigitalMap[areano].SetH_Flag(k, (sbyte)1);
					else if (sw == 3)
						DigitalMap[areano].SetN_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 4)
						DigitalMap[areano].SetK_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else
						DigitalMap[areano].SetB_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
				}
				i = i + l;
			}
			for (i = t_st - l; i >= 0; i = i - l)
			{
				j = y_st;
				while (j < y_ttl)
				{
					k = DigitalMap[areano].GetLSw2(i, j);
					if (sw == 0)
						DigitalMap[areano].SetD_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 1)
						DigitalMap[areano].SetV_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 2)
						DigitalMap[areano].SetH_Flag(k, (sbyte)1);
					else if (sw == 3)
						DigitalMap[areano].SetN_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 4)
						DigitalMap[areano].SetK_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else
						DigitalMap[areano].SetB_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					j = j + n;
				}
				for (o = y_st - n; o >= 0; o = o - n)
				{
					k = DigitalMap[areano].GetLSw2(i, o);
					if (sw == 0)
						DigitalMap[areano].SetD_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 1)
						DigitalMap[areano].SetV_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 2)
						DigitalMap[areano].SetH_Flag(k, (sbyte)1);
					else if (sw == 3)
						DigitalMap[areano].SetN_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else if (sw == 4)
						DigitalMap[areano].SetK_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
					else
						DigitalMap[areano].SetB_Flag(Ene_Inf.CurZmnNo, k, (sbyte)1);
				}
			}
		}
		#endregion 算出点線用算出メッシュ
		#region 等値線計算

		public void CalSansyutu(int index)
		{
			// With CalSw 0 nothing is computed and Sansyutu_M keeps its old values.
			if (Ene_Inf.CalSw == 0)
				return;
			int i, j, k, l;
			CSansyutuZokusei spt;
			CPointD xypt;
			// A negative index processes every entry up to GetMaxCount, and any other index
			// processes only that entry.
			if (index < 0)
			{
				k = 0;
				l = ((MainFrm)MdiParent).Sansyutu.GetMaxCount();
			}
			else
			{
				k = index;
				l = index + 1;
			}
			for (i= k; i< l; i++)
			{
				// Both columns are reset to -1 first, so skipped entries (pen 0 or flag 1) and
				// points outside every area read as -1.
				Sansyutu_M[i, 1] = Sansyutu_M[i, 0] = -1;
				spt = ((MainFrm)MdiParent).Sansyutu.GetZokusei(i);
				if (spt.GetPenNo() == 0 || spt.GetFlag() == 1)
					continue;
				xypt = spt.GetPoint();
				// k is reused as an out target, but the loop bounds already sit in i and l, so the
				// loop is unaffected.
				SearchMesh(xypt, 1, out j, out k);
				Sansyutu_M[i, 0] = j;
				Sansyutu_M[i, 1] = k;
			}
		}

		// 初期サーチ関数
		private void SearchMesh(CPointD xy, int sw, out int areano, out int mno)
		{
			int i, j;
			CPointD	secwk;
			CPointD secwk2 = new CPointD();
			double cos, sin;

			// The outputs start at -1, so a disabled calculation or a point outside every area
			// returns -1, -1.
			areano = mno = -1;
			if (Ene_Inf.CalSw == 0)
				return;
			double dgrd;
			dgrd = Gamen.GetAngle();
			// The screen angle is in degrees and is turned into radians for cos and sin.
			cos = Math.Cos(dgrd * Math.PI / 180);
			sin = Math.Sin(dgrd * Math.PI / 180);
			// Each area converts the point with its own reference point and the rotation, then
			// asks SelDigitalMap. -3 means not in this area, and the first area giving any other
			// result wins, so earlier areas take precedence where areas overlap.
			for (i = 0; i < CalACnt; i++)
			{
				secwk = CalArea[i].GetPoint();
				GlobalObjects.dcal_cvt(xy.x, xy.y, secwk.x, secwk.y, cos, sin,
					1.0, 0.0, 0.0, out secwk2.x, out secwk2.y);
				j = DigitalMap[i].SelDigitalMap(secwk2.x, secwk2.y, sw);
				if (j != -3)
				{
					areano = i;
					mno = j;
					return;
				}
			}
		}
		#endregion 等値線計算
		#region 線色変更関連
		public void ChkLMInfo()
		{
			int j, i, k;

			// BndLnt has one cell per grid node, one more than the meshes in each direction, and
			// counts how many boundary lines switched on by GetLBsw meet at that node.
			BndLnt = new sbyte[CalArea[CalA_No].GetMeshCountY() + 1,
				CalArea[CalA_No].GetMeshCountX() + 1];
			for (j = 0; j <= CalArea[CalA_No].GetMeshCountY(); j++)
			{
				for (i = 0; i <= CalArea[CalA_No].GetMeshCountX(); i++)
				{
					BndLnt[j, i] = 0;
				}
			}
			for (j = 0; j <= CalArea[CalA_No].GetMeshCountY(); j++)
			{
				for (i = 0; i <= CalArea[CalA_No].GetMeshCountX(); i++)
				{
					// Line k = 0 at node (j, i) runs to node (j, i+1), and k = 1 runs to (j+1, i).
					// Both end nodes are counted, and the checks keep the far end inside the
					// array, so a node with both its own lines on plus lines arriving from left
					// and below counts 4.
					for (k = 0; k < 2; k++)
					{
						if (!CalArea[CalA_No].GetLBnd(j, i, k).GetLBsw())
							continue;
						BndLnt[j, i] += 1;
						if (k == 0 && i < CalArea[CalA_No].GetMeshCountX())
							BndLnt[j, i + 1] += 1;
						if (k == 1 && j < CalArea[CalA_No].GetMeshCountY())
							BndLnt[j + 1, i] += 1;
					}
				}
			}
		}
		#endregion 線色変更関連
	}
}
