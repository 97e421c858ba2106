/*
 * Keeps a list of text labels, each a point, a string and a size, in three parallel arrays filled
 * densely from index 0 up to the count. AddMoji grows the arrays by my_IncCnt when they are full.
 * DelMoji closes the gap by shifting later entries down, and SelMoji returns the label nearest a
 * point. Read and Write store the count, capacity and growth step, then the used points, strings
 * and sizes as three separate blocks.
 */
using System;
using System.IO;

namespace SyvaDex
{
    public class CMoji
    {
        private int my_Count;
        private int my_MaxCount;
        private int my_IncCnt;
        private CPointD[] Point;
        private string[] String;
        private double[] Size;

        #region コンストラクタ
        public CMoji()
        {
            Initial();
        }
        #endregion

        #region 初期化
        public void Initial()
        {
            my_Count = 0;
            my_MaxCount = 10;
            my_IncCnt = 10;
            NewMoji();
        }

        #endregion

        #region 文字情報の数を返却
        public int GetCount()
        {
            return my_Count;
        }

        #endregion

        #region 文字情報の最大数をセット
        /// <summary>
        /// This only changes the recorded capacity; the arrays keep their size until NewMoji or
        /// ExtMoji reallocates them.
        /// </summary>
        public void SetMaxCount(int pn)
        {
            my_MaxCount = pn;
        }

        #endregion

        #region 文字情報の座標のSetとGet
        //文字情報の座標
        //添字
        public CPointD GetPoint(int index)
        {
            return Point[index];
        }

        //文字情報の座標
        //添字
        //文字情報の座標
        public void SetPoint(int index, CPointD xy)
        {
            Point[index] = xy;
        }

        #endregion

        #region 文字情報の文字列のSetとGet

        //文字情報の文字列
        //添字
        public string GetString(int index)
        {
            return String[index];
        }

        //文字情報の文字列
        //添字
        //文字情報の文字列
        public void SetString(int index, string str)
        {
            String[index] = str;
        }

        #endregion

        #region 文字情報の大きさのSetとGet

        //文字情報の大きさ
        //添字
        public double GetSize(int index)
        {
            return Size[index];
        }

        //文字情報の大きさ
        //添字
        //文字列の大きさ
        public void SetSize(int index, double sz)
        {
            Size[index] = sz;
        }

        #endregion

        #region 文字情報を格納する領域の設定

        public void NewMoji()
        {
            // Reallocation resets every entry to a zero point, an empty string and size 0.
            if (my_MaxCount <= 0)
            {
                return;
            }

            //文字情報(点、文字、大きさ)
            Point = new CPointD[my_MaxCount];
            String = new string[my_MaxCount];
            Size = new double[my_MaxCount];

            for (int i = 0; i < my_MaxCount; i++)
            {
                Point[i] = new CPointD(0, 0);
                String[i] = "";
                Size[i] = 0;
            }
        }

        #endregion

        #region 文字情報の最大数の拡張

        public void ExtMoji()
        {
            int i;
            CPointD[] p;
            string[] s;
            double[] z;
            int oldMax = my_MaxCount;
            // Example: with 10 slots and a step of 10, capacity becomes 20, entries 0 to 9 are
            // copied back, and 10 to 19 start blank. A step of zero or less returns before the
            // arrays are touched.
            SetMaxCount(my_MaxCount + my_IncCnt);

            if (my_MaxCount <= 0)
            {
                return;
            }

            //  拡張サイズがnewMax以下の場合
            if (my_MaxCount <= oldMax)
            {
                return;
            }

            //nFromが0以下の場合
            if (oldMax <= 0)
            {
                NewMoji();
                return;
            }
            // The old arrays are held here because NewMoji replaces them.
            p = Point;
            s = String;
            z = Size;

            NewMoji();

            for (i = 0; i < oldMax; i++)
            {
                Point[i] = p[i];
                String[i] = s[i];
                Size[i] = z[i];
            }

            p = null;
            s = null;
            z = null;
        }

        #endregion

        #region 文字情報を選択
        public int SelMoji(double mx, double my)
        {
            int i, sm;
            double dis;
            double mindis = 9.99999999999E8;

            sm = -1;
            for (i = 0; i < my_Count; i++)
            {
                CPointD pt = GetPoint(i);
                dis = Math.Sqrt(Math.Pow(pt.x - mx, 2) + Math.Pow(pt.y - my, 2));
                // i == 0 makes the first label the starting candidate whatever its distance. With
                // no labels the result is -1, and ties keep the lower index.
                if (dis < mindis || i == 0)
                {
                    sm = i;
                    mindis = dis;
                }
            }
            return sm;
        }

        #endregion

        #region 文字情報の追加

        public int AddMoji(CPointD xy, string wk, double sz)
        {
            // Grows first when full, so that index my_Count exists.
            if (my_Count >= my_MaxCount)
            {
                ExtMoji();
            }

            Point[my_Count] = xy;
            String[my_Count] = wk;
            Size[my_Count] = sz;
            my_Count = my_Count + 1;

            // Returns the new count, which is the index of the added entry plus one.
            return my_Count;
        }

        #endregion

        #region 文字情報の削除

        public void DelMoji(int index)
        {
            int i;
            // Example: with 4 labels, deleting index 1 moves entries 2 and 3 down to 1 and 2 and
            // blanks slot 3.
            for (i = index; i < my_Count - 1; i++)
            {
                Point[i] = Point[i + 1];
                String[i] = String[i + 1];
                Size[i] = Size[i + 1];
            }
            Point[my_Count - 1] = new CPointD(0, 0);
            String[my_Count - 1] = "";
            Size[my_Count - 1] = 0;

            my_Count--;
        }

        #endregion

        #region 入力ﾌｧｲﾙを読込み

        public void Read(BinaryReader r, int ver)
        {
            my_Count = r.ReadInt32();
            my_MaxCount = r.ReadInt32();
            my_IncCnt = r.ReadInt32();
            // The arrays are rebuilt at the saved capacity before the entries are read.
            NewMoji();
            for (int i = 0; i < my_Count; i++)
                Point[i].Read(r, ver);
            for (int i = 0; i < my_Count; i++)
                String[i] = r.ReadString();
            for (int i = 0; i < my_Count; i++)
                Size[i] = r.ReadDouble();
        }

        #endregion

        #region 入力ﾌｧｲﾙの書き出し
        public void Write(BinaryWriter w, int ver)
        {
            w.Write(my_Count);
            w.Write(my_MaxCount);
            w.Write(my_IncCnt);

            // Only the first my_Count entries are written, each field as its own block, so Read
            // must use the same block order.
            for (int i = 0; i < my_Count; i++)
                Point[i].Write(w, ver);
            for (int i = 0; i < my_Count; i++)
            {
                w.Write(String[i]);
            }
            for (int i = 0; i < my_Count; i++)
                w.Write(Size[i]);
        }

        #endregion
    }
}
