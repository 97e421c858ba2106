/*
 * Keeps survey stations in a slot array where a negative pen number marks a free slot. New
 * stations go into the first free slot, and the array grows by my_IncCnt when none is free.
 * Lookups find the nearest station, or the nearest within a tolerance. SortXY orders an index
 * array by X so that SameSokuten can scan a narrow X window for a station at nearly the same spot.
 * Write stores only used slots with their index, and Read restores them there.
 */
using System;
using System.IO;

public class CSokuten
{
	/// <summary>
	/// my_Count counts only stations stored with a pen number of zero or more.
	/// </summary>
	private Int32 my_Count;          // 総測点数
	private Int32 my_MaxCount;       // 測点の数
	private Int32 my_IncCnt;         // 測点の拡張数
	private CSokutenZokusei[] Point; // 測点の構造体
	
	public CSokuten()
	{
	}

	// 初期化API
	public void Initial()
	{
		my_Count = 0;
		my_MaxCount = 5000;
		my_IncCnt = 1000;
		NewSokuten();
	}
	
	// Getメソッド
	public Int32 GetCount() { return my_Count; }
	public Int32 GetMaxCount() { return my_MaxCount; }
	// Setメソッド
	public void SetMaxCount(Int32 pn) { my_MaxCount = pn; }

	public CSokutenZokusei GetZokusei(Int32 pn) { return Point[pn]; }
	public CSokutenZokusei GetCopy(Int32 pn) { return Point[pn].Clone(); }
    public void SetCopy(Int32 pno, CSokutenZokusei pn)
	{
        // There is no range check here, unlike the other containers. The target's line list is
        // cleared with SetLineCnt(0), then each of the source's line numbers is added again
        // through SetLineNo.
        Point[pno].SetPoint(pn.GetPoint());
        Point[pno].SetPenNo(pn.GetPenNo());
        Point[pno].SetLineCnt(0);
        for(int lcnt = 0; lcnt < pn.GetLineCnt(); lcnt++)
            Point[pno].SetLineNo(pn.GetLineNo(lcnt));
        Point[pno].SetH(pn.GetH());
	}

	// メモリの確保
	public void NewSokuten()
	{
		if(my_MaxCount <= 0) return; // 確保数は１以上
		Point = new CSokutenZokusei[my_MaxCount];
        for (Int32 i = 0; i < my_MaxCount; i++)
        {
            Point[i] = new CSokutenZokusei();
        }
	}

	// メモリの拡大
	public void ExtSokuten()
	{
		Int32 i;
		Int32 tc = my_MaxCount;
		// Grows the capacity by my_IncCnt and copies slots 0..tc-1 through SetCopy, as ExtLine
		// does.
		SetMaxCount(my_MaxCount+my_IncCnt);
		if(my_MaxCount <= 0) return; // 確保数は１以上
		if(my_MaxCount <= tc)        return;
		if(tc <= 0) // 前の限界数が無い例えば０のとき
		{
			NewSokuten();
			return;
		}
		CSokutenZokusei [] tk = Point;
		NewSokuten();

		// きれいにやったほうがいいんだろうけどこれなら数が合わないとかいうことが無い
		for(i = 0; i < tc; i++)
            SetCopy(i, tk[i]);
		tk = null;
	}
	
	// 四捨五入がきちんと行われている場合はいいのだけれども、値が来た場合は
	// うまくいかないような気がする
	public Int32 GosaSokuten(Double mx, Double my, Double pk)
	{
        Int32 i;
        Double dd, dy, dx;
        Double min = 999999999.999;
        Int32 rtn = -1;
        // Only stations within pk on both axes are considered, and the nearest one is kept by
        // squared distance.
        for (i = 0; i < my_MaxCount; i++)
        {
            CSokutenZokusei k = GetZokusei(i);
            if (0 <= k.GetPenNo())
            {
                CPointD pnt = k.GetPoint();
                dx = Math.Abs(pnt.x - mx);
                if (dx <= pk)
                {
                    dy = Math.Abs(pnt.y - my);
                    if (dy <= pk)
                    {
                        dd = Math.Pow(dx, 2.0) + Math.Pow(dy, 2.0);
                        if (dd < min)
                        {
                            rtn = i;
                            min = dd;
                        }
                    }
                }
            }
        }
        // The final test is strict. With pk 0.5, a station at dx 0.3 and dy 0.4 is exactly 0.5
        // away, so -1 is returned.
        if (Math.Sqrt(min) < pk)
            return rtn;
        else
            return -1;
	}
	
