/*
 * Stores drawn line segments in a slot array where a negative pen number marks a free slot. Lines
 * are never shifted, so a slot index stays a stable line id. AddLine and Add2Line fill the first
 * free slot, growing the array by my_IncCnt when none is left. DelLine just blanks a slot. SelLine
 * and Sel_Line_Sw pick the line closest to a point, and Sel_Line_Sw first filters by flag. SortSE
 * orders an index array by end-point station numbers so that SameDelLine can find adjacent
 * duplicates and delete them. Write stores only used slots, each with its index, and Read puts
 * them back at those indexes.
 */
using System;
using System.IO;

public class CLineZokusei
{
	/// <summary>
	/// PointSt and PointEd are not serialized. After Read they keep the (0,0) set by Initial.
	/// </summary>
	CPointD PointSt;		// 起点端部の座標
	CPointD PointEd;		// 終点端部の座標
	Int32 PnoSt;			// 起点端部の測点No
	Int32 PnoEd;			// 終点端部の測点No
	/// <summary>
	/// A PenNo of -1, set by Initial, marks the slot as free in CLine.
	/// </summary>
	Int32 PenNo;			// 線のペンNo
	Int32 LineShape;		// 線の始終点形状
	Int32 Htbl;			// 始終点の高さテーブル
	Double H;				// おうらい用下げ
	Int32 Flag;			// フラグ

	// 構築
	public CLineZokusei()
	{
		Initial();
	}
	
	// メンバ変数のデイープコピー
	public CLineZokusei Clone()
	{
		// MemberwiseClone shares the PointSt and PointEd instances with the source.
		return (CLineZokusei)MemberwiseClone();
	}
		
	// 初期化
 	public void Initial()
	{
         PointSt = new CPointD(0.0, 0.0);
         PointEd = new CPointD(0.0, 0.0);
         PnoSt = -1;
         PnoEd = -1;
         PenNo = -1;
         LineShape = 0;
         Htbl = 0;
         H = 0.0;
         Flag = 0;
	}
	

	// Getメソッド
	public CPointD GetPointSt() { return PointSt; } 	// 起点端部の座標
	public CPointD GetPointEd() { return PointEd; } 	// 終点端部の座標
	public Int32 GetPnoSt() { return PnoSt; }
	public Int32 GetPnoEd() { return PnoEd; }
	public Int32 GetPenNo() { return PenNo; }
	public Int32 GetLineShape() { return LineShape; }		// 線の形状
	public Int32 GetHtbl() { return Htbl; }
	public Double GetH() { return H; }
	public Int32 GetFlag() { return Flag; }
	// Setメソッド
	public void SetPointSt(CPointD xy) {	// 起点端部の座標
		PointSt = xy;
	}
	public void SetPointEd(CPointD xy) {	// 終点端部の座標
		PointEd = xy;
	}
	public void SetPnoSt(Int32 pn) { PnoSt = pn; }
	public void SetPnoEd(Int32 pn) { PnoEd = pn; }
	public void SetPenNo(Int32 pn) { PenNo = pn; }
	public void SetLineShape(Int32 ls) { LineShape = ls; } // 線の形状
	public void SetHtbl(Int32 tbl) { Htbl = tbl; }
	public void SetH(Double h) { H = h; }
	public void SetFlag(Int32 fl) { Flag = fl; }
	
	// データの読み込み
	public void Read(BinaryReader r, Int32 ver)
	{
        PnoSt = r.ReadInt32();
        PnoEd = r.ReadInt32();
        PenNo = r.ReadInt32();
        // 2003.2.21 始終点形状の追加による処理
        if (ver > 7) LineShape = r.ReadInt32();
        // 2008.08.01 端部テーブルの追加
        if (ver >= 9) Htbl = r.ReadInt32();
        H = r.ReadDouble();
        Flag = r.ReadInt32();
        // For files older than version 9, a stored flag of 4 is mapped to 0.
        if (ver < 9 && Flag == 4) Flag = 0;
	}
	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
		// Write ignores ver and always emits LineShape and Htbl, so reading the data back gives
		// the same fields only with ver 9 or above.
		w.Write(PnoSt);
		w.Write(PnoEd);
		w.Write(PenNo); 
		w.Write(LineShape); // 2003.2.21 線の端部種別の追加によるもの
		w.Write(Htbl);       // 2008.08.01 端部テーブルの追加
		w.Write(H);
		w.Write(Flag);
	}
}

