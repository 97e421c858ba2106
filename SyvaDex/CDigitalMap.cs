/*
 * Stores a set of computed points (Value, one CCalValue each), several tables of per-point draw
 * flags, and two cell grids. In the grids, each cell of the my_Count by mx_Count layout holds an
 * index into Value (LSsw) or into Bound (BDsw). The counts must be set before the NewMem methods
 * size the arrays from them; Read does both, then fills everything from a stream in a fixed order
 * that Write mirrors. SelDigitalMap turns a coordinate into a grid cell and falls back to the
 * nearest neighbouring entry when that cell is unusable. The Area methods mark, cancel or clear
 * entries in one flag table as a three-step workflow.
 */
using System;

using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Cryptography;

public class CDigitalMap
{
    /// <summary>
    /// Passed as the H0 argument of every GetKDH call here, and used as the multiplier in
    /// GetMinKDH/GetMaxKDH for sw 0 and 2.
    /// </summary>
    private double H0;
    /// <summary>
    /// Length of Value and H_DrawFlag and the second dimension of the other flag tables; every
    /// per-entry accessor checks its index against this.
    /// </summary>
    private int ms_Count;

    /// <summary>
    /// Grid columns (mx_Count) and rows (my_Count); both grids are indexed [idy, idx], that is
    /// [row, column].
    /// </summary>
    private int mx_Count;
    private int my_Count;

    /// <summary>
    /// Cell size in coordinate units: SelDigitalMap divides coordinates by it to find a cell.
    /// </summary>
    private double ms_Pitch;

    private CCalValue[] Value ;

    private Int16[] H_DrawFlag;
    /// <summary>
    /// These tables are GlobalObjects.MAX_ZMNINF rows by ms_Count columns, with the first index
    /// being zmno; H_DrawFlag above has one value per entry.
    /// </summary>
    private Int16[,] D_DrawFlag ;
    private Int16[,] K_DrawFlag;
    private Int16[,] N_DrawFlag;
    private Int16[,] V_DrawFlag;

    private Int16[,] B_DrawFlag;

    /// <summary>
    /// Each cell holds an index into Value or a negative value; NewMemLSsw does not pre-fill it, so
    /// until Read or SetLSsw runs every cell holds 0.
    /// </summary>
    private int[,] LSsw;
    /// <summary>
    /// MinH/MaxH come from CalMinMaxH; the 1f3 and 0DS pairs come from CalMinMaxKDH and are stored
    /// as the GetKDH mode 1 and 3 results.
    /// </summary>
    private float MinH;
    private float MinH1f3;
    private float MinH0DS;
    private float MaxH;
    private float MaxH1f3;
    private float MaxH0DS;

    private int bd_Count;
    private CBndValue[] Bound ;

    /// <summary>
    /// Each cell holds an index into Bound; NewMemBDsw pre-fills it with -1.
    /// </summary>
    private int[,] BDsw;

    public CDigitalMap()
    {
        Initial();
    }

    /// <summary>
    /// Drops all arrays and puts the pitch back to 10.0; counts must be set again before any NewMem
    /// call allocates anything.
    /// </summary>
    public void Initial()
    {
        H0 = 0;
        ms_Count = 0;

        mx_Count = 0;
        my_Count = 0;

        ms_Pitch = 10.0;

        Value = null;

        H_DrawFlag = null;
        D_DrawFlag = K_DrawFlag = N_DrawFlag = V_DrawFlag = null;
        B_DrawFlag = null;

        LSsw = null;
        MinH = MinH1f3 = MinH0DS = 0;
        MaxH = MaxH1f3 = MaxH0DS = 0;

        bd_Count = 0;
        Bound = null;

        BDsw = null;
    }

    public double GetH0() { return (H0); }
    public void SetH0(double h) { H0 = h; }

    public int GetmsCount() { return (ms_Count); }
    public void SetmsCount(int cnt) { ms_Count = cnt; }

    public int GetmxCount() { return (mx_Count); }
    public void SetmxCount(int cnt) { mx_Count = cnt; }
    public int GetmyCount() { return (my_Count); }
    public void SetmyCount(int cnt) { my_Count = cnt; }

