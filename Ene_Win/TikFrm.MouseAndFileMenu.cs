/*
 * Handles mouse input on the drawing canvas, scroll-bar movement, closing, saving and entry into
 * zoom mode for the TikFrm child window. Each mouse handler adds the scroll-bar offsets to the
 * control point, converts the result to drawing coordinates with Gamen.mouse_xy, and then branches
 * on the mode code held in Disp_Sw[0]. That array is the shared state machine: MouseDown moves a
 * press stage to a drag stage (10→11, 20→21, 5→6, 44→45, 157→158, 15→16), MouseUp finishes the
 * drag and moves it back, and a right click steps back one stage or clears everything. Disp_Sw[1]
 * keeps the mode to return to after zooming or panning. Edits set DataFlag and refresh the picture
 * box, and a successful TikSave clears DataFlag.
 */
using System;

using System.Drawing;
using System.Windows.Forms;


// MDI children

namespace Ene_Win
{
    // マウスイベント処理
    public partial class TikFrm : System.Windows.Forms.Form
    {
        // マウスクリック処理
        private void pictureBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // スクロールバー、表示座標取得
            int offset_x = this.hScrollBar1.Value;
            // The two scroll values are the top-left of the visible panel inside the larger
            // canvas. Adding them to the control-relative e.X/e.Y gives a canvas pixel position.
            // For example, hScroll 400 with a click at e.X 50 gives sx 450.
            int offset_y = this.vScrollBar1.Value;
            // クリックされた位置（Ｘ，Ｙ）を取得
            int sx = (offset_x + e.X);
            int sy = (offset_y + e.Y);

            // スクリーン座標を図面座標に変換
            double wx, wy;
            // wx/wy are drawing coordinates, and every mode handler below receives them. sx/sy
            // stay in canvas pixels.
            Gamen.mouse_xy(sx, sy, out wx, out wy);

            // 左ボタンの処理
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A Ctrl click is checked before any mode and always ends with a return, so it
                // never changes Disp_Sw. The equality test matches only when Ctrl alone is held,
                // so Ctrl+Shift falls through to the normal mode handling.
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                {
                    //============================================================================
                    // 選択する 線データ 
                    int pno = ((MainFrm)this.MdiParent).Line.SelLine(wx, wy);
                    // SelLine returns a negative number when no line is picked, and in that case
                    // no menu is shown.
                    if (pno < 0) return;
                    CLineZokusei lzk = ((MainFrm)this.MdiParent).Line.GetZokusei(pno);
                    string s;
                    // The label is chosen from the line's flag: 0 and 4 have fixed texts, 1 and 3
                    // depend on the line shape or the end-point depths, and any other flag shows
                    // the line's own H value.
                    if (lzk.GetFlag() == 0)
                    {
                        s = "未定義";
                    }
                    else if (lzk.GetFlag() == 4)
                    {
                        s = "一定水深";
                    }
                    else if ((lzk.GetFlag() == 1) ||
                             (lzk.GetFlag() == 3))
                    {
                        // For flag 1 or 3, shapes 1 and 2 have fixed texts. Any other shape builds
                        // the label from the depths stored on the start and end survey points
                        // (Sokuten).
                        if (lzk.GetLineShape() == 1)
                        {
                            s = "境界有効";
                        }
                        else if (lzk.GetLineShape() == 2)
                        {
                            s = "境界無効";
                        }
                        else
                        {
                            int pno1 = lzk.GetPnoSt();
                            int pno2 = lzk.GetPnoEd();

                            double h1 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno1).GetH();
                            double h2 = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno2).GetH();

                            // Depths closer than 0.01 are treated as one value and printed once.
                            // For example, h1 2.34 and h2 2.345 give "2.3m".
                            if (Math.Abs(h1 - h2) < 0.01)
                            {
                                s = string.Format("{0:0.0}m", h1);
                            }
                            else
                            {
                                // A range is always printed low to high, whichever end is deeper.
                                // For example, h1 3.0 and h2 1.2 give "1.2m～3.0m".
                                s = string.Format("{0:0.0}m～{1:0.0}m",
                                    Math.Min(h1, h2),
                                    Math.Max(h1, h2));
                            }
                        }
                    }
                    else
                    {
                        s = string.Format("{0:0.0}m", lzk.GetH());
                    }

                    // The menu item text is set before Show, so the menu that opens displays the
                    // value for the line just picked.
                    水深ToolStripMenuItem.Text = s;

                    // Show places the menu relative to pictureBox1, so the raw control-relative
                    // e.X/e.Y are used here, not the scroll-offset sx/sy.
                    contextMenuStrip1.Show(this.pictureBox1, new Point(e.X, e.Y));


