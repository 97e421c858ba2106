/*
 * Stores check lines, each a pair of start and end point indices held in PnoSt and PnoEd, along
 * with a minimum and a maximum height. Here my_Count is both the number of lines and the length of
 * the arrays: NewMemLine sizes both arrays from it, and ExtMemLine raises it and copies the old
 * pairs. Read and Write handle the count followed by each start/end pair; MinKDH and MaxKDH are
 * not part of that layout.
 */
using System.IO;

/* チェック線標高値の情報 */
public class CHCheckLine
{
	/*====================== クラス内変数 ====================*/
	private int		my_Count;					/* チェック線総数 */
	private float	MinKDH;
	private float	MaxKDH;

	/// <summary>
	/// PnoSt and PnoEd are parallel arrays: entry i of each belongs to the same line.
	/// </summary>
	unsafe private int[]	PnoSt;
	unsafe private int[]	PnoEd;

	/*====================== クラス内配列 ====================*/
	/*====================== インスタンス ====================*/
	public CHCheckLine()
	{
		Initial();
	}
	/*====================== 初期化 ==========================*/
	public void	Initial()
	{
		my_Count = 0;
		MinKDH = 0.0f;
		MaxKDH = 0.0f;

		PnoSt = null;
		PnoEd = null;
	}
	/*====================== 線数取得 ======================*/
	public int	GetCount()
	{
		return(my_Count);
	}
	/*====================== 線数セット ====================*/
	public void	SetCount( int cnt )
	{
		my_Count = cnt;
	}
	/*====================== 最小高値取得 ==================*/
	public float	GetMinKDH()
	{
		return(MinKDH);
	}
	/*====================== 最小高値セット ================*/
	public void	SetMinKDH( float kdh )
	{
		MinKDH = kdh;
	}
	/*====================== 最大高値取得 ==================*/
	public float	GetMaxKDH()
	{
		return(MaxKDH);
	}
	/*====================== 最大高値セット ================*/
	public void	SetMaxKDH( float kdh )
	{
		MaxKDH = kdh;
	}
	/*====================== メモリ確保 ========================*/
	public bool	NewMemLine()
	{
		int		i;

		// A count of zero or less leaves both arrays as they were and still returns true.
		if( my_Count <= 0 ) {
			return(true);
		}
		try {
			PnoSt = new int[my_Count];
			PnoEd = new int[my_Count];
			for( i=0; i<my_Count; i++ ) {
				PnoSt[i] = PnoEd[i] = 0;
			}
		}
		catch {
			return(false);
		}
		return(true);
	}

	/*====================== メモリ拡張確保 =====================*/
	public bool	ExtMemLine( int 	cnt )
	{
		int		i;
		int		oldcnt;
		unsafe {
			int[]	oldPnoSt;
			int[]	oldPnoEd;

			oldcnt = my_Count;
			// my_Count is changed first; a zero or negative cnt lowers or keeps it, leaves the
			// arrays at their current size and returns true.
			my_Count += cnt;
			if( my_Count <= 0 ) {
				return(true);
			}
			if( my_Count <= oldcnt ) {
				return(true);
			}
			if( oldcnt <= 0 ) {
				if( !NewMemLine() ) {
					return(false);
				}
			}
			else {
				// The old arrays are held here because NewMemLine replaces both fields; e.g. 3
				// lines grown by 2 copy 3 pairs into arrays of 5, and the last 2 pairs stay 0.
				oldPnoSt = PnoSt;
				oldPnoEd = PnoEd;
				if( !NewMemLine() ) {
					oldPnoEd = null;
					oldPnoSt = null;
					return(false);
				}
				for( i=0; i<oldcnt; i++ ) {
					PnoSt[i] = oldPnoSt[i];
					PnoEd[i] = oldPnoEd[i];
				}
				oldPnoEd = null;
				oldPnoSt = null;
			}
		}
		return(true);
	}
	/*====================== メモリ削除 ==============*/
	public	void	DelMemLine()
	{
		PnoSt = null;
		PnoEd = null;
	}
	/*====================== Start点ポインタ取得 ==================*/
	public int	GetPnoSt( int index )
	{
		// Out-of-range indices read as 0 and setters ignore them; the bound is my_Count, not the
		// array length.
		if( index < 0 || index >= my_Count ) {
			return(0);
		}
		return(PnoSt[index]);
	}
	/*====================== Start点ポインタセット ================*/
	public void	SetPnoSt( int index, int pno )
	{
		if( index < 0 || index >= my_Count ) {
			return;
		}
		PnoSt[index] = pno;
	}
	/*====================== End点ポインタ取得 ====================*/
	public int	GetPnoEd( int index )
	{
		if( index < 0 || index >= my_Count ) {
			return(0);
		}
		return(PnoEd[index]);
	}
	/*====================== End点ポインタセット ==================*/
	public void	SetPnoEd( int index, int pno )
	{
		if( index < 0 || index >= my_Count ) {
			return;
		}
		PnoEd[index] = pno;
	}
	/*====================== ファイル入力 ===================*/
	public bool	Read( BinaryReader r, int ver )
	{
		my_Count = r.ReadInt32();
		// On a seekable stream the count is capped at the remaining bytes divided by 8, the size
		// of one Int32 pair; 80 bytes left allow at most 10 lines. Non-seekable streams are not
		// checked.
		if( r.BaseStream.CanSeek &&
			my_Count > ( r.BaseStream.Length - r.BaseStream.Position ) / ( 2 * sizeof(int) ) ) {
			my_Count = 0;
			return(false);
		}
		if( !NewMemLine() ) {
			return(false);
		}
		unsafe {
			for( int i=0; i<my_Count; i++ ) {
				PnoSt[i] = r.ReadInt32();
				PnoEd[i] = r.ReadInt32();
			}
		}
		return(true);
	}
	/*====================== ファイル出力 ==========================*/
	public void		Write( BinaryWriter w, int ver )
	{
		// Same layout as Read: the count, then start and end as Int32 values for each line.
		w.Write( my_Count );
		unsafe {
			for( int i=0; i<my_Count; i++ ) {
				w.Write( PnoSt[i] );
				w.Write( PnoEd[i] );
			}
		}
	}
}