    public double GetmsPitch() { return (ms_Pitch); }

    public void SetmsPitch(double pit) { ms_Pitch = pit; }

    /// <summary>
    /// An out-of-range index gets a new CCalValue that is not stored, so changes made to it are
    /// lost.
    /// </summary>
    public CCalValue GetValue(int index)
    {
        if (index < 0 || index >= ms_Count)
            return (new CCalValue());
        return (Value[index]);
    }

    public Int16 GetH_Flag(int index)
    {
        if (index < 0 || index >= ms_Count)
            return 0;
        return (H_DrawFlag[index]);
    }
    public void SetH_Flag(int index, Int16 sw)
    {
        if (index < 0 || index >= ms_Count)
            return;
        H_DrawFlag[index] = sw;
    }

    /// <summary>
    /// Each flag accessor here checks only index against ms_Count: out-of-range reads return 0 and
    /// writes are ignored, while zmno goes straight into the first dimension.
    /// </summary>
    public Int16 GetD_Flag(int zmno, int index)
    {
        if (index < 0 || index >= ms_Count)
            return 0;
        return (D_DrawFlag[zmno, index]);
    }
    public void SetD_Flag(int zmno, int index, Int16 sw)
    {
        if (index < 0 || index >= ms_Count)
            return;
        D_DrawFlag[zmno, index] = sw;
    }

    public Int16 GetK_Flag(int zmno, int index)
    {
        if (index < 0 || index >= ms_Count)
            return 0;
        return (K_DrawFlag[zmno, index]);
    }
    public void SetK_Flag(int zmno, int index, Int16 sw)
    {
        if (index < 0 || index >= ms_Count)
            return;
        K_DrawFlag[zmno, index] = sw;
    }

    public Int16 GetN_Flag(int zmno, int index)
    {
        if (index < 0 || index >= ms_Count)
            return 0;
        return (N_DrawFlag[zmno, index]);
    }
    public void SetN_Flag(int zmno, int index, Int16 sw)
    {
        if (index < 0 || index >= ms_Count)
            return;
        N_DrawFlag[zmno, index] = sw;
    }

    public Int16 GetV_Flag(int zmno, int index)
    {
        if (index < 0 || index >= ms_Count)
            return 0;
        return (V_DrawFlag[zmno, index]);
    }
    public void SetV_Flag(int zmno, int index, Int16 sw)
    {
        if (index < 0 || index >= ms_Count)
            return;
        V_DrawFlag[zmno, index] = sw;
    }

    public Int16 GetB_Flag(int zmno, int index)
    {
        if (index < 0 || index >= ms_Count)
            return 0;
        return (B_DrawFlag[zmno, index]);
    }
    public void SetB_Flag(int zmno, int index, Int16 sw)
    {
        if (index < 0 || index >= ms_Count)
            return;
        B_DrawFlag[zmno, index] = sw;
    }

    /// <summary>
    /// Returns -1 outside the grid; otherwise the raw cell value, which may itself be negative.
    /// </summary>
    public int GetLSsw(int idy, int idx)
    {
        if (idx < 0 || idx >= mx_Count)
            return -1;
        if (idy < 0 || idy >= my_Count)
            return -1;
        return (LSsw[idy, idx]);
    }
    /// <summary>
    /// Returns -3 outside the grid, and -4 when the cell's index is at or past ms_Count or names an
    /// entry with a negative pen number. Other negative cell values pass through unchanged. For
    /// example, a cell holding 5 where Value[5] has pen -1 gives -4, and a cell holding -1 gives
    /// -1.
    /// </summary>
    public int GetLSw2(int idy, int idx)
    {
        if (idx < 0 || idx >= mx_Count)
            return -3;
        if (idy < 0 || idy >= my_Count)
            return -3;
        int pn = LSsw[idy, idx];
        if (pn >= ms_Count || (pn >= 0 && Value[pn].GetPenNo() < 0))
            return -4;
        return (pn);
    }

