/*
 * Handles the drawing form's mouse input, scroll bars, Save As and printing. Each mouse handler
 * adds the scroll bar values to the client position to get a logical pixel, converts it with
 * Gamen.mouse_xy, then branches on the mode number in Disp_Sw[0]; Disp_Sw[1] is restored as the
 * mode when zoom or move is cancelled. Multi-step actions depend on event order: MouseDown stores
 * startPoint or movePoint and raises the mode by one, MouseUp reads M_Move and the stored point
 * and sets the mode back, and a right click in MouseClick backs up one stage or resets everything.
 * Edits to calculation areas, rotation and drawing points set DataFlag. Save As writes the .ene
 * file under a new name and then copies companion files that share its base name.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Ene_Win
{
	/// <summary>
	/// EneFrm の概要の説明です。
	/// </summary>
    public partial class EneFrm : Form
    {
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The scroll bar values are the offset of the visible panel within the larger drawing
            // surface, so adding them to the client position gives the logical pixel; MouseDown
            // and MouseUp begin with the same three steps.
            int dspXPos = hScrollBar1.Value;
            int dspYPos = vScrollBar1.Value;
            int xPos = dspXPos + e.X;						// 論理座標X
            int yPos = dspYPos + e.Y;						// 論理座標Y

            double kx, ky;
            // kx and ky from this conversion are what the mode handlers below receive; only mode
            // 106 also gets the logical pixel xPos, yPos.
            Gamen.mouse_xy(xPos, yPos, out kx, out ky);

            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Ctrl+left is checked before any mode, so it works in every mode: it picks a
                    // line at the point with Line.SelLine and shows a label for it in the context
                    // menu. MouseDown returns early for the same combination, so no drag starts.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        int pno, sp, ep;
                        double h1, h2;
                        CLineZokusei l1;
                        string id;

                        // Line, Sokuten and the other shared objects are reached through the MDI
                        // parent cast to MainFrm, so this form must be an MDI child of a MainFrm.
                        sp = ((MainFrm)MdiParent).Line.SelLine(kx, ky);
                        // A negative index means no line was hit, and no menu is shown.
                        if (sp < 0)
                        {
                            return;
                        }
                        l1 = ((MainFrm)MdiParent).Line.GetZokusei(sp);
                        // The label depends on the line's flag: 0 and 4 get fixed texts, 1 and 3
                        // use the line shape or the H values at both ends, and any other flag
                        // shows the line's own GetH value.
                        switch (l1.GetFlag())
                        {
                            case 0:
                                {
                                    id = "未定義";
                                    break;
                                }
                            case 4:
                                {
                                    id = "一定水深";
                                    break;
                                }
                            case 1:
                            case 3:
                                {
                                    if (l1.GetLineShape() == 1)//境界有効
                                        id = "境界有効";
                                    else if (l1.GetLineShape() == 2)//境界無効
                                        id = "境界無効";
                                    else
                                    {
                                        // Shapes other than 1 and 2 read H from Sokuten for the
                                        // line's start and end point numbers.
                                        pno = l1.GetPnoSt();
                                        ep = l1.GetPnoEd();
                                        h1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(pno).GetH();
                                        h2 = ((MainFrm)MdiParent).Sokuten.GetZokusei(ep).GetH();
                                        // Ends closer than 0.01 count as equal and show one value;
                                        // otherwise the smaller value is printed first. Example:
                                        // h1 = 2.36 and h2 = 2.34 differ by 0.02, so the label is
                                        // 2.3m～2.4m.
                                        if (Math.Abs(h1 - h2) < 0.01)
                                        {
                                            id = String.Format("{0:0.0}m", h1);
                                        }
                                        else
                                        {
                                            id = String.Format("{0:0.0}m～{1:0.0}m", Math.Min(h1, h2), Math.Max(h1, h2));
                                        }
                                    }
                                    break;
                                }
                            default:
                                {
                                    id = String.Format("{0:0.0}m", l1.GetH());
                                    break;
                                }

                        }
                        // The same menu item is reused on every Ctrl-click; only its text changes.
                        this.水深ToolStripMenuItem.Text = id;
                        // Show takes a position relative to pictureBox1, so the client position
                        // e.X, e.Y is used here, not the scrolled logical one.
                        this.contextMenuStrip1.Show(pictureBox1, new System.Drawing.Point(e.X, e.Y));
                        return;
                    }

                    // 枠メニュー作成（枠選択）
                    if (Disp_Sw[0] != 0)
                    {
                        // Modes 100, 109 and 110 store the clicked point in the current drawing's
                        // Zmn_Inf entry and mark the document changed; the mode stays, so each
                        // further click moves the point again.
                        if (Disp_Sw[0] == 100)
                        {
                            Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX = kx;
                            Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY = ky;
                            DataFlag = true;
                            pictureBox1.Refresh();
                        }
                        else if (Disp_Sw[0] == 109)
                        {
                            Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos = new CPointD(kx, ky);
                            DataFlag = true;
                            pictureBox1.Refresh();
                        }
                        else if (Disp_Sw[0] == 110)
                        {
                            Zmn_Inf[Ene_Inf.CurZmnNo].NPos = new CPointD(kx, ky);
                            DataFlag = true;
                            pictureBox1.Refresh();
                        }
                        else if (Disp_Sw[0] == 84)
                        {  //計算領域選択後の処理
                            // SearchCalArea gives the index of the area under the point or a
                            // negative value; on a hit the mode becomes 82, so the next drag in
                            // MouseDown reshapes that area.
                            CalA_No = SearchCalArea(new CPointD(kx, ky));
                            if (CalA_No < 0)
                            {

                                return;
                            }
                            Disp_Sw[0] = 82;
                            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                            pictureBox1.Refresh();

                        }
                        else if (Disp_Sw[0] == 85)
                        {   //計算領域削除
                            // With no areas there is nothing to delete.
                            if (CalACnt <= 0)
                            {
                                return;
                            }
                            CalA_No = SearchCalArea(new CPointD(kx, ky));
                            if (CalA_No < 0)
                            {
                                return;
                            }
                            // The redraw happens before the confirmation box so the chosen CalA_No
                            // is shown while the user decides; answering No clears the choice and
                            // redraws again.
                            pictureBox1.Refresh();
                            if (DialogResult.No == MessageBox.Show("指定領域を削除します。\n※指定領域よリ上の領域も全て削除されます。", "削除", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {
                                CalA_No = -1;
                                pictureBox1.Refresh();
                                return;
                            }

                            // Deleting an area also removes every area above it: with CalACnt 3
                            // and area 1 chosen, areas 1 and 2 are reset and CalACnt becomes 1.
                            // Area 0 is not reinitialised; only its mesh counts and boundary
                            // memory are cleared.
                            for (int i = CalA_No; i < CalACnt; i++)
                            {
                                if (i == 0)
                                {//最下位領域
                                    CalArea[i].SetMeshCountX(0);
                                    CalArea[i].SetMeshCountY(0);
                                    CalArea[i].DelMemLBnd();
                                }
                                else
                                {
                                    CalArea[i].Initial();
                                }
                            }
                            CalACnt = CalA_No;
                            CalA_No = -1;
                            // The same clearing sequence follows area creation and rotation, so no
                            // area change keeps the data cleared by DepDatClr, PltDatClr and
                            // Slope.Initial.
                            DepDatClr(-1);
                            PltDatClr();
                            Slope.Initial();
                            DataFlag = true;
                            pictureBox1.Refresh();

                        }
                        else if (Disp_Sw[0] == 65)
                        {
                            // Modes 65, 66 and 68 pass the client position along with kx, ky; mode
                            // 67 passes only the converted point.
                            moji_settei(new System.Drawing.Point(e.X, e.Y), kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 66)
                        {   //文字選択後の処理
                            moji_hensyu1(new System.Drawing.Point(e.X, e.Y), kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 67)
                        {   //文字ドラッグ時の処理
                            moji_hensyu2(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 68)
                        {   //文字削除
                            moji_syoukyo(new System.Drawing.Point(e.X, e.Y), kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 145)
                        {   //内挿データ設定後の処理
                            ntouka_set(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 147)
                        {   //境界データ設定処理
                            LB_set(kx, ky);
                            return;

                        }
                        else if (Disp_Sw[0] == 335)
                        {   //線形選択後の処理
                            ((MainFrm)MdiParent).sen_hensyu_h(this, kx, ky);
                            return;

                        }
                        else if (Disp_Sw[0] == 336)
                        {   //線形選択処理
                            ((MainFrm)MdiParent).sen_sentaku_s(this, kx, ky, ref Disp_Sw[0]);
                            return;

                        }
                        else if (Disp_Sw[0] == 337)
                        {   //選択線分処理
                            ((MainFrm)MdiParent).sen_hensyu_hs(this, kx, ky, ref Disp_Sw[0]);
                            return;

                        }
                        else if (Disp_Sw[0] == 345)
                        {   //線形選択後の処理
                            // Modes 345 and 347 are handled on this form, while 335 to 337 go
                            // through MainFrm; 336, 337 and 346 pass Disp_Sw[0] by reference so
                            // the called routine can change the mode itself.
                            sen_hensyu_t(kx, ky);
                            return;

                        }
                        else if (Disp_Sw[0] == 346)
                        {   //線形選択処理
                            ((MainFrm)MdiParent).sen_sentaku_s(this, kx, ky, ref Disp_Sw[0]);
                            return;

                        }
                        else if (Disp_Sw[0] == 347)
                        {   //線形選択後の処理
                            sen_hensyu_ts(kx, ky);
                            return;

                        }
                        else if (Disp_Sw[0] == 170)
                        {   //斜面上縁位置入力
                            slp_lhxy2(kx, ky);
                            return;

                        }
                        else if (Disp_Sw[0] == 120 || Disp_Sw[0] == 112 || Disp_Sw[0] == 115 || Disp_Sw[0] == 111
                            || Disp_Sw[0] == 125 || Disp_Sw[0] == 160)
                        {	// 地盤データ入力(エリア)
                            // These six modes share dgmap_all; the right-click branch below clears
                            // Dg_pstand for the same six.
                            dgmap_all(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 105)
                        { //水路マウス入力
                            cont_mouse(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 106)
                        { //水路キーボード入力
                            // Only this mode also receives the logical pixel position.
                            cont_kinyu(xPos, yPos, kx, ky);
                            return;

                        }
                        else if (Disp_Sw[0] == 107)
                        { //水路選択
                            cont_select(kx, ky);
                            return;

                        }
                        else if (Disp_Sw[0] == 104 || Disp_Sw[0] == 118 || Disp_Sw[0] == 116 || Disp_Sw[0] == 126)
                        { //メッシュ地盤
                            dgmap_msh(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 17)
                        {
                            set_krpos1(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 18)
                        {
                            set_krpos2(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 19)
                        {
                            del_krpos(kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 25)
                        {
                            set_krpos3(kx, ky);
                            return;
                        }

                    }
                    // Mode 0 and modes not listed do nothing on a left click.
                    break;

                // A right click backs out of the current mode. Branches that return step back one
                // stage only; the rest fall through to the full reset at the end, which clears
                // both mode slots, Line_se, Sel_Mno, CalA_No and Sansyutu_No.
                case MouseButtons.Right:
                    // 枠メニュー解除
                    if (Disp_Sw[0] != 0)//はじめからやり直す
                    {
                        // Cancelling zoom or move restores the mode saved in Disp_Sw[1] instead of
                        // going to 0.
                        if (Disp_Sw[0] == 10 || Disp_Sw[0] == 20 || Disp_Sw[0] == 15)
                        {	// 拡大、縮小
                            Disp_Sw[0] = Disp_Sw[1];
                            Disp_Sw[1] = 0;
                            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                            return;
                        }
                        else if (Disp_Sw[0] == 80)
                        {	// 計算領域追加
                            // If an existing area is selected in mode 80, the first right click
                            // only moves CalA_No back to the free slot at CalACnt; when the free
                            // slot is already selected, the full reset follows.
                            if (CalA_No < CalACnt)
                            {
                                CalA_No = CalACnt;
                                pictureBox1.Refresh();
                                return;
                            }
                        }
                        else if (Disp_Sw[0] == 82)
                        {	// 計算領域選択後の処理
                            // With more than one area, stepping back from 82 returns to area
                            // selection (84); with one area or none the full reset follows.
                            if (CalACnt > 1)
                            {
                                CalA_No = -1;
                                Disp_Sw[0] = 84;
                                ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                                pictureBox1.Refresh();
                                return;
                            }

                        }
                        else if (Disp_Sw[0] == 67)
                        {	// 文字移動
                            moji_hensyu3(new System.Drawing.Point(e.X, e.Y));
                            return;
                        }
                        else if (Disp_Sw[0] == 337 || Disp_Sw[0] == 347)
                        {	// 線分選択中
                            // Clears the selection flag of the boundary element at Sel_IJK in the
                            // current area, then 337 steps back to 336, or 347 to 346.
                            CalArea[CalA_No].GetLBnd(Sel_IJK[0], Sel_IJK[1], Sel_IJK[2]).SelSw = 0;
                            Disp_Sw[0]--;
                            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                            pictureBox1.Refresh();
                            return;
                        }
                        else if (Disp_Sw[0] == 171)
                        {	// 斜面線入力中
                            // While the slope polyline has points, the right click redraws it
                            // through Draw_Slope_work on a temporary Graphics and clears the
                            // points, staying in 171; with no points it steps back to 170.
                            if (m_pPolyLine.GetCount() > 0)
                            {
                                Graphics g = pictureBox1.CreateGraphics();
                                Draw_Slope_work(g, dspXPos, dspYPos);
                                g.Dispose();
                                m_pPolyLine.Clear();
                            }
                            else
                            {
                                Disp_Sw[0]--;
                                ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                            }
                            return;
                        }
                        else if (Disp_Sw[0] == 107)
                        {	// 水路削除
                            // cont_del runs and the full reset below follows, since this branch
                            // does not return.
                            cont_del();
                        }
                        else if (Disp_Sw[0] == 108 || Disp_Sw[0] == 113 || Disp_Sw[0] == 119 || Disp_Sw[0] == 117 || Disp_Sw[0] == 127)
                        {
                            // If delarea_set returns 0 the mode is kept; any other result falls
                            // through to the full reset.
                            if (delarea_set() == 0) return;
                        }
                        else if (Disp_Sw[0] == 120 || Disp_Sw[0] == 112 || Disp_Sw[0] == 115 || Disp_Sw[0] == 111
                            || Disp_Sw[0] == 125 || Disp_Sw[0] == 160)
                        { // 地盤データ入力(エリア)
                            // Both entries of Dg_pstand are cleared, then the full reset follows.
                            Dg_pstand[0] = Dg_pstand[1] = -1;
                        }
                        else if (Disp_Sw[0] == 18)
                        {
                            // Steps 18 back to 17 and drops Sansyutu_No.
                            Disp_Sw[0]--;
                            Sansyutu_No = -1;
                            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                            pictureBox1.Refresh();
                            return;
                        }

                    }
                    Disp_Sw[0] = Disp_Sw[1] = 0;
                    Line_se[0] = Line_se[1] = -1;
                    Sel_Mno = -1;
                    CalA_No = Sansyutu_No = -1;
                    ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                    pictureBox1.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Only the left button acts here, either starting a drag that MouseUp finishes or running
        /// a single-step action for the current mode.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            int dspXPos = hScrollBar1.Value;
            int dspYPos = vScrollBar1.Value;
            int xPos = dspXPos + e.X;						// 論理座標X
            int yPos = dspYPos + e.Y;						// 論理座標Y

            double kx, ky;
            Gamen.mouse_xy(xPos, yPos, out kx, out ky);

            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Ctrl+left belongs to the line menu in MouseClick.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        return;
                    }

                    if (Disp_Sw[0] != 0) // 枠メニュー作成（枠選択）
                    {
                        // Starts a zoom drag: startPoint is kept in client pixels, M_Move is
                        // emptied, and the mode becomes 11 or 21, which MouseUp finishes.
                        if (Disp_Sw[0] == 10 || Disp_Sw[0] == 20)
                        { // 拡大、縮小
                            startPoint = new Point(e.X, e.Y);	// マウス移動開始位置
                            M_Move = new Rectangle(0, 0, 0, 0);
                            Disp_Sw[0]++;
                            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                            return;
                        }
                        else if (Disp_Sw[0] == 15)
                        {	//再描画、移動
                            // The move drag stores the logical down position; MouseUp passes
                            // movePoint minus the release client position to gmn_idou and returns
                            // to 15.
                            movePoint = new Point(xPos, yPos);
                            Disp_Sw[0] = 16;
                            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                            return;
                        }
                        else if (Disp_Sw[0] == 30)
                        { // 回転
                            ((MainFrm)MdiParent).gmn_kaiten_s(kx, ky, ref Disp_Sw[0], ref Line_se[0], ref oldPnt);
                            return;
                        }
                        else if (Disp_Sw[0] == 31)
                        {	// 回転後の処理
                            ((MainFrm)MdiParent).gmn_kaiten_e(this, Gamen, xPos, yPos, ref Disp_Sw[0], Line_se[0]);
                            // Mode 30 starts the rotation through gmn_kaiten_s and 31 finishes it
                            // through gmn_kaiten_e, both with the mode by reference; afterwards
                            // the drawing angle is copied from Gamen, CalAreaPoint(-1)
                            // recalculates area points, and dependent data is cleared.
                            Ene_Inf.ZumenAngle = Gamen.GetAngle();
                            CalAreaPoint(-1);
                            DepDatClr(-1);
                            PltDatClr();
                            Slope.Initial();
                            DataFlag = true;
                            pictureBox1.Refresh();
                            return;
                        }
                        else if (Disp_Sw[0] == 80 || Disp_Sw[0] == 82) //計算領域作成後
                        {
                            // Only a brand-new area (mode 80 with CalA_No equal to CalACnt) is
                            // checked against MAX_CALAREA and given a pitch; each level doubles
                            // the one below, so area 0 with pitch 10 gives 20 and then 40 for
                            // areas 1 and 2.
                            if (Disp_Sw[0] == 80 && CalA_No == CalACnt)
                            {
                                if (CalACnt >= GlobalObjects.MAX_CALAREA)
                                {
                                    MessageBox.Show(string.Format("計算領域数が上限（{0}）に達しています。", GlobalObjects.MAX_CALAREA), "確認", MessageBoxButtons.OK);
                                    return;

                                }
                                if (CalA_No > 0)
                                {
                                    CalArea[CalA_No].SetMeshPitch(CalArea[CalA_No - 1].GetMeshPitch() * 2);
                                }
                            }
                            startPoint = new Point(e.X, e.Y);	// マウス移動開始位置
                            if (CalA_No > 0)
                            {
                                // For upper areas, CalAreaMinMax for the area below must succeed;
                                // a negative result returns without changing the mode, so no drag
                                // begins.
                                if (CalAreaMinMax(dspXPos, dspYPos, CalA_No - 1) < 0)
                                {
                                    return;
                                }
                            }
                            M_Move = new Rectangle(0, 0, 0, 0);
                            MSize = new SizeF(0, 0);
                            // 80 becomes 81 and 82 becomes 83 without a status message; MouseUp
                            // sets it back.
                            Disp_Sw[0]++;
                            return;
                        }
                        else if (Disp_Sw[0] == 171)
                        { //斜面の掘削
                            // Mode 171 uses this form's polyarea_del; 108, 113, 117, 119 and 127
                            // use MainFrm's, all updating DeP_X and DeP_Y by reference.
                            polyarea_del(ref DeP_X, ref DeP_Y, kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 108)
                        { //斜面
                            ((MainFrm)MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 113 || Disp_Sw[0] == 119 || Disp_Sw[0] == 127)
                        { //平地
                            ((MainFrm)MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, kx, ky);
                            return;
                        }
                        else if (Disp_Sw[0] == 117)
                        { //平地間
                            ((MainFrm)MdiParent).polyarea_del(ref DeP_X, ref DeP_Y, kx, ky);
                            return;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Finishes the drags that MouseDown started; only left-button releases in a nonzero mode
        /// are handled.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            int dspXPos = hScrollBar1.Value;
            int dspYPos = vScrollBar1.Value;
            int xPos = dspXPos + e.X;						// 論理座標X
            int yPos = dspYPos + e.Y;						// 論理座標Y

            double kx, ky;
            Gamen.mouse_xy(xPos, yPos, out kx, out ky);

            if (e.Button == System.Windows.Forms.MouseButtons.Left && Disp_Sw[0] != 0)
            {	// 枠メニュー作成（枠選択）
                if (Disp_Sw[0] == 16)
                {	// 再描画、移動（マウス指定後）
                    ((MainFrm)MdiParent).gmn_idou(this, ref dWheelFlag, movePoint.X - e.X, movePoint.Y - e.Y);
                    Disp_Sw[0] = 15;
                    ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                }
                else if (Disp_Sw[0] == 11 || Disp_Sw[0] == 21)
                {	// 拡大、縮小後の処理
                    Rectangle mmove = M_Move;
                    // A drag under 10 pixels in either direction counts as a click: the view
                    // centres on the point and the scale is multiplied by 1.2 for zoom in or 0.8
                    // for zoom out.
                    if (Math.Abs(mmove.Width) < 10 || Math.Abs(mmove.Height) < 10)
                    {
                        Gamen.SetZxy(kx, ky);
                        if (Disp_Sw[0] == 11)
                            Gamen.SetScale(Gamen.GetScale() * 1.2);
                        else
                            Gamen.SetScale(Gamen.GetScale() * 0.8);
                    }
                    else
                    {
                        CPointD mAX = new CPointD(0, 0), lEFT, pOINT, kCri, cYA;
                        CPointD cNTA = new CPointD(0, 0);
                        double rSCALE;
                        rSCALE = Gamen.GetScale();
                        if (Disp_Sw[0] == 11)
                        { // 拡大
                            // Zoom in: the rectangle's corners are made logical, its centre
                            // becomes the new view centre, and its size in drawing units (pixels
                            // divided by the current scale) is fitted to the panel by CalScale
                            // with option 0. Example: a 200 by 100 pixel box at scale 2 is 100 by
                            // 50 units.
                            mAX.x = dspXPos + Math.Max(mmove.Left, mmove.Right);
                            mAX.y = dspYPos + Math.Max(mmove.Top, mmove.Bottom);
                            lEFT.x = dspXPos + Math.Min(mmove.Left, mmove.Right);
                            lEFT.y = dspYPos + Math.Min(mmove.Top, mmove.Bottom);
                            pOINT.x = (mAX.x + lEFT.x) * 0.5;
                            pOINT.y = (mAX.y + lEFT.y) * 0.5;
                            Gamen.Cnv_G_to_K(ref pOINT.x, ref pOINT.y);
                            mAX.x = (mAX.x - lEFT.x) / rSCALE;
                            mAX.y = (mAX.y - lEFT.y) / rSCALE;
                            lEFT.x = 0;
                            lEFT.y = 0;
                            kCri.x = (picpanel.Width);
                            kCri.y = (picpanel.Height);
                            Gamen.CalScale(mAX, lEFT, kCri, cNTA, 0);		// スケール計算
                            Gamen.SetZxy(pOINT.x, pOINT.y);
                        }
                        else
                        { // 縮小
                            // Zoom out reverses this: the whole visible panel, in drawing units,
                            // is fitted into the dragged rectangle's size with CalScale option 1.
                            kCri.x = (Math.Abs(mmove.Width));
                            kCri.y = (Math.Abs(mmove.Height));
                            mAX.x = dspXPos + picpanel.Width;
                            lEFT.x = dspXPos;
                            mAX.y = dspYPos + picpanel.Height;
                            lEFT.y = dspYPos;
                            pOINT.x = (mAX.x + lEFT.x) * 0.5;
                            pOINT.y = (mAX.y + lEFT.y) * 0.5;
                            Gamen.Cnv_G_to_K(ref pOINT.x, ref pOINT.y);
                            mAX.x = (mAX.x - lEFT.x) / rSCALE;
                            mAX.y = (mAX.y - lEFT.y) / rSCALE;
                            lEFT.x = 0;
                            lEFT.y = 0;
                            Gamen.CalScale(mAX, lEFT, kCri, cNTA, 1);		// スケール計算
                            kCri.x = dspXPos + (Math.Max(mmove.Left, mmove.Right));
                            kCri.y = dspYPos + (Math.Max(mmove.Top, mmove.Bottom));
                            cYA.x = dspXPos + (Math.Min(mmove.Left, mmove.Right));
                            cYA.y = dspYPos + (Math.Min(mmove.Top, mmove.Bottom));
                            cYA.x = (kCri.x + cYA.x) * 0.5;
                            cYA.y = (kCri.y + cYA.y) * 0.5;
                            Gamen.Cnv_G_to_K(ref cYA.x, ref cYA.y);
                            // The new centre is the old view centre reflected through the
                            // rectangle's centre (2 × pOINT − cYA), so a box to the right of
                            // centre shifts the view left; a view centre x of 100 and a box centre
                            // x of 120 give 80.
                            Gamen.SetZxy(pOINT.x + pOINT.x - cYA.x, pOINT.y + pOINT.y - cYA.y);
                        }
                    }
                    // Both bars go back to the middle of the WindArea surface; WindArea 4000 with
                    // a 1000-pixel panel gives 1500.
                    hScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Width * 0.5);
                    vScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Height * 0.5);
                    // 11 goes back to 10 and 21 back to 20, so zoom stays active for further drags
                    // until a right click.
                    if (Disp_Sw[0] >= 20)
                        Disp_Sw[0] = 20;	// 縮小
                    else
                        Disp_Sw[0] = 10;	// 拡大
                    ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                    pictureBox1.Refresh();
                }
                else if (Disp_Sw[0] == 81 || Disp_Sw[0] == 83)
                {	// 計算領域作成後
                    // Drags of 10 pixels or less in either direction are ignored, but the mode
                    // still steps back at the end.
                    if (Math.Abs(M_Move.Width) > 10 && Math.Abs(M_Move.Height) > 10)
                    {
                        int startMeshX = 1;
                        double rSCALE = Gamen.GetScale();
                        // r_KPI is one mesh of this area in screen pixels; pitch 20 at scale 0.5
                        // is 10 pixels.
                        double r_KPI = (CalArea[CalA_No].GetMeshPitch()) * rSCALE;
                        if (CalA_No > 0)
                        {
                            // For an area above 0, the rectangle is fitted to the area below. ePos
                            // is the drag end in client pixels, and the drag is rejected unless
                            // its top is above MinCalY and it overlaps the span from MinCalX to
                            // MaxCalX.
                            Point ePos = new Point(startPoint.X + M_Move.Width, startPoint.Y + M_Move.Height);
                            if (Math.Min(startPoint.Y, ePos.Y) >= MinCalY
                                || Math.Max(startPoint.X, ePos.X) <= MinCalX
                                || Math.Min(startPoint.X, ePos.X) >= MaxCalX)
                            {
                                Disp_Sw[0]--;
                                ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                                pictureBox1.Refresh();
                                return;
                            }
                            // The rectangle's lower edge (the larger screen Y) is pinned to
                            // MinCalY, so the new area rests on the edge of the one below.
                            if (startPoint.Y < ePos.Y)
                                ePos.Y = MinCalY;
                            else
                                startPoint.Y = MinCalY;
                            // Left-to-right drag: the left end is pulled out to MinCalX if it lies
                            // inside, or moved to a whole number of meshes from MinCalX if
                            // outside; the right end is pushed to at least MaxCalX; the width is
                            // rounded by ymarume to a multiple of two meshes, with two more added
                            // if that falls short of MaxCalX. Example: r_KPI 20, MinCalX 100,
                            // MaxCalX 300 and a drag from 150 to 340 give left 100 and width 240,
                            // six meshes.
                            if (startPoint.X < ePos.X)
                            {
                                if (MinCalX < startPoint.X)
                                {
                                    startPoint.X = MinCalX;
                                }
                                else
                                {
                                    startPoint.X = MinCalX + (int)GlobalObjects.ymarume(GlobalObjects.ymarume((startPoint.X - MinCalX) / r_KPI, 0) * r_KPI, 0);
                                }
                                if (ePos.X < MaxCalX)
                                {
                                    ePos.X = MaxCalX;
                                }
                                ePos.X = startPoint.X + (int)GlobalObjects.ymarume(GlobalObjects.ymarume((ePos.X - startPoint.X) / (r_KPI * 2), 0) * (r_KPI * 2), 0);
                                if (ePos.X < MaxCalX)
                                {
                                    ePos.X += (int)(r_KPI * 2);
                                }
                            }
                            else
                            {
                                // Right-to-left drag mirrors this: startPoint is the right end,
                                // held at or beyond MaxCalX, ePos is the left end, held at or
                                // beyond MinCalX, and the negative width is rounded the same way.
                                if (MinCalX < ePos.X)
                                {
                                    ePos.X = MinCalX;
                                }
                                if (startPoint.X < MaxCalX)
                                {
                                    startPoint.X = MaxCalX;
                                }
                                else
                                {
                                    startPoint.X = MaxCalX + (int)GlobalObjects.ymarume(GlobalObjects.ymarume((startPoint.X - MaxCalX) / r_KPI, 0) * r_KPI, 0);
                                }
                                ePos.X = startPoint.X + (int)GlobalObjects.ymarume(GlobalObjects.ymarume((ePos.X - startPoint.X) / (r_KPI * 2), 0) * (r_KPI * 2), 0);
                                if (MinCalX < ePos.X)
                                {
                                    ePos.X -= (int)(r_KPI * 2);
                                }
                            }
                            // The rebuilt M_Move may have a negative width or height; the code
                            // after it uses absolute values or Min and Max.
                            M_Move = new Rectangle(startPoint.X, startPoint.Y, ePos.X - startPoint.X, ePos.Y - startPoint.Y);
                            // startMeshX is the 1-based column of the new area at which MinCalX
                            // falls: a left edge of 60 with MinCalX 100 and r_KPI 20 gives 40/20 +
                            // 0.5 → 2, plus 1 = 3. For area 0 it stays 1.
                            startMeshX = (int)((MinCalX - Math.Min(startPoint.X, ePos.X)) / r_KPI + 0.5) + 1;

                        }
                        // Areas smaller than two meshes in either direction are not created.
                        if (Math.Abs(M_Move.Width) >= 2 * r_KPI && Math.Abs(M_Move.Height) >= 2 * r_KPI)
                        {
                            int i, NX, NY;
                            CPointD cAPoint = new CPointD(0, 0);
                            // Area 0 stores its origin as the centre of its bottom-left mesh, half
                            // a mesh in from the left edge and up from the bottom (the larger
                            // screen Y), converted with Cnv_G_to_K and rounded by ymarume to 3
                            // decimals.
                            if (CalA_No == 0)
                            {
                                CPointD lPos, rPos;
                                Rectangle memMove = M_Move;
                                rPos.x = dspXPos + Math.Max(memMove.Left, memMove.Right);
                                rPos.y = dspYPos + Math.Max(memMove.Top, memMove.Bottom);
                                lPos.x = dspXPos + Math.Min(memMove.Left, memMove.Right);
                                lPos.y = dspYPos + Math.Min(memMove.Top, memMove.Bottom);
                                cAPoint.x = lPos.x + 0.5 * r_KPI;
                                cAPoint.y = rPos.y - 0.5 * r_KPI;
                                Gamen.Cnv_G_to_K(ref cAPoint.x, ref cAPoint.y);
                                cAPoint.x = GlobalObjects.ymarume(cAPoint.x, 3);
                                cAPoint.y = GlobalObjects.ymarume(cAPoint.y, 3);
                            }
                            // Counts round to the nearest mesh and NX is made even: a width of 130
                            // at r_KPI 20 gives 6.5 + 0.5 → 7, raised to 8.
                            NY = (int)(Math.Abs(M_Move.Height) / r_KPI + 0.5);
                            NX = (int)(Math.Abs(M_Move.Width) / r_KPI + 0.5);
                            if (NX % 2 != 0)
                            {
                                NX++;
                            }
                            // If NewMemLBnd3 fails, the area's settings and CalACnt stay unchanged
                            // and a garbage collection is requested.
                            if (!CalArea[CalA_No].NewMemLBnd3(NX, NY))
                            {
                                System.Windows.Forms.MessageBox.Show("メモリ不足です。メッシュ数を少なくしてください。",
                                    "エラー", System.Windows.Forms.MessageBoxButtons.OK);
                                GC.Collect();
                            }
                            else
                            {
                                if (CalA_No > 0)
                                {
                                    CalArea[CalA_No].SetStartMeshX(startMeshX);
                                }
                                if (CalA_No == 0) CalArea[CalA_No].SetPoint(new CPointD(cAPoint.x, cAPoint.y));
                                CalArea[CalA_No].SetMeshCountY(NY);	// Ｙ方向メッシュ数セット
                                CalArea[CalA_No].SetMeshCountX(NX);	// Ｘ方向メッシュ数セット
                                // A new area, dragged from mode 80 on the free slot, raises
                                // CalACnt by one.
                                if (Disp_Sw[0] == 81 && CalA_No == CalACnt)
                                {
                                    CalACnt++;
                                }
                                // Reshaping an existing area from mode 82 discards the areas above
                                // it: with CalACnt 4 and area 1 redone, areas 2 and 3 are reset
                                // and CalACnt becomes 2.
                                if (Disp_Sw[0] == 83 && CalA_No < CalACnt - 1)
                                {
                                    for (i = CalA_No + 1; i < CalACnt; i++)
                                    {
                                        CalArea[i].Initial();
                                    }
                                    CalACnt = CalA_No + 1;
                                }
                                // Upper areas are positioned by CalAreaPoint; area 0 got its point
                                // from SetPoint above.
                                if (CalA_No > 0)
                                {
                                    CalAreaPoint(CalA_No);
                                }
                                DepDatClr(-1);
                                PltDatClr();
                                Slope.Initial();
                                DataFlag = true;

                            }
                        }
                    }
                    // Runs for accepted, too small and failed drags alike: 81 returns to 80 and 83
                    // to 82.
                    Disp_Sw[0]--;
                    ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
                    pictureBox1.Refresh();

                }
            }
        }

        /// <summary>
        /// Wheel handling is left to MainFrm.mouse_wheel, which gets dWheelFlag by reference; the
        /// ValueChanged handlers below read and reset that flag.
        /// </summary>
        private void EneFrm_MouseWheel(object sender, MouseEventArgs e)
        {
            ((MainFrm)MdiParent).mouse_wheel(this, Gamen, ref dWheelFlag, e);
        }

        /// <summary>
        /// A thumb drag is recorded here with the value before it: hScrollFlag is set and
        /// hScrollValue keeps OldValue. Any other kind of scroll clears the flag, and a scroll that
        /// leaves the value unchanged keeps it as it is.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.ThumbPosition)
            {
                hScrollFlag = true;
                hScrollValue = e.OldValue;
                return;
            }
            hScrollFlag = false;
        }

        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // While hScrollFlag is set, the change is undone by writing hScrollValue back, so
            // dragging the thumb does not move or repaint the view; that write raises ValueChanged
            // once more, and the second call sets the same value, which raises no further event.
            if (hScrollFlag)
            {
                hScrollBar1.Value = hScrollValue;
                return;
            }
            // dWheelFlag 0 or 1 lets a horizontal change repaint and resets the flag to 0, while 2
            // skips the repaint here; the vertical handler does the same for 0 or 2, so flag 2
            // repaints only on a vertical change.
            if (dWheelFlag == 0 || dWheelFlag == 1)
            {
                pictureBox1.Refresh();
                dWheelFlag = 0;
            }
            // Move is disabled when the bar is at 0 or at its end, WindArea minus the panel width;
            // both bars set the same two items, so the bar that changed last decides.
            if (hScrollBar1.Value <= 0 || hScrollBar1.Value >= GlobalObjects.WindArea - picpanel.Width)
            {
                移動ToolStripMenuItem.Enabled = 移動ToolStripButton.Enabled = false;
            }
            else
            {
                移動ToolStripMenuItem.Enabled = 移動ToolStripButton.Enabled = true;
            }
        }

        /// <summary>
        /// Same thumb-drag rule as hScrollBar1_Scroll, using vScrollFlag and vScrollValue.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.ThumbPosition)
            {
                vScrollFlag = true;
                vScrollValue = e.OldValue;
                return;
            }
            vScrollFlag = false;
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            if (vScrollFlag)
            {
                vScrollBar1.Value = vScrollValue;
                return;
            }
            if (dWheelFlag == 0 || dWheelFlag == 2)
            {
                pictureBox1.Refresh();
                dWheelFlag = 0;
            }
            if (vScrollBar1.Value <= 0 || vScrollBar1.Value >= GlobalObjects.WindArea - picpanel.Height)
            {
                移動ToolStripMenuItem.Enabled = 移動ToolStripButton.Enabled = false;
            }
            else
            {
                移動ToolStripMenuItem.Enabled = 移動ToolStripButton.Enabled = true;
            }
        }

        private void 閉じるCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves to the current Data_FilePath and returns SaveDocument1's result; the Save menu
        /// handler below ignores it.
        /// </summary>
        public bool EneSave()
        {
            return SaveDocument1(Data_FilePath);
        }

        private void 上書き保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EneSave();
        }

        /// <summary>
        /// Lists the project folder's .ene files in TreeDialog, saves under the chosen name, then
        /// updates the window menu text and copies the companion files to the new base name.
        /// </summary>
        private void 名前を付けて保存AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] list;
            string str, wrk;
            TreeDialog fileDialog = new TreeDialog();
            fileDialog.Owner = this;
            fileDialog.Text = "名前を付けて保存";
            fileDialog.lblFName.Text = "ファイル名";
            fileDialog.txtFName.Visible = true;
            fileDialog.lblProName.Text = string.Format("プロジェクト（{0}）", ((MainFrm)MdiParent).m_ProjectName);
            fileDialog.lstFList.Items.Clear();

            try
            {
                // Forward slashes become backslashes so the name split at the last backslash below
                // works; if the folder can't be listed, the dialog is disposed and nothing else
                // happens.
                list = Array.ConvertAll(System.IO.Directory.GetFiles(((MainFrm)MdiParent).m_DefPathName), f => f.Replace('/', '\\'));
            }
            catch
            {
                fileDialog.Dispose();
                return;
            }
            Array.Sort(list);

            wrk = "";

            // Only names ending in .ene, in any case, are listed. When one matches Data_FilePath,
            // ignoring case, it is preselected and kept in wrk for the window menu rename; wrk
            // stays empty when the current file is not in this folder.
            foreach (string str3 in list)
            {
                if (!str3.EndsWith(".ene", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                str = str3.Substring(str3.LastIndexOf('\\') + 1);
                fileDialog.lstFList.Items.Add(str);
                if (string.Compare(str3, Data_FilePath, true) == 0)
                {
                    fileDialog.txtFName.Text = wrk = str;
                    fileDialog.lstFList.SelectedItem = str;
                }
            }

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                int i;
                string newName, temp1, temp2, orgName;
                string orgPath = Data_FilePath;
                // The new path is always in m_DefPathName with .ene added to the typed name; if
                // SaveDocument1 fails, Data_FilePath and the caption keep their old values.
                string newPath = ((MainFrm)MdiParent).m_DefPathName + "\\" + fileDialog.m_FileName + ".ene";
                if (!SaveDocument1(newPath))
                {
                    fileDialog.Dispose();
                    return;
                }

                Data_FilePath = newPath;
                Text = fileDialog.m_FileName + ".ene";

                // Checked entries in the parent's window menu whose text ends with the old file
                // name get the new caption; with wrk empty no entry changes.
                if (wrk != "")
                {
                    for (i = 0; i < ((MainFrm)MdiParent).ウィンドウWToolStripMenuItem.DropDownItems.Count; i++)
                    {
                        if (((MainFrm)MdiParent).ウィンドウWToolStripMenuItem.DropDownItems[i] is System.Windows.Forms.ToolStripMenuItem)
                        {
                            System.Windows.Forms.ToolStripMenuItem menu = (System.Windows.Forms.ToolStripMenuItem)((MainFrm)MdiParent).ウィンドウWToolStripMenuItem.DropDownItems[i];
                            if (menu.Checked)
                            {
                                if (menu.Text.EndsWith(wrk, StringComparison.OrdinalIgnoreCase))
                                {
                                    menu.Text = menu.Text.Replace(wrk, Text);
                                }
                            }
                        }
                    }
                }
                // temp1 and temp2 are the old and new paths cut just after their last dot; each
                // companion extension is appended to both.
                temp1 = orgPath.Substring(0, orgPath.LastIndexOf('.') + 1);
                orgName = temp1 + "cal";

                orgPath = Data_FilePath;
                temp2 = orgPath.Substring(0, orgPath.LastIndexOf('.') + 1);
                newName = temp2 + "cal";
                // Each companion file (cal, dec, cmh, kka, sai, yno) overwrites any file with the
                // new name; a failure on one, such as a missing source, is ignored and the next is
                // still tried.
                try
                {
                    System.IO.File.Copy(orgName, newName, true);
                }
                catch
                {
                }

                orgName = temp1 + "dec";
                newName = temp2 + "dec";
                try
                {
                    System.IO.File.Copy(orgName, newName, true);
                }
                catch
                {
                }

                orgName = temp1 + "cmh";
                newName = temp2 + "cmh";
                try
                {
                    System.IO.File.Copy(orgName, newName, true);
                }
                catch
                {
                }

                orgName = temp1 + "kka";
                newName = temp2 + "kka";
                try
                {
                    System.IO.File.Copy(orgName, newName, true);
                }
                catch
                {
                }

                orgName = temp1 + "sai";
                newName = temp2 + "sai";
                try
                {
                    System.IO.File.Copy(orgName, newName, true);
                }
                catch
                {
                }

                orgName = temp1 + "yno";
                newName = temp2 + "yno";
                try
                {
                    System.IO.File.Copy(orgName, newName, true);
                }
                catch
                {
                }

                fileDialog.Dispose();
                return;
            }
            fileDialog.Dispose();
            return;
        }

        private void 印刷PToolStrip()
        {
            // When check_key(2) is negative, printing stops. Unless ProtectType is already 2 or
            // 99, it is set to 3 with venvtype 0, the message is shown, and both MainFrm's and
            // this form's menus are updated through their protect routines.
            if (ProtectCPP.check_key(2) < 0)
            {
                if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99)
                {
                    ProtectValues.ProtectType = 3;
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、印刷できません。", "評価版メッセージ", MessageBoxButtons.OK);
                    ((MainFrm)MdiParent).MainMenuProtect();
                    EneMenuProtect();
                }
                return;
            }
            printDialog1.UseEXDialog = false;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // PAction is set from the dialog's print-to-file choice before Print is called.
                if (printDocument1.PrinterSettings.PrintToFile)  //プリントtoファイルか判定
                {
                    PAction = System.Drawing.Printing.PrintAction.PrintToFile;
                }
                else
                {
                    PAction = System.Drawing.Printing.PrintAction.PrintToPrinter;
                }
                printDocument1.Print();
                //(メインフレーム)に現在のプリンターの情報を保存（メインフレームの図面一括印刷に使用するため）
                ((MainFrm)MdiParent).printDocument1.PrinterSettings.PrinterName = printDocument1.PrinterSettings.PrinterName;
            }

        }

        private void 印刷PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            印刷PToolStrip();
        }

        /// <summary>
        /// Runs on MouseDown of the toolbar button for any mouse button, since the handler does not
        /// check which one.
        /// </summary>
        private void 印刷PToolStripButton_MouseDown(object sender, MouseEventArgs e)
        {
            印刷PToolStrip();
        }

        private void 印刷プレビューVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PAction = System.Drawing.Printing.PrintAction.PrintToPreview; //印刷プレビュー画面の時は画面印刷として扱う
            // The preview window is maximised only when PreviewNewLoad is true.
            if (PreviewNewLoad)
            {
                printPreviewDialog1.WindowState = FormWindowState.Maximized;
            }
            // Mono's preview leaves its own controller on the document: the one it had is put back
            System.Drawing.Printing.PrintController pc = printDocument1.PrintController;
            printPreviewDialog1.ShowDialog();
            printDocument1.PrintController = pc;
        }
    }
}
