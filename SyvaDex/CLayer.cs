/* 線種管理構造体 */
public class CLtype
{
	public double	rl;		/* 実長 */
	public double	dl;		/* 表示長 */
	public int		lt;		/* 線種 */
	public int		lno;	/* ﾚｲﾔ */
	public string	name;	/* ﾚｲﾔ名称 */

	/// <summary>
	/// These classes only hold fields. The constructor calls Initial, which sets every number to 0
	/// and every string to empty, so name is never null unless assigned.
	/// </summary>
	public			CLtype()
	{
		Initial();
	}
	public void		Initial()
	{
		rl = 0.0;
		dl = 0.0;
		lt = 0;
		lno = 0;
		name = "";
	}
}

/* ﾚｲﾔ管理構造体 */
public class CLayer
{
	public int		lno;	/* ﾚｲﾔ */
	public int		lw;		/* 線の太さ */
	public int		clno;	/* 色 */
	public int		pno;	/* 図種 */
	public string	name;	/* ﾚｲﾔ名称 */

	public			CLayer()
	{
		Initial();
	}
	/// <summary>
	/// Initial can be called again to reset a reused instance to the same zero state.
	/// </summary>
	public void		Initial()
	{
		lno = 0;
		lw = 0;
		clno = 0;
		pno = 0;
		name = "";
	}
}

/* ﾚｲﾔ別構造体 */

/* 直線情報 */ 
public class CDline
{
	public double	xa;				/* 始点X座標値 */
	public double	ya;				/* 始点Y座標値 */
	public double	xb;				/* 終点X座標値 */
	public double	yb;				/* 終点Y座標値 */
	public int		pno;			/* ﾎﾟｲﾝﾀｰ番号 */

	public			CDline()
	{
		Initial();
	}
	public void		Initial()
	{
		xa = 0.0;
		ya = 0.0;
		xb = 0.0;
		yb = 0.0;
		pno = 0;
	}
}

/* ﾎﾟﾘﾗｲﾝ情報 */
public class CPlline
{
	public double	xa;				/* 頂点X座標値 */
	public double	ya;				/* 頂点Y座標値 */
	public int		psw;			/* ｽﾌﾟﾗｲﾝ無しﾌﾗｸﾞ */
	public int		csw;			/* 閉区間ﾌﾗｸﾞ */
	public int		pno;			/* ﾎﾟｲﾝﾀｰ番号 */

	public			CPlline()
	{
		Initial();
	}
	public void		Initial()
	{
		xa = 0.0;
		ya = 0.0;
		psw = 0;
		csw = 0;
		pno = 0;
	}
}

/* 狭小円情報 */
public class CAploff
{
	public double	xa;				/* 中心点X座標値 */
	public double	ya;				/* 中心点Y座標値 */
	public double	r;				/* 円半径 */
	public int		pk;				/* 円半径 種別 0=ﾎﾟｲﾝﾄ,1=幅 */
	public int		pno;			/* ﾎﾟｲﾝﾀｰ番号 */

	public			CAploff()
	{
		Initial();
	}
	public void		Initial()
	{
		xa = 0.0;
		ya = 0.0;
		r = 0.0;
		pk = 0;
		pno = 0;
	}
}

/* 円情報 */
public class CGcir
{
	public double	xs;				/* 始点X座標値 */
	public double	ys;				/* 始点Y座標値 */
	public double	xc;				/* 中心点X座標値 */
	public double	yc;				/* 中心点Y座標値 */
	public double	xe;				/* 終点X座標値 */
	public double	ye;				/* 終点Y座標値 */
	public int		ic;				/* 左右回転ﾌﾗｸﾞ */
	public int		pno;			/* ﾎﾟｲﾝﾀｰ番号 */

	public			CGcir()
	{
		Initial();
	}
	public void		Initial()
	{
		xs = 0.0;
		ys = 0.0;
		xc = 0.0;
		yc = 0.0;
		xe = 0.0;
		ye = 0.0;
		ic = 0;
		pno = 0;
	}
}

/* 矢印情報 */
public class CArohd
{
	public double	xa;				/* 矢先X座標値 */
	public double	ya;				/* 矢先Y座標値 */
	public double	xb;				/* 各点X座標値 */
	public double	yb;				/* 各点Y座標値 */
	public double	al;				/* 矢印長 */
	public double	aw;				/* 矢印幅 */
	public int		ic;				/* 矢印判定ﾌﾗｸﾞ */
	public int		pno;			/* ﾎﾟｲﾝﾀｰ番号 */

	public			CArohd()
	{
		Initial();
	}
	public void		Initial()
	{
		xa = 0.0;
		ya = 0.0;
		xb = 0.0;
		yb = 0.0;
		al = 0.0;
		aw = 0.0;
		ic = 0;
		pno = 0;
	}
}

/* 漢字情報 */
public class CVkanji
{
	public double	posx;			/* x負担位置(始点原点) */
	public double	posy;			/* y負担位置(始点原点) */
	public double	height;			/* 字の高さ */
	public double	width;			/* 字の横巾 */
	public double	space;			/* 字の間隔 */
	public string	moji;			/* 文字列 */
	public double	rad;			/* 回転角度 */
	public int		pno;			/* ﾎﾟｲﾝﾀｰ番号 */

	public			CVkanji()
	{
		Initial();
	}
	public void		Initial()
	{
		posx = 0.0;
		posy = 0.0;
		height = 0.0;
		width = 0.0;
		space = 0.0;
		// moji starts empty rather than null, so a fresh instance can be measured or drawn without
		// a null check.
		moji = "";
		rad= 0.0;
		pno = 0;
	}
}

/* EDITﾌｧｲﾙ－ｺﾏﾝﾄﾞ情報 */
public class CJun
{
	public int		cmdkind;		/* ｺﾏﾝﾄﾞ種別 */
	public int		cmdnum;			/* 該当するｺﾏﾝﾄﾞ情報番号 */

	public			CJun()
	{
		Initial();
	}
	public void		Initial()
	{
		cmdkind = 0;
		cmdnum = 0;
	}
}
