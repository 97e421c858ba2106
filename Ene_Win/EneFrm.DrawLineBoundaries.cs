/*
 * Paints overlay layers for the form onto a Graphics that stands for the visible panel. The layers
 * are cell-edge boundary lines with optional number labels, a slope point, the slope outline, the
 * polyline being entered, filled cell strips from the calculation grids, and the BlkXY and SamXY
 * polygons. Every routine receives the Graphics plus offsets cntx and cnty. Positions are
 * converted to panel pixels, tested against the window [cntx, cntx + picpanel.Width] × [cnty, cnty
 * + picpanel.Height], and drawn after the offsets are subtracted. Grid routines build cell corners
 * from mesh indices times the mesh pitch, then pass them through GlobalObjects.dcal_cvt (with the
 * angle from Gamen.GetAngle and the area origin) and Gamen.Cnv_K_to_G. The slope routines return
 * early unless CalMAngle reports 0 and Ene_Inf.HSlp is at least 0.001, and the grid-fill and
 * polygon routines return early when Ene_Inf.CalSw is 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ene_Win
{
    public partial class EneFrm : Form
    {
                                                      //******** 線分図 DrawingImageを使用 *******************
        private void DrawLB(Graphics g /*DrawingImage*/, int cntx, int cnty)
        {
            // DrawLB walks every calculation area and both edge orientations, drawing each
            // boundary edge whose GetLBsw is set. The edge is coloured by its selection state or
            // its GetHtbl kind, and can carry up to three numeric labels. Each edge is a one-pitch
            // segment built from grid indices, converted to panel pixels, tested loosely against
            // the window and drawn with cntx/cnty removed.
            int i, j, k, kk, lbKind;
            double dx, dy, txtAng;				/* 水平積分用作業領域 */
            int p, q;					/* 格子の個数 */
            double BS, ang;
            CPointD BP;
            CPointD LP0;
            CPointD t1, t2;

            Pen aPen;

            // 文字を描画
            Font fnt;
            string strText;
            SizeF objsize;

            // One 14-pixel font serves every label drawn in this call and is disposed after all
            // areas have been processed.
            fnt = new Font("ＭＳ ゴシック", 14f, GraphicsUnit.Pixel);

            // Passing int.MaxValue as the layout width lets MeasureString measure each label as a
            // single unwrapped line.
            const int lngtht = int.MaxValue;

            // The angle is read once per call. Each dcal_cvt call below receives its cosine and
            // sine after negation and conversion from degrees (×π/180), so 30 gives cos(−π/6) ≈
            // 0.866 and sin(−π/6) = −0.5.
            ang = Gamen.GetAngle();
            for (j = 0; j < CalACnt; j++)
            {
                LP0 = CalArea[j].GetPoint();
                BS = CalArea[j].GetMeshPitch();
                p = CalArea[j].GetMeshCountX();
                q = CalArea[j].GetMeshCountY();
                // k selects the edge orientation: 0 builds segments whose two ends share a y value
                // (horizontal), 1 builds segments sharing an x value (vertical). Each (i, kk) pair
                // is therefore visited twice.
                for (k = 0; k < 2; k++)
                {
                    // Both loops run inclusively up to q and p, one more row and column than the
                    // mesh counts. GetLBnd must therefore accept i up to q and kk up to p, and the
                    // extra index supplies the edges on the far side of the grid.
                    for (i = 0; i <= q; i++)
                    {
                        for (kk = 0; kk <= p; kk++)
                        {
                            if (!(CalArea[j].GetLBnd(i, kk, k).GetLBsw())) continue;
                            // Endpoints sit half a pitch off the node indices. With BS = 2, i = 1
                            // and kk = 3, a horizontal edge runs from (5, 1) to (7, 1) and a
                            // vertical edge from (5, 1) to (5, 3). Both orientations share the
                            // start corner; only the coordinate that grows by one pitch differs.
                            if (k == 0)
                            {//辺が横線 
                                t1.x = (kk - 0.5) * BS;
                                t1.y = (i - 0.5) * BS;
                                t2.x = (kk + 0.5) * BS;
                                t2.y = (i - 0.5) * BS;
                            }
                            else
                            {//辺が縦線 
                                t1.x = (kk - 0.5) * BS;
                                t1.y = (i - 0.5) * BS;
                                t2.x = (kk - 0.5) * BS;
                                t2.y = (i + 0.5) * BS;
                            }
                            // Both endpoints get the same transform: centre (0, 0), scale 1.0 and
                            // the area origin LP0 as the last pair. Cnv_K_to_G then rewrites them
                            // in place, and the results are compared with the panel window, so
                            // from here on they are panel pixel positions.
                            GlobalObjects.dcal_cvt(t1.x, t1.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                LP0.x, LP0.y, out t1.x, out t1.y);
                            GlobalObjects.dcal_cvt(t2.x, t2.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                LP0.x, LP0.y, out t2.x, out t2.y);
                            Gamen.Cnv_K_to_G(ref t1.x, ref t1.y);
                            Gamen.Cnv_K_to_G(ref t2.x, ref t2.y);

                            // The four nested tests pass when either endpoint clears each bound on
                            // its own, so a segment straddling a window edge is kept. For example,
                            // t1.x = cntx − 10 with t2.x = cntx + 5 passes the first test through
                            // t2. The int casts truncate toward zero before comparing.
                            if ((int)t1.x >= cntx || (int)t2.x >= cntx)
                            {
                                if ((int)t1.y >= cnty || (int)t2.y >= cnty)
                                {
                                    if ((int)t1.x <= cntx + picpanel.Width || (int)t2.x <= cntx + picpanel.Width)
                                    {
                                        if ((int)t1.y <= cnty + picpanel.Height || (int)t2.y <= cnty + picpanel.Height)
                                        {
                                            // 指定された境界線が作業対象かどうか判定する

                                            if (CalArea[j].GetLBnd(i, kk, k).SelSw > 0)
                                            {
                                                // A selected edge (SelSw above 0) is always drawn as
                                                // a solid 3-pixel yellow line, whatever its kind.
                                                // SelSw 2 also marks the start point t1, and 3 marks
                                                // the end point t2, with a 5×5 square whose −2
                                                // offset centres it on that pixel.
                                                aPen = new Pen(Color.Yellow, 3);
                                                if (CalArea[j].GetLBnd(i, kk, k).SelSw == 2)
                                                {
                                                    g.FillRectangle(Brushes.Yellow, new Rectangle(((int)t1.x) - cntx - 2, ((int)t1.y) - cnty - 2, 5, 5));
                                                }
                                                else if (CalArea[j].GetLBnd(i, kk, k).SelSw == 3)
                                                {
                                                    g.FillRectangle(Brushes.Yellow, new Rectangle(((int)t2.x) - cntx - 2, ((int)t2.y) - cnty - 2, 5, 5));
                                                }
                                            }
                                            else
                                            {
                                                // Unselected edges take their style from GetHtbl: 1
                                                // to 4 give solid aqua, magenta, lime and red, and 6
                                                // to 9 give the same four colours dashed. 5 gives
                                                // dashed white, and 0 or any other value gives solid
                                                // white.
                                                lbKind = CalArea[j].GetLBnd(i, kk, k).GetHtbl();//------Lb種別
                                                if (lbKind == 1)
                                                    aPen = new Pen(Color.Aqua, 3);
                                                else if (lbKind == 2)
                                                    aPen = new Pen(Color.Magenta, 3);
                                                else if (lbKind == 3)
                                                    aPen = new Pen(Color.Lime, 3);
                                                else if (lbKind == 4)
                                                    aPen = new Pen(Color.Red, 3);
                                                else if (lbKind == 5)
                                                {
                                                    aPen = new Pen(Color.White, 3);
                                                    // GDI+ treats DashPattern entries as multiples of
                                                    // the pen width, so {3, 3} on a 3-pixel pen yields
                                                    // 9-pixel dashes separated by 9-pixel gaps.
                                                    aPen.DashPattern = new float[2] { 3, 3 }; // 点線を設定
                                                }
                                                else if (lbKind == 6)
                                                {
                                                    aPen = new Pen(Color.Aqua, 3);
                                                    aPen.DashPattern = new float[2] { 3, 3 }; // 点線を設定
                                                }
                                                else if (lbKind == 7)
                                                {
                                                    aPen = new Pen(Color.Magenta, 3);
                                                    aPen.DashPattern = new float[2] { 3, 3 }; // 点線を設定
                                                }
                                                else if (lbKind == 8)
                                                {
                                                    aPen = new Pen(Color.Lime, 3);
                                                    aPen.DashPattern = new float[2] { 3, 3 }; // 点線を設定
                                                }
                                                else if (lbKind == 9)
                                                {
                                                    aPen = new Pen(Color.Red, 3);
                                                    aPen.DashPattern = new float[2] { 3, 3 }; // 点線を設定
                                                }
                                                else // 0
                                                    aPen = new Pen(Color.White, 3);
                                            }
                                            // Each pen is created for one edge and disposed right
                                            // after its single DrawLine, so no pen outlives the
                                            // iteration.
                                            g.DrawLine(aPen /*DrawingImage*/, (int)t1.x - cntx, (int)t1.y - cnty, (int)t2.x - cntx, (int)t2.y - cnty);
                                            aPen.Dispose();

                                            // The Hansya label looks up Tik_Inf.Hansya by the
                                            // edge's GetHtbl value, so that value must be a valid
                                            // index into Hansya; entries of 0.001 or less produce
                                            // no label. MdiParent must be a MainFrm, otherwise the
                                            // cast throws.
                                            if (Ene_Inf.Dsp_Hansya && ((MainFrm)MdiParent).Tik_Inf.Hansya[CalArea[j].GetLBnd(i, kk, k).GetHtbl()] > 0.001)
                                            {//反射率
                                                //文字を描画
                                                if (t1.x > t2.x)
                                                {
                                                    // Swapping puts the endpoint with the smaller x into
                                                    // t1, so the label runs left to right. The swap
                                                    // persists for the edge's later labels, which apply
                                                    // the same rule and therefore leave the order
                                                    // unchanged.
                                                    BP = t1;
                                                    t1 = t2;
                                                    t2 = BP;
                                                }

                                                // The "0.00" format rounds to two decimals, so 0.456
                                                // is shown as "0.46".
                                                strText = string.Format("{0:0.00}", ((MainFrm)MdiParent).Tik_Inf.Hansya[CalArea[j].GetLBnd(i, kk, k).GetHtbl()]);

                                                // 描画する文字列のサイズを調べる
                                                objsize = g.MeasureString(strText, fnt, lngtht, StringFormat.GenericTypographic);

                                                //文字コントロール位置と速度を求める
                                                GlobalObjects.p_contdrw((t1.x) - cntx, (t1.y) - cnty, (t2.x) - cntx, (t2.y) - cnty, objsize.Width, 19, out dx, out dy, out txtAng);
                                                // 回転中心を原点に移動する
                                                g.TranslateTransform((float)dx, (float)dy);

                                                // 表示座標を回転
                                                g.RotateTransform(-(float)txtAng);
                                                // 「-ang」にしているのは、ここでは Y 軸の正の方向が下に成っているため
                                                // 線を回転しているうちに文字が反転するのを防ぐのが目的。

                                                //文字を描画
                                                g.DrawString(strText, fnt, Brushes.Lime, 0, 0, StringFormat.GenericTypographic);
                                                // Resetting returns g to the identity transform, so
                                                // the next edge's DrawLine and any following label
                                                // work in plain panel coordinates again. Without it,
                                                // the translation and rotation would pile up from
                                                // one label to the next.
                                                g.ResetTransform();		// 行列を初期化
                                            }
                                            // The Kt label reads the edge's own GetKt value rather
                                            // than a table entry and is drawn in white. It passes
                                            // −3 where the Hansya label passes 19 as p_contdrw's
                                            // sixth argument, so its computed anchor dx, dy
                                            // differs from that label's.
                                            if (Ene_Inf.Dsp_Touka && CalArea[j].GetLBnd(i, kk, k).GetKt() > 0.001)
                                            {//------透光率
                                                //FORMATへ出力
                                                if (t1.x > t2.x)
                                                {
                                                    BP = t1;
                                                    t1 = t2;
                                                    t2 = BP;
                                                }

                                                // Two decimals as for the Hansya label, so a GetKt
                                                // of 0.5 prints as "0.50".
                                                strText = string.Format("{0:0.00}", CalArea[j].GetLBnd(i, kk, k).GetKt());

                                                // 描画する文字列のサイズを調べる
                                                objsize = g.MeasureString(strText, fnt, lngtht, StringFormat.GenericTypographic);

                                                //文字コントロール位置と速度を求める
                                                GlobalObjects.p_contdrw((t1.x) - cntx, (t1.y) - cnty, (t2.x) - cntx, (t2.y) - cnty, objsize.Width, -3, out dx, out dy, out txtAng);
                                                // 回転中心を原点に移動する
                                                g.TranslateTransform((float)dx, (float)dy);

                                                // 表示座標を回転
                                                g.RotateTransform(-(float)txtAng);
                                                // 「-ang」にしているのは、ここでは Y 軸の正の方向が下に成っているため
                                                // 線を回転しているうちに文字が反転するのを防ぐのが目的。

                                                //文字を描画
                                                g.DrawString(strText, fnt, Brushes.White, 0, 0, StringFormat.GenericTypographic);
                                                g.ResetTransform();		// 行列を初期化
                                            }
                                            // The GetLandAng label is gated by Dsp_LAng together
                                            // with the same Hansya test as the first label. An
                                            // edge whose Hansya entry is 0.001 or less therefore
                                            // shows no angle, even when Dsp_LAng is on.
                                            if (Ene_Inf.Dsp_LAng && ((MainFrm)MdiParent).Tik_Inf.Hansya[CalArea[j].GetLBnd(i, kk, k).GetHtbl()] > 0.001)
                                            {
                                                if (t1.x > t2.x)
                                                {
                                                    BP = t1;
                                                    t1 = t2;
                                                    t2 = BP;
                                                }
                                                // The "0" format rounds to a whole number, so 44.6
                                                // is shown as "45".
                                                strText = string.Format("{0:0}", CalArea[j].GetLBnd(i, kk, k).GetLandAng());

                                                // 描画する文字列のサイズを調べる
                                                objsize = g.MeasureString(strText, fnt, lngtht, StringFormat.GenericTypographic);

                                                //文字コントロール位置と速度を求める
                                                GlobalObjects.p_contdrw((t1.x) - cntx, (t1.y) - cnty, (t2.x) - cntx, (t2.y) - cnty, objsize.Width, -3, out dx, out dy, out txtAng);
                                                // 回転中心を原点に移動する
                                                g.TranslateTransform((float)dx, (float)dy);//回転中心を原点に移動する

                                                // 表示座標を回転
                                                g.RotateTransform(-(float)txtAng);
                                                // 「-ang」にしているのは、ここでは Y 軸の正の方向が下に成っているため
                                                // 線を回転しているうちに文字が反転するのを防ぐのが目的。

                                                //文字を描画
                                                g.DrawString(strText, fnt, Brushes.Orange, 0, 0, StringFormat.GenericTypographic);
                                                g.ResetTransform();		// 行列を初期化
                                            }
                                        };
                                    };
                                };
                            };
                        };
                    };
                };
            };
            // Released only once, after every area and edge has been handled.
            fnt.Dispose();
        }
        //新規***********現地方式************************************

        void Draw_Slope_p(Graphics g /*DrawingImage*/, int cntx, int cnty)
        {
            // Draw_Slope_p marks the single point from Slope.GetLH_XY with a magenta square. It
            // converts the point with Gamen.disp_xy instead of the grid transform used elsewhere.
            int md;
            int px, py;
            CPointD WP;

            CalMAngle(out md);
            // Drawing requires CalMAngle to report 0 and HSlp to be at least 0.001; any other md
            // value, or a smaller HSlp, leaves the surface untouched.
            if (md != 0 || Ene_Inf.HSlp < 0.001)
            {// 北指定でない場合は描かない
                return;
            }

            WP = Slope.GetLH_XY();
            // The marker for an unset point needs both coordinates above 99999999; a point with
            // only one large coordinate still goes on to be converted.
            if (WP.x > 99999999 && WP.y > 99999999) return;// 指定されていない

            Gamen.disp_xy(WP.x, WP.y, out px, out py);
            // This is a strict point test with inclusive bounds, so px equal to cntx +
            // picpanel.Width still draws.
            if (px < cntx || px > cntx + picpanel.Width) return;
            if (py < cnty || py > cnty + picpanel.Height) return;

            // An offset of −4 with a size of 8 centres the square on the point, covering px − 4
            // through px + 3.
            g.FillRectangle(Brushes.Magenta, px - cntx - 4, py - cnty - 4, 8, 8);
        }
        //新規****************************.

        void Draw_Slope_area(Graphics g /*DrawingImage*/, int cntx, int cnty)
        {
            // Draw_Slope_area strokes the Slope points as an open magenta polyline from point 0 to
            // the last point; no segment joins the last point back to the first.
            int md;
            int pox1, poy1, pox2, poy2, i;
            CPointD WP;
            CalMAngle(out md);
            if (md != 0 || Ene_Inf.HSlp < 0.001) return;
            // With fewer than four points nothing is drawn.
            if (Slope.GetCount() < 4) return;
            WP = Slope.GetPoint(0);
            // pox1/poy1 hold the previous converted vertex, so each vertex is converted once.
            // Every branch, skipped or drawn, advances them, so the next segment always starts at
            // the correct vertex.
            Gamen.disp_xy(WP.x, WP.y, out pox1, out poy1);
            for (i = 1; i < Slope.GetCount(); i++)
            {
                WP = Slope.GetPoint(i);
                Gamen.disp_xy(WP.x, WP.y, out pox2, out poy2);

                // A segment is skipped only when both ends lie beyond the same side of the window.
                // A segment whose ends lie past two different sides, such as one cutting across a
                // corner, is still drawn.
                if (pox1 < cntx && pox2 < cntx)
                {
                    pox1 = pox2; poy1 = poy2;
                    continue;
                }
                if (poy1 < cnty && poy2 < cnty)
                {
                    pox1 = pox2; poy1 = poy2;
                    continue;
                }
                if (pox1 > cntx + picpanel.Width && pox2 > cntx + picpanel.Width)
                {
                    pox1 = pox2; poy1 = poy2;
                    continue;
                }
                if (poy1 > cnty + picpanel.Height && poy2 > cnty + picpanel.Height)
                {
                    pox1 = pox2; poy1 = poy2;
                    continue;
                }

                // Pens.Magenta is a shared stock pen, so it is used directly and not disposed.
                g.DrawLine(Pens.Magenta /*DrawingImage*/, pox1 - cntx, poy1 - cnty, pox2 - cntx, poy2 - cnty);
                pox1 = pox2; poy1 = poy2;
            }
        }

        void Draw_Slope_work(Graphics g /*DrawingImage*/, int cntx, int cnty)
        {
            // Draw_Slope_work draws the polyline in m_pPolyLine, a trailing segment from its last
            // vertex to (DeP_X, DeP_Y) and, with enough vertices, a closing segment back to the
            // head. It uses Win32 GDI in XOR mode on the Graphics' device context, so drawing the
            // same lines a second time restores the pixels beneath.
            int md, i;
            int px1, py1, px2, py2;
            int px3, py3;
            short sw1;

            IntPtr hdc;                       // ハンドル
            int oldROP2, ncolor;
            IntPtr oldpen;
            // 部品
            IntPtr pen;

            CalMAngle(out md);
            if (md != 0 || Ene_Inf.HSlp < 0.001) return;
            if (m_pPolyLine.GetCount() <= 0) return;

            // While the device context is held, the Graphics must not be used for GDI+ drawing.
            // Every drawing call until ReleaseHdc at the end goes through GDI on hdc, and no
            // return occurs in between.
            hdc = g.GetHdc();
            // SetROP2 returns the previous mix mode; it is kept in oldROP2 and put back before the
            // context is released.
            oldROP2 = GDI.SetROP2(hdc, drawingMode.R2_XORPEN);

            ncolor = GDI.RGB(255, 255, 0);
            // A 1-pixel solid pen of RGB(255, 255, 0); under XOR the colour that actually appears
            // depends on the pixels underneath.
            pen = GDI.CreatePen(PenStyles.PS_SOLID, 1, ncolor);
            // The previously selected pen is kept so it can be reselected before DeleteObject,
            // because a GDI object must not be deleted while it is selected into a context.
            oldpen = GDI.SelectObject(hdc, pen);

            // The head vertex is converted once and copied into px3/py3, so the closing segment
            // can return to it after px1/py1 have moved along the vertices.
            Gamen.disp_xy(m_pPolyLine.HeadPoint().x, m_pPolyLine.HeadPoint().y, out px1, out py1);
            px3 = px1;
            py3 = py1;
            // With a single vertex the loop body never runs, and px1/py1 stay at the head.
            for (i = 1; i < m_pPolyLine.GetCount(); i++)
            {
                Gamen.disp_xy(m_pPolyLine.OptPoint(i).x, m_pPolyLine.OptPoint(i).y, out px2, out py2);
                // These four skips use the same rule as Draw_Slope_area: a segment is dropped only
                // when both ends are past one side, and px1/py1 advance either way.
                if (px1 < cntx && px2 < cntx)
                {
                    px1 = px2;
                    py1 = py2;
                    continue;
                }
                if (py1 < cnty && py2 < cnty)
                {
                    px1 = px2;
                    py1 = py2;
                    continue;
                }
                if (px1 > cntx + picpanel.Width && px2 > cntx + picpanel.Width)
                {
                    px1 = px2;
                    py1 = py2;
                    continue;
                }
                if (py1 > cnty + picpanel.Height && py2 > cnty + picpanel.Height)
                {
                    px1 = px2;
                    py1 = py2;
                    continue;
                }

                // MoveToEx receives 0 for its output point, so the previous current position is
                // not returned.
                GDI.MoveToEx(hdc, px1 - cntx, py1 - cnty, 0);
                GDI.LineTo(hdc, px2 - cntx, py2 - cnty);
                px1 = px2;
                py1 = py2;
            }

            sw1 = 0;
            // After the loop px1/py1 hold the last vertex, and px2/py2 are reused for (DeP_X,
            // DeP_Y). The trailing segment is drawn when either of its ends lies inside the
            // window, with inclusive bounds on every side.
            Gamen.disp_xy(DeP_X, DeP_Y, out px2, out py2);
            if ((px1 >= cntx && px1 <= cntx + picpanel.Width && py1 >= cnty && py1 <= cnty + picpanel.Height) ||
                 (px2 >= cntx && px2 <= cntx + picpanel.Width && py2 >= cnty && py2 <= cnty + picpanel.Height))
            {
                GDI.MoveToEx(hdc, px1 - cntx, py1 - cnty, 0);
                GDI.LineTo(hdc, px2 - cntx, py2 - cnty);
            }
            // With exactly three vertices, sw1 suppresses the closing segment when the trailing
            // point falls on the last vertex's pixel. For example, a last vertex at (120, 80) and
            // DeP at the same pixel give no closing line. With more than three vertices the
            // closing segment is drawn regardless, and with fewer than three it never is.
            if (m_pPolyLine.GetCount() == 3 && px1 == px2 && py1 == py2)
            {
                sw1 = 1;
            }
            if (m_pPolyLine.GetCount() > 3 || (m_pPolyLine.GetCount() == 3 && sw1 == 0))
            {
                if ((px2 >= cntx && px2 <= cntx + picpanel.Width && py2 >= cnty && py2 <= cnty + picpanel.Height) ||
                     (px3 >= cntx && px3 <= cntx + picpanel.Width && py3 >= cnty && py3 <= cnty + picpanel.Height))
                {
                    GDI.MoveToEx(hdc, px2 - cntx, py2 - cnty, 0);
                    GDI.LineTo(hdc, px3 - cntx, py3 - cnty);
                }
            }

            // The order matters: reselect the old pen, delete the created pen, restore the mix
            // mode, then release the context.
            GDI.SelectObject(hdc, oldpen);
            GDI.DeleteObject(pen);

            // Enum.ToObject turns the integer from SetROP2 back into the drawingMode value that
            // the call expects.
            GDI.SetROP2(hdc, (drawingMode)Enum.ToObject(typeof(drawingMode), oldROP2));
            g.ReleaseHdc(hdc);
        }

        //新規*********** 現地方式 ************************************
        //更新***************************************

        void draw_HSlp(Graphics grp /*DrawingImage*/, int cntx, int cnty)
        {
            // draw_HSlp fills, in plum, the cells of a single grid row of the last calculation
            // area whose height lies below HSlp, one rectangle per cell. It indexes CalArea and
            // DigitalMap at CalACnt − 1, so CalACnt must be at least 1.
            int md;

            CalMAngle(out md);
            // Same gating as the slope routines, and in addition CalSw must be nonzero.
            if (md != 0 || Ene_Inf.HSlp < 0.001 || Ene_Inf.CalSw == 0) return;
            int i, j, k, ss, gg;
            CPointD WP3, WP4;
            Point[] pt = new Point[5];
            Point t1 = new Point(), t2 = new Point(), t3 = new Point(), t4 = new Point();
            double ang;
            CPointD LP0;
            double BS;

            int m, n;
            ang = Gamen.GetAngle();
            LP0 = CalArea[CalACnt - 1].GetPoint();
            BS = CalArea[CalACnt - 1].GetMeshPitch();
            m = DigitalMap[CalACnt - 1].GetmxCount();/* xメッシュ個数 */
            n = DigitalMap[CalACnt - 1].GetmyCount();/* yメッシュ個数 */

            ss = 0;
            WP3 = new CPointD(0, 0);
            // Only row n − 1 is scanned; i walks across its m cells.
            j = n - 1;
            for (i = 0; i < m; i++)
            {
                // A negative GetLSw2 result skips the cell; otherwise the result indexes GetValue
                // to fetch the cell's height.
                k = DigitalMap[CalACnt - 1].GetLSw2(j, i);
                // A cell is drawn only when its height is more than 0.001 below HSlp. With HSlp
                // 10, a height of 9.9995 gives 10.0005 > 10 and is skipped, while 9.998 gives
                // 9.999 and is drawn.
                gg = 0;
                if (k < 0) gg = -1;//飛地などは描かない
                else if (DigitalMap[CalACnt - 1].GetValue(k).GetH() + 0.001 > Ene_Inf.HSlp)
                {
                    gg = -1;
                }
                if (gg == -1)
                {
                    // A skipped cell resets ss, so the next drawable cell starts a new run and
                    // recomputes its starting corner.
                    ss = 0;
                    continue;
                }

                // At the start of a run WP3 takes the cell's (i − 0.5, j − 0.5) corner. Within a
                // run only WP3.x is carried over from the previous cell's far corner, so WP3.y
                // stays that of the run's first cell.
                if (ss == 0)
                {
                    WP3.y = (j - 0.5) * BS;
                    WP3.x = (i - 0.5) * BS;
                    GlobalObjects.dcal_cvt(WP3.x, WP3.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                        LP0.x, LP0.y, out WP3.x, out WP3.y);
                    Gamen.Cnv_K_to_G(ref WP3.x, ref WP3.y);
                }
                // WP4 is the opposite (i + 0.5, j + 0.5) corner and is recomputed for every cell.
                WP4.y = (j + 0.5) * BS;
                WP4.x = (i + 0.5) * BS;
                GlobalObjects.dcal_cvt(WP4.x, WP4.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                    LP0.x, LP0.y, out WP4.x, out WP4.y);
                Gamen.Cnv_K_to_G(ref WP4.x, ref WP4.y);

                ss = 1;

                // A cell entirely left of the window is skipped but still carries WP3.x forward. A
                // cell entirely above, right of or below the window ends the scan, and the rest of
                // the row is not examined.
                if ((int)WP3.x < cntx && (int)WP4.x < cntx)
                {
                    WP3.x = WP4.x;
                    continue;
                }
                if ((int)WP3.y < cnty && (int)WP4.y < cnty)
                {
                    break;
                }
                if ((int)WP3.x > cntx + picpanel.Width && (int)WP4.x > cntx + picpanel.Width)
                {
                    break;
                }
                if ((int)WP3.y > cnty + picpanel.Height && (int)WP4.y > cnty + picpanel.Height)
                {
                    break;
                }


                // The quadrilateral is spanned by the two transformed corners, so it is
                // axis-aligned in panel pixels; pt[4] repeats t1 to close the ring.
                t1.X = (int)WP3.x - cntx;
                t1.Y = (int)WP3.y - cnty;
                t2.X = (int)WP3.x - cntx;
                t2.Y = (int)WP4.y - cnty;
                t3.X = (int)WP4.x - cntx;
                t3.Y = (int)WP4.y - cnty;
                t4.X = (int)WP4.x - cntx;
                t4.Y = (int)WP3.y - cnty;

                pt[0] = t1;
                pt[1] = t2;
                pt[2] = t3;
                pt[3] = t4;
                pt[4] = t1;
                grp.FillPolygon(Brushes.Plum, pt);
                WP3.x = WP4.x;
            }
            pt = null;

        }

        void draw_ntouka(Graphics grp /*DrawingImage*/, int cntx, int cnty)
        {
            // draw_ntouka fills, in sienna, cells whose GetLSw2 is −2 or less along one edge row
            // or edge column of the last calculation area. The CalMAngle result picks which edge.
            int ss, i, j;
            int mx, my, Sh = 0;
            CPointD WP3, WP4;
            Point[] pt = new Point[5];
            Point t1 = new Point(), t2 = new Point(), t3 = new Point(), t4 = new Point();
            double ang;
            CPointD LP0;
            double BS;

            if (Ene_Inf.CalSw == 0)
                return;

            ang = Gamen.GetAngle();
            LP0 = CalArea[CalACnt - 1].GetPoint();
            BS = CalArea[CalACnt - 1].GetMeshPitch();
            mx = DigitalMap[CalACnt - 1].GetmxCount();/* xメッシュ個数 */
            my = DigitalMap[CalACnt - 1].GetmyCount();/* yメッシュ個数 */

            // Sh 0 scans row my − 1 and Sh 2 scans row 0, walking across the columns. Sh 1 scans
            // column 0, and any other value scans column mx − 1, walking along the rows.
            CalMAngle(out Sh);
            if (Sh == 0 || Sh == 2)
            {

                ss = 0;
                WP3 = new CPointD(0, 0);
                if (Sh == 0)
                    i = my - 1;
                else
                    i = 0;
                for (j = 0; j < mx; j++)
                {
                    // Cells with a value of −1 or above end the current run by resetting ss.
                    if (DigitalMap[CalACnt - 1].GetLSw2(i, j) <= -2)
                    {							//左下から探す
                        if (ss == 0)
                        {
                            WP3.y = (i - 0.5) * BS;
                            WP3.x = (j - 0.5) * BS;
                            GlobalObjects.dcal_cvt(WP3.x, WP3.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                LP0.x, LP0.y, out WP3.x, out WP3.y);
                            Gamen.Cnv_K_to_G(ref WP3.x, ref WP3.y);
                        }
                        WP4.y = (i + 0.5) * BS;
                        WP4.x = (j + 0.5) * BS;
                        GlobalObjects.dcal_cvt(WP4.x, WP4.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                            LP0.x, LP0.y, out WP4.x, out WP4.y);
                        Gamen.Cnv_K_to_G(ref WP4.x, ref WP4.y);

                        ss = 1;

                        // In row mode a cell left of the window is skipped while WP3.x is carried
                        // forward; leaving above, right or below ends the scan.
                        if ((int)WP3.x < cntx && (int)WP4.x < cntx) { WP3.x = WP4.x; continue; }
                        if ((int)WP3.y < cnty && (int)WP4.y < cnty) { break; }
                        if ((int)WP3.x > cntx + picpanel.Width && (int)WP4.x > cntx + picpanel.Width) { break; }
                        if ((int)WP3.y > cnty + picpanel.Height && (int)WP4.y > cnty + picpanel.Height) { break; }

                        t1.X = (int)WP3.x - cntx;
                        t1.Y = (int)WP3.y - cnty;
                        t2.X = (int)WP3.x - cntx;
                        t2.Y = (int)WP4.y - cnty;
                        t3.X = (int)WP4.x - cntx;
                        t3.Y = (int)WP4.y - cnty;
                        t4.X = (int)WP4.x - cntx;
                        t4.Y = (int)WP3.y - cnty;

                        pt[0] = t1;
                        pt[1] = t2;
                        pt[2] = t3;
                        pt[3] = t4;
                        pt[4] = t1;
                        grp.FillPolygon(Brushes.Sienna, pt);
                        WP3.x = WP4.x;
                    }
                    else
                        ss = 0;
                }
            }
            else
            {

                ss = 0;
                WP3 = new CPointD(0, 0);
                if (Sh == 1)
                    j = 0;
                else
                    j = mx - 1;
                for (i = 0; i < my; i++)
                {
                    if (DigitalMap[CalACnt - 1].GetLSw2(i, j) <= -2)
                    {                            //左下から探す
                        if (ss == 0)
                        {
                            WP3.y = (i - 0.5) * BS;
                            WP3.x = (j - 0.5) * BS;
                            GlobalObjects.dcal_cvt(WP3.x, WP3.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                LP0.x, LP0.y, out WP3.x, out WP3.y);
                            Gamen.Cnv_K_to_G(ref WP3.x, ref WP3.y);
                        }
                        WP4.y = (i + 0.5) * BS;
                        WP4.x = (j + 0.5) * BS;
                        GlobalObjects.dcal_cvt(WP4.x, WP4.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                            LP0.x, LP0.y, out WP4.x, out WP4.y);
                        Gamen.Cnv_K_to_G(ref WP4.x, ref WP4.y);

                        ss = 1;

                        // In column mode the roles change: a cell below the window is skipped
                        // while WP3.y is carried forward, and leaving left, above or right ends
                        // the scan.
                        if ((int)WP3.x < cntx && (int)WP4.x < cntx) { break; }
                        if ((int)WP3.y < cnty && (int)WP4.y < cnty) { break; }
                        if ((int)WP3.x > cntx + picpanel.Width && (int)WP4.x > cntx + picpanel.Width) { break; }
                        if ((int)WP3.y > cnty + picpanel.Height && (int)WP4.y > cnty + picpanel.Height) { WP3.y = WP4.y; continue; }

                        t1.X = (int)WP3.x - cntx;
                        t1.Y = (int)WP3.y - cnty;
                        t2.X = (int)WP3.x - cntx;
                        t2.Y = (int)WP4.y - cnty;
                        t3.X = (int)WP4.x - cntx;
                        t3.Y = (int)WP4.y - cnty;
                        t4.X = (int)WP4.x - cntx;
                        t4.Y = (int)WP3.y - cnty;

                        pt[0] = t1;
                        pt[1] = t2;
                        pt[2] = t3;
                        pt[3] = t4;
                        pt[4] = t1;
                        grp.FillPolygon(Brushes.Sienna, pt);
                        // WP3.y is carried here instead of WP3.x because this run advances along
                        // the rows.
                        WP3.y = WP4.y;
                    }
                    else
                        ss = 0;
                }
            }
            pt = null;

        }

        /// <summary>
        /// draw_land fills cells whose GetLSw2 is negative, with a black brush when cl is 0 and tan
        /// otherwise. When m_bCross is set, every such cell of every area is filled. Otherwise only
        /// half-cell strips along the four grid borders are filled, followed by the BlkXY polygons,
        /// each set after the first clipped to its area's rectangle.
        /// </summary>
        void draw_land(Graphics grp /*DrawingImage*/, int cntx, int cnty, int cl)
        {
            if (Ene_Inf.CalSw == 0)
                return;
            SolidBrush st;
            if (cl == 0)
                st = new SolidBrush(Color.Black);
            else
                st = new SolidBrush(Color.Tan);
            int i, j, k, kk;
            double ang;
            CPointD LP0;
            double BS;
            int m, n;

            ang = Gamen.GetAngle();
            if (Ene_Inf.m_bCross)
            {
                for (k = 0; k < CalACnt; k++)
                {
                    LP0 = CalArea[k].GetPoint();
                    BS = CalArea[k].GetMeshPitch();
                    m = DigitalMap[k].GetmxCount();/* xメッシュ個数 */
                    n = DigitalMap[k].GetmyCount();/* yメッシュ個数 */
                    for (i = 0; i < n; i++)
                    {
                        int ss;
                        CPointD WP3, WP4;

                        ss = 0; WP3 = new CPointD(0, 0);
                        // Runs work as in draw_HSlp: ss resets on non-negative cells, WP3 is
                        // computed at a run's first cell and then carries the previous cell's far
                        // x edge.
                        for (kk = 0; kk < m; kk++)
                        {
                            if ((DigitalMap[k].GetLSw2(i, kk)) >= 0)
                            {
                                ss = 0;
                                continue;
                            }
                            if (ss == 0)
                            {
                                WP3.y = (i - 0.5) * BS;
                                WP3.x = (kk - 0.5) * BS;
                                GlobalObjects.dcal_cvt(WP3.x, WP3.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                    LP0.x, LP0.y, out WP3.x, out WP3.y);
                                Gamen.Cnv_K_to_G(ref WP3.x, ref WP3.y);
                            }
                            WP4.y = (i + 0.5) * BS;
                            WP4.x = (kk + 0.5) * BS;
                            GlobalObjects.dcal_cvt(WP4.x, WP4.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                LP0.x, LP0.y, out WP4.x, out WP4.y);
                            Gamen.Cnv_K_to_G(ref WP4.x, ref WP4.y);
                            ss = 1;
                            if ((int)WP3.x < cntx && (int)WP4.x < cntx)
                            {
                                WP3.x = WP4.x;
                                continue;
                            }
                            if ((int)WP3.y < cnty && (int)WP4.y < cnty)
                            {
                                break;
                            }
                            if ((int)WP3.x > cntx + picpanel.Width && (int)WP4.x > cntx + picpanel.Width)
                            {
                                break;
                            }
                            if ((int)WP3.y > cnty + picpanel.Height && (int)WP4.y > cnty + picpanel.Height)
                            {
                                break;
                            }
                            // The rectangle's top comes from WP4.y and its height is WP3.y −
                            // WP4.y, so it spans the cell only when WP3's panel y is larger than
                            // WP4's.
                            grp.FillRectangle(st, (int)WP3.x - cntx, (int)WP4.y - cnty, (int)(WP4.x - WP3.x), (int)(WP3.y - WP4.y));
                            WP3.x = WP4.x;
                        }
                    }
                }
            }
            else
            {
                int sw;
                CPointD wp5, wp6;
                Point t1 = new Point(), t2 = new Point(), t3 = new Point(), t4 = new Point();
                int c, d, e, f, last;
                Point[] pt = new Point[5];
                CPointD[] clwp = new CPointD[2];

                for (k = 0; k < CalACnt; k++)
                {
                    LP0 = CalArea[k].GetPoint();
                    BS = CalArea[k].GetMeshPitch();
                    m = DigitalMap[k].GetmxCount();/* xメッシュ個数 */
                    n = DigitalMap[k].GetmyCount();/* yメッシュ個数 */
                    // Pass c selects one border. c 0 is row 0 across all columns, c 1 is row n −
                    // 1, c 2 is column 0 down all rows, and c 3 is column m − 1. d..e is the row
                    // range and f..last the column range.
                    for (c = 0; c < 4; c++)
                    {
                        if (c == 0)
                        {
                            d = 0; e = 1; f = 0; last = m;
                        }
                        else if (c == 1)
                        {
                            d = n - 1; e = n; f = 0; last = m;
                        }
                        else if (c == 2)
                        {
                            d = 0; e = n; f = 0; last = 1;
                        }
                        else
                        {
                            d = 0; e = n; f = m - 1; last = m;
                        }
                        // Each strip covers only the half of its border cells beyond the line
                        // through the border nodes. Row 0 spans y from (i − 0.5)·BS to i·BS and
                        // row n − 1 from i·BS to (i + 0.5)·BS. Column 0 spans x from (kk − 0.5)·BS
                        // to kk·BS and column m − 1 from kk·BS to (kk + 0.5)·BS. With BS 10 and n
                        // 5, the row-4 strip runs from y 40 to 45.
                        for (i = d; i < e; i++)
                        {
                            sw = 0;
                            wp5 = new CPointD(0, 0);
                            for (kk = f; kk < last; kk++)
                            {
                                if ((DigitalMap[k].GetLSw2(i, kk)) >= 0) { sw = 0; continue; }
                                if (sw == 0)
                                {
                                    if (c == 1)
                                        wp5.y = (i) * BS;
                                    else
                                        wp5.y = (i - 0.5) * BS;
                                    if (c == 3)
                                        wp5.x = (kk) * BS;
                                    else
                                        wp5.x = (kk - 0.5) * BS;
                                    GlobalObjects.dcal_cvt(wp5.x, wp5.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                        LP0.x, LP0.y, out wp5.x, out wp5.y);
                                    Gamen.Cnv_K_to_G(ref wp5.x, ref wp5.y);
                                }
                                if (c == 0)
                                    wp6.y = (i) * BS;
                                else
                                    wp6.y = (i + 0.5) * BS;
                                if (c == 2)
                                    wp6.x = (kk) * BS;
                                else
                                    wp6.x = (kk + 0.5) * BS;
                                GlobalObjects.dcal_cvt(wp6.x, wp6.y, 0.0, 0.0, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                                    LP0.x, LP0.y, out wp6.x, out wp6.y);
                                Gamen.Cnv_K_to_G(ref wp6.x, ref wp6.y);

                                sw = 1;

                                // Same window rules as draw_HSlp: a cell to the left is skipped
                                // while wp5.x is carried forward, and any other side ends this
                                // row's part of the strip.
                                if ((int)wp5.x < cntx && (int)wp6.x < cntx) { wp5.x = wp6.x; continue; }
                                if ((int)wp5.y < cnty && (int)wp6.y < cnty) { break; }
                                if ((int)wp5.x > cntx + picpanel.Width && (int)wp6.x > cntx + picpanel.Width) { break; }
                                if ((int)wp5.y > cnty + picpanel.Height && (int)wp6.y > cnty + picpanel.Height) { break; }

                                t1.X = (int)wp5.x - cntx;
                                t1.Y = (int)wp5.y - cnty;
                                t2.X = (int)wp5.x - cntx;
                                t2.Y = (int)wp6.y - cnty;
                                t3.X = (int)wp6.x - cntx;
                                t3.Y = (int)wp6.y - cnty;
                                t4.X = (int)wp6.x - cntx;
                                t4.Y = (int)wp5.y - cnty;
                                pt[0] = t1;
                                pt[1] = t2;
                                pt[2] = t3;
                                pt[3] = t4;
                                pt[4] = t1;
                                grp.FillPolygon(st, pt);
                                wp5.x = wp6.x;
                            }
                        }
                    }
                }
                pt = null;
                // This pass runs CalACnt + 1 times, so BlkXY must hold that many sets. Set 0 is
                // drawn without clipping, and set k is clipped to the rectangle of area k − 1.
                for (k = 0; k < CalACnt + 1; k++)
                {
                    if (k > 0)
                    {
                        // clwp[0].x and clwp[1].y hold the area origin, while clwp[1].x and
                        // clwp[0].y hold the far node corner, which is the origin plus pitch ×
                        // (count − 1). An origin of (0, 0) with pitch 10 and counts 11 by 6 gives
                        // a far corner of (100, 50) before rotation.
                        clwp[0].x = CalArea[k - 1].GetPoint().x;
                        clwp[1].y = CalArea[k - 1].GetPoint().y;
                        clwp[1].x = CalArea[k - 1].GetPoint().x + CalArea[k - 1].GetMeshPitch() * (CalArea[k - 1].GetMeshCountX() - 1);
                        clwp[0].y = CalArea[k - 1].GetPoint().y + CalArea[k - 1].GetMeshPitch() * (CalArea[k - 1].GetMeshCountY() - 1);
                        // Only the far corner is transformed, with the origin passed both as the
                        // centre and as the offset. Both the origin and the far corner are then
                        // converted to panel pixels.
                        GlobalObjects.dcal_cvt(clwp[1].x, clwp[0].y, clwp[0].x, clwp[1].y, Math.Cos(-ang * Math.PI / 180), Math.Sin(-ang * Math.PI / 180), 1.0,
                                            clwp[0].x, clwp[1].y, out clwp[1].x, out clwp[0].y);
                        Gamen.Cnv_K_to_G(ref clwp[0].x, ref clwp[1].y);
                        Gamen.Cnv_K_to_G(ref clwp[1].x, ref clwp[0].y);
                        // The rectangle's left and top come from clwp[0] (origin x, far-corner y),
                        // and its width and height are the differences to clwp[1]. An area whose
                        // rectangle is not visible in the current clip is skipped.
                        Rectangle ArRC = new Rectangle((int)clwp[0].x - cntx, (int)clwp[0].y - cnty, (int)(clwp[1].x - clwp[0].x), (int)(clwp[1].y - clwp[0].y));

                        if (!(grp.IsVisible(ArRC)))
                        {
                            continue;
                        }
                        // SetClip replaces the current clip and ResetClip removes it after the
                        // area, so each area's polygons are clipped on their own. A skipped area
                        // never calls SetClip, so bypassing ResetClip with continue leaves nothing
                        // behind.
                        grp.SetClip(ArRC);
                    }
                    for (i = 0; i < BlkXY[k].GetCount(); i++)
                    {
                        int jmax;

                        jmax = BlkXY[k].GetptCnt(i);
                        // Polygons with three or fewer points are skipped.
                        if (jmax <= 3) continue;
                        CPointD[] WPT;
                        WPT = BlkXY[k].GetPoint(i);
                        // CPointD is a struct (its locals are assigned field by field without
                        // new), so copying into _WPT yields independent values. The in-place
                        // Cnv_K_to_G below then changes only the copies, and the stored points
                        // keep their coordinates.
                        CPointD[] _WPT = new CPointD[jmax];
                        for (j = 0; j < jmax; j++)
                            _WPT[j] = WPT[j];

                        Point[] POI1 = new Point[jmax];
                        for (j = 0; j < jmax; j++)
                        {
                            // Polygon points go through Cnv_K_to_G only, without the dcal_cvt
                            // rotation used for grid cells.
                            Gamen.Cnv_K_to_G(ref _WPT[j].x, ref _WPT[j].y);
                            POI1[j] = new Point((int)(_WPT[j].x - cntx), (int)(_WPT[j].y - cnty));
                        }
                        grp.FillPolygon(st, POI1);
                        POI1 = null;
                        _WPT = null;
                    }
                    if (k > 0) { grp.ResetClip(); }
                }
                clwp = null;
            }
            // The brush chosen from cl serves both branches and is released after both have
            // finished.
            st.Dispose();
        }

        /// <summary>
        /// draw_sam fills each SamXY polygon of four or more points in olive. It converts copies of
        /// the points just as draw_land does for BlkXY, and applies no clipping.
        /// </summary>
        void draw_sam(Graphics g /*DrawingImage*/, int cntx, int cnty)
        {
            int i, j;
            int jmax;
            if (Ene_Inf.CalSw == 0) return;
            for (i = 0; i < SamXY.GetCount(); i++)
            {
                jmax = SamXY.GetptCnt(i);
                if (jmax <= 3) continue;
                CPointD[] WPT;
                WPT = SamXY.GetPoint(i);
                CPointD[] _WPT = new CPointD[jmax];
                for (j = 0; j < jmax; j++)
                    _WPT[j] = WPT[j];

                Point[] POI1 = new Point[jmax];
                for (j = 0; j < jmax; j++)
                {
                    // Converts the copy in place, leaving the point array returned by
                    // SamXY.GetPoint unchanged.
                    Gamen.Cnv_K_to_G(ref _WPT[j].x, ref _WPT[j].y);
                    POI1[j] = new Point((int)_WPT[j].x - cntx, (int)_WPT[j].y - cnty);
                }
                g.FillPolygon(Brushes.Olive, POI1);
                POI1 = null;
                _WPT = null;
            }
        }
        //新規ここまで
    }
}
