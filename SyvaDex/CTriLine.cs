/*
 * Holds a counted array of start/end index pairs (CTriLineZokusei), with my_Count as both the
 * count and the array length. CTriLine allocates the array, checks every index against my_Count,
 * and writes or reads the count followed by each pair as two Int32 values.
 */
using System.IO;

/* TOPO線の謎構造体 */
public struct CTriLineZokusei
{
	/// <summary>
	/// PointSt and PointEd are read and written in this order.
	/// </summary>
	public int	PointSt;			/* START点 */
	public int	PointEd;			/* END点 */

	public CTriLineZokusei( int st, int ed )
	{
		PointSt = st;
		PointEd = ed;
	}
	/*====================== ファイル入力 ===================*/
	public void	Read( BinaryReader r, int ver )
	{
		PointSt = r.ReadInt32();
		PointEd = r.ReadInt32();
	}
	/*====================== ファイル出力 ==========================*/
	public void		Write( BinaryWriter w, int ver )
	{
		w.Write( PointSt );
		w.Write( PointEd );
	}
}

/* TOPO線の謎構造体ｸﾗｽ */
public class CTriLine
{
	/*====================== クラス内変数 ====================*/
	private int		my_Count;					/* TOPO線数 */
	/// <summary>
	/// An array of structs: each pair is stored by value inside the array, not as a separate
	/// object.
	/// </summary>
	private CTriLineZokusei[]	TriLine;		/* TOPO線の謎各構造体 */

	/*====================== クラス内配列 ====================*/
	/*====================== インスタンス ====================*/
	public CTriLine()
	{
		Initial();
	}
	/*====================== 初期化 =====================*/
	public void	Initial()
	{
		my_Count = 0;
		TriLine = null;
	}
	/*====================== TOPO線数取り出し ====================*/
	public int	GetmyCount()
	{
		return(my_Count);
	}
	/*====================== TOPO線数セット ======================*/
	public void	SetmyCount( int cnt )
	{
		my_Count = cnt;
	}
	/*====================== メモリ確保 ========================*/
	public bool	NewMemTriLine()
	{
		if( my_Count <= 0 ) {
			return(true);
		}
		try {
			// Elements start as default structs with both indices set to 0.
			TriLine = new CTriLineZokusei[my_Count];
		}
		catch {
			return(false);
		}
		return(true);
	}
	/*====================== メモリ削除 ======================*/
	public	void	DelMemTriLine()
	{
		TriLine = null;
	}
	/*====================== TriLine構造体取り出し ====================*/
	public CTriLineZokusei	GetTriLine( int 	index )
	{
		if( index < 0 || index >= my_Count ) {
			// Out-of-range reads return a (0, 0) pair; an in-range read returns a copy of the
			// struct, so changing the result has no effect until SetTriLine stores it.
			return(new CTriLineZokusei(0,0));
		}
		return(TriLine[index]);
	}
	/*====================== TriLine構造体セット ======================*/
	public void	SetTriLine( int 	index, CTriLineZokusei	cald )
	{
		if( index < 0 || index >= my_Count ) {
			return;
		}
		TriLine[index] = cald;
	}
	/*====================== ファイル入力 ===================*/
	public bool	Read( BinaryReader r, int ver )
	{
		my_Count = r.ReadInt32();
		// Each record is exactly two Int32 values, so on a seekable stream the count may not
		// exceed the remaining bytes divided by 8.
		if( r.BaseStream.CanSeek &&
			my_Count > ( r.BaseStream.Length - r.BaseStream.Position ) / ( 2 * sizeof(int) ) ) {
			my_Count = 0;
			return(false);
		}
		if( !NewMemTriLine() ) {
			return(false);
		}
		unsafe {
			for( int i=0; i<my_Count; i++ ) {
				// Calling Read on the array element itself updates the stored struct in place.
				TriLine[i].Read( r, ver );
			}
		}
		return(true);
	}
	/*====================== ファイル出力 ==========================*/
	public void		Write( BinaryWriter w, int ver )
	{
		w.Write( my_Count );
		unsafe {
			for( int i=0; i<my_Count; i++ ) {
				TriLine[i].Write( w, ver );
			}
		}
	}
}
