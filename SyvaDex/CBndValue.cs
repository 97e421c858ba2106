/*
 * Holds one boundary point record: a point, a pen number, an elevation table number and a slope
 * angle, with get/set pairs and binary Read/Write. Read and Write handle only the pen number, the
 * table number and the angle, in that order. The point is not part of the stored record and keeps
 * whatever was last set.
 */
using System.IO;

namespace SyvaDex
{
    public class CBndValue
    {
        //ＬＢＮＤ値座標のインデックス
        //座標
        private CPointF Point;
        private short PenNo;
        private short Htbl;
        private float LandAng;
        #region  コンストラクタ
        public CBndValue()
        {
            Point = new CPointF(0, 0);
            PenNo = (short)0;

            Htbl = (short)0;
            LandAng = 0;
        }
        #endregion

        #region  setsのGetSetのかたち
        //ＬＢＮＤ値座標
        public CPointF GetPoint()
        {
            return Point;
        }

        public void SetPoint(float x, float y)
         {
            // Changes the coordinates of the existing point field rather than assigning a new
            // point.
            Point.x = x;
            Point.y = y;
        }

        //ペン番号（グロ(=丸)、線、赤)
        public short GetPenNo()
        {
            return PenNo;
        }

        public void SetPenNo(short pn)
        {
            PenNo = pn;
        }

        //標高テーブル番号
        public short GetHtbl()
        {
            return Htbl;
        }

        public void SetHtbl(short htbl)
        {
            Htbl = htbl;
        }

        //傾斜方向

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
            // Field order must match Write: Int16, Int16, then Single; ver is not consulted.
            PenNo = r.ReadInt16();
            Htbl = r.ReadInt16();
            LandAng = r.ReadSingle();
        }

        #endregion

        #region  入力ﾌｧｲﾙの書き出し

        public void Write(BinaryWriter w, int ver)
        {
            w.Write(PenNo);
            w.Write(Htbl);
            w.Write(LandAng);
        }
        #endregion
    }
}
