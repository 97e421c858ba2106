/*
 * Holds contour settings, height positions and contour polylines, each with a binary Read/Write
 * pair. Each Read takes a count first, sizes its arrays from that count and then reads the items
 * in the same order Write emits them, so the two sides must change together. Out-of-range
 * accessors return defaults or fresh objects rather than throwing.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Cryptography;

public class CContPara
{
    public int CalFlag;
    public double Z1, Z2, Pitch;

    public int ElseCnt;
    public double[] EList;

    public double ClrR1, ClrR2;

    public CContPara()
    {
        Initial();
    }

    public void Initial()
    {
        CalFlag = 0;
        Z1 = 0;
        Z2 = 0;
        // Pitch starts at 0.1 and every other value starts at 0; EList stays null until
        // NewMemEList runs.
        Pitch = 0.1;

        ElseCnt = 0;
        ClrR1 = ClrR2 = 0;

        EList = null;
    }

    /// <summary>
    /// A count of zero or less leaves EList as it was, including a list from an earlier call.
    /// </summary>
    public void NewMemEList()
    {
        if (ElseCnt <= 0)
            return;
        EList = new double[ElseCnt];
        for (int i = 0; i < ElseCnt; i++)
            EList[i] = 0.0;
    }
    public void DelMemEList()
    {
        EList = null;
    }
    /// <summary>
    /// CalFlag is read only when ver &gt; 5; otherwise it keeps its current value, though Write
    /// always emits it. EList is sized from ElseCnt before its values are read.
    /// </summary>
    public void Read(BinaryReader r, int ver)
    {
        if (ver > 5)
        {
            CalFlag = r.ReadInt32();
        }
        Z1 = r.ReadDouble();
        Z2 = r.ReadDouble();
        Pitch = r.ReadDouble();

        ElseCnt = r.ReadInt32();
        NewMemEList();
        for (int i = 0; i < ElseCnt; i++)
            EList[i] = r.ReadDouble();
        ClrR1 = r.ReadDouble();
        ClrR2 = r.ReadDouble();
    }

    public void Write(BinaryWriter w, int ver)
    {
        w.Write((Int32)CalFlag);
        w.Write((double)Z1);
        w.Write((double)Z2);
        w.Write((double)Pitch);

        w.Write((Int32)ElseCnt);
        for (int i = 0; i < ElseCnt; i++)
            w.Write((double)EList[i]);

        w.Write((double)ClrR1);
        w.Write((double)ClrR2);
    }
}

/// <summary>
/// Z, PlyNo and PntNo are parallel arrays of length my_Count, so index i in each describes the same
/// item.
/// </summary>
public class CContHgtPos
{
    private int my_Count;
    private double[] Z;
    private int[] PlyNo;
    private int[] PntNo;

    public CContHgtPos()
    {
        Initial();
    }

    public void Initial()
    {
        my_Count = 0;
        Z = null;
        PlyNo = PntNo = null;
    }

    public int GetCount() { return (my_Count); }
    public void SetCount(int cnt) { my_Count = cnt; }

    public void NewMemPZ()
    {
        if (my_Count <= 0)
            return;

        Z = new double[my_Count];
        PlyNo = new int[my_Count];
        PntNo = new int[my_Count];
        for (int i = 0; i < my_Count; i++)
        {
            Z[i] = 0.0;
            PlyNo[i] = PntNo[i] = 0;
        }
    }

    /// <summary>
    /// Does nothing when the count is already zero or less; otherwise it drops the arrays and
    /// resets the count so the accessors reject every index.
    /// </summary>
    public void DelMemPZ()
    {
        if (my_Count <= 0)
            return;

        Z = null;
        PlyNo = PntNo = null;
        my_Count = 0;
    }

    /// <summary>
    /// This and the other accessors return 0 or ignore the write for an index outside
    /// 0..my_Count-1.
    /// </summary>
    public double GetZ(int index)
    {
        if (index < 0 || index >= my_Count)
            return 0.0;
        return (Z[index]);
    }
    public void SetZ(int index, double z)
    {
        if (index < 0 || index >= my_Count)
            return;
        Z[index] = z;
    }

    public int GetPlyNo(int index)
    {
        if (index < 0 || index >= my_Count)
            return 0;
        return (PlyNo[index]) ;
    }
    public void SetPlyNo(int index, int ply)
    {
        if (index < 0 || index >= my_Count)
            return;
        PlyNo[index] = ply;
    }

    public int GetPntNo(int index)
    {
        if (index < 0 || index >= my_Count)
            return 0;
        return (PntNo[index]);
    }
    public void SetPntNo(int index, int pnt)
    {
        if (index < 0 || index >= my_Count)
            return;
        PntNo[index] = pnt;
    }

    /// <summary>
    /// Each item is stored as Z, PlyNo, PntNo in turn, not as three separate blocks.
    /// </summary>
    public void Read(BinaryReader r, int ver)
    {
        my_Count = r.ReadInt32();
        NewMemPZ();
        for (int i = 0; i < my_Count; i++)
        {
            Z[i] = r.ReadDouble();
            PlyNo[i] = r.ReadInt32();
            PntNo[i] = r.ReadInt32();
        }
    }

    public void Write(BinaryWriter w, int ver)
    {
        w.Write((Int32)my_Count);
        for (int i = 0; i < my_Count; i++)
        {
            w.Write((double)Z[i]);
            w.Write((Int32)PlyNo[i]);
            w.Write((Int32)PntNo[i]);
        }
    }
}

/// <summary>
/// Only xy is persisted; StringFlag, SelSw and DrawFlag come back as 0, 0 and 1 from Initial after
/// a load.
/// </summary>
public class CContPoint
{
    public CPointF xy;
    public sbyte StringFlag;
    public sbyte SelSw;
    public sbyte DrawFlag ;

    public CContPoint()
    {
        Initial();
    }

    /// <summary>
    /// MemberwiseClone copies each field into a new CContPoint.
    /// </summary>
    public CContPoint Clone()
    {
        return ((CContPoint)MemberwiseClone());
    }
    
    public void Initial()
    {
        xy = new CPointF(0, 0);
        StringFlag = 0;
        SelSw = 0;
        DrawFlag = 1;
    }

    public void Read(BinaryReader r, int ver)
    {
        xy.Read(r, ver);
    }

    public void Write(BinaryWriter w, int ver)
    {
        xy.Write(w, ver);
    }
}

/// <summary>
/// Z applies to the whole polyline; Point holds my_Count entries once NewMemPoint has run.
/// </summary>
public class CContPolyLine
{ 
    private int my_Count;
    private double Z ;
    private CContPoint[] Point ;

    public CContPolyLine()
    {
        Initial();
    }

    public void Initial()
    {
        my_Count = 0;
        Z = 0;
        Point = null;
    }

    public int GetCount() { return (my_Count); }
    public void SetCount(int cnt) { my_Count = cnt; }

    public double GetZ() { return (Z); }
    public void SetZ(double z) { Z = z; }

    public bool NewMemPoint()
    {
        if (my_Count <= 0)
            return (true);
        try
        {
            Point = new CContPoint[my_Count];
            for (int i = 0; i < my_Count; i++)
                Point[i] = new CContPoint();
        }
        catch
        {
            return (false);
        }
        return (true);
    }

    /// <summary>
    /// An out-of-range index gets a new, unstored CContPoint.
    /// </summary>
    public CContPoint GetContPoint(int index)
    {
        if (index < 0 || index >= my_Count)
            return (new CContPoint());
        return (Point[index]);
    }

    public CContPoint GetCopy(int index)
    {
        if (index < 0 || index >= my_Count)
            return (new CContPoint());
        return (Point[index].Clone());
    }

    /// <summary>
    /// Copies the four fields into the existing point rather than replacing the array slot, so
    /// references to that point see the change.
    /// </summary>
    public void SetCopy(int index, CContPoint CPoint)
    {
        if (index < 0 || index >= my_Count)
            return;
        Point[index].xy = CPoint.xy;
        Point[index].StringFlag = CPoint.StringFlag;
        Point[index].SelSw = CPoint.SelSw;
        Point[index].DrawFlag = CPoint.DrawFlag;
    }

    /// <summary>
    /// The count and Z come first, then the point array is allocated and filled; returns false only
    /// if allocation fails.
    /// </summary>
    public bool Read(BinaryReader r, int ver)
    {
        my_Count = r.ReadInt32();
        Z = r.ReadDouble();
        if (!NewMemPoint())
            return (false);
        for (int i = 0; i < my_Count; i++)
            Point[i].Read(r,ver);
        return (true);
    }

    public void Write(BinaryWriter w, int ver)
    {
        w.Write((Int32)my_Count);
        w.Write((double)Z);
        for (int i = 0; i < my_Count; i++)
            Point[i].Write(w, ver);
    }
}
