/*
 * Holds one elevation group of contour polylines as a growable array with a used count, a capacity
 * and a growth step, and edits the per-point selection and draw flags of those lines.
 * NewMemPolyLine allocates the lines, and ExtMemPolyLine grows the array and copies the existing
 * lines through SetCopy. Getters check indices against the used count while setters check against
 * capacity, so a slot can be filled before the count is raised. Deletion runs in two phases:
 * CoLineSearch finds the nearest drawn segment, PolyDelSetSw or AreaDelSetSw mark points through
 * SelSw, AreaDelCanSw clears the marks, and PolyDelData or AreaDelData turn the marks into
 * DrawFlag 0. Read and Write share one layout: count, capacity, increment, then each used line.
 */
using System;
using System.IO;

/* 等高線の１グループ(１標高値の全て) */
public class CContGroup
{
	/*====================== クラス内変数 ====================*/
	private int		my_Count;
	/// <summary>
	/// Capacity: the number of CContPolyLine objects allocated in PolyLine, and the bound the
	/// setter methods check against.
	/// </summary>
	private int		my_MaxCount;
	/// <summary>
	/// Amount added to my_MaxCount by each ExtMemPolyLine call.
	/// </summary>
	private int		my_IncCnt;

	/// <summary>
	/// Null until NewMemPolyLine runs with a positive capacity; after that every slot holds its own
	/// newly constructed CContPolyLine.
	/// </summary>
	unsafe private CContPolyLine[]	PolyLine;

