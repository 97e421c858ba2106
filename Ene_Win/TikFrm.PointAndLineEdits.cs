/*
 * Mouse-click handlers on this drawing form that edit the parent window's point collection
 * (Sokuten) and line collection (Line). They merge one line end point into another point, toggle
 * delete or selection marks, move points by dialog, by click or by a distance along a picked line,
 * select by a drawn polygon to delete or clear flags, and set flags, shapes and heights on lines.
 * The handlers share form state: Sel_Pno, Sel_Lno, Line_se, the Sels_Lno and Sels_Pno mark arrays,
 * and Disp_Sw[0], which selects the mode and is stepped up when a first click picks something and
 * stepped back when the follow-up step ends. Lines keep their own copies of their end coordinates,
 * so every point move also rewrites the start or end coordinates of each line that references that
 * point. DataFlag is set after each change, and pictureBox1.Refresh redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ene_Win
{
	public partial class TikFrm : System.Windows.Forms.Form
	{
        //--------------------------------------------------
        //  共通処理
        //--------------------------------------------------
        // 点追加
        public void sen_tanten_e(double mx, double my)   // マウスのボタンがクリックされた時に発生するイベント
        {
            // Merges the point chosen by an earlier click (Sel_Pno must already be valid) into the
            // point under the click (tno). Every line ending at Sel_Pno is rewired to end at tno
            // instead, unless one of two checks cancels the whole merge first.
            CLineZokusei zSLine;
            int j, lno;

            //座標から点オブジェクトを選択
            int tno = ((MainFrm)MdiParent).Sokuten.SelSokuten(mx, my);
            // No point near the click: return with the mode and Sel_Pno unchanged, so the user can
            // simply click again.
            if (tno < 0) return;
            //選択した点と選択中の点が同じなら、探すの中止
            if (tno == Sel_Pno) return;

            //端点が他の点と共用かを調べる
            for (j = 0; j < ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetLineCnt(); j++)
            {
                // cor_sen_pno is the far end of this line as seen from Sel_Pno; after a merge the
                // line would join tno and that far end.
                lno = ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetLineNo(j);
                zSLine = ((MainFrm)MdiParent).Line.GetZokusei(lno);
                int cor_sen_pno;
                if (Sel_Pno == zSLine.GetPnoSt()) cor_sen_pno = zSLine.GetPnoEd();
                else cor_sen_pno = zSLine.GetPnoSt();
                // The pair is passed with the larger number first. A negative result from
                // line_kensaku for any line cancels the merge before any data is touched.
                if (0 > line_kensaku(Math.Max(tno, cor_sen_pno), Math.Min(tno, cor_sen_pno)))
                {
                    // Cancel path: step the mode back, drop the selection, update the status text
                    // and redraw; no point or line has been changed at this stage.
                    Disp_Sw[0]--; // 以前の状態に
                    Sel_Pno = -1;
                    ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                    pictureBox1.Refresh();
                    return;
                }
            }

            // 測点標高チェック
            int c = 0;
            // 99999.999 marks "no height found"; the tests below treat anything below 99999 as a
            // real height.
            double cor_hgt = 99999.999;
            double cor_sen_hgt = 99999.999;
            for (j = 0; j < ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetLineCnt(); j++)
            {
                lno = ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetLineNo(j);
                zSLine = ((MainFrm)MdiParent).Line.GetZokusei(lno);
                // A line counts for the height check when it has flag 2, or flag 1 or 3 with shape
                // 0.
                if ((zSLine.GetFlag() == 1 && zSLine.GetLineShape() == 0) || (zSLine.GetFlag() == 2) || ((zSLine.GetFlag() == 3 && zSLine.GetLineShape() == 0)))
                {
                    // c is set only when a flag 2 line touches Sel_Pno; only then can a height
                    // mismatch block the merge. cor_hgt takes Sel_Pno's own height once any
                    // qualifying line is found.
                    if (zSLine.GetFlag() == 2) c = 1;
                    cor_hgt = ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetH();
                }
            }
            // The same test on the target point, which stops at the first qualifying line because
            // the height read is the point's own and does not depend on the line.
            for (j = 0; j < ((MainFrm)MdiParent).Sokuten.GetZokusei(tno).GetLineCnt(); j++)
            {
                lno = ((MainFrm)MdiParent).Sokuten.GetZokusei(tno).GetLineNo(j);
                zSLine = ((MainFrm)MdiParent).Line.GetZokusei(lno);
                if ((zSLine.GetFlag() == 1 && zSLine.GetLineShape() == 0) || (zSLine.GetFlag() == 2) || ((zSLine.GetFlag() == 3 && zSLine.GetLineShape() == 0)))
                {
                    cor_sen_hgt = ((MainFrm)MdiParent).Sokuten.GetZokusei(tno).GetH();
                    break;
                }
            }
            // Example: Sel_Pno has a flag 2 line and height 10.0, tno has a flag 1 shape 0 line
            // and height 10.5; the difference 0.5 exceeds 0.0001, so the merge is cancelled.
            // Heights that differ by 0.0001 or less pass.
            if ((c == 1) && (cor_hgt < 99999) && (cor_sen_hgt < 99999) && (Math.Abs(cor_hgt - cor_sen_hgt) > 0.0001))
            {
                Disp_Sw[0]--; // 以前の状態に
                Sel_Pno = -1;
                ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                pictureBox1.Refresh();
                return;
            }

            // When only Sel_Pno had a qualifying line, tno inherits its height; when both had one,
            // tno keeps its own height.
            if ((cor_hgt < 99999) && (cor_sen_hgt > 99999))
            {
                ((MainFrm)MdiParent).Sokuten.GetZokusei(tno).SetH(cor_hgt);
            }

            //端点を一つにまとめる
            for (j = 0; j < ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetLineCnt(); j++)
            {
                // Rewiring pass over the same lines that were checked above.
                lno = ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetLineNo(j);
                zSLine = ((MainFrm)MdiParent).Line.GetZokusei(lno);
                //操作下に置く点番号と操作点に置き換える点番号の判断
                int cor_sen_pno, cor_take_pno;
                // The end that equals Sel_Pno is replaced by tno. If Sel_Pno was the start, the
                // pair is (tno, old end); otherwise it is (old start, tno).
                if (Sel_Pno == zSLine.GetPnoSt())
                {
                    cor_sen_pno = tno;
                    cor_take_pno = zSLine.GetPnoEd();
                }
                else
                {
                    cor_sen_pno = zSLine.GetPnoSt();
                    cor_take_pno = tno;
                }

                //単独線なら同じ点を持つ線データは削除
                if (cor_sen_pno == cor_take_pno)
                {
                    ((MainFrm)MdiParent).Line.DelLine(lno);
                    // If the far end is tno itself, the line would start and end on one point, so
                    // it is deleted instead of rewired.
                    continue;
                }

                //選択線の点を変える
                if (cor_sen_pno < cor_take_pno)
                {
                    // Ends are stored with the smaller point number as the start. Example: tno 3
                    // and far end 7 give start 3 and end 7; tno 9 and far end 7 give start 7 and
                    // end 9. Coordinates are copied from the point records.
                    zSLine.SetPnoSt(cor_sen_pno);
                    zSLine.SetPointSt(new CPointD(((MainFrm)MdiParent).Sokuten.GetZokusei(cor_sen_pno).GetPoint().x,
                                                  ((MainFrm)MdiParent).Sokuten.GetZokusei(cor_sen_pno).GetPoint().y));
                    zSLine.SetPnoEd(cor_take_pno);
                    zSLine.SetPointEd(new CPointD(((MainFrm)MdiParent).Sokuten.GetZokusei(cor_take_pno).GetPoint().x,
                                                  ((MainFrm)MdiParent).Sokuten.GetZokusei(cor_take_pno).GetPoint().y));
                }
                else
                {
                    zSLine.SetPnoSt(cor_take_pno);
                    zSLine.SetPointSt(new CPointD(((MainFrm)MdiParent).Sokuten.GetZokusei(cor_take_pno).GetPoint().x,
                                                  ((MainFrm)MdiParent).Sokuten.GetZokusei(cor_take_pno).GetPoint().y));
                    zSLine.SetPnoEd(cor_sen_pno);
                    zSLine.SetPointEd(new CPointD(((MainFrm)MdiParent).Sokuten.GetZokusei(cor_sen_pno).GetPoint().x,
                                                  ((MainFrm)MdiParent).Sokuten.GetZokusei(cor_sen_pno).GetPoint().y));
                }
            }
            // After a successful merge, the data is marked changed and ChkLPInfo(0) is called on
            // the parent before the mode is left.
            DataFlag = true;
            ((MainFrm)MdiParent).ChkLPInfo(0);

            // Leaves the mode the same way as the cancel paths.
            Disp_Sw[0]--; // 以前の状態に
            Sel_Pno = -1;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        // 線削除
        public void sen_sakujyo(double mx, double my)    // マウスのボタンがクリックされた時に発生するイベント
        {
            // Toggles the delete mark of the clicked line in Sels_Lno. Nothing is deleted here,
            // and this method does not redraw. Without a mark array it does nothing.
            if (Sels_Lno == null) return;

            //座標から線オブジェクトを選択
            int tno = ((MainFrm)MdiParent).Line.SelLine(mx, my);
            if (tno < 0) return;
            // 0 becomes 1 and any other value becomes 0, so a second click on the same line
            // removes its mark.
            if (Sels_Lno[tno] == 0) Sels_Lno[tno] = 1;
            else Sels_Lno[tno] = 0;
        }

        // 点選択
        public void ten_hensyu(double mx, double my)   // マウスのボタンがクリックされた時に発生するイベント
        {
            //座標から点オブジェクトを選択
            Sel_Pno = ((MainFrm)MdiParent).Sokuten.SelSokuten(mx, my);
            // No point near the click: return without opening the dialog.
            if (Sel_Pno < 0) return;
            // Redraws with Sel_Pno set before the modal dialog opens.
            pictureBox1.Refresh();

            CPointD tenP = ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).GetPoint();
            Ten_Tuika tuikaFrm = new Ten_Tuika();
            // Coordinates are shown with three decimals, e.g. 12.3456 is shown as 12.346.
            tuikaFrm.txtX.Text = string.Format("{0:0.000}", tenP.x);
            tuikaFrm.txtY.Text = string.Format("{0:0.000}", tenP.y);
            tuikaFrm.btnOk.Text = "OK";
            tuikaFrm.btnCancel.Text = "キャンセル";
            tuikaFrm.Text = "点座標編集";
            if (tuikaFrm.ShowDialog() == DialogResult.OK)
            {
                mx = Convert.ToDouble(tuikaFrm.txtX.Text);
                my = Convert.ToDouble(tuikaFrm.txtY.Text);
                // The new position is applied only when GosaSokuten, with tolerance 0.001, returns
                // a negative value; otherwise the dialog closes and nothing changes.
                if (0 > ((MainFrm)MdiParent).Sokuten.GosaSokuten(mx, my, 0.001)) //誤差
                {
                    ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).SetPoint(new CPointD(mx, my));
                    int i;
                    CLineZokusei lin;
                    // Scans every line slot. Slots with a negative pen number are skipped, and the
                    // others have their stored end coordinates updated for this point.
                    int MaxLine = ((MainFrm)MdiParent).Line.GetMaxCount();
                    for (i = 0; i < MaxLine; i++)
                    {
                        if (0 <= ((MainFrm)MdiParent).Line.GetZokusei(i).GetPenNo())
                        {
                            lin = ((MainFrm)MdiParent).Line.GetZokusei(i);
                            if ((Sel_Pno == lin.GetPnoSt()) || (Sel_Pno == lin.GetPnoEd()))
                            {
                                // Both tests run separately, so a line with both ends on Sel_Pno
                                // gets both ends updated.
                                if (Sel_Pno == lin.GetPnoSt()) lin.SetPointSt(new CPointD(mx, my));
                                if (Sel_Pno == lin.GetPnoEd()) lin.SetPointEd(new CPointD(mx, my));
                            }
                        }
                    }
                    DataFlag = true;
                }
            }

            // The selection is cleared and the dialog disposed on OK, Cancel and rejected input
            // alike.
            Sel_Pno = -1;
            pictureBox1.Refresh();
            tuikaFrm.Dispose();
        }

        //測点移動 （２００３．６．１７） 
        public void ten_hensyu_ms(double mx, double my)    // マウスのボタンがクリックされた時に発生するイベント
        {
            // First click of a click-to-move: it stores the picked point in Sel_Pno and steps the
            // mode up. Sel_Pno stays set for ten_hensyu_md.
            Sel_Pno = ((MainFrm)MdiParent).Sokuten.SelSokuten(mx, my);
            if (Sel_Pno < 0) return;
            // Stepping up the mode sends the next step to the follow-up handler; the status line
            // shows the new state.
            Disp_Sw[0]++; 
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        //測点移動 （２００３．６．１７） 
        public void ten_hensyu_md(double mx, double my)    // マウスのボタンがクリックされた時に発生するイベント
        {
            //端点登録不可確認
            if (0 <= ((MainFrm)MdiParent).Sokuten.GosaSokuten(mx, my, 0.001)) return;

            ((MainFrm)MdiParent).Sokuten.GetZokusei(Sel_Pno).SetPoint(new CPointD(mx, my));
            // Needs a valid Sel_Pno from ten_hensyu_ms. The click position is rejected when it
            // lies within 0.001 of a point, as judged by GosaSokuten. This method clears neither
            // Sel_Pno nor the mode, so later clicks keep moving the same point.
            int i;
            CLineZokusei lin;
            // Updates the coordinates that every line in use keeps for this point, as in
            // ten_hensyu.
            int MaxLine = ((MainFrm)MdiParent).Line.GetMaxCount();
            for (i = 0; i < MaxLine; i++)
            {
                if (0 <= ((MainFrm)MdiParent).Line.GetZokusei(i).GetPenNo())
                {
                    lin = ((MainFrm)MdiParent).Line.GetZokusei(i);
                    if ((Sel_Pno == lin.GetPnoSt()) || (Sel_Pno == lin.GetPnoEd()))
                    {
                        if (Sel_Pno == lin.GetPnoSt()) lin.SetPointSt(new CPointD(mx, my));
                        if (Sel_Pno == lin.GetPnoEd()) lin.SetPointEd(new CPointD(mx, my));
                    }
                }
            }
            DataFlag = true;
            pictureBox1.Refresh();
        }

        // 点移動（２点選択）
        public void ten_idou_k(double mx, double my)   // マウスのボタンがクリックされた時に発生するイベント
        {
            //座標から線オブジェクトを選択
            Sel_Lno = ((MainFrm)MdiParent).Line.SelLine(mx, my);
            // No line under the click: nothing is set and the mode stays where it was.
            if (Sel_Lno < 0) return;

            //座標から点オブジェクトを選択
            CPointD sLp = ((MainFrm)MdiParent).Sokuten.GetZokusei(((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt()).GetPoint();
            CPointD eLp = ((MainFrm)MdiParent).Sokuten.GetZokusei(((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd()).GetPoint();
            // dl1 and dl2 are the click's distances to the line's start and end points.
            double dl1 = Math.Sqrt( Math.Pow(sLp.x - mx,2) + Math.Pow(sLp.y - my,2));
            double dl2 = Math.Sqrt( Math.Pow(eLp.x - mx,2) + Math.Pow(eLp.y - my,2));
            //最も近い点を計算
            if (dl1 < dl2)
            {
                // Line_se[0] is the end nearer to the click and Line_se[1] the farther one.
                // Example: a click at (1,0) on a line from (0,0) to (10,0) gives dl1=1 and dl2=9,
                // so the start goes into Line_se[0]. On a tie, the end goes into Line_se[0].
                Line_se[0] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[1] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            else
            {
                Line_se[1] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[0] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            // Steps the mode up for the step where points are marked and then moved along this
            // line's direction.
            Disp_Sw[0]++; // 点移動のサブ           
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            pictureBox1.Refresh();
        }

        // 点移動（２点選択）
        public void ten_idou_s(double mx, double my)   // マウスのボタンがクリックされた時に発生するイベント
        {
            // Toggles the move mark of the clicked point. Unlike ten_sakujyo, points with lines
            // can be marked.
            if (Sels_Pno == null) return;

            //座標から点オブジェクトを選択
            int tno = ((MainFrm)MdiParent).Sokuten.SelSokuten(mx, my);
            if (tno < 0) return;
            // 0 becomes 1 and any other value becomes 0, so clicking twice removes the mark.
            if (Sels_Pno[tno] == 0) Sels_Pno[tno] = 1;
            else Sels_Pno[tno] = 0;
            pictureBox1.Refresh();
        }

        // 点移動（指示点数）
        public int ten_idou_d()    // マウスのボタンがクリックされた時に発生するイベント
        {
            CSokutenZokusei sp;
            CLineZokusei zSLine;
            CPointD[] oldP;
            int i, j, sPno;

            // Needs Sels_Pno to hold at least Sels_Pcnt entries and Line_se to hold the line
            // picked in ten_idou_k.
            int[] selNo = new int[Sels_Pcnt];
            // オブジェクト記録
            i = 0;
            sPno = 0;
            // selNo collects the indexes of the marked points in ascending order; sPno ends as
            // their count.
            for (i = 0; i < Sels_Pcnt; i++)
            {
                if (Sels_Pno[i] != 0)
                {
                    selNo[sPno] = i;
                    sPno++;
                }
            }
            // With no marked point it returns -1 with the mode, Line_se and Sel_Lno unchanged.
            if (sPno > 0)
            {
                oldP = new CPointD[sPno];
                // The original positions are kept so that a rejected move can be put back.
                for (i = 0; i < sPno; i++) oldP[i] = ((MainFrm)MdiParent).Sokuten.GetZokusei(selNo[i]).GetPoint();

                Ten_idou idouF = new Ten_idou();
                idouF.Owner = this;
                idouF.txtIdou.Text = "0.000";
                // The distance dialog repeats until the user cancels it or confirms a move.
                for (; ; )
                {
                    if (idouF.ShowDialog() != DialogResult.OK) break;
                    double cIdou = Convert.ToDouble(idouF.txtIdou.Text);
                    // The direction runs from Line_se[1] (far end) to Line_se[0] (near end).
                    // Example: Line_se[1] at (0,0) and Line_se[0] at (3,4) with a distance of 5
                    // move each point by (+3,+4); a negative distance moves the points the other
                    // way.
                    double ang = Math.Atan2(((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint().y -
                                            ((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint().y,
                                            ((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint().x -
                                            ((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[1]).GetPoint().x);

                    for (i = 0; i < sPno; i++)
                    {
                        sp = ((MainFrm)MdiParent).Sokuten.GetZokusei(selNo[i]);
                        // Each point is moved on its own. A point whose new position is too close
                        // to an existing point stays where it is while the others move. Points
                        // moved earlier in this loop count as existing points for the later
                        // checks.
                        double dx = sp.GetPoint().x, dy = sp.GetPoint().y;

                        dx += Math.Cos(ang) * cIdou;
                        dy += Math.Sin(ang) * cIdou;

                        // The new coordinates go through GlobalObjects.ymarume with 3 before the
                        // collision check and the update.
                        dx = GlobalObjects.ymarume(dx, 3);
                        dy = GlobalObjects.ymarume(dy, 3);

                        //端点登録不可確認
                        if (0 > ((MainFrm)MdiParent).Sokuten.GosaSokuten(dx, dy, 0.001)) //誤差
                        {
                            //値の変更
                            sp.SetPoint(new CPointD(dx, dy));
                            //線端の変更
                            for (j = 0; j < ((MainFrm)MdiParent).Line.GetMaxCount(); j++)
                            {
                                zSLine = ((MainFrm)MdiParent).Line.GetZokusei(j);
                                if (0 <= zSLine.GetPenNo())
                                {
                                    if (selNo[i] == zSLine.GetPnoSt())
                                        zSLine.SetPointSt(new CPointD(dx, dy));
                                    if (selNo[i] == zSLine.GetPnoEd())
                                        zSLine.SetPointEd(new CPointD(dx, dy));
                                }
                            }
                        }
                    }
                    // Redraws the preview of the move, then asks for confirmation.
                    pictureBox1.Refresh();

                    // Yes keeps the moved positions, marks the data changed and leaves the loop.
                    // No falls through to the restore below, and the dialog opens again.
                    if (DialogResult.Yes == MessageBox.Show("選択した測点要素を移動します。", "測点移動", MessageBoxButtons.YesNo))
                    {
                        DataFlag = true;
                        break;
                    }

                    //編集前に戻す
                    for (i = 0; i < sPno; i++)
                    {
                        // Puts every marked point back at its saved position and restores the line
                        // end coordinates that refer to it.
                        sp = ((MainFrm)MdiParent).Sokuten.GetZokusei(selNo[i]);
                        //値の変更
                        sp.SetPoint(new CPointD(oldP[i].x, oldP[i].y));
                        //線端の変更
                        for (j = 0; j < ((MainFrm)MdiParent).Line.GetMaxCount(); j++)
                        {
                            zSLine = ((MainFrm)MdiParent).Line.GetZokusei(j);
                            if (0 <= zSLine.GetPenNo())
                            {
                                if (selNo[i] == zSLine.GetPnoSt())
                                    zSLine.SetPointSt(new CPointD(oldP[i].x, oldP[i].y));
                                if (selNo[i] == zSLine.GetPnoEd())
                                    zSLine.SetPointEd(new CPointD(oldP[i].x, oldP[i].y));
                            }
                        }
                    }
                    pictureBox1.Refresh();
                }
                // Shared exit, whether the move was accepted or cancelled: marks cleared, Sel_Lno
                // reset, mode stepped back, and 0 returned.
                idouF.Dispose();
                selNo = null;
                oldP = null;

                Sel_Lno = -1;
                for (i = 0; i < Sels_Pcnt; i++) Sels_Pno[i] = 0;
                Disp_Sw[0]--; // 以前の状態に
                ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                pictureBox1.Refresh();
                return 0;
            }
            selNo = null;
            return -1;
        }

        // 点削除
        public void ten_sakujyo(double mx, double my)    // マウスのボタンがクリックされた時に発生するイベント
        {
            // Toggles the delete mark of the clicked point. A point that still has any line
            // attached cannot be marked.
            if (Sels_Pno == null) return;

            //座標から点オブジェクトを選択
            int tno = ((MainFrm)MdiParent).Sokuten.SelSokuten(mx, my);
            if (tno < 0) return;

            //点に線が繋がっていれば、削除不可
            if (0 < ((MainFrm)MdiParent).Sokuten.GetZokusei(tno).GetLineCnt()) return;

            // Reached only for points with no lines; 0 becomes 1 and any other value becomes 0.
            if (Sels_Pno[tno] == 0) Sels_Pno[tno] = 1;
            else Sels_Pno[tno] = 0;
        }

        // 削除領域設定
        public int delarea_set()    // マウスのボタンがクリックされた時に発生するイベント
        {
            // Works on the polygon collected in the parent's m_pDelPLine. When the polygon is
            // empty, this method returns -1 and does nothing.
            if (((MainFrm)MdiParent).m_pDelPLine.GetCount() > 0)
            {
                // Draws the polygon straight onto a Graphics object from the picture box at the
                // current scroll offsets, then disposes it.
                Graphics g = pictureBox1.CreateGraphics();
                ((MainFrm)MdiParent).DrawPolyLine(this, Gamen, g, hScrollBar1.Value, vScrollBar1.Value);
                g.Dispose();
                // At least three vertices are needed before the area is used.
                if (((MainFrm)MdiParent).m_pDelPLine.GetCount() >= 3)
                {
                    CPointD p0, p1, pt;
                    p0 = ((MainFrm)MdiParent).m_pDelPLine.HeadPoint();
                    p1 = ((MainFrm)MdiParent).m_pDelPLine.TailPoint();
                    // Unless ave_chk_ktn returns 1 for the closing side from tail to head, the
                    // polygon is closed by appending its head point and used for selection. When
                    // it returns 1, the polygon is only cleared below.
                    if (GlobalObjects.ave_chk_ktn(p1.x, p1.y, p0.x, p0.y, ((MainFrm)MdiParent).m_pDelPLine) != 1)
                    {
                        ((MainFrm)MdiParent).m_pDelPLine.AddPolyLine(p0);
                        DialogResult da = new DialogResult();

                        // The value from ave_chk_Left_Right is passed to every inside test on this
                        // polygon.
                        int chk = GlobalObjects.ave_chk_Left_Right(((MainFrm)MdiParent).m_pDelPLine);
                        int cor_chk = 0;//選択点数

                        // Line modes: 48 takes every line in use, while 42, 52, 132 and 72 take
                        // only lines with flag 2, 1, 3 and 4 respectively. A line is marked only
                        // when both of its ends test 0 with ave_chk_naigai.
                        if ((Disp_Sw[0] == 48) || (Disp_Sw[0] == 42) || (Disp_Sw[0] == 52) || (Disp_Sw[0] == 132) || (Disp_Sw[0] == 72))
                        {
                            for (int i = 0; i < ((MainFrm)MdiParent).Line.GetMaxCount(); i++)
                            {
                                CLineZokusei zSLine = ((MainFrm)MdiParent).Line.GetZokusei(i);//線
                                if (0 <= zSLine.GetPenNo())
                                {
                                    if (Disp_Sw[0] == 42)
                                    {
                                        if (2 != zSLine.GetFlag()) continue;
                                    }
                                    else if (Disp_Sw[0] == 52)
                                    {
                                        if (1 != zSLine.GetFlag()) continue;
                                    }
                                    else if (Disp_Sw[0] == 132)
                                    {
                                        if (3 != zSLine.GetFlag()) continue;
                                    }
                                    else if (Disp_Sw[0] == 72)
                                    {
                                        if (4 != zSLine.GetFlag()) continue;
                                    }
                                    CPointD sP = zSLine.GetPointSt();
                                    CPointD eP = zSLine.GetPointEd();
                                    if ((GlobalObjects.ave_chk_naigai(sP.x, sP.y, chk, ((MainFrm)MdiParent).m_pDelPLine) == 0) &&
                                        (GlobalObjects.ave_chk_naigai(eP.x, eP.y, chk, ((MainFrm)MdiParent).m_pDelPLine) == 0))
                                    {
                                        Sels_Lno[i] = 1;
                                        cor_chk++;
                                    }
                                }
                            }
                        }
                        else if (Disp_Sw[0] == 49)
                        {
                            // Mode 49 marks points instead, and only those in use with no lines
                            // attached that test 0 as inside.
                            for (int i = 0; i < ((MainFrm)MdiParent).Sokuten.GetMaxCount(); i++)
                            {
                                CSokutenZokusei zSP = ((MainFrm)MdiParent).Sokuten.GetZokusei(i);//点
                                if ((0 <= zSP.GetPenNo()) && (zSP.GetLineCnt() == 0))
                                {
                                    CPointD tP = zSP.GetPoint();
                                    if (GlobalObjects.ave_chk_naigai(tP.x, tP.y, chk, ((MainFrm)MdiParent).m_pDelPLine) == 0)
                                    {
                                        Sels_Pno[i] = 1;
                                        cor_chk++;
                                    }
                                }
                            }
                        }

                        // Nothing found: the polygon is cleared and 0 is returned without asking
                        // the user.
                        if (cor_chk == 0)
                        {
                            ((MainFrm)MdiParent).m_pDelPLine.Clear();
                            pictureBox1.Refresh();
                            return 0;
                        }

                        DeP_X = 99999999.999;
                        DeP_Y = 99999999.999;

                        pictureBox1.Refresh();

                        // The flag-filtered modes ask about releasing the selection; modes 48 and
                        // 49 ask about deleting it.
                        if ((Disp_Sw[0] == 42) || (Disp_Sw[0] == 52) || (Disp_Sw[0] == 132) || (Disp_Sw[0] == 72))
                            da = MessageBox.Show("選択したデータを解除します。", "解除", MessageBoxButtons.YesNo);
                        else da = MessageBox.Show("選択したデータを削除します。", "削除", MessageBoxButtons.YesNo);
                        // No: all marks for the current mode are cleared and the polygon is
                        // dropped; no data changes.
                        if (da == DialogResult.No)
                        {
                            if ((Disp_Sw[0] == 48) || (Disp_Sw[0] == 42) || (Disp_Sw[0] == 52) || (Disp_Sw[0] == 132) || (Disp_Sw[0] == 72))
                                for (int i = 0; i < Sels_Lcnt; i++) Sels_Lno[i] = 0;
                            else if (Disp_Sw[0] == 49)
                                for (int i = 0; i < Sels_Pcnt; i++) Sels_Pno[i] = 0;
                            ((MainFrm)MdiParent).m_pDelPLine.Clear();
                            pictureBox1.Refresh();
                            return 0;
                        }

                        // Releasing keeps each line but resets its shape and flag to 0.
                        if ((Disp_Sw[0] == 42) || (Disp_Sw[0] == 52) || (Disp_Sw[0] == 132) || (Disp_Sw[0] == 72))
                        {
                            for (int i = 0; i < Sels_Lcnt; i++)
                            {
                                if (Sels_Lno[i] != 0)
                                {
                                    Sels_Lno[i] = 0;
                                    CLineZokusei zSLine = ((MainFrm)MdiParent).Line.GetZokusei(i);
                                    zSLine.SetLineShape(0);
                                    zSLine.SetFlag(0);
                                }
                            }
                        }
                        else if (Disp_Sw[0] == 48)
                        {
                            // Mode 48 deletes the marked lines and mode 49 the marked points,
                            // clearing each mark as it goes.
                            for (int i = 0; i < Sels_Lcnt; i++)
                            {
                                if (Sels_Lno[i] != 0)
                                {
                                    Sels_Lno[i] = 0;
                                    ((MainFrm)MdiParent).Line.DelLine(i);
                                }
                            }
                        }
                        else if (Disp_Sw[0] == 49)
                        {
                            for (int i = 0; i < Sels_Pcnt; i++)
                            {
                                if (Sels_Pno[i] != 0)
                                {
                                    Sels_Pno[i] = 0;
                                    ((MainFrm)MdiParent).Sokuten.DelSokuten(i);
                                }
                            }
                        }
                        DataFlag = true;
                    }
                }
                ((MainFrm)MdiParent).m_pDelPLine.Clear();
                // Every path that had at least one vertex ends here or earlier with the polygon
                // cleared and 0 returned.
                pictureBox1.Refresh();
                return 0;
            }
            // -1 tells the caller that no area was set.
            return -1; // 削除しない
        }

        // フラグ線種セット処理
        public void flag_change(double mx, double my, int sw)    // マウスのボタンがクリックされた時に発生するイベント
        {
            //座標から線オブジェクトを選択
            int tno = ((MainFrm)MdiParent).Line.Sel_Line_Sw(mx, my, sw);
            // Sel_Line_Sw also receives sw when picking the line. A miss does nothing.
            if (tno < 0) return;

            // sw 0 toggles the selection of the whole connected run of lines. Any other sw resets
            // the flag and shape on that run.
            if (sw == 0) RenzokuLineSw(tno);
            else RenzokuLineFg(tno);
        }
        //-------------------------------------------------------
        // 台帳
        //-------------------------------------------------------
        // 連続線選択 クリックした線の前後に繋がっている測線を表示
        public void RenzokuLineSw(int lno)
        {
            // Walks outward from the clicked line through points that have exactly two lines and
            // gives every line reached the clicked line's new selection state, so the whole run
            // toggles together.
            if (Sels_Lno == null) return;
            int i, swPoint;

            //判定用測線選択状態
            if (Sels_Lno[lno] == 0) swPoint = 1;
            else swPoint = 0;
            // The clicked line is toggled first, and its new value is copied to the rest of the
            // run instead of each line being toggled on its own.
            Sels_Lno[lno] = swPoint;

            // Pass 0 walks from the start end of the clicked line and pass 1 from its end end.
            for (i = 0; i < 2; i++)
            {
                int noPno;                  //現在の測点番号
                int chkLno;                 //探す測線の番号

                if (i == 0) noPno = ((MainFrm)MdiParent).Line.GetZokusei(lno).GetPnoSt();
                else noPno = ((MainFrm)MdiParent).Line.GetZokusei(lno).GetPnoEd();
                // chkLno is the line arrived from; at each point, the other of the two lines is
                // the next step.
                chkLno = lno;//一番最初の線から探す
                for (; ; )
                {
                    //線が二つ繋がっていなければ無視
                    if (((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineCnt() != 2) break;

                    //探していた線以外の線を探す
                    if (((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineNo(0) == chkLno)
                        chkLno = ((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineNo(1);
                    else chkLno = ((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineNo(0);

                    //一周したら抜ける
                    if (chkLno == lno)
                    {
                        pictureBox1.Refresh();
                        return;
                    }

                    //検索線を選択状態
                    Sels_Lno[chkLno] = swPoint;

                    //２線の共通測点を見失わないように
                    if (((MainFrm)MdiParent).Line.GetZokusei(chkLno).GetPnoSt() == noPno)
                        noPno = ((MainFrm)MdiParent).Line.GetZokusei(chkLno).GetPnoEd();
                    else noPno = ((MainFrm)MdiParent).Line.GetZokusei(chkLno).GetPnoSt();
                }
            }
            pictureBox1.Refresh();
        }
        //-----------------------------------------------------------
        // 連続線フラグ・線種 クリックした線の前後に繋がっている測線を
        //                    指定したフラグと線種を設定する
        //-----------------------------------------------------------
        public void RenzokuLineFg(int lno)
        {
            // Same walk as RenzokuLineSw, but every line on the run, including the clicked one,
            // gets shape 0 and flag 0.
            CLineZokusei zSLine;
            zSLine = ((MainFrm)MdiParent).Line.GetZokusei(lno);
            zSLine.SetLineShape(0);
            zSLine.SetFlag(0);
            for (int i = 0; i < 2; i++)
            {
                int noPno;                  //現在の測点番号
                int chkLno;                 //探す測線の番号

                if (i == 0) noPno = ((MainFrm)MdiParent).Line.GetZokusei(lno).GetPnoSt();
                else noPno = ((MainFrm)MdiParent).Line.GetZokusei(lno).GetPnoEd();
                chkLno = lno;//一番最初の線から探す
                for (; ; )
                {
                    //線が二つ繋がっていなければ無視
                    if (((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineCnt() != 2) break;

                    //探していた線以外の線を探す
                    if (((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineNo(0) == chkLno)
                        chkLno = ((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineNo(1);
                    else chkLno = ((MainFrm)MdiParent).Sokuten.GetZokusei(noPno).GetLineNo(0);

                    //一周したら抜ける
                    if (chkLno == lno)
                    {
                        // A closed loop is finished at this point, so the data is marked changed
                        // here as well.
                        DataFlag = true;
                        pictureBox1.Refresh();
                        return;
                    }

                    //検索線のフラグと線種を設定
                    zSLine = ((MainFrm)MdiParent).Line.GetZokusei(chkLno);
                    zSLine.SetLineShape(0);
                    zSLine.SetFlag(0);

                    //２線の共通測点を見失わないように
                    if (((MainFrm)MdiParent).Line.GetZokusei(chkLno).GetPnoSt() == noPno)
                        noPno = ((MainFrm)MdiParent).Line.GetZokusei(chkLno).GetPnoEd();
                    else noPno = ((MainFrm)MdiParent).Line.GetZokusei(chkLno).GetPnoSt();
                }
            }
            DataFlag = true;
            pictureBox1.Refresh();
        }
        // 推進線設定１
        public int suishin_set1()    // マウスのボタンがクリックされた時に発生するイベント
        {
            // Sets the height and flag 2 on every line marked in Sels_Lno, and the same height on
            // both end points of each.
            CLineZokusei zSLine;

            // 現在の値を取り出し
            double dl = 99999.999;
            // dl starts at the "not set" value. The first marked line loads the last used value
            // Suisin_dl, and the first marked line with flag 2 supplies its own height instead.
            // With no line marked, dl stays unset and -1 is returned with no dialog. The same
            // happens when Suisin_dl is 99999 or more and no marked line has flag 2.
            for (int i = 0; i < Sels_Lcnt; i++)
            {
                if (Sels_Lno[i] != 0)
                {
                    if (dl > 99999) dl = Suisin_dl;
                    if (((MainFrm)MdiParent).Line.GetZokusei(i).GetFlag() == 2)
                    {
                        dl = ((MainFrm)MdiParent).Line.GetZokusei(i).GetH();
                        break;
                    }
                }
            }

            if (dl < 99999)
            {
                Suishin sFrm = new Suishin();
                // The starting value is shown with one decimal.
                sFrm.txtH.Text = string.Format("{0:0.0}", dl);

                if (sFrm.ShowDialog() == DialogResult.OK)
                {
                    // The entered value is kept in Suisin_dl as the default for the next call.
                    Suisin_dl = Convert.ToDouble(sFrm.txtH.Text);
                    for (int i = 0; i < Sels_Lcnt; i++)
                    {
                        if (Sels_Lno[i] != 0)
                        {
                            zSLine = ((MainFrm)MdiParent).Line.GetZokusei(i);
                            zSLine.SetH(Suisin_dl);
                            zSLine.SetFlag(2);
                            ((MainFrm)MdiParent).Sokuten.GetZokusei(zSLine.GetPnoSt()).SetH(Suisin_dl);
                            ((MainFrm)MdiParent).Sokuten.GetZokusei(zSLine.GetPnoEd()).SetH(Suisin_dl);
                        }
                    }
                    DataFlag = true;
                }

                // Marks are cleared whether the dialog was confirmed or cancelled; 0 is returned
                // in both cases.
                for (int i = 0; i < Sels_Lcnt; i++) Sels_Lno[i] = 0;
                pictureBox1.Refresh();
                sFrm.Dispose();
                return 0;
            }
            return -1;
        }

        // 地形線設定１
        public void tikei_set1(double mx, double my)    // マウスのボタンがクリックされた時に発生するイベント
        {
            CPointD sLp, eLp;
            CLineZokusei zSLine;
            double dl1;
            double dl2;

            //座標から線オブジェクトを選択
            if (Disp_Sw[0] == 50) Sel_Lno = ((MainFrm)MdiParent).Line.Sel_Line_Sw(mx, my, 2);
            else Sel_Lno = ((MainFrm)MdiParent).Line.Sel_Line_Sw(mx, my, 4);
            // Mode 50 picks the line with switch value 2 and other modes with 4. A miss does
            // nothing.
            if (Sel_Lno < 0) return;

            //座標から点オブジェクトを選択
            sLp = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt();
            eLp = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd();
            dl1 = Math.Sqrt(Math.Pow(sLp.x - mx, 2) + Math.Pow(sLp.y - my, 2));
            dl2 = Math.Sqrt(Math.Pow(eLp.x - mx, 2) + Math.Pow(eLp.y - my, 2));
            // 最も近い点を計算
            if (dl1 < dl2)
            {
                // Line_se[0] gets the end nearer to the click and Line_se[1] the farther one,
                // which decides which height field applies to which end.
                Line_se[0] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[1] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }
            else
            {
                Line_se[1] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
                Line_se[0] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }

            pictureBox1.Refresh();

            Hojyo hFrm = new Hojyo();
            hFrm.Owner = this;

            if (hFrm.ShowDialog() == DialogResult.OK)
            {
                zSLine = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno);
                // The shape comes from the radio buttons, and 0 is used when neither of the two is
                // checked.
                if (hFrm.rdoLineShape1.Checked == true) zSLine.SetLineShape(1);
                else if (hFrm.rdoLineShape2.Checked == true) zSLine.SetLineShape(2);
                else zSLine.SetLineShape(0);

                // Mode 50 sets flag 1 and other modes flag 3.
                if (Disp_Sw[0] == 50) zSLine.SetFlag(1);
                else zSLine.SetFlag(3);

                // Heights are written only for shape 0: txtH1 goes to the nearer end and txtH2 to
                // the farther one.
                if (zSLine.GetLineShape() == 0)
                {
                    ((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[0]).SetH(Convert.ToDouble(hFrm.txtH1.Text));
                    ((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[1]).SetH(Convert.ToDouble(hFrm.txtH2.Text));
                }
                DataFlag = true;
            }

            // The line and end selection is reset after OK and after Cancel.
            Sel_Lno = -1;
            Line_se[0] = Line_se[1] = -1;
            pictureBox1.Refresh();
            hFrm.Dispose();
        }

        // 地形線設定２
        public void tikei_set2(double mx, double my)    // マウスのボタンがクリックされた時に発生するイベント
        {
            CPointD sLp, eLp;
            double dl1;
            double dl2;

            //座標から線オブジェクトを選択
            if (Disp_Sw[0] == 53 || Disp_Sw[0] == 54)
                Sel_Lno = ((MainFrm)MdiParent).Line.Sel_Line_Sw(mx, my, 2);
            else
                Sel_Lno = ((MainFrm)MdiParent).Line.Sel_Line_Sw(mx, my, 4);
            // Modes 53 and 54 pick with switch value 2 and other modes with 4; a miss does
            // nothing.
            if (Sel_Lno < 0) return;

            //座標から点オブジェクトを選択
            sLp = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPointSt();
            eLp = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPointEd();
            dl1 = Math.Sqrt(Math.Pow(sLp.x - mx, 2) + Math.Pow(sLp.y - my, 2));
            dl2 = Math.Sqrt(Math.Pow(eLp.x - mx, 2) + Math.Pow(eLp.y - my, 2));
            // 最も近い点を計算
            if (dl1 < dl2)
            {
                // Only the end nearer to the click is kept, in Line_se[0].
                Line_se[0] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoSt();
            }
            else
            {
                Line_se[0] = ((MainFrm)MdiParent).Line.GetZokusei(Sel_Lno).GetPnoEd();
            }

            // The mode is set directly rather than stepped: 53 becomes 58, 54 becomes 55, and any
            // other value becomes 130.
            if (Disp_Sw[0] == 53) Disp_Sw[0] = 58;
            else if (Disp_Sw[0] == 54) Disp_Sw[0] = 55;
            else Disp_Sw[0] = 130;
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);

            pictureBox1.Refresh();
        }
	}
}
