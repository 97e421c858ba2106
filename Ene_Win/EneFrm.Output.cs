/*
 * Writes plotter output for the current drawing (`Zmn_Inf[Ene_Inf.CurZmnNo]`) to a `StreamWriter`:
 * calculation-area outlines, marked mesh cells, boundary segments, a slope polyline, marked points
 * as squares, height-check lines with value labels, and elevation values. Each method receives a
 * site-coordinate window `xxmin`..`xxmax`, `yymin`..`yymax` and follows the same path. Site points
 * are rotated with `Math.Cos(-s26)` and `Math.Sin(-s26)` and tested against the window. They are
 * then passed to `dcal_cvt` with the drawing origin, `+s26`, the factor `1000/ZumenScale` and half
 * the sheet size. Finally they are kept to the sheet rectangle (0,0)-(`ZumenWidth`,`ZumenHight`),
 * by `l_soto` for lines and by direct comparisons for single points. All output goes through
 * `p_dline`, `p_plline`, `vkanji` and `p_aploff`, each call tagged with a line-style number fixed
 * per method or per point.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Ene_Win {
    public partial class EneFrm {
        /// <summary>
        /// メッシュ式の線の処理
        /// </summary>
        /// <param name="file"></param>
        /// <param name="xxmin"></param>
        /// <param name="xxmax"></param>
        /// <param name="yymin"></param>
        /// <param name="yymax"></param>
        private void PltMesh(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax) {
            // Two independent parts: area outlines when `CalASw` is 1, and mesh-cell marks only
            // when `CalSw` is nonzero and `CalMSw` is 1.
            int ny, nx, n, lnsty;
            CPointD c, xy1 = new CPointD(), xy2 = new CPointD();
            double xs, ys, xe, ye;
            // Screen angle in radians; its negative drives the site-side rotation and its positive
            // drives the drawing conversion.
            double s26 = Gamen.GetAngle() * Math.PI / 180.0;

            // Style 6 is used for every line this method writes, outlines and cell marks alike.
            lnsty = 6;

            // ---- 現場線 ----
            if (Ene_Inf.CalASw == 1) {
                // Each area's outline comes from the area point `c` treated as the centre of the
                // first cell. For example, `c`=(100,200), pitch 10, counts 5 by 3 gives
                // `xy1`=(95,195) and `xy2`=(145,225).
                for (n = 0; n < this.CalACnt; n++) {
                    c = this.CalArea[n].GetPoint();
                    xy1.x = c.x - this.CalArea[n].GetMeshPitch() * 0.5;
                    xy1.y = c.y - this.CalArea[n].GetMeshPitch() * 0.5;
                    xy2.x = xy1.x + this.CalArea[n].GetMeshCountX() * this.CalArea[n].GetMeshPitch();
                    xy2.y = xy1.y + this.CalArea[n].GetMeshCountY() * this.CalArea[n].GetMeshPitch();

                    // 現場座標で画面外か判定
                    GlobalObjects.dcal_cvt(xy1.x, xy1.y, c.x, c.y, Math.Cos(-s26), Math.Sin(-s26), 1.0,
                        c.x, c.y, out xy1.x, out xy1.y);

                    // Both corners are rotated about `c` with scale 1.0 and `c` as the output
                    // offset, so only the window test below sees the rotated corners.
                    GlobalObjects.dcal_cvt(xy2.x, xy2.y, c.x, c.y, Math.Cos(-s26), Math.Sin(-s26), 1.0,
                        c.x, c.y, out xy2.x, out xy2.y);

                    // The window test is loose: each bound passes if either corner is on its inner
                    // side, so an outline is skipped only when both corners lie beyond the same
                    // bound.
                    if (xy1.x >= xxmin || xy2.x >= xxmin) {
                        if (xy1.x <= xxmax || xy2.x <= xxmax) {
                            if (xy1.y >= yymin || xy2.y >= yymin) {
                                if (xy1.y <= yymax || xy2.y <= yymax) {
                                    // 図面の座標に変換
                                    GlobalObjects.dcal_cvt(xy1.x, xy1.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                        1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                        out xy1.x, out xy1.y);
                                    // Both corners go through the same drawing conversion. With
                                    // `ZumenScale` 500 the factor is 2.0, so a pitch of 10 becomes
                                    // 20 drawing units.
                                    GlobalObjects.dcal_cvt(xy2.x, xy2.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                        1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                        out xy2.x, out xy2.y);

                                    // 線が図面内にあるかどうか判定
                                    xs = xy1.x;
                                    // The four edges are built from mixed corner coordinates and
                                    // copied into `xs`..`ye`, because `l_soto` takes them by ref
                                    // and only its output is drawn. This first one is the left
                                    // edge at `xy1.x` from `xy1.y` to `xy2.y`.
                                    ys = xy1.y;
                                    xe = xy1.x;
                                    ye = xy2.y;
                                    // A negative result from `l_soto` against the sheet rectangle
                                    // skips the edge; otherwise the values it left in `xs`..`ye`
                                    // are written.
                                    if (GlobalObjects.l_soto(ref xs, ref ys, ref xe, ref ye,
                                            new CPointD(0.0, 0.0), new CPointD(this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth,
                                            this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)) >= 0)
                                        this.p_dline(file, xs, ys, xe, ye, lnsty);
                                    // Top edge: from (`xy1.x`, `xy2.y`) to (`xy2.x`, `xy2.y`).
                                    xs = xy1.x;
                                    ys = xy2.y;
                                    xe = xy2.x;
                                    ye = xy2.y;
                                    if (GlobalObjects.l_soto(ref xs, ref ys, ref xe, ref ye,
                                            new CPointD(0.0, 0.0), new CPointD(this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth,
                                            this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)) >= 0)
                                        this.p_dline(file, xs, ys, xe, ye, lnsty);
                                    // Right edge: from (`xy2.x`, `xy2.y`) down to (`xy2.x`,
                                    // `xy1.y`).
                                    xs = xy2.x;
                                    ys = xy2.y;
                                    xe = xy2.x;
                                    ye = xy1.y;
                                    if (GlobalObjects.l_soto(ref xs, ref ys, ref xe, ref ye,
                                            new CPointD(0.0, 0.0), new CPointD(this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth, 
                                            this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)) >= 0) 
                                        this.p_dline(file, xs, ys, xe, ye, lnsty);
                                    // Bottom edge: from (`xy2.x`, `xy1.y`) back to (`xy1.x`,
                                    // `xy1.y`), which closes the outline.
                                    xs = xy2.x;
                                    ys = xy1.y;
                                    xe = xy1.x;
                                    ye = xy1.y;
                                    if (GlobalObjects.l_soto(ref xs, ref ys, ref xe, ref ye,
                                            new CPointD(0.0, 0.0), new CPointD(this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth,
                                            this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)) >= 0) 
                                        this.p_dline(file, xs, ys, xe, ye, lnsty);
                                }
                            }
                        }
                    }
                }
            }

            // With `CalSw` at 0 the method ends here, after the outlines have already been
            // written.
            if (Ene_Inf.CalSw == 0) 
                return;

            // ---- 取り出した後の線 ----
            double w;

            // -- 測線描画 --
            if (Ene_Inf.CalMSw == 1) {
                // Only the first cell's corner of each area is converted. Each later cell is
                // placed by adding multiples of `pitch*1000/ZumenScale` along the drawing axes
                // from that corner.
                for (nx = 0; nx < this.CalACnt; nx++) {
                    c = this.CalArea[nx].GetPoint();
                    // `w` is the mesh pitch in site units; it is scaled per cell below.
                    w = this.CalArea[nx].GetMeshPitch();
                    xy1.x = c.x - w * 0.5;
                    xy1.y = c.y - w * 0.5;

                    // 現場座標で回転
                    GlobalObjects.dcal_cvt(xy1.x, xy1.y, c.x, c.y, Math.Cos(-s26), Math.Sin(-s26), 1.0,
                        c.x, c.y, out xy1.x, out xy1.y);

                    // 図面の座標に変換
                    GlobalObjects.dcal_cvt(xy1.x, xy1.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                        1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                        out xy1.x, out xy1.y);

                    // The area is skipped only when its first corner lies right of or above the
                    // sheet. Corners below or left of it still proceed, and the cells are checked
                    // one by one.
                    if (xy1.x > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth || xy1.y > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)
                        continue;

                    // 上方向描画
                    for (ny = 0; ny < this.DigitalMap[nx].GetmyCount(); ny++) {
                        // For example, `xy1.y`=50, `w`=10, `ZumenScale` 1000 gives 10 drawing
                        // units per row, so row 2 spans 70..80.
                        ys = xy1.y + w * ny * 1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale;
                        ye = xy1.y + w * (ny + 1) * 1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale;

                        // A row still below the sheet is skipped with `continue`, since later rows
                        // move upward and may enter it.
                        if (ys < 0.0 || ye < 0.0)
                            continue;
                        // With a positive pitch and scale, later rows are higher still, so the
                        // first row past the top ends the row loop.
                        if (ys > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight ||
                            ye > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight) 
                            break;

                        for (n = 0; n < this.DigitalMap[nx].GetmxCount(); n++) {
                            // Only cells where `GetLSw2` returns a negative value are marked; all
                            // others are passed over.
                            if (this.DigitalMap[nx].GetLSw2(ny, n) >= 0)
                                continue;

                            // Columns step the same way in x. For example, `n`=3 with 10 units per
                            // cell spans `xy1.x`+30..`xy1.x`+40.
                            xs = xy1.x + w * n * 1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale;
                            xe = xy1.x + w * (n + 1) * 1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale;

                            // As with rows, cells left of the sheet are skipped, and the first one
                            // past the right edge ends the column loop.
                            if (xs < 0.0 || xe < 0.0)
                                continue;
                            if (xs > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth ||
                                xe > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth)
                                break;

                            // The two diagonals draw an X across the cell.
                            p_dline(file, xs, ys, xe, ye, lnsty);
                            p_dline(file, xs, ye, xe, ys, lnsty);

                            // The `p_plline` sequence runs (`xs`,`ye`), (`xs`,`ys`), (`xe`,`ys`),
                            // (`xe`,`ye`), with a third argument of 0 for the first point, 1 for
                            // the middle ones and 2 for the last.
                            p_plline(file, xs, ye, 0, 1, lnsty);
                            p_plline(file, xs, ys, 1, 1, lnsty);
                            p_plline(file, xe, ys, 1, 1, lnsty);
                            p_plline(file, xe, ye, 2, 1, lnsty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 境界線の描画
        /// </summary>
        /// <param name="file"></param>
        /// <param name="xxmin"></param>
        /// <param name="xxmax"></param>
        /// <param name="yymin"></param>
        /// <param name="yymax"></param>
        private void PltLB(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax) {
            // `ZH` selects which segment each grid node owns: 0 for the horizontal one, 1 for the
            // vertical one.
            int ny, nx, n, ZH, lnsty;
            CPointD c, xy1 = new CPointD(), xy2 = new CPointD(); ;
            double w;
            double s26 = Gamen.GetAngle() * Math.PI / 180.0;

            // Style 4 is used for every boundary segment.
            lnsty = 4;

            // -- 境界線描画 --
            for (n = 0; n < this.CalACnt; n++) {
                c = this.CalArea[n].GetPoint();
                w = this.CalArea[n].GetMeshPitch();

                // All horizontal segments of an area are written before its vertical ones.
                for (ZH = 0; ZH < 2; ZH++) {
                    // The node loops run up to the counts inclusive, because N cells need N+1 grid
                    // lines. For example, a count of 3 gives `nx` 0..3.
                    for (ny = 0; ny <= this.CalArea[n].GetMeshCountY(); ny++) {
                        for (nx = 0; nx <= this.CalArea[n].GetMeshCountX(); nx++) {
                            // Only nodes whose `GetLBnd(...).GetLBsw()` is true produce a segment.
                            if (!this.CalArea[n].GetLBnd(ny, nx, ZH).GetLBsw())
                                continue;

                            // 図面の座標になおす
                            if (ZH == 0) {
                                // Offsets are relative to the area point. For example, `w`=10,
                                // `nx`=2, `ny`=1 gives the segment (15,5)-(25,5).
                                xy1.x = (nx - 0.5) * w;
                                xy1.y = (ny - 0.5) * w;
                                xy2.x = (nx + 0.5) * w;
                                xy2.y = (ny - 0.5) * w;
                            } else {
                                // Vertical case: x stays at (`nx`-0.5)`w` while y runs from
                                // (`ny`-0.5)`w` to (`ny`+0.5)`w`.
                                xy1.x = (nx - 0.5) * w;
                                xy1.y = (ny - 0.5) * w;
                                xy2.x = (nx - 0.5) * w;
                                xy2.y = (ny + 0.5) * w;
                            }

                            // 現場座標で画面外か判定
                            GlobalObjects.dcal_cvt(xy1.x, xy1.y, 0.0, 0.0, Math.Cos(-s26), Math.Sin(-s26), 1.0,
                                c.x, c.y, out xy1.x, out xy1.y);
                            // Unlike the outlines in `PltMesh`, the rotation here is about (0,0)
                            // with `c` as the output offset, turning area-relative offsets into
                            // site positions.
                            GlobalObjects.dcal_cvt(xy2.x, xy2.y, 0.0, 0.0, Math.Cos(-s26), Math.Sin(-s26), 1.0,
                                c.x, c.y, out xy2.x, out xy2.y);

                            // Same loose window test as the outlines: a segment is dropped only if
                            // both ends lie beyond one bound.
                            if (xy1.x >= xxmin || xy2.x >= xxmin) {
                                if (xy1.x <= xxmax || xy2.x <= xxmax) {
                                    if (xy1.y >= yymin || xy2.y >= yymin) {
                                        if (xy1.y <= yymax || xy2.y <= yymax) {
                                            // 図面の座標に変換
                                            GlobalObjects.dcal_cvt(xy1.x, xy1.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                                this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                                1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                                this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                                this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                                out xy1.x, out xy1.y);
                                            // Both ends are converted to drawing coordinates, then
                                            // `l_soto` against the sheet decides whether the
                                            // segment is written and with which end values.
                                            GlobalObjects.dcal_cvt(xy2.x, xy2.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                                this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                                1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                                this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                                this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                                out xy2.x, out xy2.y);

                                            // 線が図面内にあるかどうか判定
                                            if (GlobalObjects.l_soto(ref xy1.x, ref xy1.y, ref xy2.x, ref xy2.y,
                                                    new CPointD(0.0, 0.0), new CPointD(this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth,
                                                    this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)) >= 0)
                                                this.p_dline(file, xy1.x, xy1.y, xy2.x, xy2.y, lnsty);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 法線の処理
        /// </summary>
        /// <param name="file"></param>
        /// <param name="xxmin"></param>
        /// <param name="xxmax"></param>
        /// <param name="yymin"></param>
        /// <param name="yymax"></param>
        private void PltSlope(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax) {
            // Fewer than 4 slope points means nothing is drawn; otherwise every consecutive pair
            // forms one segment.
            if (this.Slope.GetCount() < 4)
                return;

            int n, lnsty;
            CPointD xy1, xy2;
            double s26 = Gamen.GetAngle() * Math.PI / 180.0;

            // Style 18 is used for every slope segment.
            lnsty = 18;

            // -- 法線描画 --
            for (n = 0; n < Slope.GetCount() - 1; n++) {
                // Slope points are used directly as site coordinates; there is no per-area
                // rotation or offset here.
                xy1 = this.Slope.GetPoint(n);
                xy2 = this.Slope.GetPoint(n + 1);

                // Same loose window test as the other line methods.
                if (xy1.x >= xxmin || xy2.x >= xxmin) {
                    if (xy1.x <= xxmax || xy2.x <= xxmax) {
                        if (xy1.y >= yymin || xy2.y >= yymin) {
                            if (xy1.y <= yymax || xy2.y <= yymax) {
                                // 図面の座標になおす
                                GlobalObjects.dcal_cvt(xy1.x, xy1.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                    this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                    1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                    this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                    this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                    out xy1.x, out xy1.y);
                                // Conversion and then sheet clipping by `l_soto`, exactly as for
                                // boundary segments.
                                GlobalObjects.dcal_cvt(xy2.x, xy2.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                    this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                    1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                    this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                    this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                    out xy2.x, out xy2.y);


                                // 線が図面内にあるかどうか判定
                                if (GlobalObjects.l_soto(ref xy1.x, ref xy1.y, ref xy2.x, ref xy2.y,
                                        new CPointD(0.0, 0.0), new CPointD(this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)) >= 0)
                                    this.p_dline(file, xy1.x, xy1.y, xy2.x, xy2.y, lnsty);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 標点番号の処理
        /// </summary>
        /// <param name="file"></param>
        /// <param name="xxmin"></param>
        /// <param name="xxmax"></param>
        /// <param name="yymin"></param>
        /// <param name="yymax"></param>
        private void PltBDgtal(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax) {
            int ms, nx, lnsty;
            CPointF xy0; //現場標点座標
            CPointD c, xy1 = new CPointD(); //現場座標→図面座標
            double x_zmn, y_zmn;
            double length, xxs, yys, xxe, yye;
            double s26 = Gamen.GetAngle() * Math.PI / 180.0;

            // Style 17 is used for every square.
            lnsty = 17;

            // ---- 標点番号 ----
            for (nx = 0; nx < this.CalACnt; nx++) {
                // One mesh pitch in drawing units, made positive by `Math.Abs`. For example, pitch
                // 5 and `ZumenScale` 500 give 10.
                length = Math.Abs(this.CalArea[nx].GetMeshPitch() * 1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale);
                c = this.CalArea[nx].GetPoint();

                // A point is drawn only if both `GetSaiSw()` and its `GetB_Flag` for the current
                // drawing are nonzero.
                for (ms = 0; ms < this.DigitalMap[nx].GetmsCount(); ms++) {
                    if (this.DigitalMap[nx].GetValue(ms).GetSaiSw() == 0 ||
                        this.DigitalMap[nx].GetB_Flag(this.Ene_Inf.CurZmnNo, ms) == 0)
                        continue;

                    // The point is area-relative and is rotated about the origin and offset by
                    // `c`, as in `PltLB`.
                    xy0 = this.DigitalMap[nx].GetValue(ms).GetPoint();

                    // 現場座標で画面外か判定
                    GlobalObjects.dcal_cvt(xy0.x, xy0.y, 0.0, 0.0, Math.Cos(-s26), Math.Sin(-s26), 1.0,
                        c.x, c.y, out xy1.x, out xy1.y);

                    // Single points use a strict test: the point must lie inside all four window
                    // bounds.
                    if (xy1.x < xxmin || xy1.x > xxmax || xy1.y < yymin || xy1.y > yymax)
                        continue;

                    // 図面の座標に変換
                    GlobalObjects.dcal_cvt(xy1.x, xy1.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                        1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                        out x_zmn, out y_zmn);

                    // The centre must also fall on the sheet; the square is then written whole,
                    // without clipping.
                    if (x_zmn < 0.0 || x_zmn > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth
                        || y_zmn < 0.0 || y_zmn > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight)
                        continue;

                    // 座標を求める
                    xxs = x_zmn - length * 0.4;
                    // The half side is 0.4 of a pitch, so the square is 0.8 pitch wide. For
                    // example, `length` 10 gives ±4 around the centre.
                    yys = y_zmn - length * 0.4;
                    xxe = x_zmn + length * 0.4;
                    yye = y_zmn + length * 0.4;

                    // ■の描画
                    p_plline(file, xxs, yye, 0, 1, lnsty);
                    // The square's outline uses the same 0/1/2 `p_plline` sequence as the mesh
                    // cells.
                    p_plline(file, xxs, yys, 1, 1, lnsty);
                    p_plline(file, xxe, yys, 1, 1, lnsty);
                    p_plline(file, xxe, yye, 2, 1, lnsty);
                }
            }
        }

        /// <summary>
        /// 比高描画
        /// </summary>
        /// <param name="file"></param>
        /// <param name="xxmin"></param>
        /// <param name="xxmax"></param>
        /// <param name="yymin"></param>
        /// <param name="yymax"></param>
        /// <returns></returns>
        private bool PltHCheck(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax) {
            CPointD c;
            CPointD xy0 = new CPointD();
            CPointD xy1 = new CPointD();
            // Style 7 is used for both the height-check lines and their labels.
            int lnsty = 7;
            // Set when a slot array fills up. The lines already written stay in the output, but
            // that area's labels are skipped.
            bool eflag = false;
            int n, m, ny, pcnt, lcnt, pmax, lmax;
            CPointF xy;
            CPointF xy2;
            int pst, ped;
            int sc;
            double xxs, yys, xxe, yye;
            double s26 = Gamen.GetAngle() * Math.PI / 180.0;
            string shoti;
            int[] pno;

            int lflg;
            CPointD[] xys;
            Point[] lcus;
            float[] lcu;
            int[] lcuscnt;
            int[,] lcus2;
            int[] lcu2;

            // Label character size. `y_cntdrw` also receives ±`csize`/2 as offsets.
            double csize = 2.0;

            int j, jo, jm, jb, jk, jc, jn, dir;
            double th, hoto;
            double xl, yl, xr, yr, tx, ty, tang;

            // 比高描画
            for (n = 0; n < this.CalACnt; n++) {
                // An area without points or without lines is skipped entirely.
                if (this.HCheckPoint[n].GetCount() == 0 ||
                    this.HCheckLine[n].GetCount() == 0)
                    continue;

                eflag = false;

                pcnt = lcnt = 0;

                c = this.CalArea[n].GetPoint();

                // Both capacities are the element count plus 100. Clipped endpoints each take a
                // fresh slot in `xys`, so `pcnt` can exceed the point count.
                pmax = this.HCheckPoint[n].GetCount() + 100;
                lmax = this.HCheckLine[n].GetCount() + 100;
                // 描画範囲用の配列を確保
                try {
                    // If allocation fails, a message is shown and the method returns false. Areas
                    // after this one are then not processed at all.
                    pno = new int[this.HCheckPoint[n].GetCount()];
                    xys = new CPointD[pmax];
                    lcus = new Point[lmax];
                    lcu = new float[lmax];
                } catch {
                    MessageBox.Show("メモリ不足です。コンター発生本数を少なくしてください。",
                        "エラー", MessageBoxButtons.OK);
                    pno = null;
                    xys = null;
                    lcus = null;
                    lcu = null;
                    GC.Collect();
                    return false;
                }

                // `pno` maps a point index to its slot in `xys`, with -1 meaning not stored yet.
                // This lets lines sharing an endpoint share one slot and join up.
                for (m = 0; m < this.HCheckPoint[n].GetCount(); m++) {
                    pno[m] = -1;
                }

                // Each line's endpoints are indices into `HCheckPoint[n]`, as given by `GetPnoSt`
                // and `GetPnoEd`.
                for (m = 0; m < this.HCheckLine[n].GetCount(); m++) {
                    pst = this.HCheckLine[n].GetPnoSt(m);
                    ped = this.HCheckLine[n].GetPnoEd(m);
                    xy = this.HCheckPoint[n].GetPoint(pst);
                    xy2 = this.HCheckPoint[n].GetPoint(ped);

                    // 現場座標で画面外か判定
                    GlobalObjects.dcal_cvt(xy.x, xy.y, 0.0, 0.0,
                        Math.Cos(-s26), Math.Sin(-s26), 1.0, c.x, c.y, out xy0.x, out xy0.y);
                    // Both endpoints are rotated about the origin and offset by `c`, then pass the
                    // loose window test.
                    GlobalObjects.dcal_cvt(xy2.x, xy2.y, 0.0, 0.0, 
                        Math.Cos(-s26), Math.Sin(-s26), 1.0, c.x, c.y, out xy1.x, out xy1.y);

                    if (xy0.x >= xxmin || xy1.x >= xxmin) {
                        if (xy0.x <= xxmax || xy1.x <= xxmax) {
                            if (xy0.y >= yymin || xy1.y >= yymin) {
                                if (xy0.y <= yymax || xy1.y <= yymax) {
                                    // 図面の座標に変換
                                    GlobalObjects.dcal_cvt(xy0.x, xy0.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                        1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                        out xxs, out yys);
                                    // Converted ends go into `xxs`/`yys` and `xxe`/`yye`, which
                                    // `l_soto` may then adjust by ref.
                                    GlobalObjects.dcal_cvt(xy1.x, xy1.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26),
                                        1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5,
                                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                                        out xxe, out yye);

                                    // 線が図面内にあるかどうか判定
                                    sc = GlobalObjects.l_soto(ref xxs, ref yys, ref xxe, ref yye,
                                            new CPointD(0.0, 0.0), new CPointD(this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth,
                                            this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight));
                                    // `sc` of 0 or more draws the line. The branches below treat 1
                                    // or 3 as a clipped start and 2 or 3 as a clipped end.
                                    if (sc >= 0) {
                                        this.p_dline(file, xxs, yys, xxe, yye, lnsty);

                                        // 線の始点が図面外か判定
                                        if (sc == 1 || sc == 3) {
                                            // 図面外
                                            if (pcnt >= pmax) {
                                                // On overflow, `break` leaves the line loop for this
                                                // area, and `eflag` makes the area skip labelling.
                                                eflag = true;
                                                break;
                                            }
                                            // A clipped start always takes a fresh slot and is
                                            // never recorded in `pno`, because its coordinates are
                                            // on the sheet edge. Chains therefore end where they
                                            // leave the sheet.
                                            xys[pcnt] = new CPointD(xxs, yys);
                                            jo = pcnt;
                                            pcnt++;

                                        } else if (pno[pst] < 0) {
                                            // An unclipped start stores its slot in `pno` the
                                            // first time; later lines reuse it through the else
                                            // branch.
                                            if (pcnt >= pmax) {
                                                eflag = true;
                                                break;
                                            }
                                            xys[pcnt] = new CPointD(xxs, yys);
                                            jo = pno[pst] = pcnt;
                                            pcnt++;
                                        } else
                                            jo = pno[pst];

                                        // 線の終点が図面外か判定
                                        if (sc == 2 || sc == 3) {
                                            // 図面外
                                            if (pcnt >= pmax) {
                                                eflag = true;
                                                break;
                                            }
                                            // Clipped ends are handled like clipped starts: a new
                                            // slot every time.
                                            xys[pcnt] = new CPointD(xxe, yye);
                                            jb = pcnt;
                                            pcnt++;

                                        } else if (pno[ped] < 0) {
                                            if (pcnt >= pmax) {
                                                eflag = true;
                                                break;
                                            }
                                            // An unclipped end is shared through `pno[ped]`, just
                                            // as the start is.
                                            xys[pcnt] = new CPointD(xxe, yye);
                                            jb = pno[ped] = pcnt;
                                            pcnt++;
                                        } else
                                            jb = pno[ped];

                                        // Each drawn line becomes segment (`jo`,`jb`) in `lcus`,
                                        // and `lcu` holds its label value.
                                        if (lcnt >= lmax) {
                                            eflag = true;
                                            break;
                                        }
                                        lcus[lcnt] = new Point(jo, jb);
                                        // The label value is the `GetH` of the line's start point
                                        // only.
                                        lcu[lcnt] = (float)this.HCheckPoint[n].GetH(pst);
                                        lcnt++;
                                    }
                                }
                            }
                        }
                    }
                }

                // Slot sharing is settled, so `pno` is no longer needed.
                pno = null;

                // Without drawn points, without segments, or after an overflow, this area gets no
                // labels and the next area starts.
                if (pcnt == 0 || lcnt == 0 || eflag) {
                    xys = null;
                    lcus = null;
                    lcu = null;
                    GC.Collect();
                    continue;
                }

                // `lcuscnt` counts the segments at each slot, and `lcus2` lists them, up to 32 per
                // slot. For example, a slot used by 3 segments has count 3 and holds their indices
                // in row entries 0..2.
                lcuscnt = new int[pcnt];
                lcus2 = new int[pcnt, 32];

                for (m = 0; m < pcnt; m++) {
                    lcuscnt[m] = 0;
                }
                for (m = 0; m < lcnt; m++) {
                    // Beyond 32, a segment is neither listed nor counted at that slot.
                    if (lcuscnt[lcus[m].X] < 32) {
                        lcus2[lcus[m].X, lcuscnt[lcus[m].X]] = m;
                        lcuscnt[lcus[m].X]++;
                    }
                    if (lcuscnt[lcus[m].Y] < 32) {
                        lcus2[lcus[m].Y, lcuscnt[lcus[m].Y]] = m;
                        lcuscnt[lcus[m].Y]++;
                    }
                }

                // `lcu2` marks segments already walked; 0 means not yet walked.
                lcu2 = new int[lcnt];
                for (m = 0; m < lcnt; m++) {
                    lcu2[m] = 0;
                }

                // `ny` acts as a phase flag. -999 searches for chains with a free end, -888
                // searches for loops, -777 ends labelling, and -1 marks a find within a search.
                ny = -999;

                jo = jm = jb = 0;

                do {
                    // The first phase picks an unwalked segment with an end of degree 1, and makes
                    // that end `jo` and the other end `jb`. When none remains, the flag switches
                    // to -888 for good.
                    if (ny < -990) {
                        for (m = 0; m < lcnt; m++) {
                            if (lcu2[m] > 0)
                                continue;
                            if (lcuscnt[lcus[m].X] != 1 && lcuscnt[lcus[m].Y] != 1)
                                continue;

                            ny = -1;
                            jm = m;
                            if (lcuscnt[lcus[m].X] == 1) {
                                jo = lcus[m].X;
                                jb = lcus[m].Y;
                            } else {
                                jo = lcus[m].Y;
                                jb = lcus[m].X;
                            }
                            break;
                        }
                        if (ny == -1)
                            ny = -999;
                        else
                            ny = -888;
                    }

                    // The loop phase picks an unwalked segment with an end of degree 2. When none
                    // remains, the flag becomes -777.
                    if (ny == -888) {
                        for (m = 0; m < lcnt; m++) {
                            if (lcu2[m] > 0)
                                continue;
                            if (lcuscnt[lcus[m].X] != 2 && lcuscnt[lcus[m].Y] != 2)
                                continue;

                            ny = -1;
                            jm = m;
                            if (lcuscnt[lcus[m].X] == 2) {
                                jo = lcus[m].X;
                                jb = lcus[m].Y;
                            } else {
                                jo = lcus[m].Y;
                                jb = lcus[m].X;
                            }
                            break;
                        }
                        if (ny == -1)
                            ny = -888;
                        else
                            ny = -777;
                    }

                    // No unwalked chain or loop start remains, so this area's labelling ends.
                    if (ny == -777)
                        break;

                    // `jk` holds the starting segment so a loop walk can recognise its return.
                    jk = jm;

                    // An open chain gets a label on its first segment. `xl`/`xr` order the ends
                    // left to right, and `dir` is 0 when the walk runs rightward. For example,
                    // 12.34 is written as "12.3".
                    if (ny == -999) {
                        shoti = string.Format("{0:0.0}", lcu[jm]);
                        if (xys[jo].x < xys[jb].x) {
                            dir = 0;
                            xr = xys[jb].x;
                            yr = xys[jb].y;
                            xl = xys[jo].x;
                            yl = xys[jo].y;
                        } else {
                            dir = 1;
                            xr = xys[jo].x;
                            yr = xys[jo].y;
                            xl = xys[jb].x;
                            yl = xys[jb].y;
                        }
                        y_cntdrw(xl, yl, xr, yr, dir, shoti.Length, csize / 2.0, -csize / 2.0, out tx, out ty, out tang);
                        vkanji(file, tx, ty, csize, csize, 0.0, shoti, tang, lnsty);
                    }

                    // The walk marks `jm`, then chooses the next segment at node `jb`; `lflg`
                    // records that it ended at a free end.
                    lflg = 0;
                    do {
                        lcu2[jm] = 1;
                        // At a node with at most one segment the chain ends. The last segment is
                        // labelled with `dir` set the opposite way to the start label, then the
                        // walk stops.
                        if (lcuscnt[jb] <= 1) {
                            shoti = string.Format("{0:0.0}", lcu[jm]);
                            if (xys[jo].x < xys[jb].x) {
                                dir = 1;
                                xr = xys[jb].x;
                                yr = xys[jb].y;
                                xl = xys[jo].x;
                                yl = xys[jo].y;
                            } else {
                                dir = 0;
                                xr = xys[jo].x;
                                yr = xys[jo].y;
                                xl = xys[jb].x;
                                yl = xys[jb].y;
                            }
                            y_cntdrw(xl, yl, xr, yr, dir, shoti.Length, csize / 2.0, -csize / 2.0, out tx, out ty, out tang);
                            vkanji(file, tx, ty, csize, csize, 0.0, shoti, tang, lnsty);
                            lflg = 1;
                            break;
                        } else if (lcuscnt[jb] == 2) {
                            // 分岐がない場合
                            if (lcus2[jb, 0] == jm)
                                jm = lcus2[jb, 1];
                            else
                                jm = lcus2[jb, 0];
                        } else {
                            // 分岐がある場合
                            th = 99999.999;
                            // At a node with more than two segments, the other segment with the
                            // smallest `jcal_rad` is taken. That value is computed from node `jb`,
                            // the candidate's far end `jc` and the previous node `jo`; any value
                            // below 99999.999 replaces the starting value.
                            jn = 0;
                            // The incoming segment `jm` is skipped, so the walk does not turn
                            // straight back.
                            for (j = 0; j < lcuscnt[jb]; j++) {
                                if (lcus2[jb, j] == jm)
                                    continue;

                                if (lcus[lcus2[jb, j]].X == jb)
                                    jc = lcus[lcus2[jb, j]].Y;
                                else
                                    jc = lcus[lcus2[jb, j]].X;

                                hoto = GlobalObjects.jcal_rad(xys[jb].x, xys[jb].y, xys[jc].x, xys[jc].y, xys[jo].x, xys[jo].y);

                                if (th > hoto) {
                                    th = hoto;
                                    jn = lcus2[jb, j];
                                }
                            }
                            jm = jn;
                        }
                        // Step forward: the node just reached becomes `jo`, and `jb` becomes the
                        // far end of the chosen segment.
                        jo = jb;
                        if (lcus[jm].X == jo)
                            jb = lcus[jm].Y;
                        else
                            jb = lcus[jm].X;
                    } while (lcu2[jm] <= 0);

                    // An open chain has already been labelled at both ends, so the outer loop
                    // looks for the next start.
                    if (lflg == 1)
                        continue;

                    // The walk stopped on a segment already walked. Only if that is the starting
                    // segment `jk` does a loop label go on it, oriented like a start label;
                    // otherwise no label is written.
                    if (jm == jk) {
                        shoti = string.Format("{0:0.0}", lcu[jm]);
                        if (xys[jo].x < xys[jb].x) {
                            dir = 0;
                            xr = xys[jb].x;
                            yr = xys[jb].y;
                            xl = xys[jo].x;
                            yl = xys[jo].y;
                        } else {
                            dir = 1;
                            xr = xys[jo].x;
                            yr = xys[jo].y;
                            xl = xys[jb].x;
                            yl = xys[jb].y;
                        }
                        y_cntdrw(xl, yl, xr, yr, dir, shoti.Length, csize / 2.0, -csize / 2.0, out tx, out ty, out tang);
                        vkanji(file, tx, ty, csize, csize, 0.0, shoti, tang, lnsty);
                    }
                } while (true);

                // The arrays are released and `GC.Collect` is called after each area.
                xys = null;
                lcus = null;
                lcu = null;
                lcuscnt = null;
                lcus2 = null;
                lcu2 = null;
                GC.Collect();
            }
            // True means every area got past allocation; false comes only from a failed
            // allocation.
            return true;
        }

        /// <summary>
        /// 標高値の描画
        /// </summary>
        /// <param name="file"></param>
        /// <param name="xxmin"></param>
        /// <param name="xxmax"></param>
        /// <param name="yymin"></param>
        /// <param name="yymax"></param>
        private void PltHDgtal(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax) {
            int ms, nx, lnsty;
            string shoti;
            CPointF xy0; //現場標点座標
            CPointD c, xy1 = new CPointD(); //現場座標→図面座標
            double x_zmn, y_zmn;
            // Text size for elevation values, taken from the current drawing's `DigSize`.
            double xyovery = Zmn_Inf[Ene_Inf.CurZmnNo].DigSize;
            double s26 = Gamen.GetAngle() * Math.PI / 180.0;

            // -- 標高値,バツ --
            for (nx = 0; nx < this.CalACnt; nx++) {
                c = this.CalArea[nx].GetPoint();

                // 標点番号
                for (ms = 0; ms < this.DigitalMap[nx].GetmsCount(); ms++) {
                    // Points whose `GetH_Flag` is 0 get neither a mark nor a value.
                    if (this.DigitalMap[nx].GetH_Flag(ms) == 0)
                        continue;
                    // Style 19 is used only when `FlagBH` and `BHMark` are both 1 and the point's
                    // `GetSaiSw()` is nonzero; every other point uses 13.
                    if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && this.DigitalMap[nx].GetValue(ms).GetSaiSw() != 0)
                        lnsty = 19;
                    else
                        lnsty = 13;
                    
                    // The point is area-relative and is rotated about the origin and offset by
                    // `c`, as in `PltBDgtal`.
                    xy0 = this.DigitalMap[nx].GetValue(ms).GetPoint();

                    // 現場座標で画面外か判定
                    GlobalObjects.dcal_cvt(xy0.x, xy0.y, 0.0, 0.0, Math.Cos(-s26), Math.Sin(-s26), 1.0,
                        c.x, c.y, out xy1.x, out xy1.y);
                    // The same strict window test used for single points.
                    if (xy1.x < xxmin || xy1.x > xxmax || xy1.y < yymin || xy1.y > yymax)
                        continue;

                    // 図面の座標に変換
                    GlobalObjects.dcal_cvt(xy1.x, xy1.y, this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenX, 
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenY, Math.Cos(s26), Math.Sin(s26), 
                        1000.0 / this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenScale,
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth * 0.5, 
                        this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight * 0.5,
                        out x_zmn, out y_zmn);

                    // A point off the sheet is skipped, not clipped.
                    if (x_zmn < 0.0 || x_zmn > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenWidth ||
                        y_zmn < 0.0 || y_zmn > this.Zmn_Inf[this.Ene_Inf.CurZmnNo].ZumenHight) 
                        continue;

                    // The point mark is written at the drawing position with arguments 0.3 and 21.
                    p_aploff(file, x_zmn, y_zmn, 0.3, 21, lnsty);

                    // The elevation is written with one decimal place.
                    shoti = string.Format("{0:0.0}", DigitalMap[nx].GetValue(ms).GetH());
                    // The text is shifted left by (length-1.75)×size/2 and up by 0.5. For example,
                    // "123.4" at size 2 starts 3.25 units left of the point.
                    vkanji(file, x_zmn - (shoti.Length - 1.75) * xyovery / 2.0, y_zmn + 0.5,
                    xyovery, xyovery, 0.0, shoti, 0.0, lnsty);
                }
            }
        }
    }
}