public class CLine
{
	public static class flag_st { public const int clf_enable = 1; }	// 地形線
	private Int32 my_Count;        // 総線数
	private Int32 my_MaxCount;     // 線の数
	private Int32 my_IncCnt;       // 拡張増加数
	private CLineZokusei[] Line;   // 線の構造体
	
	public CLine()
	{
	}

	// 初期化API
	public void Initial()
	{
		// Starts with 5000 slots and grows by 1000 whenever AddLine or Add2Line finds no free
		// slot.
		my_Count = 0;
		my_MaxCount = 5000;
		my_IncCnt = 1000;
		NewLine();
	}
	
	// Getメソッド
	public Int32 GetCount() { return my_Count; }
	public Int32 GetMaxCount() { return my_MaxCount; }
	// Setメソッド
	public void SetMaxCount(Int32 pn) { my_MaxCount = pn; }

	public CLineZokusei GetZokusei(Int32 ln) { return Line[ln]; }
	public CLineZokusei GetCopy(Int32 ln) { return Line[ln].Clone(); }
	public void SetCopy(Int32 lno, CLineZokusei ln)
	{
        // Indexes outside the capacity are ignored. The target slot's object is updated field by
        // field, not replaced.
        if (lno < 0 || lno >= my_MaxCount) return;
        Line[lno].SetPointSt(ln.GetPointSt());
        Line[lno].SetPointEd(ln.GetPointEd());
        Line[lno].SetPnoSt(ln.GetPnoSt());
        Line[lno].SetPnoEd(ln.GetPnoEd());
        Line[lno].SetPenNo(ln.GetPenNo());
        Line[lno].SetLineShape(ln.GetLineShape());
        Line[lno].SetHtbl(ln.GetHtbl());
        Line[lno].SetH(ln.GetH());
        Line[lno].SetFlag(ln.GetFlag());
	}

	// メモリの確保
	public void NewLine()
	{
		if(my_MaxCount <= 0) return; // 線の最大値１以上
		Line = new CLineZokusei[my_MaxCount];
        for (Int32 i = 0; i < my_MaxCount; i++)
        {
            Line[i] = new CLineZokusei();
        }
	}

	// メモリの拡大
	// 注意！！
	// 　ExtLine()を呼ぶ前にすでにメモリの確保をしていないといけない
	public void ExtLine()
	{
		Int32 i;
		// tc keeps the old capacity so slots 0..tc-1 can be copied into the larger array. A
		// nonpositive step leaves the array as it is.
		Int32 tc = my_MaxCount;
		SetMaxCount(my_MaxCount+my_IncCnt); // 拡張する数まで広げる
		if(my_MaxCount <= 0) return; // 確保数は１以上
		if(my_MaxCount <= tc)        return;
		if(0 >= tc) // 前の限界数が無い、例えば0の時
		{
			NewLine();
			return;
		}
		CLineZokusei [] tk = Line;
		NewLine();

		// きれいにやったほうがいいんだろうけどこれなら数が合わないとかいうことが無い
		for(i = 0; i < tc; i++)
            SetCopy(i, tk[i]);
		tk = null;
	}
	
