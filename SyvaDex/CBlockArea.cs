/*
 * Keeps surveyed block points, block sample points with a height, and two plain point-list
 * holders, each able to save and load itself through BinaryReader/BinaryWriter. CBlock and CBlkSam
 * share one pattern. A fixed-capacity array grows by my_IncCnt. Live items fill the first my_Count
 * slots, and a deletion shifts the later items down. CBlkEr and CBlkXY size their arrays from
 * counts that the caller sets first, and they must be allocated before points are stored. Every
 * Read mirrors its Write. Counts come first, then the records, and ver is passed on to CPointD.
 */
using System;
using System.IO;

public class CBlockZokusei
{
	CPointD Point;	// ブロックの位置

	/// <summary>
	/// Only Point goes into the stream. StPnt and EdPnt live only in memory, and CBlock.SetCopy
	/// carries them between slots.
	/// </summary>
	CPointD StPnt;	// 2017.08.09 ブロックの最小の座標
	CPointD EdPnt;	// 2017.08.09 ブロックの最大の座標

	public CBlockZokusei()
	{
		Initial();
	}
	
	// メンバ変数のデイープコピー
	public CBlockZokusei Clone()
	{
		// MemberwiseClone copies field references, so the clone shares its CPointD instances with
		// the source.
		return (CBlockZokusei)MemberwiseClone();
	}
		
	// 初期化
	public void Initial()
	{
		Point = new CPointD(0.0, 0.0);
		// The chained assignment makes StPnt and EdPnt refer to one CPointD instance until a
		// setter replaces either one.
		StPnt = EdPnt = new CPointD(9.9999999999E7, 9.9999999999E7);	// 2017.08.09 静的最大値、最小値
	}
	
	// Getメソッド
	public CPointD GetPoint(){ return Point; }		// 位置
	// Setメソッド
	public void SetPoint(CPointD xy){ Point = xy;}
	
	// Getメソッド
	public CPointD GetStPnt(){ return StPnt; }		// 位置
	// Setメソッド
	public void SetStPnt(CPointD xy){ StPnt = xy; }

	// Getメソッド
	public CPointD GetEdPnt(){ return EdPnt; }		// 位置
	// Setメソッド
	public void SetEdPnt(CPointD xy){ EdPnt = xy; }

	// データの読み込み
	public void Read(BinaryReader r, Int32 ver)
	{
        // Reads into the existing Point object, so the CPointD made by Initial must already be
        // there.
        Point.Read(r, ver);
	}
	
	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
        Point.Write(w, ver);
	}
}

public class CBlock
{
	/// <summary>
	/// my_Count is the number of used leading slots, my_MaxCount is the array length, and my_IncCnt
	/// is the growth step.
	/// </summary>
	private Int32 my_Count;	   // 総ブロック標数
	private Int32 my_MaxCount; // ブロック標の数
	private Int32 my_IncCnt;   // ブロック標の拡張数
	private CBlockZokusei[] Block;       // ブロック標の構造体
	
	/// <summary>
	/// Nothing is allocated here. Initial or Read must run before AddBlock, GetZokusei or SelBlock.
	/// </summary>
	public CBlock()
	{
	}

	// 初期化API
	public void Initial()
	{
		my_Count = 0;
		my_MaxCount = 10;     // ブロック標の最大種類
		my_IncCnt = 10;       // ブロック標を増やす数
		NewBlock();
	}
	
	public Int32 GetCount() { return my_Count; }				// 配置総数

	// メモリの確保
	public void NewBlock()
	{
		// When the capacity is not positive, the current array, possibly null, is left in place.
		if(my_MaxCount <= 0) return; // 確保数は１以上
		Block = new CBlockZokusei[my_MaxCount];
        for (Int32 i = 0; i < my_MaxCount; i++)
        {
            Block[i] = new CBlockZokusei();
        }
	}

