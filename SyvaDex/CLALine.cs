/*
 * Stores line segments in parallel arrays of start points, end points and pen numbers; a pen
 * number of -1 marks a free slot. The constructor allocates nothing, so Initial or Read must run
 * first. Slots come in blocks of 100: AddLA takes the first free slot and grows the arrays when
 * none is left, while DelLA frees a slot in place. SelLA finds the used segment nearest a point.
 * Write saves only used slots, and Read reloads them packed at the front.
 */
using System;
using System.Linq;
using System.IO;

namespace SyvaDex
{
    public class CLALine
    {
        private int my_Count;
        private int my_MaxCount;
        private CPointD[] PointSt;
        private CPointD[] PointEd;
        private sbyte[] PenNo;

        #region  コンストラクタ
        public CLALine()
        {
        }
        #endregion

        #region  地図化線分情報ｸﾗｽの初期化

        /// <summary>
        /// 地図化線分情報ｸﾗｽの初期化
        /// </summary>
        /// <remarks> </remarks>
        public void Initial()
        {
            my_Count = 0;
            my_MaxCount = 100;
            NewMemLA();
        }
        #endregion

        #region  地図化線分情報の最大数を返却

        public int GetMaxCount()
        {
            return my_MaxCount;
        }

        #endregion

        #region  地図化線分情報を格納する領域の設定

        public void NewMemLA()
        {
            // Each call builds new arrays with every slot free, discarding any previous contents.
            if (my_MaxCount <= 0)
            {
                return;
            }

            //地図化線分の末端座標
            PointSt = new CPointD[my_MaxCount];
            PointEd = new CPointD[my_MaxCount];
            //線分の属性(黒、赤、青)
            PenNo = new sbyte[my_MaxCount];

            for (int i = 0; i < my_MaxCount; i++)
            {
                PointSt[i] = new CPointD(0, 0);
                PointEd[i] = new CPointD(0, 0);
                PenNo[i] = -1;
            }

        }

        #endregion

        #region  図化線分情報ｸﾗｽの最大数の拡張

        /// <summary>
        /// 図化線分情報ｸﾗｽの最大数の拡張
        /// </summary>
        /// <remarks> </remarks>
        public void ExtMemLA()
        {
            CPointD[] pps; //地図化始点  退避用
            CPointD[] ppe; //地図化終点  退避用
            sbyte[] pn; //属性は、線、赤 
            int i;
            int oldMax = my_MaxCount;

            //  拡張サイズ
            my_MaxCount = my_MaxCount + 100;

            if (my_MaxCount <= 0)
            {
                return;
            }
            if (my_MaxCount <= oldMax)
            {
                return;
            }

            //  From が０以下の場合
            if (oldMax <= 0)
            {
                NewMemLA();
                return;
            }

            // The old arrays are held here because NewMemLA replaces them. Example: 100 slots grow
            // to 200, entries 0 to 99 are copied back, and 100 to 199 stay free.
            pps = PointSt;
            ppe = PointEd;
            pn = PenNo;

            NewMemLA();

            for (i = 0;i < oldMax;i++)
            {
                PointSt[i] = pps[i];
                PointEd[i] = ppe[i];
                PenNo[i] = pn[i];
            }

            ppe = null;
            pps = null;
            pn = null;
        }

        #endregion

        #region  地図化線分を選択

        public int SelLA(double mx, double my)
        {
            int i;
            int selln = -1;
            double dis;
            // Distances are compared squared, so no square root is needed.
            double mindis = 9.99999999999999E11;

            for (i = 0;i < my_MaxCount;i++)
            {
                if (0 <= PenNo[i])
                {
                    CPointD ps;
                    CPointD pe;
                    double x;
                    double y;

                    ps = PointSt[i];
                    pe = PointEd[i];

                    // When GlobalObjects.dcal_asi returns 0, the point it outputs gives the
                    // distance; otherwise the nearer of the two endpoints is used.
                    if (GlobalObjects.dcal_asi(ps.x, ps.y, pe.x, pe.y, mx, my, out x, out y, 0) == 0)
                    {
                        dis = Math.Pow(x - mx, 2) + Math.Pow(y - my, 2);
                    }
                    else
                    {
                        dis = Math.Min(Math.Pow(ps.x - mx, 2) + Math.Pow(ps.y - my, 2), Math.Pow(pe.x - mx, 2) + Math.Pow(pe.y - my, 2));
                    }
                    // An equal distance replaces the earlier match, so ties go to the higher
                    // index; -1 comes back when no slot is used.
                    if (!(mindis < dis))
                    {
                        mindis = dis;
                        selln = i;
                    }
                }
            }
            return selln;
        }

        #endregion

        #region  地図化線分の追加

        public int AddLA(CPointD ps, CPointD pe)
        {
            int i = 0;

            //  同じ点は登録しない
            if (Math.Sqrt(Math.Pow(ps.x - pe.x, 2) + Math.Pow(ps.y - pe.y, 2)) < 0.1)
            {
                return -1;
            }

            for (i = 0;i < my_MaxCount;i++)
            {
                if (0 > PenNo[i])
                {
                    break;
                }
            }

            // When every slot is used, i equals the old maximum, which after the extension is the
            // first new free slot.
            if (i == my_MaxCount)
            {
                ExtMemLA();
            }

            PointSt[i] = ps;
            PointEd[i] = pe;
            PenNo[i] = 0;

            my_Count++;

            return i;
        }

        #endregion

        #region  捜査線の削除

        /// <summary>
        /// Frees the slot in place without shifting the others, so the indices of the remaining
        /// segments stay valid.
        /// </summary>
        public void DelLA(int ln)
        {
            PointSt[ln] = PointEd[ln] = new CPointD(0, 0);
            PenNo[ln] = -1;
            my_Count--;
        }

        #endregion

        #region 地図化線分のSetとGet

        //地図化線分の始点座標
        //添字
        //[戻り値] 地図化始点
        public CPointD GetPointSt(int index)
        {
            return PointSt[index];
        }


        //地図化線分の終点座標
        //添字
        //[戻り値] 地図化終点
        public CPointD GetPointEd(int index)
        {
            return PointEd[index];
        }

        //地図化線分の属性
        //添字
        //[戻り値] 属性(線、赤)
        public sbyte GetPenNo(int index)
        {
            return PenNo[index];
        }
        #endregion

        #region  入力ﾌｧｲﾙを読込み

        public void Read(BinaryReader r,int ver)
        {
            // Restores the saved maximum, then fills and marks used the first my_Count slots; gaps
            // that existed when the file was saved are not kept.
            my_Count = r.ReadInt32();
            my_MaxCount = r.ReadInt32();
            NewMemLA();

            for (int i = 0;i < my_Count;i++)
            {
                PointSt[i].Read(r,ver);
                PointEd[i].Read(r,ver);
                PenNo[i] = 0;
            }
        }

        #endregion

        #region  入力ﾌｧｲﾙの書き出し

        public void Write(BinaryWriter w,int ver)
        {
            w.Write(my_Count);
            w.Write(my_MaxCount);

            // Only used slots are written, in index order, while the header still gives the full
            // maximum.
            for (int i = 0;i < my_MaxCount;i++)
            {
                if (PenNo[i] >= 0)
                {
                    PointSt[i].Write(w,ver);
                    PointEd[i].Write(w,ver);
                }
            }
        }

        #endregion
    }
}
