/*
 * Draws result layers for the current drawing sheet (Zmn_Inf[Ene_Inf.CurZmnNo]) through helper
 * calls that all receive the output StreamWriter: per-point direction labels, two kinds of
 * per-point numeric labels, contour lines with their value labels, and scaled arrows. Each routine
 * walks every calculation area below CalACnt and maps each source point twice with dcal_cvt. The
 * first mapping uses the negated screen angle and the area's point, and its result is tested
 * against the caller's xxmin..yymax window. The second mapping uses the sheet origin, the positive
 * screen angle, 1000/ZumenScale and a half-sheet offset, and anything outside 0..ZumenWidth by
 * 0..ZumenHight is dropped. All routines read the shared Ene_Inf display switches, the angle from
 * Gamen and one H0 taken from DigitalMap[0], so these must be set before any of them is called.
 */
using System;
using System.Windows.Forms;
using System.IO;

///**************************************************************************/
/// <summary>
/// エネファーム　エネ用図面作成
/// </summary>
///**************************************************************************/
namespace Ene_Win
{
    /// <summary>
    /// エネファーム　エネ用図面作成クラス
    /// </summary>
    public partial class EneFrm : Form
    {
        #region プライベートメソッド
        /// <summary>
        /// デジタル表示方位角表示
        /// </summary>
        /// <param name="file">出力ファイル</param>
        /// <param name="xxmin">X座標最小値</param>
        /// <param name="xxmax">X座標最大値</param>
        /// <param name="yymin">Y座標最小値</param>
        /// <param name="yymax">Y座標最大値</param>
        private void PltDDgtal(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            int cl, i, ca;
            string sstr;
            CPointF Tmp1Pnt;
            CPointD Point2, Point1 = new CPointD();
            double xx, yy, sDirect;

            // FlagKDH is passed unchanged to GetKDH for every point, and h0 comes from the first
            // area's map but is used for every area.
            int flag = Ene_Inf.FlagKDH;
            double h0 = DigitalMap[0].GetH0();
            double size = Zmn_Inf[Ene_Inf.CurZmnNo].DgdSize;
            // Kept in degrees here, and each dcal_cvt call converts it; the routines below convert
            // it to radians once instead.
            double dGamenAngle = Gamen.GetAngle();
            for (ca = 0; ca < CalACnt; ca++)
            {
                // Point2 is this area's point, used as the offset of the first mapping for all of
                // its points.
                Point2 = CalArea[ca].GetPoint();
                for (i = 0; i < DigitalMap[ca].GetmsCount(); i++)
                {
                    sDirect = DigitalMap[ca].GetValue(i).GetDirect();
                    // Only points whose N_Flag is set for the current sheet are drawn; the
                    // direction is read before this test but used only after it.
                    if (DigitalMap[ca].GetN_Flag(Ene_Inf.CurZmnNo, i) != 0)
                    {
                        // Color 19 replaces the default 14 only when FlagBH and BHMark are both 1
                        // and the point's SaiSw is nonzero; the two numeric label routines below
                        // use the same override with their own defaults.
                        if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && DigitalMap[ca].GetValue(i).GetSaiSw() != 0)
                            cl = 19;
                        else
                            cl = 14;

                        // With KDH_Dsp0 at 0, points for which ymarume(value, 2) is below 0.01 are
                        // hidden; the tested value is the FlagKDH value even though the label
                        // printed here is the direction.
                        if (Ene_Inf.KDH_Dsp0 == 0)
                        {
                            if (GlobalObjects.ymarume(DigitalMap[ca].GetValue(i).GetKDH(flag, h0), 2) < 0.01)
                                continue;
                        }

                        // Points whose H is under KDH_DspH + 0.01 are skipped, so a point at
                        // exactly KDH_DspH is not drawn: with KDH_DspH of 1.5, an H of 1.5 is
                        // skipped and 1.6 is kept.
                        if (DigitalMap[ca].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01)
                            continue;

                        Tmp1Pnt = DigitalMap[ca].GetValue(i).GetPoint();
                        // First mapping: cosine and sine of the negated screen angle, unit scale
                        // and the area's point as offset; the result is compared directly with the
                        // xxmin..yymax window, so it is in the window's space.
                        GlobalObjects.dcal_cvt(Tmp1Pnt.x, Tmp1Pnt.y, 0.0, 0.0,
                                               Math.Cos(-dGamenAngle * Math.PI / 180),
                                               Math.Sin(-dGamenAngle * Math.PI / 180), 1.0,
                                               Point2.x, Point2.y, out Point1.x, out Point1.y);
                        // Window test in that first-mapped space; a point lying exactly on an edge
                        // is kept.
                        if (Point1.x < xxmin || Point1.x > xxmax || Point1.y < yymin || Point1.y > yymax)
                            continue;

                        // Second mapping to sheet units: origin ZumenX/ZumenY, the positive screen
                        // angle, scale 1000/ZumenScale and an offset of half the sheet size. With
                        // ZumenScale 500, the scale factor is 2.
                        GlobalObjects.dcal_cvt(Point1.x, Point1.y,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                               Math.Cos(dGamenAngle * Math.PI / 180),
                                               Math.Sin(dGamenAngle * Math.PI / 180),
                                               1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2, out xx, out yy);
                        // A point that lands off the sheet is dropped, even when it passed the
                        // window test.
                        if (xx < 0.0 || xx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || yy < 0.0 || yy > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)
                            continue;

                        // The point mark is written before its label, and both use color cl.
                        p_aploff(file, xx, yy, 0.3, 21, cl);

                        // The stored direction is subtracted from 90, then JihokuDeg minus the
                        // screen angle is removed. With direction 30, JihokuDeg 5 and screen angle
                        // 0, this gives 55.
                        sDirect = 90 - sDirect - (((MainFrm)MdiParent).Tik_Inf.JihokuDeg - dGamenAngle);
                        // && binds tighter than ||, so the sign flips when MSw is 2, or when MSw
                        // is 0 and m_BetaCalFlag is 1; in that case the 55 above becomes -55.
                        if (Ene_Inf.MSw == 0 && Ene_Inf.m_BetaCalFlag == 1 || Ene_Inf.MSw == 2)
                            sDirect = -sDirect;
                        // Wraps the angle into -0.000001..359.99999 by whole turns; -55 becomes
                        // 305.
                        while (sDirect < -1e-06)
                            sDirect += 360;
                        while (sDirect > 359.99999)
                            sDirect -= 360;

                        // One decimal, so 305 is printed as "305.0".
                        sstr = String.Format("{0:0.0}", sDirect);

                        // Shifts the text left by (length - 1.75) * size / 2 and raises it 0.5
                        // above the mark; for "305.0" the shift is 1.625 * size.
                        vkanji(file, xx - (sstr.Length - 1.75) * size / 2, yy + 0.5,
                               size, size, 0, sstr, 0.0, cl);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a two-decimal value label at each point whose K_Flag is set for the current
        /// sheet, using the same filters and both mappings as the direction labels. The value
        /// always comes from GetKDH(4, h0), whatever FlagKDH holds; the default color is 16 and the
        /// text size is DigSize.
        /// </summary>
        private void PltKDgtal(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            int cl, i, ca;
            string sstr;
            CPointF Tmp1Pnt;
            CPointD Point2, Point1 = new CPointD();
            double xx, yy, buf;

            double h0 = DigitalMap[0].GetH0();
            double size = Zmn_Inf[Ene_Inf.CurZmnNo].DigSize;
            // Converted to radians once here, so the dcal_cvt calls below take Math.Cos and
            // Math.Sin of it directly, negated for the first mapping.
            double dGamenAngle = Gamen.GetAngle() * Math.PI / 180;
            for (ca = 0; ca < CalACnt; ca++)
            {
                Point2 = CalArea[ca].GetPoint();
                for (i = 0; i < DigitalMap[ca].GetmsCount(); i++)
                {
                    // The fixed selector 4 gives the value that is both tested against the 0.01
                    // threshold and printed.
                    buf = DigitalMap[ca].GetValue(i).GetKDH(4, h0);
                    if (DigitalMap[ca].GetK_Flag(Ene_Inf.CurZmnNo, i) != 0)
                    {
                        if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && DigitalMap[ca].GetValue(i).GetSaiSw() != 0)
                            cl = 19;
                        else
                            cl = 16;

                        if (Ene_Inf.KDH_Dsp0 == 0)
                        {
                            if (GlobalObjects.ymarume(buf, 2) < 0.01)
                                continue;
                        }
                        // Same height cutoff as for the direction labels: H must reach KDH_DspH +
                        // 0.01.
                        if (DigitalMap[ca].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01)
                            continue;

                        Tmp1Pnt = DigitalMap[ca].GetValue(i).GetPoint();
                        GlobalObjects.dcal_cvt(Tmp1Pnt.x, Tmp1Pnt.y, 0.0, 0.0,
                                               Math.Cos(-dGamenAngle),
                                               Math.Sin(-dGamenAngle), 1.0,
                                               Point2.x, Point2.y, out Point1.x, out Point1.y);
                        if (Point1.x < xxmin || Point1.x > xxmax || Point1.y < yymin || Point1.y > yymax)
                            continue;

                        GlobalObjects.dcal_cvt(Point1.x, Point1.y,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                               Math.Cos(dGamenAngle),
                                               Math.Sin(dGamenAngle),
                                               1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2, out xx, out yy);
                        if (xx < 0.0 || xx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || yy < 0.0 || yy > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)
                            continue;

                        p_aploff(file, xx, yy, 0.3, 21, cl);

                        sstr = String.Format("{0:0.00}", buf);

                        // The 2.75 offset goes with the two-decimal format; for "12.34" the shift
                        // is (5 - 2.75) * size / 2 = 1.125 * size.
                        vkanji(file, xx - (sstr.Length - 2.75) * size / 2, yy + 0.5,
                               size, size, 0, sstr, 0.0, cl);
                    }
                }
            }
        }

        /// <summary>
        /// Same as PltKDgtal, except that the value follows FlagKDH, the gate is D_Flag and the
        /// default color is 8.
        /// </summary>
        private void PltDigital(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            int cl, i, ca;
            string sstr;
            CPointF Tmp1Pnt;
            CPointD Point2, Point1 = new CPointD();
            double xx, yy, buf;

            int flag = Ene_Inf.FlagKDH;
            double h0 = DigitalMap[0].GetH0();
            double size = Zmn_Inf[Ene_Inf.CurZmnNo].DigSize;
            double dGamenAngle = Gamen.GetAngle() * Math.PI / 180;
            for (ca = 0; ca < CalACnt; ca++)
            {
                Point2 = CalArea[ca].GetPoint();
                for (i = 0; i < DigitalMap[ca].GetmsCount(); i++)
                {
                    // Read for every point, but used only when D_Flag is set.
                    buf = DigitalMap[ca].GetValue(i).GetKDH(flag, h0);
                    if (DigitalMap[ca].GetD_Flag(Ene_Inf.CurZmnNo, i) != 0)
                    {
                        if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && DigitalMap[ca].GetValue(i).GetSaiSw() != 0)
                            cl = 19;
                        else
                            cl = 8;

                        if (Ene_Inf.KDH_Dsp0 == 0)
                        {
                            if (GlobalObjects.ymarume(buf, 2) < 0.01)
                                continue;
                        }
                        if (DigitalMap[ca].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01)
                            continue;


                        Tmp1Pnt = DigitalMap[ca].GetValue(i).GetPoint();
                        GlobalObjects.dcal_cvt(Tmp1Pnt.x, Tmp1Pnt.y, 0.0, 0.0,
                                               Math.Cos(-dGamenAngle),
                                               Math.Sin(-dGamenAngle), 1.0,
                                               Point2.x, Point2.y, out Point1.x, out Point1.y);
                        if (Point1.x < xxmin || Point1.x > xxmax || Point1.y < yymin || Point1.y > yymax)
                            continue;

                        GlobalObjects.dcal_cvt(Point1.x, Point1.y,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                               Math.Cos(dGamenAngle),
                                               Math.Sin(dGamenAngle),
                                               1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2, out xx, out yy);
                        if (xx < 0.0 || xx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || yy < 0.0 || yy > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)
                            continue;

                        p_aploff(file, xx, yy, 0.3, 21, cl);

                        sstr = String.Format("{0:0.00}", buf);

                        vkanji(file, xx - (sstr.Length - 2.75) * size / 2, yy + 0.5,
                               size, size, 0, sstr, 0.0, cl);
                    }
                }
            }
        }

        /// <summary>
        /// Draws contours in two passes per calculation area. The first pass joins visible segments
        /// not marked for text into polylines written through p_plline. The second pass places the
        /// contour value on the segments whose start point has StringFlag 1. Returns false only
        /// when allocating a contour's buffers throws, after an error message. A contour whose
        /// buffers overflow is skipped without notice, and the method still returns true.
        /// </summary>
        private bool PltContour(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            int cl;
            bool OverFlag;
            string sstr;
            int cnt, i, j, ca, m, flag, closed;
            double z, x1, y1, x2, y2, sx1, sy1, sx2, sy2, rx1, ry1, rx2, ry2, px, py, ang;
            CContPoint COutil, CInner;
            CPointD R1, R2, RI;
            // CntSize sets the label text size used in the second pass.
            double size = Zmn_Inf[Ene_Inf.CurZmnNo].CntSize;
            double dGamenAngle = Gamen.GetAngle() * Math.PI / 180;

            // Color 10 is used only when ColorMap and ContaPen are both 1; lines and labels share
            // this color.
            if (Ene_Inf.ColorMap == 1 && Ene_Inf.ContaPen == 1)
                cl = 10;
            else
                cl = 9;
            for (ca = 0; ca < CalACnt; ca++)
            {
                CPointD Point2 = CalArea[ca].GetPoint();
                // Contour m of this area; its cnt stored points form segments from point i-1 to
                // point i.
                for (m = 0; m < ContGroup[ca].GetmyCount(); m++)
                {
                    cnt = ContGroup[ca].PGetCount(m);
                    OverFlag = false;

                    int[] tLin;
                    int CntPnt, CntLin;
                    int idx_R1, idx_R2;

                    CntPnt = 0;
                    CntLin = 0;
                    CPointD[] wp;
                    int[] linkp, lout;
                    int[] linki;
                    try
                    {
                        // wp holds polyline vertices in sheet units, up to two per segment plus
                        // one. lout and linki hold the start and end vertex index of each kept
                        // segment. linkp maps a source point to the vertex already made for it, so
                        // that consecutive segments share a vertex.
                        wp = new CPointD[cnt * 2 + 1];
                        lout = new int[cnt + 1];
                        linki = new int[cnt + 1];
                        linkp = new int[cnt + 1];

                    }
                    catch
                    {
                        // On allocation failure the user is told, the references are dropped and
                        // the method returns false, leaving the remaining contours and areas
                        // undrawn.
                        MessageBox.Show("メモリ不足です。コンター発生本数を少なくしてください。", "エラー", MessageBoxButtons.OK);
                        wp = null;
                        linki = null;
                        lout = null;
                        linkp = null;
                        GC.Collect();
                        return false;
                    }

                    // -1 marks a source point that has no vertex yet.
                    for (i = 0; i < cnt; i++)
                        linkp[i] = -1;

                    // R1 keeps the first-mapped position for the window tests, and x1/y1 keep the
                    // sheet position that l_soto receives.
                    COutil = ContGroup[ca].PGetContPoint(m, 0);
                    R1 = new CPointD(COutil.xy.x, COutil.xy.y);
                    GlobalObjects.dcal_cvt(R1.x, R1.y, 0.0, 0.0,
                                           Math.Cos(-dGamenAngle),
                                           Math.Sin(-dGamenAngle),
                                           1.0,
                                           Point2.x, Point2.y, out R1.x, out R1.y);
                    GlobalObjects.dcal_cvt(R1.x, R1.y,
                                           Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                           Math.Cos(dGamenAngle),
                                           Math.Sin(dGamenAngle),
                                           1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                           Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2, out x1, out y1);
                    for (i = 1; i < cnt; i++)
                    {
                        CInner = ContGroup[ca].PGetContPoint(m, i);
                        R2 = new CPointD(CInner.xy.x, CInner.xy.y);
                        GlobalObjects.dcal_cvt(R2.x, R2.y, 0.0, 0.0,
                                               Math.Cos(-dGamenAngle),
                                               Math.Sin(-dGamenAngle),
                                               1.0,
                                               Point2.x, Point2.y, out R2.x, out R2.y);
                        GlobalObjects.dcal_cvt(R2.x, R2.y,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                               Math.Cos(dGamenAngle),
                                               Math.Sin(dGamenAngle),
                                               1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2, out x2, out y2);

                        // A segment is skipped when its start point has DrawFlag 0. Every skip
                        // moves COutil, R1, x1 and y1 to the end point, so the next segment starts
                        // there.
                        if (COutil.DrawFlag == 0)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        // Segments whose start point has StringFlag 1 are left out of the lines
                        // and get a label in the second pass instead.
                        if (COutil.StringFlag == 1)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        // Segments with both ends beyond the same window edge are skipped; a
                        // segment that crosses the window is kept and passed on to l_soto.
                        if (R1.x < xxmin && R2.x < xxmin)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        if (R1.x > xxmax && R2.x > xxmax)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        if (R1.y < yymin && R2.y < yymin)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        if (R1.y > yymax && R2.y > yymax)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }

                        // l_soto gets copies by ref, so x1..y2 keep their unmodified sheet
                        // positions for the next segment.
                        sx1 = x1; sy1 = y1;
                        sx2 = x2; sy2 = y2;

                        flag = GlobalObjects.l_soto(ref sx1, ref sy1, ref sx2, ref sy2, new CPointD(0.0, 0.0), new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight));

                        // A negative result from l_soto skips the segment.
                        if (flag < 0)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        // With result 1 or 3, the start gets a fresh vertex that is never stored
                        // in linkp, so it is not joined to the previous segment. Otherwise the
                        // start reuses, or creates and records, the vertex for point i-1.
                        if (flag == 1 || flag == 3)
                        {
                            // Capacity guard: wp holds cnt * 2 + 1 entries.
                            if (CntPnt >= cnt * 2 + 1)
                            {
                                OverFlag = true;
                                break;
                            }

                            RI = new CPointD(sx1, sy1);
                            idx_R1 = CntPnt;
                            wp[CntPnt] = RI;
                            CntPnt++;
                        }
                        else if (linkp[i - 1] < 0)
                        {
                            if (CntPnt >= cnt * 2 + 1)
                            {
                                OverFlag = true;
                                break;
                            }
                            RI = new CPointD(sx1, sy1);

                            idx_R1 = CntPnt;
                            wp[CntPnt] = RI;
                            CntPnt++;

                            linkp[i - 1] = idx_R1;
                        }
                        else
                        {
                            idx_R1 = linkp[i - 1];
                        }
                        // With result 2 or 3, the end likewise gets a fresh vertex that is not
                        // shared.
                        if (flag == 2 || flag == 3)
                        {
                            if (CntPnt >= cnt * 2 + 1)
                            {
                                OverFlag = true;
                                break;
                            }

                            RI = new CPointD(sx2, sy2);
                            wp[CntPnt] = RI;
                            idx_R2 = CntPnt;
                            CntPnt++;
                        }
                        else if (i == cnt - 1 && Math.Abs(sx2 - wp[0].x) < 0.001 && Math.Abs(sy2 - wp[0].y) < 0.001)
                        {
                            // On the last segment, an end within 0.001 of wp[0] reuses linkp[0],
                            // which closes a ring. With cnt 4 and point 3 equal to point 0, the
                            // kept lines are (0,1), (1,2) and (2,0).
                            idx_R2 = linkp[0];
                        }
                        else if (linkp[i] < 0)
                        {
                            if (CntPnt >= cnt * 2 + 1)
                            {
                                OverFlag = true;
                                break;
                            }
                            RI = new CPointD(sx2, sy2);

                            idx_R2 = CntPnt;
                            wp[CntPnt] = RI;
                            CntPnt++;

                            // Recorded so that the next segment, which starts at point i, reuses
                            // this vertex.
                            linkp[i] = idx_R2;
                        }
                        else
                        {
                            idx_R2 = linkp[i];
                        }

                        // Capacity guard: lout and linki hold at most cnt + 1 lines.
                        if (CntLin >= cnt + 1)
                        {
                            OverFlag = true;
                            break;
                        }

                        // Stores the kept segment as a line from vertex idx_R1 to vertex idx_R2.
                        lout[CntLin] = idx_R1;
                        linki[CntLin] = idx_R2;
                        CntLin++;

                        COutil = CInner;
                        R1 = R2;
                        x1 = x2;
                        y1 = y2;
                        continue;
                    } // next i

                    int[] nLin;
                    int[,] nList;
                    // On overflow the whole contour is dropped and none of it is drawn; the loop
                    // moves on to the next contour.
                    if (OverFlag)
                    {
                        wp = null;
                        linki = null;
                        lout = null;
                        linkp = null;
                        GC.Collect();
                        continue;
                    }

                    // nLin counts the lines meeting each vertex, capped at 2, and nList records up
                    // to two of those line indexes. A vertex with count 1 is an open end.
                    nLin = new int[CntPnt];
                    nList = new int[CntPnt, 2];

                    for (i = 0; i < CntPnt; i++)
                        nLin[i] = 0;

                    for (i = 0; i < CntLin; i++)
                    {
                        if (nLin[lout[i]] < 2)
                        {
                            nList[lout[i], nLin[lout[i]]] = i;
                            nLin[lout[i]]++;
                        }
                        if (nLin[linki[i]] < 2)
                        {
                            nList[linki[i], nLin[linki[i]]] = i;
                            nLin[linki[i]]++;
                        }
                    }

                    // tLin collects the vertex order of one traced polyline. From here on, linkp
                    // is reused as a visited flag per line.
                    tLin = new int[CntPnt + 2];
                    for (i = 0; i < CntLin; i++)
                        linkp[i] = 0;

                    // flag drives the tracer: -999 searches for an unvisited line with an open
                    // end, -888 for any unvisited line, and -777 ends the contour. All open chains
                    // are therefore traced before closed loops, and once -888 is reached the
                    // search never goes back to -999.
                    flag = -999;
                    int tP, tQ, tN;
                    tQ = tP = j = 0;
                    while (true)
                    {
                        if (flag < -990)
                        {
                            for (i = 0; i < CntLin; i++)
                            {
                                if (linkp[i] > 0)
                                    continue;
                                // Starting from the open end makes tQ the chain's end and tP the
                                // next vertex, so each chain is drawn in one piece from one end to
                                // the other.
                                if (nLin[lout[i]] == 1 || nLin[linki[i]] == 1)
                                {
                                    flag = -1;
                                    j = i;
                                    if (nLin[lout[i]] == 1)
                                    {
                                        tQ = lout[i]; tP = linki[i];
                                        break;
                                    }
                                    tQ = linki[i]; tP = lout[i];
                                    break;
                                }
                            }
                            // If a line was found, the next search stays in this mode; if none is
                            // left, the search falls through to the loop search.
                            if (flag == -1)
                                flag = -999;
                            else
                                flag = -888;
                        }
                        if (flag == -888)
                        {
                            for (i = 0; i < CntLin; i++)
                            {
                                if (linkp[i] > 0)
                                    continue;
                                if (nLin[lout[i]] > 0 || nLin[linki[i]] > 0)
                                {
                                    flag = -1;
                                    j = i;
                                    if (nLin[lout[i]] > 0)
                                    {
                                        tQ = lout[i]; tP = linki[i];
                                        break;
                                    }
                                    tQ = linki[i]; tP = lout[i];
                                    break;
                                }
                            }
                            if (flag == -1)
                                flag = -888;
                            else
                                flag = -777;
                        }
                        if (flag == -777)
                            break;

                        tLin[0] = tQ;
                        tN = 1;
                        closed = 0;
                        // Each step marks line j, moves to the other line recorded at tP, and
                        // appends tQ when it differs from the last kept vertex by more than 0.001
                        // in x or y.
                        while (true)
                        {
                            linkp[j] = 1;
                            // Reaching a vertex with a single line ends an open chain.
                            if (nLin[tP] <= 1)
                            {
                                // The end point is added only when x or y differs from the
                                // last kept point by more than 0.001.
                                if (Math.Abs(wp[tLin[tN - 1]].x - wp[tP].x) > 0.001 || Math.Abs(wp[tLin[tN - 1]].y - wp[tP].y) > 0.001)
                                {
                                    tLin[tN] = tP;
                                    tN++;
                                }
                                break;
                            }
                            if (nList[tP, 0] == j)
                                j = nList[tP, 1];
                            else
                                j = nList[tP, 0];
                            if (linkp[j] > 0)
                            {
                                closed = 1;
                                break;
                            }
                            tQ = tP;
                            if (lout[j] == tQ)
                                tP = linki[j];
                            else
                                tP = lout[j];

                            if (Math.Abs(wp[tLin[tN - 1]].x - wp[tQ].x) > 0.001 || Math.Abs(wp[tLin[tN - 1]].y - wp[tQ].y) > 0.001)
                            {
                                tLin[tN] = tQ;
                                tN++;
                                // Stops before more vertices are appended than tLin's CntPnt + 2
                                // slots can hold.
                                if (tN > CntPnt + 1)
                                    break;
                            }
                        }
                        // A single kept vertex draws nothing. Otherwise p_plline gets mode 0 for
                        // the first vertex, 1 for each middle one and 2 for the last, each with
                        // the closed flag.
                        if (tN > 1)
                        {
                            p_plline(file, wp[tLin[0]].x, wp[tLin[0]].y, 0, closed, cl);
                            for (i = 1; i < tN - 1; i++)
                                p_plline(file, wp[tLin[i]].x, wp[tLin[i]].y, 1, closed, cl);
                            p_plline(file, wp[tLin[tN - 1]].x, wp[tLin[tN - 1]].y, 2, closed, cl);
                        }
                    } // loop end
                    // The buffers are dropped and collected after each contour.
                    wp = null;
                    linki = null;
                    lout = null;
                    linkp = null;
                    nLin = null;
                    nList = null;
                    tLin = null;
                    GC.Collect();
                }

                // Second pass: labels go only on segments whose start point has StringFlag 1,
                // which are the ones left out of the lines above.
                for (m = 0; m < ContGroup[ca].GetmyCount(); m++)
                {
                    // z is the contour's value; it is printed with two decimals.
                    z = ContGroup[ca].PGetZ(m);
                    cnt = ContGroup[ca].PGetCount(m);

                    COutil = ContGroup[ca].PGetContPoint(m, 0);
                    R1 = new CPointD(COutil.xy.x, COutil.xy.y);
                    GlobalObjects.dcal_cvt(R1.x, R1.y, 0.0, 0.0,
                                           Math.Cos(-dGamenAngle), Math.Sin(-dGamenAngle), 1.0,
                                           Point2.x, Point2.y, out R1.x, out R1.y);
                    GlobalObjects.dcal_cvt(R1.x, R1.y,
                                           Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                           Math.Cos(dGamenAngle), Math.Sin(dGamenAngle), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                           Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2, out x1, out y1);
                    for (i = 1; i < cnt; i++)
                    {
                        CInner = ContGroup[ca].PGetContPoint(m, i);
                        R2 = new CPointD(CInner.xy.x, CInner.xy.y);
                        GlobalObjects.dcal_cvt(R2.x, R2.y, 0.0, 0.0,
                                               Math.Cos(-dGamenAngle), Math.Sin(-dGamenAngle), 1.0,
                                               Point2.x, Point2.y, out R2.x, out R2.y);
                        GlobalObjects.dcal_cvt(R2.x, R2.y,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                               Math.Cos(dGamenAngle), Math.Sin(dGamenAngle), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2, out x2, out y2);

                        if (COutil.DrawFlag == 0)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        // The reverse of the first pass: segments not marked for text are skipped
                        // here.
                        if (COutil.StringFlag != 1)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        if (R1.x < xxmin && R2.x < xxmin)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        if (R1.x > xxmax && R2.x > xxmax)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        if (R1.y < yymin && R2.y < yymin)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }
                        if (R1.y > yymax && R2.y > yymax)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }

                        // As in the first pass, l_soto works on copies; a negative result skips
                        // the segment.
                        sx1 = x1; sy1 = y1;
                        sx2 = x2; sy2 = y2;

                        flag = GlobalObjects.l_soto(ref sx1, ref sy1, ref sx2, ref sy2,
                                                    new CPointD(0.0, 0.0),
                                                    new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight));

