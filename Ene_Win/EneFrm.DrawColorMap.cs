/*
 * Paints a filled colour map of grid values onto the drawing sheet, followed by a min/mid/max
 * legend with a 41-step colour bar. The value range comes either from the contour settings or from
 * the data, and is split into five thresholds that RtnKDHClr turns into colours. For each
 * calculation area it first marks grid edges that are missing or discontinuous. It then paints
 * isolated or border points as whole mesh squares, and fills cells with three or four recorded
 * corners through div×div interpolated sub-cells. Every shape is converted to logical, then sheet,
 * then screen coordinates, and is culled at each stage.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Ene_Win
{
    public partial class EneFrm : System.Windows.Forms.Form
    {
        /*****************************/
        /*** 等コンター表示の表示 ***/
        /*****************************/
        private void DrawColorMap(Graphics grp)
        {
            // Colour-value mode (ColorMap 1) draws only when CalSw is 3, and the other mode draws
            // for any non-zero CalSw. When these checks fail nothing is painted at all, the legend
            // included.
            if (Ene_Inf.ColorMap == 1)
            {
                if (Ene_Inf.CalSw != 3) return;
            }
            else if (Ene_Inf.CalSw == 0)
            {
                return;
            }

            SolidBrush brs;
            Font fnt;
            string s;
            float fs;
            int i, n, ix, iz, cont;
            // Several locals are reused for unrelated values: th and hv first hold half the sheet
            // size, then a legend row and a bar step. y1 first holds the bounding-box top, then a
            // legend row, and work serves as a clamp temporary and later as the bar offset.
            double x0, x1, y0, y1, th, hv, kdh, max_h, min_h, work;
            double wx, wy, sx, sy, ex, ey, dsize;
            CPointD[] zbnd = new CPointD[4];
            double[] rkdh = { 0, 0, 0, 0, 0 };
            Color clr;
            CPointD Org, mp;
            double m_pitch;
            RectangleF rect;
            float sx0, sx1, sy0, sy1;
            CPointD[] mbnd = new CPointD[2];
            int div, xcount, ycount;
            double wm_pitch;
            CPointF sp;
            // fkdh selects which KDH component GetKDH, GetMaxKDH and GetMinKDH return, and which
            // ContPara entry supplies the manual range. h0 is read from the first map only and
            // passed to every GetKDH call in every area.
            int fkdh = Ene_Inf.FlagKDH;
            double h0 = DigitalMap[0].GetH0();
            PointF[] plg = new PointF[4];
            // tsw and tw hold record indices returned by GetLSw2, where a negative value means no
            // record at that grid node. Corner slots are 0 top-left (i, ix), 1 bottom-left (i+1,
            // ix), 2 top-right (i, ix+1) and 3 bottom-right (i+1, ix+1). lfp and hse hold the
            // position and value for the same slots.
            int[] tsw = { -1, -1, -1, -1 };
            int[] tw = { -1, -1, -1, -1 };
            CPointF[] lfp = new CPointF[4];
            double[] hse = new double[4];


            /*** 図面の矩形を求める ***/
            th = (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale / 1000 * 0.5;
            // th and hv are half the sheet width and height in logical units, computed as sheet
            // length × ZumenScale / 1000 / 2. For example, width 400 at scale 500 gives th = 100.
            hv = (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale / 1000 * 0.5;
            double angle = Gamen.GetAngle() * Math.PI / 180;
            // These are the four sheet corners, rotated by the view angle about the sheet centre
            // ZumenX/ZumenY. They are used only to find the axis-aligned bounding box below.
            zbnd[0].x = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX - th * Math.Cos(-angle) - hv * Math.Sin(-angle);
            zbnd[0].y = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY - hv * Math.Cos(-angle) + th * Math.Sin(-angle);
            zbnd[1].x = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX - th * Math.Cos(-angle) + hv * Math.Sin(-angle);
            zbnd[1].y = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY + hv * Math.Cos(-angle) + th * Math.Sin(-angle);
            zbnd[2].x = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX + th * Math.Cos(-angle) - hv * Math.Sin(-angle);
            zbnd[2].y = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY - hv * Math.Cos(-angle) - th * Math.Sin(-angle);
            zbnd[3].x = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX + th * Math.Cos(-angle) + hv * Math.Sin(-angle);
            zbnd[3].y = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY + hv * Math.Cos(-angle) - th * Math.Sin(-angle);

            // x0..x1 and y0..y1 bound the rotated sheet in logical coordinates. Cells and squares
            // outside this box are dropped before any costlier conversion.
            x0 = zbnd[0].x;
            x1 = zbnd[0].x;
            y0 = zbnd[0].y;
            y1 = zbnd[0].y;
            for (i = 1; i < 4; i++)
            {
                if (x0 > zbnd[i].x) x0 = zbnd[i].x;
                else if (x1 < zbnd[i].x) x1 = zbnd[i].x;
                if (y0 > zbnd[i].y) y0 = zbnd[i].y;
                else if (y1 < zbnd[i].y) y1 = zbnd[i].y;
            }

            /*** 最大値と最小値の計算 ***/
            // 等値コンター表示
            if (Ene_Inf.ColorMap == 1)
            {
                /*** 最大値と最小値はグラフ設定の値 ***/
                min_h = ContPara[Ene_Inf.CurZmnNo, fkdh].ClrR1;
                // Manual range from the graph settings; when both ends are below 0.01 the range is
                // taken from the data instead.
                max_h = ContPara[Ene_Inf.CurZmnNo, fkdh].ClrR2;
                // 自動の場合は、分布データから求める
                if (min_h < 0.01 && max_h < 0.01)
                {
                    // These sentinels let the first area's value win the comparisons. With no
                    // areas (CalACnt 0) they remain crossed (max < min) and are reset to 0..0 just
                    // below.
                    max_h = -999999;
                    min_h = 999999;
                    for (n = 0; n < CalACnt; n++)
                    {
                        if (max_h < DigitalMap[n].GetMaxKDH(fkdh)) max_h = DigitalMap[n].GetMaxKDH(fkdh);
                        if (min_h > DigitalMap[n].GetMinKDH(fkdh)) min_h = DigitalMap[n].GetMinKDH(fkdh);
                    }
                    if (max_h < min_h)
                    {
                        max_h = 0;
                        min_h = 0;
                    }
                }
                // A range entered in reverse is swapped, so ClrR1 50 with ClrR2 10 becomes 10..50.
                if (min_h > max_h)
                {
                    work = min_h;
                    min_h = max_h;
                    max_h = work;
                }
            }
            // 等高線表示
            else
            {
                max_h = -999999;
                min_h = 999999;
                for (n = 0; n < CalACnt; n++)
                {
                    // CalMinMaxH runs before GetMaxH and GetMinH so that those getters reflect the
                    // current data of each area.
                    DigitalMap[n].CalMinMaxH();
                    if (max_h < DigitalMap[n].GetMaxH()) max_h = DigitalMap[n].GetMaxH();
                    if (min_h > DigitalMap[n].GetMinH()) min_h = DigitalMap[n].GetMinH();
                }
                if (max_h < min_h)
                {
                    max_h = 0;
                    min_h = 0;
                }
            }
            // rkdh holds five evenly spaced thresholds from min_h to max_h and is passed to every
            // RtnKDHClr call. For example, 10..30 gives 10, 15, 20, 25, 30, and a 0..0 range gives
            // five zeros.
            for (i = 0; i < 5; i++)
            {
                rkdh[i] = min_h + (double)(max_h - min_h) / 4 * i;
            }

            /*** 測定面内の各記録領域に対して処理を行う ***/
            for (n = 0; n < CalACnt; n++)
            {
                // 記録点がある場合
                if (DigitalMap[n].GetmsCount() > 0)
                {
                    // The area rectangle reaches from half a pitch before node (0,0) to the far
                    // edge of the last mesh. For example, Org (100,200), pitch 2 and counts 10×5
                    // give corners (99,199) and (119,209) before rotation.
                    Org = CalArea[n].GetPoint();
                    m_pitch = CalArea[n].GetMeshPitch();
                    mbnd[0].x = Org.x - m_pitch * 0.5;
                    mbnd[0].y = Org.y - m_pitch * 0.5;
                    mbnd[1].x = mbnd[0].x + m_pitch * CalArea[n].GetMeshCountX();
                    mbnd[1].y = mbnd[0].y + m_pitch * CalArea[n].GetMeshCountY();

                    // The area corners are first rotated about Org by -angle into logical
                    // coordinates. They are then mapped to sheet coordinates, scaled by
                    // 1000/ZumenScale and offset by half the sheet size; the clamps below assume
                    // the sheet spans 0..ZumenWidth and 0..ZumenHight in that frame.
                    GlobalObjects.dcal_cvt(mbnd[0].x, mbnd[0].y, Org.x, Org.y, Math.Cos(-angle), Math.Sin(-angle), 1f, Org.x, Org.y, out mbnd[0].x, out mbnd[0].y);
                    GlobalObjects.dcal_cvt(mbnd[1].x, mbnd[1].y, Org.x, Org.y, Math.Cos(-angle), Math.Sin(-angle), 1f, Org.x, Org.y, out mbnd[1].x, out mbnd[1].y);

                    /*** 論理座標→図面上の座標 ***/
                    GlobalObjects.dcal_cvt(mbnd[0].x, mbnd[0].y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(angle), Math.Sin(angle),
                        1000d / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out mbnd[0].x, out mbnd[0].y);
                    GlobalObjects.dcal_cvt(mbnd[1].x, mbnd[1].y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(angle), Math.Sin(angle),
                        1000d / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out mbnd[1].x, out mbnd[1].y);
                    // The area extent is clamped to the sheet and shifted by Ox/Oy. The
                    // rectangle's top sy0 is taken from the larger sheet y and its bottom sy1 from
                    // the smaller, which gives a non-negative height when ScreenPosY flips the y
                    // axis.
                    work = Math.Max(mbnd[0].x, 0);
                    sx0 = (float)(work + Ox);
                    work = Math.Min(mbnd[1].x, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth);
                    sx1 = (float)(work + Ox);
                    work = Math.Min(mbnd[1].y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight);
                    sy0 = (float)ScreenPosY(work + Oy);
                    work = Math.Max(mbnd[0].y, 0);
                    sy1 = (float)ScreenPosY(work + Oy);

                    // Areas lying wholly off the sheet are skipped. In that case the clamp inverts
                    // the extent; for example, an area left of the sheet has mbnd[1].x < 0, so sx1
                    // < sx0.
                    if (!(sx1 - sx0 < 0 || sy1 - sy0 < 0))
                    {
                        /*** 記録領域をセットする ***/
                        rect = new RectangleF(sx0, sy0, sx1 - sx0, sy1 - sy0);
                        // The clip keeps every fill of this area inside its rectangle, including
                        // the padded sub-cells and single-point squares. It is reset at the end of
                        // this block.
                        grp.SetClip(rect);

                        /*** 異常解析領域表示 ***/
                        if (Ene_Inf.LandSw == 1)
                        {
                            // With LandSw 1 the whole area rectangle is first flooded with a flat
                            // colour, chosen by LandColor 0–5, or black for any other value. The
                            // grid fills paint over it, so it stays visible only where no cell or
                            // square is drawn.
                            if (Ene_Inf.LandColor == 0) grp.FillRectangle(Brushes.Red, rect);
                            else if (Ene_Inf.LandColor == 1) grp.FillRectangle(Brushes.Yellow, rect);
                            else if (Ene_Inf.LandColor == 2) grp.FillRectangle(Brushes.Lime, rect);
                            else if (Ene_Inf.LandColor == 3) grp.FillRectangle(Brushes.Aqua, rect);
                            else if (Ene_Inf.LandColor == 4) grp.FillRectangle(Brushes.Blue, rect);
                            else if (Ene_Inf.LandColor == 5) grp.FillRectangle(Brushes.Magenta, rect);
                            else grp.FillRectangle(Brushes.Black, rect);
                        }

                        /*** 座標変換 ***/
                        // 倍率設定
                        dsize = Math.Abs(m_pitch * 1000 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale);
                        // dsize is one mesh pitch in sheet units, and div rounds it so that each
                        // sub-cell is about one sheet unit wide. For example, dsize 5 gives div 5
                        // and a sub-cell dsize of 1. Dsize 1.4 gives div 1 and stays 1.4, and 0.6
                        // also gives div 1.
                        if (dsize > 1)
                        {
                            div = (int)(dsize / 1f + 0.5);
                        }
                        else
                        {
                            div = 1;
                        }
                        if (div > 1)
                        {
                            dsize = dsize / div;
                        }

                        // ４頂点の分布データから格子内の値を計算して表示する
                        wm_pitch = m_pitch / div;
                        // kdhtbl holds the values at the (div+1)² sub-cell nodes of one cell. The
                        // first index is the row, from grid row i toward i+1, and the second is
                        // the column, from ix toward ix+1. Column 0 can carry over from the
                        // previous cell in the same row.
                        double[,] kdhtbl = new double[div + 1, div + 1];
                        xcount = DigitalMap[n].GetmxCount();
                        ycount = DigitalMap[n].GetmyCount();
                        // flg holds four entries per node. Entry [0] is the vertical edge from the
                        // node down to (i+1, ix), and [1] is the horizontal edge to (i, ix+1).
                        // Entries [2] and [3] are the / and \ diagonals of the cell whose top-left
                        // corner is this node. The value -1 means an end lacks a record, 0 means
                        // drawable and -2 means a discontinuity. The extra row and column keep the
                        // i+1 and ix+1 lookups in bounds.
                        int[,,] flg = new int[ycount + 1, xcount + 1, 4];
                        for (i = 0; i < ycount + 1; i++)
                        {
                            for (ix = 0; ix < xcount + 1; ix++)
                            {
                                for (iz = 0; iz < 4; iz++)
                                {
                                    flg[i, ix, iz] = -1;
                                }
                            }
                        }
                        // 不連続線を求める
                        for (i = 0; i < ycount - 1; i++)
                        {
                            // Each step examines the cell with left column ix-1 and right column
                            // ix. The right-column records are shifted into tsw[0] and tsw[1] at
                            // the end of the step, so they serve as the next cell's left side.
                            tsw[0] = DigitalMap[n].GetLSw2(i, 0);
                            tsw[1] = DigitalMap[n].GetLSw2(i + 1, 0);
                            for (ix = 1; ix < xcount; ix++)
                            {
                                tsw[2] = DigitalMap[n].GetLSw2(i, ix);
                                tsw[3] = DigitalMap[n].GetLSw2(i + 1, ix);
                                // 左辺の上
                                if (ix == 1 && tsw[0] >= 0 && tsw[1] >= 0)
                                {
                                    // Only the first cell's left edge (ix == 1) and the first
                                    // row's top edges (i == 0) are set here. Every other left or
                                    // top edge was already set as a previous cell's right or
                                    // bottom edge. A GetLBsw of true marks a discontinuity, giving
                                    // -2.
                                    if (CalArea[n].GetLBnd(i + 1, ix - 1, 0).GetLBsw() == false)
                                        flg[i, ix - 1, 0] = 0;
                                    else
                                        flg[i, ix - 1, 0] = -2;
                                }
                                // 上辺の左
                                if (i == 0 && tsw[0] >= 0 && tsw[2] >= 0)
                                {
                                    if (CalArea[n].GetLBnd(i, ix, 1).GetLBsw() == false)
                                        flg[i, ix - 1, 1] = 0;
                                    else
                                        flg[i, ix - 1, 1] = -2;
                                }
                                // 下辺の左
                                if (tsw[1] >= 0 && tsw[3] >= 0)
                                {
                                    if (CalArea[n].GetLBnd(i + 1, ix, 1).GetLBsw() == false)
                                        flg[i + 1, ix - 1, 1] = 0;
                                    else
                                        flg[i + 1, ix - 1, 1] = -2;
                                }
                                // 右辺の上
                                if (tsw[2] >= 0 && tsw[3] >= 0)
                                {
                                    if (CalArea[n].GetLBnd(i + 1, ix, 0).GetLBsw() == false)
                                        flg[i, ix, 0] = 0;
                                    else
                                        flg[i, ix, 0] = -2;
                                }
                                // 格子の片側が不連続ならば、その格子は表示しない
                                if (flg[i, ix - 1, 0] == -2 || flg[i + 1, ix - 1, 1] == -2
                                    || flg[i, ix - 1, 1] == -2 || flg[i, ix, 0] == -2)
                                {
                                    // If any side of the cell is discontinuous, both diagonals
                                    // become -2, and the fill pass then skips the whole cell at
                                    // its flg[i, ix, 2] test.
                                    flg[i, ix - 1, 3] = -2;
                                    flg[i, ix - 1, 2] = -2;
                                }
                                else
                                {
                                    // /方向の格子表示有り
                                    if (tsw[0] >= 0 && tsw[3] >= 0)
                                    {
                                        // A diagonal is set to 0 only when both of its end nodes
                                        // have records; otherwise it stays -1, which the fill pass
                                        // does not treat as a skip.
                                        flg[i, ix - 1, 2] = 0;
                                    }
                                    // \方向の格子表示有り
                                    if (tsw[1] >= 0 && tsw[2] >= 0)
                                    {
                                        flg[i, ix - 1, 3] = 0;
                                    }
                                }
                                tsw[0] = tsw[2];
                                tsw[1] = tsw[3];
                            }
                        }
                        // 表示領域が１点のみ
                        for (i = 0; i < ycount; i++)
                        {
                            // This pass gives a full-pitch square to each recorded node that cell
                            // interpolation may not cover. Such nodes lie on the grid border, lack
                            // an adjacent edge, or sit next to a discontinuous edge.
                            for (ix = 0; ix < xcount; ix++)
                            {
                                tsw[0] = DigitalMap[n].GetLSw2(i, ix);
                                if (tsw[0] >= 0)
                                {
                                    int flg2 = 0;
                                    if (i == 0 || i == ycount - 1 || ix == 0 || ix == xcount - 1)
                                        flg2 = 1;
                                    else if (flg[i, ix, 0] < 0 || flg[i, ix, 1] < 0 || flg[i - 1, ix, 0] < 0 || flg[i, ix - 1, 1] < 0)
                                        flg2 = 1;
                                    else if (flg[i - 1, ix - 1, 0] == -2 || flg[i, ix - 1, 0] == -2
                                        || flg[i - 1, ix + 1, 0] == -2 || flg[i, ix + 1, 0] == -2
                                        || flg[i - 1, ix - 1, 1] == -2 || flg[i + 1, ix - 1, 1] == -2
                                        || flg[i - 1, ix, 1] == -2 || flg[i + 1, ix, 1] == -2)
                                        flg2 = 1;
                                    if (flg2 == 1)
                                    {
                                        // The square spans the point ±half a pitch in the area
                                        // frame. It is rotated by -angle and shifted by Org into
                                        // logical coordinates, the same way as the area corners.
                                        sp = DigitalMap[n].GetValue(tsw[0]).GetPoint();
                                        GlobalObjects.dcal_cvt(sp.x - m_pitch * 0.5, sp.y + m_pitch * 0.5, 0, 0, Math.Cos(-angle), Math.Sin(-angle),
                                            1f, Org.x, Org.y, out sx, out sy);
                                        GlobalObjects.dcal_cvt(sp.x + m_pitch * 0.5, sp.y - m_pitch * 0.5, 0, 0, Math.Cos(-angle), Math.Sin(-angle),
                                            1f, Org.x, Org.y, out ex, out ey);
                                        // Three successive culls apply: the logical bounding box,
                                        // then the sheet extent after conversion, then ScreenRecF
                                        // after the Ox/Oy shift and ScreenPosY. A square failing
                                        // any of them is not drawn.
                                        if (!(Math.Max(sx, ex) < x0 || Math.Min(sx, ex) > x1 || Math.Max(sy, ey) < y0 || Math.Min(sy, ey) > y1))
                                        {
                                            /*** 論理座標→図面上の座標 ***/
                                            GlobalObjects.dcal_cvt(sx, sy, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(angle), Math.Sin(angle),
                                                1000d / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out sx, out sy);
                                            GlobalObjects.dcal_cvt(ex, ey, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(angle), Math.Sin(angle),
                                                1000d / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out ex, out ey);
                                            if (!(ex < 0 || sx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || sy < 0 || ey > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight))
                                            {
                                                sx += Ox;
                                                sy = ScreenPosY(sy + Oy);
                                                ex += Ox;
                                                ey = ScreenPosY(ey + Oy);
                                                if (!(ex < ScreenRecF.Left || sx > ScreenRecF.Right || ey < ScreenRecF.Top || sy > ScreenRecF.Bottom))
                                                {
                                                    if (Ene_Inf.ColorMap == 1)
                                                    {
                                                        // Colour-value mode colours by the point's fkdh KDH
                                                        // component and every other mode by its height; the
                                                        // same choice sets hse at 370.
                                                        kdh = DigitalMap[n].GetValue(tsw[0]).GetKDH(fkdh, h0);
                                                    }
                                                    else
                                                    {
                                                        kdh = DigitalMap[n].GetValue(tsw[0]).GetH();
                                                    }
                                                    clr = RtnKDHClr(kdh, rkdh, 1);
                                                    brs = new SolidBrush(clr);
                                                    // The square is widened by 0.1 so that adjacent
                                                    // squares leave no hairline gaps after float
                                                    // rounding.
                                                    grp.FillRectangle(brs, (float)sx, (float)sy, (float)(ex - sx + 0.1), (float)(ey - sy + 0.1));
                                                    brs.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        bool sw;
                        // 領域が２つ以上ならば処理を行う
                        for (i = 0; i < ycount - 1; i++)
                        {
                            // cont = 1 means kdhtbl column 0 already holds the left-edge values
                            // carried from the previous cell. It is cleared at the start of each
                            // row and whenever a cell is skipped, since the carried values would
                            // then belong to a different edge. tw[0] and tw[1] are cleared for the
                            // same reason.
                            cont = 0;
                            tw[0] = tw[1] = -1;

                            for (ix = 0; ix < xcount - 1; ix++)
                            {
                                // Cells whose sides include a discontinuity (marked -2 in the
                                // first pass) are not filled.
                                if (flg[i, ix, 2] <= -2)
                                {
                                    tw[0] = -1;
                                    tw[1] = -1;
                                    cont = 0;
                                    continue;
                                }
                                sw = false;
                                int sw4 = 0;
                                tw[2] = tw[3] = -1;
                                for (int j = 0; j < 4; j++)
                                {
                                    // 分圧表示無し
                                    if (j > 1 && sw4 <= j - 2)
                                    {
                                        sw = true;
                                        break;
                                    }
                                    // 記録点取得
                                    if (tw[j] < 0)
                                    {
                                        // Only corners not cached from the previous cell are
                                        // looked up here. Cached corners had their lfp and hse
                                        // moved over at 593–601.
                                        if (j == 0) tw[j] = DigitalMap[n].GetLSw2(i, ix);
                                        else if (j == 1) tw[j] = DigitalMap[n].GetLSw2(i + 1, ix);
                                        else if (j == 2) tw[j] = DigitalMap[n].GetLSw2(i, ix + 1);
                                        else tw[j] = DigitalMap[n].GetLSw2(i + 1, ix + 1);
                                        if (tw[j] >= 0)
                                        {
                                            lfp[j] = DigitalMap[n].GetValue(tw[j]).GetPoint();
                                            if (Ene_Inf.ColorMap == 1)
                                            {
                                                hse[j] = DigitalMap[n].GetValue(tw[j]).GetKDH(fkdh, h0);
                                            }
                                            else
                                            {
                                                hse[j] = DigitalMap[n].GetValue(tw[j]).GetH();
                                            }
                                        }
                                    }
                                    if (tw[j] >= 0) sw4++;
                                }
                                if (sw == true || sw4 < 3)
                                {
                                    tw[0] = -1;
                                    tw[1] = -1;
                                    cont = 0;
                                }
                                else
                                {
                                    // The left column is interpolated top to bottom from hse[0] to
                                    // hse[1], but only on a fresh start and when the left edge is
                                    // drawable. The right column runs from hse[2] to hse[3]. For
                                    // example, div 4 with hse 20 and 40 gives 20, 25, 30, 35, 40.
                                    if (cont == 0 && flg[i, ix, 0] >= 0)
                                    {
                                        for (int c = 0; c <= div; c++)
                                        {
                                            kdhtbl[c, 0] = hse[0] + (hse[1] - hse[0]) / div * c;
                                        }
                                    }
                                    if (flg[i, ix + 1, 0] >= 0)
                                    {
                                        for (int c = 0; c <= div; c++)
                                        {
                                            kdhtbl[c, div] = hse[2] + (hse[3] - hse[2]) / div * c;
                                        }
                                    }
                                    // ４格子を含む場合の線形補間
                                    if (sw4 == 4)
                                    {
                                        // With all four corners present, each row is interpolated
                                        // between the left and right columns, which yields
                                        // bilinear values. For example, div 2 with a left column
                                        // of 0, 5, 10 and a right column of 20, 25, 30 gives a
                                        // middle column of 10, 15, 20.
                                        for (int j = 0; j <= div; j++)
                                        {
                                            for (int k = 1; k < div; k++)
                                            {
                                                kdhtbl[j, k] = kdhtbl[j, 0] + (kdhtbl[j, div] - kdhtbl[j, 0]) / div * k;
                                            }
                                        }
                                        for (int j = 0; j < div; j++)
                                        {
                                            for (int k = 0; k < div; k++)
                                            {
                                                // The sub-cell centre is offset from the top-left
                                                // corner lfp[0] by (k+0.5) sub-pitches in x and
                                                // (j+0.5) in y. It is then rotated by -angle and
                                                // shifted by Org, the same way as the area corners.
                                                mp.x = lfp[0].x + wm_pitch * k + wm_pitch * 0.5;
                                                mp.y = lfp[0].y + wm_pitch * j + wm_pitch * 0.5;
                                                GlobalObjects.dcal_cvt(mp.x, mp.y, 0, 0, Math.Cos(-angle), Math.Sin(-angle), 1f, Org.x, Org.y, out mp.x, out mp.y);
                                                if (!(mp.x + wm_pitch * 0.5 < x0 || mp.x - wm_pitch * 0.5 > x1 || mp.y + wm_pitch * 0.5 < y0 || mp.y - wm_pitch * 0.5 > y1))
                                                {
                                                    /*** 論理座標→図面上の座標 ***/
                                                    GlobalObjects.dcal_cvt(mp.x, mp.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(angle), Math.Sin(angle),
                                                        1000d / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out wx, out wy);
                                                    if (!(wx + dsize * 0.5 < 0 || wx - dsize * 0.5 > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || wy + dsize * 0.5 < 0 || wy - dsize * 0.5 > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight))
                                                    {
                                                        sx = wx - dsize * 0.5 + Ox;
                                                        sy = ScreenPosY(wy + dsize * 0.5 + Oy);
                                                        ex = wx + dsize * 0.5 + Ox;
                                                        ey = ScreenPosY(wy - dsize * 0.5 + Oy);
                                                        if (!(ex < ScreenRecF.Left || sx > ScreenRecF.Right || ey < ScreenRecF.Top || sy > ScreenRecF.Bottom))
                                                        {
                                                            // Each sub-cell takes the mean of its four node
                                                            // values. In the example above, sub-cell (0,0) gets
                                                            // (0+5+10+15)/4 = 7.5.
                                                            kdh = (kdhtbl[j, k] + kdhtbl[j + 1, k] + kdhtbl[j, k + 1] + kdhtbl[j + 1, k + 1]) / 4;
                                                            clr = RtnKDHClr(kdh, rkdh, 1);
                                                            brs = new SolidBrush(clr);
                                                            // The sub-cell is drawn as an axis-aligned square of
                                                            // side dsize, padded by 0.1 on each side so that
                                                            // neighbours overlap.
                                                            grp.FillRectangle(brs, (float)sx - 0.1f, (float)sy - 0.1f, (float)dsize + 0.2f, (float)dsize + 0.2f);
                                                            brs.Dispose();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // ３格子の場合の線形補間
                                    else
                                    {
                                        int flg3;
                                        // Here exactly one corner is missing, and flg3 names the
                                        // present corner placed at kdhtbl[0,0]. The mapping is: 0
                                        // when corner 2 is missing, 1 when corner 3 is missing, 2
                                        // when corner 0 is missing, and 3 when corner 1 is
                                        // missing.
                                        if (tw[2] < 0) flg3 = 0;
                                        else if (tw[3] < 0) flg3 = 1;
                                        else if (tw[0] < 0) flg3 = 2;
                                        else flg3 = 3;
                                        // Each case rearranges kdhtbl so that the triangle
                                        // occupies the nodes with row ≥ column. Column 0 runs from
                                        // the anchor along a present edge, and the diagonal [c,c]
                                        // runs from the anchor to the opposite corner. For flg3 0,
                                        // column 0 is already the left edge 0→1, and the diagonal
                                        // runs from hse[0] to hse[3].
                                        if (flg3 == 0)
                                        {
                                            for (int c = 0; c <= div; c++)
                                            {
                                                kdhtbl[c, c] = hse[0] + (hse[3] - hse[0]) / div * c;
                                            }
                                        }
                                        else if (flg3 == 1)
                                        {
                                            // For flg3 1 the anchor is corner 1, so the left
                                            // column is reversed in place to run from 1 to 0. The
                                            // loop swaps (div+1)/2 pairs; for example, div 4 swaps
                                            // rows 0↔4 and 1↔3 and leaves row 2 alone.
                                            for (int c = 0; c < (div + 1) / 2; c++)
                                            {
                                                kdh = kdhtbl[c, 0];
                                                kdhtbl[c, 0] = kdhtbl[div - c, 0];
                                                kdhtbl[div - c, 0] = kdh;
                                            }
                                            for (int c = 0; c <= div; c++)
                                            {
                                                kdhtbl[c, c] = hse[1] + (hse[2] - hse[1]) / div * c;
                                            }
                                        }
                                        else if (flg3 == 2)
                                        {
                                            // For flg3 2, the right column (2→3) becomes column 0,
                                            // and the diagonal runs from hse[2] to hse[1].
                                            for (int c = 0; c <= div; c++)
                                            {
                                                kdhtbl[c, 0] = kdhtbl[c, div];
                                            }
                                            for (int c = 0; c <= div; c++)
                                            {
                                                kdhtbl[c, c] = hse[2] + (hse[1] - hse[2]) / div * c;
                                            }
                                        }
                                        else
                                        {
                                            // For flg3 3, the right column is copied reversed into
                                            // column 0 so it runs from 3 to 2, and the diagonal
                                            // runs from hse[3] to hse[0].
                                            for (int c = 0; c <= div; c++)
                                            {
                                                kdhtbl[div - c, 0] = kdhtbl[c, div];
                                            }
                                            for (int c = 0; c <= div; c++)
                                            {
                                                kdhtbl[c, c] = hse[3] + (hse[0] - hse[3]) / div * c;
                                            }
                                        }
                                        // The triangle interior is filled row by row between
                                        // column 0 and the diagonal. Rows 0 and 1 have no interior
                                        // nodes. For example, with div 2, node [2,1] is the
                                        // midpoint of [2,0] and [2,2].
                                        for (int j = 2; j <= div; j++)
                                        {
                                            for (int k = 1; k < j; k++)
                                            {
                                                kdhtbl[j, k] = kdhtbl[j, 0] + (kdhtbl[j, j] - kdhtbl[j, 0]) / j * k;
                                            }
                                        }
                                        // Only the triangle's sub-cells (k ≤ j) are visited.
                                        // Positions are mirrored from the anchor lfp[flg3]: x
                                        // grows from the left anchors 0 and 1 and shrinks from the
                                        // right anchors 2 and 3, while y grows from the top
                                        // anchors 0 and 2 and shrinks from the bottom anchors 1
                                        // and 3.
                                        for (int j = 0; j < div; j++)
                                        {
                                            for (int k = 0; k <= j; k++)
                                            {
                                                if (flg3 == 0 || flg3 == 1)
                                                    mp.x = lfp[flg3].x + wm_pitch * k + wm_pitch * 0.5;
                                                else
                                                    mp.x = lfp[flg3].x - wm_pitch * k - wm_pitch * 0.5;
                                                if (flg3 == 0 || flg3 == 2)
                                                    mp.y = lfp[flg3].y + wm_pitch * j + wm_pitch * 0.5;
                                                else
                                                    mp.y = lfp[flg3].y - wm_pitch * j - wm_pitch * 0.5;
                                                GlobalObjects.dcal_cvt(mp.x, mp.y, 0, 0, Math.Cos(-angle), Math.Sin(-angle), 1f, Org.x, Org.y, out mp.x, out mp.y);
                                                if (!(mp.x + wm_pitch * 0.5 < x0 || mp.x - wm_pitch * 0.5 > x1 || mp.y + wm_pitch * 0.5 < y0 || mp.y - wm_pitch * 0.5 > y1))
                                                {
                                                    /*** 論理座標→図面上の座標 ***/
                                                    GlobalObjects.dcal_cvt(mp.x, mp.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(angle), Math.Sin(angle),
                                                        1000d / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out wx, out wy);
                                                    if (!(wx + dsize * 0.5 < 0 || wx - dsize * 0.5 > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || wy + dsize * 0.5 < 0 || wy - dsize * 0.5 > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight))
                                                    {
                                                        sx = wx - dsize * 0.5 + Ox;
                                                        sy = ScreenPosY(wy + dsize * 0.5 + Oy);
                                                        ex = wx + dsize * 0.5 + Ox;
                                                        ey = ScreenPosY(wy - dsize * 0.5 + Oy);
                                                        if (!(ex < ScreenRecF.Left || sx > ScreenRecF.Right || ey < ScreenRecF.Top || sy > ScreenRecF.Bottom))
                                                        {
                                                            // Sub-cells on the diagonal (j == k) are halved by
                                                            // the cell diagonal. Only the half inside the
                                                            // triangle is painted, coloured by the mean of its
                                                            // three in-triangle nodes.
                                                            if (j == k)
                                                                kdh = (kdhtbl[j, k] + kdhtbl[j + 1, k] + kdhtbl[j + 1, k + 1]) / 3;
                                                            else
                                                                kdh = (kdhtbl[j, k] + kdhtbl[j + 1, k] + kdhtbl[j, k + 1] + kdhtbl[j + 1, k + 1]) / 4;
                                                            clr = RtnKDHClr(kdh, rkdh, 1);
                                                            brs = new SolidBrush(clr);
                                                            if (j == k)
                                                            {
                                                                if (flg3 == 0 || flg3 == 1)
                                                                {
                                                                    // The triangle vertices are taken from the
                                                                    // sub-cell's screen corners sx/ex and sy/ey,
                                                                    // mirrored with the anchor in the same way as the
                                                                    // positions. plg[3] repeats plg[0] so that the
                                                                    // four-point array closes on a vertex.
                                                                    plg[0].X = (float)sx;
                                                                    plg[1].X = (float)sx;
                                                                    plg[2].X = (float)ex;
                                                                }
                                                                else
                                                                {
                                                                    plg[0].X = (float)ex;
                                                                    plg[1].X = (float)ex;
                                                                    plg[2].X = (float)sx;
                                                                }
                                                                if (flg3 == 0 || flg3 == 2)
                                                                {
                                                                    plg[0].Y = (float)ey;
                                                                    plg[1].Y = (float)sy;
                                                                    plg[2].Y = (float)sy;
                                                                }
                                                                else
                                                                {
                                                                    plg[0].Y = (float)sy;
                                                                    plg[1].Y = (float)ey;
                                                                    plg[2].Y = (float)ey;
                                                                }
                                                                plg[3] = plg[0];
                                                                grp.FillPolygon(brs, plg);
                                                            }
                                                            else
                                                            {
                                                                grp.FillRectangle(brs, (float)sx - 0.1f, (float)sy - 0.1f, (float)dsize + 0.2f, (float)dsize + 0.2f);
                                                            }
                                                            brs.Dispose();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // For flg3 1–3, the diagonal's last node [div,div] now
                                        // holds a corner value other than hse[3]. Restoring hse[3]
                                        // keeps column div equal to the right-edge interpolation,
                                        // which 586 may carry forward as the next cell's left
                                        // column.
                                        if (flg3 == 1 || flg3 == 2 || flg3 == 3)
                                        {
                                            kdhtbl[div, div] = hse[3];
                                        }
                                    }

                                    // The right corners become the next cell's left corners. When
                                    // the right edge is drawable, its column is copied into column
                                    // 0 and cont is set to 1, so 390 does not recompute it;
                                    // otherwise cont = 0 forces a fresh left column.
                                    tw[0] = tw[2];
                                    tw[1] = tw[3];
                                    if (flg[i, ix + 1, 0] >= 0)
                                    {
                                        cont = 1;
                                        for (int c = 0; c <= div; c++)
                                        {
                                            kdhtbl[c, 0] = kdhtbl[c, div];
                                        }
                                    }
                                    else
                                    {
                                        cont = 0;
                                    }
                                    // lfp and hse are carried over only for present corners. A
                                    // corner that is absent leaves tw at -1, so the next cell
                                    // looks it up again.
                                    if (tw[0] >= 0)
                                    {
                                        lfp[0] = lfp[2];
                                        hse[0] = hse[2];
                                    }
                                    if (tw[1] >= 0)
                                    {
                                        lfp[1] = lfp[3];
                                        hse[1] = hse[3];
                                    }
                                }
                            }
                        }

                        kdhtbl = null;
                        flg = null;

                        /*** 描画領域開放 ***/
                        grp.ResetClip();
                    }
                }
            }

            /*** 変数の初期化 ***/
            zbnd = null;
            rkdh = null;
            mbnd = null;
            plg = null;
            tsw = null;
            tw = null;
            lfp = null;
            hse = null;

            /*** ガーベジコレクション ***/
            GC.Collect();

            // The legend sits below the sheet. Its labels use th, the screen row of sheet y -4,
            // and y1, the screen row of y -7, is used only for the visibility test. The labels
            // show min, mid and max of the range behind rkdh, to two decimals, so automatic mode
            // with no data shows 0.00 three times.
            fs = 3;
            fnt = new Font("ＭＳ ゴシック", fs, GraphicsUnit.Millimeter);
            th = ScreenPosY(-4 + Oy);
            y1 = ScreenPosY(-7 + Oy);
            s = string.Format("{0:0.00}", min_h);
            sx = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - 58.5 + Ox;
            DrawStringAt(grp, s, fnt, Brushes.Black, (float)sx, (float)th - fs);
            // The middle label sits at ZumenWidth - 37.75, halfway between the min label at -58.5
            // and the max label at -17.
            s = string.Format("{0:0.00}", (max_h + min_h) / 2);
            sx = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - 37.75 + Ox;
            DrawStringAt(grp, s, fnt, Brushes.Black, (float)sx, (float)th - fs);
            s = string.Format("{0:0.00}", max_h);
            sx = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - 17 + Ox;
            DrawStringAt(grp, s, fnt, Brushes.Black, (float)sx, (float)th - fs);
            fnt.Dispose();

            // The bar is drawn only when its band, between the screen rows th and y1, overlaps
            // ScreenRecF vertically.
            if (y1 > ScreenRecF.Top && th < ScreenRecF.Bottom)
            {
                sx = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - 55.5 + Ox;
                work = 55.5;
                // The bar has 41 one-unit steps. work falls from 54.5 to 14.5, so the bar spans
                // ZumenWidth - 55.5 to ZumenWidth - 14.5. Each step runs from sx to ex, and sx
                // advances at 823 even for skipped steps, so the steps stay aligned.
                for (i = 0; i < 41; i++)
                {
                    hv = 1;
                    work -= hv;
                    ex = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - work + Ox;
                    if (!(ex < ScreenRecF.Left || sx > ScreenRecF.Right))
                    {
                        // The colours step from blue through cyan (i 10), green (20) and yellow
                        // (30) to red (40). In each step one channel changes by about 25.5.
                        if (i == 0)
                        {
                            clr = Color.FromArgb(0, 0, 255);
                        }
                        else if (i == 1)
                        {
                            clr = Color.FromArgb(0, 25, 255);
                        }
                        else if (i == 2)
                        {
                            clr = Color.FromArgb(0, 51, 255);
                        }
                        else if (i == 3)
                        {
                            clr = Color.FromArgb(0, 76, 255);
                        }
                        else if (i == 4)
                        {
                            clr = Color.FromArgb(0, 102, 255);
                        }
                        else if (i == 5)
                        {
                            clr = Color.FromArgb(0, 127, 255);
                        }
                        else if (i == 6)
                        {
                            clr = Color.FromArgb(0, 153, 255);
                        }
                        else if (i == 7)
                        {
                            clr = Color.FromArgb(0, 178, 255);
                        }
                        else if (i == 8)
                        {
                            clr = Color.FromArgb(0, 204, 255);
                        }
                        else if (i == 9)
                        {
                            clr = Color.FromArgb(0, 230, 255);
                        }
                        else if (i == 10)
                        {
                            clr = Color.FromArgb(0, 255, 255);
                        }
                        else if (i == 11)
                        {
                            clr = Color.FromArgb(0, 255, 230);
                        }
                        else if (i == 12)
                        {
                            clr = Color.FromArgb(0, 255, 204);
                        }
                        else if (i == 13)
                        {
                            clr = Color.FromArgb(0, 255, 178);
                        }
                        else if (i == 14)
                        {
                            clr = Color.FromArgb(0, 255, 153);
                        }
                        else if (i == 15)
                        {
                            clr = Color.FromArgb(0, 255, 127);
                        }
                        else if (i == 16)
                        {
                            clr = Color.FromArgb(0, 255, 102);
                        }
                        else if (i == 17)
                        {
                            clr = Color.FromArgb(0, 255, 76);
                        }
                        else if (i == 18)
                        {
                            clr = Color.FromArgb(0, 255, 51);
                        }
                        else if (i == 19)
                        {
                            clr = Color.FromArgb(0, 255, 25);
                        }
                        else if (i == 20)
                        {
                            clr = Color.FromArgb(0, 255, 0);
                        }
                        else if (i == 21)
                        {
                            clr = Color.FromArgb(25, 255, 0);
                        }
                        else if (i == 22)
                        {
                            clr = Color.FromArgb(51, 255, 0);
                        }
                        else if (i == 23)
                        {
                            clr = Color.FromArgb(76, 255, 0);
                        }
                        else if (i == 24)
                        {
                            clr = Color.FromArgb(102, 255, 0);
                        }
                        else if (i == 25)
                        {
                            clr = Color.FromArgb(127, 255, 0);
                        }
                        else if (i == 26)
                        {
                            clr = Color.FromArgb(153, 255, 0);
                        }
                        else if (i == 27)
                        {
                            clr = Color.FromArgb(178, 255, 0);
                        }
                        else if (i == 28)
                        {
                            clr = Color.FromArgb(204, 255, 0);
                        }
                        else if (i == 29)
                        {
                            clr = Color.FromArgb(230, 255, 0);
                        }
                        else if (i == 30)
                        {
                            clr = Color.FromArgb(255, 255, 0);
                        }
                        else if (i == 31)
                        {
                            clr = Color.FromArgb(255, 230, 0);
                        }
                        else if (i == 32)
                        {
                            clr = Color.FromArgb(255, 204, 0);
                        }
                        else if (i == 33)
                        {
                            clr = Color.FromArgb(255, 178, 0);
                        }
                        else if (i == 34)
                        {
                            clr = Color.FromArgb(255, 153, 0);
                        }
                        else if (i == 35)
                        {
                            clr = Color.FromArgb(255, 127, 0);
                        }
                        else if (i == 36)
                        {
                            clr = Color.FromArgb(255, 102, 0);
                        }
                        else if (i == 37)
                        {
                            clr = Color.FromArgb(255, 76, 0);
                        }
                        else if (i == 38)
                        {
                            clr = Color.FromArgb(255, 51, 0);
                        }
                        else if (i == 39)
                        {
                            clr = Color.FromArgb(255, 25, 0);
                        }
                        else
                        {
                            clr = Color.FromArgb(255, 0, 0);
                        }
                        brs = new SolidBrush(clr);
                        // Each step is 3 units tall starting at th, with 0.1 of extra width so
                        // that neighbouring steps overlap without seams.
                        grp.FillRectangle(brs, new RectangleF((float)sx, (float)th, (float)hv + 0.1f, 3f));
                        brs.Dispose();
                    }
                    sx = ex;
                }
            }
        }
    }
}
