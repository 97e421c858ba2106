/*
 * Draws the digital map's per-point overlays onto the picture panel: elevation, movement direction
 * and two base-surface values as colored dots with text labels, correction amounts as arrows,
 * flagged points as boxes, mesh start points, one representative point, invalid measurement
 * points, land-mesh outlines and mesh grid lines. Each routine walks the calculation areas up to
 * CalACnt, using CalArea[ii] and DigitalMap[ii] together by index. A mesh point is passed through
 * GlobalObjects.dcal_cvt with the cosine and sine of the negated drawing angle and the area
 * origin, then turned into pixels by Gamen.disp_xy or Gamen.Cnv_K_to_G. Points outside the window
 * that starts at (cntx, cnty) and has picpanel's size are skipped, and the rest are drawn shifted
 * by -cntx, -cnty. The routines only read Ene_Inf, Zmn_Inf[Ene_Inf.CurZmnNo] and Gamen, and each
 * one creates and disposes its own pens, brushes and fonts.
 */
#pragma warning disable CS0108

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Ene_Win
{
    public partial class EneFrm : Form
    {
        /// <summary>
        /// 標高値表示
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="cntx">画面左上</param>
        private void DrawHDgtal(Graphics g, int cntx, int cnty)
        {
            SolidBrush gsh;
            Font dfont;
            string DigStr;
            float fontsize;
            CPointD w1, oxy;
            CPointF oool;
            int dx, dy, i, ii;
            int foreColor;
            double disp_H;
            // Drawing rotation in degrees. Every dcal_cvt call below receives it negated and
            // converted to radians.
            double inter_deg = Gamen.GetAngle();

            // Label height in pixels is DigSize / 1000 * ZumenScale * screen scale. For example,
            // DigSize 2, ZumenScale 500 and scale 3 give 2 / 1000 * 500 * 3 = 3 px.
            fontsize = (float)(Zmn_Inf[Ene_Inf.CurZmnNo].DigSize / 1000.0 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale * Gamen.GetScale());
            // One font is shared by every label in this call and is disposed only after all areas
            // are drawn.
            dfont = new System.Drawing.Font("ＭＳ ゴシック", fontsize, GraphicsUnit.Pixel);

            for (ii = 0; ii < CalACnt; ii++)
            {
                // Area origin that is handed to dcal_cvt for every point of this area.
                oxy = CalArea[ii].GetPoint();
                for (i = 0; i < (DigitalMap[ii].GetmsCount()); i++)
                {
                    // A zero H_Flag hides the point completely. Unlike the other flag getters used
                    // in this file, it takes only the point index and not the current drawing
                    // number.
                    if (DigitalMap[ii].GetH_Flag(i) != 0)
                    {
                        //白抜きのとき
                        if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && DigitalMap[ii].GetValue(i).GetSaiSw() != 0)
                            foreColor = 2;
                        else    //通常
                            foreColor = 8;

                        // The elevation is read only for points that passed the flag check. A
                        // foreColor of 2 later selects IndianRed, and any other value selects
                        // Silver.
                        disp_H = DigitalMap[ii].GetValue(i).GetH();
                        oool = DigitalMap[ii].GetValue(i).GetPoint();
                        // The result w1 is the point in the coordinate system that Gamen.disp_xy
                        // expects.
                        GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w1.x, out w1.y);

                        // disp_xy returns integer pixel coordinates, so the clipping test below
                        // compares whole pixels.
                        Gamen.disp_xy(w1.x, w1.y, out dx, out dy);
                        // The bounds are inclusive, so a point exactly at cntx + picpanel.Width is
                        // still drawn, at the panel's right edge.
                        if (dx >= cntx && dx <= cntx + picpanel.Width)
                            if (dy >= cnty && dy <= cnty + picpanel.Height)
                            {
                                if (foreColor == 2)
                                    gsh = new SolidBrush(Color.IndianRed);
                                else
                                    gsh = new SolidBrush(Color.Silver);
                                // A 3x3 dot is drawn with its top-left corner at the point.
                                g.FillRectangle(gsh, dx - cntx, dy - cnty, 3, 3);

                                // Below one pixel, text would be unreadable. The dot stays, but
                                // the label is skipped, and the brush is disposed on both
                                // branches.
                                if (fontsize < 1.0)
                                    gsh.Dispose();
                                else
                                {
                                    // One decimal place, for example 12.345 becomes "12.3".
                                    DigStr = string.Format("{0:0.0}", disp_H);

                                    // The label is shifted left by (Length - 1.75) * fontsize / 2,
                                    // about half its width, and raised by one font height so it
                                    // sits above the dot. For "12.3" at 10 px the shift is (4 -
                                    // 1.75) * 10 / 2 = 11.25 px. GenericTypographic drops the
                                    // default padding so this arithmetic matches the glyphs.
                                    g.DrawString(DigStr, dfont, gsh, dx - cntx - (float)((DigStr.Length - 1.75) * fontsize / 2.0), dy - cnty - fontsize,
                                        StringFormat.GenericTypographic);

                                    gsh.Dispose();
                                }
                            }
                    }
                }
            }
            dfont.Dispose();
        }

        /// <summary>
        /// 移動方向値表示
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="cntx">画面正上</param>
        private void DrawDDgtal(Graphics g, int cntx, int cnty)
        {
            SolidBrush gsh;
            Font dfont;
            string DigStr;
            float fontsize;
            CPointD w1, oxy;
            CPointF oool;
            int dx, dy, i, ii;
            int foreColor;
            double disp_mDir;
            // FlagKDH chooses which value GetKDH returns. The H0 of the first map is used as the
            // base for every area.
            int MDspKDH = Ene_Inf.FlagKDH;
            double MDDtmH0 = DigitalMap[0].GetH0();
            double inter_deg = Gamen.GetAngle();       //図面回転角

            // Direction labels are sized from DgdSize instead of DigSize, so they can differ in
            // size from the elevation labels.
            fontsize = (float)(Zmn_Inf[Ene_Inf.CurZmnNo].DgdSize / 1000.0 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale * Gamen.GetScale());
            dfont = new System.Drawing.Font("ＭＳ ゴシック", fontsize, GraphicsUnit.Pixel);

            for (ii = 0; ii < CalACnt; ii++)
            {
                oxy = CalArea[ii].GetPoint();   //計算領域
                for (i = 0; i < (DigitalMap[ii].GetmsCount()); i++)
                {
                    // The direction is read before the flag check. It is converted only later, and
                    // only for points that are drawn with a label.
                    disp_mDir = DigitalMap[ii].GetValue(i).GetDirect();  //移動方向２値表示
                    // An N_Flag of 0 hides the point, 1 marks a normal point, and any other value
                    // marks a highlighted point drawn in yellow.
                    if (DigitalMap[ii].GetN_Flag(Ene_Inf.CurZmnNo, i) != 0)
                    {
                        //着色
                        if (DigitalMap[ii].GetN_Flag(Ene_Inf.CurZmnNo, i) != 1) //注目
                            foreColor = 6;
                        else    //通常
                        {     //2013.11
                            // This is the same red condition as the elevation labels use. Normal
                            // points that fail it are drawn in Lime.
                            if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && DigitalMap[ii].GetValue(i).GetSaiSw() != 0)     //バックホーがなし時
                                foreColor = 2;
                            else
                                foreColor = 4;
                        }

                        // While KDH_Dsp0 is 0, a point is hidden when ymarume(KDH, 2) is below
                        // 0.01. The check runs on the selected base-surface value, not on the
                        // direction, and negative values are hidden as well.
                        if (Ene_Inf.KDH_Dsp0 == 0 &&
                            GlobalObjects.ymarume(DigitalMap[ii].GetValue(i).GetKDH(MDspKDH, MDDtmH0), 2) < 0.01) //2013.11
                            continue;
                        // Points whose elevation is below KDH_DspH + 0.01 are hidden. For example,
                        // with KDH_DspH 0 an elevation of 0.005 is not shown.
                        if (DigitalMap[ii].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01) continue;
                        oool = DigitalMap[ii].GetValue(i).GetPoint();
                        //'１枚毎の原点から１枚系の座標を求める
                        GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w1.x, out w1.y);

                        Gamen.disp_xy(w1.x, w1.y, out dx, out dy);
                        if (dx >= cntx && dx <= cntx + picpanel.Width)
                            if (dy >= cnty && dy <= cnty + picpanel.Height)
                            {
                                // Code 6 selects Yellow, code 2 selects IndianRed, and code 4
                                // falls through to Lime.
                                if( foreColor == 6)
                                    gsh = new SolidBrush(Color.Yellow);
                                else if (foreColor == 2)
                                    gsh = new SolidBrush(Color.IndianRed);
                                else
                                    gsh = new SolidBrush(Color.Lime);
                                g.FillRectangle(gsh, dx - cntx, dy - cnty, 3, 3);
                                // For a readable label, the stored direction becomes 90 - dir -
                                // (JihokuDeg - drawing angle), with JihokuDeg read from the MDI
                                // parent cast to MainFrm. For example, dir 30, JihokuDeg 5 and
                                // angle 0 give 90 - 30 - 5 = 55.
                                if (fontsize < 1.0)
                                    gsh.Dispose();
                                else
                                {
                                    //デジタルマップ上の移動方向からモデル空間上の座標系と同じように移動方向を求める
                                    //2013.11  
                                    disp_mDir = 90.0 - disp_mDir -
                                        (((MainFrm)MdiParent).Tik_Inf.JihokuDeg - inter_deg);
                                    //2016.11 自動化　XY逆対応
                                    if ( Ene_Inf.MSw == 0 && Ene_Inf.m_BetaCalFlag ==1 || Ene_Inf.MSw == 2)
                                    {
                                        // The condition groups as (MSw == 0 && m_BetaCalFlag == 1)
                                        // || MSw == 2, because && binds tighter than ||. In those
                                        // cases the direction is mirrored, so 55 becomes -55,
                                        // which the loops below wrap to 305.
                                        disp_mDir = -disp_mDir;
                                    }
                                    while (disp_mDir < -0.000001) disp_mDir += 360.0;
                                    while (disp_mDir > 359.99999) disp_mDir -= 360.0;
                                    // After wrapping, the value lies roughly in [0, 360). The
                                    // format rounds to one decimal, for example "305.0".
                                    DigStr = string.Format("{0:0.0}", disp_mDir);

                                    // The label is centred and raised in the same way as the
                                    // elevation labels.
                                    g.DrawString(DigStr, dfont, gsh, dx - cntx - (float)((DigStr.Length - 1.75) * fontsize / 2.0), dy - cnty - fontsize,
                                        StringFormat.GenericTypographic);

                                    gsh.Dispose();
                                }
                            }
                    }
                }
            }
            dfont.Dispose();
        }

        /// <summary>
        /// 工事基準面値表示
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="cntx">画面左上</param>
        private void DrawKDgtal(Graphics g, int cntx, int cnty)
        {
            SolidBrush gsh;
            Font dfont;
            string DigStr;
            float fontsize;
            CPointD w1, oxy;
            CPointF oool;
            int dx, dy, i, ii;
            int foreColor;
            double disp_KDH;
            // Base elevation taken from the first map and shared by all areas.
            double MDDtmH0 = DigitalMap[0].GetH0();
            double inter_deg = Gamen.GetAngle();

            // Sized from DigSize, like the elevation labels.
            fontsize = (float)(Zmn_Inf[Ene_Inf.CurZmnNo].DigSize / 1000.0 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale * Gamen.GetScale());
            dfont = new System.Drawing.Font("ＭＳ ゴシック", fontsize, GraphicsUnit.Pixel);

            for (ii = 0; ii < CalACnt; ii++)
            {
                oxy = CalArea[ii].GetPoint();   //計算領域
                for (i = 0; i < (DigitalMap[ii].GetmsCount()); i++)
                {

                    // The selector is the fixed value 4 rather than Ene_Inf.FlagKDH, so this label
                    // does not follow the FlagKDH setting that the other routines use.
                    disp_KDH = DigitalMap[ii].GetValue(i).GetKDH(4, MDDtmH0);     //１７日箇所　2011.11
                    // K_Flag uses the same rule as N_Flag: 0 hides, 1 is normal, and other values
                    // are highlighted.
                    if (DigitalMap[ii].GetK_Flag(Ene_Inf.CurZmnNo, i) != 0)
                    {
                        //着色
                        if (DigitalMap[ii].GetK_Flag(Ene_Inf.CurZmnNo, i) != 1) //注目
                            foreColor = 6;
                        else    //通常
                        {     //2013.11
                            // Normal points that do not meet the red condition use code 9, which
                            // falls through to Orange below.
                            if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && DigitalMap[ii].GetValue(i).GetSaiSw() != 0)     //バックホーがなし時
                                foreColor = 2;
                            else
                                foreColor = 9;
                        }

                        // The zero-hiding rule is applied to the same value that is shown in the
                        // label.
                        if (Ene_Inf.KDH_Dsp0 == 0 && GlobalObjects.ymarume(disp_KDH,2) < 0.01) //2013.11
                            continue;
                        // The same elevation threshold as the direction labels hides low points.
                        if (DigitalMap[ii].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01) continue;

                        //求めた座標で正規化し、それを元に表示座標をもとめる
                        oool = DigitalMap[ii].GetValue(i).GetPoint();
                        //'１枚毎の原点から１枚系の座標を求める
                        GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w1.x, out w1.y);

                        Gamen.disp_xy(w1.x, w1.y, out dx, out dy);
                        if (dx >= cntx && dx <= cntx + picpanel.Width)
                            if (dy >= cnty && dy <= cnty + picpanel.Height)
                            {
                                // Code 6 selects Yellow, code 2 selects IndianRed, and anything
                                // else selects Orange.
                                if( foreColor == 6)
                                    gsh = new SolidBrush(Color.Yellow);
                                else if (foreColor == 2)
                                    gsh = new SolidBrush(Color.IndianRed);
                                else
                                    gsh = new SolidBrush(Color.Orange);
                                g.FillRectangle(gsh, dx - cntx, dy - cnty, 3, 3);
                                if (fontsize < 1.0)
                                    gsh.Dispose();
                                else
                                {
                                    // Two decimal places, for example "1.23".
                                    DigStr = string.Format("{0:0.00}", disp_KDH);

                                    // The offset uses 2.75 instead of 1.75 because of the extra
                                    // digit. For "1.23" at 10 px the shift is (4 - 2.75) * 10 / 2
                                    // = 6.25 px.
                                    g.DrawString(DigStr, dfont, gsh, dx - cntx - (float)((DigStr.Length - 2.75) * fontsize / 2.0), dy - cnty - fontsize,
                                        StringFormat.GenericTypographic);

                                    gsh.Dispose();
                                }
                            }
                    }
                }
            }
            dfont.Dispose();
        }

        /// <summary>
        /// 設計基準面の表示
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="cntx">画面左上</param>
        private void DrawDigital(Graphics g, int cntx, int cnty)
        {
            SolidBrush gsh;
            Font dfont;
            string DigStr;
            float fontsize;
            CPointD w1, oxy;
            CPointF oool;
            int dx, dy, i, ii;
            int foreColor;
            double disp_KDH;
            // Unlike DrawKDgtal, this routine follows the FlagKDH selection.
            int MDspKDH = Ene_Inf.FlagKDH;
            double MDDtmH0 = DigitalMap[0].GetH0();
            double inter_deg = Gamen.GetAngle();       //図面回転角

            fontsize = (float)(Zmn_Inf[Ene_Inf.CurZmnNo].DigSize / 1000.0 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale * Gamen.GetScale());
            dfont = new System.Drawing.Font("ＭＳ ゴシック", fontsize, GraphicsUnit.Pixel);

            for (ii = 0; ii < CalACnt; ii++)
            {
                oxy = CalArea[ii].GetPoint();   //計算領域
                for (i = 0; i < (DigitalMap[ii].GetmsCount()); i++)
                {
                    // The value is computed for every point before the flag check, and the result
                    // is also used for the zero-hiding test.
                    disp_KDH = DigitalMap[ii].GetValue(i).GetKDH(MDspKDH, MDDtmH0);
                    // D_Flag uses the same rule as the other per-drawing flags: 0 hides, 1 is
                    // normal, and other values are highlighted.
                    if (DigitalMap[ii].GetD_Flag(Ene_Inf.CurZmnNo, i) != 0)
                    {
                        //着色
                        if (DigitalMap[ii].GetD_Flag(Ene_Inf.CurZmnNo, i) != 1) //注目
                            foreColor = 6;
                        else    //通常
                        {     //2013.11
                            // Normal points that do not meet the red condition use code 5, which
                            // falls through to Aqua.
                            if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 1 && DigitalMap[ii].GetValue(i).GetSaiSw() != 0)     //バックホーがなし時
                                foreColor = 2;
                            else
                                foreColor = 5;
                        }

                        // This is the same zero-hiding rule as DrawKDgtal, applied to the
                        // FlagKDH-selected value.
                        if (Ene_Inf.KDH_Dsp0 == 0 &&
                            GlobalObjects.ymarume(disp_KDH,2) < 0.01) //2013.11
                            continue;
                        if (DigitalMap[ii].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01) continue;

                        //求めた座標で正規化し、それを元に表示座標をもとめる
                        oool = DigitalMap[ii].GetValue(i).GetPoint();
                        //'１枚毎の原点から１枚系の座標を求める
                        GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w1.x, out w1.y);

                        Gamen.disp_xy(w1.x, w1.y, out dx, out dy);
                        if (dx >= cntx && dx <= cntx + picpanel.Width)
                            if (dy >= cnty && dy <= cnty + picpanel.Height)
                            {
                                // Code 6 selects Yellow, code 2 selects IndianRed, and anything
                                // else selects Aqua.
                                if( foreColor == 6)
                                    gsh = new SolidBrush(Color.Yellow);
                                else if (foreColor == 2)
                                    gsh = new SolidBrush(Color.IndianRed);
                                else
                                    gsh = new SolidBrush(Color.Aqua);
                                g.FillRectangle(gsh, dx - cntx, dy - cnty, 3, 3);
                                if (fontsize < 1.0)
                                    gsh.Dispose();
                                else
                                {
                                    // Two decimal places, centred with the same 2.75 offset as
                                    // DrawKDgtal.
                                    DigStr = string.Format("{0:0.00}", disp_KDH);

                                    g.DrawString(DigStr, dfont, gsh, dx - cntx - (float)((DigStr.Length - 2.75) * fontsize / 2.0), dy - cnty - fontsize,
                                        StringFormat.GenericTypographic);

                                    gsh.Dispose();
                                }
                            }
                    }
                }
            }
            dfont.Dispose();
        }

        /// <summary>
        /// 施工基準面補正量の表示
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="cntx">画面左上</param>
        private void DrawVector(Graphics g, int cntx, int cnty)
        {
            Pen gsh;
            SolidBrush gbh;
            CPointD w1, oxy;
            CPointF oool;
            double dx, dy, dx2, gx, gy, hx, hy;
            int i, ii;
            int ColNum;
            double tv, tsiz;
            int MDspKDH = Ene_Inf.FlagKDH;
            double MDDtmH0 = DigitalMap[0].GetH0();
            // Value range for the arrows, chosen per FlagKDH selector. VecSize[0] and VecSize[1]
            // give the matching arrow length range.
            double V_Z1 = Zmn_Inf[Ene_Inf.CurZmnNo].V_Z1[MDspKDH];   //下限
            double V_Z2 = Zmn_Inf[Ene_Inf.CurZmnNo].V_Z2[MDspKDH];   //上限
            double VecSize1 = Zmn_Inf[Ene_Inf.CurZmnNo].VecSize[0];
            double VecSize2 = Zmn_Inf[Ene_Inf.CurZmnNo].VecSize[1];

            // The width is taken with Math.Abs, so either order of the bounds works. A near-zero
            // width returns before any drawing, which also keeps the interpolation below from
            // dividing by zero.
            double InterVal = V_Z2 - V_Z1;    //移動方向値表示領域
            double disp_KDH;
            double iscl = Gamen.GetScale();
            double inter_deg = Gamen.GetAngle();         //図面回転角

            if (Math.Abs(InterVal) < 0.0001)
                return;

            // The bounds are swapped so that V_Z1 <= V_Z2 for the range filter and the
            // interpolation.
            if (V_Z1 > V_Z2)
            {
                gx = V_Z1; V_Z1 = V_Z2; V_Z2 = gx;
            }

            // The sizes are swapped so that VecSize1 <= VecSize2, which makes longer arrows mean
            // larger values.
            if (VecSize1 > VecSize2)
            {
                gx = VecSize2; VecSize2 = VecSize1; VecSize1 = gx;
            }

            for (ii = 0; ii < CalACnt; ii++)
            {
                oxy = CalArea[ii].GetPoint();
                for (i = 0; i < (DigitalMap[ii].GetmsCount()); i++)
                {
                    //2009.01
                    if (DigitalMap[ii].GetV_Flag(Ene_Inf.CurZmnNo, i) == 0) continue;

                    // A V_Flag of 1 draws Magenta, and any other non-zero value draws Yellow.
                    if (DigitalMap[ii].GetV_Flag(Ene_Inf.CurZmnNo, i) == 1)
                        ColNum = 3;
                    else
                        ColNum = 6;

                    //求めた座標で正規化し、それを元に表示座標をもとめる
                    disp_KDH = DigitalMap[ii].GetValue(i).GetKDH(MDspKDH, MDDtmH0);

                    //施工基準面補正量(V)が施工基準面補正量(V)上限・下限の表示範囲内か。
                    if (disp_KDH < V_Z1 - 0.0000001) continue;
                    // Only values inside [V_Z1, V_Z2] are drawn, with a 1e-7 tolerance at both
                    // ends.
                    if (disp_KDH > V_Z2 + 0.0000001) continue;   //高精度な検知に変更

                    // This combines the zero-value rule and the elevation threshold that the label
                    // routines use.
                    if ((Ene_Inf.KDH_Dsp0 == 0 &&
                        GlobalObjects.ymarume(disp_KDH,2) < 0.01) ||    //2013.11
                        DigitalMap[ii].GetValue(i).GetH() < Ene_Inf.KDH_DspH + 0.01)
                        continue;

                    oool = DigitalMap[ii].GetValue(i).GetPoint();
                    //'１枚毎の原点から１枚系の座標を求める
                    GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                        oxy.x, oxy.y, out w1.x, out w1.y);
                    // Cnv_K_to_G keeps double-precision screen coordinates, so the clipping below
                    // and the arrow geometry work in doubles until the final int casts.
                    Gamen.Cnv_K_to_G(ref w1.x, ref w1.y);
                    if (w1.x < cntx || w1.x > cntx + picpanel.Width) continue;
                    if (w1.y < cnty || w1.y > cnty + picpanel.Height) continue;

                    // The direction is converted from degrees to radians for Sin and Cos.
                    tv = DigitalMap[ii].GetValue(i).GetDirect() * Math.PI / 180.0;
                    // The value is mapped linearly from the value range to the length range. For
                    // example, with range 0..1, sizes 2..10 and value 0.5, the result is 0.5 / 1 *
                    // 8 + 2 = 6.
                    tsiz = (disp_KDH - V_Z1) / (V_Z2 - V_Z1) * (VecSize2 - VecSize1) + VecSize1;

                    // Arrows whose interpolated length is below 0.5 are not drawn.
                    if (tsiz < 0.5) continue;   //２ｍｍ未満は表示しない

                    // The length is halved and scaled by ZumenScale / 1000, so tsiz is half the
                    // shaft length before the screen scale is applied. For example, 6 with
                    // ZumenScale 500 gives 1.5.
                    tsiz = tsiz * 0.5 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale / 1000.0; //直線長さ(mm)　２掛け

                    // Arrowhead size dy. When VecAHSize is 0 it is one third of tsiz, for example
                    // 1.5 gives 0.5. Otherwise it comes from the average size: (2 + 10) / 2 * 500
                    // / 1000 / 6 = 0.5.
                    if (Ene_Inf.VecAHSize == 0)    //矢印長さ空白
                        dy = tsiz / 3.0;
                    else
                        dy = (VecSize1 + VecSize2) * 0.5 * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale / 1000.0 / 6.0;

                    // A new pen and brush are made for every point and disposed at the end of the
                    // iteration.
                    if (ColNum == 3)
                    {
                        gsh = new Pen(Color.Magenta);
                        gbh = new SolidBrush(Color.Magenta);
                    }
                    else
                    {
                        gsh = new Pen(Color.Yellow);
                        gbh = new SolidBrush(Color.Yellow);
                    }


                    // VecPos places the shaft. With 0 it is centred on the point, tsiz each way.
                    // With 1 it starts at the point and runs 2 * tsiz. With any other value it
                    // ends at the point. (dx, gx) is offset along +sin and -cos of the direction,
                    // and (dx2, gy) is the opposite end, where the tip is drawn.
                    if (Ene_Inf.VecPos == 0)    //中央
                    {
                        dx = w1.x + tsiz * Math.Sin(tv) * iscl;
                        gx = w1.y - tsiz * Math.Cos(tv) * iscl;
                        dx2 = w1.x - tsiz * Math.Sin(tv) * iscl;
                        gy = w1.y + tsiz * Math.Cos(tv) * iscl;
                    }
                    else if (Ene_Inf.VecPos == 1)   //起点
                    {
                        dx = w1.x + tsiz * 2.0 * Math.Sin(tv) * iscl;
                        gx = w1.y - tsiz * 2.0 * Math.Cos(tv) * iscl;
                        dx2 = w1.x;
                        gy = w1.y;
                    }
                    else    //終点
                    {
                        dx = w1.x;
                        gx = w1.y;
                        dx2 = w1.x - tsiz * 2.0 * Math.Sin(tv) * iscl;
                        gy = w1.y + tsiz * 2.0 * Math.Cos(tv) * iscl;
                    }

                    //直線
                    g.DrawLine(gsh, (int)dx - cntx, (int)gx - cnty, (int)dx2 - cntx, (int)gy - cnty);

                    //矢印
                    hx = dx2 + (-dy * Math.Cos(tv) + 2.0 * dy * Math.Sin(tv)) * iscl; hy = gy - (2.0 * dy * Math.Cos(tv) + dy * Math.Sin(tv)) * iscl;
                    // First barb. It starts 2 * dy back along the shaft toward (dx, gx) and dy to
                    // one side, and ends at the tip (dx2, gy). For direction 0 its offset is (-dy,
                    // -2 * dy).
                    g.DrawLine(gsh, (int)hx - cntx, (int)hy - cnty, (int)dx2 - cntx, (int)gy - cnty);

                    // Second barb, mirrored across the shaft. For direction 0 its offset is (+dy,
                    // -2 * dy).
                    hx = dx2 + (dy * Math.Cos(tv) + 2.0 * dy * Math.Sin(tv)) * iscl; hy = gy - (2.0 * dy * Math.Cos(tv) - dy * Math.Sin(tv)) * iscl;
                    g.DrawLine(gsh, (int)hx - cntx, (int)hy - cnty, (int)dx2 - cntx, (int)gy - cnty);

                    //起点マーク
                    g.FillRectangle(gbh, (int)w1.x - cntx, (int)w1.y - cnty, 3, 3);

                    // Both GDI objects are released on every point that reaches drawing, and
                    // points skipped earlier create none.
                    gsh.Dispose();
                    gbh.Dispose();
                }
            }
        }

        //--- 施工基準面補正量の表示関連

        private void DrawSaiSw(Graphics g, int cntx, int cnty)
        {
            int i, ii;
            int gpitch;
            CPointF oool;       //格子原点
            CPointD w1, oxy;    //座標値
            int dx, dy;
            double inter_deg = Gamen.GetAngle();         //図面回転角
            // One pen is shared by all boxes and disposed after the loops.
            Pen gpen = new Pen(Color.IndianRed);

            for (ii = 0; ii < CalACnt; ii++)
            {
                // Mesh pitch in pixels for this area. Areas where it is under one pixel are
                // skipped, because their boxes would be empty.
                gpitch = (int)(CalArea[ii].GetMeshPitch() * Gamen.GetScale());
                if (gpitch < 1) continue;     //2010.4

                oxy = CalArea[ii].GetPoint();
                for (i = 0; i < DigitalMap[ii].GetmsCount(); i++)
                {
                    // Only points whose SaiSw is non-zero and whose B_Flag for the current drawing
                    // is non-zero get a box.
                    if (DigitalMap[ii].GetValue(i).GetSaiSw() == 0) continue;

                    if (DigitalMap[ii].GetB_Flag(Ene_Inf.CurZmnNo, i) == 0) continue;      //2009.01

                    oool = DigitalMap[ii].GetValue(i).GetPoint();
                    //'求めた座標で正規化し、それを元に表示座標をもとめる
                    //'１枚毎の原点から１枚系の座標を求める
                    GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                        oxy.x, oxy.y, out w1.x, out w1.y);

                    Gamen.disp_xy(w1.x, w1.y, out dx, out dy);
                    // This is written as offsets, but it is the same inclusive panel test that the
                    // label routines use.
                    if (dx - cntx < 0 || dx - cntx > picpanel.Width) continue;
                    if (dy - cnty < 0 || dy - cnty > picpanel.Height) continue;

                    // Each box is 8/10 of a cell, centred on the point, with integer division. For
                    // example, a pitch of 25 gives a 10 px offset and a 20 px side.
                    g.DrawRectangle(gpen, dx - cntx - gpitch * 4 / 10, dy - cnty - gpitch * 4 / 10,
                        gpitch * 8 / 10, gpitch * 8 / 10);
                }
            }
            // The pen is disposed once all areas are drawn.
            gpen.Dispose();

        }

        //--- メッシュ関連

        /// <summary>
        /// 標高杭(始点)表示
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="cntx">画面左上</param>
        private void DrawMeshA(Graphics g, int cntx, int cnty)
        {
            int i, ii;
            CPointF oool;       //格子原点
            CPointD w1, oxy;    //座標値
            int dx, dy;
            double inter_deg = Gamen.GetAngle();         //図面回転角
            // Only the first area's pitch decides visibility. Below 5 pixels per cell nothing is
            // drawn in any area.
            double gpitch = CalArea[0].GetMeshPitch();

            if ((int)(gpitch * Gamen.GetScale()) < 5) return;
            // The brush is created after the early return, so nothing needs disposing when the
            // routine exits early.
            SolidBrush gbh = new SolidBrush(Color.FromArgb(0, 120, 120));       //標高ありの色

            for (ii = 0; ii < CalACnt; ii++)
            {
                oxy = CalArea[ii].GetPoint();
                for (i = 0; i < DigitalMap[ii].GetmsCount(); i++)
                {
                    // Points with a negative PenNo are not drawn.
                    if (DigitalMap[ii].GetValue(i).GetPenNo() < 0) continue;
                    //求めた座標で正規化し、それを元に表示座標をもとめる
                    oool = DigitalMap[ii].GetValue(i).GetPoint();
                    //'１枚毎の原点から１枚系の座標を求める
                    GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                        oxy.x, oxy.y, out w1.x, out w1.y);

                    Gamen.disp_xy(w1.x, w1.y, out dx, out dy);
                    if (dx - cntx < 0 || dx - cntx > picpanel.Width) continue;
                    if (dy - cnty < 0 || dy - cnty > picpanel.Height) continue;

                    // A 2x2 mark is drawn, smaller than the 3x3 label dots.
                    g.FillRectangle(gbh, dx - cntx, dy - cnty, 2, 2);

                }
            }
            gbh.Dispose();
        }

        //標高杭(代表杭始終点)表示
        private void DrawMeshS(Graphics g, int cntx, int cnty)
        {
            int dx, dy, ii, i;
            CPointF oool;       //格子原点
            CPointD w1, oxy;    //座標値
            double inter_deg = Gamen.GetAngle();         //図面回転角

            // Dg_pstand[0] is an area index and Dg_pstand[1] is a point index. Either one out of
            // range, or a negative PenNo, draws nothing.
            ii = Dg_pstand[0];
            if (ii < 0 || ii >= CalACnt) return;
            i = Dg_pstand[1];
            if (i < 0 || i >= DigitalMap[ii].GetmsCount()) return;
            if (DigitalMap[ii].GetValue(i).GetPenNo() < 0) return;      //GetHDtに変換元がある

            oool = DigitalMap[ii].GetValue(i).GetPoint();
            oxy = CalArea[ii].GetPoint();

            //'求めた座標で正規化し、それを元に表示座標をもとめる
            //'１枚毎の原点から１枚系の座標を求める
            GlobalObjects.dcal_cvt(oool.x, oool.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                oxy.x, oxy.y, out w1.x, out w1.y);

            Gamen.disp_xy(w1.x, w1.y, out dx, out dy);
            if (dx - cntx < 0 || dx - cntx > picpanel.Width) return;
            if (dy - cnty < 0 || dy - cnty > picpanel.Height) return;

            // Brushes.Yellow is a shared system brush, so it is not disposed here.
            g.FillRectangle(Brushes.Yellow, dx - cntx, dy - cnty, 3, 3);
        }


        /// <summary>
        /// 測定無効点の表示
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="cntx">画面左上</param>
        private void Draw_BlkEr(Graphics g, int cntx, int cnty)
        {

            for (int i = 0; i < BlkEr.GetCount(); i++)
            {
                // BlkEr points go straight to disp_xy without dcal_cvt, so they are already in the
                // coordinate system disp_xy takes.
                CPointD oool = BlkEr.GetPoint(i);
                int dx, dy;
                Gamen.disp_xy(oool.x, oool.y, out dx, out dy);
                if (dx >= cntx && dx <= cntx + picpanel.Width)
                    if (dy >= cnty && dy <= cnty + picpanel.Height)
                    {
                        // Two concentric white squares are drawn, 12 px and 6 px wide, both
                        // centred on the point.
                        g.DrawRectangle(Pens.White, dx - cntx - 6, dy - cnty - 6, 12, 12);
                        g.DrawRectangle(Pens.White, dx - cntx - 3, dy - cnty - 3, 6, 6);
                    }
            }
        }

        //地積メッシュにかかるデジタルマップの外形を表示 2016.12
        private void DrawMLand(Graphics grp, int cntx, int cnty)
        {
            // Nothing is drawn while CalSw is 0.
            if (Ene_Inf.CalSw == 0) return;     //2017.5 メンテナンス

            int Int_com, Int_X, Int_Y;
            CPointD Pos_val, w1, w2;
            double MeshPitch;
            double inter_deg = Gamen.GetAngle();

            for (int KaList = 0; KaList < CalACnt; KaList++)
            {
                Pos_val = CalArea[KaList].GetPoint();
                MeshPitch = CalArea[KaList].GetMeshPitch();
                //地積メッシュなので元データを利用
                //2017.5 メンテナンス
                Int_X = DigitalMap[KaList].GetmxCount();
                // The grid size comes from the map's own counts, not from CalArea's mesh counts.
                Int_Y = DigitalMap[KaList].GetmyCount();
                // Each row is scanned for runs of cells whose LSw2 is negative. Int_com is 1 while
                // a run is open and resets to 0 when a non-negative cell ends the run.
                for (int Y_count = 0; Y_count < Int_Y; Y_count++)
                {
                    Int_com = 0;
                    w1 = new CPointD(0.0, 0.0);
                    for (int X_count = 0; X_count < Int_X; X_count++)
                    {
                        if (DigitalMap[KaList].GetLSw2(Y_count, X_count) >= 0)     //地積メッシュあり
                        {
                            Int_com = 0;
                        }
                        else
                        {
                            if (Int_com == 0)
                            {
                                // The run's starting corner is the cell centre minus half a pitch
                                // in both axes. It is converted only when a run opens, so its y
                                // value is reused for the whole run.
                                w1 = new CPointD((X_count - 0.5) * MeshPitch, (Y_count - 0.5) * MeshPitch);
                                GlobalObjects.dcal_cvt(w1.x, w1.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                                    Pos_val.x, Pos_val.y, out w1.x, out w1.y);
                                Gamen.Cnv_K_to_G(ref w1.x, ref w1.y);
                            }
                            // The opposite corner of the current cell is the centre plus half a
                            // pitch, converted the same way.
                            w2 = new CPointD((X_count + 0.5) * MeshPitch, (Y_count + 0.5) * MeshPitch);
                            GlobalObjects.dcal_cvt(w2.x, w2.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                                Pos_val.x, Pos_val.y, out w2.x, out w2.y);
                            Gamen.Cnv_K_to_G(ref w2.x, ref w2.y);
                            Int_com = 1;
                            //表示範囲を越えた場合の補正
                            if ((int)w1.x < cntx && (int)w2.x < cntx)
                            {
                                w1.x = w2.x;
                                continue;
                            }
                            else if ((int)w1.y < cnty && (int)w2.y < cnty)
                            {
                                break;
                            }
                            else if ((int)w1.x > cntx + picpanel.Width && (int)w2.x > cntx + picpanel.Width)
                            {
                                break;
                            }
                            else if ((int)w1.y > cnty + picpanel.Height && (int)w2.y > cnty + picpanel.Height)
                            {
                                break;
                            }
                            // w2.y is used as the top edge, with height w1.y - w2.y and width w2.x
                            // - w1.x.
                            grp.DrawRectangle(Pens.White, (int)w1.x - cntx, (int)w2.y - cnty, (int)(w2.x - w1.x), (int)(w1.y - w2.y));
                            // The next rectangle starts at this cell's right edge, so the run is
                            // drawn as a chain of adjoining cell-wide rectangles.
                            w1.x = w2.x;    //始点X座標を連続長方形用に切り替え
                        }
                    }
                }
            }
        }

        //クロス表示
        //--- 簡易計算関連
        private void Draw_Cross(Graphics g, int cntx, int cnty, int sw)
        {
            int i, ii;
            CPointD oxy, w1, w2;
            int mezx, mezy;
            double pit;
            Pen gsh;
            double inter_deg = Gamen.GetAngle();     //図面回転角

            // A sw of 0 draws a dashed white grid with a 3 px on, 3 px off pattern. Any other
            // value draws solid silver.
            if (sw == 0)
            {
                gsh = new Pen(Color.White);
                gsh.DashPattern = new float[] { 3.0f, 3.0f };       //１：未分類　２計算済
            }
            else
            {
                gsh = new Pen(Color.Silver);
            }

            for (ii = 0; ii < CalACnt; ii++)
            {
                // The dashed grid appears only from 20 px per cell, and the solid grid from 5 px.
                int gpitch = (int)(CalArea[ii].GetMeshPitch() * Gamen.GetScale());
                if (sw == 0 && gpitch < 20) continue;      //2010.4
                if (sw != 0 && gpitch < 5) continue;

                oxy = CalArea[ii].GetPoint();
                pit = CalArea[ii].GetMeshPitch();
                mezx = CalArea[ii].GetMeshCountX();
                mezy = CalArea[ii].GetMeshCountY();
                // Lines are drawn only between cells, at (i - 0.5) * pit, and span from -0.5 pit
                // to (count - 0.5) pit. For example, mezy 3 and pit 10 give lines at y = 5 and 15,
                // so at least two cells are needed on each axis.
                if (mezx > 1 && mezy > 1)
                    for (i = 1; i < mezy; i++)
                    {
                        w1.x = -0.5 * pit; w1.y = (i - 0.5) * pit;
                        w2.x = (mezx - 0.5) * pit; w2.y = (i - 0.5) * pit;
                        GlobalObjects.dcal_cvt(w1.x, w1.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w1.x, out w1.y);
                        GlobalObjects.dcal_cvt(w2.x, w2.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w2.x, out w2.y);
                        Gamen.Cnv_K_to_G(ref w1.x, ref w1.y);
                        Gamen.Cnv_K_to_G(ref w2.x, ref w2.y);
                        // A horizontal line entirely left, above or right of the window ends the
                        // row loop. A line entirely below it skips ahead to the next row.
                        if ((int)w1.x < cntx && (int)w2.x < cntx) break;
                        if ((int)w1.y < cnty && (int)w2.y < cnty) break;
                        if ((int)w1.x > cntx + picpanel.Width && (int)w2.x > cntx + picpanel.Width) break;
                        if ((int)w1.y > cnty + picpanel.Height && (int)w2.y > cnty + picpanel.Height) continue;

                        g.DrawLine(gsh, (int)w1.x - cntx, (int)w1.y - cnty, (int)w2.x - cntx, (int)w2.y - cnty);
                    }
                if (mezx > 1 && mezy > 1)
                    for (i = 1; i < mezx; i++)
                    {
                        w1.x = (i - 0.5) * pit; w1.y = -0.5 * pit;
                        w2.x = (i - 0.5) * pit; w2.y = (mezy - 0.5) * pit;
                        GlobalObjects.dcal_cvt(w1.x, w1.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w1.x, out w1.y);
                        GlobalObjects.dcal_cvt(w2.x, w2.y, 0.0, 0.0, Math.Cos(-inter_deg * Math.PI / 180.0), Math.Sin(-inter_deg * Math.PI / 180.0), 1.0,
                            oxy.x, oxy.y, out w2.x, out w2.y);
                        Gamen.Cnv_K_to_G(ref w1.x, ref w1.y);
                        Gamen.Cnv_K_to_G(ref w2.x, ref w2.y);

                        // A vertical line entirely left of the window skips to the next column.
                        // Lines entirely above, right or below end the column loop.
                        if ((int)w1.x < cntx && (int)w2.x < cntx) continue;
                        if ((int)w1.y < cnty && (int)w2.y < cnty) break;
                        if ((int)w1.x > cntx + picpanel.Width && (int)w2.x > cntx + picpanel.Width) break;
                        if ((int)w1.y > cnty + picpanel.Height && (int)w2.y > cnty + picpanel.Height) break;
                        g.DrawLine(gsh, (int)w1.x - cntx, (int)w1.y - cnty, (int)w2.x - cntx, (int)w2.y - cnty);
                    }
            }
            // The pen is disposed after all areas, whichever style was chosen.
            gsh.Dispose();
        }

    }

}