                        if (flag < 0)
                        {
                            COutil = CInner;
                            R1 = R2;
                            x1 = x2;
                            y1 = y2;
                            continue;
                        }

                        sstr = String.Format("{0:0.00}", z);
                        // Orders the clipped ends so that the one with the smaller x is passed to
                        // p_cntdrw first; for ends at x 40 and 25, the end at 25 goes first.
                        if (sx1 > sx2)
                        {
                            rx1 = sx1;
                            ry1 = sy1;
                            rx2 = sx2;
                            ry2 = sy2;
                        }
                        else
                        {
                            rx1 = sx2;
                            ry1 = sy2;
                            rx2 = sx1;
                            ry2 = sy1;
                        }

                        // p_cntdrw gets the label length and half the text size and returns a
                        // position and an angle, which vkanji uses with the same size and color as
                        // the lines.
                        p_cntdrw(rx2, ry2, rx1, ry1, 0.0, 2, sstr.Length,
                                 size / 2, -size / 2, out px, out py, out ang);
                        vkanji(file, px, py, size, size, 0, sstr, ang, cl);

                        COutil = CInner;
                        R1 = R2;
                        x1 = x2;
                        y1 = y2;
                        continue;

                    } // next i
                } // next m
            } // next ca
            // Also reached when some contours were dropped for overflow.
            return true;
        }

        /// <summary>
        /// Draws an arrow at each point whose V_Flag is set. The arrow's length is scaled linearly
        /// from the point's value, and the arrow follows the stored direction. The value range
        /// V_Z1..V_Z2 is chosen by FlagKDH, and the length range VecSize is read for the current
        /// sheet.
        /// </summary>
        private void PltVector(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            int cl = 11;
            int i, ca;
            CPointF Tmp1Pnt;
            CPointD Point2, Point1 = new CPointD();
            double z, size, xx, yy, xx1, yy1, xx2, yy2, buf;
            double sDirect;
            int flag = Ene_Inf.FlagKDH;
            double h0 = DigitalMap[0].GetH0();
            double z1 = Zmn_Inf[Ene_Inf.CurZmnNo].V_Z1[flag];
            double z2 = Zmn_Inf[Ene_Inf.CurZmnNo].V_Z2[flag];
            double s1 = Zmn_Inf[Ene_Inf.CurZmnNo].VecSize[0];
            double s2 = Zmn_Inf[Ene_Inf.CurZmnNo].VecSize[1];
            double dGamenAngle = Gamen.GetAngle() * Math.PI / 180;
            // A value range narrower than 0.0001 returns before the interpolation below, which
            // divides by z2 - z1.
            if (Math.Abs(z2 - z1) < 0.0001)
                return;
            // Both ranges are put in ascending order so the interpolation works whichever way they
            // were entered; size serves only as a temporary for the swap.
            if (z1 > z2)
            {
                size = z1;
                z1 = z2;
                z2 = size;
            }
            if (s1 > s2)
            {
                size = s1;
                s1 = s2;
                s2 = size;
            }

            for (ca = 0; ca < CalACnt; ca++)
            {
                Point2 = CalArea[ca].GetPoint();
                for (i = 0; i < DigitalMap[ca].GetmsCount(); i++)
                {
                    if (DigitalMap[ca].GetV_Flag(Ene_Inf.CurZmnNo, i) != 0)
                    {
                        z = DigitalMap[ca].GetValue(i).GetKDH(flag, h0);
                        // Values outside z1..z2, allowing a 1e-7 tolerance, get no arrow.
                        if (z < z1 - 0.0000001 || z > z2 + 0.0000001)
                            continue;
                        if (Ene_Inf.KDH_Dsp0 == 0)
                        {
                            if (GlobalObjects.ymarume(z, 2) < 0.01)
                                continue;
                        }
                        if (DigitalMap[ca].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01)
                            continue;

                        Tmp1Pnt = DigitalMap[ca].GetValue(i).GetPoint();
                        GlobalObjects.dcal_cvt(Tmp1Pnt.x, Tmp1Pnt.y, 0.0, 0.0,
                                               Math.Cos(-dGamenAngle),
                                               Math.Sin(-dGamenAngle), 1.0,
                                               Point2.x, Point2.y, out Point1.x, out Point1.y);
                        if (Point1.x < xxmin || Point1.x > xxmax || Point1.y < yymin || Point1.y > yymax)
                            continue;

                        GlobalObjects.dcal_cvt(Point1.x, Point1.y,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
                                               Math.Cos(dGamenAngle), Math.Sin(dGamenAngle), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
                                               Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth / 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight / 2,
                                               out xx, out yy);
                        if (xx < 0.0 || xx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || yy < 0.0 || yy > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)
                            continue;

                        // Direction in radians. The arrow vector below is (sin, cos), so 0 points
                        // along +y and 90 along +x in sheet units.
                        sDirect = DigitalMap[ca].GetValue(i).GetDirect() * Math.PI / 180;
                        // Linear map from the value range to the length range: with z1 0, z2 10,
                        // s1 2, s2 6 and z 5, buf is 4.
                        buf = (z - z1) / (z2 - z1) * (s2 - s1) + s1;
                        // Arrows shorter than 0.5 are not drawn.
                        if (buf < 0.5)
                            continue;
                        // buf becomes half the arrow length, 2 in the example.
                        buf *= 0.5;
                        // The head size is two thirds of that half-length when VecAHSize is 0, or
                        // a fixed (s1 + s2) / 6 otherwise; both give 1.33 in the example.
                        if (Ene_Inf.VecAHSize == 0)
                            size = buf / 3 * 2;
                        else
                            size = (s1 + s2) / 2 / 3;
                        // VecPos 0 centers the arrow on the point, VecPos 1 runs from 2 * buf
                        // ahead of the point back to the point, and any other value runs from the
                        // point to 2 * buf behind it. The total length is 2 * buf in every case.
                        if (Ene_Inf.VecPos == 0)
                        {
                            xx1 = xx + buf * Math.Sin(sDirect);
                            yy1 = yy + buf * Math.Cos(sDirect);
                            xx2 = xx - buf * Math.Sin(sDirect);
                            yy2 = yy - buf * Math.Cos(sDirect);
                        }

                        else if (Ene_Inf.VecPos == 1)
                        {
                            xx1 = xx + buf * 2 * Math.Sin(sDirect);
                            yy1 = yy + buf * 2 * Math.Cos(sDirect);
                            xx2 = xx;
                            yy2 = yy;
                        }
                        else
                        {
                            xx1 = xx;
                            yy1 = yy;
                            xx2 = xx - buf * 2 * Math.Sin(sDirect);
                            yy2 = yy - buf * 2 * Math.Cos(sDirect);
                        }

                        // p_arohd gets both ends, the head size twice, 10 and color 11.
                        p_arohd(file, xx1, yy1, xx2, yy2, size, size, 10, cl);
                    }
                }
            }
        }
        #endregion プライベートメソッド
    }
}