	/*====================== クラス内配列 ====================*/
	/*====================== インスタンス ====================*/
	public CContGroup()
	{
		Initial();
	}
	/*====================== 初期化 ==========================*/
	public void	Initial()
	{
		my_Count = 0;
		my_MaxCount = 0;
		my_IncCnt = 0;
		PolyLine = null;
	}
	/*====================== 点数学習取り出し ==================*/
	public int	GetmyCount()
	{
		return(my_Count);
	}
	/*====================== 点数セット =====================*/
	public void	SetmyCount( int 	cnt )
	{
		my_Count = cnt;
	}
	/*====================== 最大点数学習取り出し ==============*/
	public int	GetmyMaxCount()
	{
		return(my_MaxCount);
	}
	/*====================== 最大点数セット ====================*/
	public void	SetmyMaxCount( int 	cnt )
	{
		my_MaxCount = cnt;
	}
	/*====================== 増分点数セット ====================*/
	public void	SetmyIncCnt( int 	cnt )
	{
		my_IncCnt = cnt;
	}
	/*====================== メモリ確保 ========================*/
	public bool		NewMemPolyLine()
	{
		int		a;

		// A capacity of zero or less is not an error: nothing is allocated and PolyLine keeps its
		// previous value.
		if( my_MaxCount <= 0 ) {
			return(true);
		}
		try {
			// Replaces any existing array, so a caller that needs the old lines must keep its own
			// reference first, as ExtMemPolyLine does.
			PolyLine = new CContPolyLine[my_MaxCount];
			for( a=0; a<my_MaxCount; a++ ) {
				PolyLine[a] = new CContPolyLine();
			}
		}
		catch {
			// Any exception during allocation, such as running out of memory, is reported as false
			// instead of being thrown.
			return(false);
		}
		return(true);
	}
	/*====================== メモリ拡張確保 ====================*/
	public bool		ExtMemPolyLine()
	{
		int		a;
		unsafe {
			CContPolyLine[]	olddat;

			// Capacity is raised before any allocation and stays raised if a later step fails.
			my_MaxCount += my_IncCnt;
			if( my_MaxCount <= 0 ) {
				return(true);
			}
			// If the new capacity does not exceed the used count, the current array is kept; e.g.
			// count 10, capacity 8 and step 2 give capacity 10 and no reallocation.
			if( my_MaxCount <= my_Count ) {
				return(true);
			}
			// With no lines in use there is nothing to copy, so a fresh array is enough.
			if( my_Count <= 0 ) {
				if( !NewMemPolyLine() ) {
					return(false);
				}
			}
			else {
				// The old array is held here because NewMemPolyLine overwrites PolyLine; e.g.
				// count 10, capacity 10 and step 5 allocate 15 new lines and copy the first 10
				// into them.
				olddat = PolyLine;
				if( !NewMemPolyLine() ) {
					olddat = null;
					return(false);
				}
				// Only used slots are copied; slots from my_Count up to the new capacity stay
				// freshly constructed.
				for( a=0; a<my_Count; a++ ) {
					if( !SetCopy( a, olddat[a] ) ) {
						olddat = null;
						return(false);
					}
				}
				olddat = null;
			}
		}
		return(true);
	}
	/*====================== 点数学習取り出し ==================*/
	public int	PGetCount( int 	index )
	{
		// Reads are limited to used slots; an index at or past my_Count yields 0 instead of
		// throwing.
		if( index < 0 || index >= my_Count ) {
			return(0);
		}
		return(PolyLine[index].GetCount());
	}
	/*====================== 点数セット =====================*/
	public void	PSetCount( int index , int  cnt )
	{
		// Writes allow any allocated slot up to capacity, so a new line can be filled at index
		// my_Count before SetmyCount raises the count.
		if( index < 0 || index >= my_MaxCount ) {
			return;
		}
		PolyLine[index].SetCount( cnt );
	}
	/*====================== 2Dﾎﾟﾘﾗｲﾝｺﾋﾟｰ =========================*/
	public bool	SetCopy( int 	index, CContPolyLine	CLine )
	{
		// An out-of-range index is skipped and still reports success; false only comes from a
		// failed NewMemPoint.
		if( index < 0 || index >= my_MaxCount ) {
			return(true);
		}
		PolyLine[index].SetCount( CLine.GetCount() );
		PolyLine[index].SetZ( CLine.GetZ() );
		if( !PolyLine[index].NewMemPoint() ) {
			return(false);
		}
		for( int a=0; a<CLine.GetCount(); a++ ) {
			PolyLine[index].SetCopy( a, CLine.GetCopy(a) );
		}
		return(true);
	}
	/*====================== 点群メモリ確保 ============*/
	public bool	PNewMemPoint( int	index )
	{
		if( index < 0 || index >= my_MaxCount ) {
			return(true);
		}
		if( !PolyLine[index].NewMemPoint() ) {
			return(false);
		}
		return(true);
	}
	/*====================== Z値取り出し =================*/
	public double	PGetZ( int	index )
	{
		if( index < 0 || index >= my_Count ) {
			return(0.0);
		}
		return(PolyLine[index].GetZ());
	}
	/*====================== Z値セット ===================*/
	public void	PSetZ( int	index, double	z )
	{
		if( index < 0 || index >= my_MaxCount ) {
			return;
		}
		PolyLine[index].SetZ( z );
	}
	/*====================== 点取り出し =================*/
	public CContPoint	PGetContPoint( int	index, int	i )
	{
		if( index < 0 || index >= my_Count ) {
			// An out-of-range line index yields a new default point that is not stored in any
			// line.
			return(new CContPoint());
		}
		return(PolyLine[index].GetContPoint( i ));
	}
	/*====================== ポリライン点コピー =========*/
	public void	PSetCopy( int	index, int	i, CContPoint	CPoint )
	{
		if( index < 0 || index >= my_MaxCount ) {
			return;
		}
		PolyLine[index].SetCopy( i, CPoint );
	}
	/*====================== ポリラインファイル検索 ====================*/
	public void	CoLineSearch( double	mx, double	my, double	ms,
								out int grno, out int pno )
	{
		int		a, b;
		int		cnt, id;
		double	minl, cl;
		CPointF cxy;
		CPointD	p1, p2, k;
		double	s2;

		// The acceptance radius is s2 = 2*ms, and the rejection box around each segment's start
		// point is twice that; with ms = 1 the box is ±4 around (mx, my) and only segments within
		// distance 2 qualify.
		s2 = 2.0*ms;
		cnt = GetmyCount();
		// Both outputs stay -1 when no drawn segment lies within the radius.
		grno = pno = -1;
		minl = s2;
		for( a=0; a<cnt; a++ ) {
			id = PGetCount(a);
			// Segment b joins point b to point b+1, so a line of id points has id-1 segments.
			for( b=0; b<id-1; b++ ) {
				// A zero DrawFlag on the start point marks the segment as deleted, so it is never
				// picked.
				if( PGetContPoint(a,b).DrawFlag == 0) {
					continue;
				}
				cxy = PGetContPoint(a,b).xy;
				p1 = new CPointD( cxy.x, cxy.y);
				// Only the start point is tested against the box, so a segment whose start lies
				// outside the box is skipped even if the segment passes near (mx, my).
				if( p1.x < mx-2.0*s2 || p1.x > mx+2.0*s2 ||
					p1.y < my-2.0*s2 || p1.y > my+2.0*s2 ) {
					continue;
				}
				cxy = PGetContPoint(a,b+1).xy;
				p2 = new CPointD( cxy.x, cxy.y);
				// If the perpendicular foot falls on the segment, the distance to that foot is
				// used; otherwise the nearer endpoint is used. Example: segment (0,0)-(2,0) and
				// point (1,1) give foot (1,0) and distance 1.
				if( GlobalObjects.dcal_asi( p1.x, p1.y, p2.x, p2.y, mx, my,
						out k.x, out k.y, 1 ) == 0 ) {
					cl = Math.Sqrt( Math.Pow(k.x-mx,2.0)
							+ Math.Pow(k.y-my,2.0) );
				}
				else {
					cl = Math.Min(
						Math.Sqrt( Math.Pow(p1.x-mx,2.0)
								+ Math.Pow(p1.y-my,2.0) ),
						Math.Sqrt( Math.Pow(p2.x-mx,2.0)
								+ Math.Pow(p2.y-my,2.0) ) );
				}
				// Using >= lets a later segment win a tie in distance.
				if( minl >= cl ) {
					minl = cl;
					grno = a;
					pno = b;
				}
			}
		}
	}
	/*====================== ポリラインファイル削除個別指定 ============*/
	public void	PolyDelSetSw( int grno, int pno )
	{
		int				pnt;
		sbyte			sw;
		CContPoint		cPoint;

		pnt = PGetCount( grno );
		// The clicked point's current mark sets the new state for the whole run: an unmarked point
		// makes the run marked, and a marked point makes it unmarked.
		if( PGetContPoint(grno,pno).SelSw == 0 ) {
			sw = 1;
		}
		else {
			sw = 0;
		}
		// The forward pass stops at the first point with DrawFlag 0 or before the line's last
		// point, so the run ends at segments that are already deleted.
		for( int b=pno ; b<pnt-1 ; b++ ) {
			cPoint = PGetContPoint(grno,b);
			if( cPoint.DrawFlag == 0 ) {
				break;
			}
			cPoint.SelSw = sw;
		}
		// The backward pass starts at pno-1 so that pno is not set twice, and it runs down to
		// index 0 unless it meets a deleted segment first.
		for( int b=pno-1 ; b>=0 ; b-- ) {
			cPoint = PGetContPoint(grno,b);
			if( cPoint.DrawFlag == 0 ) {
				break;
			}
			cPoint.SelSw = sw;
		}
	}
	/*====================== ポリラインファイル削除領域指定 ============*/
	public int	AreaDelSetSw( CPointD org, double ang, int LRsw,
														CPolyLine pline )
	{
		int			cnt, pnt;
		int			a, b, sw;
		CContPoint	cPoint;
		CPointF		cxy;
		CPointD		k = new CPointD();

		cnt = GetmyCount();
		sw = 0;
		for( a=0; a<cnt; a++ ) {
			pnt = PGetCount( a );
			for( b=0; b<pnt; b++ ) {
				cPoint = PGetContPoint(a,b);
				cxy = cPoint.xy;
				// Each point is rotated counterclockwise by ang degrees and then shifted by org
				// before the test; with ang 90 and org (0,0), the point (1,0) becomes (0,1).
				GlobalObjects.dcal_cvt( cxy.x, cxy.y, 0.0, 0.0,
						Math.Cos(-ang*Math.PI/180.0),
						Math.Sin(-ang*Math.PI/180.0), 1.0,
						org.x, org.y, out k.x, out k.y );
				// A result of 0 selects the point; marks are only set here, never cleared, so
				// earlier selections remain.
				if( GlobalObjects.ave_chk_naigai( k.x, k.y, LRsw, pline )
																== 0 ) {
					cPoint.SelSw = 1;
					if( sw == 0 ) {
						sw = 1;
					}
				}
			}
		}
		// Returns 1 if at least one point was selected, otherwise 0.
		return(sw);
	}
	/*====================== ポリラインファイル削除領域指定キャンセル ======*/
	public void	AreaDelCanSw()
	{
		int			cnt, pnt;
		int			a, b;
		CContPoint	cPoint;

		cnt = GetmyCount();
		for( a=0; a<cnt; a++ ) {
			pnt = PGetCount( a );
			for( b=0; b<pnt; b++ ) {
				cPoint = PGetContPoint(a,b);
				// Clears the mark on every point, including each line's last point, which
				// PolyDelData does not visit.
				if( cPoint.SelSw != 0 ) {
					cPoint.SelSw = 0;
				}
			}
		}
	}
	/*====================== ポリラインファイル削除個別指定データ化 ========*/
	public void	PolyDelData()
	{
		int			cnt, pnt;
		int			a, b;
		CContPoint	cPoint;

		cnt = GetmyCount();
		for( a=0; a<cnt; a++ ) {
			pnt = PGetCount( a );
			// Only points 0 to pnt-2 are visited, because a point's DrawFlag describes the segment
			// that starts at it; a mark on the last point is left set.
			for( b=0; b<pnt-1; b++ ) {
				cPoint = PGetContPoint(a,b);
				if( cPoint.SelSw != 0 ) {
					cPoint.SelSw = 0;
					// Any marked start point hides its segment, whereas AreaDelData also requires
					// the end point to be marked.
					cPoint.DrawFlag = 0;
				}
			}
		}
	}
	/*====================== ポリラインファイル削除領域指定データ化 ========*/
	public void	AreaDelData()
	{
		int			cnt, pnt;
		int			a, b;
		CContPoint	cPoint, nPoint;

		cnt = GetmyCount();
		for( a=0; a<cnt; a++ ) {
			pnt = PGetCount( a );
			for( b=0; b<pnt-1; b++ ) {
				cPoint = PGetContPoint(a,b);
				nPoint = PGetContPoint(a,b+1);
				// A segment is hidden only when both of its end points are marked; e.g. marks on
				// points 2, 3 and 4 hide segments 2-3 and 3-4 and leave 4-5 drawn.
				if( cPoint.SelSw == 1 ) {
					// Only the start mark is cleared here, so point b+1 keeps its mark for the
					// test on the next segment.
					cPoint.SelSw = 0;
					if( nPoint.SelSw == 1 ) {
						cPoint.DrawFlag = 0;
					}
				}
				// The last point is never visited as a start point, so its mark is cleared here on
				// the final segment.
				if( b == pnt-2 && nPoint.SelSw == 1 ) {
					nPoint.SelSw = 0;
				}
			}
		}
	}
	/*====================== ファイル入力 ===================*/
	public bool Read( BinaryReader r, int ver )
	{
		my_Count = r.ReadInt32();
		my_MaxCount = r.ReadInt32();
		my_IncCnt = r.ReadInt32();
		// A used count above capacity would index past the array, so the group is rejected and its
		// count is reset to 0.
		if( my_Count > my_MaxCount ) {
			my_Count = 0;
			return(false);
		}
		// Every capacity slot is allocated, but only the used lines are read from the stream.
		if( !NewMemPolyLine() ) {
			return(false);
		}
		unsafe {
			for( int i = 0; i < my_Count; i++ ) {
				if( !PolyLine[i].Read( r, ver ) ) {
					return(false);
				}
			}
		}
		return(true);
	}
	/*============================================================*/
	/*=========== 等高線の１グループ(１標高値の全て)ﾌｧｲﾙ出力 ===========*/
	/*============================================================*/
	public void Write(BinaryWriter w, int ver)
	{
		// Capacity and increment are stored with the count so that Read rebuilds the same
		// capacity; only the used lines follow.
		w.Write( my_Count );
		w.Write( my_MaxCount );
		w.Write( my_IncCnt );
		unsafe {
			for( int i=0; i<my_Count; i++ ) {
				PolyLine[i].Write( w, ver );
			}
		}
	}
}
