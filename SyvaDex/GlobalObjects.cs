/*
 * Static helpers shared by the drawing code: constants, 2-D geometry and numeric routines, and a
 * progress-bar helper. dcal_vec1 and dcal_vec2 give the dot and cross products used by dcal_asi
 * (projection onto a segment) and dcal_ktn (line intersection), and l_soto clips a segment to a
 * rectangle through dcal_ktn. dcal_cvt transforms coordinates, kchk_naigai and ave_chk_naigai add
 * up the angle a polyline sweeps around a point, ymarume rounds, and Cal_VHH interpolates heights
 * along a sorted profile. The methods keep no state between calls.
 */
using System;
using System.Windows.Forms;

class GlobalObjects
{
    /* -------------------- 定数 --------------------- */
	public static int	ENE_VER_NUMBER = 18;		/* Ver18 */

	/// <summary>
	/// 2&lt;&lt;26 is 134,217,728; kchk_naigai subtracts the tested y from this value before
	/// comparing it with the vertex y values.
	/// </summary>
	public static int WindArea = (2<<26);			/* 地形図範囲 */
	public static int MAX_ZMNINF = 2;
	public static int MAX_CALAREA = 5;
	public static int MAX_SANSYUTU = 10;
	public static int	TITLE_INICNT = 8;

    /// <summary>
    /// Subtracts (kx, ky), applies the matrix [cs sn; -sn cs], scales by scl and adds (gx, gy);
    /// with cs = cos θ and sn = sin θ this rotates clockwise by θ. It always returns 0.
    /// </summary>
    public static int dcal_cvt(double xa, double ya, double kx, double ky, 
                                double cs, double sn, double scl, double gx, double gy,
                                out double xk, out double yk)
    {
        double xt = xa - kx;
        double yt = ya - ky;
        double xb = xt * cs + yt * sn;
        double yb = yt * cs - xt * sn;
        xk = gx + xb * scl;
        yk = gy + yb * scl;

        return 0;
    }
    /// <summary>
    /// Dot product of the vectors A→B and C→D.
    /// </summary>
    public static double dcal_vec1(double xa, double ya, double xb, double yb,
                                    double xc, double yc, double xd, double yd)
    {
        return (xb - xa) * (xd - xc) + (yb - ya) * (yd - yc);
    }
    /// <summary>
    /// Projects C onto line AB with b = (AB·AC)/|AB|² and foot A + b(B−A). Returns -1 when A and B
    /// coincide, 0 when b lies in [0, 1] within a 1e-9 margin, and 1 otherwise. With sw == 1 and
    /// the foot outside the segment, xk is replaced by how far past the segment the foot lies in
    /// segment lengths, while yk keeps the foot's y. Example: A(0,0), B(2,0), C(3,1) give b = 1.5,
    /// return 1 and xk = 0.5.
    /// </summary>
    public static int dcal_asi(double xa, double ya, double xb, double yb,
                                double xc, double yc,
                                out double xk, out double yk, int sw)
    {
        double kj1, kj2;
        double b;

        xk = yk = 0.0;
        kj1 = GlobalObjects.dcal_vec1(xa, ya, xb, yb, xa, ya, xc, yc);
        kj2 = (xa - xb) * (xa - xb) + (ya - yb) * (ya - yb);

        if (Math.Abs(kj2) < 1e-10)
        {     /* ０に限りなく近い数 */
            return -1;
        }
        b = kj1 / kj2;
        xk = xa * (1.0 - b) + b * xb;
        yk = ya * (1.0 - b) + b * yb;
        if (b < 1.000000001 && b > -0.000000001)
        {
            return 0;
        }
        if (sw == 1)
        {
            if (b < 0.0)
            {
                xk = Math.Abs(b);
            }
            else
            {
                xk = b - 1.0;
            }
        }
        return 1;
    }
    /// <summary>
    /// Angle from the direction base→B to the direction base→A; both directions are first mapped
    /// into [0, 2π) and the difference is wrapped into the same range. Base (0,0), A(0,1), B(1,0)
    /// gives π/2, and swapping A and B gives 3π/2.
    /// </summary>
    public static double jcal_rad(double bx, double by, double xa, double ya,
                                    double xb, double yb)
    {
        double ra, rb, rc;
        double pai2;

        pai2 = Math.PI * 2.0;
        ra = Math.Atan2(ya - by, xa - bx);
        rb = Math.Atan2(yb - by, xb - bx);
        if (ra < 0.0)
        {
            ra = ra + pai2;
        }
        if (rb < 0.0)
        {
            rb = rb + pai2;
        }
        rc = ra - rb;
        if (rc < 0.0)
        {
            rc = rc + pai2;
        }
        return rc;
    }
    /// <summary>
    /// 2-D cross product of A→B and C→D; it is zero when the two vectors are parallel.
    /// </summary>
    public static double dcal_vec2(double xa, double ya, double xb, double yb,
                                    double xc, double yc, double xd, double yd)
    {
        return (xb - xa) * (yd - yc) - (yb - ya) * (xd - xc);
    }

