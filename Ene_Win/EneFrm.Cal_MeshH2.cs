/*
 * Builds a water-depth grid for one calculation area and stores it, along with shore-boundary
 * records for area 0, in DigitalMap[areano]. Mesh nodes are first classified against block
 * polygons, which mark them -9999, and SamXY polygons, which give them a fixed height. Each node
 * still unassigned then gets a height blended from line crossings on eight scanlines through it:
 * its row, its column, two 45° diagonals and four lines of slope 1:2 and 2:1, each set gathered in
 * its own rotated screen frame. Heights become depths against Ene_Inf.WLevel, area 0 matches land
 * nodes beside water to nearby lines, and the results are copied into DigitalMap. Progress and
 * cancellation go through the PrgrsDlg, whose CalCancel flag is polled every ten scanlines; the
 * method returns 0 only after a full run and -1 on every other exit.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Ene_Win {
    public partial class EneFrm : Form
	{
        // ---------------------------------------------------------------- //
        // 沖合域水深計算                                                         //
        // ---------------------------------------------------------------- //
        int Cal_MeshH2(int areano, CPointD[] calarea, double g_kx, double g_ky, int g_gx, int g_gy, double ang, double scale, ref int prgpre, int prgmax, PrgrsDlg dlg)
        {
            int i, j, k, l, m, g, h, i1, i2, i5;
            int jmax, xmax;
            // al is the node count along x and am the count along y, so sy and the other grids are
            // indexed [row 0..am-1, column 0..al-1].
            int al = CalArea[areano].GetMeshCountX();
            int am = CalArea[areano].GetMeshCountY();
            // amshp is the mesh pitch in world units; every node position in the screen frame
            // multiplies it by scale, while the values finally written to DigitalMap use it
            // unscaled.
            double amshp = CalArea[areano].GetMeshPitch();
            CPointD org = CalArea[areano].GetPoint();
            double kai = ang;
            // rcs and rsn rotate by -ang; they are used only near the end, where Cnv_G_to_K takes
            // a boundary node from the screen frame back to world coordinates for CalLandAng.
            double rcs = Math.Cos(-kai * Math.PI / 180);
            double rsn = Math.Sin(-kai * Math.PI / 180);
            // cs and sn hold the rotation for ang and feed every Cnv_K_to_G call in the polygon
            // and row/column stages; they are reassigned for the 45° stage, again for each 1:2/2:1
            // pass, and restored to ang before the boundary search.
            double cs = Math.Cos(kai * Math.PI / 180);
            double sn = Math.Sin(kai * Math.PI / 180);
            // kmax is the number of 45° diagonals that pass through the nodes of an am×al grid;
            // for am=3, al=4 it is 6, and node (h, j) lies on diagonal h+j of one direction and
            // am-1-h+j of the other.
            int kmax = am + al - 1;
            // dmax1 and dmax2 count the node-aligned lines of slope 1:2 and 2:1 in each scan
            // direction; for am=3, al=4 they are 4+2·2=8 and 2·3+3=9, which bounds the indices
            // 2h+j, am-1-h+2j, h+2j and 2(am-1-h)+j used in the final blend.
            int dmax1 = al + 2 * (am - 1);
            int dmax2 = 2 * (al - 1) + am;
            double dist, s, len, x, y, x1, y1, x2, y2, h_st, h_ed, len1, len2;
            int mh1, mh2, bdcnt;
            double minus, plus, val_x1, val_y1;
            int cnt1, cnt2;
            double chk1, chk2;
            CLineZokusei lined;
            CPointD[] wpt;
            CPointD[] maxminpa;
            CPointD zoo = default(CPointD);
            CPointD hikidasi = default(CPointD);
            double[,] sy;
            double[][] sx;
            double[][] sh;
            int[] pno;
            CPointD pt_d;
            CPointD pt_e;
            CPointD[] zi;
            double[] waty;
            double[] wk_sx;
            double[] wk_sy;
            CPointD[] area45;
            int[] toptbl;
            int[] pno2;
            double[][] sx2;
            double[][] sh2;
            CPointD[,] maxminp;
            int[,] mmm;
            double[,][] wk_sxa;
            double[,][] wk_sya;
            int[,] bdline;
            float[,] landang;

            try { 
                // wpt is scratch space for one polygon's converted points; it is filled by point
                // index with no bound check, so every BlkXY and SamXY polygon must have no more
                // points than the Sokuten count plus ten.
                wpt = new CPointD[((MainFrm)MdiParent).Sokuten.GetCount()+10];
                maxminpa = new CPointD[2];
                // sy holds the node state through all stages: sentinels and polygon heights first,
                // then blended heights, and finally depths, with -9999 left wherever a node is
                // excluded.
                sy = new double[am, al];
            } 
            catch {
                // The message reports a lack of memory and asks the user to reduce the mesh count;
                // each later allocation block follows the same pattern of nulling what exists,
                // collecting and returning -1.
                MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                sy = null;
                maxminpa = null;
                wpt = null;
                System.GC.Collect();
                return -1;
            }

            // 9999 means "not yet assigned"; later tests use "> 9990" to find these nodes and "<=
            // 0" or "< -9990" to find nodes set to -9999, so the margin of 9 tolerates small
            // arithmetic drift.
            for (m = 0; m < am; ++m)
                for (j = 0; j < al; ++j)
                    sy[m, j] = 9999.0;
            // prgpre is owned by the caller and advances once per stage, three times in a full
            // run, so a caller processing several areas can show a running stage count against
            // prgmax in the dialog title.
            ++prgpre;
            dlg.Text = String.Format("水深計算中 {0}／{1}", prgpre, prgmax);

            dlg.progressBar1.Minimum = 0;
            // m here is the number of progress ticks one polygon produces, one every ten rows; for
            // am=25 it is (24/10)+1=3, and the maximum is that times the total polygon count.
            m = (am - 1) / 10 + 1;
            dlg.progressBar1.Maximum = (BlkXY[0].GetCount() + BlkXY[areano + 1].GetCount()) * m + SamXY.GetCount() * m;
            dlg.progressBar1.Value = 0;

            // Pass i=0 tests the shared block polygons in BlkXY[0] and pass i=1 the area's own set
            // in BlkXY[areano+1], so a node is marked if either set excludes it.
            for (i = 0; i < 2; ++i)
            {
                if (i == 0)
                    h = BlkXY[0].GetCount();
                else
                    h = BlkXY[areano + 1].GetCount();
                for (i5 = 0; i5 < h; ++i5)
                {
                    if (i == 0)
                    {
                        i1 = BlkXY[0].GetptCnt(i5);
                        zi = BlkXY[0].GetPoint(i5);
                    }
                    else
                    {
                        i1 = BlkXY[areano + 1].GetptCnt(i5);
                        zi = BlkXY[areano + 1].GetPoint(i5);
                    }


                    // Each polygon point is converted in place in wpt from world to screen
                    // coordinates with the ang rotation, matching the frame of calarea and the
                    // node positions built below.
                    for (j = 0; j < i1; ++j)
                    {
                        wpt[j] = zi[j];
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wpt[j].x, ref wpt[j].y);
                    }

                    // The bounding box starts from the first point, so a point can never be both a
                    // new minimum and a new maximum on one axis, which is why else-if is enough.
                    maxminpa[0].x = maxminpa[1].x = wpt[0].x;
                    maxminpa[0].y = maxminpa[1].y = wpt[0].y;
                    for (j = 1; j < i1; ++j)
                    {
                        if (maxminpa[0].x > wpt[j].x)
                            maxminpa[0].x = wpt[j].x;
                        else if (maxminpa[1].x < wpt[j].x)
                            maxminpa[1].x = wpt[j].x;
                        if (maxminpa[0].y > wpt[j].y)
                            maxminpa[0].y = wpt[j].y;
                        else if (maxminpa[1].y < wpt[j].y)
                            maxminpa[1].y = wpt[j].y;
                    }
                    // waty holds each point's y mirrored against GlobalObjects.WindArea and is
                    // handed to kchk_naigai together with wpt; it is rebuilt for each polygon.
                    waty = new double[i1 + 1];
                    for (j = 0; j < i1; ++j)
                        waty[j] = GlobalObjects.WindArea - wpt[j].y;

                    for (j = 0; j < am; ++j)
                    {
                        // Every tenth row advances the bar and pumps messages so the cancel button
                        // stays live; the break leaves only the row loop, so the flag is checked
                        // again after each polygon and each pass.
                        if (j % 10 == 0)
                        {
                            GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                            Application.DoEvents();
                            if (dlg.CalCancel == 1)
                                break;
                        }

                        // Node (j, k) sits at calarea[0] plus j and k pitches in screen units;
                        // rows and then columns outside the polygon's bounding box are skipped
                        // before the costlier kchk_naigai test.
                        zoo.y = calarea[0].y + j * amshp * scale;
                        if (zoo.y < maxminpa[0].y || zoo.y > maxminpa[1].y)
                            continue;
                        for (k = 0; k < al; ++k)
                        {
                            zoo.x = calarea[0].x + k * amshp * scale;
                            if (zoo.x < maxminpa[0].x || zoo.x > maxminpa[1].x)
                                continue;

                            // A node already set to -9999 by an earlier polygon is not tested
                            // again.
                            if (sy[j, k] <= 0)
                                continue;

                            // Nodes for which kchk_naigai returns false are given -9999, which
                            // excludes them from the depth blend and from the final map.
                            if (GlobalObjects.kchk_naigai(zoo.x, zoo.y, wpt, waty, i1 - 1, 1))
                                continue;

                            sy[j, k] = -9999.0;
                        }
                    }
                    waty = null;
                    if (dlg.CalCancel == 1)
                        break;
                }
                if (dlg.CalCancel == 1)
                    break;
            }

            // Cancellation is checked once after both passes; the partial grid is dropped and
            // GC.Collect is forced, the same cleanup used by every later cancel branch.
            if (dlg.CalCancel == 1)
            {
                sy = null;
                maxminpa = null;
                wpt = null;
                System.GC.Collect();
                return -1;
            }

            // Second classification pass: each SamXY polygon assigns its own height to the
            // unassigned nodes it selects, using the same bounding-box and kchk_naigai tests as
            // the block pass.
            for (i5 = 0; i5 < SamXY.GetCount(); ++i5)
            {
                zi = SamXY.GetPoint(i5);
                for (i = 0; i < SamXY.GetptCnt(i5); ++i)
                {
                    wpt[i] = zi[i];
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wpt[i].x, ref wpt[i].y);
                }

                maxminpa[0].x = maxminpa[1].x = wpt[0].x;
                maxminpa[0].y = maxminpa[1].y = wpt[0].y;
                for (i = 1; i < SamXY.GetptCnt(i5); ++i)
                {
                    if (maxminpa[0].x > wpt[i].x)
                        maxminpa[0].x = wpt[i].x;
                    else if (maxminpa[1].x < wpt[i].x)
                        maxminpa[1].x = wpt[i].x;
                    if (maxminpa[0].y > wpt[i].y)
                        maxminpa[0].y = wpt[i].y;
                    else if (maxminpa[1].y < wpt[i].y)
                        maxminpa[1].y = wpt[i].y;
                }
                waty = new double[SamXY.GetptCnt(i5) + 1];
                for (i = 0; i < SamXY.GetptCnt(i5); ++i)
                    waty[i] = GlobalObjects.WindArea - wpt[i].y;

                for (i = 0; i < am; ++i)
                {
                    if (i % 10 == 0)
                    {
                        GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                        Application.DoEvents();
                        if (dlg.CalCancel == 1)
                            break;
                    }
                    zoo.y = calarea[0].y + i * amshp * scale;
                    if (zoo.y < maxminpa[0].y || zoo.y > maxminpa[1].y)
                        continue;
                    for (k = 0; k < al; ++k)
                    {
                        zoo.x = calarea[0].x + k * amshp * scale;
                        if (zoo.x < maxminpa[0].x || zoo.x > maxminpa[1].x)
                            continue;

                        // Only nodes still at 9999 are considered, so block-marked nodes are never
                        // overwritten and, where SamXY polygons overlap, the first polygon in
                        // index order keeps the node.
                        if (sy[i, k] <= 9990)
                            continue;

                        if (GlobalObjects.kchk_naigai(zoo.x, zoo.y, wpt, waty, SamXY.GetptCnt(i5) - 1, 1))
                            continue;

                        // The height comes from the BlkSam attribute with the same index i5, so
                        // SamXY geometry and BlkSam attributes must stay parallel by index.
                        sy[i, k] = ((MainFrm)MdiParent).BlkSam.GetZokusei(i5).GetH();
                    }
                }
                waty = null;
                if (dlg.CalCancel == 1)
                    break;
            }

            // The polygon scratch arrays are no longer needed once classification is done; sy is
            // the only state carried into the scanline stages.
            maxminpa = null;
            wpt = null;
            if (dlg.CalCancel == 1)
            {
                sy = null;
                System.GC.Collect();
                return -1;
            }

            ++prgpre;
            dlg.Text = String.Format("水深計算中 {0}／{1}", prgpre, prgmax);

            dlg.progressBar1.Minimum = 0;
            // Progress for the scanline stages counts one tick per ten lines across rows, columns,
            // both 45° directions and both 1:2/2:1 passes, so the bar fills once for the whole
            // stage.
            dlg.progressBar1.Maximum = (am - 1) / 10 + 1 + (al - 1) / 10 + 1;
            dlg.progressBar1.Maximum += 2 * ((kmax - 1) / 10 + 1);
            dlg.progressBar1.Maximum += 2 * ((dmax1 - 1) / 10 + 1 + (dmax2 - 1) / 10 + 1);
            dlg.progressBar1.Value = 0;
            try
            {
                // toptbl holds indices of candidate lines for one scanline and is reused by every
                // scan; pno, sx and sh store per-scanline crossing counts, positions and heights,
                // rows at 0..am-1 and columns at am..am+al-1.
                toptbl = new int[((MainFrm)MdiParent).Line.GetCount()];
                pno = new int[am + al];
                sx = new double[am + al][];
                sh = new double[am + al][];
            }
            catch
            {
                MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                toptbl = null;
                pno = null;
                sh = null;
                sx = null;
                sy = null;
                System.GC.Collect();
                return -1;
            }

            for (j = 0; j < am; ++j)
            {
                if (j % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                    Application.DoEvents();
                    if (dlg.CalCancel == 1)
                        break;
                }

                // For each row, l counts lines that touch or straddle the scan y and mh2 counts
                // lines lying entirely on it, because such a line can contribute both endpoints.
                l = 0;
                mh2 = 0;
                // minus is the scan row's screen y, the same formula used for node positions, so
                // crossings line up with node rows exactly.
                minus = calarea[0].y + j * amshp * scale;
                for (m = 0; m < ((MainFrm)MdiParent).Line.GetMaxCount(); ++m)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(m);
                    // Lines with a negative pen number, flag 0 or 4, or flag 1 with shape 2 take
                    // no part in any scan; the same filter is repeated in every scanline stage
                    // below.
                    if (0 > lined.GetPenNo())
                        continue;
                    if (0 == lined.GetFlag() || 4 == lined.GetFlag())
                        continue;
                    if (1 == lined.GetFlag() && 2 == lined.GetLineShape())
                        continue;

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);
                    // A 1e-10 tolerance keeps lines that end exactly on the scan line; only lines
                    // with both endpoints strictly above, or both strictly below, are dropped.
                    if (pt_d.y < minus - 1.0E-10 && pt_e.y < minus - 1.0E-10)
                        continue;
                    if (pt_d.y > minus + 1.0E-10 && pt_e.y > minus + 1.0E-10)
                        continue;
                    if (Math.Abs(pt_d.y - minus) < 1.0E-10 && Math.Abs(pt_e.y - minus) < 1.0E-10)
                        ++mh2;
                    toptbl[l] = m;
                    ++l;
                }

                try
                {
                    // Capacity l+mh2 is an upper bound: each candidate adds at most one crossing,
                    // except a line lying on the scan line, which can add two endpoint entries.
                    mh1 = l + mh2;
                    sx[j] = new double[mh1];
                    sh[j] = new double[mh1];
                }
                catch
                {
                    MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                    // An allocation failure is turned into a cancel so that the shared cancel
                    // cleanup below frees the rows built so far.
                    dlg.CalCancel = 1;
                    break;
                }

                // chk1, chk2, cnt1 and cnt2 are state that keisan_xy reads and updates across all
                // candidates of one scanline; resetting them here keeps each scanline independent
                // of the previous one.
                cnt1 = cnt2 = 0;
                chk1 = chk2 = 0.0;
                pno[j] = 0;
                for (h = 0; h < l; ++h)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(toptbl[h]);

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);

                    // When an endpoint lies on the scan line it is recorded directly, with no
                    // intersection computed; for a line lying on the scan line both endpoints are
                    // tried, each subject to keisan_xy and the calarea x range.
                    if (Math.Abs(pt_d.y - minus) < 1.0E-10 || Math.Abs(pt_e.y - minus) < 1.0E-10)
                    {
                        if (Math.Abs(pt_d.y - minus) < 1.0E-10 && keisan_xy(pt_d.x, calarea[0].x, calarea[1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx[j][pno[j]] = pt_d.x;
                            // Endpoint heights: a flag 1 or 3 line of shape 1 gets a fixed 99.0,
                            // and every other line takes the height of the Sokuten point at that
                            // end.
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh[j][pno[j]] = 99.0;
                            else
                                sh[j][pno[j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                            ++pno[j];
                        }
                        if (Math.Abs(pt_e.y - minus) < 1.0E-10 && keisan_xy(pt_e.x, calarea[0].x, calarea[1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx[j][pno[j]] = pt_e.x;
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh[j][pno[j]] = 99.0;
                            else
                                sh[j][pno[j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                            ++pno[j];
                        }
                    }
                    else
                    {
                        // The scan segment handed to dcal_ktn covers the line's x extent; when
                        // that extent is under 1 it is widened by 1 on each side, so a nearly
                        // vertical line is met by a segment longer than 1 instead of a near-point.
                        if (Math.Abs(pt_d.x - pt_e.x) < 1.0)
                        {
                            x1 = pt_d.x - 1.0;
                            y1 = minus;
                            x2 = pt_e.x + 1.0;
                            y2 = minus;
                        }
                        else
                        {
                            x1 = pt_d.x;
                            y1 = minus;
                            x2 = pt_e.x;
                            y2 = minus;
                        }
                        // A nonzero result from dcal_ktn means no usable crossing, and the line
                        // adds nothing to this scanline.
                        if (GlobalObjects.dcal_ktn(pt_d.x, pt_d.y, pt_e.x, pt_e.y, x1, y1, x2, y2, out zoo.x, out zoo.y) != 0)
                            continue;

                        if (keisan_xy(zoo.x, calarea[0].x, calarea[1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx[j][pno[j]] = zoo.x;

                            // Crossing heights: flags 1 and 3 use 99.0 for shape 1 and otherwise
                            // interpolate between the Sokuten heights at the two ends; any other
                            // flag uses the line's own GetH value.
                            if (lined.GetFlag() == 3 || lined.GetFlag() == 1)
                            {
                                if (lined.GetLineShape() == 1)
                                {
                                    sh[j][pno[j]] = 99.0;
                                }
                                else
                                {
                                    x = zoo.x;
                                    y = zoo.y;
                                    val_x1 = pt_d.x;
                                    val_y1 = pt_d.y;
                                    h_st = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                    x2 = pt_e.x;
                                    y2 = pt_e.y;
                                    h_ed = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                    // len1 and len2 are squared distances, crossing-to-end and
                                    // start-to-end, so h = h_ed + (len1/len2)(h_st - h_ed); for
                                    // h_st=10, h_ed=2 and a crossing at the midpoint,
                                    // len1/len2=0.25, giving 4, while the two ends give 2 and 10.
                                    len1 = Math.Pow(x - x2, 2) + Math.Pow(y - y2, 2);
                                    len2 = Math.Pow(val_x1 - x2, 2) + Math.Pow(val_y1 - y2, 2);
                                    // A zero-length line would divide by zero, so it takes the
                                    // mean of its two end heights.
                                    if (len2 < 1.0E-10)
                                        sh[j][pno[j]] = (h_st + h_ed) * 0.5;
                                    else
                                        sh[j][pno[j]] = len1 * (h_st - h_ed) / len2 + h_ed;
                                }
                            }
                            else
                                sh[j][pno[j]] = lined.GetH();
                            ++pno[j];
                        }
                    }
                }
                // sort_xyh2 gets the filled count pno[j], not the array length, because crossings
                // rejected by keisan_xy or dcal_ktn leave unused slots at the end.
                sort_xyh2(pno[j], sx[j], sh[j]);
            }

            // On cancel or allocation failure, rows 0..j may hold arrays and are released along
            // with everything else allocated so far.
            if (dlg.CalCancel == 1)
            {
                toptbl = null;
                pno = null;
                for (i = 0; i <= j; ++i)
                {
                    sx[i] = null;
                    sh[i] = null;
                }
                sh = null;
                sx = null;
                sy = null;
                System.GC.Collect();
                return -1;
            }

            // Column scans mirror the row scans with x and y swapped and are stored from index am,
            // so column i5 is entry am+i5 of pno, sx and sh.
            for (i5 = 0; i5 < al; ++i5)
            {
                if (i5 % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                    Application.DoEvents();
                    if (dlg.CalCancel == 1)
                        break;
                }

                l = 0;
                mh2 = 0;
                // minus is now the scan column's screen x; candidates must touch or straddle it in
                // x.
                minus = calarea[0].x + i5 * amshp * scale;
                for (m = 0; m < ((MainFrm)MdiParent).Line.GetMaxCount(); ++m)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(m);
                    if (0 > lined.GetPenNo())
                        continue;
                    if (0 == lined.GetFlag() || 4 == lined.GetFlag())
                        continue;
                    if (1 == lined.GetFlag() && 2 == lined.GetLineShape())
                        continue;

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);
                    if (pt_d.x < minus - 1.0E-10 && pt_e.x < minus - 1.0E-10)
                        continue;
                    if (pt_d.x > minus + 1.0E-10 && pt_e.x > minus + 1.0E-10)
                        continue;
                    if (Math.Abs(pt_d.x - minus) < 1.0E-10 && Math.Abs(pt_e.x - minus) < 1.0E-10)
                        ++mh2;
                    toptbl[l] = m;
                    ++l;
                }

                try
                {
                    mh1 = l + mh2;
                    sx[am + i5] = new double[mh1];
                    sh[am + i5] = new double[mh1];
                }
                catch
                {
                    MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                    dlg.CalCancel = 1;
                    break;
                }

                cnt1 = cnt2 = 0;
                chk1 = chk2 = 0.0;
                pno[am + i5] = 0;
                for (h = 0; h < l; ++h)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(toptbl[h]);

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);

                    if (Math.Abs(pt_d.x - minus) < 1.0E-10 || Math.Abs(pt_e.x - minus) < 1.0E-10)
                    {
                        // For columns, sx stores the y coordinate of each crossing, so positions
                        // along any scanline are its running coordinate, which is the value
                        // Cal_VHH is later queried with.
                        if (Math.Abs(pt_d.x - minus) < 1.0E-10 && keisan_xy(pt_d.y, calarea[0].y, calarea[1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx[am + i5][pno[am + i5]] = pt_d.y;
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh[am + i5][pno[am + i5]] = 99.0;
                            else
                                sh[am + i5][pno[am + i5]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                            ++pno[am + i5];
                        }
                        if (Math.Abs(pt_e.x - minus) < 1.0E-10 && keisan_xy(pt_e.y, calarea[0].y, calarea[1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx[am + i5][pno[am + i5]] = pt_e.y;
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh[am + i5][pno[am + i5]] = 99.0;
                            else
                                sh[am + i5][pno[am + i5]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                            ++pno[am + i5];
                        }
                    }
                    else
                    {
                        // Same widening as for rows, applied in y: a nearly horizontal line is met
                        // by a vertical segment longer than 1 at x = minus.
                        if (Math.Abs(pt_d.y - pt_e.y) < 1.0)
                        {
                            x1 = minus;
                            y1 = pt_d.y - 1.0;
                            x2 = minus;
                            y2 = pt_e.y + 1.0;
                        }
                        else
                        {
                            x1 = minus;
                            y1 = pt_d.y;
                            x2 = minus;
                            y2 = pt_e.y;
                        }
                        if (GlobalObjects.dcal_ktn(pt_d.x, pt_d.y, pt_e.x, pt_e.y, x1, y1, x2, y2, out zoo.x, out zoo.y) != 0)
                            continue;

                        if (keisan_xy(zoo.y, calarea[0].y, calarea[1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx[am + i5][pno[am + i5]] = zoo.y;

                            if (lined.GetFlag() == 3 || lined.GetFlag() == 1)
                            {
                                if (lined.GetLineShape() == 1)
                                {
                                    sh[am + i5][pno[am + i5]] = 99.0;
                                }
                                else
                                {
                                    x = zoo.x;
                                    y = zoo.y;
                                    val_x1 = pt_d.x;
                                    val_y1 = pt_d.y;
                                    h_st = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                    x2 = pt_e.x;
                                    y2 = pt_e.y;
                                    h_ed = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                    len1 = Math.Pow(x - x2, 2) + Math.Pow(y - y2, 2);
                                    len2 = Math.Pow(val_x1 - x2, 2) + Math.Pow(val_y1 - y2, 2);
                                    if (len2 < 1.0E-10)
                                        sh[am + i5][pno[am + i5]] = (h_st + h_ed) * 0.5;
                                    else
                                        sh[am + i5][pno[am + i5]] = len1 * (h_st - h_ed) / len2 + h_ed;
                                }
                            }
                            else
                                sh[am + i5][pno[am + i5]] = lined.GetH();
                            ++pno[am + i5];
                        }
                    }
                }
                sort_xyh2(pno[am + i5], sx[am + i5], sh[am + i5]);
            }

            // The bound am+i5 releases the row entries and the column entries reached before the
            // break.
            if (dlg.CalCancel == 1)
            {
                toptbl = null;
                pno = null;
                for (i = 0; i <= am + i5; ++i)
                {
                    sx[i] = null;
                    sh[i] = null;
                }
                sh = null;
                sx = null;
                sy = null;
                System.GC.Collect();
                return -1;
            }

            try
            {
                // sx2, sh2 and pno2 hold the 45° scans: the y-direction diagonals at 0..kmax-1 and
                // the x-direction ones at kmax..2kmax-1.
                wk_sx = new double[4];
                wk_sy = new double[4];
                area45 = new CPointD[2];
                pno2 = new int[2 * kmax];
                sx2 = new double[2 * kmax][];
                sh2 = new double[2 * kmax][];
            }
            catch
            {
                MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                toptbl = null;
                pno = null;
                for (i = 0; i < am + al; ++i)
                {
                    sx[i] = null;
                    sh[i] = null;
                }
                sh = null;
                sx = null;
                wk_sy = null;
                wk_sx = null;
                area45 = null;
                pno2 = null;
                sh2 = null;
                sx2 = null;
                sy = null;
                System.GC.Collect();
                return -1;
            }
            // Adding 45° to ang turns the grid's diagonals into horizontal and vertical lines of
            // the new screen frame, so the same axis-aligned scan code applies.
            kai = ang + 45.0;
            cs = Math.Cos(kai * Math.PI / 180);
            sn = Math.Sin(kai * Math.PI / 180);
            // The four area corners are built in world units: origin, end of the first column, end
            // of the first row and the far corner.
            wk_sx[0] = org.x;
            wk_sy[0] = org.y;
            wk_sx[1] = org.x;
            wk_sy[1] = org.y + amshp * (am - 1);
            wk_sx[2] = org.x + amshp * (al - 1);
            wk_sy[2] = org.y;
            wk_sx[3] = org.x + amshp * (al - 1);
            wk_sy[3] = org.y + amshp * (am - 1);
            // dcal_cvt is given the -ang cosine and sine with the origin corner as reference for
            // the three other corners, and the results are then put through Cnv_K_to_G with the
            // 45° rotation.
            GlobalObjects.dcal_cvt(wk_sx[1], wk_sy[1], wk_sx[0], wk_sy[0], Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0, wk_sx[0], wk_sy[0], out wk_sx[1], out wk_sy[1]);
            GlobalObjects.dcal_cvt(wk_sx[2], wk_sy[2], wk_sx[0], wk_sy[0], Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0, wk_sx[0], wk_sy[0], out wk_sx[2], out wk_sy[2]);
            GlobalObjects.dcal_cvt(wk_sx[3], wk_sy[3], wk_sx[0], wk_sy[0], Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0, wk_sx[0], wk_sy[0], out wk_sx[3], out wk_sy[3]);
            Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[0], ref wk_sy[0]);
            Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[1], ref wk_sy[1]);
            Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[2], ref wk_sy[2]);
            Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[3], ref wk_sy[3]);
            // area45[0] pairs the origin corner's x with the first-column corner's y, and
            // area45[1] the far corner's x with the first-row corner's y; these give the start of
            // the diagonal scans and the range passed to keisan_xy.
            area45[0].x = wk_sx[0];
            area45[0].y = wk_sy[1];
            area45[1].x = wk_sx[3];
            area45[1].y = wk_sy[2];

            for (j = 0; j < kmax; ++j)
            {
                if (j % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                    Application.DoEvents();
                    if (dlg.CalCancel == 1)
                        break;
                }

                l = 0;
                mh2 = 0;
                // Node-aligned diagonals are spaced amshp/√2 apart; with amshp=10 and scale=1
                // successive scan lines step by about 7.07 screen units.
                minus = area45[0].y + j * amshp / Math.Sqrt(2.0) * scale;
                for (m = 0; m < ((MainFrm)MdiParent).Line.GetMaxCount(); ++m)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(m);
                    if (0 > lined.GetPenNo())
                        continue;
                    if (0 == lined.GetFlag() || 4 == lined.GetFlag())
                        continue;
                    if (1 == lined.GetFlag() && 2 == lined.GetLineShape())
                        continue;

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);
                    if (pt_d.y < minus - 1.0E-10 && pt_e.y < minus - 1.0E-10)
                        continue;
                    if (pt_d.y > minus + 1.0E-10 && pt_e.y > minus + 1.0E-10)
                        continue;
                    if (Math.Abs(pt_d.y - minus) < 1.0E-10 && Math.Abs(pt_e.y - minus) < 1.0E-10)
                        ++mh2;
                    toptbl[l] = m;
                    ++l;
                }

                try
                {
                    mh1 = l + mh2;
                    sx2[j] = new double[mh1];
                    sh2[j] = new double[mh1];
                }
                catch
                {
                    MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                    dlg.CalCancel = 1;
                    break;
                }

                cnt1 = cnt2 = 0;
                chk1 = chk2 = 0.0;
                pno2[j] = 0;
                for (h = 0; h < l; ++h)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(toptbl[h]);

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);

                    if (Math.Abs(pt_d.y - minus) < 1.0E-10 || Math.Abs(pt_e.y - minus) < 1.0E-10)
                    {
                        if (Math.Abs(pt_d.y - minus) < 1.0E-10 && keisan_xy(pt_d.x, area45[0].x, area45[1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx2[j][pno2[j]] = pt_d.x;
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh2[j][pno2[j]] = 99.0;
                            else
                                sh2[j][pno2[j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                            ++pno2[j];
                        }
                        if (Math.Abs(pt_e.y - minus) < 1.0E-10 && keisan_xy(pt_e.x, area45[0].x, area45[1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx2[j][pno2[j]] = pt_e.x;
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh2[j][pno2[j]] = 99.0;
                            else
                                sh2[j][pno2[j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                            ++pno2[j];
                        }
                    }
                    else
                    {
                        if (Math.Abs(pt_d.x - pt_e.x) < 1.0)
                        {
                            x1 = pt_d.x - 1.0;
                            y1 = minus;
                            x2 = pt_e.x + 1.0;
                            y2 = minus;
                        }
                        else
                        {
                            x1 = pt_d.x;
                            y1 = minus;
                            x2 = pt_e.x;
                            y2 = minus;
                        }
                        if (GlobalObjects.dcal_ktn(pt_d.x, pt_d.y, pt_e.x, pt_e.y, x1, y1, x2, y2, out zoo.x, out zoo.y) != 0)
                            continue;

                        if (keisan_xy(zoo.x, area45[0].x, area45[1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx2[j][pno2[j]] = zoo.x;

                            if (lined.GetFlag() == 3 || lined.GetFlag() == 1)
                            {
                                if (lined.GetLineShape() == 1)
                                {
                                    sh2[j][pno2[j]] = 99.0;
                                }
                                else
                                {
                                    x = zoo.x;
                                    y = zoo.y;
                                    val_x1 = pt_d.x;
                                    val_y1 = pt_d.y;
                                    h_st = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                    x2 = pt_e.x;
                                    y2 = pt_e.y;
                                    h_ed = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                    len1 = Math.Pow(x - x2, 2) + Math.Pow(y - y2, 2);
                                    len2 = Math.Pow(val_x1 - x2, 2) + Math.Pow(val_y1 - y2, 2);
                                    if (len2 < 1.0E-10)
                                        sh2[j][pno2[j]] = (h_st + h_ed) * 0.5;
                                    else
                                        sh2[j][pno2[j]] = len1 * (h_st - h_ed) / len2 + h_ed;
                                }
                            }
                            else
                                sh2[j][pno2[j]] = lined.GetH();
                            ++pno2[j];
                        }
                    }
                }
                // After the sort, diagonal j holds crossing x positions in the 45° frame, queried
                // later at area45[0].x plus a whole number of diagonal steps.
                sort_xyh2(pno2[j], sx2[j], sh2[j]);
            }

            if (dlg.CalCancel == 1)
            {
                toptbl = null;
                pno = null;
                for (i = 0; i < am + al; ++i)
                {
                    sx[i] = null;
                    sh[i] = null;
                }
                sh = null;
                sx = null;
                wk_sy = null;
                wk_sx = null;
                area45 = null;
                pno2 = null;
                for (i = 0; i <= j; ++i)
                {
                    sx2[i] = null;
                    sh2[i] = null;
                }
                sh2 = null;
                sx2 = null;
                sy = null;
                System.GC.Collect();
                return -1;
            }

            // The x-direction diagonals follow, stored at kmax+i5 and carrying y positions, like
            // the column scans.
            for (i5 = 0; i5 < kmax; ++i5)
            {
                if (i5 % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                    Application.DoEvents();
                    if (dlg.CalCancel == 1)
                        break;
                }

                l = 0;
                mh2 = 0;
                minus = area45[0].x + i5 * amshp / Math.Sqrt(2.0) * scale;
                for (m = 0; m < ((MainFrm)MdiParent).Line.GetMaxCount(); ++m)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(m);
                    if (0 > lined.GetPenNo())
                        continue;
                    if (0 == lined.GetFlag() || 4 == lined.GetFlag())
                        continue;
                    if (1 == lined.GetFlag() && 2 == lined.GetLineShape())
                        continue;

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);
                    if (pt_d.x < minus - 1.0E-10 && pt_e.x < minus - 1.0E-10)
                        continue;
                    if (pt_d.x > minus + 1.0E-10 && pt_e.x > minus + 1.0E-10)
                        continue;
                    if (Math.Abs(pt_d.x - minus) < 1.0E-10 && Math.Abs(pt_e.x - minus) < 1.0E-10)
                        ++mh2;
                    toptbl[l] = m;
                    ++l;
                }

                try
                {
                    mh1 = l + mh2;
                    sx2[kmax + i5] = new double[mh1];
                    sh2[kmax + i5] = new double[mh1];
                }
                catch
                {
                    MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                    dlg.CalCancel = 1;
                    break;
                }

                cnt1 = cnt2 = 0;
                chk1 = chk2 = 0.0;
                pno2[kmax + i5] = 0;
                for (h = 0; h < l; ++h)
                {
                    lined = ((MainFrm)MdiParent).Line.GetZokusei(toptbl[h]);

                    pt_d = lined.GetPointSt();
                    pt_e = lined.GetPointEd();
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);

                    if (Math.Abs(pt_d.x - minus) < 1.0E-10 || Math.Abs(pt_e.x - minus) < 1.0E-10)
                    {
                        if (Math.Abs(pt_d.x - minus) < 1.0E-10 && keisan_xy(pt_d.y, area45[0].y, area45[1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx2[kmax + i5][pno2[kmax + i5]] = pt_d.y;
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh2[kmax + i5][pno2[kmax + i5]] = 99.0;
                            else
                                sh2[kmax + i5][pno2[kmax + i5]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                            ++pno2[kmax + i5];
                        }
                        if (Math.Abs(pt_e.x - minus) < 1.0E-10 && keisan_xy(pt_e.y, area45[0].y, area45[1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx2[kmax + i5][pno2[kmax + i5]] = pt_e.y;
                            if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                sh2[kmax + i5][pno2[kmax + i5]] = 99.0;
                            else
                                sh2[kmax + i5][pno2[kmax + i5]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                            ++pno2[kmax + i5];
                        }
                    }
                    else
                    {
                        if (Math.Abs(pt_d.y - pt_e.y) < 1.0)
                        {
                            x1 = minus;
                            y1 = pt_d.y - 1.0;
                            x2 = minus;
                            y2 = pt_e.y + 1.0;
                        }
                        else
                        {
                            x1 = minus;
                            y1 = pt_d.y;
                            x2 = minus;
                            y2 = pt_e.y;
                        }
                        if (GlobalObjects.dcal_ktn(pt_d.x, pt_d.y, pt_e.x, pt_e.y, x1, y1, x2, y2, out zoo.x, out zoo.y) != 0)
                            continue;

                        if (keisan_xy(zoo.y, area45[0].y, area45[1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                        {
                            sx2[kmax + i5][pno2[kmax + i5]] = zoo.y;

                            if (lined.GetFlag() == 3 || lined.GetFlag() == 1)
                            {
                                if (lined.GetLineShape() == 1)
                                {
                                    sh2[kmax + i5][pno2[kmax + i5]] = 99.0;
                                }
                                else
                                {
                                    x = zoo.x;
                                    y = zoo.y;
                                    val_x1 = pt_d.x;
                                    val_y1 = pt_d.y;
                                    h_st = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                    x2 = pt_e.x;
                                    y2 = pt_e.y;
                                    h_ed = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                    len1 = Math.Pow(x - x2, 2) + Math.Pow(y - y2, 2);
                                    len2 = Math.Pow(val_x1 - x2, 2) + Math.Pow(val_y1 - y2, 2);
                                    if (len2 < 1.0E-10)
                                        sh2[kmax + i5][pno2[kmax + i5]] = (h_st + h_ed) * 0.5;
                                    else
                                        sh2[kmax + i5][pno2[kmax + i5]] = len1 * (h_st - h_ed) / len2 + h_ed;
                                }
                            }
                            else
                                sh2[kmax + i5][pno2[kmax + i5]] = lined.GetH();

                            ++pno2[kmax + i5];
                        }
                    }
                }
                sort_xyh2(pno2[kmax + i5], sx2[kmax + i5], sh2[kmax + i5]);
            }

            // Cleanup covers all row and column scans, every y-direction diagonal, and x-direction
            // diagonals up to kmax+i5.
            if (dlg.CalCancel == 1)
            {
                toptbl = null;
                pno = null;
                for (i = 0; i < am + al; ++i)
                {
                    sx[i] = null;
                    sh[i] = null;
                }
                sh = null;
                sx = null;
                wk_sy = null;
                wk_sx = null;
                area45 = null;
                pno2 = null;
                for (i = 0; i <= kmax + i5; ++i)
                {
                    sx2[i] = null;
                    sh2[i] = null;
                }
                sh2 = null;
                sx2 = null;
                sy = null;
                System.GC.Collect();
                return -1;
            }

            try
            {
                // maxminp keeps the scan origin and range for each of the two passes, mmm the
                // crossing counts, and wk_sxa/wk_sya the positions and heights, all indexed [pass,
                // line].
                maxminp = new CPointD[2, 2];
                mmm = new int[2, dmax1 + dmax2];
                wk_sxa = new double[2, dmax1 + dmax2][];
                wk_sya = new double[2, dmax1 + dmax2][];
            }
            catch
            {
                MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                toptbl = null;
                pno = null;
                for (i = 0; i < am + al; ++i)
                {
                    sx[i] = null;
                    sh[i] = null;
                }
                sh = null;
                sx = null;
                wk_sy = null;
                wk_sx = null;
                area45 = null;
                pno2 = null;
                for (i = 0; i < 2 * kmax; ++i)
                {
                    sx2[i] = null;
                    sh2[i] = null;
                }
                sh2 = null;
                sx2 = null;
                maxminp = null;
                mmm = null;
                wk_sya = null;
                wk_sxa = null;
                sy = null;
                System.GC.Collect();
                return -1;
            }

            for (g = 0; g < 2; ++g)
            {
                // Pass g=0 rotates by atan(0.5), about 26.57°, and g=1 by atan(2), about 63.43°,
                // making the node-aligned lines of slope 1:2 and 2:1 axis-aligned in the new
                // frame.
                if (g == 0)
                    kai = ang + Math.Atan(0.5) * 180.0 / Math.PI;
                else
                    kai = ang + Math.Atan(2.0) * 180.0 / Math.PI;
                cs = System.Math.Cos(kai * Math.PI / 180);
                sn = System.Math.Sin(kai * Math.PI / 180);
                // The corners are rebuilt from world values on each pass because the previous pass
                // converted wk_sx and wk_sy in place.
                wk_sx[0] = org.x;
                wk_sy[0] = org.y;
                wk_sx[1] = org.x;
                wk_sy[1] = org.y + amshp * (am - 1);
                wk_sx[2] = org.x + amshp * (al - 1);
                wk_sy[2] = org.y;
                wk_sx[3] = org.x + amshp * (al - 1);
                wk_sy[3] = org.y + amshp * (am - 1);
                GlobalObjects.dcal_cvt(wk_sx[1], wk_sy[1], wk_sx[0], wk_sy[0], Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0, wk_sx[0], wk_sy[0], out wk_sx[1], out wk_sy[1]);
                GlobalObjects.dcal_cvt(wk_sx[2], wk_sy[2], wk_sx[0], wk_sy[0], Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0, wk_sx[0], wk_sy[0], out wk_sx[2], out wk_sy[2]);
                GlobalObjects.dcal_cvt(wk_sx[3], wk_sy[3], wk_sx[0], wk_sy[0], Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0, wk_sx[0], wk_sy[0], out wk_sx[3], out wk_sy[3]);
                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[0], ref wk_sy[0]);
                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[1], ref wk_sy[1]);
                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[2], ref wk_sy[2]);
                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref wk_sx[3], ref wk_sy[3]);
                maxminp[g, 0].x = wk_sx[0];
                maxminp[g, 0].y = wk_sy[1];
                maxminp[g, 1].x = wk_sx[3];
                maxminp[g, 1].y = wk_sy[2];
                // The y-direction scans of pass g=0 number dmax1 and its x-direction scans dmax2;
                // pass g=1 swaps them, and within a pass the x-direction lines are stored after
                // the first jmax entries.
                if (g == 0)
                {
                    jmax = dmax1;
                    xmax = dmax2;
                }
                else
                {
                    jmax = dmax2;
                    xmax = dmax1;
                }

                for (j = 0; j < jmax; ++j)
                {
                    if (j % 10 == 0)
                    {
                        GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                        Application.DoEvents();
                        if (dlg.CalCancel == 1)
                            break;
                    }

                    l = 0;
                    mh2 = 0;
                    // Node-aligned lines of slope 1:2 are spaced amshp/√5 apart; with amshp=10 and
                    // scale=1 the step is about 4.47 screen units.
                    minus = maxminp[g, 0].y + j * amshp / Math.Sqrt(5.0) * scale;
                    for (m = 0; m < ((MainFrm)MdiParent).Line.GetMaxCount(); ++m)
                    {
                        lined = ((MainFrm)MdiParent).Line.GetZokusei(m);
                        if (0 > lined.GetPenNo())
                            continue;
                        if (0 == lined.GetFlag() || 4 == lined.GetFlag())
                            continue;
                        if (1 == lined.GetFlag() && 2 == lined.GetLineShape())
                            continue;

                        pt_d = lined.GetPointSt();
                        pt_e = lined.GetPointEd();
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);
                        if (pt_d.y < minus - 1.0E-10 && pt_e.y < minus - 1.0E-10)
                            continue;
                        if (pt_d.y > minus + 1.0E-10 && pt_e.y > minus + 1.0E-10)
                            continue;
                        if (Math.Abs(pt_d.y - minus) < 1.0E-10 && Math.Abs(pt_e.y - minus) < 1.0E-10)
                            ++mh2;
                        toptbl[l] = m;
                        ++l;
                    }

                    try
                    {
                        mh1 = l + mh2;
                        wk_sxa[g, j] = new double[mh1];
                        wk_sya[g, j] = new double[mh1];
                    }
                    catch
                    {
                        MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                        dlg.CalCancel = 1;
                        break;
                    }

                    cnt1 = cnt2 = 0;
                    chk1 = chk2 = 0.0;
                    mmm[g, j] = 0;
                    // Crossings are gathered exactly as in the earlier stages, with maxminp[g, 0]
                    // and maxminp[g, 1] as the keisan_xy range.
                    for (h = 0; h < l; ++h)
                    {
                        lined = ((MainFrm)MdiParent).Line.GetZokusei(toptbl[h]);

                        pt_d = lined.GetPointSt();
                        pt_e = lined.GetPointEd();
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);

                        if (Math.Abs(pt_d.y - minus) < 1.0E-10 || Math.Abs(pt_e.y - minus) < 1.0E-10)
                        {
                            if (Math.Abs(pt_d.y - minus) < 1.0E-10 && keisan_xy(pt_d.x, maxminp[g, 0].x, maxminp[g, 1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                            {
                                wk_sxa[g, j][mmm[g, j]] = pt_d.x;
                                if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                    wk_sya[g, j][mmm[g, j]] = 99.0;
                                else
                                    wk_sya[g, j][mmm[g, j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                ++mmm[g, j];
                            }
                            if (Math.Abs(pt_e.y - minus) < 1.0E-10 && keisan_xy(pt_e.x, maxminp[g, 0].x, maxminp[g, 1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                            {
                                wk_sxa[g, j][mmm[g, j]] = pt_e.x;
                                if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                    wk_sya[g, j][mmm[g, j]] = 99.0;
                                else
                                    wk_sya[g, j][mmm[g, j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                ++mmm[g, j];
                            }
                        }
                        else
                        {
                            if (Math.Abs(pt_d.x - pt_e.x) < 1.0)
                            {
                                x1 = pt_d.x - 1.0;
                                y1 = minus;
                                x2 = pt_e.x + 1.0;
                                y2 = minus;
                            }
                            else
                            {
                                x1 = pt_d.x;
                                y1 = minus;
                                x2 = pt_e.x;
                                y2 = minus;
                            }
                            if (GlobalObjects.dcal_ktn(pt_d.x, pt_d.y, pt_e.x, pt_e.y, x1, y1, x2, y2, out zoo.x, out zoo.y) != 0)
                                continue;

                            if (keisan_xy(zoo.x, maxminp[g, 0].x, maxminp[g, 1].x, ref chk1, ref chk2, ref cnt1, ref cnt2))
                            {
                                wk_sxa[g, j][mmm[g, j]] = zoo.x;

                                if (lined.GetFlag() == 3 || lined.GetFlag() == 1)
                                {
                                    if (lined.GetLineShape() == 1)
                                    {
                                        wk_sya[g, j][mmm[g, j]] = 99.0;
                                    }
                                    else
                                    {
                                        x = zoo.x;
                                        y = zoo.y;
                                        val_x1 = pt_d.x;
                                        val_y1 = pt_d.y;
                                        h_st = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                        x2 = pt_e.x;
                                        y2 = pt_e.y;
                                        h_ed = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                        len1 = Math.Pow(x - x2, 2) + Math.Pow(y - y2, 2);
                                        len2 = Math.Pow(val_x1 - x2, 2) + Math.Pow(val_y1 - y2, 2);
                                        if (len2 < 1.0E-10)
                                            wk_sya[g, j][mmm[g, j]] = (h_st + h_ed) * 0.5;
                                        else
                                            wk_sya[g, j][mmm[g, j]] = len1 * (h_st - h_ed) / len2 + h_ed;
                                    }
                                }
                                else
                                    wk_sya[g, j][mmm[g, j]] = lined.GetH();
                                ++mmm[g, j];
                            }
                        }
                    }
                    sort_xyh2(mmm[g, j], wk_sxa[g, j], wk_sya[g, j]);
                }

                if (dlg.CalCancel == 1)
                {
                    toptbl = null;
                    pno = null;
                    for (i = 0; i < am + al; ++i)
                    {
                        sx[i] = null;
                        sh[i] = null;
                    }
                    sh = null;
                    sx = null;
                    wk_sy = null;
                    wk_sx = null;
                    area45 = null;
                    pno2 = null;
                    for (i = 0; i < 2 * kmax; ++i)
                    {
                        sx2[i] = null;
                        sh2[i] = null;
                    }
                    sh2 = null;
                    sx2 = null;
                    maxminp = null;
                    mmm = null;
                    // j is saved in h because the release loop below reuses j as its own counter.
                    h = j;
                    for (i = 0; i <= g; ++i)
                    {
                        if (i != g)
                            k = jmax + xmax;
                        else
                            k = h + 1;
                        for (j = 0; j < k; ++j)
                        {
                            wk_sxa[i, j] = null;
                            wk_sya[i, j] = null;
                        }
                    }
                    wk_sya = null;
                    wk_sxa = null;
                    sy = null;
                    System.GC.Collect();
                    return -1;
                }


                // The x-direction lines of pass g are stored at jmax+j and hold y positions.
                for (j = 0; j < xmax; ++j)
                {
                    if (j % 10 == 0)
                    {
                        GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                        Application.DoEvents();
                        if (dlg.CalCancel == 1)
                            break;
                    }

                    l = 0;
                    mh2 = 0;
                    minus = maxminp[g, 0].x + j * amshp / Math.Sqrt(5.0) * scale;
                    for (m = 0; m < ((MainFrm)MdiParent).Line.GetMaxCount(); ++m)
                    {
                        lined = ((MainFrm)MdiParent).Line.GetZokusei(m);
                        if (0 > lined.GetPenNo())
                            continue;
                        if (0 == lined.GetFlag() || 4 == lined.GetFlag())
                            continue;
                        if (1 == lined.GetFlag() && 2 == lined.GetLineShape())
                            continue;

                        pt_d = lined.GetPointSt();
                        pt_e = lined.GetPointEd();
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);
                        if (pt_d.x < minus - 1.0E-10 && pt_e.x < minus - 1.0E-10)
                            continue;
                        if (pt_d.x > minus + 1.0E-10 && pt_e.x > minus + 1.0E-10)
                            continue;
                        if (Math.Abs(pt_d.x - minus) < 1.0E-10 && Math.Abs(pt_e.x - minus) < 1.0E-10)
                            ++mh2;
                        toptbl[l] = m;
                        ++l;
                    }

                    try
                    {
                        mh1 = l + mh2;
                        wk_sxa[g, jmax + j] = new double[mh1];
                        wk_sya[g, jmax + j] = new double[mh1];
                    }
                    catch
                    {
                        MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                        dlg.CalCancel = 1;
                        break;
                    }

                    cnt1 = cnt2 = 0;
                    chk1 = chk2 = 0.0;
                    mmm[g, jmax + j] = 0;
                    for (h = 0; h < l; ++h)
                    {
                        lined = ((MainFrm)MdiParent).Line.GetZokusei(toptbl[h]);

                        pt_d = lined.GetPointSt();
                        pt_e = lined.GetPointEd();
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);

                        if (Math.Abs(pt_d.x - minus) < 1.0E-10 || Math.Abs(pt_e.x - minus) < 1.0E-10)
                        {
                            if (Math.Abs(pt_d.x - minus) < 1.0E-10 && keisan_xy(pt_d.y, maxminp[g, 0].y, maxminp[g, 1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                            {
                                wk_sxa[g, jmax + j][mmm[g, jmax + j]] = pt_d.y;
                                if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                    wk_sya[g, jmax + j][mmm[g, jmax + j]] = 99.0;
                                else
                                    wk_sya[g, jmax + j][mmm[g, jmax + j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                ++mmm[g, jmax + j];
                            }
                            if (Math.Abs(pt_e.x - minus) < 1.0E-10 && keisan_xy(pt_e.y, maxminp[g, 0].y, maxminp[g, 1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                            {
                                wk_sxa[g, jmax + j][mmm[g, jmax + j]] = pt_e.y;
                                if (lined.GetLineShape() == 1 && (lined.GetFlag() == 3 || lined.GetFlag() == 1))
                                    wk_sya[g, jmax + j][mmm[g, jmax + j]] = 99.0;
                                else
                                    wk_sya[g, jmax + j][mmm[g, jmax + j]] = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                ++mmm[g, jmax + j];
                            }
                        }
                        else
                        {
                            if (Math.Abs(pt_d.y - pt_e.y) < 1.0)
                            {
                                x1 = minus;
                                y1 = pt_d.y - 1.0;
                                x2 = minus;
                                y2 = pt_e.y + 1.0;
                            }
                            else
                            {
                                x1 = minus;
                                y1 = pt_d.y;
                                x2 = minus;
                                y2 = pt_e.y;
                            }
                            if (GlobalObjects.dcal_ktn(pt_d.x, pt_d.y, pt_e.x, pt_e.y, x1, y1, x2, y2, out zoo.x, out zoo.y) != 0)
                                continue;

                            if (keisan_xy(zoo.y, maxminp[g, 0].y, maxminp[g, 1].y, ref chk1, ref chk2, ref cnt1, ref cnt2))
                            {
                                wk_sxa[g, jmax + j][mmm[g, jmax + j]] = zoo.y;

                                if (lined.GetFlag() == 3 || lined.GetFlag() == 1)
                                {
                                    if (lined.GetLineShape() == 1)
                                    {
                                        wk_sya[g, jmax + j][mmm[g, jmax + j]] = 99.0;
                                    }
                                    else
                                    {
                                        x = zoo.x;
                                        y = zoo.y;
                                        val_x1 = pt_d.x;
                                        val_y1 = pt_d.y;
                                        h_st = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoSt()).GetH();
                                        x2 = pt_e.x;
                                        y2 = pt_e.y;
                                        h_ed = ((MainFrm)MdiParent).Sokuten.GetZokusei(lined.GetPnoEd()).GetH();
                                        len1 = Math.Pow(x - x2, 2) + Math.Pow(y - y2, 2);
                                        len2 = Math.Pow(val_x1 - x2, 2) + Math.Pow(val_y1 - y2, 2);
                                        if (len2 < 1.0E-10)
                                            wk_sya[g, jmax + j][mmm[g, jmax + j]] = (h_st + h_ed) * 0.5;
                                        else
                                            wk_sya[g, jmax + j][mmm[g, jmax + j]] = len1 * (h_st - h_ed) / len2 + h_ed;
                                    }
                                }
                                else
                                    wk_sya[g, jmax + j][mmm[g, jmax + j]] = lined.GetH();
                                ++mmm[g, jmax + j];
                            }
                        }
                    }
                    sort_xyh2(mmm[g, jmax + j], wk_sxa[g, jmax + j], wk_sya[g, jmax + j]);
                }

                if (dlg.CalCancel == 1)
                {
                    toptbl = null;
                    pno = null;
                    for (i = 0; i < am + al; ++i)
                    {
                        sx[i] = null;
                        sh[i] = null;
                    }
                    sh = null;
                    sx = null;
                    wk_sy = null;
                    wk_sx = null;
                    area45 = null;
                    pno2 = null;
                    for (i = 0; i < 2 * kmax; ++i)
                    {
                        sx2[i] = null;
                        sh2[i] = null;
                    }
                    sh2 = null;
                    sx2 = null;
                    maxminp = null;
                    mmm = null;
                    h = j;
                    for (i = 0; i <= g; ++i)
                    {
                        if (i != g)
                            k = jmax + xmax;
                        else
                            k = jmax + h + 1;
                        for (j = 0; j < k; ++j)
                        {
                            wk_sxa[i, j] = null;
                            wk_sya[i, j] = null;
                        }
                    }
                    wk_sya = null;
                    wk_sxa = null;
                    sy = null;
                    System.GC.Collect();
                    return -1;
                }
            }

            // The scratch corner arrays and the candidate table are done; all scanline results
            // stay alive for the blend.
            toptbl = null;
            wk_sy = null;
            wk_sx = null;
            ++prgpre;
            dlg.Text = String.Format("水深計算中 {0}／{1}", prgpre, prgmax);

            dlg.progressBar1.Minimum = 0;
            // Area 0 adds one tick per row for the boundary search, and every area adds one more
            // for the DigitalMap fill.
            if (areano == 0)
                dlg.progressBar1.Maximum = (am - 1) / 10 + 1 + am + 1;
            else
                dlg.progressBar1.Maximum = (am - 1) / 10 + 1 + 1;
            dlg.progressBar1.Value = 0;
            // s, the lower of the water level and Tik_Inf.SLevel, is passed into every Cal_VHH
            // call of the blend.
            s = Math.Min(Ene_Inf.WLevel, ((MainFrm)MdiParent).Tik_Inf.SLevel);

            for (m = 0; m < am; ++m)
            {
                if (m % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                    Application.DoEvents();
                    if (dlg.CalCancel == 1)
                        break;
                }

                // Nodes are blended row by row; h is the row and mh1 the crossing count of that
                // row's scanline.
                h = m;
                mh1 = pno[h];
                plus = calarea[0].y + h * amshp * scale;
                for (j = 0; j < al; ++j)
                {
                    // Nodes given a height by a SamXY polygon are also skipped here, so only nodes
                    // still at 9999 are blended.
                    if (sy[h, j] <= 9990) // 陸域はスキップ
                        continue;

                    // dist and mh2 start at zero for each node and are threaded by reference
                    // through the up to eight Cal_VHH calls along with the running value in sy.
                    mh2 = 0;
                    dist = 0.0;

                    minus = calarea[0].x + j * amshp * scale;
                    // The first call takes the node's row scanline queried at its x and a start
                    // value of 0.0; the second takes its column queried at its y.
                    sy[h, j] = GlobalObjects.Cal_VHH(mh1, sx[h], sh[h], minus, 0.0, ref dist, ref mh2, s);
                    // A negative mh2 after any call stops the chain, and the value returned by
                    // that call is kept as the node's height.
                    if (mh2 >= 0)
                        sy[h, j] = GlobalObjects.Cal_VHH(pno[am + j], sx[am + j], sh[am + j], plus, sy[h, j], ref dist, ref mh2, s);

                    // Node (h, j) lies on y-direction diagonal h+j at x step am-1-h+j, and on
                    // x-direction diagonal am-1-h+j at y step h+j; for am=3 and node (1, 2) that
                    // is diagonal 3 at step 3 and diagonal kmax+3 at step 3.
                    minus = area45[0].x + (am - 1 - h + j) * amshp / Math.Sqrt(2.0) * scale;
                    if (mh2 >= 0)
                        sy[h, j] = GlobalObjects.Cal_VHH(pno2[h + j], sx2[h + j], sh2[h + j], minus, sy[h, j], ref dist, ref mh2, s);
                    minus = area45[0].y + (h + j) * amshp / Math.Sqrt(2.0) * scale;
                    if (mh2 >= 0)
                        sy[h, j] = GlobalObjects.Cal_VHH(pno2[kmax + am - 1 - h + j], sx2[kmax + am - 1 - h + j], sh2[kmax + am - 1 - h + j], minus, sy[h, j], ref dist, ref mh2, s);

                    // jmax and xmax are reassigned only to name the offset of the x-direction
                    // lines for pass 0.
                    jmax = dmax1;
                    xmax = dmax2;
                    minus = maxminp[0, 0].x + (am - 1 - h + 2 * j) * amshp / Math.Sqrt(5.0) * scale;
                    if (mh2 >= 0)
                        sy[h, j] = GlobalObjects.Cal_VHH(mmm[0, 2 * h + j], wk_sxa[0, 2 * h + j], wk_sya[0, 2 * h + j], minus, sy[h, j], ref dist, ref mh2, s);
                    minus = maxminp[0, 0].y + (2 * h + j) * amshp / Math.Sqrt(5.0) * scale;
                    if (mh2 >= 0)
                        sy[h, j] = GlobalObjects.Cal_VHH(mmm[0, jmax + am - 1 - h + 2 * j], wk_sxa[0, jmax + am - 1 - h + 2 * j], wk_sya[0, jmax + am - 1 - h + 2 * j], minus, sy[h, j], ref dist, ref mh2, s);
                    jmax = dmax2;
                    xmax = dmax1;
                    minus = maxminp[1, 0].x + (2 * (am - 1 - h) + j) * amshp / Math.Sqrt(5.0) * scale;
                    if (mh2 >= 0)
                        sy[h, j] = GlobalObjects.Cal_VHH(mmm[1, h + 2 * j], wk_sxa[1, h + 2 * j], wk_sya[1, h + 2 * j], minus, sy[h, j], ref dist, ref mh2, s);
                    minus = maxminp[1, 0].y + (h + 2 * j) * amshp / Math.Sqrt(5.0) * scale;
                    if (mh2 >= 0)
                        sy[h, j] = GlobalObjects.Cal_VHH(mmm[1, jmax + 2 * (am - 1 - h) + j], wk_sxa[1, jmax + 2 * (am - 1 - h) + j], wk_sya[1, jmax + 2 * (am - 1 - h) + j], minus, sy[h, j], ref dist, ref mh2, s);

                    // A completed chain divides the sum by dist when dist is positive and
                    // otherwise by mh2; with no contributions at all (mh2=0, dist=0) the node goes
                    // back to 9999, which the next step turns into -9999.
                    if (mh2 >= 0)
                    {
                        if (mh2 == 0 && dist < 1.0E-10)
                            sy[h, j] = 9999.0;
                        else if (dist > 1.0E-10)
                            sy[h, j] = sy[h, j] / dist;
                        else
                            sy[h, j] = sy[h, j] / mh2;
                    }
                }
            }

            // All scanline data is freed before the cancel check so that both paths release it.
            pno = null;
            for (i = 0; i < am + al; ++i)
            {
                sx[i] = null;
                sh[i] = null;
            }
            sh = null;
            sx = null;
            area45 = null;
            pno2 = null;
            for (i = 0; i < 2 * kmax; ++i)
            {
                sx2[i] = null;
                sh2[i] = null;
            }
            sh2 = null;
            sx2 = null;
            maxminp = null;
            mmm = null;
            for (i = 0; i < 2; ++i)
            {
                for (j = 0; j < dmax1 + dmax2; ++j)
                {
                    wk_sxa[i, j] = null;
                    wk_sya[i, j] = null;
                }
            }
            wk_sya = null;
            wk_sxa = null;

            if (dlg.CalCancel == 1)
            {
                sy = null;
                System.GC.Collect();
                return -1;
            }

            // Heights are turned into depths below Ene_Inf.WLevel; unassigned nodes, excluded
            // nodes and heights above SLevel-0.001 become -9999, and so does any depth under 0.01,
            // so with WLevel 3.0 a height of 1.2 gives 1.8 and a height of 2.995 gives -9999 when
            // it lies below the SLevel limit.
            for (j = 0; j < am; ++j)
            {
                for (k = 0; k < al; ++k)
                {
                    if (sy[j, k] > 9990 || sy[j, k] < -9990 || sy[j, k] > ((MainFrm)MdiParent).Tik_Inf.SLevel - 0.001)
                    {
                        sy[j, k] = -9999.0;
                    }
                    else
                    {
                        sy[j, k] = Ene_Inf.WLevel - sy[j, k];
                        if (sy[j, k] < 0.01)
                            sy[j, k] = -9999.0;
                    }
                }
            }
            // Row 0 copies -9999 from row 1 wherever row 1 is excluded; this reads row 1
            // unconditionally, so the grid needs at least two rows.
            j = 1;
            for (k = 0; k < al; ++k)
                if (sy[j, k] < -9990)
                    sy[j - 1, k] = sy[j, k];

            // After conversion every kept node is at least 0.01 and every other is -9999, so mh1
            // is exactly the number of values that will be written to DigitalMap.
            mh1 = 0;
            for (j = 0; j < am; ++j)
            {
                for (k = 0; k < al; ++k)
                {
                    if (sy[j, k] > 0.0)
                        ++mh1;
                }
            }
            // With no water node the run ends with -1 and no message.
            if (mh1 == 0)
            {
                sy = null;
                System.GC.Collect();
                return -1;
            }

            // The rotation returns to ang so that lines and nodes share the screen frame used by
            // calarea for the boundary search.
            cs = Math.Cos(ang * Math.PI / 180);
            sn = Math.Sin(ang * Math.PI / 180);
            // bdline holds, for each node, the index of the nearest qualifying line (-1 for none),
            // and landang its land angle; for areas other than 0 both stay at their initial
            // values.
            bdline = new int[am, al];
            landang = new float[am, al];
            for (j = 0; j < am; ++j)
            {
                for (k = 0; k < al; ++k)
                {
                    bdline[j, k] = -1;
                    landang[j, k] = 0.0f;
                }
            }

            bdcnt = 0;
            // 境界メモリを作成
            if (areano == 0)
            {
                // Boundary search runs only for area 0, with one progress tick and one cancel
                // check per row.
                for (l = 0; l < am; ++l)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

                    Application.DoEvents();
                    if (dlg.CalCancel == 1)
                        break;
                    zoo.y = calarea[0].y + l * amshp * scale;
                    for (j = 0; j < al; ++j)
                    {
                        // Only nodes with no depth are candidates; a candidate qualifies on its
                        // first 4-neighbour with depth, checked above, below, left, then right,
                        // and neighbours outside the grid are skipped.
                        if (sy[l, j] > 0.0)
                            continue;

                        zoo.x = calarea[0].x + j * amshp * scale;
                        for (i = 0; i < 4; ++i)
                        {
                            if (i == 0) { i1 = l - 1; i2 = j; }
                            else if (i == 1) { i1 = l + 1; i2 = j; }
                            else if (i == 2) { i1 = l; i2 = j - 1; }
                            else { i1 = l; i2 = j + 1; }

                            if (i1 < 0 || i1 >= am || i2 < 0 || i2 >= al)
                                continue;
                            if (sy[i1, i2] <= 0.0)
                                continue;

                            // bdcnt counts every land node with a water neighbour, including those
                            // that end up with no line, so the boundary table is sized to at least
                            // the number of entries written later.
                            ++bdcnt;
                            dist = 99999.0;
                            for (m = 0; m < ((MainFrm)MdiParent).Line.GetMaxCount(); ++m)
                            {
                                lined = ((MainFrm)MdiParent).Line.GetZokusei(m);
                                if (0 > lined.GetPenNo())
                                    continue;

                                // Only lines with flag 1 and a non-negative pen are matched to
                                // boundary nodes.
                                if (1 != lined.GetFlag())
                                    continue;

                                pt_d = lined.GetPointSt();
                                pt_e = lined.GetPointEd();
                                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_d.x, ref pt_d.y);
                                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cs, sn, scale, ref pt_e.x, ref pt_e.y);

                                // When dcal_asi returns 0, its foot point gives the node-to-line
                                // distance; otherwise the nearer of the two endpoints is used.
                                if (GlobalObjects.dcal_asi(pt_d.x, pt_d.y, pt_e.x, pt_e.y, zoo.x, zoo.y, out hikidasi.x, out hikidasi.y, 1) == 0)
                                    len = Math.Sqrt(Math.Pow(hikidasi.x - zoo.x, 2) + Math.Pow(hikidasi.y - zoo.y, 2));
                                else
                                {
                                    x1 = Math.Sqrt(Math.Pow(pt_d.x - zoo.x, 2) + Math.Pow(pt_d.y - zoo.y, 2));
                                    x2 = Math.Sqrt(Math.Pow(pt_e.x - zoo.x, 2) + Math.Pow(pt_e.y - zoo.y, 2));
                                    len = Math.Min(x1, x2);
                                }
                                // Lines farther than 2.3 pitches in screen units are ignored; with
                                // amshp=10 and scale=1 the limit is 23.
                                if (len > 2.3 * amshp * scale)
                                    continue;

                                if (len < dist)
                                {
                                    dist = len;
                                    bdline[l, j] = m;
                                }
                            }
                            // When no line is close enough, or the Tik_Inf.Hansya entry for the
                            // line's Htbl is 0.001 or less, the land angle stays 0 and the search
                            // stops for this node.
                            if (bdline[l, j] < 0 || ((MainFrm)MdiParent).Tik_Inf.Hansya[((MainFrm)MdiParent).Line.GetZokusei(bdline[l, j]).GetHtbl()] <= 0.001)
                                break;
                            // The node is taken back from screen to world coordinates with the
                            // inverse rotation before CalLandAng is called.
                            hikidasi = zoo;
                            Gamen.Cnv_G_to_K(g_kx, g_ky, g_gx, g_gy, rcs, rsn, scale, ref hikidasi.x, ref hikidasi.y);
                            landang[l, j] = CalLandAng(hikidasi.x, hikidasi.y);
                            // The break ensures each node is handled once, even when several
                            // neighbours have depth.
                            break;
                        }
                    }
                }
                if (dlg.CalCancel == 1)
                {
                    sy = null;
                    bdline = null;
                    landang = null;
                    System.GC.Collect();
                    return -1;
                }
            }


            // The DigitalMap buffers are allocated in sequence; after the first failure the
            // remaining NewMem calls are skipped by the short-circuit, and a single message
            // reports the failure.
            bool bCheckFlag = false;
            DigitalMap[areano].SetmxCount(al);
            DigitalMap[areano].SetmyCount(am);
            if (!DigitalMap[areano].NewMemLSsw())
                bCheckFlag = true;
            if (!bCheckFlag && !DigitalMap[areano].NewMemBDsw())
                bCheckFlag = true;
            DigitalMap[areano].SetmsPitch(amshp);
            // msCount is set to the water-node count from above, matching the number of GetValue
            // slots filled below.
            DigitalMap[areano].SetmsCount(mh1);
            if (!bCheckFlag && !DigitalMap[areano].NewMemValue())
                bCheckFlag = true;
            if (!bCheckFlag && !DigitalMap[areano].NewMemH_Flag())
                bCheckFlag = true;
            if (!bCheckFlag && !DigitalMap[areano].NewMemD_Flag())
                bCheckFlag = true;
            if (!bCheckFlag && !DigitalMap[areano].NewMemK_Flag())
                bCheckFlag = true;
            if (!bCheckFlag && !DigitalMap[areano].NewMemN_Flag())
                bCheckFlag = true;
            if (!bCheckFlag && !DigitalMap[areano].NewMemV_Flag())
                bCheckFlag = true;
            if (!bCheckFlag && !DigitalMap[areano].NewMemB_Flag())
                bCheckFlag = true;
            // The boundary count set here is bdcnt from the search, which for areas other than 0
            // is zero.
            DigitalMap[areano].SetbdCount(bdcnt);
            if (!bCheckFlag && !DigitalMap[areano].NewMemBound())
                bCheckFlag = true;

            if (bCheckFlag)
            {
                MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                sy = null;
                bdline = null;
                landang = null;
                System.GC.Collect();
                return -1;
            }

            // デジマにデータをいれる　94.8.17
            mh1 = 0;
            // DigitalMap rows run opposite to sy rows: map row j reads sy row am-1-j, so map row 0
            // is the last row of the grid.
            for (j = 0; j < am; ++j)
            {
                // Map positions are offsets in world units from the area origin, without scale, so
                // row j and column k become (k·amshp, j·amshp).
                zoo.y = j * amshp;
                for (k = 0; k < al; ++k)
                {
                    DigitalMap[areano].SetLSsw(j, k, -1);
                    if (sy[am - j - 1, k] < -9990)
                        continue;
                    zoo.x = k * amshp;
                    // Values are stored densely in row order, and LSsw maps each node to its slot
                    // or to -1, so lookups go through LSsw rather than by grid position.
                    CCalValue cal = DigitalMap[areano].GetValue(mh1);
                    cal.SetPoint((float)zoo.x, (float)zoo.y);
                    cal.SetH((float)sy[am - j - 1, k]);
                    DigitalMap[areano].SetLSsw(j, k, mh1);
                    ++mh1;
                }
            }
            GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);

            Application.DoEvents();
            // The boundary table is filled only when the user has not cancelled, using the same
            // row flip and a BDsw index per node.
            if (dlg.CalCancel != 1)
            {
                bdcnt = 0;
                for (j = 0; j < am; ++j)
                {
                    zoo.y = j * amshp;
                    for (k = 0; k < al; ++k)
                    {
                        DigitalMap[areano].SetBDsw(j, k, -1);
                        // Only nodes matched to a line get a boundary entry; counted nodes left
                        // with no line are skipped, so entries fill the first slots in order.
                        if (bdline[am - j - 1, k] < 0)
                            continue;
                        zoo.x = k * amshp;
                        CBndValue bnd = DigitalMap[areano].GetBound(bdcnt);
                        bnd.SetPoint((float)zoo.x, (float)zoo.y);
                        // The line's Htbl is narrowed to short when stored in the boundary entry.
                        bnd.SetHtbl((short)((MainFrm)MdiParent).Line.GetZokusei(bdline[am - j - 1, k]).GetHtbl());
                        bnd.SetLandAng(landang[(am - j - 1), k]);
                        DigitalMap[areano].SetBDsw(j, k, bdcnt);
                        ++bdcnt;
                    }
                }
            }

            // The working grids are released on both outcomes; a cancel during the fill phase
            // still returns -1 after the values have been written.
            sy = null;
            bdline = null;
            landang = null;
            System.GC.Collect();
            if (dlg.CalCancel == 1)
                return -1;
            return 0;
        }
    }
}
