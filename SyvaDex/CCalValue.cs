/*
 * Holds one computed elevation sample: a point, a pen number, an elevation H, two auxiliary values
 * H1f3 and H0DS, a direction, and an alarm setting SaiSw. GetKDH picks or combines the two
 * auxiliary values according to a switch code. Read and Write serialize every field except the
 * point.
 */
using System;
using System.IO;

namespace SyvaDex
{
    public class CCalValue
    {
        //座標
        private CPointF Point;
        private short PenNo;
        private float H;
        private float H1f3;
        private float H0DS;
        private float Direct;
        private short SaiSw;

        #region コンストラクタ
        public CCalValue()
        {
            Point = new CPointF(0, 0);
            PenNo = (short)0;

            // -9999 is the starting elevation until SetH or Read supplies one.
            H = -9999;
            H1f3 = 0;
            H0DS = 0;
            Direct = 0;
            SaiSw = (short)0;
        }
        #endregion


        #region  setsのGetSetのかたち
        //標高値座標
        public CPointF GetPoint()
        {
            return Point;
        }

        public void SetPoint(float x, float y)
        {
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

        //標高値
        //標高値
        public float GetH()
        {
            return H;
        }

        public void SetH(float h)
        {
            H = h;
        }

        //番号区分によって、返却する値がかわる
        //[引数] sw	番号区分(0=0f3倍とd/s、1=0,1f3のまま、2=0d/sに対してo1f3、3=0d/sで素のまま、4=d/sに対して0.1f3)
        //h0	標高
        //[戻り値] 0f3倍とd/s、0,1f3のまま、0d/sに対して0,1f3、0d/sで素のまま
        //0.1f3を標高または桁数で割ったもの
        public double GetKDH(int sw, double h0)
        {
            // sw 0 and 2 scale H1f3 or H0DS by h0, sw 1 and 3 return them unchanged, and any other
            // sw returns their ratio. Example: H1f3 = 2, H0DS = 4, h0 = 10 gives 20, 2, 40, 4 and
            // 0.5 for sw 0 to 4.
            if (sw == 0)
            {
                return H1f3 * h0;
            }
            else if (sw == 1)
            {
                return H1f3;
            }
            else if (sw == 2)
            {
                return H0DS * h0;
            }
            else if (sw == 3)
            {
                return H0DS;
            }
            else
            {
                // An H0DS under 0.0001 in magnitude returns 0 instead of dividing.
                if (Math.Abs(H0DS) < 0.0001)
                {
                    return 0;
                }
                else
                {
                    return H1f3 / H0DS;
                }
            }
        }

        //0.1f3
        public void SetH1f3(float h)
        {
            H1f3 = h;
        }

        //標高
        public void SetH0DS(float h)
        {
            H0DS = h;
        }

        //傾斜方位 f
        public float GetDirect()
        {
            return Direct;
        }

        public void SetDirect(float dir)
        {
            Direct = dir;
        }

        //[引数] なし
        //[戻り値] 差異標高点アラーム設定値(整数値)
        public short GetSaiSw()
        {
            return SaiSw;
        }

        public void SetSaiSw(short sw)
        {
            SaiSw = sw;
        }

        #endregion


        #region 入力ﾌｧｲﾙを読込み

        public void Read(BinaryReader r, int ver)
        {
            // PenNo is present from version 13 and SaiSw from version 15; older files leave both
            // at their current values.
            if (ver >= 13)
            {
                PenNo = r.ReadInt16();
            }

            H = r.ReadSingle();
            H1f3 = r.ReadSingle();
            H0DS = r.ReadSingle();
            Direct = r.ReadSingle();

            if (ver >= 15)
            {
                SaiSw = r.ReadInt16();
            }
        }

        #endregion

        #region  入力ﾌｧｲﾙの書き出し

        public void Write(BinaryWriter w, int ver)
        {
            // PenNo and SaiSw are written whatever ver is passed, so output follows the version 15
            // layout.
            w.Write(PenNo);
            w.Write(H);
            w.Write(H1f3);
            w.Write(H0DS);
            w.Write(Direct);
            w.Write(SaiSw);
        }

        #endregion
    }
}
