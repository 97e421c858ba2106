/*
 * Holds one grid cell: a recorded flag, an elevation table number, a scale value Kt, a slope angle
 * and a public selection value. Only the table number, Kt and the angle are serialized. The grid
 * owner sets LBsw when it reads a cell, and that flag decides whether the cell is written. SelSw
 * is not part of the stored record.
 */
using System.IO;

namespace SyvaDex
{
    public class CLBdValue
    {

	    private bool LBsw;
	    private int Htbl;
	    private double Kt;
	    private float LandAng;
	    public sbyte SelSw;

        #region コンストラクタ
        public CLBdValue()
        {
            LBsw = false;
            Htbl = 0;
            Kt = 0;
            LandAng = 0;
            SelSw = 0;
        }
        #endregion

        #region SetとGet
        //  LBND記録フラグ
	    public bool GetLBsw()
	    {
		    return LBsw;
        }
        public void SetLBsw(bool sw)
	    {
		    LBsw = sw;
	    }

        //  標高データテーブル番号
        public int GetHtbl()
	    {
		    return Htbl;
	    }
        public void SetHtbl(int tbl)
	    {
		    Htbl = tbl;
	    }

        //  縮尺
        public double GetKt()
	    {
		    return Kt;
	    }
        public void SetKt(double kt)
	    {
		    Kt = kt;
	    }

        //  傾斜方向
        public float GetLandAng()
	    {
		    return LandAng;
	    }
        public void SetLandAng(float ang)
	    {
		    LandAng = ang;
	    }
        #endregion

        #region 入力ﾌｧｲﾙを読込み

        public void Read(BinaryReader r, int ver)
        {
            // Field order must match Write: Int32, Double, then Single.
            Htbl = r.ReadInt32();
            Kt = r.ReadDouble();
            LandAng = r.ReadSingle();
        }
        #endregion

        #region  入力ﾌｧｲﾙの書き出し

        public void Write(BinaryWriter w, int ver)
        {
            w.Write(Htbl);                 //標高ﾃｰﾌﾞﾙ番号
            w.Write(Kt);                  //縮尺
            w.Write(LandAng);             //傾斜方向
        }

        #endregion
    }
}