	// 線の空きを探して空いていれば、そこに線を置く
	// Start Point (xs, ys), End Point (xe, ye)
	public Int32 AddLine(Double xs, Double ys, Double xe, Double ye, Int32 pn, Int32 ls, Int32 tbl, Double h, Int32 fg, Int32 spn, Int32 epn)
	{
		Int32 t = 0;
		CLineZokusei k;
		// Looks for the first slot with a negative PenNo, which is a free slot.
		for(; t < my_MaxCount; ++t) {
			k = GetZokusei(t);
			if(0 > k.GetPenNo())
				break;
		}
		// When no slot is free, t equals the old capacity, which after ExtLine is the first new
		// slot. A full 5000-slot array gives slot 5000 of 6000.
		if(t == my_MaxCount)
			ExtLine();

		k = new CLineZokusei();

		k.SetPenNo(pn);
		k.SetLineShape(ls);							// 線の形状
        k.SetHtbl(tbl);
		k.SetH(h);
		k.SetFlag(fg);
        // The end with the smaller station number is stored as the start. With spn 7 and epn 3,
        // the start gets (xe, ye) and number 3. Equal numbers take the swapping branch.
        if (spn < epn)
        {
            k.SetPointSt(new CPointD(xs, ys));
            k.SetPointEd(new CPointD(xe, ye));
            k.SetPnoSt(spn);
            k.SetPnoEd(epn);
        }
        else
        {
            k.SetPointSt(new CPointD(xe, ye));
            k.SetPointEd(new CPointD(xs, ys));
            k.SetPnoSt(epn);
            k.SetPnoEd(spn);
        }
        SetCopy(t, k);
		my_Count++;
		return t;
	}

	/// <summary>
	/// Works like AddLine, but the search for a free slot starts at no, and Htbl is left at 0.
	/// </summary>
	public Int32 Add2Line(Int32 no, Double xs, Double ys, Double xe, Double ye, Int32 pn, Int32 ls, Double h, Int32 fg, Int32 spn, Int32 epn)
	{
		Int32 t = no;
		CLineZokusei k;
		for(; t < my_MaxCount; ++t) {
			k = GetZokusei(t);
			if(0 > k.GetPenNo())
				break;
		}
		if(t == my_MaxCount)
			ExtLine();

		k = new CLineZokusei();

		k.SetPenNo(pn);
		k.SetLineShape(ls);							// 線の形状
		k.SetH(h);
		k.SetFlag(fg);
        if (spn < epn)
        {
            k.SetPointSt(new CPointD(xs, ys));
            k.SetPointEd(new CPointD(xe, ye));
            k.SetPnoSt(spn);
            k.SetPnoEd(epn);
        }
        else
        {
            k.SetPointSt(new CPointD(xe, ye));
            k.SetPointEd(new CPointD(xs, ys));
            k.SetPnoSt(epn);
            k.SetPnoEd(spn);
        }
        SetCopy(t, k);
		my_Count++;
		return t;
	}
	
	// 最も近い線を指定する
	public Int32 SelLine(Double mx, Double my)
	{
        Int32 rtn = -1;
        Double min = 9.99999999999999E+11;

        for (Int32 i = 0; i < my_MaxCount; i++)
        {
            CLineZokusei k = GetZokusei(i);
            if (0 <= k.GetPenNo())
            {
                Double d, no, no0;
                CPointD ps = k.GetPointSt();
                CPointD pd = k.GetPointEd();
                // Distances are compared squared. When GlobalObjects.dcal_asi returns 0, its
                // output point (no, no0) is used; otherwise the nearer end point is used.
                if (GlobalObjects.dcal_asi(ps.x, ps.y, pd.x, pd.y, mx, my, out no, out no0, 0) == 0)
                    d = Math.Pow((no - mx), 2.0) + Math.Pow((no0 - my), 2.0);
                else
                    d = Math.Min(Math.Pow((ps.x - mx), 2.0) + Math.Pow((ps.y - my), 2.0), Math.Pow((pd.x - mx), 2.0) + Math.Pow((pd.y - my), 2.0));
                // Using >= lets a later index win a tie. A line is never chosen if its squared
                // distance is above the initial 9.99999999999999E+11, roughly 1,000,000 units.
                if (min >= d)
                {
                    min = d;
                    rtn = i;
                }
            }
        }
        return rtn;
	}
	