    /// <summary>
    /// Only the upper bounds are checked; writes past mx_Count or my_Count are dropped.
    /// </summary>
    public void SetLSsw(int idy, int idx, int pn)
    {
        if (idx >= mx_Count || idy >= my_Count)
            return;
        LSsw[idy, idx] = pn;
    }

    /// <summary>
    /// A count of zero or less allocates nothing and reports success, leaving any earlier array in
    /// place; an allocation failure returns false. Each slot gets its own CCalValue, so no entry is
    /// null afterwards.
    /// </summary>
    public bool NewMemValue()
    {
        if (ms_Count <= 0)
            return (true);
        try
        {
            Value = new CCalValue[ms_Count];
            for (int i = 0; i < ms_Count; i++)
                Value[i] = new CCalValue();
        }
        catch
        {
            return (false);
        }
        return (true);
    }

    public void DelMemValue()
    {
        Value = null;
    }

    public bool NewMemH_Flag()
    {
        if (ms_Count <= 0)
            return (true);
        try
        {
            H_DrawFlag = new Int16[ms_Count];
            for (int i = 0; i < ms_Count; i++)
                H_DrawFlag[i] = 0;
        }
        catch
        {
            return (false);
        }

        return (true);
    }

    public void DelMemH_Flag()
    {
        H_DrawFlag = null;
    }

    /// <summary>
    /// This and the K, N, V and B allocators follow the same pattern: MAX_ZMNINF by ms_Count, all
    /// flags 0, false on allocation failure.
    /// </summary>
    public bool NewMemD_Flag()
    {
        if (ms_Count <= 0)
            return (true);
        try
        {
            D_DrawFlag = new Int16[GlobalObjects.MAX_ZMNINF, ms_Count];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (int j = 0; j < ms_Count; j++)
                    D_DrawFlag[i, j] = 0;
            }
        }
        catch
        {
            return (false);
        }