                    // Returning here keeps the Ctrl click from also running the mode dispatch
                    // below.
                    return;
                }
                //============================================================================

                if (Disp_Sw[0] == 0) return;
                //--------------------------
                // 測点編集 --> 測点追加
                else if (Disp_Sw[0] == 1)
                {
                    // From here each mode branch hands the drawing point to one helper and returns
                    // at once. That helper owns any change to Disp_Sw, the selection and the
                    // redraw.
                    ten_tuika(wx, wy);
                    return;
                }
                // 選択線編集 --> 線選択
                else if (Disp_Sw[0] == 315)
                {
                    // Mode 315 uses the _k variant of line selection. Modes 300 and 310 further
                    // down share the plain sen_sentaku.
                    sen_sentaku_k(wx, wy);
                    return;
                }
                // 河川計画 --> 浸水位算定 --> 筋選択
                else if (Disp_Sw[0] == 380)
                {
                    ten_sinsyuku_k(wx, wy);
                    return;
                }
                // 河川計画 --> 水深線 --> 筋選択
                else if (Disp_Sw[0] == 381)
                {
                    ten_suisen_k(wx, wy);
                    return;
                }
                // 河川計画 --> 水深線 --> 測点選択
                else if (Disp_Sw[0] == 382)
                {
                    ten_suisen_p(wx, wy);
                    return;
                }
                // 河川計画 --> 角点移動 --> 角点選択
                else if (Disp_Sw[0] == 383)
                {
                    ten_kaku_idou(wx, wy);
                    return;
                }
                // 線データ編集 --> 境界有効/無効 --> 線選択
                else if (Disp_Sw[0] == 300)
                {
                    // Modes 300 and 310 both call sen_sentaku, so what differs between the two
                    // flows depends on Disp_Sw[0] as seen inside that helper.
                    sen_sentaku(wx, wy);
                    return;
                }
                // 線データ編集 --> 分割 --> 線選択
                else if (Disp_Sw[0] == 301)
                {
                    sen_bunkatu(wx, wy);
                    return;
                }
                // 線データ編集 --> 合成 --> 線選択
                else if (Disp_Sw[0] == 310)
                {
                    sen_sentaku(wx, wy);
                    return;
                }
                // 線データ編集 --> 合成 --> 線座標変更
                else if (Disp_Sw[0] == 311)
                {
                    sen_gousei(wx, wy);
                    return;
                }
                // 線データ編集 --> 端点移動 --> 始点
                else if (Disp_Sw[0] == 320)
                {
                    sen_tanten_s(wx, wy);
                    return;
                }
                // 線データ編集 --> 端点移動 --> 終点
                else if (Disp_Sw[0] == 321)
                {
                    sen_tanten_e(wx, wy);
                    return;
                }
                // 測点編集 --> 座標変更
                else if (Disp_Sw[0] == 101)
                {
                    ten_hensyu(wx, wy);
                    return;
                }
                // 測点編集 --> 座標移動 --> 移動元 --> 移動元
                else if (Disp_Sw[0] == 102)
                {
                    // Modes 102 and 103 are two steps of one move: 102 picks the source point and
                    // 103 the destination. A right click in 103 goes back to 102 and clears
                    // Sel_Pno.
                    ten_hensyu_ms(wx, wy);
                    return;
                }
                // 測点編集 --> 座標移動 --> 移動元 --> 移動先
                else if (Disp_Sw[0] == 103)
                {
                    ten_hensyu_md(wx, wy);
                    return;
                }
                // 河川計画 --> 座標移動 --> 対象筋選択
                else if (Disp_Sw[0] == 350)
                {
                    ten_idou_k(wx, wy);
                    return;
                }
                // 河川計画 --> 座標移動 --> 測点
                else if (Disp_Sw[0] == 351)
                {
                    ten_idou_s(wx, wy);
                    return;
                }
                // 潜行吸引設定 --> 吸込区間
                else if (Disp_Sw[0] == 40)
                {
                    // Modes 40 and 41 share flag_change and differ only in the third argument, 0
                    // for mode 40 and 1 for mode 41.
                    flag_change(wx, wy, 0);
                    return;
                }
                // 潜行吸引設定 --> 潜行区間
                else if (Disp_Sw[0] == 41)
                {
                    flag_change(wx, wy, 1);
                    return;
                }
                // 透過層設定 --> 上層再生
                else if (Disp_Sw[0] == 50)
                {
                    // Several layer-setting modes share handlers: 50 and 133 use tikei_set1; 53,
                    // 54 and 129 use tikei_set2; 58, 55 and 130 use tikei_set3; 51 and 131 use
                    // tikei_del1; 57 and 135 use tikei_del2.
                    tikei_set1(wx, wy);
                    return;
                }

                // 透過層設定 --> 上層再生 --> 断面10測線を超える
                else if (Disp_Sw[0] == 53)
                {
                    tikei_set2(wx, wy);
                    return;
                }
                // 透過層設定 --> 上層再生 --> 上限・下限を超える
                else if (Disp_Sw[0] == 58)
                {
                    tikei_set3(wx, wy);
                    return;
                }
                // 透過層設定 --> 層境界1 --> 断面10測線を超える
                else if (Disp_Sw[0] == 54)
                {
                    tikei_set2(wx, wy);
                    return;
                }
                // 透過層設定 --> 層境界1 --> 上限・下限を超える
                else if (Disp_Sw[0] == 55)
                {
                    tikei_set3(wx, wy);
                    return;
                }
                // 透過層設定 --> 上層削除
                else if (Disp_Sw[0] == 51)
                {
                    tikei_del1(wx, wy);
                    return;
                }
                // 透過層設定 --> 上層削除 --> 線選択
                else if (Disp_Sw[0] == 56)
                {
                    ((MainFrm)this.MdiParent).sen_sentaku_s(this, wx, wy, ref Disp_Sw[0]);
                    // Disp_Sw[0] is passed by ref, so the parent form can change this window's
                    // mode directly. The right-click handler later steps 57, 135 and 331 back by
                    // one to 56, 134 and 330.
                    return;
                }
                // 透過層設定 --> 層境界1削除
                else if (Disp_Sw[0] == 57)
                {
                    tikei_del2(wx, wy);
                    return;
                }
                // 透過層設定 --> 下層再生 --> 面境界2設定
                else if (Disp_Sw[0] == 133)
                {
                    tikei_set1(wx, wy);
                    return;
                }

                // 透過層設定 --> 下層再生 --> 断面10測線を超える
                else if (Disp_Sw[0] == 129)
                {
                    tikei_set2(wx, wy);
                    return;
                }
                // 透過層設定 --> 下層再生 --> 上限・下限を超える
                else if (Disp_Sw[0] == 130)
                {
                    tikei_set3(wx, wy);
                    return;
                }
                // 透過層設定 --> 下層再生 --> 下層削除
                else if (Disp_Sw[0] == 131)
                {
                    tikei_del1(wx, wy);
                    return;
                }
                // 透過層設定 --> 下層再生 --> 下層削除 --> 線選択
                else if (Disp_Sw[0] == 134)
                {
                    ((MainFrm)this.MdiParent).sen_sentaku_s(this, wx, wy, ref Disp_Sw[0]);
                    return;
                }
                // 透過層設定 --> 下層再生 --> 層境界2削除
                else if (Disp_Sw[0] == 135)
                {
                    tikei_del2(wx, wy);
                    return;
                }
                // サムネイルイメージ
                else if ((Disp_Sw[0] == 70) || (Disp_Sw[0] == 71))
                {
                    // Modes 70 and 71 both go to sam_set. Both codes are also absent from the
                    // right-click branches, so a right click there falls through to the full
                    // clear.
                    sam_set(wx, wy);
                    return;
                }
                // 平均線記入 --> 平均線範囲記入
                else if (Disp_Sw[0] == 60)
                {
                    ((MainFrm)this.MdiParent).Block.AddBlock(wx, wy);

                    // The block is added inline rather than through a helper, so DataFlag must be
                    // set here for the change to count as unsaved. The refresh draws the new
                    // block.
                    DataFlag = true;
                    this.pictureBox1.Refresh();
                    return;
                }
                // 平均線記入 --> 平均線範囲削除
                else if (Disp_Sw[0] == 90)
                {
                    // A negative result from SelBlock means no block was picked. Nothing is
                    // deleted and DataFlag stays unchanged.
                    int pno = ((MainFrm)this.MdiParent).Block.SelBlock(wx, wy);
                    if (pno < 0) return;

                    ((MainFrm)this.MdiParent).Block.DelBlock(pno);

                    DataFlag = true;
                    this.pictureBox1.Refresh();
                    return;
                }
                // 平均線記入 --> 平均線範囲記入 --> 平均範囲確認
                else if (Disp_Sw[0] == 150)
                {
                    block_kakunin_k(wx, wy);
                    return;
                }
                // 平均線記入 --> 平均線設定 --> 設定点追加
                else if (Disp_Sw[0] == 75)
                {
                    // Modes 75, 76 and 77 add, change and release setting points through three
                    // separate helpers. None of them is listed in the right-click branches, so a
                    // right click in these modes clears everything.
                    blksam_tuika(wx, wy);
                    return;
                }
                // 平均線記入 --> 平均線設定 --> 設定点変更
                else if (Disp_Sw[0] == 76)
                {
                    blksam_hensyu(wx, wy);
                    return;
                }
                // 平均線記入 --> 平均線設定 --> 設定点解除
                else if (Disp_Sw[0] == 77)
                {
                    blksam_kaijyo(wx, wy);
                    return;
                }
                // 線データ編集 --> 水深変更 --> 線選択
                else if (Disp_Sw[0] == 205)
                {
                    ((MainFrm)this.MdiParent).sen_hensyu_h(this, wx, wy);
                    return;
                }
                // 線データ編集 --> 線種変更 --> 線選択
                else if (Disp_Sw[0] == 330)
                {
                    ((MainFrm)this.MdiParent).sen_sentaku_s(this, wx, wy, ref Disp_Sw[0]);
                    return;
                }
                // 線データ編集 --> 線種変更 --> 線選択
                else if (Disp_Sw[0] == 331)
                {
                    ((MainFrm)this.MdiParent).sen_hensyu_hs(this, wx, wy, ref Disp_Sw[0]);
                    return;
                }

                // 断面作成	// 採取線追加
                else if (Disp_Sw[0] == 140)
                {
                    // Modes 140 to 144 belong to the sampling-line tools. A right click in 142
                    // returns to 141 and clears Sansyutu_No.
                    sansyutu_tuika(wx, wy);
                    return;
                }
                // 断面作成 --> 採取線編集 --> 次へ
                else if (Disp_Sw[0] == 141)
                {
                    sansyutu_hensyu_ms(wx, wy);
                    return;
                }
                // 断面作成 --> 採取線編集 --> 始点変更
                else if (Disp_Sw[0] == 142)
                {
                    sansyutu_hensyu_md(wx, wy);
                    return;
                }
                // 断面作成 --> 採取線編集
                else if (Disp_Sw[0] == 143)
                {
                    sansyutu_hensyu(wx, wy);
                    return;
                }
                // 断面作成 --> 採取線削除
                else if (Disp_Sw[0] == 144)
                {
                    sansyutu_del(wx, wy);
                    return;
                }
            }
            // 右ボタンクリックの処理
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right-click branch either returns or falls through to the full clear at the
                // end. The clear is reached for mode 0, for unlisted modes, for the helper
                // branches (351, 40 and the area modes) when the helper returns non-zero, and for
                // a deletion mode with nothing selected or with No chosen in the prompt.
                if (Disp_Sw[0] == 0)
                {
                    // 編集メニュー以外

                }
                //------------------
                // 測線追加
                else if ((Disp_Sw[0] == 10) || (Disp_Sw[0] == 20) || (Disp_Sw[0] == 15))
                {
                    // This leaves zoom or pan and restores the mode saved by the zoom menu item.
                    // For example, choosing zoom while in mode 300 stores 300 in Disp_Sw[1], and a
                    // right click in mode 10 puts 300 back and zeroes Disp_Sw[1].
                    Disp_Sw[0] = Disp_Sw[1];
                    Disp_Sw[1] = 0;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    return;
                }
                // 線データ編集 --> 端線追加  -->  始点追加 or 終点追加へ	
                else if ((Disp_Sw[0] == 201) || (Disp_Sw[0] == 3) || (Disp_Sw[0] == 156))
                {
                    // This steps back one stage to the start-point step of the same tool: 201→200,
                    // 3→2 and 156→155. The redraw follows so the display matches the earlier
                    // stage.
                    Disp_Sw[0]--;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    this.pictureBox1.Refresh();
                    return;
                }

                // 測点編集 --> 測点移動 --> 移動先選択  -->  移動元選択に戻る
                else if (Disp_Sw[0] == 103)
                {
                    // Clearing Sel_Pno drops the chosen source point before the mode goes from 103
                    // back to 102.
                    Sel_Pno = -1;
                    Disp_Sw[0]--;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    this.pictureBox1.Refresh();
                    return;
                }
                // 河川計画 --> 座標移動 --> 移動座標入力	-->  移動設定処理前の基準点入力に戻る
                else if (Disp_Sw[0] == 351)
                {
                    // A return of 0 from ten_idou_d keeps the current state. Any other value falls
                    // through to the full clear.
                    if (ten_idou_d() == 0)
                        return;
                }
                // 測点選択 --> 測点削除
                else if (Disp_Sw[0] == 5)
                {
                    int pno2;
                    // Sels_Pno holds one flag per survey point, and a non-zero flag means
                    // selected. The loop finds the first flagged index. If none is found, pno2
                    // equals Sels_Pcnt, so no prompt is shown and the code falls through to the
                    // clear.
                    for (pno2 = 0; pno2 < Sels_Pcnt; pno2++)
                    {
                        if (Sels_Pno[pno2] != 0) break;
                    }
                    if ((pno2 < Sels_Pcnt) &&
                         (MessageBox.Show("選択した要素を削除します。よろしいですか？",
                                          "確認", MessageBoxButtons.YesNo) == DialogResult.Yes))
                    {
                        // Deletion starts at the first flagged index found above and calls
                        // DelSokuten for each flagged index, in ascending order.
                        for (int pno = pno2; pno < Sels_Pcnt; pno++)
                        {
                            if (Sels_Pno[pno] != 0)
                                ((MainFrm)this.MdiParent).Sokuten.DelSokuten(pno);
                        }
                        // DataFlag is set only after a confirmed deletion. The flags are then
                        // reset so the next rectangle selection starts empty.
                        this.DataFlag = true;
                        for (int pno = 0; pno < Sels_Pcnt; pno++)
                        {
                            Sels_Pno[pno] = 0;
                        }
                        this.pictureBox1.Refresh();
                        return;
                    }
                }
                // 線データ選択 --> 線データ削除
                else if ((Disp_Sw[0] == 44) ||
                         (Disp_Sw[0] == 157))
                {
                    // Mode 44 works on Line through Sels_Lno/Sels_Lcnt, and mode 157 works on
                    // LALine through Sels_LAno/Sels_LAcnt. Both follow the same find, confirm,
                    // delete and reset pattern as point deletion.
                    if (Disp_Sw[0] == 44)
                    {
                        int lno2;
                        for (lno2 = 0; lno2 < Sels_Lcnt; lno2++)
                        {
                            if (Sels_Lno[lno2] != 0) break;
                        }
                        if ((lno2 < Sels_Lcnt) &&
                             (MessageBox.Show("選択した要素を削除します。よろしいですか？",
                                              "確認", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {
                            // Only indices from the first flagged one upward are visited, and each
                            // flagged index is passed to DelLine.
                            for (int lno = lno2; lno < Sels_Lcnt; lno++)
                            {
                                if (Sels_Lno[lno] != 0)
                                    ((MainFrm)this.MdiParent).Line.DelLine(lno);
                            }
                            this.DataFlag = true;
                            for (int lno = 0; lno < Sels_Lcnt; lno++)
                            {
                                Sels_Lno[lno] = 0;
                            }
                            this.pictureBox1.Refresh();
                            return;
                        }
                    }
                    // 表示設定 --> 線表示 --> 線データ削除
                    else
                    {
                        int lno2;
                        for (lno2 = 0; lno2 < Sels_LAcnt; lno2++)
                        {
                            if (Sels_LAno[lno2] != 0) break;
                        }
                        if ((lno2 < Sels_LAcnt) &&
                             (MessageBox.Show("選択した要素を削除します。よろしいですか？",
                                              "確認", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {
                            // This has the same structure as the Line case above but calls DelLA
                            // on the LALine collection.
                            for (int lno = lno2; lno < Sels_LAcnt; lno++)
                            {
                                if (Sels_LAno[lno] != 0)
                                    ((MainFrm)this.MdiParent).LALine.DelLA(lno);
                            }
                            this.DataFlag = true;
                            for (int lno = 0; lno < Sels_LAcnt; lno++)
                            {
                                Sels_LAno[lno] = 0;
                            }
                            this.pictureBox1.Refresh();
                            return;
                        }
                    }
                }
                // 潜行吸引設定 --> 吸込区間選択 --> 吸込区間設定
                else if (Disp_Sw[0] == 40)
                {
                    // A return of 0 from suishin_set1 keeps mode 40. Any other value falls through
                    // to the full clear.
                    if (suishin_set1() == 0)
                        return;
                }
                // 透過層設定 --> 上限・下限を超える --> 断面10測線を超えるに戻る
                else if ((Disp_Sw[0] == 58) || (Disp_Sw[0] == 55) || (Disp_Sw[0] == 130))
                {
                    // This backs out of the upper/lower-limit stage to the matching earlier stage
                    // (58→53, 55→54, 130→129), dropping the picked line and the first line end.
                    this.Sel_Lno = -1;
                    this.Line_se[0] = -1;
                    if (Disp_Sw[0] == 58) Disp_Sw[0] = 53;
                    else if (Disp_Sw[0] == 55) Disp_Sw[0] = 54;
                    else Disp_Sw[0] = 129;

                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    this.pictureBox1.Refresh();
                    return;
                }

                // 透過層設定 --> 下層再生 --> 下層削除 --> 線選択 --> 層境界2削除
                else if ((Disp_Sw[0] == 57) || (Disp_Sw[0] == 135) || (Disp_Sw[0] == 331))
                {
                    // This steps 57→56, 135→134 and 331→330, clearing the picked point, the picked
                    // line and both Line_se ends so the previous selection stage starts fresh.
                    this.Sel_Pno = this.Sel_Lno = -1;
                    this.Line_se[0] = this.Line_se[1] = -1;
                    Disp_Sw[0]--;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    this.pictureBox1.Refresh();
                    return;
                }
                // 境津線削除/断面作成/採取線削除/論点中心線削除
                else if ((Disp_Sw[0] == 48) || (Disp_Sw[0] == 49) ||
                         (Disp_Sw[0] == 42) || (Disp_Sw[0] == 52) ||
                         (Disp_Sw[0] == 132) || (Disp_Sw[0] == 72))
                {
                    // These area codes are the same ones MouseDown passes to polyarea_del. A
                    // return of 0 from delarea_set keeps the mode and the collected polygon
                    // points.
                    if (delarea_set() == 0)
                        return;
                }
                // 断面作成 --> 採取線編集 --> 始点変更 --> 次へ --> 終点変更 --> 始点変更
                else if (Disp_Sw[0] == 142)
                {
                    // This forgets the chosen sampling line and returns from 142 to 141.
                    Sansyutu_No = -1;

                    Disp_Sw[0]--;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    this.pictureBox1.Refresh();
                    return;
                }

                // クリアー
                Disp_Sw[0] = Disp_Sw[1] = 0;
                // This full reset is reached whenever no branch above returned. Both mode slots
                // are zeroed, so any mode saved for after zooming is lost as well.
                this.Line_se[0] = this.Line_se[1] = -1;

                // Each selection flag array is zeroed only when it exists and its counter equals
                // the current item count of its collection. Otherwise the array is left untouched.
                if ((this.Sels_Pno != null) &&
                   (this.Sels_Pcnt == ((MainFrm)this.MdiParent).Sokuten.GetMaxCount()))
                {
                    for (int pno = 0; pno < Sels_Pcnt; pno++)
                    {
                        this.Sels_Pno[pno] = 0;
                    }
                }
                if ((this.Sels_Lno != null) &&
                     (this.Sels_Lcnt == ((MainFrm)this.MdiParent).Line.GetMaxCount()))
                {
                    for (int pno = 0; pno < Sels_Lcnt; pno++)
                    {
                        this.Sels_Lno[pno] = 0;
                    }
                }
                if ((this.Sels_LAno != null) &&
                     (this.Sels_LAcnt == ((MainFrm)this.MdiParent).LALine.GetMaxCount()))
                {
                    for (int pno = 0; pno < Sels_LAcnt; pno++)
                    {
                        this.Sels_LAno[pno] = 0;
                    }
                }

                // -1 is the "nothing picked" value for all four single-selection indices and for
                // Sansyutu_No. The status bar is then updated for mode 0 and the view is redrawn.
                this.Sel_Pno = this.Sel_Lno = this.Sel_Bno = this.Sel_Wno = -1;
                this.Sansyutu_No = -1;
                ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                this.pictureBox1.Refresh();
            }
        }

        // マウスダウン処理
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // スクロールバー、表示座標取得
            int offset_x = this.hScrollBar1.Value;
            // MouseDown uses the same offset and conversion as the click handler, so wx/wy mean
            // the same drawing point in both.
            int offset_y = this.vScrollBar1.Value;
            // クリックされた位置（Ｘ，Ｙ）を取得
            int sx = (offset_x + e.X);
            int sy = (offset_y + e.Y);

            // スクリーン座標を図面座標に変換
            double wx, wy;
            Gamen.mouse_xy(sx, sy, out wx, out wy);

            // 左ボタンの処理
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A Ctrl press is ignored so the Ctrl click handled in MouseClick shows its menu
                // without starting a drag or advancing the mode.
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                {
                    return;
                }

                if (Disp_Sw[0] == 0) return;
                // 測線追加   
                else if ((Disp_Sw[0] == 10) || (Disp_Sw[0] == 20) ||
                         (Disp_Sw[0] == 5) || (Disp_Sw[0] == 44) ||
                         (Disp_Sw[0] == 157))
                {
                    // startPoint is kept in control coordinates and M_Move starts empty. MouseUp
                    // reads M_Move as the drag rectangle. Disp_Sw[0]++ moves to the drag stage
                    // (11, 21, 6, 45 or 158) that MouseUp expects.
                    startPoint = new Point(e.X, e.Y);
                    M_Move = new Rectangle(0, 0, 0, 0);
                    Disp_Sw[0]++;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                }
                // 左ボタン移動		
                else if (Disp_Sw[0] == 15)
                {
                    // movePoint includes the scroll offset while the release point in MouseUp does
                    // not, so gmn_idou receives offset plus drag distance. For example, offset
                    // 400, press at 100 and release at 60 give 440.
                    movePoint = new Point(offset_x + e.X, offset_y + e.Y);
                    Disp_Sw[0] = 16;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                }
                // 回転	
                else if (Disp_Sw[0] == 2 || Disp_Sw[0] == 30)
                {
                    ((MainFrm)this.MdiParent).gmn_kaiten_s(wx, wy, ref Disp_Sw[0], ref Line_se[0], ref oldPnt);
                }
                // 測線追加 --> 終点追加
                else if (Disp_Sw[0] == 3)
                {
                    // In mode 3 the press fixes the end point. A right click in mode 3 returns to
                    // mode 2.
                    sen_kessen_e(wx, wy);
                }
                // 回転 --> 中心選択
                else if (Disp_Sw[0] == 31)
                {
                    ((MainFrm)this.MdiParent).gmn_kaiten_e(this, Gamen, offset_x + e.X, offset_y + e.Y,
                        ref Disp_Sw[0], Line_se[0]);
                    ((MainFrm)this.MdiParent).Tik_Inf.TikAngle = Gamen.GetAngle();

                    // The angle read from Gamen after rotation is copied to the parent's Tik_Inf.
                    // Setting DataFlag makes the rotation an unsaved change.
                    this.DataFlag = true;
                    this.pictureBox1.Refresh();
                }
                // 座標移動
                else if (Disp_Sw[0] == 32)
                {
                    // Mode 32 records the base point as both the start and the end. The next
                    // press, in mode 33, measures from it.
                    S_pnt = E_pnt = new CPointD(wx, wy);

                    Disp_Sw[0] = 33;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

                }
                // 座標移動 --> 移動量入力
                else if (Disp_Sw[0] == 33)  // 座標移動(移動量設定後処理)
                {
                    // The distance from S_pnt to the pressed point, in drawing units, is prefilled
                    // with three decimals. For example, S_pnt (0,0) and a press at (3,4) give
                    // "5.000".
                    Ten_idou frmIdou = new Ten_idou();
                    {
                        frmIdou.Owner = this;
                        // Set some Properties.
                        double dSize = Math.Sqrt(Math.Pow(wx - S_pnt.x, 2) + Math.Pow(wy - S_pnt.y, 2));
                        //数値を文字列に変換して表示する
                        frmIdou.txtIdou.Text = String.Format("{0:0.000}", dSize);
                        // ShowDialog blocks until the dialog closes. Disposing afterwards is
                        // needed because a form shown modally is not disposed on close.
                        frmIdou.ShowDialog();
                        frmIdou.Dispose();
                    }
                    // The mode returns to 32 however the dialog was closed, so the next press
                    // picks a new base point.
                    Disp_Sw[0] = 32;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);

                    this.pictureBox1.Refresh();

                }
                // 線分追加 --> 線始点追加
                else if (Disp_Sw[0] == 200)
                {
                    // Modes 200 and 201 are the start-point and end-point stages of line addition.
                    // A right click in 201 goes back to 200.
                    sen_tuika_s(wx, wy);
                }
                // 線分追加 --> 線終点追加
                else if (Disp_Sw[0] == 201)
                {
                    sen_tuika_e(wx, wy);
                }
                // 断面範囲設定（消去）
                else if (Disp_Sw[0] == 48)  // 境界線
                {
                    ((MainFrm)this.MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, wx, wy);
                }
                else if (Disp_Sw[0] == 49)  // 断面作成線
                {
                    ((MainFrm)this.MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, wx, wy);
                }
                else if (Disp_Sw[0] == 42)  // 採取範囲
                {
                    ((MainFrm)this.MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, wx, wy);

                }
                else if (Disp_Sw[0] == 52)  // 演習エリア
                {
                    ((MainFrm)this.MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, wx, wy);

                }
                else if (Disp_Sw[0] == 132)  // 演習エリア
                {
                    ((MainFrm)this.MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, wx, wy);

                }
                else if (Disp_Sw[0] == 72)  // 論点中心線
                {
                    ((MainFrm)this.MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, wx, wy);
                }
                // 線分３点追加 --> 線始点追加
                else if (Disp_Sw[0] == 155)
                {
                    // Modes 155 and 156 are the start-point and end-point stages for the LALine
                    // variant. A right click in 156 steps back to 155.
                    senA_tuika_s(wx, wy);
                }
                // 線分３点追加 --> 線終点追加
                else if (Disp_Sw[0] == 156)
                {
                    // Unlike the other helpers, the end-point step also receives the canvas pixel
                    // position sx/sy.
                    senA_tuika_e(sx, sy, wx, wy);
                }

            }

        }

        // マウスアップ処理
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // スクロールバー、表示座標取得
            int offset_x = this.hScrollBar1.Value;
            // This is the same offset and conversion as in the press handlers. The release point
            // becomes the zoom centre for a small drag.
            int offset_y = this.vScrollBar1.Value;
            // クリックされた位置（Ｘ，Ｙ）を取得
            int sx = (offset_x + e.X);
            int sy = (offset_y + e.Y);

            // スクリーン座標を図面座標に変換
            double wx, wy;
            Gamen.mouse_xy(sx, sy, out wx, out wy);


            // 左ボタン処理
            if ((e.Button == System.Windows.Forms.MouseButtons.Left) &&
                 (Disp_Sw[0] != 0))
            {
                // 左ボタンのドラック中
                if (Disp_Sw[0] == 16)
                {
                    ((MainFrm)this.MdiParent).gmn_idou(this, ref dWheelFlag,
                        movePoint.X - e.X, movePoint.Y - e.Y);
                    // After the pan, the mode returns to 15, so the next press starts another pan
                    // until a right click restores the saved mode.
                    Disp_Sw[0] = 15;
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                }
                // 拡大
                else if ((Disp_Sw[0] == 11) || (Disp_Sw[0] == 21))
                {
                    // M_Move is the drag rectangle. Its width and height can be negative depending
                    // on drag direction, which is why Abs, Min and Max are used below.
                    Rectangle r = this.M_Move;

                    // A drag under 10 pixels in either direction counts as a click. The view is
                    // centred on the release point and the scale is multiplied by 1.2 in mode 11
                    // or 0.8 in mode 21; for example, a scale of 2.0 becomes 2.4 or 1.6.
                    if ((Math.Abs(r.Width) < 10) ||
                         (Math.Abs(r.Height) < 10))  // 小範囲の場合
                    {
                        Gamen.SetZxy(wx, wy);

                        if (Disp_Sw[0] == 11)
                            Gamen.SetScale(Gamen.GetScale() * 1.2);
                        else
                            Gamen.SetScale(Gamen.GetScale() * 0.8);
                    }
                    else					// 範囲指定あり
                    {
                        // CPointD fields are set without new, so CPointD is a value type and these
                        // locals are independent copies.
                        CPointD wpt0, wpt11, wpt12, wpt2, pt;
                        CPointD winViewPoint = new CPointD(0.0, 0.0);
                        double scale;

                        scale = Gamen.GetScale();
                        // 範囲指定取得
                        if (Disp_Sw[0] == 11)
                        {

                            // For zoom in, wpt0 and wpt11 are the larger and smaller corners of
                            // the drag rectangle in canvas pixels. For example, with r from
                            // (100,50) to (300,150) and offset (400,300), wpt0 is (700,450) and
                            // wpt11 is (500,350).
                            wpt0.x = System.Math.Max(r.Left, r.Right) + (double)offset_x;
                            wpt0.y = System.Math.Max(r.Top, r.Bottom) + (double)offset_y;
                            wpt11.x = System.Math.Min(r.Left, r.Right) + (double)offset_x;
                            wpt11.y = System.Math.Min(r.Top, r.Bottom) + (double)offset_y;

                            // The rectangle centre, (600,400) in the example, is converted to
                            // drawing coordinates and later becomes the new view centre.
                            wpt2.x = (wpt0.x + wpt11.x) / 2;
                            wpt2.y = (wpt0.y + wpt11.y) / 2;

                            Gamen.Cnv_G_to_K(ref wpt2.x, ref wpt2.y);

                            // The rectangle size is turned into drawing units by dividing by the
                            // current scale; the example gives (200/scale, 100/scale). CalScale
                            // then gets this extent with the panel size as the target and mode 0.
                            wpt0.x = (wpt0.x - wpt11.x) / scale;
                            wpt0.y = (wpt0.y - wpt11.y) / scale;

                            wpt11.x = wpt11.y = 0;

                            wpt12.x = this.picpanel.Width;
                            wpt12.y = this.picpanel.Height;

                            Gamen.CalScale(wpt0, wpt11, wpt12, winViewPoint, 0);

                            Gamen.SetZxy(wpt2.x, wpt2.y);

                        }
                        // 縮小
                        else
                        {
                            // For zoom out, the roles are swapped. wpt12 is the drag size, and
                            // wpt0 and wpt11 span the whole visible panel, so CalScale gets the
                            // panel extent with the drag size as the target and mode 1.
                            wpt12.x = System.Math.Abs(r.Width);
                            wpt12.y = System.Math.Abs(r.Height);

                            wpt0.x = offset_x + this.picpanel.Width;
                            wpt11.x = offset_x;
                            wpt0.y = offset_y + this.picpanel.Height;
                            wpt11.y = offset_y;

                            // wpt2 is the centre of the visible panel, converted to drawing
                            // coordinates before wpt0 and wpt11 are reused for the extent.
                            wpt2.x = (wpt0.x + wpt11.x) / 2;
                            wpt2.y = (wpt0.y + wpt11.y) / 2;

                            Gamen.Cnv_G_to_K(ref wpt2.x, ref wpt2.y);

                            wpt0.x = (wpt0.x - wpt11.x) / scale;
                            wpt0.y = (wpt0.y - wpt11.y) / scale;

                            wpt11.x = wpt11.y = 0;

                            Gamen.CalScale(wpt0, wpt11, wpt12, winViewPoint, 1);

                            wpt12.x = offset_x + System.Math.Max(r.Left, r.Right);
                            wpt12.y = offset_y + System.Math.Max(r.Top, r.Bottom);
                            winViewPoint.x = offset_x + System.Math.Min(r.Left, r.Right);
                            winViewPoint.y = offset_y + System.Math.Min(r.Top, r.Bottom);

                            // pt is the centre of the drag rectangle in drawing coordinates.
                            pt.x = (wpt12.x + winViewPoint.x) / 2;
                            pt.y = (wpt12.y + winViewPoint.y) / 2;

                            Gamen.Cnv_G_to_K(ref pt.x, ref pt.y);
                            // The new centre is the panel centre reflected through itself away
                            // from the drag centre, 2·wpt2 − pt. For example, a panel centre x of
                            // 100 and a drag centre x of 120 give 80.
                            Gamen.SetZxy(wpt2.x + wpt2.x - pt.x, wpt2.y + wpt2.y - pt.y);

                        }

                    }
                    // After any zoom, both scroll bars are set so the panel sits in the middle of
                    // the WindArea canvas. For example, WindArea 4000 and panel width 800 give
                    // 1600.
                    this.hScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 -
                                                      this.picpanel.Width * 0.5);
                    this.vScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 -
                                                      this.picpanel.Height * 0.5);
                    // The mode returns to the press stage of the same zoom direction, 20 for modes
                    // 21 and up and 10 otherwise.
                    if (Disp_Sw[0] >= 20)
                    {
                        Disp_Sw[0] = 20;
                    }
                    else
                    {
                        Disp_Sw[0] = 10;
                    }
                    ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
                    this.pictureBox1.Refresh();
                }
                // 測点削除	
                else if (Disp_Sw[0] == 6)
                {
                    // A small drag deletes through ten_sakujyo at the release point. A larger drag
                    // only flags points for the confirm-and-delete right click in mode 5.
                    Rectangle r = this.M_Move;
                    if ((Math.Abs(r.Width) < 10) ||
                         (Math.Abs(r.Height) < 10))  // 小範囲の場合
                    {
                        ten_sakujyo(wx, wy);
                    }
                    else
                    {
                        CPointD wpt0, wpt1;

                        // The drag corners are put into canvas pixels so they can be compared with
                        // point positions converted by Cnv_K_to_G.
                        wpt0.x = offset_x + System.Math.Max(r.Left, r.Right);
                        wpt0.y = offset_y + System.Math.Max(r.Top, r.Bottom);
                        wpt1.x = offset_x + System.Math.Min(r.Left, r.Right);
                        wpt1.y = offset_y + System.Math.Min(r.Top, r.Bottom);

                        CPointD spt;
                        for (int pno = 0; pno < ((MainFrm)this.MdiParent).Sokuten.GetMaxCount(); pno++)
                        {
                            // Only points with a pen number of 0 or more and a line count of 0 or
                            // less can be flagged. The rectangle test below is inclusive on all
                            // four edges.
                            if ((0 <= ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno).GetPenNo()) &&
                                (0 >= ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno).GetLineCnt()))
                            {
                                spt = ((MainFrm)this.MdiParent).Sokuten.GetZokusei(pno).GetPoint();
                                Gamen.Cnv_K_to_G(ref spt.x, ref spt.y);

                                if ((spt.x >= wpt1.x) && (spt.x <= wpt0.x) &&
                                     (spt.y >= wpt1.y) && (spt.y <= wpt0.y))
                                {
                                    // Existing flags are never cleared here, so repeated drags add
                                    // to the selection until it is deleted or cleared.
                                    Sels_Pno[pno] = 1;
                                }
                            }

                        }
                    }
                    // Back in mode 5, the next press starts another rectangle and a right click
                    // deletes the flagged points.
                    Disp_Sw[0] = 5;
                    this.pictureBox1.Refresh();
                }
                // 線データ削除	
                else if (Disp_Sw[0] == 45)
                {
                    Rectangle r = this.M_Move;
                    if ((Math.Abs(r.Width) < 10) ||
                         (Math.Abs(r.Height) < 10))  // 小範囲の場合
                    {
                        sen_sakujyo(wx, wy);
                    }
                    else
                    {
                        CPointD wpt0, wpt1;

                        wpt0.x = offset_x + Math.Max(r.Left, r.Right);
                        wpt0.y = offset_y + Math.Max(r.Top, r.Bottom);
                        wpt1.x = offset_x + Math.Min(r.Left, r.Right);
                        wpt1.y = offset_y + Math.Min(r.Top, r.Bottom);

                        CPointD spt1, spt2;
                        for (int lno = 0; lno < ((MainFrm)this.MdiParent).Line.GetMaxCount(); lno++)
                        {
                            // A line is flagged only when both of its end points fall inside the
                            // rectangle. A line crossing the rectangle edge is not flagged.
                            if (0 <= ((MainFrm)this.MdiParent).Line.GetZokusei(lno).GetPenNo())
                            {
                                spt1 = ((MainFrm)this.MdiParent).Line.GetZokusei(lno).GetPointSt();
                                spt2 = ((MainFrm)this.MdiParent).Line.GetZokusei(lno).GetPointEd();
                                Gamen.Cnv_K_to_G(ref spt1.x, ref spt1.y);
                                Gamen.Cnv_K_to_G(ref spt2.x, ref spt2.y);
                                if ((spt1.x >= wpt1.x) && (spt1.x <= wpt0.x) &&
                                     (spt1.y >= wpt1.y) && (spt1.y <= wpt0.y) &&
                                     (spt2.x >= wpt1.x) && (spt2.x <= wpt0.x) &&
                                     (spt2.y >= wpt1.y) && (spt2.y <= wpt0.y))
                                {
                                    Sels_Lno[lno] = 1;
                                }
                            }
                        }
                    }
                    // This returns to mode 44, whose right click deletes the flagged lines.
                    Disp_Sw[0] = 44;
                    this.pictureBox1.Refresh();
                }
                else if (Disp_Sw[0] == 158)
                {
                    Rectangle r = this.M_Move;
                    if ((Math.Abs(r.Width) < 10) ||
                         (Math.Abs(r.Height) < 10))  // 小範囲の場合
                    {
                        senA_sakujyo(wx, wy);
                    }
                    else
                    {
                        CPointD wpt0, wpt1;

                        wpt0.x = offset_x + Math.Max(r.Left, r.Right);
                        wpt0.y = offset_y + Math.Max(r.Top, r.Bottom);
                        wpt1.x = offset_x + Math.Min(r.Left, r.Right);
                        wpt1.y = offset_y + Math.Min(r.Top, r.Bottom);

                        CPointD spt1, spt2;
                        for (int lno = 0; lno < ((MainFrm)this.MdiParent).LALine.GetMaxCount(); lno++)
                        {
                            // LALine exposes pen number and end points through index-taking
                            // methods instead of a GetZokusei object, but the selection test is
                            // the same as for Line.
                            if (0 <= ((MainFrm)this.MdiParent).LALine.GetPenNo(lno))
                            {
                                spt1 = ((MainFrm)this.MdiParent).LALine.GetPointSt(lno);
                                spt2 = ((MainFrm)this.MdiParent).LALine.GetPointEd(lno);
                                Gamen.Cnv_K_to_G(ref spt1.x, ref spt1.y);
                                Gamen.Cnv_K_to_G(ref spt2.x, ref spt2.y);
                                if ((spt1.x >= wpt1.x) && (spt1.x <= wpt0.x) &&
                                     (spt1.y >= wpt1.y) && (spt1.y <= wpt0.y) &&
                                     (spt2.x >= wpt1.x) && (spt2.x <= wpt0.x) &&
                                     (spt2.y >= wpt1.y) && (spt2.y <= wpt0.y))
                                {
                                    Sels_LAno[lno] = 1;
                                }
                            }
                        }
                    }
                    // This returns to mode 157, whose right click deletes the flagged LALine
                    // entries.
                    Disp_Sw[0] = 157;
                    this.pictureBox1.Refresh();
                }
            }
        }
        // マウスホィールイベント処理
        private void TikFrm_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((MainFrm)this.MdiParent).mouse_wheel(this, Gamen, ref this.dWheelFlag, e);
        }

        // ＨＳｃｒｏｌｌＢａｒ
        private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // 移動量が０の場合は処理不要
            if (e.NewValue == e.OldValue)
                return;

            // マウスの左ボタンを押したまま移動
            // 値を更新し、移動が解除されたタイミングでデータを更新
            if ((e.Type == System.Windows.Forms.ScrollEventType.ThumbTrack) ||
                    (e.Type == System.Windows.Forms.ScrollEventType.ThumbPosition))
            {
                // While the thumb is dragged, the value from before the drag is remembered and
                // ValueChanged keeps forcing the bar back to it. The flag is cleared by the next
                // scroll event that has a changed value and is not a thumb event.
                this.hScrollFlag = true;
                this.hScrollValue = e.OldValue;
            }
            else
            {
                this.hScrollFlag = false;
            }
        }

        /// <summary>
        /// When hScrollFlag is set, this resets the value and stops. Otherwise it redraws as
        /// dWheelFlag allows and sets whether the 移動 menu item and button are enabled.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // マウスイベントの左ボタンの処理:移動中は値を更新しない
            if (this.hScrollFlag)
            {
                // Setting Value back raises ValueChanged again. The flag is still set, so that
                // call assigns the same value, which raises no further event.
                this.hScrollBar1.Value = this.hScrollValue;
                return;
            }

            // ホイール移動：横移動
            if ((this.dWheelFlag == 0) || (this.dWheelFlag == 1))
            {
                // dWheelFlag 0 or 1 lets a horizontal change redraw and resets the flag. A value
                // of 2 is left for the vertical handler, which redraws only on 0 or 2.
                pictureBox1.Refresh();
                this.dWheelFlag = 0;
            }

            // 図面左か、右の端、もしくは左ボタン中の場合は元に戻す機能不可
            if ((this.hScrollBar1.Value <= 0) ||
                    (this.hScrollBar1.Value >= GlobalObjects.WindArea - this.picpanel.Width))
            {
                // At either end of the horizontal range, 0 or WindArea minus the panel width, the
                // 移動 menu item and button are disabled. Anywhere between, they are enabled.
                this.移動ToolStripMenuItem.Enabled =
                    this.移動ToolStripButton.Enabled = false;
            }
            else
            {
                this.移動ToolStripMenuItem.Enabled =
                    this.移動ToolStripButton.Enabled = true;
            }
        }


        // ＶＳｃｒｏｌｌＢａｒ
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // 移動量が０の場合は処理不要
            if (e.NewValue == e.OldValue)
                return;

            // マウスの左ボタンを押したまま移動
            // 値を更新し、移動が解除されたタイミングでデータを更新
            if ((e.Type == System.Windows.Forms.ScrollEventType.ThumbTrack) ||
                    (e.Type == System.Windows.Forms.ScrollEventType.ThumbPosition))
            {
                this.vScrollFlag = true;
                this.vScrollValue = e.OldValue;
            }
            else
            {
                this.vScrollFlag = false;
            }
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // マウスイベントの左ボタンの処理:移動中は値を更新しない
            if (this.vScrollFlag)
            {
                // This is the vertical counterpart of the horizontal reset: while vScrollFlag is
                // set, the bar is held at its pre-drag value.
                this.vScrollBar1.Value = this.vScrollValue;
                return;
            }

            // ホイール移動：縦移動
            if ((this.dWheelFlag == 0) || (this.dWheelFlag == 2))
            {
                this.pictureBox1.Refresh();
                this.dWheelFlag = 0;
            }

            // 図面左か、右の端、もしくは左ボタン中の場合は元に戻す機能不可
            if ((this.vScrollBar1.Value <= 0) ||
                    (this.vScrollBar1.Value >= GlobalObjects.WindArea - this.picpanel.Height))
            {
                // The vertical range ends are 0 and WindArea minus the panel height.
                this.移動ToolStripMenuItem.Enabled =
                    this.移動ToolStripButton.Enabled = false;
            }
            else
            {
                this.移動ToolStripMenuItem.Enabled =
                    this.移動ToolStripButton.Enabled = true;
            }
        }
        // 閉じる
        private void 閉じるCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, so any unsaved-data handling attached there
            // runs.
            this.Close();
        }
        // 保存
        public Boolean TikSave()
        {
            // 評価版の場合は、保存データ無しで、保存失敗
            if (ProtectCPP.check_key(0) < 0)
            {
                // When check_key(0) is negative, saving always fails. ProtectType values 2 and 99
                // skip the message and menu update but still return false.
                if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99)
                {
                    // ProtectType becomes 3 and venvtype 0, and then both the main and child menus
                    // are updated through their protect methods.
                    ProtectValues.ProtectType = 3;        //評価版のため保存付加
                    ProtectValues.venvtype = 0;
                    System.Windows.Forms.MessageBox.Show("評価版のため、保存できません。",
                        "評価版メッセージ", MessageBoxButtons.OK);
                    ((MainFrm)this.MdiParent).MainMenuProtect();
                    this.TikMenuProtect();
                }

                return false;
            }
            // 保存
            Boolean c = ((MainFrm)this.MdiParent).SaveDocument1(this.Data_FilePath);

            // DataFlag is cleared only when SaveDocument1 succeeds, so a failed save leaves the
            // data marked as changed.
            if (c == true)
                this.DataFlag = false;

            return c;
        }
        // 上書き保存
        private void 上書き保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result of TikSave is not used here, and a failure shows nothing beyond what
            // TikSave itself reports.
            TikSave();
        }

        // 拡大ToolStripMenuItem
        private void 拡大ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current mode is saved as the return mode only when not already zooming or
            // panning. Choosing zoom again from mode 10, 20 or 15 therefore keeps the earlier
            // saved mode, such as 300, instead of overwriting it.
            if ((Disp_Sw[0] != 10) && (Disp_Sw[0] != 20) && (Disp_Sw[0] != 15))
            {
                Disp_Sw[1] = Disp_Sw[0];
            }
            Disp_Sw[0] = 10;
            ((MainFrm)this.MdiParent).StatusMessage(this, Disp_Sw[0]);
        }
    }
}
