/*
 * Static helpers for plane geometry, rounding, sorting and searching point lists, height
 * interpolation and WinForms printing, plus native GDI and BirdConv.dll declarations. The geometry
 * builds up in layers: dcal_vec1 and dcal_vec2 give dot and cross products, dcal_asi projects a
 * point onto a line, dcal_ktn intersects two lines, and l_soto clips a segment to a rectangle by
 * calling dcal_ktn on each edge. The inside tests add up the signed angle that a ring of vertices
 * sweeps around a point. sort_xy must run before search_point2, which binary-searches the ordered,
 * duplicate-free arrays that sort_xy leaves. The table sizes and recent-file fields are public,
 * writable statics.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

class GlobalObjects
{
	public static string AppVer;

	public static int VERSION_NUMBER = 11;
	public static int ENE_VER_NUMBER = 18;
	/// <summary>
	/// kchk_naigai mirrors the test point's y as WindArea - my, with WindArea = 2^27 = 134217728,
	/// while the vertex y values it is given are used unchanged.
	/// </summary>
	public static int WindArea = 1 << 27;
	public static int MAX_ZMNINF = 2;
	public static int MAX_CALAREA = 5;
	public static int MAX_SANSYUTU = 10;

	static public string gSysPath;
	public static short recentcnt;
	public static string[] recentfile = new string[4];

	// *** GlobalObjects.cppよりコピー
	public static double conv_stod(object value)
	{
		try { return Convert.ToDouble(value); }
		catch { return 0; }
	}
	public static double conv_stod(string value)
	{
		try { return Convert.ToDouble(value); }
		catch { return 0; }
	}
	public static int titlecnt;
	public static int TITLE_INICNT = 8;
	public static string[] titlename;
	public static int LTYPEINC = 10;
	public static int LAYERINC = 20;
	public static int DLINEINC = 1000;
	public static int PLLINEINC = 1000;
	public static int APLOFFINC = 100;
	public static int GCIRINC = 100;
	public static int AROHDINC = 100;
	public static int VKANJIINC = 100;
	public static int JUNINC = 5000;
	// Sizes of the tables that EneFrm's field initializers make; its constructor remakes them
	public static int MAX_FORMCOUNT = MAX_ZMNINF;
	public static int MAX_MOJI = MAX_ZMNINF;
	public static int MAX_KINDOFDH = 4;
	public static int SANSYUTUMAX = MAX_SANSYUTU;
	public static int MAX_CHECKPOINT = MAX_CALAREA;
	public static int MAX_CHECKLINE = MAX_CALAREA;
	public static int M_MAX_JIN = 0;		// triangle tables are sized when the triangles are made
	public static int M_MAX_LINE = 0;
	/// <summary>
	/// Each table size starts at its growth step, e.g. DLMAX = DLINEINC = 1000; static initializers
	/// run in textual order, so these read the values set above.
	/// </summary>
	public static int LTMAX = LTYPEINC;
	public static int LYMAX = LAYERINC;
	public static int DLMAX = DLINEINC;
	public static int PLMAX = PLLINEINC;
	public static int APMAX = APLOFFINC;
	public static int GCMAX = GCIRINC;
	public static int ARMAX = AROHDINC;
	public static int VCHAMAX = VKANJIINC;
	public static int JUNMAX = JUNINC;
	public static int CROSSDG = 0, VERTDG = 1, DOWNDG = 2, HIZMDG = 3, UPDG = 4, FILLDG = 5;

	/// <summary>
	/// Moves (xa, ya) into the frame with origin (kx, ky), rotates it by the angle whose cosine and
	/// sine are cs and sn, scales it by scl and shifts it by (gx, gy), always returning 0. E.g.
	/// point (3, 4), origin (1, 1), cs 0, sn 1, scl 2, g (0, 0): (2, 3) becomes (3, -2) and then
	/// (6, -4).
	/// </summary>
	public static int dcal_cvt(double xa, double ya, double kx, double ky,
									double cs, double sn, double scl, double gx, double gy, out double xk, out double yk)
	{
		double xt, yt;
		double xs, ys;

		xt = xa - kx;
		yt = ya - ky;
		xs = xt * cs + yt * sn;
		ys = yt * cs - xt * sn;
		xk = gx + xs * scl;
		yk = gy + ys * scl;
		return 0;
	}
	public static double dcal_vec1(double xa, double ya, double xb, double yb, double xc, double yc, double xd, double yd)
	{
		return (xb - xa) * (xd - xc) + (yb - ya) * (yd - yc);
	}
	public static int dcal_asi(double xa, double ya, double xb, double yb, double xc, double yc, out double xk, out double yk,
									  int sw)
	/* xa,ya : line1, xb, yb : line1, xc, yc : point
	   xk, yk : foot point
	   sw == 0ならxk, ykを脚とする
	   sw == 1ならxkを線間比とする
	   1 - ラインの外 0 - ライン上
	*/
	{
		double r;
		double al, b;

		xk = yk = 0;
		// r = (AC·AB)/|AB|² places the foot of the perpendicular from C along AB, 0 at A and 1 at
		// B, with 1e-9 of slack at each end for return 0. E.g. A (0, 0), B (10, 0), C (15, 3): r =
		// 150/100 = 1.5, the foot is (15, 0) and 1 is returned; with sw 1, xk becomes 0.5, the
		// overrun past B in units of |AB|, while yk keeps the foot's y.
		al = dcal_vec1(xa, ya, xb, yb, xa, ya, xc, yc);
		b = (xa - xb) * (xa - xb) + (ya - yb) * (ya - yb);
		// Coincident A and B leave no line to project onto, and the outputs stay 0.
		if (Math.Abs(b) < 1.0e-10)
			return -1;
		r = al / b;
		xk = xa * (1 - r) + r * xb;
		yk = ya * (1 - r) + r * yb;
		if (r < 1.000000001 && r > -0.000000001)
			return 0;
		if (sw == 1)
		{
			if (r < 0.0)
				xk = Math.Abs(r);
			else
				xk = r - 1;
		}
		return 1;
	}
	/// <summary>
	/// Returns the counterclockwise angle, in [0, 2π) in a y-up frame, from the ray base→(xb, yb)
	/// to the ray base→(xa, ya). E.g. base (0, 0), A (0, 1), B (1, 0) gives π/2, and swapping A and
	/// B gives 3π/2.
	/// </summary>
	public static double jcal_rad(double bx, double by, double xa, double ya, double xb, double yb)
	{
		const double PAI2 = Math.PI * 2.0;
		double ag1, ag2, ag3;
		ag1 = Math.Atan2(ya - by, xa - bx);
		ag2 = Math.Atan2(yb - by, xb - bx);
		if (ag1 < 0.0) ag1 += PAI2;
		if (ag2 < 0.0) ag2 += PAI2;
		ag3 = ag1 - ag2;
		if (ag3 < 0.0) ag3 += PAI2;
		return ag3;
	}
	public static double dcal_vec2(double xa, double ya, double xb, double yb, double xc, double yc, double xd, double yd)
	{
		return (xb - xa) * (yd - yc) - (yb - ya) * (xd - xc);
	}
	public static int dcal_ktn(double xa, double ya, double xb, double yb, double xc,
										double yc, double xd, double yd, out double xk, out double yk)
	{
		int ret = 0;
		double ab1, cd1, del;
		double r, s;
		double al;

		// ab1 = AB×CD and cd1 = CD×AB = -ab1; r = (AC×CD)/ab1 is the meeting point's parameter on
		// AB, and s is its parameter on CD. E.g. A (0, 0), B (2, 0), C (1, -1), D (1, 1): ab1 = 4,
		// r = 2/4 = 0.5, cd1 = -4, s = -2/-4 = 0.5, giving point (1, 0) and return 0.
		ab1 = dcal_vec2(xa, ya, xb, yb, xc, yc, xd, yd);
		cd1 = dcal_vec2(xc, yc, xd, yd, xa, ya, xb, yb);
		del = dcal_vec2(xa, ya, xc, yc, xc, yc, xd, yd);
		al = dcal_vec2(xc, yc, xa, ya, xa, ya, xb, yb);
		xk = 0.0;
		yk = 0.0;
		if (Math.Abs(ab1) < 1.0e-10)
			return -1;
		r = del / ab1;
		s = al / cd1;
		// Both parameters give the same point in exact arithmetic; the point is computed from the
		// one with the smaller magnitude.
		if (Math.Abs(r) <= Math.Abs(s))
		{
			xk = xa * (1.0 - r) + r * xb;
			yk = ya * (1.0 - r) + r * yb;
		}
		else
		{
			xk = xc * (1.0 - s) + s * xd;
			yk = yc * (1.0 - s) + s * yd;
		}
		// Bit 1 marks the point as outside segment AB and bit 2 as outside CD, so 0 means the
		// segments meet (ends included) and 3 means neither holds the point.
		if (r < 0.0 || r > 1.0)
			ret++;
		if (s < 0.0 || s > 1.0)
			ret += 2;

		return ret;
	}
	public static int l_soto(ref double sx, ref double sy, ref double ex, ref double ey, CPointD zmin, CPointD zmax)
	/*
	 1 - start off max/min
	 2 - end off max/min
	 3 - start off max/min, end off max/min
	 0 - start & end inner max/min
	 -1 - ERR
	*/
	{
		int i, j, cnt;
		double[] xx = new double[5], yy = new double[5];

		i = 0;
		j = 0;
		cnt = 0;
		if (sx > zmax.x) i = 1;
		if (sx < zmin.x) i = 1;
		if (sy > zmax.y) i = 1;
		if (sy < zmin.y) i = 1;
		if (ex > zmax.x) j = 1;
		if (ex < zmin.x) j = 1;
		if (ey > zmax.y) j = 1;
		if (ey < zmin.y) j = 1;

		// The segment is cut against the left, top, right and bottom edges only when an end lies
		// outside. A hit counts when dcal_ktn returns 0, and a missed call's output slot is
		// overwritten by the next call. E.g. zmin (0, 0), zmax (10, 10), S (-5, 5), E (5, 5): only
		// the left edge hits, at (0, 5), so S moves there and 1 is returned.
		if (i != 0 || j != 0)
		{
			if (dcal_ktn(sx, sy, ex, ey, zmin.x, zmin.y, zmin.x, zmax.y, out xx[cnt], out yy[cnt]) == 0)
				cnt++;
			if (dcal_ktn(sx, sy, ex, ey, zmin.x, zmax.y, zmax.x, zmax.y, out xx[cnt], out yy[cnt]) == 0)
				cnt++;
			if (dcal_ktn(sx, sy, ex, ey, zmax.x, zmax.y, zmax.x, zmin.y, out xx[cnt], out yy[cnt]) == 0)
				cnt++;
			if (dcal_ktn(sx, sy, ex, ey, zmax.x, zmin.y, zmin.x, zmin.y, out xx[cnt], out yy[cnt]) == 0)
				cnt++;

			// An end outside with no edge crossing means the segment does not enter the rectangle.
			if (cnt == 0)
			{
				yy = null;
				xx = null;
				return -1;
			}
			// With two crossings both ends are replaced, and the crossing nearer the old start
			// becomes the new start, so the direction is kept.
			if (cnt == 2)
			{
				if (Math.Pow(sx - xx[0], 2) + Math.Pow(sy - yy[0], 2)
					< Math.Pow(sx - xx[1], 2) + Math.Pow(sy - yy[1], 2))
				{
					sx = xx[0];
					ex = xx[1];
					sy = yy[0];
					ey = yy[1];
				}
				else
				{
					sx = xx[1];
					ex = xx[0];
					sy = yy[1];
					ey = yy[0];
				}
				yy = null;
				xx = null;
				return 3;
			}
			// With one crossing, the start is moved when it lies outside; otherwise the end is
			// moved.
			if (cnt == 1 && i == 1)
			{
				sx = xx[0];
				sy = yy[0];
				yy = null;
				xx = null;
				return 1;
			}
			if (cnt == 1 && j == 1)
			{
				ex = xx[0];
				ey = yy[0];
				yy = null;
				xx = null;
				return 2;
			}
		}
		yy = null;
		xx = null;
		return 0;
	}
	/// <summary>
	/// Finds the point at distance rl from B on the perpendicular to AB, on the left of A→B in a
	/// y-up frame (a negative rl goes right). The formulas reduce to B + (rl/|AB|)·(ya - yb, xb -
	/// xa). E.g. A (0, 0), B (10, 0), rl 2 gives (10, 2). Coincident A and B return -1 with (0, 0).
	/// </summary>
	public static int jcal_vrt(double xa, double ya, double xb, double yb, double rl, out double xk, out double yk)
	{
		double r;
		double a;

		xk = yk = 0;
		a = Math.Sqrt((xa - xb) * (xa - xb) + (ya - yb) * (ya - yb));
		if (Math.Abs(a) < 1.0e-10) return -1;
		r = rl / a;
		xk = xb * (1.0 - r) + (r * (xb - yb + ya));
		yk = yb * (1.0 - r) + (r * (yb - xa + xb));
		return 0;
	}

	/// <summary>
	/// Adds up the signed angle, wrapped to [-π, π], between each consecutive pair of vertices as
	/// seen from (mx, WindArea - my), taking x from a and y from yyy. Both directions pair indices
	/// 0 to acnt, so the arrays need acnt + 1 entries; the sum's sign is dropped, so LRsw only
	/// changes the walking order. A total near 2π (point enclosed) returns false, near 0 (point
	/// outside) returns true, and anything else returns false.
	/// </summary>
	public static bool kchk_naigai(double mx, double my, CPointD[] a, double[] yyy, int acnt, int LRsw)
	{
		double pai = 4.0 * Math.Atan(1.0);
		int cntr, i, j;
		double str, tt, tt1;
		double yt = WindArea - my;

		str = 0.0;
		for (i = 0; i < acnt; i++)
		{
			if (LRsw == 0)
			{
				j = i;
				cntr = j + 1;
			}
			else
			{
				j = acnt - i;
				cntr = j - 1;
			}

			tt = Math.Atan2(yyy[j] - yt, a[j].x - mx);
			if (tt < 0.0)
				tt = 2.0 * pai + tt;
			tt1 = Math.Atan2(yyy[cntr] - yt, a[cntr].x - mx);
			if (tt1 < 0.0)
				tt1 = 2.0 * pai + tt1;
			tt -= tt1;
			if (tt < -pai) tt += 2.0 * pai;
			if (tt > pai) tt -= 2.0 * pai;
			str += tt;
		}
		str = Math.Abs(str);
		if (Math.Abs(str - 2.0 * pai) < 0.001)
			return false;
		if (Math.Abs(str - 0) < 0.001)
			return true;
		return false;
	}
	public static double ymarume(double value, int kt)
	// 四捨五入
	// 2006.01.24 例えば、0.115を2桁を四捨五入したとき、0.11になってしまうのを修正する。
	//            1.15000001となることがあるので、 1.151のような中途半端な桁を四捨五入
	//            したときは、切り上げられてしまう。
	//
	// 2006.08.03 下限数が無い値だと、0.09999999999999が0.1になってしまうのを修正する。
	//            Log10(0.09999999999999)=-1.000000000000434になるため。
	{
		double dTemp;
		int m_minus;

		// Zero returns early because Log10 of 0 would be negative infinity.
		if (value == 0.0)
			return 0.0;
		m_minus = 0;
		if (value < 0.0)
		{
			m_minus = 1;
			value = -value;
		}

		// The magnitude is scaled by 10^kt, 0.5 and a bias of about 10^(integer digits - 15) are
		// added, and the floor is scaled back, so halves round away from zero once the sign is
		// restored. E.g. 2.345 with kt 2: about 234.5 + 0.5 + 1e-13 floors to 235, giving 2.35,
		// and -2.345 gives -2.35.
		dTemp = Math.Pow(10.0, kt);
		value = value * dTemp;


		value = value + 0.5 + 1.0 / Math.Pow(10.0, 15 - (int)Math.Log10(value));

		value = Math.Floor(value);

		value /= dTemp;

		if (m_minus == 1)
			value = -value;

		return (value);
	}

	public static void p_contdrw(double xa, double yaa, double xb, double ybb, double dlt, double dl,
		out double xk, out double yk, out double rd)
	{
		double xc, yc, th1, th2, rr;
		double yb, ya;

		yb = ybb;
		ya = yaa;
		// xc is half of what remains of |AB| after dlt. The result is A moved xc along A→B and dl
		// to the side, with y growing downward: th1 comes from ya - yb, and yk is subtracted. rd
		// is the direction of A→B in degrees. E.g. A (0, 0), B (10, 0), dlt 4, dl 1: xc 3 and th1
		// 0 give (3, -1) and rd 0.
		xc = (Math.Sqrt((xa - xb) * (xa - xb) + (yb - ya) * (yb - ya)) - dlt) / 2.0;
		th1 = 0.0;
		th2 = 0.0;
		if (Math.Abs(xa - xb) > 1e-10 || Math.Abs(yb - ya) > 1e-10)
			th1 = Math.Atan2(ya - yb, xb - xa);
		if (Math.Abs(dl) > 1e-10 || Math.Abs(xc) > 1e-10)
			th2 = Math.Atan2(dl, xc);
		rr = Math.Sqrt(dl * dl + xc * xc);

		xk = xa + rr * Math.Cos(th2 + th1);
		yk = yaa - rr * Math.Sin(th2 + th1);
		rd = th1 * 180.0 / Math.PI;

	}
	public static int ave_chk_Left_Right(CPolyLine pLine)
	// 0 - Right, 1 - Left
	{
		CPointD pLow, p1, p2;
		int i;
		double xx, ag1, ag2, yy;
		int pos, cntt;

		cntt = pLine.GetCount();
		if (cntt <= 0) return -1;

		// 最低ポイント
		pos = 0;
		// The scan keeps the first lowest vertex, since a vertex wins only if it is at least 1e-10
		// lower. Vertices whose y exceeds the starting 99999999.999 leave pos at 0.
		yy = 99999999.999;
		for (i = 0; i < cntt; i++)
		{
			pLow = pLine.OptPoint(i);
			if (pLow.y < yy - 1.0E-10)
			{
				yy = pLow.y;
				pos = i;
			}
		}
		// Low Point
		pLow = pLine.OptPoint(pos);
		xx = pLow.x;
		yy = pLow.y;
		// Next Point
		p1 = pLine.OptPoint(pos + 1);
		ag1 = p1.x;
		ag2 = p1.y;
		// Before Point
		if (pos == 0)
		{
			// At the first vertex the previous one is read at cntt - 2, so the last point is
			// treated as a repeat of the first.
			p2 = pLine.OptPoint(cntt - 2);
		}
		else
		{
			p2 = pLine.OptPoint(pos - 1);
		}

		ag1 = Math.Atan2(ag2 - yy, ag1 - xx);
		ag2 = Math.Atan2(p2.y - yy, p2.x - xx);

		// Both neighbours are level with or above the lowest vertex, so their angles fall in [0,
		// π]. The next edge having the smaller angle means the ring runs counterclockwise in a
		// y-up frame, and that returns 1.
		if (ag1 < ag2) return 1;
		return 0;
	}
	public static int ave_chk_naigai(double mx, double my, int LRsw, CPolyLine pLine)
	// 内外判定
	// 2007.07.12 ３頂点が0度になる場合、処理されない修正(1E-10)を0.001にした。
	// 0 - Inner  1 - Outer  2 - ERR
	{
		CPointD p1, p2;
		int i, cntt;
		double str, tt, tt1;

		cntt=pLine.GetCount();
		if(cntt<=0) return 2;

		// Sums wrapped angle steps around (mx, my), each taken as the previous point's angle minus
		// the next one's, keeping the sign. A point inside a ring walked clockwise in a y-up frame
		// gives +2π and returns 0; a point outside gives 0 and returns 1; a counterclockwise walk
		// around it gives -2π and returns 2. Only consecutive points are paired, so the ring
		// closes only if the last point repeats the first.
		str = 0.0;
		if (LRsw == 0)
		{
			p1 = pLine.HeadPoint();
			i=0;
		}
		else
		{
			p1 = pLine.TailPoint();
			i = cntt - 1;
		}

		while (true)
		{
			if (LRsw == 0)
			{
				i ++;
				if(i>=cntt) break;
			}
			else
			{
				i--;
				if (i < 0) break;
			}

			p2=pLine.OptPoint(i);

			tt = Math.Atan2(p1.y - my, p1.x - mx);
			if (tt < 0.0)
				tt = 2.0 * Math.PI + tt;
			tt1 = Math.Atan2(p2.y - my, p2.x - mx);
			if (tt1 < 0.0)
				tt1 = 2.0 * Math.PI + tt1;
			tt -= tt1;
			if (tt < -Math.PI) tt += 2.0 * Math.PI;
			if (tt > Math.PI) tt -= 2.0 * Math.PI;
			str += tt;
			p1 = p2;
		}

		if (Math.Abs(str - 2.0 * Math.PI) < 0.001)
			return 0;
		if (Math.Abs(str - 0) < 0.001)
			return 1;
		return 2;
	}
	public static int ave_chk_ktn(double mx1, double my1, double mx2, double my2, CPolyLine m_pPLine)
	// 交点判定
	{
		int i, cntt;
		double	xk, yk;
		CPointD p1, p0, p2;

		cntt = m_pPLine.GetCount();
		if (cntt <= 1)
			return 0;

		// Each edge from point 0 to point cntt - 2 is tested against segment M1→M2, but the last
		// edge, from cntt - 2 to cntt - 1, is not. A crossing counts unless M2 and the crossing
		// both lie within 0.001 of the head point.
		if (cntt > 2)
		{
			p2 = m_pPLine.HeadPoint();
			p1 = p2;
			for (i = 1; i < cntt - 1; i++)
			{
				p0 = m_pPLine.OptPoint(i);
				if (dcal_ktn(mx1, my1, mx2, my2, p1.x, p1.y, 
					p0.x, p0.y, out xk, out yk) == 0)
				{
					if (Math.Abs(mx2 - p2.x) < 0.001 && Math.Abs(my2 - p2.y) < 0.001 &&
						Math.Abs(p2.x - xk) < 0.001 && Math.Abs(p2.y - yk) < 0.001)
					{}
					else
					{
						return 1;
					}
				}
				p1 = p0;
			}
		}

		// M2 lying within 0.001 of the second-to-last point also counts as a hit; with exactly 2
		// points this is the only check, made against the head point.
		p0 = m_pPLine.OptPoint(cntt - 2);
		if(Math.Abs(p0.x-mx2)<0.001 && Math.Abs(p0.y-my2)<0.001)
			return 1;

		return 0;
	}
	public static void sort_xy(int [] xx, int [] yy,  ref int cntp)
	{
		int i, j, inc;
		int cnta;

		// Comb sort: the gap shrinks by 1.3 each pass, gaps of 9 and 10 become 11, and passes
		// repeat until a gap-1 pass swaps nothing, leaving the pairs ordered by x and then by y.
		cnta = cntp;
		do
		{
			cnta = (int)(cnta / 1.3);
			if (cnta < 1) cnta = 1;
			else if (cnta == 9 || cnta == 10) cnta = 11;
			inc = 0;
			for (i = 0; i < cntp - cnta; i++)
			{
				j = i + cnta;
				if (xx[i] < xx[j])
				{ }
				else if (xx[i] == xx[j])
				{
					if (yy[i] <= yy[j])
					{ }
					else
					{
						int w;
						w = xx[i];
						xx[i] = xx[j];
						xx[j] = w;
						w = yy[i];
						yy[i] = yy[j];
						yy[j] = w;
						inc++;
					}
				}
				else
				{
					int w;
					w = xx[i];
					xx[i] = xx[j];
					xx[j] = w;
					w = yy[i];
					yy[i] = yy[j];
					yy[j] = w;
					inc++;
				}
			}
		} while (inc != 0 || cnta != 1);
        // Adjacent equal pairs are then squeezed out in place, and cntp is set to the number kept.
        // E.g. (3, 2), (1, 5), (3, 2) sorts to (1, 5), (3, 2), (3, 2) and leaves cntp at 2.
        j = 1;
		for (i = 1; i < cntp; i++)
		{
			if (xx[j - 1] == xx[i] && yy[j - 1] == yy[i])
			{ }
			else
			{
				xx[j] = xx[i];
				yy[j] = yy[i];
				j++;
			}
		}
		cntp = j;
	}
	public static int search_point2(int sx, int sy, int[] xx, int[] yy, int cntp)
	{
		int st, ed;
		int i;

		// Binary search on x and then y. A bound moves past the probe when it already equals it,
		// so the range keeps shrinking. The index of the match is returned, or the last probed
		// index if there is none, so the caller must check the entry. E.g. x {1, 3, 3, 7}, y {5,
		// 2, 4, 0}, seeking (3, 4): probe 1 holds (3, 2) and st becomes 1, then probe 2 matches
		// and 2 is returned.
		st = 0;
		ed = cntp-1;
		while (true)
		{
			i = (int)((st + ed) * 0.5);
			if (xx[i] == sx && yy[i] == sy)
				break;
			if (st >= ed)
				break;
			if (xx[i] == sx)
			{
				if (yy[i] > sy)
				{
					if (ed == i)
						ed = i - 1;
					else
						ed = i;
				}
				else if (yy[i] < sy)
				{
					if (st == i)
						st = i + 1;
					else
						st = i;
				}
			}
			else if (xx[i] > sx)
			{
				if (ed == i)
					ed = i - 1;
				else
					ed = i;
			}
			else
			{
				if (st == i)
					st = i + 1;
				else
					st = i;
			}
		}
		return i;
	}
	public static void sort_xyh(int cnt, double[] ansxy, int[] kk1)
	{
		int i, j, inc;
		int cnta;

		// Same comb sort, but only the index array kk1 is reordered, so that ansxy[kk1[0]],
		// ansxy[kk1[1]], … ascend, with values within 1e-10 counting as equal.
		cnta = cnt;
		do
		{
			cnta = (int)(cnta / 1.3);
			if (cnta < 1) cnta = 1;
			else if (cnta == 9 || cnta == 10) cnta = 11;
			inc = 0;
			for (i = 0; i < cnt - cnta; i++)
			{
				j = i + cnta;
				if (ansxy[kk1[i]] < ansxy[kk1[j]]
					|| Math.Abs(ansxy[kk1[i]] - ansxy[kk1[j]]) < 1E-10)
				{ }
				else
				{
					int w;
					w = kk1[i];
					kk1[i] = kk1[j];
					kk1[j] = w;
					inc++;
				}
			}
		} while (inc != 0 || cnta != 1);
	}
	public static void sort_xxyy(double[] xx, int[] kk, int cnt)
	{
		int i, j, inc;
		int cnta;

		// Same as sort_xyh with the value array first: kk is permuted by xx.
		cnta = cnt;
		do
		{
			cnta = (int)(cnta / 1.3);
			if (cnta < 1) cnta = 1;
			else if (cnta == 9 || cnta == 10) cnta = 11;
			inc = 0;
			for (i = 0; i < cnt - cnta; i++)
			{
				j = i + cnta;

				if (xx[kk[i]] < xx[kk[j]]
					|| Math.Abs(xx[kk[i]] - xx[kk[j]]) < 1e-10)
				{ }
				else
				{
					int w;
					w = kk[i];
					kk[i] = kk[j];
					kk[j] = w;
					inc++;
				}
			}
		} while (inc != 0 || cnta != 1);
	}
	public static double Cal_VHH(int cnt, double[] ansxy, double[] ansh, double xy, double h, ref double slp, ref int n_ct, double wlevel)
	{
		int i, j;
		double al, mh=0.0;
		double x1, x2, y1, hx;
		int[] kk;

		// h carries a running total in and the return value carries it out; past this point the
		// parameter h is reused for a sample height. kk is the identity order, so ansxy must
		// already ascend, with ansh holding the height at each sample.
		mh = h;
		if (cnt < 1)
			return h;

		kk = new int[cnt];
		for (i = 0; i < cnt; i++)
		{
			kk[i] = i;
		}

		// Before the first sample or past the last, the end height is added only while slp is
		// about 0 and the height is no higher than wlevel, and n_ct counts such additions.
		if (xy < ansxy[kk[0]] + 1e-10)
		{
			if (slp < 1e-10 && ansh[kk[0]] < wlevel + 1e-10)
			{
				mh += ansh[kk[0]];
				n_ct++;
			}
			kk = null;
			return mh;
		}
		if (xy > ansxy[kk[cnt - 1]] - 1e-10)
		{
			if (slp < 1e-10 && ansh[kk[cnt - 1]] < wlevel + 1e-10)
			{
				mh += ansh[kk[cnt - 1]];
				n_ct++;
			}
			kk = null;
			return mh;
		}

		i = 0;
		// The scan stops at the first sample not left of xy; an exact hit returns that sample's
		// height alone and sets n_ct to -1.
		while ((xy > ansxy[kk[i]] + 1e-10) && (i < cnt - 1))
			i++;

		if (Math.Abs(xy - ansxy[kk[i]]) < 1e-10)
		{
			mh = ansh[kk[i]];
			n_ct = -1;
			kk = null;
			return mh;
		}
		x1 = xy;
		x2 = ansxy[kk[i]];
		y1 = ansxy[kk[i - 1]];
		hx = ansh[kk[i]];
		h = ansh[kk[i - 1]];

		// y1 holds the left sample's position, not a height. If the left and right positions are
		// equal, the bracket is empty, so the scan steps back until a sample lies at or left of
		// xy.
		if (Math.Abs(x2 - y1) < 1e-10)
		{
			j = i - 1;
			while (xy < ansxy[kk[j]] && j > 0)
			{
				j--;
			}
			y1 = ansxy[kk[j]];
			h = ansh[kk[j]];
		}

		if (Math.Abs(x2 - y1) < 1e-10)
		{
			if (slp < 1e-10 && hx < wlevel + 1e-10)
			{
				mh += hx;
				n_ct++;
			}
		}
		else if (h > wlevel + 1e-10 && hx > wlevel + 1e-10)
		{ }
		else if (h > wlevel + 1e-10)
		{
			// With only the left height above wlevel the right height is added, and the reverse in
			// the next branch, again only while slp is about 0.
			if (slp < 1e-10)
			{
				mh += hx;
				n_ct++;
			}
		}
		else if (hx > wlevel + 1e-10)
		{
			if (slp < 1e-10)
			{
				mh += h;
				n_ct++;
			}
		}
		else
		{
			// With both heights at or under wlevel, the first weighted result resets mh. The
			// height interpolated at xy is added times al, the inverse distance to the nearer
			// sample, and al is added to slp. E.g. samples at 0 and 10 with heights 2 and 4, xy 3,
			// slp 0: al is 1/3, the height is 2.6, mh ≈ 0.867 and slp becomes 1/3.
			if (slp < 1e-10) mh = 0.0;

			if (Math.Abs(x2 - x1) > Math.Abs(y1 - x1))
				al = 1 / Math.Abs(y1 - x1);
			else
				al = 1 / Math.Abs(x2 - x1);

			mh += ((x1 - y1) * (hx - h) / (x2 - y1) + h) * al;
			slp += al;
		}
		kk = null;
		return mh;
	}
	public static void SetProgressNoAnimation(ProgressBar pb, int value)
	{
		// value needs to be between 0 and Maximum for this trick,
		// to do a differential update
		if (value <= pb.Maximum)
		{
			// At Maximum there is no room for value + 1, so Maximum is raised by one for that step
			// and then restored; values above Maximum are ignored.
			if (value == pb.Maximum)
			{
				pb.Maximum = value + 1;
				pb.Value = value + 1;
				pb.Maximum = value;
			}
			else
				pb.Value = value + 1;
			pb.Value = value;
		}
	}

	public static void printercheck(System.Drawing.Printing.PrintDocument printDocument1, string pname)
	{
		int i;
		bool bPrt = false;
		// pname is selected only if it exactly equals an installed printer's name; an empty or
		// unknown name leaves the current printer.
		if (pname != "")
		{
			for (i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
			{
				string pname2 = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
				if (pname == pname2)
				{
					bPrt = true;
					break;
				}
			}
		}
		if (bPrt)
			printDocument1.PrinterSettings.PrinterName = pname;
	}
	// 2011/04/26
	public static void printercheck(System.Drawing.Printing.PrintDocument printDocument1, int fsize, int fdir)
	{
		System.Drawing.Printing.PaperKind kind;
		// Codes 2 to 5, 9 and 10 map to A2 to A5, B4 and B5; any other code returns with the page
		// settings untouched. fdir 1 gives portrait and every other value landscape, and the
		// printer's first matching paper size is used, with nothing changed if none matches.
		switch (fsize)
		{
			case 2:		// "A2";
				kind = System.Drawing.Printing.PaperKind.A2;
				break;
			case 3:		// "A3";
				kind = System.Drawing.Printing.PaperKind.A3;
				break;
			case 4:		// "A4";
				kind = System.Drawing.Printing.PaperKind.A4;
				break;
			case 5:		// "A5";
				kind = System.Drawing.Printing.PaperKind.A5;
				break;
			case 9:		// "B4";
				kind = System.Drawing.Printing.PaperKind.B4;
				break;
			case 10:	// "B5";
				kind = System.Drawing.Printing.PaperKind.B5;
				break;
			default:	// "USER";
				return;
		}
		bool bLandscape;
		if (fdir == 1)	// "縦";
			bLandscape = false;
		else			// "横";
			bLandscape = true;

		foreach (System.Drawing.Printing.PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
		{
			// Mono lists the CUPS papers A2-A5 as Custom under their names
			if (ps.Kind == kind || (ps.Kind == System.Drawing.Printing.PaperKind.Custom && ps.PaperName == kind.ToString()))
			{
				printDocument1.DefaultPageSettings.PaperSize = ps;
				printDocument1.DefaultPageSettings.Landscape = bLandscape;
				break;
			}
		}
	}
}

/// <summary>
/// Declares Win32 GDI calls for drawing straight onto a device context; a pen from CreatePen should
/// be selected out and released with DeleteObject.
/// </summary>
public class GDI
{
	[DllImport("gdi32.dll")]
	internal static extern bool Rectangle(IntPtr hdc,
	int ulCornerX, int ulCornerY, int lrCornerX, int lrCornerY);

	[DllImport("gdi32.dll")]
	internal static extern IntPtr MoveToEx(IntPtr hdc, int x, int y, int oldp = 0);

	[DllImport("gdi32.dll")]
	internal static extern bool LineTo(IntPtr hdc, int x, int y);

	[DllImport("gdi32.dll")]
	internal static extern IntPtr CreatePen(PenStyles enPenStyle, int nWidth, int crColor);

	[DllImport("gdi32.dll")]
	internal static extern bool DeleteObject(IntPtr hObject);

	[DllImport("gdi32.dll")]
	internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

	/// <summary>
	/// Selecting the NULL_BRUSH stock object makes Rectangle draw only the outline.
	/// </summary>
	[DllImport("gdi32.dll")]
	internal static extern IntPtr GetStockObject(BrushStyles brStyle);

	/// <summary>
	/// With R2_XORPEN, drawing the same figure twice restores the pixels beneath it, so a temporary
	/// shape can be erased by drawing it again.
	/// </summary>
	[DllImport("gdi32.dll")]
	internal static extern int SetROP2(IntPtr hdc, drawingMode enDrawMode);

	// *** ラバーバンドで使う

	[DllImport("gdi32.dll")]
	internal static extern Int32 SetBkColor(IntPtr hdc, Int32 crColor);

	/// <summary>
	/// Packs a Win32 COLORREF as 0x00BBGGRR, e.g. RGB(255, 0, 0) = 255 and RGB(0, 0, 255) =
	/// 0xFF0000. The parts are not masked, so values over 255 spill into the next byte.
	/// </summary>
	internal static int RGB(int R, int G, int B)
	{
		return R | (G << 8) | (B << 16);
	}
}
// Win32 values of the pen, stock-object and raster-operation arguments of GDI
public enum PenStyles { PS_SOLID = 0, PS_DOT = 2 }
public enum BrushStyles { NULL_BRUSH = 5 }
public enum drawingMode { R2_XORPEN = 7 }
/// <summary>
/// Declares one entry point of the native BirdConv.dll; ox and oy are passed by reference so the
/// native call can write into them.
/// </summary>
public class BIRDCONV
{
	[DllImport("BirdConv.dll")]
	internal static extern int BirdConv(
		int zFlag, int orgindex, double latitude, double longitude, ref double ox, ref double oy);
}
