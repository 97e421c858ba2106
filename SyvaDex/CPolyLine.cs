/*
 * Wraps a list of points with add, count, clear and indexed access. Head, tail and indexed reads
 * return a new (0,0) point when the list is empty or the index is out of range. Callers cannot
 * tell that case from a real point at the origin without checking GetCount.
 */
using System.Collections.Generic;

namespace SyvaDex
{
    public class CPolyLine
    {
        //ＬａｎｄＬｉｎｅ配列
        //方位線情報（始点、終点）
        private List<CPointD> m_PointList;

        #region コンストラクタ
        public CPolyLine()
        {
            m_PointList = new List<CPointD>();
        }
        #endregion

        #region  リストクリア

        //リストクリアを行う関数
        //[引数]  なし
        //[戻り値] なし
        public void Clear()
        {
            if (GetCount() == 0)
            {
                return;
            }
            m_PointList.Clear();
            // TrimExcess releases the list's spare capacity after clearing.
            m_PointList.TrimExcess();
        }

        #endregion

        #region  方位線配列数(Count)を返却

        //点数
        public int GetCount()
        {
            return this.m_PointList.Count;
        }

        #endregion

        #region  方位線配列に点(座標値)を追加

        //リストに点情報を追加する
        //[引数]  aPoint	追加する点情報
        //[戻り値] なし
        public void AddPolyLine(CPointD aPoint)
        {
            this.m_PointList.Add(aPoint);
        }

        #endregion

        #region  リストの先頭の点情報を返却

        //リストの先頭の点情報を返却
        //[引数]  なし
        //[戻り値] m_PointList(0) 先頭の点情報
        public CPointD HeadPoint()
        {
            if (GetCount() == 0)
            {
                return new CPointD(0, 0);
            }

            return m_PointList[0];
        }

        #endregion

        #region  リストの最後尾の点情報を返却

        //リストの最後尾の点情報を返却
        //[引数]  なし
        //[戻り値] m_PointList(Count - 1) 最後尾の点情報
        public CPointD TailPoint()
        {
            if (GetCount() == 0)
            {
                return new CPointD(0, 0);
            }

            // The last point is at Count - 1; in a three-point list that is index 2.
            return m_PointList[GetCount() - 1];
        }

        #endregion

        #region  指定した添字の点情報を返却

        public CPointD OptPoint(int index)
        {
            if (GetCount() == 0)
            {
                return new CPointD(0, 0);
            }

            // Valid indices run from 0 to Count - 1; any other index, negative ones included, gets
            // the origin fallback.
            if (index < 0 || index >= GetCount())
            {
                return new CPointD(0, 0);
            }

            return m_PointList[index];
        }
        #endregion

    }
}