	public Int32 Sel_Line_Sw(Double mx, Double my, Int32 fsw)
	{
        Int32 rtn = -1;
        Double min = 9.99999999999999E+11;

        for (Int32 i = 0; i < my_MaxCount; i++)
        {
            CLineZokusei k = GetZokusei(i);
            if (0 <= k.GetPenNo())
            {
                // fsw picks which flags are accepted: 0 takes 0/2, 1 takes 2, 2 takes 0/1, 3 takes
                // 1, 4 takes 0/3, 5 takes 3, 6 takes 0/4, 7 takes 4, and 8 takes 1/2/4. Any fsw
                // outside 0..8 accepts every flag.
                if ((fsw == 0 && (0 == k.GetFlag() || 2 == k.GetFlag())) ||	// 指定しない、添付したもの
                    (fsw == 1 && 2 == k.GetFlag()) ||				// 指定しない、添付しないもの
                    (fsw == 2 && (0 == k.GetFlag() || 1 == k.GetFlag())) ||	// フーチング、添付したもの
                    (fsw == 3 && 1 == k.GetFlag()) ||				// フーチング、添付しないもの
                    (fsw == 4 && (0 == k.GetFlag() || 3 == k.GetFlag())) ||	// 基礎くい、添付したもの
                    (fsw == 5 && 3 == k.GetFlag()) ||				// 基礎くい、添付しないもの
                    // 2004.08.09 矢板工法組み込みによる後退判定式変更
                    (fsw == 6 && (0 == k.GetFlag() || 4 == k.GetFlag())) ||	// 後退敷設線、添付したもの
                    (fsw == 7 && 4 == k.GetFlag()) ||				// 後退敷設線、添付しないもの
                    (fsw == 8 && (1 == k.GetFlag() || 2 == k.GetFlag() || 4 == k.GetFlag())) ||	// フーチング、または0指定しない、もしくは後退敷設線。添付したもの
                    (fsw < 0 || 8 < fsw))
                {
                    Double d, no, no0;
                    CPointD ps = k.GetPointSt();
                    CPointD pd = k.GetPointEd();
                    if (GlobalObjects.dcal_asi(ps.x, ps.y, pd.x, pd.y, mx, my, out no, out no0, 0) == 0)
                        d = Math.Pow((no - mx), 2.0) + Math.Pow((no0 - my), 2.0);
                    else
                        d = Math.Min(Math.Pow((ps.x - mx), 2.0) + Math.Pow((ps.y - my), 2.0), Math.Pow((pd.x - mx), 2.0) + Math.Pow((pd.y - my), 2.0));
                    if (min >= d)
                    {
                        min = d;
                        rtn = i;
                    }
                }
            }
        }
        return rtn;
	}
	
	public void DelLine(Int32 ln)
	{
        // The slot gets a default record with PenNo -1. Nothing shifts, so other line indexes stay
        // valid.
        CLineZokusei k = new CLineZokusei();
        SetCopy(ln, k);
        my_Count--;
	}
	
	// 端点の測点番号でソートする
	public void SortSE(Int32 [] kk)
	{
        Int32 i, j;
        // Comb sort over the first my_MaxCount entries of kk. kk must hold that many valid slot
        // indexes.
        Int32 mcount = my_MaxCount;
        Int32 t, count = 0;
        Int32 k;

        Int32 ssno1, ssno2;
        Int32 sseno1, sseno2;

        for (k = mcount; ; )
        {     // いじるのをやめれば
            // The gap shrinks by a factor of 1.3, and gaps of 9 or 10 become 11. From 5000 the
            // gaps go 3846, 2958, and so on, down to 1.
            k = (Int32)(k / 1.3);
            if (1 > k)
                k = 1;
            else if (9 == k || 10 == k)
                k = 11;
            count = 0;
            for (i = 0; i < mcount - k; i++)
            {  // いじるのをやめれば
                j = i + k;

                CLineZokusei k1 = GetZokusei(kk[i]);
                ssno1 = k1.GetPnoSt();
                sseno1 = k1.GetPnoEd();

                CLineZokusei k2 = GetZokusei(kk[j]);
                ssno2 = k2.GetPnoSt();
                sseno2 = k2.GetPnoEd();

                // A swap happens when the earlier entry has the smaller start number, or the same
                // start and the smaller end. This gives descending order by PnoSt, then PnoEd.
                // Free slots, with PnoSt -1, go after any slot whose start number is not negative.
                if (ssno1 < ssno2 ||
                    (ssno1 == ssno2 && sseno1 < sseno2))
                {
                    t = kk[i];
                    kk[i] = kk[j];
                    kk[j] = t;
                    count++;
                }
            }
            // Sorting ends with a gap-1 pass that swaps nothing.
            if (0 == count && 1 == k)
                break;
        }
	}
	
