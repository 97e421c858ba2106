/*
 * Computes wave-direction angles for the energy transfer diagram, places calculation areas on the
 * screen and finds which area holds a given point, clears calculated data together with its side
 * files, and loads wave and breaking results from text files into the per-area grids. Side files
 * are named from Data_FilePath by replacing or extending its extension. Ene_Inf.CalSw carries the
 * progress state: DepDatClr sets it to 0, CalDat_Read sets it to 2 when a yno file is present, and
 * CalDat_Read sets it to 3 after a successful load. Inside CalDat_Read, PltDatClr runs before
 * reading, and the sector returned by CalMAngle decides the order in which the kka and sai lines
 * are matched to grid points. DigitalMap, HCheckLine, HCheckPoint and the triangle arrays are form
 * fields shared by these methods.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace Ene_Win
{
    /// <summary>
    /// エネルギー伝達図：エネルギー伝達図画面クラス
    /// </summary>
    public partial class EneFrm : Form
    {
        /// <summary>
        /// 海側の偏角度を求める→今回計算の偏角度を求める
        /// </summary>
        /// <returns>偏角</returns>
        public double CalEneAngle()
        {
            double angle;
            // Ene_Inf.MSw picks how the direction is given: 0 subtracts M16 steps of 22.5 degrees
            // from Tik_Inf.JihokuDeg, 1 adds MA, and any other value subtracts MA.
            if (Ene_Inf.MSw == 0)
            {
                angle = ((MainFrm)MdiParent).Tik_Inf.JihokuDeg - Ene_Inf.M16 * 22.5;
            }
            else if (Ene_Inf.MSw == 1)
            {
                angle = ((MainFrm)MdiParent).Tik_Inf.JihokuDeg + Ene_Inf.MA;
            }
            else
            {
                angle = ((MainFrm)MdiParent).Tik_Inf.JihokuDeg - Ene_Inf.MA;
            }

            // The bearing is turned into 90 minus itself and then folded into 0..360; for example,
            // JihokuDeg 350 with MSw 1 and MA 30 gives 380, then 90 - 380 = -290, and one +360
            // step leaves 70.
            angle = 90.0 - angle;

            // 表示角度が０～３５９度の間にn度を補正
            while (angle < -0.000001)
            {
                angle += 360;
            }
            // Because of the small tolerances, a value just under 0 (above -0.000001) is kept, and
            // a value within 0.00001 of 360 is pulled down to about 0, so exactly 360 returns as
            // 0.
            while (angle > 360.0 - 0.00001)
            {
                angle -= 360;
            }
            return angle;
        }
        /// <summary>
        /// 表示角度設定
        /// </summary>
        /// <param name="sw">状態値（back_Osw）</param>
        /// <returns>表示角度（ly）</returns>
        public double CalMAngle(out int sw)
        {
            // 表示角度は，αを用いない（波高分布図および加工記録図に表示する偏角は入射波方向の偏角）とき０とし，関数値を返す。
            if (Ene_Inf.AngleFlag == 0)
            {
                // With AngleFlag 0 the sector is fixed at 0 and no screen angle is used, so
                // CalDat_Read then takes the top-row-first read order.
                sw = 0;
                return 0.0;
            }

            // 画面座標からの角度を求める
            double angle;
            // dly is the screen rotation from Gamen; subtracting it below gives the direction
            // relative to the displayed grid, instead of the 90-minus form that CalEneAngle uses.
            double dly = Gamen.GetAngle();
            if (Ene_Inf.MSw == 0)
            {
                angle = ((MainFrm)MdiParent).Tik_Inf.JihokuDeg - Ene_Inf.M16 * 22.5;
            }
            else if (Ene_Inf.MSw == 1)
            {
                angle = ((MainFrm)MdiParent).Tik_Inf.JihokuDeg + Ene_Inf.MA;
            }
            else
            {
                angle = ((MainFrm)MdiParent).Tik_Inf.JihokuDeg - Ene_Inf.MA;
            }
            angle -= dly;

            // 波向線標記上の角度の値が０～３５９度の間にn度を補正
            while (angle < -0.000001)
            {
                angle += 360;
            }
            while (angle > 360.0 - 0.00001)
            {
                angle -= 360;
            }
            // The normalized angle is split into four 90-degree sectors centered on 90, 180, 270
            // and 0; sw records the sector and the angle is re-expressed as an offset from that
            // center, so the result lies near -45..45. A boundary value goes to the earlier
            // branch: exactly 135 gives sw 0 and returns 45. Example: base 100 and dly 30 give 70,
            // so sw is 0 and -20 is returned.
            if (angle > 45 - 0.000001 && angle < 135 + 0.000001)
            {
                sw = 0;
                angle -= 90.0;
            }
            else if (angle > 135 - 0.000001 && angle < 225 + 0.000001)
            {
                sw = 1;
                angle -= 180.0;
            }
            else if (angle > 225 - 0.000001 && angle < 315 + 0.000001)
            {
                sw = 2;
                angle -= 270.0;
            }
            else
            {
                // Sector 3 covers both 315..360 and 0..45; only the upper part is shifted by -360,
                // so 340 becomes -20 while 20 stays 20.
                sw = 3;
                if (angle > 315 && angle < 360.0 - 0.00001)
                {
                    angle -= 360.0;
                }
            }
            return angle;
        }

        /// <summary>
        /// 領域ごとの画面座標に配置し座標値を格納する。
        /// </summary>
        /// <param name="index">計算領域</param>
        public void CalAreaPoint(int index)
        {
            // Area 0 is the anchor and its point is not changed here, so with one area or fewer
            // there is nothing to place.
            if (CalACnt <= 1)
            {
                return;
            }
            // A negative index recomputes every area from 1 up; a positive index recomputes only
            // that area; 0 or an index at or past CalACnt is ignored.
            if (index == 0 || index >= CalACnt)
            {
                return;
            }
            double[] deltaX = new double[CalACnt];
            double[] xxa = new double[CalACnt];
            double[] yya = new double[CalACnt];
            int[] mcnty = new int[CalACnt];
            int[] mstrx = new int[CalACnt];

            CPointD point = new CPointD();

            double angle = this.Gamen.GetAngle();

            // Area 0's stored point seeds the chain, and the later offsets are built in unrotated
            // coordinates starting from it.
            xxa[0] = CalArea[0].GetPoint().x;
            yya[0] = CalArea[0].GetPoint().y;
            int maxIndex;
            if (index < 0)
            {
                maxIndex = CalACnt;
            }
            else
            {
                // Even when only one area is wanted, every earlier area must be walked, because
                // each area's origin is derived from the one before it.
                maxIndex = index + 1;
            }
            for (int k = 0; k < maxIndex; k++)
            {
                deltaX[k] = CalArea[k].GetMeshPitch();
                mcnty[k] = CalArea[k].GetMeshCountY();
                mstrx[k] = CalArea[k].GetStartMeshX();
            }
            for (int k = 1; k < maxIndex; k++)
            {
                // Area k is placed against area k-1: x moves right by half of k-1's pitch and back
                // by (start mesh X - 1) of k's pitch; y moves past the (rows - 1) of k-1 plus half
                // of both pitches. Example: area 0 at (0,0) with pitch 10 and 5 rows, and area 1
                // with pitch 5 and start mesh X 3, give x = 0 + 5 - 10 = -5 and y = 0 + 40 + 5 +
                // 2.5 = 47.5.
                xxa[k] = xxa[k - 1] + 0.5 * deltaX[k - 1]
                     - (mstrx[k] - 1) * deltaX[k];
                yya[k] = yya[k - 1] + (mcnty[k - 1] - 1) * deltaX[k - 1]
                     + 0.5 * deltaX[k - 1] + 0.5 * deltaX[k];
                // Only the requested area, or every area for a negative index, is converted and
                // stored; xxa and yya keep the unconverted values so the next step of the chain
                // can use them.
                if (index < 0 || index == k)
                {
                    // dcal_cvt receives the unrotated point, area 0's point as reference and again
                    // as offset, the cosine and sine of the negated screen angle and a scale of
                    // 1.0, and writes its result into point.
                    GlobalObjects.dcal_cvt(xxa[k], yya[k], xxa[0], yya[0],
                        Math.Cos(-angle * Math.PI / 180), Math.Sin(-angle * Math.PI / 180), 1.0,
                        xxa[0], yya[0], out point.x, out point.y);

                    this.CalArea[k].SetPoint(point);
                }
            }
            yya = null;
            xxa = null;
            deltaX = null;

            mstrx = null;
            mcnty = null;
        }
        /// <summary>
        /// 指定した座標値がどの計算領域に含まれているか検索する。
        /// 見つからなかったら、-1を返す。
        /// 見つかったら、当該計算領域座標番号を返す。
        /// </summary>
        /// <param name="xy">指定座標</param>
        /// <returns>当該計算領域座標番号</returns>
        private int SearchCalArea(CPointD xy)
        {
            // With no areas, -1 is returned before the screen angle is read.
            if (CalACnt <= 0)
            {
                return -1;
            }
            int i, j, k;
            double deltaL;
            double xp, yp;
            CPointD p;
            CPointD[] point = new CPointD[2];
            // 回転角度の取り込み

            double angle = this.Gamen.GetAngle();
            // Areas are tested in index order and the first hit is returned, so a point inside
            // overlapping areas maps to the lowest index.
            for (i = 0; i < CalACnt; i++)
            {
                p = CalArea[i].GetPoint();

                deltaL = CalArea[i].GetMeshPitch();
                j = CalArea[i].GetMeshCountX();
                k = CalArea[i].GetMeshCountY();
                // The area's extent in its own grid coordinates reaches half a pitch beyond the
                // outer mesh points; for example, pitch 10 with 3 by 4 points spans x from -5 to
                // 25 and y from -5 to 35.
                point[0] = new CPointD(0.0 - deltaL * 0.5, 0.0 - deltaL * 0.5);
                point[1] = new CPointD(deltaL * (j - 1) + deltaL * 0.5, deltaL * (k - 1) + deltaL * 0.5);

                // The query point goes to dcal_cvt relative to the area's stored point, with the
                // cosine and sine of the positive screen angle (the opposite sign to CalAreaPoint)
                // and a zero offset, so xp and yp can be compared with the local extent.
                GlobalObjects.dcal_cvt(xy.x, xy.y, p.x, p.y,
                                Math.Cos(angle * Math.PI / 180), Math.Sin(angle * Math.PI / 180), 1.0, 0.0, 0.0,
                                out xp, out yp);

                // A 0.001 margin on every side lets points lying on the border count as inside.
                if (!(xp < point[0].x - 0.001) && !(xp > point[1].x + 0.001) && !(yp < point[0].y - 0.001) && !(yp > point[1].y + 0.001))
                {
                    point = null;
                    return i;
                }
            }
            point = null;
            return -1;
        }

        /// <summary>
        /// エネルギー伝達図：等深線削除
        /// </summary>
        private void RemoveDEC()
        {
            // The base name keeps the dot, so a data path ending in sample.dat yields sample.dec;
            // if the path has no dot, k is -1 and only the extension is used.
            int k = Data_FilePath.LastIndexOf('.');
            string s = Data_FilePath.Substring(0, k + 1);
            try
            {
                // File.Delete does not fail when the file is absent, so the message below appears
                // only when the deletion itself fails or the path is invalid; the caller is not
                // told either way.
                File.Delete(s + "dec");
            }
            catch
            {
                MessageBox.Show("連続計算ファイル[" + s + "DEC]を削除できません。", "DEC", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// エネルギー伝達図：種別数削除
        /// </summary>
        private void RemoveCMH()
        {
            // Uses the same base-name rule as RemoveDEC, here with the cmh extension.
            int k = Data_FilePath.LastIndexOf('.');
            string s = Data_FilePath.Substring(0, k + 1);
            try
            {
                File.Delete(s + "cmh");
            }
            catch
            {
                MessageBox.Show("連続計算ファイル[" + s + "CMH]を削除できません。", "CMH", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// エネルギー伝達図：等深線分類データのクリア
        /// </summary>
        private void TriDatClr()
        {
            int k;
            // Every slot up to MAX_CALAREA is reset, not only the CalACnt areas in use.
            for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                this.HCheckLine[k].SetMinKDH(0.0f);
                this.HCheckLine[k].SetMaxKDH(0.0f);
            }
            for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                this.TriLine[k].Initial();
            }
            for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                TriNo[k] = 0;
            }
            for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                // The chained assignment sets all three per-area arrays to null, so later code
                // must rebuild them before indexing into them.
                TriNum[k] = TriPnt[k] = CntTrisw[k] = null;
            }
        }

        /// <summary>
        /// エネルギー伝達図：再計算
        /// </summary>
        /// <param name="sw">再計算の範囲（-1：全計算領域、０以上：font[i]の領域）</param>
        private void DepDatClr(int sw)
        {
            int j, k, s_a, e_a;
            // Any negative sw clears every area slot and the shared block data; a sw of zero or
            // more clears only that one area's grid.
            if (!(sw >= 0))
            {
                s_a = 0; e_a = GlobalObjects.MAX_CALAREA;
            }
            else
            {
                s_a = sw; e_a = sw + 1;
            }
            for (k = s_a; k < e_a; k++)
            {
                // Counts are zeroed first, so loops bounded by GetmsCount, such as the ones in
                // PltDatClr, skip this area once its buffers are released.
                DigitalMap[k].SetmsCount(0);
                DigitalMap[k].SetmxCount(0);
                DigitalMap[k].SetmyCount(0);

                DigitalMap[k].DelMemValue();            // メモリ解放
                DigitalMap[k].DelMemH_Flag();           // メモリ解放
                DigitalMap[k].DelMemD_Flag();           // メモリ解放
                DigitalMap[k].DelMemN_Flag();           // メモリ解放
                DigitalMap[k].DelMemV_Flag();           // メモリ解放
                DigitalMap[k].DelMemK_Flag();           // メモリ解放
                DigitalMap[k].DelMemB_Flag();           // メモリ解放
                DigitalMap[k].DelMemLSsw();             // メモリ解放
                DigitalMap[k].DelMemBDsw();             // メモリ解放

                // After clearing, the pitch is put back to 10.0 and the depth limits to 0.
                DigitalMap[k].SetmsPitch(10.0);
                DigitalMap[k].SetMinH(0.0f);
                DigitalMap[k].SetMaxH(0.0f);
                

                DigitalMap[k].SetbdCount(0);            // 境界直線の本数
                DigitalMap[k].DelMemBound();
            }
            if (!(sw >= 0))
            {
                // BlkXY has MAX_CALAREA + 1 entries, one more than the area arrays.
                for (k = 0; k < GlobalObjects.MAX_CALAREA + 1; k++)
                {
                    BlkXY[k].Initial();
                }
                SamXY.Initial();
                BlkEr.Initial();
                // Only a sw of exactly -1 also deletes the cmh file; other negative values keep
                // it.
                if (sw == -1)
                {
                    RemoveCMH();
                }
            }
            // Both columns of each Sansyutu_M row, up to the count of MainFrm's Sansyutu, are set
            // to -1; this also runs for single-area clears.
            for (k = 0; k < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); k++)
            {
                Sansyutu_M[k, 1] = Sansyutu_M[k, 0] = -1;
            }
            for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                HCheckPoint[k].Initial(); ;
            }
            for (k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                HCheckLine[k].Initial();
            }
            // TriDatClr runs after HCheckLine.Initial and then sets each HCheckLine's KDH limits
            // to 0.
            TriDatClr();                // 等深線分類データのクリア

            // CalSw 0 is the state that CalDat_Read rejects with its request to run the depth
            // calculation first.
            Ene_Inf.CalSw = 0;
            {
                // The yno file is deleted here as well, so CalDat_Read will not take its
                // result-reload path.
                k = Data_FilePath.LastIndexOf('.');
                string s = Data_FilePath.Substring(0, k + 1);
                try
                {
                    File.Delete(s + "yno");
                }
                catch
                {
                    MessageBox.Show("連続計算ファイル[" + s + "YNO]を削除できません。", "YNO", MessageBoxButtons.OK);
                }
            }
            // The menu refresh calls come after the reset so they see the cleared state.
            Menu_m_bLand();
            Menu_m_bSam();
            Menu_HSlp();
            Menu_Joki();
        }

        /// <summary>
        /// エネルギー伝達図：境界破線の再作成
        /// </summary>
        public void BndDatClr()
        {
            int j;
            // Clears the same check points, check lines and triangle data as the end of DepDatClr,
            // but leaves the grids, CalSw and all files untouched.
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                this.HCheckPoint[j].Initial();
            }
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                this.HCheckLine[j].Initial();
            }
            TriDatClr();                // 等深線分類データのクリア
        }

        /// <summary>
        /// エネルギー伝達図：屈折度の配列
        /// </summary>
        public void PltDatClr()
        {
            int j, k, l;
            // Flag rows run up to MAX_ZMNINF and columns up to each area's msCount, so areas whose
            // count is zero are skipped.
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                for (k = 0; k < GlobalObjects.MAX_ZMNINF; k++)
                {
                    for (l = 0; l < DigitalMap[j].GetmsCount(); l++)
                    {
                        DigitalMap[j].SetD_Flag(k, l, 0);
                        DigitalMap[j].SetK_Flag(k, l, 0);
                        DigitalMap[j].SetN_Flag(k, l, 0);
                        DigitalMap[j].SetV_Flag(k, l, 0);
                        DigitalMap[j].SetB_Flag(k, l, 0);
                    }
                }
            }

            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                // H0 is cleared for every slot; CalDat_Read saves area 0's H0 beforehand and
                // writes it back into the active areas after calling this method.
                DigitalMap[j].SetH0(0.0);
            }

            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                for (k = 0; k < DigitalMap[j].GetmsCount(); k++)
                {
                    // For each point, wave height, H0DS, direction and SaiSw are set to zero
                    // through the value that GetValue returns.
                    CCalValue value = DigitalMap[j].GetValue(k);
                    value.SetH1f3(0.0f);
                    value.SetH0DS(0.0f);
                    value.SetDirect(0.0f);
                    value.SetSaiSw(0);
                }
            }

            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                DigitalMap[j].SetMinH1f3(0.0f);
                DigitalMap[j].SetMinH0DS(0.0f);
                DigitalMap[j].SetMaxH1f3(0.0f);
                DigitalMap[j].SetMaxH0DS(0.0f);
            }

            for (j = 0; j < GlobalObjects.MAX_ZMNINF; j++)
            {
                for (k = 0; k < 4; k++)
                {
                    // Each of the MAX_ZMNINF by 4 ContPara entries gets CalFlag 0, and their
                    // height and delete positions are reset for every area slot.
                    this.ContPara[j, k].CalFlag = 0;
                    for (l = 0; l < GlobalObjects.MAX_CALAREA; l++)
                    {
                        this.ContHgtPos[j, k, l].Initial();
                        this.ContDelPos[j, k, l].Initial();
                    }
                }
            }
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                ContGroup[j].Initial();
            }
            // Unlike the other file helpers, the dot is dropped here: for sample.dat, area index 0
            // gives sample_H1.CSV and sample_N1.CSV, numbered from 1.
            int klength = Data_FilePath.LastIndexOf('.');
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                for (k = 0; k < 2; k++)
                {
                    string s;
                    if (k == 0)
                    {
                        s = Data_FilePath.Substring(0, klength) + String.Format("_H{0}.CSV", j + 1);
                    }
                    else
                    {
                        s = Data_FilePath.Substring(0, klength) + String.Format("_N{0}.CSV", j + 1);
                    }
                    try
                    {
                        // Files are tried for all MAX_CALAREA slots; absent files raise nothing,
                        // so a message appears only for a file that cannot be deleted.
                        File.Delete(s);
                    }
                    catch
                    {
                        MessageBox.Show("計算結果ファイル[" + s + "]を削除できません。", "CSV", MessageBoxButtons.OK);
                    }
                }
            }
            // Reg_HConfirm and Menu_HConfirm run after the results are cleared.
            Reg_HConfirm();
            Menu_HConfirm();
        }

        /// <summary>
        /// ＳＫＡファイルから計算結果を読み込む。
        /// </summary>
        /// <param name="msw">取得項目（0：波向、それ以外：波高）</param>
        /// <param name="jano">計算領域番号</param>
        /// <param name="mno">格子点番号</param>
        /// <param name="dir">波向</param>
        /// <param name="h1f3">波高</param>
        /// <returns>0：正常、-2：エラー</returns>
        private int 準沖波_Read(int msw, int jano, int mno, out float dir, out float h1f3)
        {
            // Both outputs start at 0, so the caller gets zeros on every failure path.
            dir = 0.0f;
            h1f3 = 0.0f;

            int klength;
            klength = Data_FilePath.LastIndexOf('.');
            string afile = Data_FilePath.Substring(0, klength + 1);
            int jj, mmy, l;
            // The kka file is read as one line per grid point, starting at the last area, its top
            // row (myCount - 1) and column 0; mmy holds the current area's x count.
            jj = CalACnt - 1;
            mmy = DigitalMap[jj].GetmxCount();

            l = DigitalMap[jj].GetmyCount() - 1;

            int kk = 0;
            bool found = false;
            char[] sp = new char[] { ' ' };
            string s = afile + "kka";
            try
            {
                string line = "";
                using (StreamReader reader = new StreamReader(s, Encoding.GetEncoding("Shift_JIS")))
                {
                    while (reader.Peek() >= 0)
                    {
                        line = reader.ReadLine();
                        // GetLSw2 maps a row and column to a point number, and a negative value
                        // means the slot has no point; a line matches only when the walk is in
                        // area jano and that number equals mno.
                        klength = DigitalMap[jj].GetLSw2(l, kk);
                        if (klength >= 0 && jj == jano && klength == mno)
                        {
                            // Fields are split on spaces with empty entries removed, so repeated
                            // spaces do not shift the indexes; zero-based field 7 is the direction
                            // and field 3 the height, and only the output chosen by msw is filled.
                            string[] tokens = line.Split(sp, StringSplitOptions.RemoveEmptyEntries);
                            if (msw == 0)
                            {
                                dir = Convert.ToSingle(tokens[7]);
                            }
                            else
                            {
                                h1f3 = Convert.ToSingle(tokens[3]);
                            }
                            found = true;
                            break;
                        }
                        // Columns advance first, then rows count down, and then the walk moves to
                        // the top row of the previous area; it stops after row 0 of area 0.
                        kk++;
                        if (kk == mmy)
                        {
                            if (--l < 0)
                            {
                                if (--jj < 0)
                                {
                                    break;
                                }
                                mmy = DigitalMap[jj].GetmxCount();
                                l = DigitalMap[jj].GetmyCount() - 1;
                            }
                            kk = 0;
                        }
                    }
                }
            }
            catch
            {
                // Any exception from opening, reading or converting, including a line with too few
                // fields, ends up here and returns -2.
                MessageBox.Show("計算結果ファイル[" + s + "]を開けません。", "KKA", MessageBoxButtons.OK);
                return -2;
            }
            if (!found)
            {
                MessageBox.Show("計算結果を読み込めません。", "KKA", MessageBoxButtons.OK);
                return -2;
            }

            return 0;
        }

        private int CalDat_Read()
        {
            CCalValue value;

            int jj, kk, lsw2, l, hangle;
            int mmy;
            int ic;
            int klength;
            string afile;
            string s;
            float deg;

            // H0 of area 0 is saved because PltDatClr, called below, zeroes H0 in every area.
            double bak_h0 = DigitalMap[0].GetH0();

            klength = Data_FilePath.LastIndexOf('.');
            afile = Data_FilePath.Substring(0, klength + 1);
            s = afile + "yno";
            // A yno file that exists means there are new results to load: the file is deleted,
            // CalSw is set to 2, the old plot data is cleared, and H0 is restored for the active
            // areas before reading.
            if (File.Exists(s) == true)
            {
                try
                {
                    File.Delete(s);
                }
                catch
                {
                    MessageBox.Show("連続計算ファイル[" + s + "]を削除できません。", "YNO", MessageBoxButtons.OK);
                    return -2;
                }
                Ene_Inf.CalSw = 2;

                PltDatClr();
                this.pictureBox1.Refresh();

                for (jj = 0; jj < CalACnt; jj++)
                {
                    DigitalMap[jj].SetH0(bak_h0);
                }

            }
            // CalSw gates the load: 0 and 1 ask for the depth or the wave calculation first, 3
            // returns -3 because the results are already loaded, and only 2 goes on.
            if (Ene_Inf.CalSw == 0)
            {
                MessageBox.Show("水深計算を行ってください。", "CAL", MessageBoxButtons.OK);
                return -2;
            }
            if (Ene_Inf.CalSw == 1)
            {
                MessageBox.Show("波浪計算を行ってください。", "CAL", MessageBoxButtons.OK);
                return -2;
            }

            if (Ene_Inf.CalSw == 3)
            {
                return -3;
            }

            // Only the sector from CalMAngle is used; it decides at which corner of the last area
            // the file lines start and in which direction the walk goes.
            this.CalMAngle(out hangle);

            jj = CalACnt - 1;
            mmy = DigitalMap[jj].GetmxCount();
            kk = DigitalMap[jj].GetmyCount();

            // Start corners are: sector 0, top row and column 0; sector 1, row 0 and column 0;
            // sector 2, row 0 and the last column; sector 3, top row and the last column.
            if (hangle == 0)
            {
                l = kk - 1;
                lsw2 = 0;
            }
            else if (hangle == 1)
            {
                l = 0;
                lsw2 = 0;
            }
            else if (hangle == 2)
            {
                l = 0;
                lsw2 = mmy - 1;
            }
            else
            {
                l = kk - 1;
                lsw2 = mmy - 1;
            }

            // From here on, each early return puts the cursor back to Default.
            this.Cursor = Cursors.WaitCursor;

            char[] sp = new char[] { ' ' };

            s = afile + "kka";
            try
            {
                string line = "";
                using (StreamReader reader = new StreamReader(s, Encoding.GetEncoding("Shift_JIS")))
                {
                    while (reader.Peek() >= 0)
                    {
                        line = reader.ReadLine();
                        ic = DigitalMap[jj].GetLSw2(l, lsw2);
                        if (ic >= 0)
                        {
                            string[] tokens = line.Split(sp, StringSplitOptions.RemoveEmptyEntries);
                            // The file direction is negated and offset by 360, 270, 180 or 90 for
                            // sectors 0 to 3, then brought under 360 once; for example, 30 in
                            // sector 1 gives -30 + 270 = 240, and 0 in sector 0 gives 360, which
                            // becomes 0.
                            deg = -Convert.ToSingle(tokens[7]);
                            if (hangle == 0)
                            {
                                deg += 360.0f;
                            }
                            else if (hangle == 1)
                            {
                                deg += 270.0f;
                            }
                            else if (hangle == 2)
                            {
                                deg += 180.0f;
                            }
                            else
                            {
                                deg += 90.0f;
                            }
                            if (deg > 359.99999) deg -= 360.0f;
                            value = DigitalMap[jj].GetValue(ic);
                            value.SetH1f3(Convert.ToSingle(tokens[3]));
                            // H0DS is taken from field 4 only when BreakerFlag is 0; otherwise the
                            // value cleared earlier stays.
                            if (Ene_Inf.BreakerFlag == 0)
                            {
                                value.SetH0DS(Convert.ToSingle(tokens[4]));
                            }
                            value.SetDirect(deg);
                        }

                        // Sector 0 walks columns up, rows down and then earlier areas; sector 1
                        // walks rows up, then columns up; sector 2 walks columns down, then rows
                        // up; sector 3 walks rows down, then columns down. Only sector 0 moves on
                        // to another area, and the others stop at the end of the last area.
                        if (hangle == 0)
                        {
                            lsw2++;
                            if (lsw2 == mmy)
                            {
                                if (--l < 0)
                                {
                                    if (--jj < 0)
                                    {
                                        break;
                                    }
                                    mmy = DigitalMap[jj].GetmxCount();
                                    kk = DigitalMap[jj].GetmyCount();
                                    l = kk - 1;
                                }
                                lsw2 = 0;
                            }
                        }
                        else if (hangle == 1)
                        {
                            l++;
                            if (l == kk)
                            {
                                lsw2++;
                                if (lsw2 == mmy)
                                {
                                    break;
                                }
                                l = 0;
                            }
                        }
                        else if (hangle == 2)
                        {
                            if (--lsw2 < 0)
                            {
                                l++;
                                if (l == kk)
                                {
                                    break;
                                }
                                lsw2 = mmy - 1;
                            }
                        }
                        else
                        {
                            if (--l < 0)
                            {
                                if (--lsw2 < 0)
                                {
                                    break;
                                }
                                l = kk - 1;
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("計算結果ファイル[" + s + "]を開けません。", "KKA", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                return -2;
            }

            // The first loop changed the walk variables, so the same starting corner is set up
            // again for the sai file, whose lines are matched to points in the same order.
            jj = CalACnt - 1;
            mmy = DigitalMap[jj].GetmxCount();
            kk = DigitalMap[jj].GetmyCount();

            if (hangle == 0)
            {
                l = kk - 1;
                lsw2 = 0;
            }
            else if (hangle == 1)
            {
                l = 0;
                lsw2 = 0;
            }
            else if (hangle == 2)
            {
                l = 0;
                lsw2 = mmy - 1;
            }
            else
            {
                l = kk - 1;
                lsw2 = mmy - 1;
            }
            s = afile + "sai";
            try
            {
                string line = "";
                using (StreamReader reader = new StreamReader(s, Encoding.GetEncoding("Shift_JIS")))
                {
                    while (reader.Peek() >= 0)
                    {
                        line = reader.ReadLine();

                        ic = DigitalMap[jj].GetLSw2(l, lsw2);

                        if (ic >= 0)
                        {
                            string[] tokens = line.Split(sp, StringSplitOptions.RemoveEmptyEntries);
                            value = DigitalMap[jj].GetValue(ic);
                            // Field 2 of each sai line is read as a 16-bit integer into SaiSw.
                            value.SetSaiSw(Convert.ToInt16(tokens[2]));
                        }

                        if (hangle == 0)
                        {
                            lsw2++;
                            if (lsw2 == mmy)
                            {
                                if (--l < 0)
                                {
                                    if (--jj < 0)
                                    {
                                        break;
                                    }
                                    mmy = DigitalMap[jj].GetmxCount();
                                    kk = DigitalMap[jj].GetmyCount();
                                    l = kk - 1;
                                }
                                lsw2 = 0;
                            }
                        }
                        else if (hangle == 1)
                        {
                            l++;
                            if (l == kk)
                            {
                                lsw2++;
                                if (lsw2 == mmy)
                                {
                                    break;
                                }
                                l = 0;
                            }
                        }
                        else if (hangle == 2)
                        {
                            if (--lsw2 < 0)
                            {
                                l++;
                                if (l == kk)
                                {
                                    break;
                                }
                                lsw2 = mmy - 1;
                            }
                        }
                        else
                        {
                            if (--l < 0)
                            {
                                if (--lsw2 < 0)
                                {
                                    break;
                                }
                                l = kk - 1;
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("砕波結果ファイル[" + s + "]を開けません。", "SAI", MessageBoxButtons.OK);

                this.Cursor = Cursors.Default;
                return -2;
            }

            int sw = 0;
            // With BreakerFlag 1, a FlagKDH of 2 or more is lowered by 2 and a DigKind of 1
            // becomes 0; if either changed, the drawing title is rebuilt through retZumenTitle2.
            if (Ene_Inf.BreakerFlag == 1)
            {
                if (Ene_Inf.FlagKDH >= 2)
                {
                    Ene_Inf.FlagKDH -= 2;
                    sw = 1;
                }
                if (Ene_Inf.DigKind == 1)
                {
                    Ene_Inf.DigKind = 0;
                    sw = 1;
                }
            }
            if (sw == 1)
            {
                Ene_Inf.ZumenTitle = retZumenTitle2();
            }

            // Cal_Triangle1 runs on the loaded values; a negative result aborts with -2 before
            // CalSw changes, so CalSw stays 2.
            if (Cal_Triangle1() < 0)
            {
                this.Cursor = Cursors.Default;
                return -2;
            }
            for (kk = 0; kk < CalACnt; kk++)
            {
                DigitalMap[kk].CalMinMaxKDH();
            }
            // CalSw 3 marks the results as loaded; the dec and cmh files are then deleted and the
            // data is saved through EneSave.
            Ene_Inf.CalSw = 3;
            RemoveDEC();
            RemoveCMH();
            MessageBox.Show("計算結果を読み込みました。データファイルに保存します。", "結果更新", MessageBoxButtons.OK);
            EneSave();
            this.Cursor = Cursors.Default;
            return 0;
        }
        private int keisan_ln(CPointD pmax, CPointD pmin, CPointD pn, out double kl)
        {
            // pn is tested against the four rectangle edges in turn: x = pmin.x from pmin.y to
            // pmax.y, then y = pmax.y from pmin.x to pmax.x, then x = pmax.x from pmax.y to
            // pmin.y, then y = pmin.y from pmax.x to pmin.x.
            int jsw;
            jsw = 0;
            double basx, basy, cx, cy;
            // For each edge, dcal_asi yields a point; when that point lies within 0.0001 of pn,
            // jsw is the edge's number (0 to 3) and kl is the point's distance from the edge's
            // start corner.
            GlobalObjects.dcal_asi(pmin.x, pmin.y, pmin.x, pmax.y, pn.x, pn.y, out basx, out basy, 0);
            double r = Math.Sqrt(Math.Pow((pn.x - basx), 2) + Math.Pow(pn.y - basy, 2));
            double b = Math.Sqrt((Math.Pow((pmin.x - basx), 2) + Math.Pow(pmin.y - basy, 2)));
            if (r < 0.0001)
            {
                kl = b;
                return jsw;
            }

            jsw++;

            GlobalObjects.dcal_asi(pmin.x, pmax.y, pmax.x, pmax.y, pn.x, pn.y, out cx, out cy, 0);
            double rr = Math.Sqrt(Math.Pow((pn.x - cx), 2) + Math.Pow(pn.y - cy, 2));
            double bb = Math.Sqrt((Math.Pow((pmin.x - cx), 2) + Math.Pow(pmax.y - cy, 2)));
            if (rr < 0.0001)
            {
                kl = bb;
                return jsw;
            }
            jsw++;

            GlobalObjects.dcal_asi(pmax.x, pmax.y, pmax.x, pmin.y, pn.x, pn.y, out basx, out basy, 0);
            double t = Math.Sqrt(Math.Pow((pn.x - basx), 2) + Math.Pow(pn.y - basy, 2));
            double c = Math.Sqrt((Math.Pow((pmax.x - basx), 2) + Math.Pow(pmax.y - basy, 2)));
            if (t < 0.0001)
            {
                kl = c;
                return jsw;
            }
            jsw++;

            GlobalObjects.dcal_asi(pmax.x, pmin.y, pmin.x, pmin.y, pn.x, pn.y, out cx, out cy, 0);
            double tt = Math.Sqrt(Math.Pow((pn.x - cx), 2) + Math.Pow(pn.y - cy, 2));
            double cc = Math.Sqrt((Math.Pow((pmax.x - cx), 2) + Math.Pow(pmin.y - cy, 2)));
            if (tt < 0.0001)
            {
                kl = cc;
                return jsw;
            }
            // If no edge matches, -1 is returned and kl keeps the last edge's distance.
            kl = cc;
            return -1;
        }
    }
}