	public Int32 SelSokuten(Double mx, Double my)
	{
        Int32 i;
        Double dd;
        Double min = 999999999.999;
        Int32 rtn = -1;
        for (i = 0; i < my_MaxCount; i++)
        {
            CSokutenZokusei k = GetZokusei(i);
            if (0 <= k.GetPenNo())
            {
                CPointD pnt = k.GetPoint();
                // Squared distances are compared. Ties keep the earlier slot, and squared
                // distances of 999999999.999 or more, about 31623 units, are never chosen.
                dd = Math.Pow((pnt.x - mx), 2.0) + Math.Pow((pnt.y - my), 2.0);
                if (dd < min)
                {
                    rtn = i;
                    min = dd;
                }
            }
        }
        return rtn;
	}
	
	// 測点の空きを探して空いていれば、そこに測点を置く
	public Int32 AddSokuten(Double x, Double y, Int32 pn)
	{
        Int32 t;
        CSokutenZokusei ks;

        for (t = 0; t < my_MaxCount; t++)
        {
            ks = GetZokusei(t);
            if (0 > ks.GetPenNo())
                break;
        }
        // When no slot is free, t is the old capacity, which becomes the first new slot after
        // ExtSokuten.
        if (t == my_MaxCount)
            ExtSokuten();

        ks = new CSokutenZokusei();

        ks.SetPenNo(pn);
        ks.SetPoint(new CPointD(x, y));
        SetCopy(t, ks);
        // With a negative pen the slot is written but still counts as free, and my_Count is
        // unchanged, so a later add can overwrite it.
        if (0 > pn)
            return t;                                                // 違うやり方で入力される予定
        my_Count++;
        return t;
	}
	
	// Del
	public void DelSokuten(Int32 pn)
	{
        CSokutenZokusei k = new CSokutenZokusei();
        // Blanks the slot with a default record. Other station indexes stay valid.
        SetCopy(pn, k);
		my_Count--;
	}

	public Int32 Add2Sokuten(Int32 no, Double x, Double y, Int32 pn)
	{
		Int32 t = no;
		CSokutenZokusei k;
		for(; t < my_MaxCount; ++t) {
			k = GetZokusei(t);
			if(0 > k.GetPenNo())
				break;
		}
		if(t == my_MaxCount)
			ExtSokuten();

		k = new CSokutenZokusei();

		k.SetPenNo(pn);
		k.SetPoint(new CPointD(x,y));
        SetCopy(t, k);
        if (0 > pn)
            return t;                                                // 違うやり方で入力される予定
        my_Count++;
		return t;
	}
	
	/// <summary>
	/// Same as Add2Sokuten, including the search for a free slot starting at no, but it also stores
	/// the height h.
	/// </summary>
	public Int32 Add3Sokuten(Int32 no, Double x, Double y, Double h, Int32 pn)
	{
        Int32 t = no;
        CSokutenZokusei k;
        for (; t < my_MaxCount; ++t)
        {
            k = GetZokusei(t);
            if (0 > k.GetPenNo())
                break;
        }
        if (t == my_MaxCount)
            ExtSokuten();

        k = new CSokutenZokusei();

        k.SetH(h);
        k.SetPenNo(pn);
        k.SetPoint(new CPointD(x, y));
        SetCopy(t, k);
        if (0 > pn)
            return t;                                                // 違うやり方で入力される予定
        my_Count++;
        return t;
	}
	