        return (true);
    }

    public void DelMemD_Flag()
    {
        D_DrawFlag = null;
    }

    public bool NewMemK_Flag()
    {
        if (ms_Count <= 0)
            return (true);
        try
        {
            K_DrawFlag = new Int16[GlobalObjects.MAX_ZMNINF, ms_Count];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (int j = 0; j < ms_Count; j++)
                    K_DrawFlag[i, j] = 0;
            }
        }
        catch
        {
            return (false);
        }

        return (true);
    }

    public void DelMemK_Flag()
    {
        K_DrawFlag = null;
    }

    public bool NewMemN_Flag()
    {
        if (ms_Count <= 0)
            return (true);
        try
        {
            N_DrawFlag = new Int16[GlobalObjects.MAX_ZMNINF, ms_Count];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (int j = 0; j < ms_Count; j++)
                    N_DrawFlag[i, j] = 0;
            }
        }
        catch
        {
            return (false);
        }

        return (true);
    }

    public void DelMemN_Flag()
    {
        N_DrawFlag = null;
    }

    public bool NewMemV_Flag()
    {
        if (ms_Count <= 0)
            return (true);
        try
        {
            V_DrawFlag = new Int16[GlobalObjects.MAX_ZMNINF, ms_Count];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (int j = 0; j < ms_Count; j++)
                    V_DrawFlag[i, j] = 0;
            }
        }
        catch
        {
            return (false);
        }

        return (true);
    }

    public void DelMemV_Flag()
    {
        V_DrawFlag = null;
    }

    public bool NewMemB_Flag()
    {
        if (ms_Count <= 0)
            return (true);
        try
        {
            B_DrawFlag = new Int16[GlobalObjects.MAX_ZMNINF, ms_Count];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (int j = 0; j < ms_Count; j++)
                    B_DrawFlag[i, j] = 0;
            }
        }
        catch
        {
            return (false);
        }

        return (true);
    }

    public void DelMemB_Flag()
    {
        B_DrawFlag = null;
    }

    /// <summary>
    /// The cells keep the array's default of 0, unlike NewMemBDsw, which fills with -1.
    /// </summary>
    public bool NewMemLSsw()
    {
        if (mx_Count <= 0 || my_Count <= 0)
            return (true);
        try
        {
            LSsw = new int[my_Count, mx_Count];
        }
        catch
        {
            return (false);
        }

        return (true);
    }
    public void DelMemLSsw()
    {
        LSsw = null;
    }

    /// <summary>
    /// Only entries with a pen number of at least 0 count. For example, valid heights 5 and 12 give
    /// MinH 5 and MaxH 12, and entries with a negative pen number are ignored whatever their
    /// height.
    /// </summary>
    public void CalMinMaxH()
    {
        MaxH = -999999;
        MinH = +999999;
        {
            for (int i = 0; i < ms_Count; i++)
            {
                if (Value[i].GetPenNo() >= 0)
                {
                    if (MaxH < Value[i].GetH())
                        MaxH = Value[i].GetH();
                    if (MinH > Value[i].GetH())
                        MinH = Value[i].GetH();
                }
            }
        }
        // When no entry qualified, the sentinels stay crossed (-999999 below +999999), so both
        // limits fall back to 0.
        if (MaxH < MinH)
        {
            MaxH = 0;
            MinH = 0;
        }
    }

    /// <summary>
    /// Unlike CalMinMaxH, this scans every entry regardless of pen number, using GetKDH modes 1 and
    /// 3 with H0. Each range falls back to 0,0 when it is empty, then the results are narrowed to
    /// float.
    /// </summary>
    public void CalMinMaxKDH()
    {
        int i;
        double maxk1f3, mink1f3, maxk0ds, mink0ds;
        maxk1f3 = -99999.9;
        mink1f3 = 99999.9;
        maxk0ds = -99999.9;
        mink0ds = 99999.9;
        {
            for (i = 0; i < ms_Count; i++)
            {
                if (maxk1f3 < Value[i].GetKDH(1, H0))
                    maxk1f3 = Value[i].GetKDH(1, H0);
                if (mink1f3 > Value[i].GetKDH(1, H0))
                    mink1f3 = Value[i].GetKDH(1, H0);
                if (maxk0ds < Value[i].GetKDH(3, H0))
                    maxk0ds = Value[i].GetKDH(3, H0);
                if (mink0ds > Value[i].GetKDH(3, H0))
                    mink0ds = Value[i].GetKDH(3, H0);
            }
        }
        if (maxk1f3 < mink1f3)
            maxk1f3 = mink1f3 = 0;
        if (maxk0ds < mink0ds)
            maxk0ds = mink0ds = 0;
        MaxH1f3 = (float)(maxk1f3);
        MinH1f3 = (float)(mink1f3);
        MaxH0DS = (float)(maxk0ds);
        MinH0DS = (float)(mink0ds);
    }

    /// <summary>
    /// Only entries whose H is at least DspH + 0.01 count. With DspH 2.0, an entry at 2.005 is
    /// skipped and one at 2.5 is used. The sw and H0 values go to GetKDH as given, and an empty
    /// selection returns 0 for both.
    /// </summary>
    public void CalMinMaxKDV(int sw, double DspH, out double mink, out double maxk)
    {
        maxk = -99999.9;
        mink = 99999.9;
        {
            for (int i = 0; i < ms_Count; i++)
            {
                if (Value[i].GetH() >= (DspH + 0.01))
                {
                    if (maxk < Value[i].GetKDH(sw, H0))
                        maxk = Value[i].GetKDH(sw, H0);
                    if (mink > Value[i].GetKDH(sw, H0))
                        mink = Value[i].GetKDH(sw, H0);
                }
            }
        }
        if (maxk < mink)
            maxk = mink = 0;
    }

    public float GetMinH() { return (MinH); }
    public void SetMinH(float h) { MinH = h; }
    /// <summary>
    /// sw 0 and 2 scale the stored minimum by H0, while sw 1 returns the 1f3 value as stored. Any
    /// other sw, including 3, returns the 0DS value. For example, MinH1f3 = 0.5 with H0 = 4 gives
    /// 2.0 for sw 0. GetMaxKDH follows the same mapping.
    /// </summary>
    public double GetMinKDH(int sw)
    {
        if (sw == 0)
        {
            return (MinH1f3 * H0);
        }
        if (sw == 1)
        {
            return (MinH1f3);
        }
        if (sw == 2)
        {
            return (MinH0DS * H0);
        }
        return (MinH0DS);
    }
    public void SetMinH1f3(float h) { MinH1f3 = h; }
    public void SetMinH0DS(float h) { MinH0DS = h; }

    public float GetMaxH() { return (MaxH); }
    public void SetMaxH(float h) { MaxH = h; }
    public double GetMaxKDH(int sw)
    {
        if (sw == 0)
        {
            return (MaxH1f3 * H0);
        }
        if (sw == 1)
        {
            return (MaxH1f3);
        }
        if (sw == 2)
        {
            return (MaxH0DS * H0);
        }
        return (MaxH0DS);
    }
    public void SetMaxH1f3(float h) { MaxH1f3 = h; }
    public void SetMaxH0DS(float h) { MaxH0DS = h; }

    public int GetbdCount() { return (bd_Count); }
    public void SetbdCount(int cnt) { bd_Count = cnt; }
    /// <summary>
    /// An out-of-range index gets a new, unstored CBndValue.
    /// </summary>
    public CBndValue GetBound(int index)
    {
        if (index < 0 || index >= bd_Count)
            return (new CBndValue());
        return (Bound[index]);
    }

    public int GetBDsw(int idy, int idx)
    {
        if (idx < 0 || idx >= mx_Count)
            return -1;
        if (idy < 0 || idy >= my_Count)
            return -1;
        return (BDsw[idy, idx]);
    }
    /// <summary>
    /// Every failure returns -1: outside the grid, an index at or past bd_Count, or a Bound entry
    /// with a negative pen number. This cannot be told apart from a cell that was never assigned,
    /// since those also hold -1.
    /// </summary>
    public int GetBDw2(int idy, int idx)
    {
        if (idx < 0 || idx >= mx_Count)
            return -1;
        if (idy < 0 || idy >= my_Count)
            return -1;
        int bn = BDsw[idy, idx];
        if (bn >= bd_Count || (bn >= 0 && Bound[bn].GetPenNo() < 0))
            return -1;
        return (bn);
    }

    public void SetBDsw(int idy, int idx, int pn)
    {
        if (idx >= mx_Count || idy >= my_Count)
            return;
        BDsw[idy, idx] = pn;
    }

    /// <summary>
    /// Same pattern as NewMemValue: zero or fewer entries allocates nothing and returns true, and
    /// each slot gets its own CBndValue.
    /// </summary>
    public bool NewMemBound()
    {
        if (bd_Count <= 0)
            return (true);
        try
        {
            Bound = new CBndValue[bd_Count];
            for (int i = 0; i < bd_Count; i++)
                Bound[i] = new CBndValue();

        }
        catch
        {
            return (false);
        }
        return (true);
    }

    public void DelMemBound()
    {
        Bound = null;
    }

    /// <summary>
    /// -1 marks a cell with no Bound entry; GetBDw2 reports that value as-is.
    /// </summary>
    public bool NewMemBDsw()
    {
        if (mx_Count <= 0 || my_Count <= 0)
            return (true);
        try
        {
            BDsw = new int[my_Count, mx_Count];
            for (int i = 0; i < my_Count; i++)
            {
                for (int j = 0; j < mx_Count; j++)
                    BDsw[i, j] = -1;
            }
        }
        catch
        {
            return (false);
        }

        return (true);
    }
    public void DelMemBDsw()
    {
        BDsw = null;
    }

    /// <summary>
    /// The cell is found by dividing each coordinate by ms_Pitch and passing the result through
    /// GlobalObjects.ymarume with 0. With pitch 10, mx = 23 becomes 2.3 before that call. The
    /// result is GetLSw2's value for that cell, or a neighbour's index when that value is negative.
    /// </summary>
    public int SelDigitalMap(double mx, double my, int sw)
    {
        int idy, idx, PnNo;
        idy = (int)GlobalObjects.ymarume(my / ms_Pitch, 0);
        idx = (int)GlobalObjects.ymarume(mx / ms_Pitch, 0);
        PnNo = GetLSw2(idy, idx);
        // With sw 1 only the exact cell is reported; a point outside the grid (-3) is returned
        // without searching neighbours.
        if (sw == 1 || PnNo == -3)
            return (PnNo);
        if (PnNo < 0)
        {
            CPointF Pos;
            int LS_sw;
            double dx, bdx;
            bdx = 99999999.999;
            // The eight surrounding cells are visited row above, same row, row below, left to
            // right. Neighbours off the grid return -3 and are skipped by the check below.
            for(int i=0; i<8; ++i)
            {
                if (i == 0)
                    LS_sw = GetLSw2(idy - 1, idx - 1);
                else if (i == 1)
                    LS_sw = GetLSw2(idy - 1, idx);
                else if (i == 2)
                    LS_sw = GetLSw2(idy - 1, idx + 1);
                else if (i == 3)
                    LS_sw = GetLSw2(idy, idx - 1);
                else if (i == 4)
                    LS_sw = GetLSw2(idy, idx + 1);
                else if (i == 5)
                    LS_sw = GetLSw2(idy + 1, idx - 1);
                else if (i == 6)
                    LS_sw = GetLSw2(idy + 1, idx);
                else
                    LS_sw = GetLSw2(idy + 1, idx + 1);
                if (LS_sw >= 0)
                {
                    Pos = Value[LS_sw].GetPoint();
                    dx = System.Math.Sqrt(System.Math.Pow(Pos.x - mx, 2) + System.Math.Pow(Pos.y - my, 2));
                    // The test accepts dx <= bdx, so among neighbours at equal distance the later
                    // one in visiting order wins. If no neighbour is valid, the original negative
                    // code is returned.
                    if (!(bdx < dx))
                    {
                        bdx = dx;
                        PnNo = LS_sw;
                    }
                }
            }
        }
        return (PnNo);
    }

    /// <summary>
    /// sw picks the flag table: 0 is D, 1 is V, 2 is N and any other value is K. Every entry with a
    /// nonzero flag has its point transformed by GlobalObjects.dcal_cvt, using the cosine and sine
    /// of -ang degrees and origin org. The transformed point is then tested with
    /// GlobalObjects.ave_chk_naigai against pline and LRsw, and entries for which that returns 0
    /// are marked 2. Returns 1 if anything was marked, else 0.
    /// </summary>
    public int AreaDelSetSw(CPointD org, double ang, int LRsw, CPolyLine pline, int sw, int zmno)
    {
        int msCnt, DwCnt, idx;
        CPointD Pos = new CPointD();
        msCnt = GetmsCount();
        DwCnt = 0;
        for (idx = 0; idx < msCnt; ++idx)
        {
            if (sw == 0)
            {
                if (GetD_Flag(zmno, idx) == 0)
                    continue;
            }
            else if (sw == 1)
            {
                if (GetV_Flag(zmno, idx) == 0)
                    continue;
            }
            else if (sw == 2)
            {
                if (GetN_Flag(zmno, idx) == 0)
                    continue;
            }
            else
            {
                if (GetK_Flag(zmno, idx) == 0)
                    continue;
            }
            CPointF wp = GetValue(idx).GetPoint();
            // The angle is converted from degrees to radians and negated; for ang = 90 the cosine
            // is 0 and the sine is -1.
            GlobalObjects.dcal_cvt(wp.x, wp.y, 0, 0,
                System.Math.Cos(-ang * System.Math.PI / 180.0), System.Math.Sin(-ang * System.Math.PI / 180.0), 1, org.x, org.y, out Pos.x, out Pos.y);
            if (GlobalObjects.ave_chk_naigai(Pos.x, Pos.y, LRsw, pline) == 0)
            {
                if (sw == 0) SetD_Flag(zmno, idx, 2);
                else if (sw == 1) SetV_Flag( zmno, idx, 2);
                else if (sw == 2) SetN_Flag( zmno, idx, 2);
                else SetK_Flag( zmno, idx, 2);
                // DwCnt only records whether any entry was marked; it is not a count.
                if (DwCnt == 0)
                    DwCnt = 1;
            }
        }
        return (DwCnt);
    }

    /// <summary>
    /// Returns every entry marked 2 by AreaDelSetSw in the chosen table to 1, even if its flag held
    /// some other nonzero value before marking.
    /// </summary>
    public void AreaDelCanSw(int sw, int zmno)
    {
        {
            int msCnt, idx;
            msCnt = GetmsCount();
            for (idx = 0; idx < msCnt; ++idx)
            {
                if (sw == 0)
                {
                    if (GetD_Flag(zmno, idx) == 2)
                        SetD_Flag(zmno, idx, 1);
                }
                else if (sw == 1)
                {
                    if (GetV_Flag( zmno, idx) == 2)
                        SetV_Flag( zmno, idx, 1);
                }
                else if (sw == 2)
                {
                    if (GetN_Flag( zmno, idx) == 2)
                        SetN_Flag( zmno, idx, 1);
                }
                else
                {
                    if (GetK_Flag( zmno, idx) == 2)
                        SetK_Flag( zmno, idx, 1);
                }
            }
        }
    }

    /// <summary>
    /// Completes the workflow by setting every entry marked 2 to 0, which makes AreaDelSetSw skip
    /// them from then on.
    /// </summary>
    public void AreaDelData(int sw, int zmno)
    {
        int msCnt, idx;
        msCnt = GetmsCount();
        for (idx = 0; idx < msCnt; ++idx)
        {
            if (sw == 0)
            {
                if (GetD_Flag( zmno, idx) == 2)
                    SetD_Flag( zmno, idx, 0);
            }
            else if (sw == 1)
            {
                if (GetV_Flag( zmno, idx) == 2)
                    SetV_Flag( zmno, idx, 0);
            }
            else if (sw == 2)
            {
                if (GetN_Flag( zmno, idx) == 2)
                    SetN_Flag( zmno, idx, 0);
            }
            else
            {
                if (GetK_Flag( zmno, idx) == 2)
                    SetK_Flag( zmno, idx, 0);
            }
        }
    }

    /// <summary>
    /// Reads counts and pitch, allocates every array, then reads the data. Sections depend on ver:
    /// H flags need ver &gt; 7, and D, N and V fill only row 0 below 13. N needs ver &gt; 8, K
    /// needs 13, and B is read from 16. A discarded double sits before H0 below 13, and Bound data
    /// is present only from 13. Returns false only when an allocation fails.
    /// </summary>
    public bool Read(BinaryReader r, int ver)
    {
        int i, j;
        ms_Count = r.ReadInt32();

        mx_Count = r.ReadInt32();
        my_Count = r.ReadInt32();

        ms_Pitch = r.ReadDouble();

        // All arrays are sized before any data is read. A zero count leaves the matching older
        // array in place, because the NewMem methods then allocate nothing.
        if (!NewMemValue())
            return (false);
        if (!NewMemH_Flag())
            return (false);
        if (!NewMemD_Flag())
            return (false);
        if (!NewMemN_Flag())
            return (false);
        if (!NewMemV_Flag())
            return (false);
        if (!NewMemK_Flag())
            return (false);
        if(!NewMemB_Flag())
            return (false);
        if (!NewMemLSsw())
            return (false);
        if (!NewMemBDsw())
            return (false);

        for (i = 0; i < ms_Count; i++)
            Value[i].Read(r, ver);
        // For ver 7 or lower, the H flags stay at the 0 set by NewMemH_Flag.
        if(ver>7)
        {
            for (i = 0; i < ms_Count; i++)
                H_DrawFlag[i] = r.ReadInt16();
        }
        // Files below ver 13 carry one row per table, so rows 1 and up stay 0.
        if (ver < 13)
        {
            for (i = 0; i < ms_Count; i++)
                D_DrawFlag[0, i] = r.ReadInt16();
        }
        else
        {
            for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (j = 0; j < ms_Count; j++)
                    D_DrawFlag[i, j] = r.ReadInt16();
            }
        }
        if (ver > 8)
        {
            if (ver < 13)
            {
                for (i = 0; i < ms_Count; i++)
                    N_DrawFlag[0, i] = r.ReadInt16();
            }
            else
            {
                for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                {
                    for (j = 0; j < ms_Count; j++)
                        N_DrawFlag[i, j] = r.ReadInt16();
                }
            }
        }

        if (ver < 13)
        {
            for (i = 0; i < ms_Count; i++)
                V_DrawFlag[0, i] = r.ReadInt16();
        }
        else
        {
            for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (j = 0; j < ms_Count; j++)
                    V_DrawFlag[i, j] = r.ReadInt16();
            }
        }
        if (ver >= 13)
        {
            for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                for (j = 0; j < ms_Count; j++)
                    K_DrawFlag[i, j] = r.ReadInt16();
            }
        }
        // Version 15 files carry no B flags, so every B flag is set to 1; below 15 they stay at 0.
        if (ver >= 15)
        {
            if (ver >= 16)
            {
                for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                {
                    for (j = 0; j < ms_Count; j++)
                        B_DrawFlag[i, j] = r.ReadInt16();
                }
            }
            else
            {
                for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                {
                    for (j = 0; j < ms_Count; j++)
                        B_DrawFlag[i, j] = 1;
                }
            }
        }
        for (i = 0; i < my_Count; i++)
        {
            for (j = 0; j < mx_Count; j++)
            {
                LSsw[i, j] = r.ReadInt32();
            }
        }
        // Files below ver 13 hold an extra double here, which is read and dropped to keep the
        // stream aligned.
        if (ver < 13)
        {
            r.ReadDouble();
        }
        H0 = r.ReadDouble();
        // Below ver 13, bd_Count and Bound keep whatever they held before this call, and BDsw
        // keeps the -1 fill from NewMemBDsw.
        if (ver >= 13)
        {
            bd_Count = r.ReadInt32();
            if (!NewMemBound())
                return (false);
            for (i = 0; i < bd_Count; i++)
                Bound[i].Read(r, ver);
            for (i = 0; i < my_Count; i++)
            {
                for (j = 0; j < mx_Count; j++)
                    BDsw[i, j] = r.ReadInt32();
            }
        }
        return (true);
    }

    /// <summary>
    /// Always writes the newest layout: all MAX_ZMNINF rows per table, H flags, K and B flags, and
    /// the Bound section, with no extra double. The result matches what Read expects for ver 16 or
    /// later; ver only reaches Value and Bound. Every array must already be allocated for its
    /// count.
    /// </summary>
    public void Write(BinaryWriter w, int ver)
    {
        int i, j;
        w.Write((Int32)ms_Count);
        w.Write((Int32)mx_Count);
        w.Write((Int32)my_Count);
        w.Write((double)ms_Pitch);
        for (i = 0; i < ms_Count; i++)
            Value[i].Write(w, ver);
        for (i = 0; i < ms_Count; i++)
            w.Write((Int16)H_DrawFlag[i]);
        for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
        {
            for (j = 0; j < ms_Count; j++)
                w.Write((Int16)D_DrawFlag[i, j]);
        }
        for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
        {
            for (j = 0; j < ms_Count; j++)
                w.Write((Int16)N_DrawFlag[i, j]);
        }
        for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
        {
            for (j = 0; j < ms_Count; j++)
                w.Write((Int16)V_DrawFlag[i, j]);
        }
        for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
        {
            for (j = 0; j < ms_Count; j++)
                w.Write((Int16)K_DrawFlag[i, j]);
        }
        for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
        {
            for (j = 0; j < ms_Count; j++)
                w.Write((Int16)B_DrawFlag[i, j]);
        }
        for (i = 0; i < my_Count; i++)
        {
            for (j = 0; j < mx_Count; j++)
            {
                w.Write((Int32)LSsw[i, j]);
            }
        }
        w.Write((double)H0);

        w.Write((Int32)bd_Count);
        for (i = 0; i < bd_Count; i++)
            Bound[i].Write(w, ver);
        for (i = 0; i < my_Count; i++)
        {
            for (j = 0; j < mx_Count; j++)
            {
                w.Write((Int32)BDsw[i, j]);
            }
        }
    }
}
