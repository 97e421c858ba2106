/*
 * Keeps check points as parallel arrays of positions (CPointF) and heights, with my_Count as both
 * the count and the array length. NewMemPH must run before the point data is read, because Read
 * fills each preallocated point in place. ExtMemPH grows both arrays and copies the old entries.
 * The stored form is the count followed by each point and its height.
 */
using System.IO;
using System.Drawing;

/* チェック点標高値の情報 */
public class CHCheckPoint
{
	/*====================== クラス内変数 ====================*/
	private int		my_Count;					/* チェック点総数 */

	unsafe private	CPointF[]	Point;
	/// <summary>
	/// H[i] is the height that belongs to Point[i].
	/// </summary>
	unsafe private	float[]		H;

	/*====================== クラス内配列 ====================*/
	/*====================== インスタンス ====================*/
	/*====================== 初期化 ==========================*/
	public CHCheckPoint()
	{
		Initial();
	}
	public void	Initial()
	{
		my_Count = 0;
		Point = null;
		H = null;
	}
	/*====================== チェック点数取り出し ==================*/
	public int	GetCount()
	{
		return(my_Count);
	}
	/*====================== メモリ確保 ========================*/
	public bool	NewMemPH()
	{
		int		i;

		// A count of zero or less allocates nothing and succeeds.
		if( my_Count <= 0 ) {
			return(true);
		}
		try {
			Point = new CPointF[my_Count];
			H = new float[my_Count];
			for( i=0; i<my_Count; i++ ) {
				// Each slot starts as a (0, 0) point, and Read depends on this because it calls
				// Read on the existing element.
				Point[i] = new CPointF(0.0f,0.0f);
				H[i] = 0.0f;
			}
		}
		catch {
			return(false);
		}
		return(true);
	}
	/*====================== メモリ拡張確保 =====================*/
	public	bool	ExtMemPH( int 	cnt )
	{
		int				i;
		int				oldcnt;
		unsafe{
			CPointF[]	oldPoint;
			float[]		oldH;

			oldcnt = my_Count;
			// The count is raised first; if it does not grow, the arrays are left as they are.
			my_Count += cnt;
			if( my_Count <= 0 ) {
				return(true);
			}
			if( my_Count <= oldcnt ) {
				return(true);
			}
			if( oldcnt <= 0 ) {
				if( !NewMemPH() ) {
					return(false);
				}
			}
			else {
				// The old arrays are kept across NewMemPH, which replaces both fields, and their
				// entries are copied into the first oldcnt slots.
				oldPoint = Point;
				oldH = H;
				if( !NewMemPH() ) {
					oldPoint = null;
					oldH = null;
					return(false);
				}
				for( i=0; i<oldcnt; i++ ) {
					Point[i] = oldPoint[i];
					H[i] = oldH[i];
				}
				oldPoint = null;
				oldH = null;
			}
		}
		return(true);
	}
	/*====================== 点取り出し =======================*/
	public CPointF	GetPoint( int 	index )
	{
		// Out-of-range indices return a new (0, 0) point or a height of 0, and the setters ignore
		// them.
		if( index < 0 || index >= my_Count ) {
			return(new CPointF(0.0f,0.0f));
		}
		return(Point[index]);
	}
	/*====================== 点セット =======================*/
	public void	SetPoint( int index, CPointF pnt )
	{
		if( index < 0 || index >= my_Count ) {
			return;
		}
		Point[index] = pnt;
	}
	/*====================== 標高値取り出し =================*/
	public float	GetH( int 	index )
	{
		if( index < 0 || index >= my_Count ) {
			return(0.0f);
		}
		return(H[index]);
	}
	/*====================== 標高値セット ===================*/
	public void	SetH( int index, float h )
	{
		if( index < 0 || index >= my_Count ) {
			return;
		}
		H[index] = h;
	}
	/*====================== ファイル入力 ===================*/
	public bool	Read( BinaryReader r, int ver )
	{
		my_Count = r.ReadInt32();
		// The check counts only the 4-byte height in each record, so it caps the count at the
		// remaining bytes divided by 4; 40 bytes left allow at most 10 points.
		if( r.BaseStream.CanSeek &&
			my_Count > ( r.BaseStream.Length - r.BaseStream.Position ) / sizeof(float) ) {
			my_Count = 0;
			return(false);
		}
		if( !NewMemPH() ) {
			return(false);
		}
		unsafe {
			for( int i=0; i<my_Count; i++ ) {
				Point[i].Read( r, ver );
				H[i] = r.ReadSingle();
			}
		}
		return(true);
	}
	/*====================== ファイル出力 ==========================*/
	public void		Write( BinaryWriter w, int ver )
	{
		// Mirrors Read: the count, then for each point its own serialized form followed by its
		// height.
		w.Write( my_Count );
		unsafe {
			for( int i=0; i<my_Count; i++ ) {
				Point[i].Write( w, ver );
				w.Write( H[i] );
			}
		}
	}
}
