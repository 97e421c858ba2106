/*
 * Holds the settings records that are saved to and loaded from a binary project stream, plus the
 * view transform and the survey-point attribute record. Each record's Read takes the file version
 * and advances past retired fields. Fields that an older version lacks keep whatever value they
 * already had, so Initial (or a constructor that calls it) should run before Read. Every Write
 * emits one fixed, newest layout and ignores ver, so Read of the newest version must match Write
 * field by field. GlobalObjects supplies the shared array length MAX_CALAREA, the window size
 * WindArea and the coordinate routine dcal_cvt.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

#region 地形計算
// 構造体
public struct CPointD{
	public double	x;
	public double	y;
	public CPointD(double xx, double yy){ x = xx; y = yy; }
	/// <summary>
	/// Reads two 8-byte doubles, x then y; ver is unused, so the point takes 16 bytes in every file
	/// version and must stay in step with Write.
	/// </summary>
	public void Read(BinaryReader r, int ver){
		x = r.ReadDouble();
		y = r.ReadDouble();
	}
	public void Write(BinaryWriter w, int ver){
		w.Write(x);
		w.Write(y);
	}
}
public struct CPointF{
	public float	x;
	public float	y;
	public CPointF(float xx, float yy){ x = xx; y = yy; }
	/// <summary>
	/// Same pattern as CPointD but with 4-byte floats, so each point takes 8 bytes of the stream in
	/// every version.
	/// </summary>
	public void Read(BinaryReader r, int ver){
		x = r.ReadSingle();
		y = r.ReadSingle();
	}
	public void Write(BinaryWriter w, int ver){
		w.Write(x);
		w.Write(y);
	}
}
#endregion

#region 「設定カラム」クラス(ShowSetif)
/// <summary>
/// The constructor only allocates Hansya; the other fields stay at their type defaults until
/// Initial or Read assigns them.
/// </summary>
public class CTik_Inf{
	public int	MouseGosa;
	public double	JihokuDeg;
	public double	TikAngle;
	public double[] Hansya;	// Ver9以降
	public double	MojSize;
	public bool		KijyunCopy;
	public double	SLevel;	// Ver11以降

	public CTik_Inf(){
		Hansya = new double[10];
	}
	public void Initial(){
		MouseGosa = 5;
		JihokuDeg = 0.0;
		TikAngle = 0.0;
		// Gives Hansya the defaults 0.0, 0.1, ... 0.9 (for example i = 3 gives 0.3).
		for(int i=0;i<10;i++){
			Hansya[i] = i * 0.1;
		}
		MojSize = 4.0;
		KijyunCopy = false;
		SLevel = 0.0;
	}
	/// <summary>
	/// For version 11 and later the field order here is exactly the order Write produces; older
	/// versions are handled by the guards below.
	/// </summary>
	public void Read(BinaryReader r, int ver){
		MouseGosa = r.ReadInt32();
		// Files before version 9 carry one double, 17 ints, 17 doubles and one int that are read
		// and discarded only to move the stream to JihokuDeg.
		if(ver < 9){
			r.ReadDouble();				// 削除
			for(int i=0;i<17;i++){
				r.ReadInt32();			// 削除
			}
			for(int i=0;i<17;i++){
				r.ReadDouble();			// 削除
			}
			r.ReadInt32();				// 削除
		}
		JihokuDeg = r.ReadDouble();
		// Version 5 and earlier have no TikAngle, so it keeps its current value.
		if(ver > 5){
			TikAngle = r.ReadDouble();
		}
		// Before version 9, Hansya and MojSize are absent and keep their current values.
		if(ver >= 9){
			for(int i=0;i<10;i++){
				Hansya[i] = r.ReadDouble();
			}
			MojSize = r.ReadDouble();
		}

		if(ver >= 11){
			SLevel = r.ReadDouble();
		} else {
			// Older files get 99.0 here rather than the 0.0 that Initial sets.
			SLevel = 99.0;
		}
	}
	// ファイル保存
	public void Write(BinaryWriter w, int ver){
		// Always writes the version-11-and-later layout whatever ver is; KijyunCopy is neither
		// written here nor read above.
		w.Write(MouseGosa);
		w.Write(JihokuDeg);
		w.Write(TikAngle);
		for(int i=0;i<10;i++){
			w.Write(Hansya[i]);
		}
		w.Write(MojSize);
		w.Write(SLevel);
	}
}
#endregion
#region 「地震動計算条件」クラス(ShowSetif)
/// <summary>
/// The constructor allocates the MAX_CALAREA-long arrays before Initial fills them, so a fresh
/// instance already holds defaults for any field an old file lacks.
/// </summary>
public class CEne_Inf{
	// 【必要な諸元】
	public int		MSw;					// M規模判定
	public int		M16;					// 津波M方式
	public double	MA;						// 津波M
	public double	WLevel;					// 対象波高(Ver16以降)
	public double	H0;						// 津波波高(m)
	public double	T0;						// 津波波長(km)
	public int		NDir;					// 検討方位数
	public double	SMax;					// 探索距離
	public double	RDeg;					// 第1象現開き
	public double	LDeg;					// 第3象現開き
	/// <summary>
	/// With the default of 7, the comment's rule gives 2^7 * 3 = 384 divisions.
	/// </summary>
	public int		Mq;						// 計算地点_分割数q 計算地点は 2^q * 3 で分割される
	public int		BreakerFlag;			// 砕波計算方法

	// 【必要な諸元】
	public int		IKSF;					//砕波指標選択= 1:Iwagaki式、2:Survey式
	/// <summary>
	/// Stored as text and written with BinaryWriter's length-prefixed string format.
	/// </summary>
	public string	DissipateRate;			//エネルギー逸散率

	// 【必要な解析条件番号】
	public int		m_BetaCalFlag;			// 流向条件
	public int		AngleFlag;				// Ver9以降

	// 【計算種類設定】
	public int		CalSw;					// 計算種類
	public int		DiffractFlag;			// 回折計算をするかしないか
	public int		ReflectFlag;			// 反射計算をするかしないか
	public int		LAFlag;					// 津波条件1:溯上計算有り2:波源域計算有り3:両計算(平面2次元解析)
											// 津波条件4:溯上計算有り5:波源域計算有り6:両計算(平面1次元解析)

	public double	HSlp;					// 設定勾配(ver18以前はint型だった)

	// 【図面設定】
	public bool		m_bWLine;		//W*L線の表示 ←波高線から改名
	public bool		m_bLALine;		//LA線の表示
	public bool		m_bCross;		//津波来襲方向線の表示
	public bool		Dsp_Hansya;		//反射域の表示／Ｔ
	public bool		Dsp_Touka;		//透過域の表示／Ｔ
	public bool		Dsp_LAng;		//直線遡上設定の表示／Ｔ

	public bool		m_bLand;		//陸部を描くか
	public bool		m_bSam;			//津波走行時間のサンプル表示

//-----------------------------------------------------
	public int		CurZmnNo;					// 現在図面番号
	public int		ZumenTitle;					// 図面タイトルの有無
	public double	ZumenAngle;					// 図面回転角度
	public int		ScaleFlag;						// 現状なのか縮尺計算なのか
	public int		CalASw;						// 規模別計算線
	public int		CalMSw;						// 単位津波高
	public int		LandSw;						// 陸上の等高線
	public int		LandColor;					// 陸部の色
	public int		FlagKDH;					// 波高区間色分け
	/// <summary>
	/// Declared short, so it takes 2 bytes in the stream; changing its type would shift every later
	/// field.
	/// </summary>
	public short	KDH_Dsp0;					// 0線表示有無
	public double	KDH_DspH;					// 0線の波高
	public int		FlagDC;						// ゼロ線を出すか
	public int		DigKind;					// 色分け色彩	数値（-1）：グレート表示
	public int		ColorMap;					// 等高線塗分け色彩
	public int		ContaPen;					// 等高線ペン
	public int		FlagVec;						// 流速を出すか
	public int		VecPos;						// 流速の位置	0：反射域外／1：反射域中心／2…反射域の陸側
	public int		VecAHSize;					// 流速单位ﾍﾞｸﾄﾙ長
	public int		FlagBH;						// 沖波波高を出すか
	public int		BHMark;						// 沖波波高表示の丸囲み
	public int		FlagMH;						// 最大波高値を出すか
	public int		FlagDH;						// 水深値を出すか
	public int		FlagCH;						// 陸上高値を出すか
	public int		HDecimal;					// 最大波高値の小数点以下桁数
	public bool[]	H_Switch;					// M*A-WL区間方向線
	/// <summary>
	/// Both H_ arrays are MAX_CALAREA long, and the stream stores all switches before all points,
	/// so MAX_CALAREA is part of the file layout.
	/// </summary>
	public CPointF[]	H_KijyunP;				// M*A-WL区間方向線		指定位置
	public double	H_Pitch_T;					// M*A-WL区間描画ピッチ
	public double	H_Pitch_Y;					// M*A-WL区間描画ピッチ

	public CEne_Inf(){
		H_Switch = new bool[GlobalObjects.MAX_CALAREA];
		H_KijyunP = new CPointF[GlobalObjects.MAX_CALAREA];
		Initial();
	}

	public void Initial(){
		MSw = 0;
		M16 = 0;
		MA = 0.0;
		WLevel = 0.0;
		H0 = 0.0;
		T0 = 0.0;
		NDir = 45;
		SMax = 10.0;
		RDeg = 90.0;
		LDeg = 90.0;
		Mq = 7;
		BreakerFlag = 0;
		IKSF = 0;
		DissipateRate = "0.01";

		m_BetaCalFlag = 0;
		AngleFlag = 0;

		CalSw = 0;
		DiffractFlag = 0;
		ReflectFlag = 0;
		LAFlag = 1;

		HSlp = 0.0;

		m_bWLine = true;		//穴あき： W*L線の表示 ←波高線から改名
		m_bLALine = false;		//穴あき： LA線の表示
		m_bCross = false;		//津波来襲方向線の表示
		Dsp_Hansya = false;		//反射域の表示／Ｔ
		Dsp_Touka = false;		//透過域の表示／Ｔ
		Dsp_LAng = false;		//直線遡上設定の表示／Ｔ

		m_bLand = true;
		m_bSam = true;
		CurZmnNo = 0;			//現在図面番号
		ZumenTitle = 6;
		ZumenAngle = 0.0;
		ScaleFlag = 0;
		CalASw = 0;
		CalMSw = 0;
		LandSw = 0;
		LandColor = 2;
		FlagKDH = 0;				//波高区間色分け
		KDH_Dsp0 = 1;				//0線をするかしないか
		KDH_DspH = 0.0;				//0線の波高
		FlagDC = 0;					//ゼロ線をするかしないか
		DigKind = 0;
		ColorMap = 0;
		ContaPen = 0;
		FlagVec = 0;				//流速を出すか
		VecPos = 0;					//流速の位置
		VecAHSize = 0;				//流速单位ﾍﾞｸﾄﾙ長
		FlagBH = 0;					// 沖波波高を出すか
		BHMark = 0;					// 沖波波高表示
		FlagMH = 0;					// 最大波高値を出すか
		FlagDH = 0;					// 水深値を出すか
		FlagCH = 0;					// 陸上高値を出すか
		HDecimal = 2;
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			H_Switch[i] = false;
		}
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			H_KijyunP[i] = new CPointF((float)9.9999e+7, (float)9.9999e+7);
		}
		// Both pitches start at -1, the same starting value CZmn_Inf gives its pitch pairs.
		H_Pitch_T = H_Pitch_Y = -1;
	}
	/// <summary>
	/// Fields are read in Write's order; version guards skip those a given file lacks, leaving them
	/// at their prior values.
	/// </summary>
	public void Read(BinaryReader r, int ver){
		MSw = r.ReadInt32();
		M16 = r.ReadInt32();
		MA = r.ReadDouble();
		WLevel = r.ReadDouble();
		H0 = r.ReadDouble();
		T0 = r.ReadDouble();
		NDir = r.ReadInt32();
		SMax = r.ReadDouble();
		RDeg = r.ReadDouble();
		LDeg = r.ReadDouble();
		Mq = r.ReadInt32();
		BreakerFlag = r.ReadInt32();
		// IKSF and DissipateRate exist only from version 15; older files keep the current values.
		if(ver >= 15){
			IKSF = r.ReadInt32();
			DissipateRate = r.ReadString();
		}
		m_BetaCalFlag = r.ReadInt32();
		// Before version 10 AngleFlag is forced to 0 instead of keeping its prior value.
		if(ver > 9){
			AngleFlag = r.ReadInt32();
		} else {
			AngleFlag = 0;
		}

		CalSw = r.ReadInt32();
		// Every field from DiffractFlag through H_Pitch_Y exists only from version 13, so files
		// before that leave all of them unchanged.
		if(ver >= 13){
			DiffractFlag = r.ReadInt32();
			ReflectFlag = r.ReadInt32();
			LAFlag = r.ReadInt32();
			if(ver >= 17){
				// HSlp is read only from version 17; earlier files keep the current value.
				HSlp = r.ReadDouble();
			}

			m_bWLine = r.ReadBoolean();
			m_bLALine = r.ReadBoolean();
			m_bCross = r.ReadBoolean();
			Dsp_Hansya = r.ReadBoolean();	//反射域の表示／Ｔ
			Dsp_Touka = r.ReadBoolean();	//透過域の表示／Ｔ
			Dsp_LAng = r.ReadBoolean();	//直線遡上設定の表示／Ｔ

			m_bLand = r.ReadBoolean();
			m_bSam = r.ReadBoolean();
			CurZmnNo = r.ReadInt32();
			ZumenTitle = r.ReadInt32();
			// Reverses the offset Write adds; for example a stored 57 becomes 7 in version 15 or
			// later and 8 in older files, while values below 57 are kept as stored.
			if(ZumenTitle >= 57){
				if(ver >= 15){
					ZumenTitle -= 50;
				} else {
					ZumenTitle -= 49;
				}
			}

			ScaleFlag = r.ReadInt32();
			CalASw = r.ReadInt32();
			CalMSw = r.ReadInt32();
			LandSw = r.ReadInt32();
			LandColor = r.ReadInt32();
			
			FlagKDH = r.ReadInt32();					//波高区間色分け
			KDH_Dsp0 = r.ReadInt16();					//0線をするかしないか
			KDH_DspH = r.ReadDouble();				//0線の波高
			FlagDC = r.ReadInt32();						//ゼロ線をするかしないか
			DigKind = r.ReadInt32();	
			ColorMap = r.ReadInt32();						//等高線塗分け色彩　数値（-1）：グレート表示
			ContaPen = r.ReadInt32();					//等高線ペン
			FlagVec = r.ReadInt32();						//流速を出すか
			VecPos = r.ReadInt32();						//流速の位置	0：反射域外
																		//1：反射域中心
																		//2…反射域の陸側
			VecAHSize = r.ReadInt32();					//流速单位ﾍﾞｸﾄﾙ長

			if(ver >= 15){
				// FlagBH is read only from version 15; earlier files keep the current value.
				FlagBH = r.ReadInt32();					// 沖波波高を出すか
			}
			if(ver >= 18){
				// BHMark is present only from version 18 and is reset to 0 for earlier files.
				BHMark = r.ReadInt32();					// 沖波波高丸囲み表示
			} else {
				BHMark = 0;
			}
			FlagMH = r.ReadInt32();					// 最大波高値を出すか
			FlagDH = r.ReadInt32();					// 水深値を出すか
			if(ver >= 15){
				FlagCH = r.ReadInt32();					// 陸上高値を出すか
			}
			HDecimal = r.ReadInt32();

			for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
				H_Switch[j] = r.ReadBoolean();
			}
			for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
				// Calling Read on an array element updates the stored struct in place, because
				// array elements are variables rather than copies.
				H_KijyunP[j].Read(r, ver);
			}
			H_Pitch_T = r.ReadDouble();
			H_Pitch_Y = r.ReadDouble();
		}
	}

	// ファイル保存
	public void Write(BinaryWriter w, int ver){
		// Writes every field regardless of ver, in the same order Read uses for version 18 and
		// later.
		w.Write(MSw);
		w.Write(M16);
		w.Write(MA);
		w.Write(WLevel);
		w.Write(H0);
		w.Write(T0);
		w.Write(NDir);
		w.Write(SMax);
		w.Write(RDeg);
		w.Write(LDeg);
		w.Write(Mq);
		w.Write(BreakerFlag);
		w.Write(IKSF);
		w.Write(DissipateRate);
		w.Write(m_BetaCalFlag);
		w.Write(AngleFlag);
		w.Write(CalSw);
		w.Write(DiffractFlag);
		w.Write(ReflectFlag);
		w.Write(LAFlag);
		w.Write(HSlp);
		w.Write(m_bWLine);
		w.Write(m_bLALine);
		w.Write(m_bCross);
		w.Write(Dsp_Hansya);
		w.Write(Dsp_Touka);
		w.Write(Dsp_LAng);
		w.Write(m_bLand);
		w.Write(m_bSam);
		w.Write(CurZmnNo);
		// Titles at or above TITLE_INICNT are stored with 50 added; Read subtracts it again for
		// values of 57 and above.
		int title = ZumenTitle;
		if(title >= GlobalObjects.TITLE_INICNT){
			title += 50;
		}
		w.Write(title);
		w.Write(ScaleFlag);
		w.Write(CalASw);
		w.Write(CalMSw);
		w.Write(LandSw);
		w.Write(LandColor);
		w.Write(FlagKDH);		//波高区間色分け
		w.Write(KDH_Dsp0);		//0線をするかしないか
		w.Write(KDH_DspH);	//0線の波高
		w.Write(FlagDC);		//ゼロ線をするかしないか
		w.Write(DigKind);
		w.Write(ColorMap);			//等高線塗分け色彩　数値（-1）：グレート表示
		w.Write(ContaPen);		//等高線ペン
		w.Write(FlagVec);			//流速を出すか
		w.Write(VecPos);			//流速の位置	0：反射域外
												//1：反射域中心
												//2…反射域の陸側
		w.Write(VecAHSize);		//流速单位ﾍﾞｸﾄﾙ長
		w.Write(FlagBH);			// 沖波波高を出すか
		w.Write(BHMark);			// 沖波波高丸囲み表示
		w.Write(FlagMH);			// 最大波高値を出すか
		w.Write(FlagDH);			// 水深値を出すか
		w.Write(FlagCH);			// 陸上高値を出すか
		w.Write(HDecimal);

		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			w.Write(H_Switch[j]);
		}
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			H_KijyunP[j].Write(w, ver);
		}
		w.Write(H_Pitch_T);
		w.Write(H_Pitch_Y);
	}
}
#endregion
#region 「図面ファイル」クラス(ShowSetif)
/// <summary>
/// Drawing-sheet settings. The constructor allocates the five switch/point array pairs and the
/// VecSize, V_Z1 and V_Z2 arrays, then calls Initial.
/// </summary>
public class CZmn_Inf{
	// 【必要な諸元】
	public string	Bikou;				// ヘッダ備考
	public int		FormSize;			//0:A2,1:A3,2:A4,,3:201x160
	public int		FormDir;				//0:横
	public int		MarginTop;			//図面上余白
	public int		MarginBottom;			//図面下余白
	public int		MarginRight;			//図面右余白
	public int		MarginLeft;			//図面左余白
	public int		ZumenHight;			//図面縦サイズ
	public int		ZumenWidth;			//図面横サイズ
	public double	ZumenX;				//図面中心X座標
	public double	ZumenY;				//図面中心Y座標
	public int		ZumenScale;			//縮尺
	public int		FileNameFlag;			//計画ファイル名を円内に出すか(0:出さない／1：出す／2：枠外に出す)
	public int		DepSw;				// 暫定の海岸線
	public double	DepSh;
	public double	DepPit;
	public int		DphSw;				//水深範囲色分け
	public double	DphSize;			//水深図サイズ
	public double	CntSize;				//等高線数値サイズ
	public double	DigSize;				//色分け数値サイズ
	public double	DgdSize;			//グレード表示数値サイズ
	/// <summary>
	/// Two entries, defaulting to 0.0 and 10.0, read and written in index order.
	/// </summary>
	public double[]	VecSize;			//流速サイズ
	public int		SanSSw;				//津波走行時間サンプル作図

	public CPointD	JihokuPos;			// 北位置
	public CPointD	NPos;					// 図面_北位置
	public bool[]		D_Switch;					// 水深範囲表示区間
	public CPointF[]	D_KijyunP;				// 水深範囲表示区間方向線		指定位置
	public double	D_Pitch_T;					// 水深範囲表示区間方向線		描画ピッチ
	public double	D_Pitch_Y;					// 水深範囲表示区間方向線		描画ピッチ
	public bool[]		K_Switch;					// 等高線表示区間
	public CPointF[]	K_KijyunP;				// 等高線表示区間方向線		指定位置
	public double	K_Pitch_T;					// 等高線表示区間方向線		描画ピッチ
	public double	K_Pitch_Y;					// 等高線表示区間方向線		描画ピッチ
	public bool[]		N_Switch;					// 色分け表示区間
	public CPointF[]	N_KijyunP;				// 色分け表示区間方向線		指定位置
	public double	N_Pitch_T;					// 色分け表示区間方向線		描画ピッチ
	public double	N_Pitch_Y;					// 色分け表示区間方向線		描画ピッチ
	public bool[]		V_Switch;					// 流速ﾍﾞｸﾄﾙ方向線
	public CPointF[]	V_KijyunP;				// 流速ﾍﾞｸﾄﾙ方向線		指定位置
	public double	V_Pitch_T;					// 流速ﾍﾞｸﾄﾙ方向線		描画ピッチ
	public double	V_Pitch_Y;					// 流速ﾍﾞｸﾄﾙ方向線		描画ピッチ
	/// <summary>
	/// V_Z1 and V_Z2 hold four values each and are interleaved in the stream as Z1[0], Z2[0],
	/// Z1[1], Z2[1] and so on.
	/// </summary>
	public double[]	V_Z1;					// 反射率範囲
	public double[]	V_Z2;					// 反射率範囲
	public bool[]		B_Switch;					// 沖波波高方向線
	public CPointF[]	B_KijyunP;				// 沖波波高方向線		指定位置
	public double	B_Pitch_T;					// 沖波波高方向線		描画ピッチ
	public double	B_Pitch_Y;					// 沖波波高方向線		描画ピッチ

	/// <summary>
	/// Every array must exist before Initial runs, because Initial writes into all of them.
	/// </summary>
	public CZmn_Inf(){
		VecSize = new double[2];
		D_Switch = new bool[GlobalObjects.MAX_CALAREA];
		K_Switch = new bool[GlobalObjects.MAX_CALAREA];
		N_Switch = new bool[GlobalObjects.MAX_CALAREA];
		V_Switch = new bool[GlobalObjects.MAX_CALAREA];
		B_Switch = new bool[GlobalObjects.MAX_CALAREA];
		D_KijyunP = new CPointF[GlobalObjects.MAX_CALAREA];
		K_KijyunP = new CPointF[GlobalObjects.MAX_CALAREA];
		N_KijyunP = new CPointF[GlobalObjects.MAX_CALAREA];
		V_KijyunP = new CPointF[GlobalObjects.MAX_CALAREA];
		B_KijyunP = new CPointF[GlobalObjects.MAX_CALAREA];
		V_Z1 = new double[4];
		V_Z2 = new double[4];
		Initial();
	}
	// 静的データ確保&初期化
	public void Initial(){
		Bikou = "";				// ヘッダ備考
		// Default sheet is 400 by 267 with 10-unit margins on every side and a scale of 50000.
		FormSize = 3;
		FormDir = 0;			//0:横
		MarginTop = MarginBottom = MarginRight = MarginLeft = 10;			//図面余白
		ZumenHight = 267;		//図面サイズ
		ZumenWidth = 400;		//図面サイズ
		ZumenX = ZumenY = 0.0;	//図面中心
		ZumenScale = 50000;
		FileNameFlag = 1;		//計画ファイル名を円内に出すか(0:出さない／1：出す／2：枠外に出す)
		DepSw = 1;
		DepSh = 0.0;
		DepPit = 0.0;
		DphSw = 1;
		DphSize = 2.0;
		CntSize = 2.5;
		DigSize = 2.5;
		DgdSize = 2.5;
		VecSize[0] = 0.0;
		VecSize[1] = 10.0;
		SanSSw = 0;
		JihokuPos = new CPointD(9.9999999999e+7, 9.9999999999e+7);	// 北位置
		NPos = new CPointD(9.9999999999e+7, 9.9999999999e+7);	// 図面_北位置
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			D_Switch[i] = K_Switch[i] = N_Switch[i] = V_Switch[i] = B_Switch[i] = false;	// 各地点の表示スイッチ
		}
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			D_KijyunP[i] = new CPointF((float)9.9999e+7, (float)9.9999e+7);
			K_KijyunP[i] = new CPointF((float)9.9999e+7, (float)9.9999e+7);
			N_KijyunP[i] = new CPointF((float)9.9999e+7, (float)9.9999e+7);
			V_KijyunP[i] = new CPointF((float)9.9999e+7, (float)9.9999e+7);
			B_KijyunP[i] = new CPointF((float)9.9999e+7, (float)9.9999e+7);
		}
		D_Pitch_T = D_Pitch_Y = -1;
		K_Pitch_T = K_Pitch_Y = -1;
		N_Pitch_T = N_Pitch_Y = -1;
		V_Pitch_T = V_Pitch_Y = -1;
		B_Pitch_T = B_Pitch_Y = -1;
		for(int i=0;i<4;i++){
			V_Z1[i] = V_Z2[i] = 0.0;
		}
	}
	/// <summary>
	/// The D, K, N, V and B groups each follow the same pattern: MAX_CALAREA switches, then
	/// MAX_CALAREA points, then the T and Y pitches.
	/// </summary>
	public void Read(BinaryReader r, int ver){
		Bikou = r.ReadString();				// ヘッダ備考
		FormSize = r.ReadInt32();
		FormDir = r.ReadInt32();			//0:横
		MarginTop = r.ReadInt32();			//図面上余白
		MarginBottom = r.ReadInt32();			//図面下余白
		MarginRight = r.ReadInt32();			//図面右余白
		MarginLeft = r.ReadInt32();			//図面左余白
		ZumenHight = r.ReadInt32();			//図面縦サイズ
		ZumenWidth = r.ReadInt32();			//図面横サイズ
		ZumenX = r.ReadDouble();				//図面中心X座標
		ZumenY = r.ReadDouble();				//図面中心Y座標
		ZumenScale = r.ReadInt32();			//縮尺
		FileNameFlag = r.ReadInt32();			//計画ファイル名を円内に出すか(0:出さない／1：出す／2：枠外に出す)
		DepSw = r.ReadInt32();	// 暫定の海岸線
		DepSh = r.ReadDouble();
		DepPit = r.ReadDouble();
		DphSw = r.ReadInt32();				//水深範囲色分け
		DphSize = r.ReadDouble();			//水深図サイズ
		CntSize = r.ReadDouble();				//等高線数値サイズ
		DigSize = r.ReadDouble();				//色分け数値サイズ
		DgdSize = r.ReadDouble();			//グレード表示数値サイズ
		VecSize[0] = r.ReadDouble();			//流速サイズ
		VecSize[1] = r.ReadDouble();			//流速サイズ
		if(ver >= 14){
			// SanSSw appears only from version 14; earlier files keep the current value.
			SanSSw = r.ReadInt32();				//津波走行時間作図
		}
		// Read on a struct field updates the field itself, so no reassignment is needed.
		JihokuPos.Read(r, ver);		// 北位置
		NPos.Read(r, ver);	// 図面_北位置
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			D_Switch[i] = r.ReadBoolean();	// 各地点の表示スイッチ
		}
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			D_KijyunP[i].Read(r, ver);
		}
		D_Pitch_T = r.ReadDouble();
		D_Pitch_Y = r.ReadDouble();
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			K_Switch[i] = r.ReadBoolean();	// 各地点の表示スイッチ
		}
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			K_KijyunP[i].Read(r, ver);
		}
		K_Pitch_T = r.ReadDouble();
		K_Pitch_Y = r.ReadDouble();
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			N_Switch[i] = r.ReadBoolean();	// 各地点の表示スイッチ
		}
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			N_KijyunP[i].Read(r, ver);
		}
		N_Pitch_T = r.ReadDouble();
		N_Pitch_Y = r.ReadDouble();
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			V_Switch[i] = r.ReadBoolean();	// 各地点の表示スイッチ
		}
		for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
			V_KijyunP[i].Read(r, ver);
		}
		V_Pitch_T = r.ReadDouble();
		V_Pitch_Y = r.ReadDouble();
		for(int i=0;i<4;i++){
			V_Z1[i] = r.ReadDouble();
			V_Z2[i] = r.ReadDouble();
		}
		// The B group exists only from version 16; older files leave it at its current values.
		if(ver >= 16){
			for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
				B_Switch[i] = r.ReadBoolean();	// 各地点の表示スイッチ
			}
			for(int i=0;i<GlobalObjects.MAX_CALAREA;i++){
				B_KijyunP[i].Read(r, ver);
			}
			B_Pitch_T = r.ReadDouble();
			B_Pitch_Y = r.ReadDouble();
		}
	}
	// ファイル保存
	public void Write(BinaryWriter w, int ver){
		w.Write(Bikou);				// ヘッダ備考
		w.Write(FormSize);
		w.Write(FormDir);			//0:横
		w.Write(MarginTop);			//図面上余白
		w.Write(MarginBottom);			//図面下余白
		w.Write(MarginRight);			//図面右余白
		w.Write(MarginLeft);			//図面左余白
		w.Write(ZumenHight);		//図面縦サイズ
		w.Write(ZumenWidth);		//図面横サイズ
		w.Write(ZumenX);				//図面中心X座標
		w.Write(ZumenY);				//図面中心Y座標
		w.Write(ZumenScale);		//縮尺
		w.Write(FileNameFlag);		//計画ファイル名を円内に出すか(0:出さない／1：出す／2：枠外に出す)
		w.Write(DepSw);		// 暫定の海岸線
		w.Write(DepSh);
		w.Write(DepPit);
		w.Write(DphSw);			//水深範囲色分け
		w.Write(DphSize);		//水深図サイズ
		w.Write(CntSize);		//等高線数値サイズ
		w.Write(DigSize);		//色分け数値サイズ
		w.Write(DgdSize);		//グレード表示数値サイズ
		w.Write(VecSize[0]);	//流速サイズ
		w.Write(VecSize[1]);	//流速サイズ
		// SanSSw and the whole B group are always written, so the output is always the
		// version-16-and-later layout.
		w.Write(SanSSw);		//津波走行時間作図
		JihokuPos.Write(w, ver);
		NPos.Write(w, ver);

		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			w.Write(D_Switch[j]);	// 各地点の表示スイッチ
		}
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			D_KijyunP[j].Write(w, ver);
		}
		w.Write(D_Pitch_T);
		w.Write(D_Pitch_Y);
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			w.Write(K_Switch[j]);	// 各地点の表示スイッチ
		}
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			K_KijyunP[j].Write(w, ver);
		}
		w.Write(K_Pitch_T);
		w.Write(K_Pitch_Y);
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			w.Write(N_Switch[j]);	// 各地点の表示スイッチ
		}
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			N_KijyunP[j].Write(w, ver);
		}
		w.Write(N_Pitch_T);
		w.Write(N_Pitch_Y);
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			w.Write(V_Switch[j]);	// 各地点の表示スイッチ
		}
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			V_KijyunP[j].Write(w, ver);
		}
		w.Write(V_Pitch_T);
		w.Write(V_Pitch_Y);
		for(int i=0;i<4;i++){
			w.Write(V_Z1[i]);
			w.Write(V_Z2[i]);
		}
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			w.Write(B_Switch[j]);	// 各地点の表示スイッチ
		}
		for(int j=0;j<GlobalObjects.MAX_CALAREA;j++){
			B_KijyunP[j].Write(w, ver);
		}
		w.Write(B_Pitch_T);
		w.Write(B_Pitch_Y);
	}
}
#endregion

#region カレント画面
/// <summary>
/// Converts between coordinates in the view (K) and screen pixels (G) using a centre pair on each
/// side, a rotation and a scale. The cached cosines and sines must stay in step with Angle, so
/// callers change the angle only through SetAngle.
/// </summary>
public class CGamen{
	private double Zx;	// 画面中心K座標
	private double Zy;	// 画面中心K座標
	private int Gx;		// 画面中心G座標
	private int Gy;		// 画面中心G座標
	private double Angle;// 回転角度
	private double Scale;// 縮尺
	/// <summary>
	/// Cached from Angle: since cos(-a) equals cos(a), cosm always equals cosp, while sinm is the
	/// negation of sinp.
	/// </summary>
	private double cosp;
	private double cosm;
	private double sinp;
	private double sinm;

	public CGamen(){
		Initial();
	}
	public void Initial(){
		Zx = Zy = 0.0;
		// Puts the screen centre in the middle of the WindArea square, truncated; for example a
		// WindArea of 601 gives 300.
		Gx = Gy = (int)(GlobalObjects.WindArea * 0.5);
		Angle = 0.0;
		Scale = 1.0;
		cosp = Math.Cos(Angle * Math.PI / 180.0);
		cosm = Math.Cos(-Angle * Math.PI / 180.0);
		sinp = Math.Sin(Angle * Math.PI / 180.0);
		sinm = Math.Sin(-Angle * Math.PI / 180.0);
	}
	public void GetZxy(out double zx, out double zy){
		zx = Zx;
		zy = Zy;
	}
	public void SetZxy(double zx, double zy){
		Zx = zx;
		Zy = zy;
	}
	public void GetGxy(out int gx, out int gy){
		gx = Gx;
		gy = Gy;
	}
	public double GetAngle(){
		return Angle;
	}
	public void SetAngle(double angle){
		Angle = angle;
		// Recomputes the four cached values; assigning Angle any other way would leave the
		// conversions using the old rotation.
		cosp = Math.Cos(Angle * Math.PI / 180.0);
		cosm = Math.Cos(-Angle * Math.PI / 180.0);
		sinp = Math.Sin(Angle * Math.PI / 180.0);
		sinm = Math.Sin(-Angle * Math.PI / 180.0);
	}
	public double GetScale(){
		return Scale;
	}
	public void SetScale(double scl){
		Scale = scl;
	}
	public void mouse_xy(int mx, int my, out double xx, out double yy){
		// Screen y is flipped as WindArea - my before converting; the inverse direction uses the
		// negated-angle terms, 1/Scale, and the screen centre and view centre in the reverse order
		// from disp_xy.
		GlobalObjects.dcal_cvt(mx, GlobalObjects.WindArea - my, Gx, Gy, cosm, sinm, 1.0 / Scale, Zx, Zy, out xx, out yy);
	}
	public void Cnv_G_to_K(ref double mx, ref double my){
		GlobalObjects.dcal_cvt(mx, GlobalObjects.WindArea - my, Gx, Gy, cosm, sinm, 1.0 / Scale, Zx, Zy, out mx, out my);
	}
	public void disp_xy(double xx, double yy, out int mx, out int my){
		double wa1, wa2;
		// Forward direction: the view centre is the source origin and the screen centre the
		// target, with the positive-angle terms and Scale; the y flip is applied afterwards.
		GlobalObjects.dcal_cvt(xx, yy, Zx, Zy, cosp, sinp, Scale, Gx, Gy, out wa1, out wa2);
		wa2 = GlobalObjects.WindArea - wa2;
		// The int casts truncate toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
		mx = (int)wa1;
		my = (int)wa2;
	}
	public void Cnv_K_to_G(ref double mx, ref double my){
		GlobalObjects.dcal_cvt(mx, my, Zx, Zy, cosp, sinp, Scale, Gx, Gy, out mx, out my);
		my = GlobalObjects.WindArea - my;
	}

	/// <summary>
	/// Same inverse conversion but with caller-supplied centres, scale and trigonometric terms
	/// instead of the stored state; cs and sn are passed through unchanged, and scl is inverted
	/// here.
	/// </summary>
	public void Cnv_G_to_K(double kx, double ky, int gx, int gy, double cs, double sn, double scl, ref double mx, ref double my){
		GlobalObjects.dcal_cvt(mx, GlobalObjects.WindArea - my, gx, gy, cs, sn, 1.0 / scl, kx, ky, out mx, out my);
	}
	public void Cnv_K_to_G(double kx, double ky, int gx, int gy, double cs, double sn, double scl, ref double mx, ref double my){
		GlobalObjects.dcal_cvt(mx, my, kx, ky, cs, sn, scl, gx, gy, out mx, out my);
		my = GlobalObjects.WindArea - my;
	}
	/// <summary>
	/// 座標と図法から画面の縮尺を計算
	/// </summary>
	/// <param name="zmax">座標の最大値</param>
	/// <param name="zmin">座標の最小値</param>
	/// <param name="wmax">図法の最大値</param>
	/// <param name="wmin">図法の最小値</param>
	/// <param name="sw">0:ぴったり  1:画面いっぱい</param>
	/// <returns></returns>
	public double CalScale(CPointD zmax, CPointD zmin, CPointD wmax, CPointD wmin, int sw){
		// Compares the drawing extents (w) with the coordinate extents (z) and also stores the
		// result in Scale.
		double w1, w2;
		double z1, z2;
		w1 = Math.Abs(wmax.x - wmin.x);
		w2 = Math.Abs(wmax.y - wmin.y);
		z1 = Math.Abs(zmax.x - zmin.x);
		z2 = Math.Abs(zmax.y - zmin.y);
		// Nearly zero-width extents are treated specially: if both spans are under 0.001 the scale
		// is 1, and if only one is, the other axis decides alone.
		if(z1 < 0.001 && z2 < 0.001){
			Scale = 1;
		} else if(z1 < 0.001){
			Scale = w2 / z2;
		} else if(z2 < 0.001){
			Scale = w1 / z1;
		} else {
			// For example, w = 400 by 300 and z = 100 by 50 give ratios 4 and 6: sw 0 picks 4 so
			// both axes fit, while any other sw picks 6 to fill the window.
			if(sw == 0){
				Scale = Math.Min(w1 / z1, w2 / z2);
			} else {
				Scale = Math.Max(w1 / z1, w2 / z2);
			}
		}
		// The 10 percent margin applies whenever sw is 0, even in the degenerate cases, so the
		// first example ends at 3.6 and two near-zero spans give 0.9.
		if(sw == 0){
			Scale *= 0.90;
		}
		return Scale;
	}
}
#endregion
#region 測点属性
/// <summary>
/// Survey-point attribute: a point, a pen number, up to eight line numbers counted by LineCnt, and
/// a height. Only the point, pen and height are stored in the stream.
/// </summary>
public class CSokutenZokusei{
	private CPointD Point;
	private int PenNo;
	private int[] LineNo;	// MAX8本
	private int LineCnt;
	private double H;				// 写真高さ属性

	public CSokutenZokusei(){
		LineNo = new int[8];
		Initial();
	}
	// 複製
	public CSokutenZokusei Clone(){
		// MemberwiseClone copies the Point struct by value, but the LineNo array reference is
		// copied as is, so the clone and the original share one array.
		return (CSokutenZokusei)this.MemberwiseClone();
	}
	/// <summary>
	/// LineCnt is reset to 0 but the LineNo entries keep their old values.
	/// </summary>
	public void Initial(){
		Point = new CPointD(9.9999999999e+7, 9.9999999999e+7);
		PenNo = -1;
		LineCnt = 0;
		H = 0.0;
	}
	public CPointD GetPoint(){
		return Point;
	}
	public void SetPoint(CPointD xy){
		Point = xy;
	}
	public int GetPenNo(){
		return PenNo;
	}
	public void SetPenNo(int pno){
		PenNo = pno;
	}
	/// <summary>
	/// The index is not checked against LineCnt; any value outside 0 to 7 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public int GetLineNo(int cnt){
		return LineNo[cnt];
	}
	/// <summary>
	/// Appends at position LineCnt and returns false without storing anything once eight numbers
	/// are held.
	/// </summary>
	public bool SetLineNo(int lno){
		if(LineCnt >= 8) return false;
		LineNo[LineCnt] = lno;
		LineCnt++;
		return true;
	}

	public int GetLineCnt(){
		return LineCnt;
	}
	/// <summary>
	/// Changes only the count, leaving the array untouched; with a count of 8 or more, SetLineNo
	/// returns false.
	/// </summary>
	public void SetLineCnt(int cnt){
		LineCnt = cnt;
	}
	public double GetH(){
		return H;
	}
	public void SetH(double h){
		H = h;
	}
	/// <summary>
	/// LineNo and LineCnt are not in the stream, so Read leaves them as they were.
	/// </summary>
	public void Read(BinaryReader r, int ver){
		Point.Read(r, ver);
		PenNo = r.ReadInt32();
		if(ver < 9){
			// Files before version 9 hold a count followed by that many ints, which are read and
			// discarded.
			int nn = r.ReadInt32();
			for(int i=0;i<nn;i++){
				r.ReadInt32();
			}
		}
		if(ver > 5){
			// Versions 5 and earlier have no height, so H keeps its current value.
			H = r.ReadDouble();
		}
	}
	// ファイル保存
	public void Write(BinaryWriter w, int ver){
		// Always writes point, pen and height in the version-6-and-later layout, which Read
		// expects for version 9 onward.
		Point.Write(w, ver);
		w.Write(PenNo);
		w.Write(H);
	}
}

#endregion