	// 座標値でソートする。
	public void SortXY(Int32 [] kk)
	{
		Int32 i, j, count = 0;
		Int32 t, k;
		CPointD ps, pd;
		Int32 mcount = my_MaxCount;

		// ここはソートまで落とさなくてもいいだろうけど
		for(k = mcount; ; ) {     // いじるのをやめれば
			// Comb sort over the first my_MaxCount entries of kk, with the gap shrinking by 1.3
			// and 9 or 10 becoming 11, as in CLine.SortSE.
			k = (Int32)(k / 1.3);
			if(1 > k) 
				k = 1;
			else if(9 == k || 10 == k)
				k = 11;
			count = 0;
			for(i = 0; i < mcount-k; i++) {  // いじるのをやめれば
				j = i + k;

				ps = GetZokusei(kk[i]).GetPoint();
				pd = GetZokusei(kk[j]).GetPoint();

				// A swap happens only when the earlier X exceeds the later X by at least 1e-10,
				// giving ascending X with near-equal values left in place.
				if(ps.x >= pd.x &&
					Math.Abs(ps.x - pd.x) >= 0.0000000001) {
					t = kk[i];
					kk[i] = kk[j];
					kk[j] = t;
					count++;
				}
			}
			if(0 == count && 1 == k)
				break;
		}
	}
	
	// 同じ箇所にある測点のうちのX座標の最小値及び合致する測点の番号
	public Int32 SameSokuten(ref Int32 no, out Int32 mn, Double mx, Double my, Int32 [] kk)
	{
        Double min = 999999999.999;
        Int32 rtn = -1;
        Int32 cnt = my_Count;  // 測点数

        Int32 i;
        Double d;
        CPointD pnt;

        // Expects kk in ascending X over its first my_Count entries. no is moved past stations
        // left of mx - 0.1001, and because it is passed by ref, calls with rising mx resume where
        // the last one stopped.
        while (no < cnt)          // X座標がほとんど同じものを探して　no
        {
            pnt = GetZokusei(kk[no]).GetPoint();
            if (pnt.x >= mx - 0.1001)
                break;
            no++;
        }
        mn = no;
        for (i = no; i < cnt; i++)     // その中からsij座標に合わせて、測点を決める
        {
            pnt = GetZokusei(kk[i]).GetPoint();
            if (pnt.x > mx + 0.1001)
                break;
            // mn ends up as the position just after the last station in the window whose X is
            // below mx.
            if (mx > pnt.x)
                mn = i + 1;
            if (0.1 >= Math.Abs(pnt.y - my))
            {
                d = Math.Pow((pnt.x - mx), 2.0) + Math.Pow((pnt.y - my), 2.0);
                // A station matches only when its Y is within 0.1 and its squared distance is at
                // most 0.01, a distance of 0.1. The slot index from kk is returned, not the
                // position in kk.
                if (0.01 >= d && d < min)
                {
                    rtn = kk[i];
                    min = d;
                }
            }
        }
        return rtn;
	}
	
	public void Read(BinaryReader r, Int32 ver)
	{
		my_Count = r.ReadInt32();
		my_MaxCount = r.ReadInt32();
		my_IncCnt = r.ReadInt32();
		NewSokuten();
		// Each record is read at its stored slot index. Indexes outside the new array are
		// rejected.
		for(Int32 i = 0; i < my_Count; i++) {
			Int32 t = r.ReadInt32();
			if(t < 0 || t >= my_MaxCount)
				throw new InvalidDataException();
			Point[t].Read(r, ver);
		}
	}
		
	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
		w.Write(my_Count);
		w.Write(my_MaxCount);
		w.Write(my_IncCnt);
		for(Int32 i = 0; i < my_MaxCount; i++) {
			if(0 <= Point[i].GetPenNo()) {
				w.Write(i);
				Point[i].Write(w, ver);
			}
		}
	}
}