	// メモリの拡大（マウスコントロールライブラリ用）
	// 注意！！
	// 　ExtBlock()を呼ぶ前にすでにメモリの確保をしていないといけない
	public void ExtBlock()
	{
		Int32 i;
		// tc keeps the old capacity so that slots 0..tc-1 can be copied over. With capacity 10 and
		// step 10, a new 20-slot array gets slots 0-9 copied and slots 10-19 fresh.
		Int32 tc = my_MaxCount;
		SetMaxCount(my_MaxCount + my_IncCnt); // 拡張する数まで広げる
		if(my_MaxCount <= 0) return; // 確保数は１以上
		// When the step is zero or negative, the capacity does not grow and the array is not
		// replaced.
		if(my_MaxCount <= tc)        return;
		if(0 >= tc) // 前の限界数が無い、例えば0の時
		{
			// An old capacity of zero or less has nothing to copy, so a fresh allocation is
			// enough.
			NewBlock();
			return;
		}
		CBlockZokusei [] tk = Block;
		NewBlock();

		// きれいにやったほうがいいんだろうけどこれなら数が合わないとかいうことが無い
		for(i = 0; i < tc; i++)
            SetCopy(i, tk[i]);
		tk = null;
	}

	// 最も近いブロック標
	public Int32 SelBlock(Double mx, Double my)
	{
		Int32 i;
		Double d;
		Double d1 = 999999999.999;
		Int32 r = -1;

		for (i = 0; i < my_Count; i++){
			CPointD pnt = GetZokusei(i).GetPoint();		// ブロック標の種類を取り出す		
			d = Math.Sqrt(Math.Pow((pnt.x - mx), 2.0) + Math.Pow((pnt.y - my), 2.0));
			// The i == 0 test makes the first item the candidate whatever d1 holds, so -1 is
			// returned only when my_Count is 0. The strict < keeps the earlier index when
			// distances tie.
			if(d < d1 || i == 0){
				r = i;
				d1 = d;
			}
		}
		return r;
	}

	// ブロック標配置配列にブロック標を記入する
	public void AddBlock(Double x, Double y)
	{
		// A full array is grown before anything is written at index my_Count.
		if(my_Count >= my_MaxCount)
			ExtBlock();
		CBlockZokusei k = new CBlockZokusei();
        k.SetPoint(new CPointD(x, y)); 
        // SetCopy copies k's field references into the slot's existing object; it does not replace
        // the slot.
        SetCopy(my_Count,k);
		my_Count++;
	}

	// ブロック標配置配列からブロック標を消去する
	public void DelBlock(Int32 index)
	{
		// Shifts items index+1..my_Count-1 down one slot to keep the used slots contiguous. For
		// my_Count 4 and index 1, items 2→1 and 3→2 move, slot 3 is reset, and the count becomes
		// 3.
		for(Int32 i = index; i < (my_Count-1); i++)
            SetCopy(i, GetCopy(i+1));
        CBlockZokusei k = new CBlockZokusei();
		SetCopy(my_Count-1, k);
		my_Count--;
	}
	
	// Getメソッド
	
	public CBlockZokusei GetZokusei(Int32 bn){ return Block[bn]; }
	public CBlockZokusei GetCopy(Int32 bn){ return Block[bn].Clone(); }
	public void SetCopy(Int32 index, CBlockZokusei bz)
	{
        // An index outside the capacity is ignored without an error.
        if (index < 0 || index >= my_MaxCount) return;
        Block[index].SetPoint(bz.GetPoint());
        Block[index].SetStPnt(bz.GetStPnt());
        Block[index].SetEdPnt(bz.GetEdPnt());
	}
	// Setメソッド
	public void SetMaxCount(Int32 pn){ my_MaxCount = pn; }


