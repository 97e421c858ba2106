/*
 * Manages a calculation grid: an origin, a mesh pitch, mesh counts in X and Y, a progress X value,
 * and a three-dimensional array of CLBdValue cells indexed [y, x, layer] with two layers. The
 * array spans grid points 0..MeshCountY and 0..MeshCountX inclusive, so each axis is sized count
 * plus one. One of the NewMemLBnd methods must run before GetLBnd or Write touch cells. Read
 * restores the header and then the sparse list of recorded cells, setting each cell's LBsw flag.
 * Write emits only flagged cells, as (idy, idx, value) triples per layer.
 */
using System.IO;

namespace SyvaDex
{
    public class CCalArea
    {
        //計算範囲の始点座標
        private CPointD Point;
        //計算範囲のメッシュ間隔
        private double MeshPitch;
        //計算範囲のメッシュ個数X
        private int MeshCountX;
        //計算範囲のメッシュ個数Y
        private int MeshCountY;
        //計算範囲の進捗X
        private int StartMeshX;

        //計算範囲値
        private CLBdValue[,,] LBnd;

        #region コンストラクタ
        public CCalArea()
        {
            Initial();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// Resets to a pitch of 10 and StartMeshX of 1, and drops the cell array.
        /// </summary>
        public void Initial()
        {
            Point = new CPointD(0, 0);
            MeshPitch = 10;
            MeshCountX = 0;
            MeshCountY = 0;
            StartMeshX = 1;
            LBnd = null;
        }

        #endregion

        #region	SetsのかたちのGetとか

        //計算範囲の始点座標
        public CPointD GetPoint()
        {
            return Point;
        }

        //計算範囲の始点座標
        //座標点
        public void SetPoint(CPointD xy)
        {
            Point = xy;
        }

        //計算範囲のメッシュ間隔
        public double GetMeshPitch()
        {
            return MeshPitch;
        }

        //計算範囲のメッシュ間隔
        public void SetMeshPitch(double pit)
        {
            MeshPitch = pit;
        }

        //計算範囲のメッシュ個数X
        public int GetMeshCountX()
        {
            return MeshCountX;
        }

        //計算範囲のメッシュ個数X
        //メッシュ個数
        public void SetMeshCountX(int ms)
        {
            MeshCountX = ms;
        }

        //計算範囲のメッシュ個数Y
        public int GetMeshCountY()
        {
            return MeshCountY;
        }

        //計算範囲のメッシュ個数Y
        //メッシュ個数
        public void SetMeshCountY(int ms)
        {
            MeshCountY = ms;
        }

        //計算範囲の進捗X
        public int GetStartMeshX()
        {
            return StartMeshX;
        }

        //計算範囲の進捗X
        //メッシュ個数
        public void SetStartMeshX(int ms)
        {
            StartMeshX = ms;
        }

        //計算範囲値を返却
        public CLBdValue GetLBnd(int idy, int idx, int xy)
        {
            // Indices equal to the mesh counts are valid because each axis holds count plus one
            // points. Out-of-range requests get a fresh blank cell that is not stored, so values
            // set on it are lost.
            if (idx < 0 || idx > MeshCountX)
            {
                return new CLBdValue();
            }
            if (idy < 0 || idy > MeshCountY)
            {
                return new CLBdValue();
            }

            return LBnd[idy, idx, xy];
        }

        #endregion

        #region 計算範囲値の領域確保

        public bool NewMemLBnd1(int mx, int my)
        {
            // Non-positive sizes are reported as success without touching the existing array.
            if (my <= 0 || mx <= 0)
            {
                return true;
            }

            // The old array is dropped before allocating, so LBnd stays null if allocation throws.
            LBnd = null;

            try
            {
                // Example: mx = 3, my = 2 gives a 3 by 4 by 2 array, 24 cells, each holding a new
                // CLBdValue.
                LBnd = new CLBdValue[my + 1, mx + 1, 2];
                for (int j = 0; j <= my; j++)
                {
                    for (int k = 0; k <= mx; k++)
                    {
                        for (int l = 0; l < 2; l++)
                        {
                            LBnd[j, k, l] = new CLBdValue();
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 without allocating for non-positive sizes or when an array already exists, -1
        /// when allocation throws, and 1 when a new array was built.
        /// </summary>
        public int NewMemLBnd2(int mx, int my)
        {
            if (my <= 0 || mx <= 0)
            {
                return 0;
            }

            if (LBnd != null)
            {
                return 0;
            }

            try
            {
                LBnd = new CLBdValue[my + 1, mx + 1, 2];
                for (int j = 0; j <= my; j++)
                {
                    for (int k = 0; k <= mx; k++)
                    {
                        for (int l = 0; l < 2; l++)
                        {
                            LBnd[j, k, l] = new CLBdValue();
                        }
                    }
                }
            }
            catch
            {
                return -1;
            }
            return 1;
        }

        //確保に失敗した場合は元の計算範囲値に戻す
        public bool NewMemLBnd3(int mx, int my)
        {
            if (my <= 0 || mx <= 0)
            {
                return true;
            }

            // Keeps the current array so the catch block can put it back if the new allocation
            // fails part way.
            CLBdValue[, ,] lbnd = LBnd;

            try
            {
                LBnd = new CLBdValue[my + 1, mx + 1, 2];
                for (int j = 0; j <= my; j++)
                {
                    for (int k = 0; k <= mx; k++)
                    {
                        for (int l = 0; l < 2; l++)
                        {
                            LBnd[j, k, l] = new CLBdValue();
                        }
                    }
                }
            }
            catch
            {
                LBnd = lbnd;
                return false;
            }
            lbnd = null;
            return true;
        }
        #endregion

        #region 計算範囲値の解放

        public void DelMemLBnd()
        {
            LBnd = null;
        }

        #endregion

        #region 座標値を与えて、該当する計算範囲値の配列のインデックス(idy, idx)を計算する関数
        //[引数]  mx	画面上ｐｘ座標
        //[戻り値] idy, idxに、指定された座標値に該当する計算範囲値の添字インデックス

        public void SelLBnd(double mx, double my, out int idy, out int idx)
        {
            // Converts a coordinate to indices by dividing it by the mesh pitch and passing the
            // quotient to GlobalObjects.ymarume; for example, my = 25 with pitch 10 passes 2.5.
            // The result is not range-checked against the mesh counts.
            idy = (int)GlobalObjects.ymarume(my / MeshPitch, 0);
            idx = (int)GlobalObjects.ymarume(mx / MeshPitch, 0);
        }

        #endregion

        #region ファイルの読みこみ

        public bool Read(BinaryReader r, int ver)
        {
            Point.Read(r, ver);
            MeshPitch = r.ReadDouble();
            MeshCountX = r.ReadInt32();
            MeshCountY = r.ReadInt32();
            // Files before version 13 hold no StartMeshX and no cell list, so StartMeshX keeps its
            // current value and every cell stays unrecorded.
            if (ver >= 13)
            {
                StartMeshX = r.ReadInt32();
            }

            // An allocation failure aborts the read with false.
            if (NewMemLBnd1(MeshCountX, MeshCountY) == false)
            {
                return false;
            }
            if (ver >= 13)
            {
                int idy, idx;
                for (int xy = 0; xy < 2; xy++)
                {
                    int cnt = r.ReadInt32();    //記録されている計算範囲値の個数
                    for (int i = 0; i < cnt; i++)
                    {
                        idy = r.ReadInt32();
                        idx = r.ReadInt32();
                        // Each record is checked against both the mesh counts and the real array
                        // bounds. One bad record aborts the read with false, leaving the cells
                        // already read in place.
                        if (LBnd == null ||
                            idy < 0 || idy > MeshCountY || idy >= LBnd.GetLength(0) ||
                            idx < 0 || idx > MeshCountX || idx >= LBnd.GetLength(1))
                        {
                            return false;
                        }
                        // Marking the cell as recorded lets Write emit it again on the next save.
                        LBnd[idy, idx, xy].SetLBsw(true);
                        LBnd[idy, idx, xy].Read(r, ver);
                    }
                }
            }
            return true;
        }

        #endregion

        #region 入力ﾌｧｲﾙの書き出し
        // //[引数] ver	データ形式区分
        public void Write(BinaryWriter w, int ver)
        {
            Point.Write(w, ver);
            w.Write(MeshPitch);
            w.Write(MeshCountX);
            w.Write(MeshCountY);
            // StartMeshX and both cell lists are written whatever ver is passed.
            w.Write(StartMeshX);

            int idn;
            for (int xy = 0; xy < 2; xy++)
            {
                int cnt = 0;
                // The first pass counts recorded cells in this layer; a null array gives a count
                // of 0, so the second pass is skipped.
                for (int idy = 0; LBnd != null && idy <= MeshCountY; idy++)
                {
                    for (int idx = 0; idx <= MeshCountX; idx++)
                    {
                        if (LBnd[idy, idx, xy].GetLBsw())
                        {
                            cnt = cnt + 1;
                        }
                    }
                }
                w.Write(cnt);
                if (cnt > 0)
                {
                    idn = 0;
                    for (int idy = 0; idy <= MeshCountY; idy++)
                    {
                        for (int idx = 0; idx <= MeshCountX; idx++)
                        {
                            if (LBnd[idy, idx, xy].GetLBsw())
                            {
                                w.Write(idy);
                                w.Write(idx);
                                LBnd[idy, idx, xy].Write(w, ver);
                                idn = idn + 1;
                                // Scanning stops as soon as every counted cell is written,
                                // breaking out of both loops.
                                if (idn >= cnt)
                                {
                                    break;
                                }
                            }
                        }
                        if (idn >= cnt)
                        {
                            break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
