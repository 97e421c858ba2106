/*
 * Handles left clicks on the drawing form that edit survey points and the lines joining them.
 * These actions add points, draw lines from point to point, and create intersection,
 * perpendicular, extension and distance/angle points. They also split one line in two or merge two
 * touching lines. The handlers reach the shared point collection (Sokuten) and line collection
 * (Line) through the MDI parent cast to MainFrm. Tools that take several clicks keep their
 * progress in form fields: Line_se holds the current endpoint pair (-1 for none), Sel_Lno and
 * Sel_Pno hold the picked line and point, and Disp_Sw[0] is a step counter passed to
 * StatusMessage. Kept changes set DataFlag, and pictureBox1.Refresh redraws after each step.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Ene_Win
{
    public partial class TikFrm : Form
    {
        /// <summary>
        /// Adds a point at the clicked position unless an existing point already lies within the
        /// pick tolerance; in that case the click is ignored and nothing is redrawn.
        /// </summary>
        public void ten_tuika(double mx, double my)
        { // 左クリック
            // Both coordinates go through ymarume with 3 before the search, so the value tested
            // against nearby points is the same value that gets stored.
            mx = GlobalObjects.ymarume(mx, 3);
            my = GlobalObjects.ymarume(my, 3);
            // GosaSokuten returns a negative number when no point is within the tolerance. The
            // tolerance is MouseGosa divided by GetScale, so it shrinks in model units as the
            // scale grows; e.g. MouseGosa 5 at scale 2 gives 2.5.
            if (((MainFrm)this.MdiParent).Sokuten.GosaSokuten(mx, my, ((MainFrm)this.MdiParent).Tik_Inf.MouseGosa / this.Gamen.GetScale()) < 0)
            {
                ((MainFrm)this.MdiParent).Sokuten.AddSokuten(mx, my, 0);
                DataFlag = true;
                pictureBox1.Refresh();
            }
        }


        //　新しい線分要素
        public void sen_tuika_s(double mx, double my)
        {	// 線分制御：左クリック：座標から
            // First click of drawing lines from coordinates. It takes an existing point within the
            // tolerance or creates one, then records it as the start of the next line.
            mx = GlobalObjects.ymarume(mx, 3);
            my = GlobalObjects.ymarume(my, 3);
            int PNo = ((MainFrm)this.MdiParent).Sokuten.GosaSokuten(mx, my, ((MainFrm)this.MdiParent).Tik_Inf.MouseGosa / this.Gamen.GetScale());
            // Only when nothing is nearby is a point created, and the number returned by
            // AddSokuten becomes the start point number.
            if (PNo < 0)
            {
                // 指定した範囲に測点要素がない
                PNo = ((MainFrm)this.MdiParent).Sokuten.AddSokuten(mx, my, 0);
                DataFlag = true;
            }
            // Line_se[0] is the start that sen_tuika_e joins to. Raising Disp_Sw[0] lets
            // StatusMessage show the prompt for the next step.
            Line_se[0] = PNo;
            Disp_Sw[0] = Disp_Sw[0] + 1;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            pictureBox1.Refresh();
        }

        /// <summary>
        /// Scans every line slot up to GetMaxCount and returns -1 as soon as a line runs from p2 to
        /// p1, otherwise 0. Only that one direction is compared, so callers pass the larger number
        /// first; e.g. points 7 and 3 are checked as line_kensaku(7, 3), which matches a line
        /// stored with start 3 and end 7.
        /// </summary>
        public int line_kensaku(int p1, int p2)
        {
            int i, p_st, p_ed;

            for (i = 0; i < ((MainFrm)this.MdiParent).Line.GetMaxCount(); i++)
            {
                // Slots with a negative pen number are skipped and never count as a match.
                if (((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPenNo() >= 0)
                {
                    p_st = ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoSt();
                    p_ed = ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoEd();
                    if ((p2 == p_st && p1 == p_ed))
                    {
                        // 線分要素が既に存在する
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Each later click of line drawing finds or creates the end point the same way as
        /// sen_tuika_s. It then adds a line from Line_se[0] to that point, unless both are the same
        /// point or the line already exists.
        /// </summary>
        public void sen_tuika_e(double mx, double my)
        {	// 線分制御：左クリック：座標から
            mx = GlobalObjects.ymarume(mx, 3);
            my = GlobalObjects.ymarume(my, 3);
            int PNo = ((MainFrm)this.MdiParent).Sokuten.GosaSokuten(mx, my, ((MainFrm)this.MdiParent).Tik_Inf.MouseGosa / this.Gamen.GetScale());
            if (PNo < 0)
            {
                // 指定した範囲に測点要素がない
                PNo = ((MainFrm)this.MdiParent).Sokuten.AddSokuten(mx, my, 0);
                DataFlag = true;
            }
            // A click that resolves to the start point itself is ignored, and the start stays in
            // place.
            if (Line_se[0] == PNo)
            {
                // 始点と終点が同じです。
                return;
            }
            // Line_se[1] is written before the duplicate check. If the line is rejected,
            // Line_se[0] still holds the old start and the next click tries again from there.
            Line_se[1] = PNo;

            // line_kensaku only rejects a line stored as (p2 start, p1 end), so passing (max, min)
            // finds an existing line stored from the lower to the higher point number, the order
            // in which AddLine stores every line.
            if (0 > line_kensaku(Math.Max(Line_se[0], Line_se[1]), Math.Min(Line_se[0], Line_se[1])))
            {
                return;
            }

            // Endpoint coordinates come from the stored points, not the click, so the line ends
            // exactly on the point found within the tolerance.
            CPointD pt1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint();
            CPointD pt2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint();

            ((MainFrm)this.MdiParent).Line.AddLine(pt1.x, pt1.y, pt2.x, pt2.y, 0, 0,
                                 0, 0.0, 0, Line_se[0], Line_se[1]);
            DataFlag = true;
            Line_se[0] = Line_se[1];
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Intersection tool. The first picked line is kept in Sel_Lno with its endpoints in
        /// Line_se. A pick on another line then computes where the two lines cross and offers a new
        /// point there. Sels_Lno holds a 1 for each line currently marked.
        /// </summary>
        public void sen_sentaku_k(double mx, double my)
        {// 左クリック：垂直点／交点作成
            // Without the Sels_Lno mark array the click does nothing.
            if (Sels_Lno == null)
            {
                return;
            }
            int n = ((MainFrm)this.MdiParent).Line.SelLine(mx, my);
            if (n < 0)
            {
                return;
            }
            Sels_Lno[n] = 1; // 1度実行されたものを表す
            // Line_se[0] below zero means no first line has been chosen yet.
            if (Line_se[0] < 0)
            {
                Sel_Lno = n;
                Line_se[0] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[1] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            else
            {
                // Picking the first line again leaves its mark set and the state unchanged.
                if (Sel_Lno == n)
                {
                    return;
                }
                int p1 = ((MainFrm)this.MdiParent).Line.GetZokusei(n).GetPnoSt();
                int p2 = ((MainFrm)this.MdiParent).Line.GetZokusei(n).GetPnoEd();
                double wx, wy;
                // dcal_ktn receives the first line's endpoints, then the second line's, and
                // returns the crossing in wx, wy. A negative return means no point, so only the
                // second line is unmarked and the first stays selected for another try.
                if (0 > GlobalObjects.dcal_ktn(((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint().x,
                          ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint().y,
                          ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint().x,
                          ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint().y,
                          ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p1).GetPoint().x,
                          ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p1).GetPoint().y,
                          ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p2).GetPoint().x,
                          ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p2).GetPoint().y, out wx, out wy)){
                    Sels_Lno[n] = 0; // 解除
                    pictureBox1.Refresh();
                    return;
                }
                wx = GlobalObjects.ymarume(wx, 3);
                wy = GlobalObjects.ymarume(wy, 3);
                // A fixed 0.001 tolerance checks whether a point already sits at the crossing.
                int bPNo = ((MainFrm)this.MdiParent).Sokuten.GosaSokuten(wx, wy, 0.001);
                if (bPNo < 0)
                {
                    // The point is added and drawn before the question so its position is visible
                    // while answering. Answering No deletes it again.
                    bPNo = ((MainFrm)this.MdiParent).Sokuten.AddSokuten(wx, wy, 0);
                    pictureBox1.Refresh();
                    if (DialogResult.No == MessageBox.Show("２線分の交点を追加します。", "交点追加", MessageBoxButtons.YesNo))
                    {
                        ((MainFrm)this.MdiParent).Sokuten.DelSokuten(bPNo);
                    }
                    else
                    {
                        DataFlag = true;
                    }
                    // After either answer both marks are cleared and the selection is reset, so
                    // the next click starts a new pair.
                    Sels_Lno[Sel_Lno] = Sels_Lno[n] = 0;
                    Sel_Lno = -1;
                    Line_se[0] = Line_se[1] = -1;
                }
                else
                {
                    // When a point already exists at the crossing, only the second line is
                    // unmarked and the first remains selected.
                    Sels_Lno[n] = 0;
                }
            }
            pictureBox1.Refresh();
        }


        /// <summary>
        /// Adds a point on the line through a picked line, beyond or short of the endpoint nearer
        /// the click, at a distance typed into the Ten_idou dialog. The line itself is left as it
        /// is.
        /// </summary>
        public void ten_sinsyuku_k(double mx, double my)
        {
            string idou; int h1; double aaa;
            double kaku;

            Sel_Lno = ((MainFrm)this.MdiParent).Line.SelLine(mx, my);
            if (Sel_Lno < 0)
            {
                return;
            }
            CPointD ptst = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt();
            CPointD ptend = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd();
            // The nearer endpoint is chosen, and a tie picks the end point. h1 records which end
            // was chosen (1 start, 2 end). Line_se[0] always gets the chosen end and Line_se[1]
            // the other one.
            if (Math.Sqrt(Math.Pow(mx - ptst.x, 2) + Math.Pow(my - ptst.y, 2)) < Math.Sqrt(Math.Pow(mx - ptend.x, 2) + Math.Pow(my - ptend.y, 2)))
            {   // 始点を動かす
                h1 = 1;
                Sel_Pno = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[0] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[1] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            else
            {   // 終点を動かす
                h1 = 2;
                Sel_Pno = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
                Line_se[1] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[0] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            pictureBox1.Refresh();
            // The same dialog is shown again and again until a point is accepted or the dialog is
            // cancelled, and it is disposed after the loop.
            Ten_idou dialog = new Ten_idou();

            dialog.Owner = this;
            dialog.txtIdou.Text = "0.000";
            while (true)
            {
                // Any result other than OK ends the loop without adding a point.
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    idou = dialog.txtIdou.Text;
                    aaa = Convert.ToDouble(idou);
                    // 移動
                    if (h1 == 1)
                    {
                        // 線分の始点側
                        kaku = Math.Atan2(((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().y - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().y,
                            ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().x - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().x);
                    }
                    else
                    {
                        // 線分の終点側
                        kaku = Math.Atan2(((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().y - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().y,
                            ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().x - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().x);
                    }
                    // kaku points from the other end toward the chosen end. A positive distance
                    // therefore goes past the chosen end, and a negative one moves back along the
                    // line. E.g. start (0,0), end (10,0), end chosen, distance 2 gives kaku 0 and
                    // a point at (12,0).
                    double x = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Sel_Pno).GetPoint().x;
                    double y = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Sel_Pno).GetPoint().y;
                    x = x + Math.Cos(kaku) * aaa;
                    y = y + Math.Sin(kaku) * aaa;

                    x = GlobalObjects.ymarume(x, 3);
                    y = GlobalObjects.ymarume(y, 3);
                    // If a point already lies within 0.001 of the result, nothing is added and the
                    // dialog simply appears again.
                    int bPNo = ((MainFrm)this.MdiParent).Sokuten.GosaSokuten(x, y, 0.001);
                    if (bPNo < 0)
                    {
                        // 指定した位置に測点が存在しない
                        bPNo = ((MainFrm)this.MdiParent).Sokuten.AddSokuten(x, y, 0);
                        pictureBox1.Refresh();
                        // Yes keeps the point, sets DataFlag and ends the loop. No deletes the
                        // temporary point and redraws, then the dialog appears again.
                        if (DialogResult.Yes == MessageBox.Show("伸縮点を追加します。", "伸縮点", MessageBoxButtons.YesNo))
                        {
                            DataFlag = true;
                            break;
                        }
                        else
                        {
                            ((MainFrm)this.MdiParent).Sokuten.DelSokuten(bPNo);
                            pictureBox1.Refresh();
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            dialog.Dispose();
            // The selection and Line_se are cleared whatever the outcome, before the final redraw.
            Sel_Pno = Sel_Lno = -1;
            Line_se[0] = Line_se[1] = -1;
            pictureBox1.Refresh();
        }
        /// <summary>
        /// First step of the perpendicular tool: picks a line and advances Disp_Sw[0]. ten_suisen_p
        /// reads the Sel_Lno stored here.
        /// </summary>
        public void ten_suisen_k(double mx, double my)
        {
            Sel_Lno = ((MainFrm)this.MdiParent).Line.SelLine(mx, my);
            if (Sel_Lno < 0)
            {
                return;
            }
            Disp_Sw[0] = Disp_Sw[0] + 1;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            pictureBox1.Refresh();
        }
        /// <summary>
        /// Second step of the perpendicular tool: takes an existing point and, after confirmation,
        /// adds the foot of its perpendicular on the line from ten_suisen_k.
        /// </summary>
        public void ten_suisen_p(double mx, double my)
        {
            Sel_Pno = ((MainFrm)this.MdiParent).Sokuten.SelSokuten(mx, my);
            if (Sel_Pno < 0)
            {
                return;
            }

            // Sel_Lno is read as ten_suisen_k left it.
            CPointD st = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt();
            CPointD ed = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd();
            CPointD pt;
            // 垂線の足を計算する                          
            GlobalObjects.dcal_asi(st.x, st.y, ed.x, ed.y,
                     ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Sel_Pno).GetPoint().x,
                     ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Sel_Pno).GetPoint().y,
                     out pt.x, out pt.y, 0);
            pt.x = GlobalObjects.ymarume(pt.x, 3);
            pt.y = GlobalObjects.ymarume(pt.y, 3);
            // As in the other tools, a 0.001 search stops a second point being placed on top of an
            // existing one.
            int bPNo = ((MainFrm)this.MdiParent).Sokuten.GosaSokuten(pt.x, pt.y, 0.001);
            if (bPNo < 0)
            {
                // 指定した位置に測点が存在しない
                bPNo = ((MainFrm)this.MdiParent).Sokuten.AddSokuten(pt.x, pt.y, 0);
                pictureBox1.Refresh();
                if (DialogResult.Yes == MessageBox.Show("垂直点を追加します。", "垂直点", MessageBoxButtons.YesNo))
                {
                    DataFlag = true;
                }
                else
                {
                    ((MainFrm)this.MdiParent).Sokuten.DelSokuten(bPNo);
                }
            }
            // Only Sel_Pno is cleared. Sel_Lno and Disp_Sw[0] stay, so further clicks can project
            // more points onto the same line.
            Sel_Pno = -1;
            pictureBox1.Refresh();
        }
        // 新点追加（距離・角度指定）
        public void ten_kaku_idou(double mx, double my)
        {
            // Like ten_sinsyuku_k, this takes the line endpoint nearer the click. The Kaku_idou
            // dialog then supplies a distance and an angle in degrees. The point is first offset
            // along the line from that end, then passed with the angle to dcal_cvt, and the result
            // is added after confirmation.
            int t1;
            double kyori, aaa, kaku;

            Sel_Lno = ((MainFrm)this.MdiParent).Line.SelLine(mx, my);
            if (Sel_Lno < 0)
            {
                return;
            }
            CPointD ptst = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt();
            CPointD ptend = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd();
            // Same choice as ten_sinsyuku_k: t1 is 1 for the start and 2 for the end, and
            // Line_se[0] holds the chosen end.
            if (Math.Sqrt(Math.Pow(mx - ptst.x, 2) + Math.Pow(my - ptst.y, 2)) < Math.Sqrt(Math.Pow(mx - ptend.x, 2) + Math.Pow(my - ptend.y, 2)))
            {
                // 始点を動かす
                t1 = 1;
                Sel_Pno = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[0] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[1] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            else
            {
                // 終点を動かす
                t1 = 2;
                Sel_Pno = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
                Line_se[1] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[0] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            pictureBox1.Refresh();

            Kaku_idou dialog = new Kaku_idou();

            dialog.txtKyori.Text = "0.000";
            dialog.txtKakudo.Text = "0.000";

            while (true)
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    kyori = Convert.ToDouble(dialog.txtKyori.Text);
                    kaku = Convert.ToDouble(dialog.txtKakudo.Text);
                    // 移動
                    if (t1 == 1)
                    { // 線分の始点側
                        aaa = Math.Atan2(((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().y - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().y,
                                   ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().x - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().x);
                    }
                    else
                    { // 線分の終点側
                        aaa = Math.Atan2(((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().y - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().y,
                            ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd().x - ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt().x);
                    }
                    double x = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Sel_Pno).GetPoint().x;
                    double y = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Sel_Pno).GetPoint().y;
                    // cx and cy keep the chosen end before the offset, because x and y are
                    // overwritten next.
                    double cx = x;
                    double cy = y;
                    // 対象となる点を求める
                    x = x + Math.Cos(aaa) * kyori;
                    // The offset runs along the line away from the other end. dcal_cvt then gets
                    // the cosine and sine of the angle converted from degrees, with cx, cy passed
                    // in both of its point slots; e.g. 90 degrees passes about 0 and 1.
                    y = y + Math.Sin(aaa) * kyori;
                    // 角度の指定を反映させる
                    GlobalObjects.dcal_cvt(x, y, cx, cy, Math.Cos(kaku * Math.PI / 180), Math.Sin(kaku * Math.PI / 180), 1, cx, cy, out x, out y);
                    // 測点が指定した位置に存在するか
                    x = GlobalObjects.ymarume(x, 3);
                    y = GlobalObjects.ymarume(y, 3);
                    // An existing point within 0.001 means nothing is added and the dialog appears
                    // again.
                    int bPNo = ((MainFrm)this.MdiParent).Sokuten.GosaSokuten(x, y, 0.001);
                    if (bPNo < 0)
                    {   // 指定した位置に測点が存在しない
                        bPNo = ((MainFrm)this.MdiParent).Sokuten.AddSokuten(x, y, 0);
                        pictureBox1.Refresh();
                        // Yes keeps the point and ends the loop. No removes it, and the dialog
                        // returns for new values.
                        if (DialogResult.Yes == MessageBox.Show("新しい測点要素を追加します。", "角度・距離指定", MessageBoxButtons.YesNo))
                        {
                            DataFlag = true;
                            break;
                        }
                        else
                        {
                            ((MainFrm)this.MdiParent).Sokuten.DelSokuten(bPNo);
                            pictureBox1.Refresh();
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            dialog.Dispose();
            // The selection is reset after the loop, whether or not a point was kept.
            Sel_Pno = Sel_Lno = -1;
            Line_se[0] = Line_se[1] = -1;
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Joins two existing points only. A click away from every point does nothing, and unlike
        /// sen_tuika_e no point is created. Line_se[0] holds the start chosen by an earlier click.
        /// </summary>
        public void sen_kessen_e(double mx, double my)
        {// 線分の制御：左クリック
            int PNo = ((MainFrm)this.MdiParent).Sokuten.SelSokuten(mx, my);
            if (PNo < 0)
            {	// 指定した範囲に測点要素がない
                return;
            }
            if (Line_se[0] == PNo)
            {	// 始点と終点が同じ
                return;
            }
            Line_se[1] = PNo;
            // Same ordered duplicate check as in sen_tuika_e, larger point number first.
            if (0 > line_kensaku(Math.Max(Line_se[0], Line_se[1]), Math.Min(Line_se[0], Line_se[1])))
            {
                return;
            }

            CPointD pt1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint();
            CPointD pt2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint();

            ((MainFrm)this.MdiParent).Line.AddLine(pt1.x, pt1.y, pt2.x, pt2.y, 0, 0,
                                 0, 0.0, 0, Line_se[0], Line_se[1]);
            DataFlag = true;
            // The end becomes the next start, so further clicks continue the chain from here.
            Line_se[0] = Line_se[1];
            pictureBox1.Refresh();
        }

        public void sen_sentaku(double mx, double my)
        {// 左クリック：線種指定
            // Picks a line, stores it in Sel_Lno with its endpoints in Line_se, and advances
            // Disp_Sw[0]. sen_bunkatu and sen_gousei take this selection as the line to split or
            // merge.
            Sel_Lno = ((MainFrm)this.MdiParent).Line.SelLine(mx, my);
            if (Sel_Lno < 0)
            {	// 指定した範囲に線分要素がない
                return;
            }
            Line_se[0] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
            Line_se[1] = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();

            Disp_Sw[0] = Disp_Sw[0] + 1;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            pictureBox1.Refresh(); // 線を点線で表示する
        }

        // 線分の分割
        public void sen_bunkatu(double mx, double my)
        {// (選択線分)  (対象となる場所)     (始点)	(終点)
            // Splits the selected line Sel_Lno (endpoints Line_se) at an existing point PNo. The
            // two new lines, Line_se[0]-PNo and PNo-Line_se[1], copy its pen, shape, Htbl, height
            // and flag, and then the original is deleted. On success, and on the rejections after
            // the endpoint check, Disp_Sw[0] is lowered and Sel_Lno cleared.
            CLineZokusei Line_Wk;
            CPointD pt1, pt2;
            int i, l1;

            int PNo = ((MainFrm)this.MdiParent).Sokuten.SelSokuten(mx, my);
            if (PNo < 0)
            {
                return;
            }
            // A point that is already an endpoint cannot split the line, and the selection is
            // kept.
            if (PNo == Line_se[0] || PNo == Line_se[1])
            {
                return;
            }
            // If either half already exists, the split is abandoned and the selection step is
            // undone.
            if (0 > line_kensaku(Math.Max(Line_se[0], PNo), Math.Min(Line_se[0], PNo)) ||
                0 > line_kensaku(Math.Max(PNo, Line_se[1]), Math.Min(PNo, Line_se[1])))
            {
                Disp_Sw[0] = Disp_Sw[0] - 1;
                Sel_Lno = -1;
                ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                pictureBox1.Refresh();
                return;
            }
            // 99999.999 means PNo has no height taken from its own lines yet.
            double ll2 = 99999.999;
            for (i = 0; i < ((MainFrm)this.MdiParent).Sokuten.GetZokusei(PNo).GetLineCnt(); i++)
            {
                l1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(PNo).GetLineNo(i);
                Line_Wk = ((MainFrm)this.MdiParent).Line.GetZokusei(l1);
                // && binds tighter than ||, so the test reads (LH_SYOKEI and LS_SENBUN) or
                // HL_RYOKEI or (HL_KESSEN and LS_SENBUN). HL_RYOKEI lines therefore qualify
                // whatever their shape, and the selected line is tested with the same grouping
                // below.
                if ((Line_Wk.GetFlag() == (int)LineH_TYPE.LH_SYOKEI
                       && Line_Wk.GetLineShape() == (int)LineSHAPE_TYPE.LS_SENBUN)
                      || (Line_Wk.GetFlag() == (int)LineH_TYPE.HL_RYOKEI
                      || Line_Wk.GetFlag() == (int)LineH_TYPE.HL_KESSEN
                     && Line_Wk.GetLineShape() == (int)LineSHAPE_TYPE.LS_SENBUN))
                {
                    // If any line through PNo qualifies, PNo's stored height is used as it is.
                    ll2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(PNo).GetH();
                    break;
                }
            }
            Line_Wk = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno);
            // A height already on PNo is kept. However, an HL_RYOKEI selected line whose H differs
            // from that height by more than 0.0001 cannot be split there, and the operation is
            // cancelled.
            if (ll2 < 99999.0)
            {
                int i1 = 0;
                if (Line_Wk.GetFlag() == (int)LineH_TYPE.HL_RYOKEI
                   && (Math.Abs(ll2 - Line_Wk.GetH()) > 0.0001))
                {
                    i1 = 1;
                }
                if (i1 == 1)
                {
                    Disp_Sw[0] = Disp_Sw[0] - 1;
                    Sel_Lno = -1;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    pictureBox1.Refresh();
                    return;
                }
            }
            else if (Line_Wk.GetFlag() == (int)LineH_TYPE.LH_SYOKEI
                  && Line_Wk.GetLineShape() == (int)LineSHAPE_TYPE.LS_SENBUN
                 || (Line_Wk.GetFlag() == (int)LineH_TYPE.HL_RYOKEI
                 || Line_Wk.GetFlag() == (int)LineH_TYPE.HL_KESSEN
                 && Line_Wk.GetLineShape() == (int)LineSHAPE_TYPE.LS_SENBUN))
            {   // 間の高さを計算する
                double h1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[0]).GetH();
                double h2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[1]).GetH();
                // Otherwise PNo gets a height from the line's ends. Equal end heights are copied
                // as they are; different ones are interpolated by distance along start, PNo, end.
                if (Math.Abs(h1 - h2) < 0.0001)
                {
                    ll2 = h1;
                }
                else
                {
                    pt1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint();
                    pt2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(PNo).GetPoint();
                    // kyori is the start-to-PNo distance and kyori1 adds the PNo-to-end distance.
                    // E.g. heights 10 and 20 with distances 3 and 7 give 10 + 10 / 10 * 3 = 13.
                    double kyori = Math.Sqrt(Math.Pow(pt1.x - pt2.x, 2) + Math.Pow(pt1.y - pt2.y, 2));
                    pt1 = pt2;
                    pt2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint();
                    double kyori1 = kyori + Math.Sqrt(Math.Pow(pt1.x - pt2.x, 2) + Math.Pow(pt1.y - pt2.y, 2));
                    ll2 = h1 + (h2 - h1) / kyori1 * kyori;
                }
                ((MainFrm)this.MdiParent).Sokuten.GetZokusei(PNo).SetH(ll2);
                // 標高データの書換え
            }

            // The first half keeps the original direction, from Line_se[0] to PNo.
            pt1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint();
            pt2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(PNo).GetPoint();

            ((MainFrm)this.MdiParent).Line.AddLine(pt1.x, pt1.y, pt2.x, pt2.y,
                             ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPenNo(),
                             ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetLineShape(),
                             ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetHtbl(),
                             ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetH(),
                             ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetFlag(),
                             Line_se[0], PNo);

            pt1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(PNo).GetPoint();
            pt2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint();

            ((MainFrm)this.MdiParent).Line.AddLine(pt1.x, pt1.y, pt2.x, pt2.y,
                                          ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPenNo(),
                                          ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetLineShape(),
                                          ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetHtbl(),
                                          ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetH(),
                                          ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetFlag(),
                                 PNo, Line_se[1]);
            // The original is deleted only after both AddLine calls, because they read its
            // attributes through Sel_Lno. ChkLPInfo(0) then runs on the changed data.
            DataFlag = true;
            ((MainFrm)this.MdiParent).Line.DelLine(Sel_Lno); // 分割元の線分要素を削除する        
            ((MainFrm)this.MdiParent).ChkLPInfo(0);
            // The selection step is undone once the split is done.
            Disp_Sw[0] = Disp_Sw[0] - 1;
            Sel_Lno = -1;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            pictureBox1.Refresh();
        }
        // 線分の合成
        
        public void sen_gousei(double mx, double my)
        {// 指定した位置の線分を選択する
            // Merges the selected line Sel_Lno with a picked line n that shares an endpoint with
            // it. The result is one line from the selected line's far end to the picked line's far
            // end. Its flag is chosen by priority, and both old lines are then deleted.
            CPointD pta, ptb;

            int n = ((MainFrm)this.MdiParent).Line.SelLine(mx, my);
            if (n < 0)
            {   // 指定した線分が存在しない
                return;
            }
            if (n == Sel_Lno)
            {   // 指定した線分と一緒の線分です。
                return;
            }
            int p1 = ((MainFrm)this.MdiParent).Line.GetZokusei(n).GetPnoSt();
            int p2 = ((MainFrm)this.MdiParent).Line.GetZokusei(n).GetPnoEd();
            // The picked line must share at least one endpoint with the selection, or the click is
            // ignored.
            if (Line_se[0] != p1 && Line_se[0] != p2 && Line_se[1] != p1 && Line_se[1] != p2)
            {   // 選択中の線分と接していない
                return;
            }
            int p3, p4;
            if (Line_se[0] == p1)
            {
                p3 = Line_se[1];
                p4 = p2;
            }
            else if (Line_se[1] == p1)
            {
                p3 = Line_se[0];
                p4 = p2;
            }
            else if (Line_se[0] == p2)
            {
                p3 = Line_se[1];
                p4 = p1;
            }
            else
            {
                p3 = Line_se[0];
                p4 = p1;
            }
            pta = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p3).GetPoint();
            ptb = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p4).GetPoint();
            // If a line p3-p4 already exists, the merge is refused and the selection step is
            // undone.
            if (0 > line_kensaku(Math.Max(p3, p4), Math.Min(p3, p4)))
            {
                Disp_Sw[0] = Disp_Sw[0] - 1;
                Sel_Lno = -1;
                ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                pictureBox1.Refresh();
                return;
            }
            int t1 = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetFlag();
            int t2 = ((MainFrm)this.MdiParent).Line.GetZokusei(n).GetFlag();
            int t;
            // Flag priority is HL_SAYU, then LH_RIKEI, then HL_KESSEN, then LH_SYOKEI. If neither
            // line has any of these, the selected line's flag is used.
            if (t1 == (int)LineH_TYPE.HL_SAYU || t2 == (int)LineH_TYPE.HL_SAYU)
            {
                t = (int)LineH_TYPE.HL_SAYU;
            }
            else if (t1 == (int)LineH_TYPE.LH_RIKEI || t2 == (int)LineH_TYPE.LH_RIKEI)
            {
                t = (int)LineH_TYPE.LH_RIKEI;
            }
            else if (t1 == (int)LineH_TYPE.HL_KESSEN || t2 == (int)LineH_TYPE.HL_KESSEN)
            {
                t = (int)LineH_TYPE.HL_KESSEN;
            }
            else if (t1 == (int)LineH_TYPE.LH_SYOKEI || t2 == (int)LineH_TYPE.LH_SYOKEI)
            {
                t = (int)LineH_TYPE.LH_SYOKEI;
            }
            else
            {
                t = t1;
            }
            double l1, l2;
            int h1; int h2;
            int h = 0;
            // HL_RYOKEI can only result when the selected line has it. Heights at p3 and p4 that
            // differ by more than 0.0001 cancel the merge.
            if (t == (int)LineH_TYPE.HL_RYOKEI)
            {
                l1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p3).GetH();
                l2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(p4).GetH();
                if (Math.Abs(l1 - l2) > 0.0001)
                {   // 路端の高さに差がある場合				
                    Disp_Sw[0] = Disp_Sw[0] - 1;
                    Sel_Lno = -1;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    pictureBox1.Refresh();
                    return;
                }
            }
            else if (t == (int)LineH_TYPE.LH_SYOKEI || t == (int)LineH_TYPE.HL_KESSEN)
            {
                // For LH_SYOKEI or HL_KESSEN the larger of the two shape values is kept; every
                // other flag gives shape 0.
                h1 = ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetLineShape();
                h2 = ((MainFrm)this.MdiParent).Line.GetZokusei(n).GetLineShape();
                h = Math.Max(h1, h2);
            }
            ((MainFrm)this.MdiParent).Line.AddLine(pta.x, pta.y, ptb.x, ptb.y,
                ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetPenNo(),
                h,
                ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetHtbl(),
                ((MainFrm)this.MdiParent).Line.GetZokusei(Sel_Lno).GetH(),
                t, p3, p4);
            // The new line takes pen, Htbl and H from the selected line. n is deleted before
            // Sel_Lno, and the shared point itself is not removed.
            DataFlag = true;

            ((MainFrm)this.MdiParent).Line.DelLine(n);
            ((MainFrm)this.MdiParent).Line.DelLine(Sel_Lno);

            // The selection step is undone after the merge.
            Disp_Sw[0] = Disp_Sw[0] - 1;
            Sel_Lno = -1;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

            pictureBox1.Refresh();
        }

        // 線分を持つ測点を選択する
        public void sen_tanten_s(double mx, double my)
        {
            // Selects a point for a later step only if at least one line uses it. On success
            // Sel_Pno keeps the point and Disp_Sw[0] advances.
            Sel_Pno = ((MainFrm)this.MdiParent).Sokuten.SelSokuten(mx, my);
            if (Sel_Pno < 0)
            {
                return;
            }
            if (((MainFrm)this.MdiParent).Sokuten.GetZokusei(Sel_Pno).GetLineCnt() == 0)
            {
                Sel_Pno = -1;// 線データがない要素は選択できない
                return;
            }

            Disp_Sw[0] = Disp_Sw[0] + 1;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }
    }
}