	// データの読み込み
	public void Read(BinaryReader r, Int32 ver)
	{
		// Stream layout is count, capacity and step, followed by my_Count records. Free slots are
		// not stored.
		my_Count = r.ReadInt32();
		my_MaxCount = r.ReadInt32();
		my_IncCnt = r.ReadInt32();
		// A count larger than the capacity is rejected, so the record loop stays inside the new
		// array.
		if(my_Count > my_MaxCount)
			throw new InvalidDataException();
		NewBlock();
		for(Int32 i = 0; i < my_Count; i++)
			Block[i].Read(r, ver);
	}

	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
		w.Write(my_Count);
		w.Write(my_MaxCount);
		w.Write(my_IncCnt);
		for(Int32 i = 0; i < my_Count; i++)
			Block[i].Write(w, ver);
	}
}

public class CBlkSamZokusei
{
	CPointD Point;	// 検層測定位置
	Double H;		// 執行標高

	public CBlkSamZokusei()
	{
		Initial();
	}
	
	// メンバ変数のデイープコピー
	public CBlkSamZokusei Clone()
	{
		return (CBlkSamZokusei)MemberwiseClone();
	}
		
	// 初期化
	public void Initial()
	{
		Point = new CPointD(0.0, 0.0);
		H = 0.0;
	}
	
	// Getメソッド
	public CPointD GetPoint(){ return Point; }		// 検層測定位置
	public Double GetH(){ return H; }				// 執行標高
	// Setメソッド
	public void SetPoint(CPointD xy){ Point = xy; }
	public void SetH(Double h){ H = h; }
	
	// データの読み込み
	public void Read(BinaryReader r, Int32 ver)
	{
        Point.Read(r, ver);
        // H follows the point in the stream, matching the order in Write.
        H = r.ReadDouble();
	}
	
	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
        Point.Write(w, ver);
        w.Write(H);
	}
}

/// <summary>
/// Same container pattern as CBlock, with records that also carry a height H.
/// </summary>
public class CBlkSam
{
	private Int32 my_Count;		// 総ブロック標数
	private Int32 my_MaxCount;	// ブロック標の数
	private Int32 my_IncCnt;	// ブロック標の拡張数
	private CBlkSamZokusei[] BlkSam;	// ブロック標の構造体
	
	public CBlkSam()
	{
	}

	// 初期化API
	public void Initial()
	{
		my_Count = 0;
		my_MaxCount = 10;     // ブロック標の最大種類
		my_IncCnt = 10;       // ブロック標を増やす数
		NewBlkSam();
	}
	
	public Int32 GetCount() { return my_Count; }				// 配置総数

	// メモリの確保
	public void NewBlkSam()
	{
		if(my_MaxCount <= 0) return; // 確保数は１以上
		BlkSam = new CBlkSamZokusei [my_MaxCount];
        for (Int32 i = 0; i < my_MaxCount; i++)
        {
            BlkSam[i] = new CBlkSamZokusei();
        }
	}

	// メモリの拡大（マウスコントロールライブラリ用）
	// 注意！！
	// 　ExtBlkSam()を呼ぶ前にすでにメモリの確保をしていないといけない
	public void ExtBlkSam()
	{
		Int32 i;
		Int32 tc = my_MaxCount;
		SetMaxCount(my_MaxCount + my_IncCnt); // 拡張する数まで広げる
		if(my_MaxCount <= 0) return; // 確保数は１以上
		if(my_MaxCount <= tc)        return;
		if(0 >= tc) // 前の限界数が無い、例えば0の時
		{
			NewBlkSam();
			return;
		}
		CBlkSamZokusei[] tk = BlkSam;
		NewBlkSam();

		// きれいにやったほうがいいんだろうけどこれなら数が合わないとかいうことが無い
		for(i = 0; i < tc; i++)
            SetCopy(i, tk[i]);
		tk = null;
	}

	// 最も近いブロック標
	public Int32 SelBlkSam(Double mx, Double my)
	{
		Int32 i;
		Double d;
		Double d1 = 999999999.999;
		Int32 r = -1;

		for (i = 0; i < my_Count; i++){
			CPointD pnt = GetZokusei(i).GetPoint();		// ブロック標の種類を取り出す		
			d = Math.Sqrt(Math.Pow((pnt.x - mx), 2.0) + Math.Pow((pnt.y - my), 2.0));
			// As in SelBlock, the first item is always taken as the starting candidate, and ties
			// keep the earlier index.
			if(d < d1 || i == 0){
				r = i;
				d1 = d;
			}
		}
		return r;
	}