	/// <summary>
	/// Expects kk in SortSE order so that lines with the same end points sit next to each other.
	/// Only the first my_Count entries are checked.
	/// </summary>
	public void SameDelLine(Int32 [] kk)
	{
        Int32 i;
        Int32 j, cnt = my_Count; // 線の数
        Int32 ssno0, sseno0;
        Int32 ssno1, sseno1;

        CLineZokusei kls = GetZokusei(kk[0]);
        ssno0 = kls.GetPnoSt();
        sseno0 = kls.GetPnoEd();

        j = 0;
        // j は始点からi-1の内、所有者の変更はしてはいけない線のNo
        for (i = 1; i < cnt; i++)
        {
            kls = GetZokusei(kk[i]);
            ssno1 = kls.GetPnoSt();
            sseno1 = kls.GetPnoEd();

            // 端点と終点がいっしょの時は同じ線を引いているとみなす
            if (ssno0 == ssno1 && sseno0 == sseno1)
            {
                // Of two lines with the same end points, the one with the lower PenNo survives,
                // and j follows the survivor. If pen 3 is at j and pen 2 is at i, line kk[j] is
                // deleted and j becomes i.
                if (kls.GetPenNo() < (GetZokusei(kk[j])).GetPenNo())
                {
                    // 天端コンクリートやフーチングを重複して、堤体幅を広くする手法を多く使っているので都合が悪い
                    DelLine(kk[j]);
                    j = i;
                }
                else
                {
                    DelLine(kk[i]);
                    // The stored end points are not updated here because they equal the current
                    // ones.
                    continue;
                }
            }
            else
            {
                j = i;
            }
            ssno0 = ssno1;
            sseno0 = sseno1;
        }
        //  次に、所有者を無くした部分を1から0に書き換える
        for (i = 0; i < my_MaxCount; i++)
        {
            CLineZokusei k = GetZokusei(i);
            if (0 <= k.GetPenNo())
            {
                if (1 == k.GetPenNo())
                    k.SetPenNo(0);
            }
        }
	}
	
	// データの読み込み
	public void Read(BinaryReader r, Int32 ver)
	{
		// Layout is count, capacity and step, then my_Count pairs of slot index and line record.
		my_Count = r.ReadInt32();
		my_MaxCount = r.ReadInt32();
		my_IncCnt = r.ReadInt32();
		NewLine();
		for(Int32 i = 0; i < my_Count; i++) {
			Int32 t = r.ReadInt32();
			// Slot indexes outside the new array are rejected.
			if(t < 0 || t >= my_MaxCount)
				throw new InvalidDataException();
			Line[t].Read(r, ver);
		}
	}

	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
		w.Write(my_Count);
		w.Write(my_MaxCount);
		w.Write(my_IncCnt);
		// Only used slots are written, each preceded by its index. Read consumes exactly my_Count
		// records, so my_Count must equal the number of used slots.
		for(Int32 i = 0; i < my_MaxCount; i++) {
			if(0 <= Line[i].GetPenNo()) {
				w.Write(i);
				Line[i].Write(w, ver);
			}
		}	
	}
}

// Line flags (CLineZokusei.GetFlag) and shapes (GetLineShape) by name; HL_SAYU and LH_RIKEI are set by no line here
public enum LineH_TYPE { LH_SYOKEI = 1, HL_RYOKEI = 2, HL_KESSEN = 3, HL_SAYU = 5, LH_RIKEI = 6 }
/// <summary>
/// LS_SENBUN 0 equals the LineShape that Initial sets.
/// </summary>
public enum LineSHAPE_TYPE { LS_SENBUN = 0 }
