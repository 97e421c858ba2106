/*
 * Builds a triangle mesh over each calculation area's point grid, then traces level lines across
 * it. Cal_Triangle1 calls Cal_Triangle2 for each area. Cal_Triangle2 turns the grid's present
 * points into unique edges in TriLine, pairs those edges into at most two triangles per cell
 * (TriNum holds edges, TriPnt vertices, TriNo the count) and stores the H range of the mesh in
 * HCheckLine. Cal_HCheck walks the requested levels for each area and calls Cal_HEachChk, which
 * cuts every triangle at one level and appends the resulting points and segments to HCheckPoint
 * and HCheckLine. Cal_Contour runs the same level walk with ContPara, passes each level to
 * Cal_EachCont and resets ContGroup. The triangle step must come first, since both level walks
 * return -1 when any area has no triangles.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace Ene_Win
{
	/// <summary>
	/// Ene の概要の説明です。
	/// </summary>
	public partial class EneFrm : System.Windows.Forms.Form
	{

		///*******************************************************************
		/// <summary>
		///			流速水深図用の三角形群作成
		/// </summary>
		/// <returns>
		///			0:終了
		/// </returns>
		///*******************************************************************

		private int Cal_Triangle1()
		{
			// With CalSw equal to 3 nothing is rebuilt and the call reports success, leaving the
			// existing triangle data as it is.
			if ( this.Ene_Inf.CalSw == 3 )		return( 0 );

			// Cleared once before the area loop and again on any failure, so the caller never
			// keeps triangles for only some of the areas.
			TriDatClr();

			for ( int areano = 0;areano < this.CalACnt ;areano++ )
			{
				int ret = Cal_Triangle2( areano );

				// Any negative result stops the loop. Only -2 (an allocation failed) shows the
				// memory message; -1 (no edge or no triangle in the area) fails without one. In
				// both cases everything is cleared and -1 is returned.
				if ( ret < 0 )
				{
					if ( ret == -2 )
					{
						MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。","エラー",MessageBoxButtons.OK);
					}

					TriDatClr();

					return( -1 );
				}
			}

			return( 0 );
		}

		///*******************************************************************
		/// <summary>
		///			流速水深図用の三角形群作成
		/// </summary>
		/// <param name="areano">計算領域番号</param>
		/// <returns>
		///			0:終了
		/// </returns>
		///*******************************************************************

		private int Cal_Triangle2(int areano )
		{
			int i, j, k;
			int p1, p2, p3, p4;
			int tricnt = 0;
			// tl is a scratch edge list sized to an upper bound; its entries move into
			// TriLine[areano] at the exact count once that is known.
			CTriLine	tl = new CTriLine();
			CTriLineZokusei trz;
			int [,,] TriIchiSw;
			int [,] MBH;
			int [,] MBS;
			float maxh;
			float minh;
			float h;

			int menum = DigitalMap[areano].GetmxCount();
			int mnmum = DigitalMap[areano].GetmyCount();

			// Upper bound on edges: each cell adds at most a right edge, a bottom edge and a
			// diagonal, plus the first column's side edges and the first row's top edges. For a 3
			// by 3 point grid this is 2*2*3 + 2 + 2 = 16, which is exactly the edge count of a
			// fully filled grid.
			int luptri = (menum - 1) * (mnmum - 1) * 3 + (menum - 1) + (mnmum - 1);

			tl.SetmyCount(luptri);

			if ( !tl.NewMemTriLine() )
			{
				GC.Collect();
				return( -2 );
			}

			try
			{
				// TriIchiSw[i,j,k] maps a grid position to its edge: k=0 is the edge from point
				// (i,j) to (i+1,j), k=1 from (i,j) to (i,j+1), k=2 the diagonal from (i,j) to
				// (i+1,j+1) and k=3 the diagonal from (i+1,j) to (i,j+1). -1 means no edge, -2 an
				// edge blocked by GetLBsw, and any other value is the edge's index in tl.
				TriIchiSw = new int [mnmum,menum,4];		// 三角形のできる場所		2010/10/16
													//	0:左斜め
													//	1:上辺
													//	2:下辺
													//	3:右斜め
			}
			catch
			{
				tl.DelMemTriLine();
				GC.Collect();
				return( -2 );
			}

			for ( i = 0;i < mnmum;i++ )
			{
				for ( j = 0;j < menum;j++ )
				{
					for ( k = 0;k < 4;k++ )
					{
						// Every slot starts as -1, which the triangle test below treats as an
						// absent side rather than a blocked one.
						TriIchiSw [i,j,k] = -1;
					}
				}
			}

			for ( i = 0;i < mnmum - 1;i++ )
			{
				// p1 and p2 hold the previous column's points of rows i and i+1; a negative point
				// number means the grid has no point there.
				p1 = DigitalMap[areano].GetLSw2(i,0);
				p2 = DigitalMap[areano].GetLSw2(i + 1,0);

				// Each step handles the cell between columns j-1 and j, with p1=(i,j-1),
				// p2=(i+1,j-1), p3=(i,j) and p4=(i+1,j).
				for ( j = 1;j < menum;j++ )
				{
					p3 = DigitalMap[areano].GetLSw2(i,j);
					p4 = DigitalMap[areano].GetLSw2(i + 1,j);

					// 左斜め（枝線番号０）

					if ( j == 1 && p1 >= 0 && p2 >= 0 )
					{
						// A left edge is only created in the first column and a top edge only in
						// the first row. Every other left or top edge is the right or bottom edge
						// of a cell already visited, so each shared edge gets a single index.
						if ( !CalArea[areano].GetLBnd(i + 1,j - 1,0).GetLBsw() )
						{
							// Endpoints are stored smallest point number first, so an edge reads
							// the same whichever cell creates it; its PointSt is used later to
							// choose a triangle's slot.
							trz = new CTriLineZokusei(Math.Min(p1,p2),Math.Max(p1,p2));

							tl.SetTriLine(tricnt,trz);

							TriIchiSw [i,j - 1,0] = tricnt;

							tricnt++;
						}
						else
						{
							// -2 marks an edge cut by a boundary, which keeps this cell from
							// getting a diagonal.
							TriIchiSw [i,j - 1,0] = -2;
						}
					}

					// 上辺（枝線番号１）

					if ( i == 0 && p1 >= 0 && p3 >= 0 )
					{
						if ( !CalArea[areano].GetLBnd(i,j,1).GetLBsw() )
						{
							trz = new CTriLineZokusei(Math.Min(p1,p3),Math.Max(p1,p3));

							tl.SetTriLine(tricnt,trz);

							TriIchiSw [i,j - 1,1] = tricnt;

							tricnt++;
						}
						else
						{
							TriIchiSw [i,j - 1,1] = -2;
						}
					}

					// 下辺（枝線番号１）

					if ( p2 >= 0 && p4 >= 0 )
					{
						if ( !CalArea[areano].GetLBnd(i + 1,j,1).GetLBsw() )
						{
							trz = new CTriLineZokusei(Math.Min(p2,p4),Math.Max(p2,p4));

							tl.SetTriLine(tricnt,trz);

							TriIchiSw [i + 1,j - 1,1] = tricnt;

							tricnt++;
						}
						else
						{
							TriIchiSw [i + 1,j - 1,1] = -2;
						}
					}

					// 右斜め（枝線番号０）

					if ( p3 >= 0 && p4 >= 0 )
					{
						if ( !CalArea[areano].GetLBnd(i + 1,j,0).GetLBsw() )
						{
							trz = new CTriLineZokusei(Math.Min(p3,p4),Math.Max(p3,p4));

							tl.SetTriLine(tricnt,trz);

							TriIchiSw [i,j,0] = tricnt;

							tricnt++;
						}
						else
						{
							TriIchiSw [i,j,0] = -2;
						}
					}

					// メッシュが三つ揃っていると三角形を作る

					if 
					(
						TriIchiSw[ i, j-1, 0 ] != -2 && 
						TriIchiSw[ i+1, j-1, 1 ] != -2 && 
						TriIchiSw[ i, j-1, 1 ] != -2 && 
						TriIchiSw[ i, j, 0 ] != -2
					)
					{
						// A diagonal is only added when none of the four sides is blocked. If left
						// and bottom, or top and right, both exist, the diagonal runs from p1 to
						// p4, so a cell with all four sides always gets this one. Otherwise a p2
						// to p3 diagonal is added when left and top, or bottom and right, exist.
						// With only opposite sides, or fewer than two sides, no diagonal is made.
						if 
						(
							(
								TriIchiSw[ i, j-1, 0 ] >= 0 && 
								TriIchiSw[ i+1, j-1, 1 ] >= 0
							) 
							||
							(	
								TriIchiSw[ i, j-1, 1 ] >= 0 && 
								TriIchiSw[ i, j, 0 ] >= 0
							)
						)
						{
							// p1 and p4 are both present here, because each accepted pair of sides
							// includes both of them.
							trz = new CTriLineZokusei(Math.Min(p1,p4),Math.Max(p1,p4));
							tl.SetTriLine(tricnt,trz);
							TriIchiSw [i,j - 1,2] = tricnt;
							tricnt++;
						}
						else if 
						(
							(
								TriIchiSw[ i, j-1, 0 ] >= 0 && 
								TriIchiSw[ i, j-1, 1 ] >= 0
							) 
							||
							(
								TriIchiSw[ i+1, j-1, 1 ] >= 0 && 
								TriIchiSw[ i, j, 0 ] >= 0
							)
						)
						{
							// Likewise each accepted pair of sides here includes both p2 and p3.
							trz = new CTriLineZokusei(Math.Min(p2,p3),Math.Max(p2,p3));
							tl.SetTriLine(tricnt,trz);
							TriIchiSw [i,j - 1,3] = tricnt;
							tricnt++;
						}
					}

					// The current column's points become the left points of the next cell, so each
					// point is read once per row pair.
					p1 = p3;
					p2 = p4;
				}
			}

			// An area with no edge at all ends with -1, which Cal_Triangle1 treats as a failure of
			// the whole build.
			if ( tricnt == 0 )
			{
				tl.DelMemTriLine();
				TriIchiSw = null;
				GC.Collect();
				return( -1 );
			}

			// TriLine[areano] is sized to the exact edge count and gets the scratch entries in the
			// same order, so edge indices in TriIchiSw stay valid.
			this.TriLine[areano].SetmyCount(tricnt);

			if ( !this.TriLine[areano].NewMemTriLine() )
			{
				tl.DelMemTriLine();
				TriIchiSw = null;
				GC.Collect();
				return( -2 );
			}

			for ( i = 0;i < tricnt;i++ )
			{
				trz = tl.GetTriLine(i);
				this.TriLine[areano].SetTriLine(i,trz);
			}

			tl.DelMemTriLine();

			try
			{
				// Every triangle needs a diagonal and each diagonal borders at most two triangles,
				// so 2 * tricnt rows is enough for MBH (three edge indices per triangle) and for
				// MBS (three point numbers).
				MBH = new int [2 * tricnt,3];
				MBS = new int [2 * tricnt,3];
				this.CntTrisw[areano] = new int [tricnt,2];
			}
			catch
			{
				TriIchiSw = null;
				MBS = null;
				MBH = null;
				GC.Collect();
				return( -2 );
			}

			// CntTrisw keeps, for each edge, up to two adjoining triangle numbers, one per slot;
			// -1 means no triangle on that side.
			for ( i = 0;i < tricnt;i++ )
			{
				for ( j = 0;j < 2;j++ )
				{
					this.CntTrisw[areano][i,j] = -1;		// この枝線の番号を含む三角形の番号
				}
			}

			// Second pass over the cells: j now indexes the cell's left column, so [i,j,2] and
			// [i,j,3] are the diagonals stored in the first pass. A cell has at most one of them,
			// hence the else-if.
			for ( i = 0;i < mnmum - 1;i++ )
			{
				for ( j = 0;j < menum - 1;j++ )
				{
					// 右斜めの三角形

					if ( TriIchiSw[i,j,2] >= 0 )
					{							// 三角形の右斜めの枝線



						//上、下、下

						if(TriIchiSw[i,j,0] >= 0 && TriIchiSw[i + 1,j,1] >= 0)
						{
							// Triangle (i,j), (i+1,j), (i+1,j+1): edge k in MBH runs from vertex k
							// in MBS to the next vertex, that is the column j edge, the row i+1
							// edge and then the diagonal back.
							MBH[TriNo[areano],0] = TriIchiSw[i,j,0];
							MBH[TriNo[areano],1] = TriIchiSw[i + 1,j,1];
							MBH[TriNo[areano],2] = TriIchiSw[i,j,2];

							MBS[TriNo[areano],0] = DigitalMap[areano].GetLSsw( i,j );
							MBS[TriNo[areano],1] = DigitalMap[areano].GetLSsw( i + 1,j );
							MBS[TriNo[areano],2] = DigitalMap[areano].GetLSsw( i + 1,j + 1 );

							for ( k = 0;k < 3;k++ )
							{
								// When the edge's PointSt equals vertex k the triangle goes in
								// slot 0, otherwise in slot 1. The two triangles of a cell pass
								// their shared diagonal in opposite directions, so they take
								// different slots.
								if ( TriLine[areano].GetTriLine(MBH[TriNo[areano],k]).PointSt == MBS[TriNo[areano],k] )
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],0] = TriNo[areano];
								}
								else
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],1] = TriNo[areano];
								}
							}

							// TriNo[areano] is both the next row to fill and, after the loops, the
							// triangle count; it is not reset in this method.
							TriNo[areano]++;
						}

									// 下、上、上

						if(TriIchiSw[i,j + 1,0] >= 0 && TriIchiSw[i,j,1] >= 0)
						{
							// Triangle (i,j), (i+1,j+1), (i,j+1): the diagonal first, then the
							// column j+1 edge, then the row i edge back to the start.
							MBH[TriNo[areano],0] = TriIchiSw[i,j,2];
							MBH[TriNo[areano],1] = TriIchiSw[i,j + 1,0];
							MBH[TriNo[areano],2] = TriIchiSw[i,j,1];

							MBS[TriNo[areano],0] = DigitalMap[areano].GetLSsw( i,j );
							MBS[TriNo[areano],1] = DigitalMap[areano].GetLSsw( i + 1,j + 1 );
							MBS[TriNo[areano],2] = DigitalMap[areano].GetLSsw( i,j + 1 );

							for ( k = 0;k < 3;k++ )
							{
								if ( TriLine[areano].GetTriLine(MBH[TriNo[areano],k]).PointSt == MBS[TriNo[areano],k] )
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],0] = TriNo[areano];
								}
								else
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],1] = TriNo[areano];
								}
							}

							TriNo[areano]++;
						}

					}  // 右斜めの三角形

					// 左斜めの三角形

					else if ( TriIchiSw[i,j,3] >= 0 )
					{					// 三角形の左斜めの枝線

						
						// 左斜め、上、上

						if(TriIchiSw[i,j,0] >= 0 && TriIchiSw[i,j,1] >= 0)
						{
							// Triangle (i,j), (i+1,j), (i,j+1) on the other diagonal, which it
							// passes from (i+1,j) to (i,j+1).
							MBH[TriNo[areano],0] = TriIchiSw[i,j,0];
							MBH[TriNo[areano],1] = TriIchiSw[i,j,3];
							MBH[TriNo[areano],2] = TriIchiSw[i,j,1];

							MBS[TriNo[areano],0] = DigitalMap[areano].GetLSsw( i,j );
							MBS[TriNo[areano],1] = DigitalMap[areano].GetLSsw( i + 1,j );
							MBS[TriNo[areano],2] = DigitalMap[areano].GetLSsw( i,j + 1 );

							for ( k = 0;k< 3;k++ )
							{
								if ( TriLine[areano].GetTriLine(MBH[TriNo[areano],k]).PointSt == MBS[TriNo[areano],k] )
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],0] = TriNo[areano];
								}
								else
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],1] = TriNo[areano];
								}
							}

							TriNo[areano]++;
						}

						// 左斜め、下、下

						if(TriIchiSw[i,j + 1,0] >= 0 && TriIchiSw[i + 1,j,1] >= 0)
						{
							// Triangle (i+1,j+1), (i,j+1), (i+1,j): the column j+1 edge, the
							// diagonal from (i,j+1) to (i+1,j), then the row i+1 edge.
							MBH[TriNo[areano],0] = TriIchiSw[i,j + 1,0];
							MBH[TriNo[areano],1] = TriIchiSw[i,j,3];
							MBH[TriNo[areano],2] = TriIchiSw[i + 1,j,1];

							MBS[TriNo[areano],0] = DigitalMap[areano].GetLSsw( i + 1,j + 1 );
							MBS[TriNo[areano],1] = DigitalMap[areano].GetLSsw( i,j + 1 );
							MBS[TriNo[areano],2] = DigitalMap[areano].GetLSsw( i + 1,j );

							for ( k = 0;k < 3;k++ )
							{
								if ( TriLine[areano].GetTriLine(MBH[TriNo[areano],k]).PointSt == MBS[TriNo[areano],k] )
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],0] = TriNo[areano];
								}
								else
								{
									this.CntTrisw[areano][MBH[TriNo[areano],k],1] = TriNo[areano];
								}
							}

							TriNo[areano]++;
						}

					}  // 左斜めの三角形
				}
			}

			// The position map is not needed once every triangle refers to its edge indices
			// directly.
			TriIchiSw = null;

			// Edges that close no triangle still end the area with -1.
			if ( this.TriNo[areano] == 0 )
			{
				MBS = null;
				MBH = null;
				GC.Collect();
				return( -1 );
			}

			try
			{
				// TriNum row t lists triangle t's three edge indices, and TriPnt row t lists its
				// three point numbers in the same order.
				TriNum[areano] = new int [this.TriNo[areano],3];
				TriPnt[areano] = new int [this.TriNo[areano],3];
			}
			catch
			{
				MBS = null;
				MBH = null;
				GC.Collect();
				return( -2 );
			}

			for ( i = 0;i < this.TriNo[areano];i++ )
			{
				for ( j = 0;j < 3;j++ )
				{
					TriNum[areano][i,j] = MBH[i,j];
					TriPnt[areano][i,j] = MBS[i,j];
				}
			}
			
			MBS = null;
			MBH = null;

			GC.Collect();

			// 三角形群の中での最小深度と最大深度

			maxh = (float)(-999999.0);
			// The start values are far outside the expected H values, so the first vertex replaces
			// both.
			minh = 999999.0f;

			for ( i = 0;i < this.TriNo[areano];i++ )
			{
				for ( j = 0;j < 3;j++ )
				{
					// Only points used by some triangle count, so the range fits the mesh rather
					// than the whole grid.
					h = DigitalMap[areano].GetValue(this.TriPnt[areano][i,j]).GetH();

					if ( minh > h )
					{
						minh = h;
					}

					if ( maxh < h )
					{
						maxh = h;
					}
				}
			}

			// Cal_HCheck reads this range back to skip levels that no triangle of the area can
			// reach.
			HCheckLine[areano].SetMinKDH(minh);
			HCheckLine[areano].SetMaxKDH(maxh);

			return( 0 );
		}

		///*******************************************************************
		/// <summary>
		///			流速水深図のチェック
		/// </summary>
		/// <returns>
		///			0:終了	-1:一本も発生せず
		/// </returns>
		///*******************************************************************

		private int Cal_HCheck()
		{
			int		j, l;
			double	x,z;

			// Z1 and Z2 may come in either order; after the swap zMin <= zMax.
			double	zMin = HConPara.Z1;
			double	zMax = HConPara.Z2;

			if(zMin > zMax)
			{
				x = zMin;
				zMin = zMax;
				zMax = x;
			}

			for ( l = 0;l < this.CalACnt;l++ )
			{
				// The level walk needs a triangle mesh for every area, so one empty area stops
				// everything.
				if ( this.TriNo[l] == 0 )  return( -1 );
			}

			// プログレスダイアログを開く

			PrgrsDlg	dlg = new PrgrsDlg();
			dlg.Text = "水深図作成中";
			dlg.StartPosition = FormStartPosition.Manual;
			// The dialog is centred on the MDI parent, which must be a MainFrm.
			dlg.Left = ((MainFrm)MdiParent).Left + (((MainFrm)MdiParent).Width - dlg.Width) / 2;
			dlg.Top = ((MainFrm)MdiParent).Top + (((MainFrm)MdiParent).Height - dlg.Height) / 2;
			dlg.Owner = this;
			dlg.CalCancel = 0;
			dlg.Show();

			// 生起本数カウント

			int SUUM2 = 0;

			// This first pass only counts the levels to be processed, for the progress bar
			// maximum. Its selection must match the second pass exactly.
			for ( l = 0;l < this.CalACnt;l++ )
			{
				var	ALLMIN = this.HCheckLine[l].GetMinKDH();
				var	ALLMAX = HCheckLine[l].GetMaxKDH();

				x = zMin;

				// Regular levels run from zMin in steps of Pitch up to zMax, with a 0.0001
				// tolerance. Levels below the area's range are skipped, and the walk stops at the
				// first one above it. The loop ends only when Pitch is positive. For zMin=0,
				// zMax=2, Pitch=0.5 and a range of 0.3 to 1.2, the levels counted are 0.5 and 1.0.
				while( x < zMax + 0.0001 )
				{
					if(x >= ALLMIN - 0.0001)
					{
						if(x > ALLMAX + 0.0001)  break;
						SUUM2++;
					}

					x += this.HConPara.Pitch;
				}

				for ( j = 0;j < this.HConPara.ElseCnt;j++ )
				{
					z = this.HConPara.EList[j];

					if ( z >= ALLMIN - 0.0001 && z <= ALLMAX + 0.0001 )
					{
						// An extra level from EList inside the area's range counts only if the
						// regular walk misses it, that is, if it lies outside zMin to zMax or is
						// not a whole number of pitches from zMin. With zMin=0 and Pitch=0.5, 1.5
						// gives an IEEE remainder of 0 and is skipped, while 0.75 gives -0.25 and
						// is counted.
						if ( z <= zMin - 0.0001 || z >= zMax + 0.0001 || Math.Abs( Math.IEEERemainder( z - zMin,this.HConPara.Pitch ) ) >= 0.0001 )
						{
							SUUM2++;
						}
					}
				}
			}

			if ( SUUM2 == 0 )
			{
				// With no level to draw, the dialog closes and the earlier points and lines are
				// kept.
				if ( !dlg.IsDisposed )  dlg.Close();

				return( -1 );
			}

			for ( l = 0;l < this.CalACnt;l++ )
			{
				// Earlier points and lines are dropped only once at least one level exists,
				// because Cal_HEachChk appends to them.
				this.HCheckPoint[l].Initial();
				this.HCheckLine[l].SetCount(0);
				this.HCheckLine[l].DelMemLine();
			}

			dlg.progressBar1.Minimum = 0;			// 標準ダイアログのプログレスバー
			dlg.progressBar1.Maximum = SUUM2;
			dlg.progressBar1.Value = 0;

			//参照座標等は、HKの値とそれに接する三角形

			for ( l = 0;l < this.CalACnt;l++ )
			{
				//３節点の最大値と最小値

				var		ALLMIN = this.HCheckLine[l].GetMinKDH();
				var		ALLMAX = this.HCheckLine[l].GetMaxKDH();

				x = zMin;

				while ( x < zMax + 0.0001 )
				{
					if ( x >= ALLMIN - 0.0001 )
					{
						if ( x > ALLMAX + 0.0001 )  break;

						// Only -2 (an allocation failure, already reported by Cal_HEachChk)
						// cancels. -1 only means there is no line at this level, and the progress
						// bar still advances.
						if ( Cal_HEachChk( l,x ) == -2 )
						{
							dlg.CalCancel = 1;
							break;
						}

						GlobalObjects.SetProgressNoAnimation( dlg.progressBar1, dlg.progressBar1.Value + 1 );
						// Lets the dialog process pending window messages between levels;
						// CalCancel is checked right after.
						Application.DoEvents();

						if ( dlg.CalCancel == 1 )  break;
					}

					x += this.HConPara.Pitch;
				}

				// A cancel inside the inner loops only leaves those loops, so the flag is checked
				// again here to leave the area loop.
				if ( dlg.CalCancel == 1 )  break;

				for ( j = 0;j < this.HConPara.ElseCnt;j++ )
				{
					z = this.HConPara.EList[j];

					if ( z >= ALLMIN - 0.0001 && z <= ALLMAX + 0.0001 )
					{
						if ( z <= zMin - 0.0001 || z >= zMax + 0.0001 || Math.Abs( Math.IEEERemainder( z - zMin,this.HConPara.Pitch ) ) >= 0.0001 )
						{
							if ( Cal_HEachChk(l,z ) == -2 )
							{
								dlg.CalCancel = 1;
								break;
							}

							GlobalObjects.SetProgressNoAnimation( dlg.progressBar1, dlg.progressBar1.Value + 1 );
							Application.DoEvents();

							if ( dlg.CalCancel == 1 )  break;
						}
					}
				}

				if ( dlg.CalCancel == 1 )  break;
			}

			if ( !dlg.IsDisposed )  dlg.Close();

			// On cancel every area is cleared, including those already finished, so no partial
			// result remains.
			if ( dlg.CalCancel == 1 )
			{
				for ( l = 0;l < this.CalACnt;l++ )
				{
					this.HCheckPoint[l].Initial();
					this.HCheckLine[l].SetCount(0);
					this.HCheckLine[l].DelMemLine();
				}

				return( -1 );
			}

			return( 0 );
		}

		///*******************************************************************
		/// <summary>
		///			流速水深図外線図個別チェック
		/// </summary>
		/// <param name="areano">計算領域番号</param>
		/// <param name="hk">水深図の値</param>
		/// <returns>
		///			0:正常終了	-1:発生せず	-2:メモリ不足
		/// </returns>
		///*******************************************************************

		private int Cal_HEachChk( int areano, double hk )
		{
			float a, b, c;
			bool f = false;
			int triangle_count = this.TriNo[areano];    // 三角形の個数
			int i, j, k;
			CPointF p1, p2;
			int[] Rsw;
			int[] Rub;
			double x1, y1;
			int[] Rlb, Rlt;
			float h1, h2;
			int[] intdata;
			int[] MBS, MBH;
			int stpn, endpn;

			// chkline is the edge count, which sizes the per-edge marker array.
			int chkline = this.TriLine[areano].GetmyCount();

			// 等水深線が起こらない

			if ( hk < 0.0001 )
			{
				// Levels below 0.0001 produce no line.
				return( -1 );
			}

			try
			{
				// intdata keeps, for each edge, the index of the line already made along it, or -1
				// when there is none.
				intdata = new int [chkline];
				for ( i = 0;i < chkline;i++ )
				{
					intdata [i] = -1;
				}

				// Each triangle yields at most one segment, so each segment array has
				// triangle_count slots; MBS and MBH hold two end entries per triangle.
				Rsw = new int [triangle_count];
				Rlt = new int [triangle_count];
				Rub = new int [triangle_count];
				Rlb = new int [triangle_count];

				MBS = new int [triangle_count * 2];
				MBH = new int [triangle_count * 2];
			}
			catch
			{
				MessageBox.Show("メモリ不足です。コンター発生本数を少なくしてください。","エラー",MessageBoxButtons.OK);

				MBH = null;
				MBS = null;
				Rlb = null;
				Rub = null;
				Rlt = null;
				Rsw = null;
				intdata = null;

				GC.Collect();

				return( -2 );
			}

			var	cntcnt = 0;
			var	linecnt = 0;

			for ( i = 0;i < this.TriNo[areano];i++ )
			{
				// a and b become the smallest and largest H among triangle i's vertices; a
				// triangle the level misses by more than 1e-7 is skipped.
				c = Convert.ToSingle(DigitalMap[areano].GetValue(this.TriPnt[areano][i,0]).GetH());

				a = c;
				b = c;

				for ( j = 1;j < 3;j++ )
				{
					c = Convert.ToSingle(DigitalMap[areano].GetValue(this.TriPnt[areano][i,j]).GetH());

					if ( a > c )
					{
						a = c;
					}
					else if ( b < c )
					{
						b = c;
					}
				}

				if ( hk < a - 0.0000001 || hk > b + 0.0000001 )
				{
					continue;
				}

				var	cntsv = cntcnt;
				j = 0;

				// A vertex lying on the level is recorded as a point with MBH = -1, and j gathers
				// one bit per vertex: 1, 2 and 4 for vertices 0, 1 and 2. For example, vertices 0
				// and 2 on the level give j = 5.
				for ( k = 0;k < 3;k++ )
				{
					var	value_x = DigitalMap[areano].GetValue(this.TriPnt[areano][i,k]).GetH();

					if ( Math.Abs( value_x - hk ) < 0.0000001 )       /// 座標値と水深値が等しい
					{
						MBS[cntcnt] = (int)(this.TriPnt[areano][i,k]);

						MBH[cntcnt] = -1;

						cntcnt++;

						// Filling all 2 * triangle_count entries sets f, which ends the scan and
						// makes the method return -1 for this level, as if no line existed.
						if ( cntcnt >= triangle_count * 2 )
						{
							f = true;
							break;
						}

						if ( k == 0 )
						{
							j++;
						}
						else if ( k == 1 )
						{
							j += 2;
						}
						else
						{
							j += 4;
						}
					}
				}

				if ( f )  break;

				// With all three vertices on the level (j = 7) the triangle is flat, and its
				// entries are taken back.
				if ( j == 7 )
				{
					cntcnt = cntsv;
				}
				else
				{
					// Edges are only scanned when at most one vertex lies on the level. Edge k
					// runs from vertex k to vertex k+1, and edge 2 back to vertex 0. With no
					// vertex on the level all three edges are checked; with one vertex on it only
					// the opposite edge is checked, so j = 1 checks edge 1. With two vertices on
					// the level (j = 3, 5 or 6) those two points already form the segment.
					if ( j == 0 || j == 1 || j == 2 || j == 4 )
					{
						for ( k = 0;k < 3;k++ )
						{
							if ( !(j == 0 || (j == 4 && k == 0) || (j == 1 && k == 1) || (j == 2 && k == 2)) )		// 場合を救った
							{
								continue;
							}

							int	to;

							if ( k == 2 )
							{
								to = 0;
							}
							else
							{
								to = k + 1;
							}

							var	from_value = DigitalMap[areano].GetValue(this.TriPnt[areano][i,k]).GetH();
							var	to_value = DigitalMap[areano].GetValue(this.TriPnt[areano][i,to]).GetH();

							// Only strict crossings count, so an edge that touches the level at an
							// end is left to the vertex entries. The smaller point number goes in
							// MBS and the larger in MBH, so the same edge crossed from the
							// neighbouring triangle gives an identical entry.
							if ( (from_value > hk && to_value < hk) || (from_value < hk && to_value > hk) )
							{
								if ( this.TriPnt[areano][i,k] < this.TriPnt[areano][i,to] )
								{
									MBS[cntcnt] = (int)(this.TriPnt[areano][i,k]);
									MBH[cntcnt] = (int)(this.TriPnt[areano][i,to]);
								}
								else
								{
									MBS[cntcnt] = (int)(this.TriPnt[areano][i,to]);
									MBH[cntcnt] = (int)(this.TriPnt[areano][i,k]);
								}

								cntcnt++;

								if ( cntcnt >= triangle_count * 2 )
								{
									f = true;
									break;
								}
							}
						}
					}

					if ( f )  break;

					// vect is the number of entries this triangle added. One or none means the
					// level only touches a vertex, and those entries are taken back.
					var	vect = (int)(cntcnt - cntsv);

					if ( vect <= 1 )		// 点一つか0
					{
						cntcnt = cntsv;
					}
					else
					{
						int	bsw;

						// When both ends are vertices, the segment lies along one triangle edge: j
						// = 3 is edge 0 (vertices 0 and 1), j = 6 is edge 1 (vertices 1 and 2) and
						// j = 5 is edge 2 (vertices 2 and 0). The neighbouring triangle shares
						// that edge, so intdata lets only the first of the two add the segment.
						if ( MBH[cntcnt - 2] < 0 && MBH[cntcnt - 1] < 0 )
						{
							if ( j == 3 )
							{
								bsw = 0;
							}
							else if ( j == 6 )
							{
								bsw = 1;
							}
							else
							{
								bsw = 2;
							}

							if ( intdata[this.TriNum[areano][i,bsw]] >= 0 )
							{
								continue;
							}

							intdata[this.TriNum[areano][i,bsw]] = linecnt;

							// Rlt/Rlb hold the first end as a (point, partner) pair and Rub/Rsw
							// the second end. A partner of -1 names a vertex; any other partner
							// names an edge crossing.
							Rlt[linecnt] = MBS[cntcnt - 2];
							Rlb[linecnt] = MBH[cntcnt - 2];

							Rub[linecnt] = MBS[cntcnt - 1];
							Rsw [linecnt] = MBH[cntcnt - 1];

							linecnt++;

							// Reaching triangle_count lines fills the segment arrays; f is then
							// set and the scan ends.
							if ( linecnt < triangle_count )
							{
								continue;
							}

							f = true;		// 恐らくメモリが足りない
							break;
						}

						Rlt[linecnt] = MBS[cntcnt - 2];
						Rlb[linecnt] = MBH[cntcnt - 2];

						Rub[linecnt] = MBS[cntcnt - 1];
						Rsw [linecnt] = MBH[cntcnt - 1];

						linecnt++;

						if ( linecnt >= triangle_count )		// 恐らくメモリが足りない
						{
							f = true;
							break;
						}
					}
				}
			}

			intdata = null;

			// No entries, no segments or a full buffer all give -1, meaning no line at this level.
			if ( (cntcnt == 0 || linecnt == 0) || f )
			{
				MBH = null;
				MBS = null;
				Rlb = null;
				Rub = null;
				Rlt = null;
				Rsw = null;

				GC.Collect();

				return( -1 );		// 一本も生起せず
			}

			// cntcnt is passed by reference, so the loops below use whatever count the sort
			// leaves.
			GlobalObjects.sort_xy( MBS,MBH,ref cntcnt );		// MBSの小さいように並び変える

			// コンターの有効流速データの記収

			var	intsta = this.HCheckPoint[areano].GetCount();

			// New points go after the intsta points already held from earlier levels, so every
			// index from this call is offset by intsta.
			if ( !this.HCheckPoint[areano].ExtMemPH(cntcnt) )
			{
				MessageBox.Show("メモリ不足です。コンター発生本数を少なくしてください。","エラー",MessageBoxButtons.OK);

				MBH = null;
				MBS = null;
				Rlb = null;
				Rub = null;
				Rlt = null;
				Rsw = null;

				GC.Collect();

				return( -2 );
			}

			for ( i = 0;i < cntcnt;i++ )
			{
				// A vertex entry takes the vertex position directly; an edge entry is interpolated
				// linearly by H. h1 and h2 differ here, because only strict crossings were
				// recorded. For h1 = 1, h2 = 3 and hk = 2 the point lies halfway, so x = 5 between
				// x values 0 and 10.
				if ( MBH[i] < 0 )
				{
					p1 = DigitalMap[areano].GetValue(MBS[i]).GetPoint();
					x1 = (double)p1.x;
					y1 = (double)p1.y;
				}
				else
				{
					p1 = DigitalMap[areano].GetValue(MBS[i]).GetPoint();
					h1 = DigitalMap[areano].GetValue(MBS[i]).GetH();

					p2 = DigitalMap[areano].GetValue(MBH[i]).GetPoint();
					h2 = DigitalMap[areano].GetValue(MBH[i]).GetH();

					x1 = p1.x + ((float)((p2.x - p1.x) * (hk - h1) / (h2 - h1)));
					y1 = p1.y + ((float)((p2.y - p1.y) * (hk - h1) / (h2 - h1)));
				}

				this.HCheckPoint[areano].SetPoint( intsta + i,new CPointF( (float)x1,(float)y1 ) );
				// Every point from this call is stamped with the level hk.
				this.HCheckPoint[areano].SetH( intsta + i,(float)hk );
			}

			var	linesta = this.HCheckLine[areano].GetCount();

			if ( !this.HCheckLine[areano].ExtMemLine(linecnt) )
			{
				MessageBox.Show("メモリ不足です。コンター発生本数を少なくしてください。","エラー",MessageBoxButtons.OK);

				MBH = null;
				MBS = null;
				Rlb = null;
				Rub = null;
				Rlt = null;
				Rsw = null;

				GC.Collect();

				return( -2 );
			}

			for ( i = 0;i < linecnt;i++ )
			{
				// Each end pair is looked up in the sorted arrays to get its point index. The ends
				// are then ordered so the start index is never greater than the end index.
				stpn = GlobalObjects.search_point2(Rlt[i],Rlb[i],MBS,MBH,cntcnt);
				endpn = GlobalObjects.search_point2(Rub[i],Rsw[i],MBS,MBH,cntcnt);

				if ( stpn > endpn )
				{
					var	w_point = stpn;
					stpn = endpn;
					endpn = w_point;
				}

				// Line ends point into HCheckPoint, hence the intsta offset, and the lines
				// themselves go after the linesta lines already held.
				this.HCheckLine[areano].SetPnoSt( linesta + i,intsta + stpn );
				this.HCheckLine[areano].SetPnoEd( linesta + i,intsta + endpn );
			}

			MBH = null;
			MBS = null;
			Rlb = null;
			Rub = null;
			Rlt = null;
			Rsw = null;

			GC.Collect();

			return( 0 );
		}

		///*******************************************************************
		/// <summary>
		///			流速コンター線図のチェック
		/// </summary>
		/// <returns>
		///			0:終了	-1:一本も発生せず
		/// </returns>
		///*******************************************************************

		private int Cal_Contour(int	ZicMenNo, int KDHNo)
		{
			int		j, l;
			double	x,z;
			int		SUUM;
			int		EStSuu, EEdSuu;

			double	zMin, zMax;

			// When Z1 equals Z2, either branch gives the same range.
			if ( this.ContPara[ZicMenNo,KDHNo].Z1 < this.ContPara[ZicMenNo,KDHNo].Z2 )
			{
				zMin = this.ContPara[ZicMenNo,KDHNo].Z1;
				zMax = this.ContPara[ZicMenNo,KDHNo].Z2;
			}
			else
			{
				zMin = this.ContPara[ZicMenNo,KDHNo].Z2;
				zMax = this.ContPara[ZicMenNo,KDHNo].Z1;
			}

			/* ４−１ 
			
				データ作成		*/

			for ( l = 0;l < this.CalACnt;l++ )
			{
				// As in Cal_HCheck, every area needs triangles before contours are traced.
				if ( this.TriNo[l] == 0 )  return( -1 );
			}

			// プログレスダイアログを開く

			PrgrsDlg	dlg = new PrgrsDlg();
			dlg.Text = "コンターデータ作成中";
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Left = ((MainFrm)MdiParent).Left + (((MainFrm)MdiParent).Width - dlg.Width) / 2;
			dlg.Top = ((MainFrm)MdiParent).Top + (((MainFrm)MdiParent).Height - dlg.Height) / 2;
			dlg.Owner = this;
			dlg.CalCancel = 0;
			dlg.Show();

			// 生起本数カウント

			SUUM = 0;

			for ( l = 0;l < this.CalACnt;l++ )
			{
				double	ALLMIN, ALLMAX;

				// The range comes from DigitalMap for the selected value KDHNo, not from the
				// triangle range kept in HCheckLine.
				ALLMIN = this.DigitalMap[l].GetMinKDH(KDHNo);
				ALLMAX = this.DigitalMap[l].GetMaxKDH(KDHNo);

				x = zMin;

				while( x < zMax + 0.0001 )
				{
					if(x >= ALLMIN - 0.0001)
					{
						if(x > ALLMAX + 0.0001)  break;
						SUUM++;
					}

					x += this.ContPara[ZicMenNo,KDHNo].Pitch;
				}

				// Extra levels follow the same selection rule as in Cal_HCheck.
				for ( j = 0;j < this.ContPara[ZicMenNo,KDHNo].ElseCnt;j++ )
				{
					z = this.ContPara[ZicMenNo,KDHNo].EList[j];

					if ( z >= ALLMIN - 0.0001 && z <= ALLMAX + 0.0001 )
					{
						if ( z <= zMin - 0.0001 || z >= zMax + 0.0001 || Math.Abs( Math.IEEERemainder( z - zMin,this.ContPara[ZicMenNo,KDHNo].Pitch ) ) >= 0.0001 )
						{
							SUUM++;
						}
					}
				}
			}

			if ( SUUM == 0 )
			{
				if ( !dlg.IsDisposed )  dlg.Close();

				return( -1 );
			}

			// 最大点数、最大有効栓数の設定

			for ( l = 0;l < this.CalACnt;l++ )
			{
				// Groups are reset only after at least one level is known to exist.
				this.ContGroup[l].Initial();
			}

			dlg.progressBar1.Minimum = 0;			// 標準ダイアログのプログレスバー
			dlg.progressBar1.Maximum = SUUM;
			dlg.progressBar1.Value = 0;

			//参照座標等は、KDHの値とそれに接する三角形

			for ( l = 0;l < this.CalACnt;l++ )
			{
				//３節点の最大値と最小値

				var		ALLMIN = this.DigitalMap[l].GetMinKDH(KDHNo);
				var		ALLMAX = this.DigitalMap[l].GetMaxKDH(KDHNo);

				// Each area's polyline storage is sized from the level count of all areas
				// together, at 100 per level: for SUUM = 12, both the maximum and the increment
				// are 1200.
				EStSuu = SUUM * 100;
				EEdSuu = SUUM * 100;

				this.ContGroup[l].SetmyMaxCount(EStSuu);			// 最大点　
				this.ContGroup[l].SetmyIncCnt(EEdSuu);

				//有効コンター数

				if ( !this.ContGroup[l].NewMemPolyLine() )
				{
					// A failed allocation is handled as a cancel, so every group is reset and -1
					// is returned.
					GC.Collect();
					dlg.CalCancel = 1;
					break;
				}

				x = zMin;

				while ( x < zMax + 0.0001 )
				{
					if ( x >= ALLMIN - 0.0001 )
					{
						if ( x > ALLMAX + 0.0001 )  break;

						// Only -2 from Cal_EachCont stops the walk; any other result just advances
						// the progress bar.
						if ( Cal_EachCont(KDHNo,l,x ) == -2 )
						{
							dlg.CalCancel = 1;
							break;
						}

						GlobalObjects.SetProgressNoAnimation( dlg.progressBar1,dlg.progressBar1.Value + 1 );
						Application.DoEvents();

						if ( dlg.CalCancel == 1 )  break;
					}

					x += this.ContPara[ZicMenNo,KDHNo].Pitch;
				}

				if ( dlg.CalCancel == 1 )  break;

				for ( j = 0;j < this.ContPara[ZicMenNo,KDHNo].ElseCnt;j++ )
				{
					z = this.ContPara[ZicMenNo,KDHNo].EList[j];

					if ( z >= ALLMIN - 0.0001 && z <= ALLMAX + 0.0001 )
					{
						if ( z <= zMin - 0.0001 || z >= zMax + 0.0001 || Math.Abs( Math.IEEERemainder( z - zMin,this.ContPara[ZicMenNo,KDHNo].Pitch ) ) >= 0.0001 )
						{
							if ( Cal_EachCont(KDHNo,l,z ) == -2 )
							{
								dlg.CalCancel = 1;
								break;
							}

							GlobalObjects.SetProgressNoAnimation( dlg.progressBar1,dlg.progressBar1.Value + 1 );
							Application.DoEvents();

							if ( dlg.CalCancel == 1 )  break;
						}
					}
				}

				if ( dlg.CalCancel == 1 )  break;
			}

			if ( !dlg.IsDisposed )  dlg.Close();

			// After a cancel or an allocation failure the groups of every area are cleared.
			if ( dlg.CalCancel == 1 )
			{
				for ( l = 0;l < this.CalACnt;l++ )
				{
					this.ContGroup[l].Initial();
				}

				return( -1 );
			}

			return( 0 );
		}

	}
}
