/*
 * Keeps a fixed number of reference points, each a CSansyutuZokusei with a point, a name, a pen
 * number and a display flag; a pen number of 0 means the slot is empty. CSansyutu sizes its array
 * from GlobalObjects.MAX_SANSYUTU, and Initial fills it with blank entries named 1, 2, 3 and so
 * on. AddSansyutu claims the first empty slot, and DelSansyutu clears it again without moving the
 * others. GosaSansyutu and SelSansyutu find the occupied slot nearest a point. Read and Write
 * store the count, the capacity and every slot, empty or not.
 */
using System;
using System.IO;

namespace SyvaDex
{
    public class CSansyutuZokusei
    {
        //参照点の座標
        private CPointD Point;
        //参照点の名前
        private string Name;
        //ペン番号
        private int PenNo;
        //表示フラグ
        private int Flag;

        #region コンストラクタ
        public CSansyutuZokusei()
        {
            Initial();
        }
        #endregion

        #region 初期化
        public void Initial()
        {
            Point = new CPointD(0, 0);
            Name = "";
            PenNo = 0;
            Flag = 0;
        }

        #endregion

        #region 参照点の座標のSetとGet

        //参照点の座標
        //[戻り値] 参照点の座標
        public CPointD GetPoint()
        {
            return Point;
        }

        //参照点の座標
        //座標()
        public void SetPoint(CPointD xy)
        {
            Point = xy;
        }

        #endregion

        #region	参照点の名前のSetとGet

        //参照点の名前
        //[戻り値] 参照点の名前
        public string GetName()
        {
            return Name;
        }

        //参照点の名前
        //参照点の名前
        public void SetName(string name)
        {
            Name = name;
        }

        #endregion

        #region ペン番号のSetとGet

        //ペン番号
        //[戻り値] ペン番号
        public int GetPenNo()
        {
            return PenNo;
        }

        //ペン番号
        //ペン番号
        public void SetPenNo(int pno)
        {
            PenNo = pno;
        }

        #endregion

        #region 表示フラグのSetとGet

        //表示フラグ
        //[戻り値] 表示フラグ
        public int GetFlag()
        {
            return Flag;
        }

        //表示フラグ
        //表示フラグ
        public void SetFlag(int fl)
        {
            Flag = fl;
        }

        #endregion

        #region 入力ﾌｧｲﾙの読込み

        public void Read(BinaryReader r, int ver)
        {
            Point.Read(r, ver);
            Name = r.ReadString();
            PenNo = r.ReadInt32();
            // Files before version 10 carry no display flag, so Flag keeps its current value.
            if (ver >= 10)
            {
                Flag = r.ReadInt32();
            }
        }

        #endregion

        #region 入力ﾌｧｲﾙの書き出し

        public void Write(BinaryWriter w, int ver)
        {
            Point.Write(w, ver);
            w.Write(Name);
            w.Write(PenNo);
            // Flag is written whatever ver says, so output has the version 10 layout.
            w.Write(Flag);
        }

        #endregion
    }

    public class CSansyutu
    {
        //表示点数
        private int my_Count;
        //参照点の最大数
        private int my_MaxCount;

        //参照点ｸﾗｽのインスタンス
        private CSansyutuZokusei[] Sansyutu;

        #region  コンストラクタ
        public CSansyutu()
        {
            my_MaxCount = GlobalObjects.MAX_SANSYUTU;
            // The array holds only null entries until Initial or NewSansyutu fills it; GetZokusei
            // and the search methods need it filled.
            Sansyutu = new CSansyutuZokusei[my_MaxCount];
        }
        #endregion

        #region  初期化

        //AddSansyutu呼出しに先立って呼び出して、参照点域を初期化する関数
        //[引数] なし
        //[戻り値] なし
        public void Initial()
        {
            int i;
            my_Count = 0;

            //AddSansyutu維持formで、固定配列の中から諸元を登録するものとして、
            //最初から固定配列の初期化を行っておく
            for (i = 0; i < my_MaxCount; i++)
            {
                Sansyutu[i] = new CSansyutuZokusei();
            }

            // Names default to the one-based slot number, so slot 0 is named 1.
            for (i = 0; i <= my_MaxCount - 1; i++)
            {
                Sansyutu[i].SetName((i + 1).ToString());
            }
        }
        #endregion

        #region 表示点数の初期化

        //[引数] なし
        //[戻り値] なし
        public void SetCount(int cnt)
        {
            my_Count = cnt;
        }

        #endregion

        #region  参照点域確保

        //参照点域の確保を行うﾙｰﾁﾝ
        //[引数] なし
        //[戻り値] なし
        public void NewSansyutu()
        {
            if (my_MaxCount <= 0)
            {
                return;
            }

            // Entries made here keep an empty name, unlike those from Initial.
            Sansyutu = new CSansyutuZokusei[my_MaxCount];
            for (int i = 0; i < my_MaxCount; i++)
            {
                Sansyutu[i] = new CSansyutuZokusei();
            }
        }

        #endregion

        #region 参照点の最大数を返却

        public int GetMaxCount()
        {
            return my_MaxCount;
        }
        #endregion

        #region 参照点諸元を添字を与えて捉える
        //[引数] 読出しの対象となる参照点の添字番号
        //[戻り値] 指定添字に該当する参照点の参照点
        public CSansyutuZokusei GetZokusei(int pn)
        {
            return Sansyutu[pn];
        }
        #endregion

