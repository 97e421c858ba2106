/*
 * Paints the contour view of each calculation area onto a Graphics surface. ColorContour fills a
 * colour-graded map of mesh values, DrawHCheck draws lime check lines, and DrawContour draws
 * contour segments, passing labelled segments to HeightDisp for their height text. Every method
 * walks areas 0..CalACnt-1 and takes coordinates relative to the area's point. It passes them
 * through GlobalObjects.dcal_cvt with the cosine and sine of minus the Gamen view angle, turns
 * them into pixels through Gamen, and subtracts cntx/cnty before drawing and testing against
 * picpanel's size. Clip regions and transforms set on the Graphics are reset before each method
 * finishes with them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Ene_Win
{
	public partial class EneFrm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Fills each area's mesh with squares whose colour RtnKDHClr picks from the value and five
        /// breakpoints spanning the value range. ColorMap 1 colours by GetKDH(KDHID, h0), and any
        /// other mode colours by GetH(). When a mesh cell is under 4.5 pixels wide, each node gets
        /// one square. Otherwise each cell is split into n×n sub-squares whose values are
        /// interpolated from its corner nodes. Triangles or edge strips are used where corners are
        /// missing, and edges flagged by the area's boundary stop interpolation across them.
        /// </summary>
        private void ColorContour(Graphics grp, int cntx, int cnty)
        {
            int i, j, k, l, m, n, p, lp, x, y, xx, yy, nx, ny, pitx, pity, pix, cWidth, fg, cnt;
            // Up to four node indices from DigitalMap.GetLSw2, ordered (i,j), (i+1,j), (i,j+1),
            // (i+1,j+1). A negative entry means no node at that grid position.
            int[] flg = new int[4];
            // Per grid position [i,j]: slot 0 is the edge (i,j)-(i+1,j), slot 1 the edge
            // (i,j)-(i,j+1), slot 2 the diagonal (i,j)-(i+1,j+1), and slot 3 the diagonal
            // (i+1,j)-(i,j+1). Each slot is -1 when a node is missing, 0 when usable, and -2 when
            // the boundary blocks it.
            int[,,] flf = new int[0, 0, 0];
            double d, mx, mn, rd;
            // Five colour breakpoints handed to RtnKDHClr, filled once from mn and mx and shared
            // by every area.
            double[] ppk = new double[5];
            CPointD oc, sp, ed, vp;
            CPointF cp;
            // Map points of the current cell's corners, in the same order as flg, carried upward
            // from one cell to the next.
            CPointF[] ptf = new CPointF[4];
            Rectangle ContClip;
            SolidBrush br;
            // Values of the current cell's corners, in the same order as flg and ptf.
            double[] pkd = new double[4];
            // Interpolated values along cell lines: column 0 along the bottom edge, column 1 along
            // the top edge, column 2 along a diagonal, each with n+1 samples.
            double[,] ptn = new double[0, 0];
            double nnd;

            // With ColorMap 1 nothing is painted unless CalSw is exactly 3. Any other map mode
            // only needs CalSw to be nonzero.
            if (Ene_Inf.ColorMap == 1)
            {
                if (Ene_Inf.CalSw != 3)
                    return;
            }
            else
            {
                if (Ene_Inf.CalSw == 0)
                    return;
            }

            double angle = Gamen.GetAngle();
            double sc = Gamen.GetScale();
            int KDHID = Ene_Inf.FlagKDH;
            double h0 = DigitalMap[0].GetH0();

            /* 表示範囲を求める */
            if (Ene_Inf.ColorMap == 1)
            {
                // ColorMap 1 uses the range stored in ContPara for the current drawing and KDH
                // selector.
                mn = ContPara[Ene_Inf.CurZmnNo, KDHID].ClrR1;
                mx = ContPara[Ene_Inf.CurZmnNo, KDHID].ClrR2;
                // Both ends below 0.01 means automatic range. Negative stored values also pass
                // this test and trigger the scan.
                if (mn < 0.01 && mx < 0.01)
                {
                    // Sentinels are reversed so the first area replaces both. With CalACnt 0 they
                    // stay reversed, and the check below turns them into a zero range.
                    mx = -999999.0;
                    mn = 999999.0;
                    for (i = 0; i < CalACnt; i++)
                    {
                        if (mx < DigitalMap[i].GetMaxKDH(KDHID))
                            mx = DigitalMap[i].GetMaxKDH(KDHID);
                        if (mn > DigitalMap[i].GetMinKDH(KDHID))
                            mn = DigitalMap[i].GetMinKDH(KDHID);
                    }
                    if (mx < mn)
                    {
                        mx = mn = 0.0;
                    }
                }
                // Keeps mn <= mx so the breakpoints below ascend even when ClrR1 and ClrR2 were
                // stored the other way round.
                if (mn > mx)
                {
                    d = mn;
                    mn = mx;
                    mx = d;
                }
            }
            else
            {
                // Same sentinel scheme as above. An empty area list again ends as mn = mx = 0.
                mx = -999999.0;
                mn = 999999.0;
                for (i = 0; i < CalACnt; i++)
                {
                    // CalMinMaxH runs before reading GetMaxH and GetMinH, so the height range
                    // reflects each area's current values.
                    DigitalMap[i].CalMinMaxH();
                    if (mx < DigitalMap[i].GetMaxH())
                        mx = DigitalMap[i].GetMaxH();
                    if (mn > DigitalMap[i].GetMinH())
                        mn = DigitalMap[i].GetMinH();
                }
                if (mx < mn)
                {
                    mx = mn = 0.0;
                }
            }
            // Splits the range into four equal bands. For example, mn 10 and mx 30 give 10, 15,
            // 20, 25, 30. A zero range gives five equal breakpoints.
            for (k = 0; k < 5; k++)
            {
                ppk[k] = mn + (mx - mn) / 4.0 * k;
            }

            /* コンター表示開始位置を求める */
            for (k = 0; k < CalACnt; k++)
            {
                // Areas with no mesh values are skipped, and so is their clip and tan background.
                if (DigitalMap[k].GetmsCount() > 0)
                {
                    // oc is the area's reference point and rd its mesh pitch in map units. The
                    // mesh rectangle starts half a pitch before oc so that nodes sit in the middle
                    // of their cells.
                    oc = CalArea[k].GetPoint();
                    rd = CalArea[k].GetMeshPitch();

                    /* メッシュ表示座標を求める */
                    sp.x = oc.x - rd * 0.5;
                    ed.y = oc.y - rd * 0.5;
                    // The far corner lies GetMeshCountX pitches right and GetMeshCountY pitches
                    // up. sp.x is paired with ed.y and ed.x with sp.y, so after conversion sp
                    // gives the rectangle's left and top and ed its right and bottom.
                    ed.x = sp.x + rd * CalArea[k].GetMeshCountX();
                    sp.y = ed.y + rd * CalArea[k].GetMeshCountY();
                    // Both corners are turned about oc by minus the view angle before Cnv_K_to_G
                    // converts them to drawing coordinates in place.
                    GlobalObjects.dcal_cvt(sp.x, ed.y, oc.x, oc.y, Math.Cos(-angle*Math.PI/180.0), Math.Sin(-angle*Math.PI/180.0), 1, oc.x, oc.y, out sp.x, out ed.y);
                    GlobalObjects.dcal_cvt(ed.x, sp.y, oc.x, oc.y, Math.Cos(-angle*Math.PI/180.0), Math.Sin(-angle*Math.PI/180.0), 1, oc.x, oc.y, out ed.x, out sp.y);
                    Gamen.Cnv_K_to_G(ref sp.x, ref ed.y);
                    Gamen.Cnv_K_to_G(ref ed.x, ref sp.y);

                    // Corner coordinates are truncated to int and shifted by cntx/cnty into the
                    // panel's frame. Width and height are the converted corner differences.
                    ContClip = new Rectangle((int)sp.x - cntx, (int)sp.y - cnty, (int)(ed.x - sp.x), (int)(ed.y - sp.y));
                    // An area whose rectangle lies outside the visible clip is skipped whole,
                    // which saves all per-node work for it.
                    if (grp.IsVisible(ContClip))
                    {
                        // Clipping to the area rectangle keeps squares centred on rim nodes from
                        // spilling past the mesh edge. ResetClip below restores the Graphics for
                        // the next area.
                        grp.SetClip(ContClip);
                        if (Ene_Inf.m_bLand)
                        {
                            // When m_bLand is set, the whole area is first painted tan, so places
                            // with no coloured squares show that colour.
                            grp.FillRectangle(Brushes.Tan, ContClip);
                        }
                        // One mesh pitch in pixels, rounded up, is the side of a whole-node
                        // square. For example, rd 2.0 at scale 7.5 gives 15.
                        cWidth = (int)Math.Ceiling(Math.Abs(rd * sc));
                        // Sub-divisions aim at about 3 pixels each, rounded to nearest. For a
                        // 20-pixel cell, 20/3 + 0.5 = 7.17, so n = 7. Cells under 4.5 pixels get n
                        // = 1.
                        if (Math.Abs(rd * sc) > 3.0)
                        {
                            n = (int)(Math.Abs(rd * sc) / 3.0 + 0.5);
                        }
                        else
                        {
                            n = 1;
                        }

                        if (n == 1)
                        {
                            for (i = 0; i < DigitalMap[k].GetmsCount(); i++)
                            {
                                cp = DigitalMap[k].GetValue(i).GetPoint();
                                GlobalObjects.dcal_cvt(cp.x, cp.y, 0, 0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, oc.x, oc.y, out vp.x, out vp.y);
                                Gamen.disp_xy(vp.x, vp.y, out x, out y);
                                // A square is drawn when any part of it can overlap the panel: its
                                // centre may lie up to half a square outside each side. Nodes
                                // whose GetPenNo is negative are never painted.
                                if (x - cntx + cWidth / 2 >= 0 && y - cnty + cWidth / 2 >= 0 && x - cntx - cWidth / 2 <= picpanel.Width && y - cnty - cWidth / 2 <= picpanel.Height && DigitalMap[k].GetValue(i).GetPenNo() >= 0)
                                {
                                    if (Ene_Inf.ColorMap == 1)
                                    {
                                        d = DigitalMap[k].GetValue(i).GetKDH(KDHID, h0);
                                    }
                                    else
                                    {
                                        d = DigitalMap[k].GetValue(i).GetH();
                                    }
                                    // A new brush is made and disposed for every square, since the
                                    // colour differs from node to node.
                                    br = new SolidBrush(RtnKDHClr(d, ppk, 0));
                                    grp.FillRectangle(br, x - cntx - cWidth / 2, y - cnty - cWidth / 2, cWidth, cWidth);
                                    br.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // At most 10 sub-divisions per cell. A 40-pixel cell would give 13 and
                            // is held to 10, with 4-pixel sub-squares.
                            if (n > 10)
                                n = 10;
                            // Sub-square side in pixels, rounded up so neighbours overlap rather
                            // than leave gaps. For example, 20 pixels over n 7 gives ceil(2.86) =
                            // 3.
                            pix = (int)Math.Ceiling(Math.Abs(rd * sc) / n);
                            // One sub-step in map units, used to offset sample points from a
                            // corner node.
                            nnd = rd / n;
                            // Edge-value buffer sized for n+1 samples so both end nodes of an edge
                            // are included.
                            ptn = new double[n + 1, 3];

                            /* 格子数、座標(Dele画面の表示座標)から各値へのポインタを求める */
                            pity = DigitalMap[k].GetmxCount();
                            // i runs over the GetmyCount nodes and j over the GetmxCount nodes.
                            // The sample offsets below move in y as i grows and in x as j grows.
                            pitx = DigitalMap[k].GetmyCount();
                            // One extra row and column let lookups at i+1 or j+1 from the last
                            // node stay in range; those extra slots stay -1. Every slot starts as
                            // -1, meaning no link.
                            flf = new int[pitx + 1, pity + 1, 4];
                            for (i = 0; i < pitx + 1; i++)
                            {
                                for (j = 0; j < pity + 1; j++)
                                {
                                    for (l = 0; l < 4; l++)
                                    {
                                        flf[i, j, l] = -1;
                                    }
                                }
                            }
                            // First pass marks every edge and diagonal of each cell from i,j-1 to
                            // i+1,j. The loop stops at pitx-2 because each step also covers column
                            // i+1.
                            for (i = 0; i < pitx - 1; i++)
                            {
                                // The lower pair is loaded once per column. Each step then fetches
                                // only the upper pair and shifts it down at the end.
                                flg[0] = DigitalMap[k].GetLSw2(i, 0);
                                flg[1] = DigitalMap[k].GetLSw2(i + 1, 0);
                                for (j = 1; j < pity; j++)
                                {
                                    flg[2] = DigitalMap[k].GetLSw2(i, j);
                                    flg[3] = DigitalMap[k].GetLSw2(i + 1, j);
                                    // The bottom edge of the grid is only marked on the first row
                                    // step. Higher bottom edges were already marked as the
                                    // previous step's top edge.
                                    if (j == 1 && flg[0] >= 0 && flg[1] >= 0)
                                    {
                                        // GetLBnd(..., 0 or 1).GetLBsw() true means a boundary
                                        // crosses that edge, so it is stored as -2 instead of 0.
                                        if (CalArea[k].GetLBnd(i + 1, j - 1, 0).GetLBsw() == false)
                                        {
                                            flf[i, j - 1, 0] = 0;
                                        }
                                        else
                                        {
                                            flf[i, j - 1, 0] = -2;

                                        }
                                    }
                                    // The left edge of a cell is only marked in column 0. For
                                    // later columns it was marked as the right edge of the column
                                    // before.
                                    if (i == 0 && flg[0] >= 0 && flg[2] >= 0)
                                    {
                                        if (CalArea[k].GetLBnd(i, j, 1).GetLBsw() == false)
                                        {
                                            flf[i, j - 1, 1] = 0;
                                        }
                                        else
                                        {
                                            flf[i, j - 1, 1] = -2;
                                        }
                                    }
                                    if (flg[1] >= 0 && flg[3] >= 0)
                                    {
                                        if (CalArea[k].GetLBnd(i + 1, j, 1).GetLBsw() == false)
                                        {
                                            flf[i + 1, j - 1, 1] = 0;
                                        }
                                        else
                                        {
                                            flf[i + 1, j - 1, 1] = -2;
                                        }
                                    }
                                    if (flg[2] >= 0 && flg[3] >= 0)
                                    {
                                        if (CalArea[k].GetLBnd(i + 1, j, 0).GetLBsw() == false)
                                        {
                                            flf[i, j, 0] = 0;
                                        }
                                        else
                                        {
                                            flf[i, j, 0] = -2;
                                        }
                                    }
                                    
                                    // A cell with any blocked side gets both diagonals blocked, so
                                    // no interpolation crosses it. Otherwise each diagonal is
                                    // usable only when both its end nodes exist.
                                    if (flf[i, j - 1, 0] == -2 || flf[i + 1, j - 1, 1] == -2 || flf[i, j - 1, 1] == -2 || flf[i, j, 0] == -2)
                                    {
                                        flf[i, j - 1, 3] = flf[i, j - 1, 2] = -2;
                                    }
                                    else
                                    {
                                        if (flg[0] >= 0 && flg[3] >= 0)
                                        {
                                            flf[i, j - 1, 2] = 0;
                                        }
                                        if (flg[1] >= 0 && flg[2] >= 0)
                                        {
                                            flf[i, j - 1, 3] = 0;
                                        }
                                    }

                                    // The upper pair becomes the lower pair of the next cell up,
                                    // avoiding a second GetLSw2 call for it.
                                    flg[0] = flg[2];
                                    flg[1] = flg[3];
                                }
                            }
                            // Second pass paints a whole cWidth square under nodes whose
                            // surroundings will not be fully covered by interpolated sub-squares.
                            for (i = 0; i < pitx; i++)
                            {
                                for (j = 0; j < pity; j++)
                                {
                                    flg[0] = DigitalMap[k].GetLSw2(i, j);
                                    if (flg[0] >= 0)
                                    {
                                        lp = 0;
                                        // Grid rim nodes are always painted whole. Interior nodes
                                        // are painted whole when any of their four own edges is
                                        // missing or blocked, or when a nearby edge is blocked.
                                        if (i == 0 || i == pitx - 1 || j == 0 || j == pity - 1)
                                        {
                                            lp = 1;
                                        }
                                        else if (flf[i, j, 0] < 0 || flf[i, j, 1] < 0 || flf[i - 1, j, 0] < 0 || flf[i, j - 1, 1] < 0)
                                        {
                                            lp = 1;
                                        }
                                        else if (flf[i - 1, j - 1, 0] == -2 || flf[i, j - 1, 0] == -2 ||
                                            flf[i - 1, j + 1, 0] == -2 || flf[i, j + 1, 0] == -2 ||
                                            flf[i - 1, j - 1, 1] == -2 || flf[i + 1, j - 1, 1] == -2 ||
                                            flf[i - 1, j , 1] == -2 || flf[i + 1, j , 1] == -2)
                                        {
                                            lp = 1;
                                        }
                                        
                                        if (lp == 1)
                                        {
                                            // The GetLSw2 result is used directly as the value
                                            // index for GetValue.
                                            cp = DigitalMap[k].GetValue(flg[0]).GetPoint();
                                            GlobalObjects.dcal_cvt(cp.x, cp.y, 0, 0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, oc.x, oc.y, out vp.x, out vp.y);
                                            Gamen.disp_xy(vp.x, vp.y, out x, out y);
                                            if (x - cntx + cWidth / 2 >= 0 && y - cnty + cWidth / 2 >= 0 && x - cntx - cWidth / 2 <= picpanel.Width && y - cnty - cWidth / 2 <= picpanel.Height)
                                            {
                                                if (Ene_Inf.ColorMap == 1)
                                                {
                                                    d = DigitalMap[k].GetValue(flg[0]).GetKDH(KDHID, h0);
                                                }
                                                else
                                                {
                                                    d = DigitalMap[k].GetValue(flg[0]).GetH();
                                                }
                                                br = new SolidBrush(RtnKDHClr(d, ppk, 0));
                                                grp.FillRectangle(br, x - cntx - cWidth / 2, y - cnty - cWidth / 2, cWidth, cWidth);
                                                br.Dispose();
                                            }
                                        }
                                    }
                                }
                            }

                            // Third pass walks each column of cells upward. Corner data,
                            // bottom-edge samples and the fg flag are carried from one cell to the
                            // next while the cells stay connected.
                            for (i = 0; i < pitx; i++)
                            {
                                // fg 0 means column 0 of ptn must be recomputed for this cell. fg
                                // 1 means it holds the previous cell's top-edge samples. The flg
                                // lower pair is -1 so both corners are fetched.
                                fg = 0;
                                flg[0] = flg[1] = -1;
                                for (j = 0; j < pity; j++)
                                {
                                    // The top-right grid position has no cell above or to the
                                    // right, so the column ends there.
                                    if (i == pitx - 1 && j == pity - 1)
                                    {
                                        break;
                                    }
                                    // In the last column only the upward edge can be used, and on
                                    // the top row only the rightward edge. Interior cells are
                                    // skipped only when all four links are negative. Every skip
                                    // resets the carried corners and fg.
                                    if (i == pitx - 1)
                                    {
                                        if (flf[i, j, 1] < 0)
                                        {
                                            flg[0] = -1;
                                            flg[1] = -1;
                                            fg = 0;
                                            continue;
                                        }
                                    }
                                    else if (j == pity - 1)
                                    {
                                        if (flf[i, j, 0] < 0)
                                        {
                                            flg[0] = -1;
                                            flg[1] = -1;
                                            fg = 0;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (flf[i, j, 0] < 0 && flf[i, j, 1] < 0 && flf[i, j, 2] < 0 && flf[i, j, 3] < 0)
                                        {
                                            flg[0] = -1;
                                            flg[1] = -1;
                                            fg = 0;
                                            continue;
                                        }
                                    }

                                    lp = 0;
                                    cnt = 0;
                                    flg[2] = flg[3] = -1;
                                    // Gathers the four corners in order (i,j), (i+1,j), (i,j+1),
                                    // (i+1,j+1). Corners past the last column or top row are
                                    // forced to -1 and never fetched.
                                    for (l = 0; l < 4; l++)
                                    {
                                        if (i == pitx - 1)
                                        {
                                            if (l == 1 || l == 3)
                                            {
                                                flg[l] = -1;
                                                continue;
                                            }
                                        }
                                        else if (j == pity - 1)
                                        {
                                            if (l == 2 || l == 3)
                                            {
                                                flg[l] = -1;
                                                continue;
                                            }
                                        }
                                        // A corner already carried from the cell below keeps its
                                        // point and value. Only unknown corners are looked up,
                                        // which fills ptf and pkd for them.
                                        if (flg[l] < 0)
                                        {
                                            if (l == 0)
                                            {
                                                flg[l] = DigitalMap[k].GetLSw2(i, j);
                                            }
                                            else if (l == 1)
                                            {
                                                flg[l] = DigitalMap[k].GetLSw2(i + 1, j);
                                            }
                                            else if (l == 2)
                                            {
                                                flg[l] = DigitalMap[k].GetLSw2(i, j + 1);
                                            }
                                            else
                                            {
                                                flg[l] = DigitalMap[k].GetLSw2(i + 1, j + 1);
                                            }
                                            if (flg[l] >= 0)
                                            {
                                                ptf[l] = DigitalMap[k].GetValue(flg[l]).GetPoint();
                                                if (Ene_Inf.ColorMap == 1)
                                                {
                                                    pkd[l] = DigitalMap[k].GetValue(flg[l]).GetKDH(KDHID, h0);
                                                }
                                                else
                                                {
                                                    pkd[l] = DigitalMap[k].GetValue(flg[l]).GetH();
                                                }
                                            }
                                        }

                                        if (flg[l] >= 0)
                                        {
                                            cnt++;
                                        }
                                        // When both bottom corners are missing, the cell is
                                        // abandoned before its top corners are read. In the last
                                        // column this check is passed over, because l 1 is skipped
                                        // there before it is reached.
                                        if (l == 1 && cnt == 0)
                                        {
                                            lp = 1;
                                            break;
                                        }
                                    }
                                    // One corner or none cannot span anything, so nothing is drawn
                                    // and the carried state is cleared.
                                    if (lp == 1 || cnt <= 1)
                                    {
                                        flg[0] = -1;
                                        flg[1] = -1;
                                        fg = 0;
                                        continue;
                                    }
                                    else if (cnt == 2)
                                    {
                                        // A lone right-hand pair is left alone here. That pair is
                                        // corners 0 and 2 of the cell in the next column, which
                                        // draws it as its upward edge.
                                        if (flg[1] >= 0 && flg[3] >= 0)
                                        {
                                            flg[0] = -1;
                                            flg[1] = -1;
                                            fg = 0;
                                            continue;
                                        }
                                    }
                                    // Bottom-edge samples are recomputed only when nothing was
                                    // carried and the edge is usable. For example, pkd[0] 10,
                                    // pkd[1] 14 and n 4 give 10, 11, 12, 13, 14.
                                    if (fg == 0 && flf[i, j, 0] >= 0)
                                    {
                                        for (m = 0; m <= n; m++)
                                        {
                                            ptn[m, 0] = pkd[0] + (pkd[1] - pkd[0]) / n * m;
                                        }
                                    }
                                    // Top-edge samples go into column 1 whenever that edge is
                                    // usable. They are copied down at the end of the step for the
                                    // next cell.
                                    if (flf[i, j + 1, 0] >= 0)
                                    {
                                        for (m = 0; m <= n; m++)
                                        {
                                            ptn[m, 1] = pkd[2] + (pkd[3] - pkd[2]) / n * m;
                                        }
                                    }

                                    // A cell with all four corners and an unblocked diagonal gets
                                    // the full n×n grid of sub-squares, starting at corner 0. The
                                    // row and column at index n belong to neighbouring cells.
                                    if (cnt == 4 && flf[i, j, 2] > -2)
                                    {
                                        for (m = 0; m < n; m++)
                                        {
                                            for (l = 0; l < n; l++)
                                            {
                                                vp.x = (double)ptf[0].x + nnd * l;
                                                vp.y = (double)ptf[0].y + nnd * m;
                                                GlobalObjects.dcal_cvt(vp.x, vp.y, 0, 0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, oc.x, oc.y, out vp.x, out vp.y);
                                                Gamen.disp_xy(vp.x, vp.y, out x, out y);
                                                if (x - cntx + pix / 2 >= 0 && y - cnty + pix / 2 >= 0 && x - cntx - pix / 2 <= picpanel.Width && y - cnty - pix / 2 <= picpanel.Height)
                                                {
                                                    // Sub-square (l, m) takes the value l/n of the way
                                                    // from bottom sample m to top sample m. For example,
                                                    // ptn[2,0] 12, ptn[2,1] 20 and n 4 give 12 + 8/4·1 =
                                                    // 14 at l 1.
                                                    d = ptn[m, 0] + (ptn[m, 1] - ptn[m, 0]) / n * l;
                                                    br = new SolidBrush(RtnKDHClr(d, ppk, 0));
                                                    grp.FillRectangle(br, x - cntx - pix / 2, y - cnty - pix / 2, pix, pix);
                                                    br.Dispose();
                                                }
                                            }
                                        }
                                    }
                                    else if (cnt == 3 && flf[i, j, 2] > -2)
                                    {
                                        // Three corners make a triangle. Its diagonal samples run
                                        // from corner 0 to 3 when that diagonal is usable,
                                        // otherwise from corner 1 to 2.
                                        if (flf[i, j, 2] >= 0)
                                        {
                                            for (m = 0; m <= n; m++)
                                            {
                                                ptn[m, 2] = pkd[0] + (pkd[3] - pkd[0]) / n * m;
                                            }
                                        }
                                        else
                                        {
                                            for (m = 0; m <= n; m++)
                                            {
                                                ptn[m, 2] = pkd[1] + (pkd[2] - pkd[1]) / n * m;
                                            }
                                        }
                                        // The triangle is drawn from the corner opposite the
                                        // missing one. Missing corner 2 anchors at 0, missing 3 at
                                        // 1, missing 0 at 2, and missing 1 at 3.
                                        if (flg[2] < 0)
                                        {
                                            l = 0;
                                        }
                                        else if (flg[3] < 0)
                                        {
                                            l = 1;
                                        }
                                        else if (flg[0] < 0)
                                        {
                                            l = 2;
                                        }
                                        else
                                        {
                                            l = 3;
                                        }
                                        // Row m holds m+1 sub-squares, fanning from the edge at xx
                                        // 0 to the diagonal at xx m. x steps are added for anchors
                                        // 0 and 1 and subtracted for 2 and 3. y steps are added
                                        // for anchors 0 and 2 and subtracted for 1 and 3. Anchors
                                        // 0 and 2 leave out row n, and anchor 1 leaves out row 0.
                                        // Anchor 1 leaves out xx n, and anchors 2 and 3 leave out
                                        // xx 0.
                                        for (m = 0; m <= n; m++)
                                        {
                                            if (l == 0 || l == 2)
                                            {
                                                if (m == n)
                                                    break;
                                            }
                                            else if (l == 1)
                                            {
                                                if (m == 0)
                                                    continue;
                                            }
                                            for (xx = 0; xx <= m; xx++)
                                            {
                                                if (l == 1)
                                                {
                                                    if (xx == n)
                                                        break;
                                                }
                                                else if (l == 2 || l == 3)
                                                {
                                                    if (xx == 0)
                                                        continue;
                                                }

                                                if (l == 0 || l == 1)
                                                {
                                                    vp.x = (double)ptf[l].x + nnd * xx;
                                                }
                                                else
                                                {
                                                    vp.x = (double)ptf[l].x - nnd * xx;
                                                }
                                                if (l == 0 || l == 2)
                                                {
                                                    vp.y = (double)ptf[l].y + nnd * m;
                                                }
                                                else
                                                {
                                                    vp.y = (double)ptf[l].y - nnd * m;
                                                }
                                                GlobalObjects.dcal_cvt(vp.x, vp.y, 0, 0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, oc.x, oc.y, out vp.x, out vp.y);
                                                Gamen.disp_xy(vp.x, vp.y, out x, out y);
                                                if (x - cntx + pix / 2 >= 0 && y - cnty + pix / 2 >= 0 &&
                                                    x - cntx - pix / 2 <= picpanel.Width && y - cnty - pix / 2 <= picpanel.Height)
                                                {
                                                    if (l == 0 || l == 1)
                                                    {
                                                        if (l == 0)
                                                        {
                                                            // Anchors 0 and 1 read the bottom-edge samples from
                                                            // the anchor's end. Index m counts from corner 0 and
                                                            // n-m from corner 1.
                                                            lp = m;
                                                        }
                                                        else
                                                        {
                                                            lp = n - m;
                                                        }
                                                        if (xx == 0)
                                                        {
                                                            d = ptn[lp, 0];
                                                        }
                                                        else if (xx == m)
                                                        {
                                                            d = ptn[m, 2];
                                                        }
                                                        else
                                                        {
                                                            // Linear blend from the edge sample to the diagonal
                                                            // sample across the row. m is never 0 here, because
                                                            // row 0 only has xx 0, which takes the branch above.
                                                            // For example, edge 12, diagonal 16, m 4 and xx 1
                                                            // give 13.
                                                            d = ptn[lp, 0] + (ptn[m, 2] - ptn[lp, 0]) / m * xx;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Anchors 2 and 3 use the top-edge samples instead,
                                                        // and read the diagonal from the opposite end with
                                                        // index n-m.
                                                        if (l == 2)
                                                        {
                                                            lp = m;
                                                        }
                                                        else
                                                        {
                                                            lp = n - m;
                                                        }
                                                        if (xx == 0)
                                                        {
                                                            d = ptn[lp, 1];
                                                        }
                                                        else if (xx == m)
                                                        {
                                                            d = ptn[n - m, 2];
                                                        }
                                                        else
                                                        {
                                                            d = ptn[lp, 1] + (ptn[n - m, 2] - ptn[lp, 1]) / m * xx;
                                                        }
                                                    }
                                                    br = new SolidBrush(RtnKDHClr(d, ppk, 0));
                                                    grp.FillRectangle(br, x - cntx - pix / 2, y - cnty - pix / 2, pix, pix);
                                                    br.Dispose();
                                                }
                                            }
                                        }
                                    }
                                    else if (cnt >= 2)
                                    {
                                        // Remaining cells, with two corners or with a blocked
                                        // diagonal, get only single strips of n sub-squares along
                                        // their usable edges. fg becomes 2 when both the bottom
                                        // and the upward edge are usable, so both strips are
                                        // drawn.
                                        fg = 1;
                                        if (flf[i, j, 0] >= 0 && flf[i, j, 1] >= 0)
                                        {
                                            fg = 2;
                                        }

                                        for (p = 0; p < fg; p++)
                                        {
                                            if (fg == 2)
                                            {
                                                if (p == 0)
                                                {
                                                    l = 0;
                                                }
                                                else
                                                {
                                                    l = 1;
                                                }
                                            }
                                            else
                                            {
                                                // With one strip, the bottom edge wins. When neither
                                                // edge is usable nothing is drawn, even if corners
                                                // exist.
                                                if (flf[i, j, 0] >= 0)
                                                {
                                                    l = 0;
                                                }
                                                else if (flf[i, j, 1] < 0)
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    l = 1;
                                                }
                                            }

                                            // A bottom-edge strip steps n times in y and an upward
                                            // strip n times in x, both starting at corner 0.
                                            if (l == 0 || l == 2)
                                            {
                                                nx = n;
                                                ny = 1;
                                            }
                                            else
                                            {
                                                nx = 1;
                                                ny = n;
                                            }
                                            for (xx = 0; xx < nx; xx++)
                                            {
                                                for (yy = 0; yy < ny; yy++)
                                                {
                                                    if (l == 0 || l == 1)
                                                    {
                                                        vp.x = (double)ptf[0].x + nnd * yy;
                                                        vp.y = (double)ptf[0].y + nnd * xx;
                                                    }
                                                    else if (l == 2)
                                                    {
                                                        vp.x = (double)ptf[0].x + nnd * xx;
                                                        vp.y = (double)ptf[0].y + nnd * xx;
                                                    }
                                                    else
                                                    {
                                                        if (yy == 0)
                                                            continue;
                                                        vp.x = (double)ptf[1].x + nnd * yy;
                                                        vp.y = (double)ptf[1].y - nnd * yy;
                                                    }
                                                    GlobalObjects.dcal_cvt(vp.x, vp.y, 0, 0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, oc.x, oc.y, out vp.x, out vp.y);
                                                    Gamen.disp_xy(vp.x, vp.y, out x, out y);
                                                    if (x - cntx + pix / 2 >= 0 && y - cnty + pix / 2 >= 0 && x - cntx - pix / 2 <= picpanel.Width && y - cnty - pix / 2 <= picpanel.Height)
                                                    {
                                                        // The bottom strip reuses its ptn samples. The
                                                        // upward strip blends pkd[0] toward pkd[2] by yy/n.
                                                        // For example, 10 to 18 with n 4 gives 12 at yy 1.
                                                        if (l == 0)
                                                        {
                                                            d = ptn[xx, 0];
                                                        }
                                                        else if (l == 1)
                                                        {
                                                            d = pkd[0] + (pkd[2] - pkd[0]) / n * yy;
                                                        }
                                                        else if (l == 2)
                                                        {
                                                            d = pkd[0] + (pkd[3] - pkd[0]) / n * xx;
                                                        }
                                                        else
                                                        {
                                                            d = pkd[1] + (pkd[2] - pkd[1]) / n * yy;
                                                        }
                                                        br = new SolidBrush(RtnKDHClr(d, ppk, 0));
                                                        grp.FillRectangle(br, x - cntx - pix / 2, y - cnty - pix / 2, pix, pix);
                                                        br.Dispose();
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The top corners become the next cell's bottom corners. When
                                    // the top edge is usable, its samples move into column 0 and
                                    // fg 1 tells the next cell to keep them.
                                    flg[0] = flg[2];
                                    flg[1] = flg[3];
                                    if (flf[i, j + 1, 0] >= 0)
                                    {
                                        fg = 1;
                                        for (l = 0; l <= n; l++)
                                        {
                                            ptn[l, 0] = ptn[l, 1];
                                        }
                                    }
                                    else
                                    {
                                        fg = 0;
                                    }
                                    // Points and values are shifted only for corners that exist.
                                    // Otherwise the next cell fetches them, because its flg entry
                                    // is negative.
                                    if (flg[0] >= 0)
                                    {
                                        ptf[0] = ptf[2];
                                        pkd[0] = pkd[2];
                                    }
                                    if (flg[1] >= 0)
                                    {
                                        ptf[1] = ptf[3];
                                        pkd[1] = pkd[3];
                                    }
                                }
                            }
                            // The per-area grids are dropped after each area, since their sizes
                            // depend on that area's node counts.
                            ptn = null;
                            flf = null;
                        }

                        // Clip is cleared only for areas that set one, so the next area and later
                        // drawing start unclipped.
                        grp.ResetClip();
                    }
                }
            }
            pkd = null;
            ppk = null;
            ptf = null;
            flg = null;
            // Forces a full garbage collection at the end of every call, after releasing the local
            // arrays.
            GC.Collect();
        }

        /// <summary>
        /// Draws every check line of every area in lime. Each line joins two HCheckPoint entries
        /// chosen by start and end index from HCheckLine, with its points placed relative to the
        /// area's point and turned by the view angle.
        /// </summary>
        private void DrawHCheck(Graphics g, int cntx, int cnty)
        {
            int x1, y1, x2, y2, k, i, st, ed, j;
            CPointF pst, ped;
            CPointD cop, spp, epp;

            double angle = Gamen.GetAngle();

            for (k = 0; k < CalACnt; k++)
            {
                cop = CalArea[k].GetPoint();

                // j is the line count, read once before the loop starts.
                for (j = HCheckLine[k].GetCount(), i = 0; i < j; i++)
                {
                    st = HCheckLine[k].GetPnoSt(i);
                    ed = HCheckLine[k].GetPnoEd(i);
                    pst = HCheckPoint[k].GetPoint(st);
                    ped = HCheckPoint[k].GetPoint(ed);
                    spp = new CPointD(pst.x, pst.y);
                    epp = new CPointD(ped.x, ped.y);
                    GlobalObjects.dcal_cvt(spp.x, spp.y, 0.0, 0.0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, cop.x, cop.y, out spp.x, out spp.y);
                    GlobalObjects.dcal_cvt(epp.x, epp.y, 0.0, 0.0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, cop.x, cop.y, out epp.x, out epp.y);
                    Gamen.disp_xy(spp.x, spp.y, out x1, out y1);
                    Gamen.disp_xy(epp.x, epp.y, out x2, out y2);
                    // A segment is rejected only when both ends lie beyond the same side of the
                    // panel. Segments that cross the panel with both ends outside are still drawn
                    // and the Graphics clips them.
                    if (x1 >= cntx || x2 >= cntx)
                    {
                        if (y1 >= cnty || y2 >= cnty)
                        {
                            if (x1 <= cntx + picpanel.Width || x2 <= cntx + picpanel.Width)
                            {
                                if (y1 <= cnty + picpanel.Height || y2 <= cnty + picpanel.Height)
                                {
                                    // Panel-relative coordinates come from subtracting the same
                                    // cntx/cnty offset used for the tests.
                                    g.DrawLine(Pens.Lime, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws each area's contour lines, then their height labels. Each contour group is a chain
        /// of points, and segment l runs from point l to l+1. A segment's own flags come from its
        /// start point: DrawFlag 0 hides it, and StringFlag 1 replaces the line with a label.
        /// Within each area, labels are drawn after all its lines so they sit over them.
        /// </summary>
        private void DrawContour(Graphics g, int cntx, int cnty)
        {
            Pen pn;
            int x1, y1, x2, y2, i, j, k, l, m;
            double hk;
            CContPoint psp, pep;
            CPointD cop, spp, epp;

            double angle = Gamen.GetAngle();
            
            for (k = 0; k < CalACnt; k++)
            {
                cop = CalArea[k].GetPoint();
                /* 等高線ひょう示 */
                for (i = 0; i < ContGroup[k].GetmyCount(); i++)
                {
                    // A group with fewer than two points yields no segments.
                    j = ContGroup[k].PGetCount(i);
                    for (l = 0; l < j - 1; l++)
                    {
                        psp = ContGroup[k].PGetContPoint(i, l);
                        pep = ContGroup[k].PGetContPoint(i, l + 1);
                        if (psp.DrawFlag != 0 && psp.StringFlag != 1)
                        {
                            spp = new CPointD(psp.xy.x, psp.xy.y);
                            epp = new CPointD(pep.xy.x, pep.xy.y);
                            GlobalObjects.dcal_cvt(spp.x, spp.y, 0.0, 0.0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, cop.x, cop.y, out spp.x, out spp.y);
                            GlobalObjects.dcal_cvt(epp.x, epp.y, 0.0, 0.0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, cop.x, cop.y, out epp.x, out epp.y);
                            Gamen.disp_xy(spp.x, spp.y, out x1, out y1);
                            Gamen.disp_xy(epp.x, epp.y, out x2, out y2);
                            if (x1 >= cntx || x2 >= cntx)
                            {
                                if (y1 >= cnty || y2 >= cnty)
                                {
                                    if (x1 <= cntx + picpanel.Width || x2 <= cntx + picpanel.Width)
                                    {
                                        if (y1 <= cnty + picpanel.Height || y2 <= cnty + picpanel.Height)
                                        {
                                            // In the ENEWIN_SEL2_WITH mode a segment is
                                            // highlighted only when both its end points are
                                            // selected. The ENEWIN_SEL_WITH mode and every other
                                            // mode only look at the start point. m 6 means
                                            // highlighted and 7 plain.
                                            if (Disp_Sw[0] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL_WITH || Disp_Sw[1] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL_WITH)
                                            {
                                                if (psp.SelSw == 1)
                                                    m = 6;
                                                else
                                                    m = 7;
                                            }
                                            else if (Disp_Sw[0] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL2_WITH || Disp_Sw[1] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL2_WITH)
                                            {
                                                if (psp.SelSw == 1 && pep.SelSw == 1)
                                                    m = 6;
                                                else
                                                    m = 7;
                                            }
                                            else
                                            {
                                                if (psp.SelSw == 1)
                                                    m = 6;
                                                else
                                                    m = 7;
                                            }
                                            // Plain segments are white and highlighted ones
                                            // yellow.
                                            if (m == 7)
                                            {
                                                pn = new Pen(Color.White);
                                            }
                                            else
                                            {
                                                pn = new Pen(Color.Yellow);
                                            }
                                            g.DrawLine(pn, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                            pn.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                /* 標高値ひょう示　*/
                for (i = 0; i < ContGroup[k].GetmyCount(); i++)
                {
                    // Every label in the group shows the group's PGetZ value.
                    hk = ContGroup[k].PGetZ(i);
                    j = ContGroup[k].PGetCount(i);
                    for (l = 0; l < j - 1; l++)
                    {
                        psp = ContGroup[k].PGetContPoint(i, l);
                        pep = ContGroup[k].PGetContPoint(i, l + 1);
                        if (psp.DrawFlag != 0 && psp.StringFlag == 1)
                        {
                            if (Disp_Sw[0] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL_WITH || Disp_Sw[1] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL_WITH)
                            {
                                if (psp.SelSw == 1)
                                    m = 6;
                                else
                                    m = 7;
                            }
                            else if (Disp_Sw[0] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL2_WITH || Disp_Sw[1] == (int)EviLib3.EVENT_AREA.ENEWIN_SEL2_WITH)
                            {
                                if (psp.SelSw == 1 && pep.SelSw == 1)
                                    m = 6;
                                else
                                    m = 7;
                            }
                            else
                            {
                                if (psp.SelSw == 1)
                                    m = 6;
                                else
                                    m = 7;
                            }

                            // HeightDisp repeats the projection and visibility tests itself, so
                            // they are not done here.
                            HeightDisp(g, cntx, cnty, cop, psp.xy, pep.xy,
                                hk, m);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes hk with two decimals along the screen segment from spf to epf, which lie relative
        /// to org. It uses white when cl is 7 and yellow for any other value.
        /// GlobalObjects.p_contdrw supplies the text origin and angle from the segment, the
        /// measured text width and half the font size.
        /// </summary>
        private void HeightDisp(Graphics g, int cntx,
			int cnty, CPointD org, CPointF spf, CPointF epf,
			double hk, int cl)
        {
            SolidBrush sb;
            Font fnt;
            string str;
            SizeF sz;
            float fz;
            // Maximum layout width for MeasureString, so the label is measured on one unwrapped
            // line.
            int wdth = int.MaxValue;
            int x1, y1, x2, y2;
            double lp, lp1, tmpx, m;
            CPointD spp, epp;

            double angle = Gamen.GetAngle();
            double sc = Gamen.GetScale();
            
            spp = new CPointD(spf.x, spf.y);
            epp = new CPointD(epf.x, epf.y);
            GlobalObjects.dcal_cvt(spp.x, spp.y, 0.0, 0.0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, org.x, org.y, out spp.x, out spp.y);
            GlobalObjects.dcal_cvt(epp.x, epp.y, 0.0, 0.0, Math.Cos(-angle * Math.PI / 180.0), Math.Sin(-angle * Math.PI / 180.0), 1, org.x, org.y, out epp.x, out epp.y);
            Gamen.disp_xy(spp.x, spp.y, out x1, out y1);
            Gamen.disp_xy(epp.x, epp.y, out x2, out y2);
            // Ends are swapped so x1 <= x2, meaning the segment handed to p_contdrw always runs
            // left to right.
            if (x1 >= x2)
            {
                tmpx = x1;
                x1 = x2;
                x2 = (int)tmpx;
                tmpx = y1;
                y1 = y2;
                y2 = (int)tmpx;
            }
            // The label is skipped only when both ends lie beyond the same side of the panel.
            if (x1 < cntx && x2 < cntx)
                return;
            if (y1 < cnty && y2 < cnty)
                return;
            if (x1 > cntx + picpanel.Width && x2 > cntx + picpanel.Width)
                return;
            if (y1 > cnty + picpanel.Height && y2 > cnty + picpanel.Height)
                return;
            // Font size in pixels comes from CntSize/1000 times the drawing scale and the screen
            // scale. For example, 2500, 500 and 0.01 give 2.5·500·0.01 = 12.5.
            fz = (float)(Zmn_Inf[Ene_Inf.CurZmnNo].CntSize / 1000.0 *
                Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale * sc);
            // Text under one pixel would be unreadable, so the label is dropped when zoomed out
            // that far.
            if (fz < 1.0)
                return;
            fnt = new Font("ＭＳ ゴシック", fz, GraphicsUnit.Pixel);
            // Two decimals with rounding, so 123.456 becomes "123.46".
            str = string.Format("{0:0.00}", hk);
            // GenericTypographic is used both for measuring and drawing, so the measured width
            // matches what DrawString lays out.
            sz = g.MeasureString(str, fnt, wdth,
                System.Drawing.StringFormat.GenericTypographic);
            // Passes panel-relative ends, text width and half the font height. It gets back the
            // text origin in lp, lp1 and the rotation in m.
            GlobalObjects.p_contdrw(x1 - cntx, y1 - cnty,
                x2 - cntx, y2 - cnty, sz.Width,
                fz / 2.0, out lp, out lp1, out m);
            // Moving the origin to the label point and rotating by minus m lets the string be
            // drawn at 0,0 along the segment's direction.
            g.TranslateTransform((float)lp, (float)lp1);
            g.RotateTransform(-(float)m);
            if (cl == 7)
            {
                sb = new SolidBrush(Color.White);
            }
            else
            {
                sb = new SolidBrush(Color.Yellow);
            }
            g.DrawString(str, fnt, sb, 0, 0,
                System.Drawing.StringFormat.GenericTypographic);
            sb.Dispose();
            fnt.Dispose();
            // ResetTransform sets the identity matrix, so later drawing is unrotated. A transform
            // set by the caller before this call is not restored.
            g.ResetTransform();
        }
    }
}