    /// <summary>
    /// Intersects line AB with line CD, with ta the parameter along AB and tb along CD. Returns -1
    /// when the lines are parallel, 0 when the crossing lies on both segments, 1 when it is outside
    /// AB only, 2 when it is outside CD only, and 3 when it is outside both. Example: A(0,0),
    /// B(2,0), C(1,-1), D(1,1) give ta = tb = 0.5 and the point (1, 0).
    /// </summary>
    public static int dcal_ktn(double xa, double ya, double xb, double yb,
                                double xc, double yc, double xd, double yd,
                                out double xk, out double yk)
    {
        double kj1, kj2, kt1, kt2;
        double ta, tb;

        kj1 = dcal_vec2(xa, ya, xb, yb, xc, yc, xd, yd);
        kj2 = dcal_vec2(xc, yc, xd, yd, xa, ya, xb, yb);
        kt1 = dcal_vec2(xa, ya, xc, yc, xc, yc, xd, yd);
        kt2 = dcal_vec2(xc, yc, xa, ya, xa, ya, xb, yb);

        xk = 0.0;
        yk = 0.0;
        if (Math.Abs(kj1) < 1e-10)
        {     /* 平行 */
            return -1;
        }
        ta = kt1 / kj1;
        tb = kt2 / kj2;
        // The point is computed from whichever line's parameter has the smaller magnitude.
        if (Math.Abs(ta) <= Math.Abs(tb))
        {
            xk = xa * (1.0 - ta) + ta * xb;
            yk = ya * (1.0 - ta) + ta * yb;
        }
        else
        {
            xk = xc * (1.0 - tb) + tb * xd;
            yk = yc * (1.0 - tb) + tb * yd;
        }
        if (ta < 0.0 || ta > 1.0)
        { /* 線分の外 */
            if (tb < 0.0 || tb > 1.0)
            {
                return 3;         /* 両線分外 */
            }
            return 1;           /* 対象線分外 */
        }
        if (tb < 0.0 || tb > 1.0)
        {  /* 線分の外 */
            return 2;           /* 対象外線分外 */
        }
        return 0;
    }
/* クリップ(領域外を除去) */
    public static int l_soto(ref double sx, ref double sy, ref double ex, ref double ey,
                                CPointD zmin, CPointD zmax)
    {
        int s, e, i;
        double[] ix    = new double[5];
        double[] iy    = new double[5];
        
        // s and e flag whether the start or end lies outside the rectangle; if both are inside,
        // nothing changes and 0 is returned.
        s = 0;
        e = 0;
        i = 0;
        if (sx > zmax.x) s = 1;
        if (sx < zmin.x) s = 1;
        if (sy > zmax.y) s = 1;
        if (sy < zmin.y) s = 1;
        if (ex > zmax.x) e = 1;
        if (ex < zmin.x) e = 1;
        if (ey > zmax.y) e = 1;
        if (ey < zmin.y) e = 1;
        
        if (s != 0 || e != 0)
        {
            // Edges are tried in the order left, top, right, bottom. A miss still writes ix[i] and
            // iy[i], but i does not advance, so the next edge overwrites that slot.
            if (dcal_ktn(sx, sy, ex, ey, zmin.x, zmin.y, zmin.x, zmax.y, out ix[i], out iy[i]) == 0) i++;
            if (dcal_ktn(sx, sy, ex, ey, zmin.x, zmax.y, zmax.x, zmax.y, out ix[i], out iy[i]) == 0) i++;
            if (dcal_ktn(sx, sy, ex, ey, zmax.x, zmax.y, zmax.x, zmin.y, out ix[i], out iy[i]) == 0) i++;
            if (dcal_ktn(sx, sy, ex, ey, zmax.x, zmin.y, zmin.x, zmin.y, out ix[i], out iy[i]) == 0) i++;
            // -1 means an end lies outside, yet the segment crosses no edge.
            if (i == 0) return -1;
            // With two crossings, both ends are replaced so that the new start is the crossing
            // nearer the old start, and 3 is returned.
            if (i == 2)
            {
                if (Math.Pow(sx - ix[0], 2.0) + Math.Pow(sy - iy[0], 2.0) < Math.Pow(sx - ix[1], 2.0) + Math.Pow(sy - iy[1], 2.0))
                {
                    sx = ix[0];
                    ex = ix[1];
                    sy = iy[0];
                    ey = iy[1];
                }
                else
                {
                    sx = ix[1];
                    ex = ix[0];
                    sy = iy[1];
                    ey = iy[0];
                }
                return 3;
            }
            // With one crossing, the outside end is replaced: the start (return 1) if it was
            // outside, otherwise the end (return 2). Three or four crossings fall through to
            // return 0 with the coordinates unchanged.
            if (i == 1 && s == 1)
            {
                sx = ix[0];
                sy = iy[0];
                return 1;
            }
            if (i == 1 && e == 1)
            {
                ex = ix[0];
                ey = iy[0];
                return 2;
            }
            return 0;
        }
        return 0;
    }
/* 対象線が図面内にあるかチェックする関数 */
	/* ﾘﾀｰﾝ TRUE  : 図面内 */
	/* ﾘﾀｰﾝ FALSE : 図面外 */
    public static bool kchk_naigai(double mx, double my, CPointD[] a, double[] yyy, int acnt, int LRsw)
    {
        int i, st, ed;
        double r, ra, ra2, ra3;
        double cy;

        // The tested y is flipped as WindArea − my and compared with yyy, while x comes from
        // a[].x; the y values in a[] are not used.
        cy = WindArea - my;
        r = 0.0;
        for (i = 0; i < acnt; i++)
        {
            // With LRsw 0 the vertices 0 to acnt are walked forward, otherwise acnt down to 0, so
            // both arrays need acnt+1 entries.
            if (LRsw == 0)
            {
                st = i;
                ed = st + 1;
            }
            else
            {
                st = acnt - i;
                ed = st - 1;
            }
            ra = Math.Atan2(yyy[st] - cy, a[st].x - mx);
            if (ra < 0.0)
            {
                ra = Math.PI * 2.0 + ra;
            }
            ra2 = Math.Atan2(yyy[ed] - cy, a[ed].x - mx);
            if (ra2 < 0.0)
            {
                ra2 = Math.PI * 2.0 + ra2;
            }
            // Each step's angle change is wrapped into [−π, π], so r is the total angle swept
            // around the point.
            ra3 = ra - ra2;
            if (ra3 < -Math.PI)
            {
                ra3 = ra3 + Math.PI * 2.0;
            }
            if (ra3 > Math.PI)
            {
                ra3 = ra3 - Math.PI * 2.0;
            }
            r = r + ra3;
        }
        // The sign is dropped, so either walk direction counts the same. A sum near 2π (one full
        // turn) returns false, a sum near 0 returns true, and any other sum returns false.
        if (r < 0) r = -r;
        if (Math.Abs(r - Math.PI * 2.0) < 0.001)
        {
            return false;
        }
        if (Math.Abs(r - 0.0) < 0.001)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 入力された数値を四捨五入する
    /// </summary>
    /// <param name="value"></param>
    /// <param name="kt"></param>
    /// <returns></returns>
    public static double ymarume(double value, int kt)
    {
        int minus;
        double dt;

        if (value == 0.0)
            return 0.0;
        minus = 0;
        // A negative input is rounded as its magnitude and the sign is restored afterwards, so
        // halves move away from zero.
        if (value < 0.0)
        {
            minus = 1;
            value = -value;
        }
        // Scales by 10^kt, adds 0.5 plus a tiny term 10^-(15 − int(log10)) that lifts values
        // stored just below a half over it, floors, and scales back. Example: 1.25 with kt 1 gives
        // 12.5 → 13 → 1.3, and −1.25 gives −1.3.
        dt = Math.Pow(10.0, (double)kt);
        value = value * dt;
        value = value + 0.5 + 1.0 / Math.Pow(10.0, (15.0 - (int)Math.Log10(value)));
        value = Math.Floor(value);
        value /= dt;
        if (minus == 1)
            value = -value;
        return value;
    }

    public static int ave_chk_naigai(double mx, double my,
                        int LRsw, CPolyLine pLine)
    {
        CPointD cp1, cp2;
        double r, ra, ra2, ra3;
        int i;
        int cnt = pLine.GetCount();

        // An empty polyline returns 2.
        if (cnt <= 0) return 2;
        r = 0.0;
        // LRsw picks the walk direction, head to tail or tail to head. Only consecutive points are
        // paired, and no closing step from the last point back to the first is added.
        if (LRsw == 0)
        {
            cp1 = pLine.HeadPoint();
            i = 0;
        }
        else
        {
            cp1 = pLine.TailPoint();
            i = cnt - 1;
        }
        for (; ; )
        {
            if (LRsw == 0)
            {
                i++;
                if (i >= cnt) break;
            }
            else
            {
                i--;
                if (i < 0) break;
            }
            cp2 = pLine.OptPoint(i);

            ra = Math.Atan2(cp1.y - my, cp1.x - mx);
            if (ra < 0.0)
            {
                ra = (Math.PI * 2.0) + ra;
            }
            ra2 = Math.Atan2(cp2.y - my, cp2.x - mx);
            if (ra2 < 0.0)
            {
                ra2 = (Math.PI * 2.0) + ra2;
            }
            ra3 = ra - ra2;
            if (ra3 < -Math.PI)
            {
                ra3 = ra3 + (Math.PI * 2.0);
            }
            if (ra3 > Math.PI)
            {
                ra3 = ra3 - (Math.PI * 2.0);
            }
            r = r + ra3;
            cp1 = cp2;
        }
        // Unlike kchk_naigai, the sign is kept: 0 only for a sum near +2π, so the walk direction
        // decides which winding counts; 1 for a sum near 0; 2 for anything else, including −2π.
        if (Math.Abs(r - (Math.PI * 2.0)) < 0.001) return 0;
        if (Math.Abs(r - 0.0) < 0.001) return 1;
        return 2;
    }

    /// <summary>
    /// Estimates a height at position xy on a profile with positions ansxy taken in ascending order
    /// and heights ansh, folding the result into a running value that starts at h. slp is a running
    /// weight total and n_ct a counter. While slp is still zero, plain heights at or below wlevel
    /// are added and counted. A value interpolated between two heights at or below wlevel is added
    /// after weighting it by 1 over the distance to the nearer neighbour, and that weight is added
    /// to slp.
    /// </summary>
    public static double Cal_VHH(int cnt, double[] ansxy, double[] ansh, double xy, double h, 
        ref double slp, ref int n_ct, double wlevel)
    {
        int[] ns;
        int p, p0;
        double wt = 0.0;
        double x0, x1, x2, y1, y2;
        double ret = h;

        // With no profile points, h is returned unchanged.
        if (cnt < 1) return h;

        /* バッファの確保 */
        ns = new int[cnt];
        for (int i = 0; i < cnt; i++)
        {
            ns[i] = i;
        }

        /* 標高点の始点がない */
        if (xy < ansxy[ns[0]] + 1e-10)
        {
            // Before the first position, and likewise past the last one below, only that end's
            // height is used, and only when no weight has been collected yet and the height does
            // not exceed wlevel.
            if (slp < 1e-10 && ansh[ns[0]] < wlevel + 1e-10)
            {
                ret += ansh[ns[0]];
                n_ct = n_ct + 1;
            }
            ns = null;
            return ret;
        }
        /* 標高点の終点がない */
        if (xy > ansxy[ns[cnt - 1]] - 1e-10)
        {
            if (slp < 1e-10 && ansh[ns[cnt - 1]] < wlevel + 1e-10)
            {
                ret += ansh[ns[cnt - 1]];
                n_ct = n_ct + 1;
            }
            ns = null;
            return ret;
        }
        /* 標高点の大小比較 */
        p = 0;
        while (xy > ansxy[ns[p]] + 1e-10 && p < cnt - 1) p++;
        /* たまたま標高点の上だったとき */
        if (Math.Abs(xy - ansxy[ns[p]]) < 1e-10)
        {
            // Landing exactly on a sample returns that sample's height alone, discarding h, and
            // sets n_ct to -1.
            ret = ansh[ns[p]];
            n_ct = -1;
            ns = null;
            return ret;
        }
        // The scan stops at the first position not below xy, so p ≥ 1 here and the pair p−1, p
        // brackets xy.
        x0 = xy;
        x1 = ansxy[ns[p]];
        x2 = ansxy[ns[p - 1]];
        y1 = ansh[ns[p]];
        y2 = ansh[ns[p - 1]];
        // If the bracketing positions coincide, the scan steps further back to find a distinct
        // left neighbour.
        if (Math.Abs(x1 - x2) < 1e-10)
        {
            p0 = p - 1;
            while (xy < ansxy[ns[p0]] && p0 > 0) p0--;
            x2 = ansxy[ns[p0]];
            y2 = ansh[ns[p0]];
        }
        if (Math.Abs(x1 - x2) < 1e-10)
        {
            if (slp < 1e-10 && y1 < wlevel + 1e-10)
            {
                ret += y1;
                n_ct = n_ct + 1;
            }
        }
        else if (y2 > wlevel + 1e-10 && y1 > wlevel + 1e-10)
        {
            /* 標高値が全て水面より大は除外 */
        }
        else if (y2 > wlevel + 1e-10)
        {
            if (slp < 1e-10)
            {
                ret += y1;
                n_ct = n_ct + 1;
            }
        }
        else if (y1 > wlevel + 1e-10)
        {
            if (slp < 1e-10)
            {
                ret += y2;
                n_ct = n_ct + 1;
            }
        }
        else
        {
            // Example: positions {0, 10}, heights {2, 4}, xy 2.5, wlevel 5, h 0, slp 0 give an
            // interpolated 2.5 and a weight of 1/2.5 = 0.4, so ret becomes 1.0 and slp 0.4.
            if (slp < 1e-10)
            {
                // The first weighted value replaces any plain sum collected so far.
                ret = 0.0;
            }
            if (Math.Abs(x1 - x0) > Math.Abs(x2 - x0))
            {
                wt = 1.0 / Math.Abs(x2 - x0);
            }
            else
            {
                wt = 1.0 / Math.Abs(x1 - x0);
            }
            ret += (((x0 - x2) * (y1 - y2) / (x1 - x2) + y2) * wt);
            slp += wt;
        }
        ns = null;
        return ret;
    }

    /// <summary>
    /// Sets a WinForms ProgressBar without the animated fill: the value is first set one higher and
    /// then lowered, because the control draws a decrease at once. At the maximum, Maximum is
    /// raised briefly to allow that extra step. Values above Maximum are ignored.
    /// </summary>
    public static void SetProgressNoAnimation(ProgressBar pb, int value)
    {
        if (value <= pb.Maximum)
        {
            if (value == pb.Maximum)
            {
                pb.Maximum = value + 1;
                pb.Value = value + 1;
                pb.Maximum = value;
            }
            else
            {
                pb.Value = value + 1;
            }
            pb.Value = value;
        }
    }
}