        #region 参照点の捜査
        //画面から与えられた座標値と近接する参照点を捜査する関数
        //捜査対象は、参照点記憶域 Sansyutu 配列の全要素
        //[引数] mx 	画面上で指定したｐｘ座標
        //       my 	画面上で指定したｐｙ座標
        //       pk 	捜索距離
        //[戻り値]  参照点の場所のインデックスを返す
        //※"戻り値が"-1"の場合は参照点の地域外を指示したことを意味"
        public int GosaSansyutu(double mx, double my, double pk)
        {
            int i;
            double d, dx, dy, w;
            double mind = 9.99999999999E8;
            int sa = -1;
            for (i = 0; i < my_MaxCount; i++)
            {
                CSansyutuZokusei zk = GetZokusei(i);
                if (zk.GetPenNo() == 0)
                {
                    continue;
                }

                CPointD ps = zk.GetPoint();
                dx = Math.Abs(ps.x - mx);
                // The per-axis checks skip points outside a square of half-width pk before any
                // squared distance is computed.
                if (dx > pk)
                {
                    continue;
                }

                dy = Math.Abs(ps.y - my);
                if (dy > pk)
                {
                    continue;
                }

                d = Math.Pow(dx, 2) + Math.Pow(dy, 2);
                if (d < mind)
                {
                    sa = i;
                    mind = d;
                }
            }

            w = Math.Sqrt(mind);
            // The final test compares the true distance with pk, so a point in a corner of the
            // square can still be rejected. Example: pk = 5 with dx = dy = 4 passes the square,
            // but the point lies 5.66 away, giving -1.
            if (w < pk)
            {
                return sa;
            }

            return -1;
        }
        #endregion

        #region 参照点の捜査

        //画面から与えられた座標値と近接する参照点を捜査する関数
        //捜査対象は、参照点記憶域 Sansyutu 配列と座標値の距離x座標（mx）、ｙ座標（my）のみ
        //参照点記憶域 Sansyutu 配列の全要素
        //[引数] mx 	画面上で指定したｐｘ座標
        //      my 	画面上で指定したｐｙ座標
        //[戻り値]  参照点の場所のインデックスを返す
        //[注意]-1を返す場合は参照点の地域外を指示したことを意味。
        public int SelSansyutu(double mx, double my,int flag)
        {
            int i;
            double d;
            double mind = 9.99999999999E8;
            int sa = -1;

            for (i = 0; i < my_MaxCount; i++)
            {
                CSansyutuZokusei zk = GetZokusei(i);

                if (zk.GetPenNo() == 0)
                {
                    continue;
                }

                // A negative flag matches every display flag; otherwise only slots with exactly
                // that flag are considered.
                if (flag < 0 || flag == zk.GetFlag())
                {
                    CPointD ps = zk.GetPoint();
                    d = Math.Pow(ps.x - mx, 2) + Math.Pow(ps.y - my, 2);
                    // There is no search radius, but points at a squared distance of
                    // 9.99999999999E8 or more are never chosen, and equal distances keep the lower
                    // index.
                    if (d < mind)
                    {
                        sa = i;
                        mind = d;
                    }
                }
            }
            return sa;
        }

        #endregion

        #region 参照点の追加

        public int AddSansyutu(double x, double y)
        {
            int i;
            CSansyutuZokusei zk = new CSansyutuZokusei();

            //  参照点記憶域 Sansyutu 配列の中で諸元が無い(空)要素を探す
            for (i = 0; i < my_MaxCount; i++)
            {
                zk = GetZokusei(i);
                if (zk.GetPenNo() == 0)
                {
                    break;
                }
            }

            //  探索してもすべて、上で定めた最大数に収まっているので、地図化点を取り込む余地がない
            if (i == my_MaxCount)
            {
                return -1;
            }

            // Pen number 1 marks the slot occupied; the slot's existing name and flag are kept.
            zk.SetPenNo(1);
            zk.SetPoint(new CPointD(x, y));
            my_Count++;
            return i;
        }

        #endregion

        #region 参照点の削除

        public void DelSansyutu(int index)
        {
            if (index < 0 || index >= my_MaxCount)
            {
                return;
            }

            CSansyutuZokusei zk = GetZokusei(index);
            //  未記録の場合
            if (zk.GetPenNo() == 0)
            {
                return;
            }

            // Only the pen number is cleared; the point, name and flag remain in the slot and are
            // still written by Write.
            zk.SetPenNo(0);
            my_Count--;

        }

        #endregion

        #region 入力ﾌｧｲﾙを読込み

        public void Read(BinaryReader r, int ver)
        {
            my_Count = r.ReadInt32();
            // The saved capacity replaces MAX_SANSYUTU, and NewSansyutu rebuilds the array at that
            // size before each slot is read.
            my_MaxCount = r.ReadInt32();
            NewSansyutu();

            for (int i = 0; i < my_MaxCount; i++)
            {
                Sansyutu[i].Read(r, ver);
            }
        }

        #endregion

        #region 参照点の書き出し

        public void Write(BinaryWriter w, int ver)
        {
            w.Write(my_Count);
            w.Write(my_MaxCount);

            for (int i = 0; i < my_MaxCount; i++)
            {
                Sansyutu[i].Write(w, ver);
            }
        }

        #endregion
    }
}
