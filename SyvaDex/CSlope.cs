/*
 * Holds up to five grid cell positions and a screen-frame corner point. The constructor allocates
 * the five-slot array. Initial then fills it with origin points, resets the count, and sets the
 * corner to 9.9999999999E7 on both axes. Read and Write store the count, that many positions, then
 * the corner.
 */
using System.IO;

namespace SyvaDex
{
    public class CSlope
    {
        //升目の個数
        private int my_Count;
        //升目位置座標の最大数
        private int my_MaxCount;

        //升目位置の座標
        private CPointD[] Point;
        //画面枠左端座標
        private CPointD LH_XY;

        #region コンストラクタ
        public CSlope()
        {
            my_MaxCount = 5;
            NewMemPoint();
            Initial();
        }

        #endregion

        #region  初期化
        public void Initial()
        {
            int i;

            my_Count = 0;
            // Slots are filled here because NewMemPoint leaves them null, and Read calls Read on
            // the existing points.
            for (i = 0; i < my_MaxCount; i++)
            {
                Point[i] = new CPointD(0, 0);
            }

            LH_XY = new CPointD(9.9999999999E7, 9.9999999999E7);

        }
        #endregion

        #region  表示点数

        //升目の個数を返却
        //升目の個数
        public int GetCount()
        {
            return my_Count;
        }

        //升目の個数を設定
        //升目個数
        public void SetCount(int cnt)
        {
            // The count is not checked against my_MaxCount; GetPoint, Read and Write rely on it
            // being at most the array length.
            my_Count = cnt;
        }

        #endregion

        #region 升目位置座標の最大数を返却
        //升目位置座標の最大数
        public int GetMaxCount()
        {
            return my_MaxCount;
        }

        #endregion

        #region 升目位置の座標のSetとGet

        //升目位置の座標
        public CPointD GetPoint(int index)
        {
            return Point[index];
        }

        //升目位置の座標
        //添字
        public void SetPoint(int index, CPointD pnt)
        {
            Point[index] = pnt;
        }

        #endregion

        #region 升目位置の領域確保

        //升目位置の最大数で、升目位置の座標の配列要素数(Ubound)を確保
        //なし
        public void NewMemPoint()
        {
            if (my_MaxCount <= 0)
            {
                return;
            }
            // Allocation leaves every slot null; Initial supplies the points.
            Point = new CPointD[my_MaxCount];
        }

        #endregion

        #region  画面枠の左端座標

        public CPointD GetLH_XY()
        {
            return LH_XY;
        }

        public void SetLH_XY(CPointD xy)
        {
            LH_XY = xy;
        }

        #endregion

        #region 入力ﾌｧｲﾙを読込み

        public void Read(BinaryReader r, int ver)
        {
            my_Count = r.ReadInt32();
            // The array is not reallocated here, so the saved count must not exceed the five slots
            // built by the constructor.
            for (int i = 0; i < my_Count; i++)
            {
                Point[i].Read(r, ver);
            }
            LH_XY.Read(r, ver);
        }
        #endregion

        #region 入力ﾌｧｲﾙの書き出し

        public void Write(BinaryWriter w, int ver)
        {
            w.Write(my_Count);
            for (int i = 0; i < my_Count; i++)
            {
                Point[i].Write(w, ver);
            }
            LH_XY.Write(w, ver);
        }
        #endregion
    }
}