	// ブロック標配置配列にブロック標を記入する
	public void AddBlkSam(Double x, Double y, Double h)
	{
		if(my_Count >= my_MaxCount)
			ExtBlkSam();
		CBlkSamZokusei k = new CBlkSamZokusei();
        k.SetPoint(new CPointD(x, y)); 
        k.SetH(h);
        SetCopy(my_Count, k);
		my_Count++;
	}

	// ブロック標配置配列からブロック標を消去する
	public void DelBlkSam(Int32 index)
	{
		// Same contiguous shift as DelBlock. The last used slot is overwritten with a default
		// record.
		for(Int32 i = index; i < (my_Count-1); i++)
            SetCopy(i, GetCopy(i+1));
        CBlkSamZokusei k = new CBlkSamZokusei();
        SetCopy(my_Count - 1, k);
		my_Count--;
	}
	
	// Getメソッド
	public CBlkSamZokusei GetZokusei(Int32 bn){ return BlkSam[bn]; }
	public CBlkSamZokusei GetCopy(Int32 bn){ return BlkSam[bn].Clone(); }
	public void SetCopy(Int32 index, CBlkSamZokusei bz)
	{
		// SetCopy copies Point and H only. Out-of-range indexes are ignored.
		if(index < 0 || index >= my_MaxCount) return;
        BlkSam[index].SetPoint(bz.GetPoint());
        BlkSam[index].SetH(bz.GetH());
	}
	// Setメソッド
	public void SetMaxCount(Int32 pn){ my_MaxCount = pn; }


	// データの読み込み
	public void Read(BinaryReader r, Int32 ver)
	{
		my_Count = r.ReadInt32();
		my_MaxCount = r.ReadInt32();
		my_IncCnt = r.ReadInt32();
		// Rejecting a count above the capacity keeps the loop over BlkSam in bounds.
		if(my_Count > my_MaxCount)
			throw new InvalidDataException();
		NewBlkSam();
		for(Int32 i = 0; i < my_Count; i++)
			BlkSam[i].Read(r, ver);
	}

	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
		w.Write(my_Count);
		w.Write(my_MaxCount);
		w.Write(my_IncCnt);
		for(Int32 i = 0; i < my_Count; i++)
			BlkSam[i].Write(w, ver);
	}
}

/// <summary>
/// 以下はブロック製作用の土塊占有
/// </summary>
public class CBlkEr
{
	private Int32 my_Count;		// 総ナンバー
	private CPointD[] Point;		// ブロック標の座標
	
	public CBlkEr()
	{
        Initial();
	}

	// 初期化API
	public void Initial()
	{
		my_Count = 0;
        Point = null;
	}
	
	// Getメソッド
	public Int32 GetCount(){ return my_Count; }
    /// <summary>
    /// SetCount does not resize anything. NewMemPoint must follow before SetPoint or Write uses the
    /// new count.
    /// </summary>
    public void SetCount(Int32 cnt){ my_Count = cnt; }
	public CPointD GetPoint(Int32 index){ return Point[index]; }

	public void SetPoint(Int32 index, CPointD pnt){ Point[index] = pnt; }

	// メモリの確保
	public void NewMemPoint()
	{
        if (my_Count <= 0) return; // 確保数は１以上
        // Replaces the array with my_Count points at (0,0). A count of zero or less leaves the
        // previous array untouched.
        Point = new CPointD[my_Count];
        for (Int32 i = 0; i < my_Count; i++)
        {
            Point[i] = new CPointD(0.0, 0.0);
        }
	}
	
	// データの読み込み
	public void Read(BinaryReader r, Int32 ver)
	{
        // The count is read first, so the array is rebuilt at that size before the points are
        // filled in place.
        my_Count = r.ReadInt32();
		NewMemPoint();
		for(Int32 i = 0; i < my_Count; i++)
		    Point[i].Read(r, ver);
	}

	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
        w.Write(my_Count);
		for(Int32 i = 0; i < my_Count; i++)
		    Point[i].Write(w, ver);
    }
}

