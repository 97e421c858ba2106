/*
 * Draws survey overlays onto a form's picture panel. These are section points with their start and
 * end points, section sample points with height labels, and output points with optional links and
 * a label box or summary table. Every routine accepts either a TikFrm or an EneFrm and reads that
 * form's Gamen or a passed CGamen, its picpanel size and its selection index. It maps each real
 * coordinate to screen pixels with disp_xy, then subtracts the scroll offsets cntx and cnty.
 * Drawing happens only when the mapped pixel lies inside the offset panel rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ene_Win
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        #region// *************************** 断面プロット表示 ********************************/
        /* 断面プロット表示 */
        public void Draw_Block(Form frm, Graphics g, int cntx, int cnty)
        {
            CPointD p;
            int i, j, k, l;
            int px, py;
            // The font is created per call and disposed at the end, so callers need not manage it;
            // the size is in pixels, so labels do not scale with zoom.
            System.Drawing.Font font = new System.Drawing.Font("ＭＳ ゴシック", 8, GraphicsUnit.Pixel);
            // TikFrm gets per-entry colours and the start/end markers; the EneFrm branch below
            // uses stock red pens and brushes only.
            if (frm is TikFrm)
            {
                /* 三角点情報プロット表示 */
                for (i = 0; i < this.Block.GetCount(); i++)
                {
                    System.Drawing.Pen pen_sol;
                    System.Drawing.Pen pen_wid;
                    System.Drawing.SolidBrush brush_sol;
                    System.Drawing.SolidBrush brush_wid;
                    // The selected entry is drawn yellow (centre) and magenta (start/end); all
                    // others are red and white. The pens and brushes are new objects, so they are
                    // disposed at the bottom of each iteration.
                    if (i == ((TikFrm)frm).Sel_Bno)
                    {
                        pen_sol = new System.Drawing.Pen(Color.Yellow);
                        pen_wid = new System.Drawing.Pen(Color.Magenta);
                        brush_sol = new SolidBrush(Color.Yellow);
                        brush_wid = new SolidBrush(Color.Magenta);
                    }
                    else
                    {
                        pen_sol = new System.Drawing.Pen(Color.Red);
                        pen_wid = new System.Drawing.Pen(Color.White);
                        brush_sol = new SolidBrush(Color.Red);
                        brush_wid = new SolidBrush(Color.White);
                    }
                    /* 座標化 */
                    p = this.Block.GetZokusei(i).GetPoint();
                    /* 実座標 -> 画面座標 */
                    ((TikFrm)frm).Gamen.disp_xy(p.x, p.y, out px, out py);
                    /* 画面描画 */
                    if (px >= cntx && px <= cntx + ((TikFrm)frm).picpanel.Width && py >= cnty && py <= cnty + ((TikFrm)frm).picpanel.Height)
                    {
                        // Two diagonals through the point form the cross. For example, px=530 with
                        // cntx=500 centres it at panel x=30, spanning 26..34.
                        g.DrawLine(pen_sol, px - cntx - 4, py - cnty - 4, px - cntx + 4, py - cnty + 4);
                        g.DrawLine(pen_sol, px - cntx - 4, py - cnty + 4, px - cntx + 4, py - cnty - 4);
                        g.DrawRectangle(pen_sol, px - cntx - 4, py - cnty - 4, 8, 8);
                        // The label starts 8 px right of the point, just past the box edge, and
                        // its top aligns with the box top.
                        g.DrawString((i + 1).ToString(), font, brush_sol,
                                        px - cntx + 8, py - cnty - 4, StringFormat.GenericTypographic);
                    }
                    // Pass 0 reads the start point and pass 1 reads the end point; both use the
                    // same visibility test and marker.
                    for (j = 0; j < 2; j++)
                    {
                        if (j == 0)
                        {
                            p = this.Block.GetZokusei(i).GetStPnt(); /* 実座標 */
                        }
                        else
                        {
                            p = this.Block.GetZokusei(i).GetEdPnt(); /* 実座標 */
                        }
                        // A point is skipped when both its x and y exceed 9.99999999E+7; a point
                        // with only one large coordinate is still mapped.
                        if (p.x > 9.99999999E+7 && p.y > 9.99999999E+7)
                        {
                            continue;
                        }
                        /* 実座標 -> 画面座標 */
                        ((TikFrm)frm).Gamen.disp_xy(p.x, p.y, out k, out l);
                        /* 画面描画 */
                        if (k >= cntx && k <= cntx + ((TikFrm)frm).picpanel.Width && l >= cnty && l <= cnty + ((TikFrm)frm).picpanel.Height)
                        {
                            // The outer 8×8 square plus an inner 4×4 square distinguishes
                            // start/end points from the centre cross marker.
                            g.DrawRectangle(pen_wid, k - cntx - 4, l - cnty - 4, 8, 8);
                            g.DrawRectangle(pen_wid, k - cntx - 2, l - cnty - 2, 4, 4);
                            g.DrawString((i + 1).ToString(), font, brush_wid,
                                            k - cntx + 8, l - cnty - 4, StringFormat.GenericTypographic);
                        }
                    }
                    // Disposed once per entry, after both the centre and the start/end points have
                    // been drawn with them.
                    pen_sol.Dispose();
                    pen_wid.Dispose();
                    brush_sol.Dispose();
                    brush_wid.Dispose();
                }
            }
            else if (frm is EneFrm)
            {
                /* 三角点情報プロット表示 */
                for (i = 0; i < this.Block.GetCount(); i++)
                {
                    /* 座標化 */
                    p = this.Block.GetZokusei(i).GetPoint();
                    /* 実座標 -> 画面座標 */
                    ((EneFrm)frm).Gamen.disp_xy(p.x, p.y, out px, out py);
                    /* 画面描画 */
                    if (px >= cntx && px <= cntx + ((EneFrm)frm).picpanel.Width && py >= cnty && py <= cnty + ((EneFrm)frm).picpanel.Height)
                    {
                        // The EneFrm branch draws only the centre cross and label, with no
                        // selection highlight.
                        g.DrawLine(Pens.Red, px - cntx - 4, py - cnty - 4, px - cntx + 4, py - cnty + 4);
                        g.DrawLine(Pens.Red, px - cntx - 4, py - cnty + 4, px - cntx + 4, py - cnty - 4);
                        g.DrawRectangle(Pens.Red, px - cntx - 4, py - cnty - 4, 8, 8);
                        g.DrawString((i + 1).ToString(), font, Brushes.Red, px - cntx + 8, py - cnty - 4, StringFormat.GenericTypographic);
                    }
                }
            }
            // Also reached when frm is neither form type, so the font is always released.
            font.Dispose();
        }
        /* 断面サンプル点プロット表示 */
        public void Draw_BlkSam(Form frm, Graphics g, int cntx, int cnty)
        {
            // Plots each BlkSam entry as a cross in a box, with its height (GetH) formatted to one
            // decimal and centred above the marker.
            string str;
            SizeF size;
            // int.MaxValue as the layout width means MeasureString never wraps the label, so size
            // reflects a single line.
            int max_width = int.MaxValue;
            CPointD p;
            int i, xx, yy;
            // 12-pixel font, larger than the 8-pixel labels in Draw_Block.
            System.Drawing.Font font = new System.Drawing.Font("ＭＳ ゴシック", 12, GraphicsUnit.Pixel);
            if (frm is TikFrm)
            {
                for (i = 0; i < this.BlkSam.GetCount(); i++)
                {
                    p = this.BlkSam.GetZokusei(i).GetPoint(); /* 実座標 */
                    /* 実座標 -> 画面座標 */
                    ((TikFrm)frm).Gamen.disp_xy(p.x, p.y, out xx, out yy);
                    /* 画面描画 */
                    if (xx >= cntx && xx <= cntx + ((TikFrm)frm).picpanel.Width && yy >= cnty && yy <= cnty + ((TikFrm)frm).picpanel.Height)
                    {
                        System.Drawing.Pen pen;
                        System.Drawing.SolidBrush brush;
                        // The sample whose index equals Sel_Wno is drawn yellow and the rest lime.
                        // The pen and brush are created only for visible points and disposed
                        // inside the same block.
                        if (i == ((TikFrm)frm).Sel_Wno)
                        {
                            pen = new System.Drawing.Pen(Color.Yellow);
                            brush = new SolidBrush(Color.Yellow);
                        }
                        else
                        {
                            pen = new System.Drawing.Pen(Color.Lime);
                            brush = new SolidBrush(Color.Lime);
                        }
                        g.DrawLine(pen, xx - cntx - 4, yy - cnty - 4, xx - cntx + 4, yy - cnty + 4);
                        g.DrawLine(pen, xx - cntx - 4, yy - cnty + 4, xx - cntx + 4, yy - cnty - 4);
                        g.DrawRectangle(pen, xx - cntx - 4, yy - cnty - 4, 8, 8);
                        // "{0:0.0}" always shows one decimal, e.g. 12.34 → "12.3" and 5 → "5.0".
                        str = string.Format("{0:0.0}", this.BlkSam.GetZokusei(i).GetH());
                        // The label is measured with GenericTypographic, the same format used to
                        // draw it, so the measured width matches the drawn text for centring.
                        size = g.MeasureString(str, font, max_width, StringFormat.GenericTypographic);
                        // The x offset by half the width centres the text; for a width of 24 the
                        // text starts 12 px left of the point. The y is the point minus 5 minus
                        // the text height, so the text's bottom sits 5 px above the point, 1 px
                        // above the box top.
                        g.DrawString(str, font, brush,
                                        xx - cntx - size.Width * 0.5f, yy - cnty - 5 - size.Height,
                                        StringFormat.GenericTypographic);
                        brush.Dispose();
                        pen.Dispose();
                    }
                }
            }
            else if (frm is EneFrm)
            {
                for (i = 0; i < this.BlkSam.GetCount(); i++)
                {
                    p = this.BlkSam.GetZokusei(i).GetPoint(); /* 実座標 */
                    /* 実座標 -> 画面座標 */
                    ((EneFrm)frm).Gamen.disp_xy(p.x, p.y, out xx, out yy);
                    /* 画面描画 */
                    if (xx >= cntx && xx <= cntx + ((EneFrm)frm).picpanel.Width && yy >= cnty && yy <= cnty + ((EneFrm)frm).picpanel.Height)
                    {
                        // The EneFrm branch is the same drawing with stock lime objects and no
                        // selection highlight.
                        g.DrawLine(Pens.Lime, xx - cntx - 4, yy - cnty - 4, xx - cntx + 4, yy - cnty + 4);
                        g.DrawLine(Pens.Lime, xx - cntx - 4, yy - cnty + 4, xx - cntx + 4, yy - cnty - 4);
                        g.DrawRectangle(Pens.Lime, xx - cntx - 4, yy - cnty - 4, 8, 8);
                        str = string.Format("{0:0.0}", this.BlkSam.GetZokusei(i).GetH());
                        size = g.MeasureString(str, font, max_width, StringFormat.GenericTypographic);
                        g.DrawString(str, font, Brushes.Lime,
                                        xx - cntx - size.Width * 0.5f, yy - cnty - 5 - size.Height,
                                        StringFormat.GenericTypographic);
                    }
                }
            }
            font.Dispose();
        }
        /* 産出点プロット表示 */
        public void SansyutuDisp(Form frm, CGamen gamen, Graphics g, int cntx, int cnty)
        {
            Panel panel;
            System.Drawing.Pen pen;
            System.Drawing.SolidBrush brush;
            CSansyutuZokusei sanszk;
            int i;
            int xx, yy;
            int cal_no, cal_mno;
            int now_no;
            // Only the panel and the current selection index (Sansyutu_No) are taken from the form
            // here; coordinate mapping uses the gamen argument, not the form's Gamen.
            if (frm is TikFrm)
            {
                panel = ((TikFrm)frm).picpanel; /* 図面取得 */
                now_no = ((TikFrm)frm).Sansyutu_No;
            }
            else if (frm is EneFrm)
            {
                panel = ((EneFrm)frm).picpanel; /* 図面取得 */
                now_no = ((EneFrm)frm).Sansyutu_No;
            }
            else
            {
                // Any other form type returns before the font is created, so nothing needs
                // disposing on this path.
                return; /* 異常終了 */
            }
            int tmp_xx, tmp_yy;
            System.Drawing.Font font = new System.Drawing.Font("ＭＳ ゴシック", 8, GraphicsUnit.Pixel);
            /* 産出点 */
            for (i = 0; i < this.Sansyutu.GetMaxCount(); i++)
            {
                sanszk = this.Sansyutu.GetZokusei(i); /* 産出データ属性の読み込み */
                if (sanszk.GetPenNo() == 0)
                {
                    continue;
                }
                /* 実座標 -> 画面座標 */
                gamen.disp_xy(sanszk.GetPoint().x, sanszk.GetPoint().y, out tmp_xx, out tmp_yy);
                /* 画面描画 */
                if (tmp_xx >= cntx && tmp_xx <= cntx + panel.Width && tmp_yy >= cnty && tmp_yy <= cnty + panel.Height)
                {
                    // Colour priority: the current selection is yellow, then flag 1 is orange,
                    // then everything else is red.
                    if (i == now_no)
                    {
                        pen = new System.Drawing.Pen(Color.Yellow);
                        brush = new System.Drawing.SolidBrush(Color.Yellow);
                    }
                    else if (sanszk.GetFlag() == 1)
                    {
                        pen = new System.Drawing.Pen(Color.Orange);
                        brush = new System.Drawing.SolidBrush(Color.Orange);
                    }
                    else
                    {
                        pen = new System.Drawing.Pen(Color.Red);
                        brush = new System.Drawing.SolidBrush(Color.Red);
                    }
                    // All points get an 8×8 circle; only flag 0 adds the inner 4×4 circle.
                    g.DrawEllipse(pen, tmp_xx - cntx - 4, tmp_yy - cnty - 4, 8, 8);
                    if (sanszk.GetFlag() == 0)
                    {
                        g.DrawEllipse(pen, tmp_xx - cntx - 2, tmp_yy - cnty - 2, 4, 4);
                    }
                    g.DrawString(sanszk.GetName(), font, brush,
                        tmp_xx - cntx + 8, tmp_yy - cnty - 4, StringFormat.GenericTypographic);
                    // The brush is no longer needed after the name label, so it is released before
                    // the branches that may continue early.
                    brush.Dispose();
                    // Flag-1 points get no section link, so the pen is disposed here before
                    // skipping.
                    if (sanszk.GetFlag() == 1)
                    {
                        pen.Dispose();
                        continue;
                    }
                    // Only EneFrm has the Sansyutu_M mapping. Column 0 indexes CalArea and
                    // DigitalMap, and column 1 indexes an entry within that DigitalMap.
                    if (frm is EneFrm)
                    {
                        /* 計算断面の判定 */
                        CPointD p, q = new CPointD();
                        CPointF a;
                        double theta = gamen.GetAngle();
                        cal_no = ((EneFrm)frm).Sansyutu_M[i, 0];
                        cal_mno = ((EneFrm)frm).Sansyutu_M[i, 1];
                        // An out-of-range section index skips the link. It is checked first
                        // because the next test indexes DigitalMap[cal_no].
                        if (cal_no < 0 || cal_no >= ((EneFrm)frm).CalACnt)
                        {
                            pen.Dispose();
                            continue;
                        }
                        else if (cal_mno < 0 || cal_mno >= ((EneFrm)frm).DigitalMap[cal_no].GetmsCount())
                        {
                            pen.Dispose();
                            continue;
                        }
                        /* 図面座標の算出 */
                        a = ((EneFrm)frm).DigitalMap[cal_no].GetValue(cal_mno).GetPoint();
                        p = ((EneFrm)frm).CalArea[cal_no].GetPoint();
                        // The section point a is converted with the cosine and sine of −theta,
                        // with theta taken from gamen in degrees and turned to radians. The factor
                        // 1 and the calculation area's point p are also passed, and the result
                        // goes into q.
                        GlobalObjects.dcal_cvt(a.x, a.y, 0, 0, Math.Cos(-theta * System.Math.PI / 180), Math.Sin(-theta * System.Math.PI / 180), 1, p.x, p.y, out q.x, out q.y);
                        /* 実座標 -> 画面座標 */
                        gamen.disp_xy(q.x, q.y, out xx, out yy);
                        /* 画面描画 */
                        g.DrawEllipse(pen, xx - cntx - 4, yy - cnty - 4, 8, 8);
                        // A line joins the linked section point to the output point's own screen
                        // position (tmp_xx, tmp_yy). The link circle is not tested against the
                        // panel; drawing outside it is clipped by the Graphics.
                        g.DrawLine(pen, xx - cntx, yy - cnty, tmp_xx - cntx, tmp_yy - cnty);
                    }
                    pen.Dispose();
                }
            }
            // The font is released here because the box and table drawing below uses no text.
            font.Dispose();
            if (frm is EneFrm)
            {
                /* 産出データ表示 */
                Rectangle rectangle_koa;
                int int_w, int_h;
                double dtemp;
                double nScale = gamen.GetScale();
                // For the current drawing (CurZmnNo), SanSSw 0 draws one box per output point at
                // its Sansyutu_Plt position; any other value draws one table box at Sansyutu_Hyo.
                if (((EneFrm)frm).Zmn_Inf[((EneFrm)frm).Ene_Inf.CurZmnNo].SanSSw == 0)
                {
                    for (i = 0; i < this.Sansyutu.GetMaxCount(); i++)
                    {
                        sanszk = this.Sansyutu.GetZokusei(i);
                        if (sanszk.GetPenNo() == 0)
                        {
                            continue;
                        }
                        if (sanszk.GetFlag() == 1)
                        {
                            continue;
                        }
                        // A point is skipped when both its plot coordinates exceed 9.99999999E+7.
                        if (((EneFrm)frm).Sansyutu_Plt[((EneFrm)frm).Ene_Inf.CurZmnNo, i].x > 9.99999999E+7
                            && ((EneFrm)frm).Sansyutu_Plt[((EneFrm)frm).Ene_Inf.CurZmnNo, i].y > 9.99999999E+7)
                        {
                            continue;
                        }
                        /* 高さの小数の表示 */
                        if (((EneFrm)frm).Ene_Inf.HDecimal <= 0)
                        {
                            dtemp = 52;/* 高さデフォルト */
                        }
                        else
                        {
                            dtemp = 34 + 2 * ((EneFrm)frm).Ene_Inf.HDecimal + 20;/* 高さデフォルト */
                        }
                        // The width scales by ZumenScale/1000 and the current view scale. For
                        // example, 58 with ZumenScale 500 and nScale 2 gives 58 pixels.
                        int_w = (int)(dtemp * ((EneFrm)frm).Zmn_Inf[((EneFrm)frm).Ene_Inf.CurZmnNo].ZumenScale / 1000 * nScale); /* 表示ピクセル幅算出 */
                        int_h = (int)(9 * ((EneFrm)frm).Zmn_Inf[((EneFrm)frm).Ene_Inf.CurZmnNo].ZumenScale / 1000 * nScale); /* 表示ピクセル高さ算出 */
                        /* 指定点->画面座標 変換 */
                        gamen.disp_xy(
                            ((EneFrm)frm).Sansyutu_Plt[((EneFrm)frm).Ene_Inf.CurZmnNo, i].x,
                            ((EneFrm)frm).Sansyutu_Plt[((EneFrm)frm).Ene_Inf.CurZmnNo, i].y,
                            out xx, out yy);
                        // The point is the rectangle's bottom-left corner, so the box extends
                        // upward by int_h.
                        rectangle_koa = new Rectangle(xx - cntx, yy - cnty - int_h, int_w, int_h);
                        if (i == now_no)
                        {
                            pen = new System.Drawing.Pen(Color.Yellow);
                        }
                        else
                        {
                            pen = new System.Drawing.Pen(Color.Blue);
                        }
                        // IsVisible skips rectangles lying wholly outside the clip region.
                        if (g.IsVisible(rectangle_koa))
                        {
                            g.DrawRectangle(pen, rectangle_koa);
                        }
                        pen.Dispose();
                    }
                }
                else
                {
                    // The table is not drawn when both of its anchor coordinates exceed
                    // 9.99999999E+7.
                    if (((EneFrm)frm).Sansyutu_Hyo[((EneFrm)frm).Ene_Inf.CurZmnNo].x > 9.99999999E+7
                        && ((EneFrm)frm).Sansyutu_Hyo[((EneFrm)frm).Ene_Inf.CurZmnNo].y > 9.99999999E+7)
                    {
                        return;
                    }
                    // j counts the rows the table will contain, meaning entries that pass the
                    // pen-number and flag filters.
                    int j = 0;
                    // The column widths are name, distance, height and span. They start at these
                    // minimums and are widened below to fit the largest value.
                    double[] tmp_int = new double[4];
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    /* 名称 */
                    tmp_int[0] = 12;/* 名称 */
                    tmp_int[1] = 10;/* 距離 */
                    // The height column minimum depends on FlagKDH: 0 and 2 give 12, and 1 or any
                    // other value gives 10.
                    if (((EneFrm)frm).Ene_Inf.FlagKDH == 0)
                    {
                        tmp_int[2] = 12;/* 高さ */
                    }
                    else if (((EneFrm)frm).Ene_Inf.FlagKDH == 1)
                    {
                        tmp_int[2] = 10;/* 計画高さ */
                    }
                    else if (((EneFrm)frm).Ene_Inf.FlagKDH == 2)
                    {
                        tmp_int[2] = 12;/* 差 */
                    }
                    else
                    {
                        tmp_int[2] = 10;/* 次回用標高*/
                    }
                    tmp_int[3] = 14;/* SPAN*/
                    for (i = 0; i < this.Sansyutu.GetMaxCount(); i++)
                    {
                        sanszk = this.Sansyutu.GetZokusei(i); /* 産出データ属性の読み込み */
                        if (sanszk.GetPenNo() == 0)
                        {
                            continue;
                        }
                        if (sanszk.GetFlag() == 1)
                        {
                            continue;
                        }
                        j++;
                        /* 文字列の最大幅算出 */
                        /* 名称 */
                        if (tmp_int[0] < (enc.GetByteCount(sanszk.GetName()) * 2))
                        {
                            tmp_int[0] = (enc.GetByteCount(sanszk.GetName()) * 2); /* 半角を考慮 */
                        }
                        cal_no = ((EneFrm)frm).Sansyutu_M[i, 0];
                        cal_mno = ((EneFrm)frm).Sansyutu_M[i, 1];
                        // Entries with an invalid section mapping still count as rows and widen
                        // the name column, but leave the distance and height columns unchanged.
                        if (cal_no >= 0 && cal_no < ((EneFrm)frm).CalACnt)
                        {
                            if (cal_mno >= 0 && cal_mno < ((EneFrm)frm).DigitalMap[cal_no].GetmsCount())
                            {
                                /* 距離 */
                                dtemp = (int)(Math.Log10(GlobalObjects.ymarume(
                                    ((EneFrm)frm).DigitalMap[cal_no].GetValue(cal_mno).GetH(), 3)
                                    + 0.0001) + 1 + 4) * 2;
                                if (tmp_int[1] < dtemp)
                                {
                                    tmp_int[1] = dtemp;
                                }
                                /* 高さ */
                                dtemp = (int)(Math.Log10(GlobalObjects.ymarume(
                                    ((EneFrm)frm).DigitalMap[cal_no].GetValue(cal_mno).GetKDH(((EneFrm)frm).Ene_Inf.FlagKDH, ((EneFrm)frm).DigitalMap[0].GetH0()),
                                    ((EneFrm)frm).Ene_Inf.HDecimal) + 0.0000001)
                                + 1 + ((EneFrm)frm).Ene_Inf.HDecimal) * 2;
                                if (((EneFrm)frm).Ene_Inf.HDecimal > 0)
                                {
                                    dtemp = dtemp + 2;/* 小数点分 */
                                }
                                if (tmp_int[2] < dtemp)
                                {
                                    tmp_int[2] = dtemp;
                                }
                            }
                        }
                    }
                    // With no rows there is nothing to frame, so it returns without drawing.
                    if (j == 0)
                    {
                        tmp_int = null;
                        return; /* 更新へ */
                    }
                    // The column widths are summed with 3.2 of padding; the minimums alone give
                    // 48+3.2 = 51.2 before scaling.
                    int_w = (int)((tmp_int[0] + tmp_int[1] + tmp_int[2] + tmp_int[3] + 3.2)
                                    * ((EneFrm)frm).Zmn_Inf[((EneFrm)frm).Ene_Inf.CurZmnNo].ZumenScale / 1000 * nScale); /* 表示ピクセル幅算出 */
                    // The height allows j+1 rows of 4×1.2 units each. For example, j=3 gives 19.2,
                    // which is 19 pixels at ZumenScale 1000 and nScale 1.
                    int_h = (int)((j + 1) * 4 * 1.2
                                    * ((EneFrm)frm).Zmn_Inf[((EneFrm)frm).Ene_Inf.CurZmnNo].ZumenScale / 1000 * nScale); /* 表示ピクセル高さ算出 */
                    /* 指定点->画面座標 変換 */
                    gamen.disp_xy(((EneFrm)frm).Sansyutu_Hyo[((EneFrm)frm).Ene_Inf.CurZmnNo].x, ((EneFrm)frm).Sansyutu_Hyo[((EneFrm)frm).Ene_Inf.CurZmnNo].y, out xx, out yy);
                    /* 画面描画 */
                    rectangle_koa = new Rectangle(xx - cntx, yy - cnty - int_h, int_w, int_h);
                    // The table frame is yellow when either Disp_Sw entry equals 25, otherwise
                    // blue; the point selection does not affect it.
                    if (((EneFrm)frm).Disp_Sw[0] == 25 || ((EneFrm)frm).Disp_Sw[1] == 25)
                    {
                        pen = new System.Drawing.Pen(Color.Yellow);
                    }
                    else
                    {
                        pen = new System.Drawing.Pen(Color.Blue);
                    }
                    if (g.IsVisible(rectangle_koa))
                    {
                        g.DrawRectangle(pen, rectangle_koa);
                    }
                    pen.Dispose();
                    tmp_int = null;
                }
            }
        }
        #endregion
    }
}