/// <summary>
/// 以下はブロック製作用のＸＹ
/// </summary>
public class CBlkXY
{
	/// <summary>
	/// my_Count is the number of point lists. pt_Count[i] is the length of list i, and Point[i]
	/// holds that list.
	/// </summary>
	private Int32 my_Count;		// 基準点Noの番号
	private Int32[] pt_Count;		// CPointDの点数
	private CPointD[][] Point;		// ラインの座標

	public CBlkXY()
	{
        Initial();
	}

	// 初期化API
	public void Initial()
	{
        Int32 i;

        pt_Count = null;
        // Drops the inner lists before the outer array. From the constructor my_Count is 0, so the
        // loop does not run.
        for (i = 0; i < my_Count; i++)
            Point[i] = null;
        Point = null;
		my_Count = 0;
	}
	
	// Getメソッド
	public Int32 GetCount() 		{ return my_Count; }
    public void SetCount(Int32 cnt) { my_Count = cnt; }

	// メモリの確保
	public Boolean NewMemPtPnt()
	{
        Int32 i;

        if (my_Count <= 0)
            return (true);

		try
        {
            // Every list length starts at 0, and each Point[i] stays null until NewMemPoint(i)
            // allocates it.
            pt_Count = new Int32[my_Count];
            for (i = 0; i < my_Count; i++)
                pt_Count[i] = 0;
            Point = new CPointD[my_Count][];
        }
        catch
        {
            // An allocation failure is reported as false instead of being thrown.
            return (false);
        }
        return (true);
	}

	// Getメソッド
	public Int32 GetptCnt(Int32 index)	{ return pt_Count[index]; }
    public void SetptCnt(Int32 index, Int32 cnt) { pt_Count[index] = cnt; }
	public CPointD[] GetPoint(Int32 index)	{ return Point[index]; }
	public void SetPoint(Int32 index, CPointD[] pnt)
	{
        // Copies pt_Count[index] references into the existing inner array. NewMemPoint(index) must
        // have run, and pnt must hold at least that many points.
        if (pt_Count[index] <= 0)
            return;

        for (Int32 i = 0; i < pt_Count[index]; i++)
            Point[index][i] = pnt[i];
	}

	/// <summary>
	/// 要素数の設定
	/// </summary>
	/// <param name="index">構造体の要素数</param>
	public Boolean NewMemPoint(Int32 index)
	{
		// 確保数は１以上
        if (pt_Count[index] <= 0)
            return (true);

        try
        {
            // The inner array is sized from pt_Count[index], so SetptCnt must come before this
            // call.
            Point[index] = new CPointD[pt_Count[index]];
            for (Int32 i = 0; i < pt_Count[index]; i++)
                Point[index][i] = new CPointD(0.0, 0.0);
        }
        catch
        {
            return (false);
        }
        return (true);
	}
	
	// データの読み込み
	public Boolean Read(BinaryReader r, Int32 ver)
	{
		// Layout is the list count, then for each list its point count followed by its points. Any
		// allocation failure stops reading and returns false.
		my_Count = r.ReadInt32();
		if(!NewMemPtPnt())
            return(false);
		for(Int32 i = 0; i < my_Count; i++) {
            pt_Count[i] = r.ReadInt32();
			if (!NewMemPoint(i))
                return (false);
			for(Int32 j = 0; j < pt_Count[i]; j++)
				Point[i][j].Read(r, ver);
		}
        return (true);
	}

	// データの書き込み
	public void Write(BinaryWriter w, Int32 ver)
	{
     	w.Write(my_Count);
		for(Int32 i = 0; i < my_Count; i++) {
			w.Write(pt_Count[i]);
			for(Int32 j = 0; j < pt_Count[i]; j++)
				Point[i][j].Write(w, ver);
		}
    }

}
