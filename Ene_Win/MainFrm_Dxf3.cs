/*
 * Imports drawing geometry from two text formats. DxfRead3 reads LINE, ARC, LWPOLYLINE and
 * POLYLINE/VERTEX/SEQEND entities from the ENTITIES section of a DXF file. CsvRead reads
 * comma-separated point coordinates. DxfRead3 first calls ret_LineCnt to count the segments the
 * file will produce and sizes its vertex and segment arrays from that count. It then parses the
 * file a second time, and arc_bunkatu turns bulged polyline spans into chains of straight
 * segments; ret_bunkatu repeats that count during the first pass. The collected vertices are
 * offset, scaled and given heights, then checked with Sokuten.SameSokuten and added only when it
 * reports no match; the segments become Line entries that Line.SortSE and Line.SameDelLine then
 * process. CsvRead follows the same count-then-parse pattern but only adds points.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Ene_Win
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// DXF.
        /// </summary>
        public bool DxfRead3(string filename) // 3D対応版
        {
            // Stays false until the header pass meets group code 2 with a value starting
            // "ENTITIES"; until then lines are consumed in code/value pairs and not interpreted.
            bool isStart;
            string rbuf;
            // isc is the mode picked in the dialog (0, 1 or 2). f2 is the current entity's flag,
            // set to 2 when its layer name starts with 'H'. f1 is the flag for one segment. f5
            // tells the outer loop that the inner loop has already read the next group code line.
            int i, j, k, isc, isv, f1, f2, f5;
            // h is the base height from the dialog and cvnum the scale factor; oldbulge holds the
            // current entity's z or elevation value (codes 30 or 38), not a bulge.
            double h, bulge, oldbulge, cvnum;

            // Parallel vertex arrays filled at index cnt1; plh keeps the raw z value until it is
            // converted into a height after the file has been read.
            double[] pxx, pyy, plh;
            // Segment arrays filled at index cnt2: psn and pen hold vertex indices into
            // pxx/pyy/plh, and plf holds the segment flag (1 or 2).
            int[] psn, pen, plf;
            CPointD pnt_s, pnt_e;
            int ret;
            // pline_sp is the previous vertex of the current polyline, pline_ep the vertex just
            // added, and pline_en the first vertex, kept for the closing span of a closed
            // polyline; pline_pp marks a VERTEX to be skipped.
            int pline_en, pline_sp, pline_ep, pline_pp;

            double xs, ys, xe, ye;
            int plc, plclose, plsp, i2;
            double ax, ay, ar, pline_high;

            // pSN is an ordering of all node indices, sorted by Sokuten.SortXY and kept in step as
            // new nodes are inserted.
            int[] pSN;
            int ds, indx1, indx2, itmp;
            double sokuten_px;
            double sokuten_py;

            double orignX, orignY;

            // Defaults shown in the dialog: origin 0,0, scale 1, base height 0, and the middle
            // mode option selected.
            C3DdxfDlg dlg = new C3DdxfDlg();

            dlg.txtOrgX.Text = "0.000";
            dlg.txtOrgY.Text = "0.000";
            dlg.txtScale.Text = "1";
            dlg.txtH.Text = "0.0";
            dlg.rdoTikflg1.Checked = true;

            DialogResult dr = dlg.ShowDialog();
            if (dr == DialogResult.OK)
            {
                orignX = Convert.ToDouble(dlg.txtOrgX.Text);
                orignY = Convert.ToDouble(dlg.txtOrgY.Text);

                h = Convert.ToDouble(dlg.txtH.Text);

                cvnum = GlobalObjects.conv_stod(dlg.txtScale.Text);

                // Any state other than rdoTikflg0 or rdoTikflg2 checked falls back to mode 1.
                if (dlg.rdoTikflg0.Checked) isc = 0;
                else if (dlg.rdoTikflg2.Checked) isc = 2;
                else isc = 1;
            }
            else
            {
                // The dialog is disposed on both paths before any further work or return.
                dlg.Dispose();
                return false;
            }
            dlg.Dispose();

            this.Cursor = Cursors.WaitCursor;

            //予め、線要素の本数をチェックして、メモリ数を減らす。
            int iCnt = ret_LineCnt(filename, cvnum);
            // ret_LineCnt returns -1 after it has already shown its own error message, so only a
            // count of exactly 0 shows the "no line data" message here.
            if (iCnt <= 0)
            {
                if (iCnt == 0)
                    System.Windows.Forms.MessageBox.Show("線データがありません。読み込みを中止します。", "DXF", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                return false;
            }

            try
            {
                // Each LINE uses two vertex slots, and other entities use at most one vertex per
                // segment plus a start vertex, so twice the segment count plus slack covers the
                // vertex arrays; the reading loop also stops when either count is reached.
                psn = new int[iCnt + 2]; //始点
                pen = new int[iCnt + 2]; //終点
                plf = new int[iCnt + 2]; //線種 band
                pxx = new double[iCnt * 2 + 5]; //X座標
                pyy = new double[iCnt * 2 + 5]; //Y
                plh = new double[iCnt * 2 + 5]; //高さ z
            }
            catch
            {
                // Reached when an allocation fails, for example because iCnt is very large; every
                // array is released before returning.
                MessageBox.Show("メモリ不足です。データ数を少なくしてください。", "エラー", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;

                plf = null;
                pen = null;
                psn = null;

                plh = null;
                pyy = null;
                pxx = null;

                // Forces a collection after the references are dropped, so memory from the arrays
                // that did get allocated is freed before control returns.
                GC.Collect();
                return false;
            }
            // Heights start at 0 so that vertices never given a z value end up at the base height
            // h after the later conversion h - z·cvnum.
            for (i = 0; i < (iCnt * 2 + 5); i++)
                plh[i] = 0;

            isStart = false;

            int cnt1, cnt2, cnt3;
            // cnt1 is the next free vertex slot and cnt2 the next free segment slot; both only
            // grow during parsing.
            cnt1 = cnt2 = 0; //線要素設置カウント
            plc = plclose = 0;
            bulge = oldbulge = 0;
            pline_en = pline_sp = 0;
            // f2 resets to 1 for every entity and becomes 2 only on an 'H' layer.
            f2 = 1;

            double arc_x, arc_y;
            double arc_r, arc_as, arc_ae;
            int arc_cnt;

            try
            {
                // Open the file using a stream reader.
                using (StreamReader sr = new StreamReader(filename, DxfEncoding(filename)))
                {
                    // Read the stream
                    rbuf = sr.ReadLine();
                    // rbuf always holds a group code line read one step ahead; the loop ends when
                    // the reader has no more characters.
                    while (sr.Peek() >= 0)
                    {
                        // A group code line that is not an integer throws here and is handled by
                        // the catch block below, which aborts the import.
                        ret = Convert.ToInt32(rbuf);

                        if (!isStart) //Header部分は、飛ばす。
                        {
                            // Header pairs are read and discarded two lines at a time: the value,
                            // then the next code.
                            rbuf = sr.ReadLine();
                            if ((ret == 2) && (String.Compare(rbuf, 0, "ENTITIES", 0, 8) == 0))
                                isStart = true;
                            rbuf = sr.ReadLine();
                        }
                        else //Data部のサーチ
                        {
                            // Group code 0 starts a new entity, and the following line names its
                            // type.
                            if (ret == 0)
                            {
                                // Cleared for every entity; the branches that stop on a code 0
                                // line set it so that line is not skipped.
                                f5 = 0;
                                rbuf = sr.ReadLine();
                                // Reading stops at the end of the ENTITIES section; any later
                                // sections are never read.
                                if (String.Compare(rbuf, 0, "ENDSEC", 0, 6) == 0) break;

                                //直線要素の場合
                                if (String.Compare(rbuf, 0, "LINE", 0, 4) == 0)
                                {
                                    // LINE: collects start point (10, 20), z (30) and end point
                                    // (11, 21). Code 21 is expected to come last, because the loop
                                    // breaks on it.
                                    oldbulge = 0;
                                    f2 = 1;
                                    ys = xs = xe = ye = 0;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        // Guards against a LINE cut off by end of file; the
                                        // exception lands in the catch block and aborts the
                                        // import.
                                        if (rbuf == null) throw new EndOfStreamException();
                                        ret = Convert.ToInt32(rbuf);

                                        rbuf = sr.ReadLine();
                                        // Only codes 8 to 30 are examined, so code 31 (end z) is
                                        // ignored and both ends of the line get the start z.
                                        if (ret >= 8 && ret <= 30)
                                        {
                                            if (ret == 8)
                                            {
                                                rbuf = rbuf.Trim();
                                                // An empty layer name makes rbuf[0] throw, which
                                                // also aborts the import through the catch block.
                                                if (rbuf[0] == 'H')
                                                    f2 = 2;
                                            }
                                            else if (ret == 10)
                                            {
                                                xs = Convert.ToDouble(rbuf);
                                                // Transform shared by all imported coordinates: x' =
                                                // orignX + ymarume(x·cvnum, 3). For example, with
                                                // orignX = 1000 and cvnum = 1, x = 12.3456 becomes
                                                // 1000 + ymarume(12.3456, 3).
                                                xs = orignX + GlobalObjects.ymarume(xs * cvnum, 3);
                                            }
                                            else if (ret == 20)
                                            {
                                                ys = Convert.ToDouble(rbuf);
                                                ys = orignY + GlobalObjects.ymarume(ys * cvnum, 3);
                                            }
                                            else if (ret == 30)
                                                oldbulge = Convert.ToDouble(rbuf);
                                            else if (ret == 11)
                                            {
                                                xe = Convert.ToDouble(rbuf);
                                                xe = orignX + GlobalObjects.ymarume(xe * cvnum, 3);
                                            }
                                            else if (ret == 21) break;
                                        }
                                    }

                                    // After the break on code 21, rbuf holds the end Y value.
                                    ye = Convert.ToDouble(rbuf);
                                    ye = orignY + GlobalObjects.ymarume(ye * cvnum, 3);
                                    pxx[cnt1] = xs;
                                    pyy[cnt1] = ys;
                                    plh[cnt1] = oldbulge;
                                    pxx[cnt1 + 1] = xe;
                                    pyy[cnt1 + 1] = ye;
                                    plh[cnt1 + 1] = oldbulge;
                                    psn[cnt2] = cnt1;
                                    pen[cnt2] = cnt1 + 1;
                                    // A z of 0.0001 or more forces flag 2 whatever the layer; zero
                                    // or negative z keeps the layer-based flag f2.
                                    if (oldbulge < 0.0001)
                                        plf[cnt2] = f2;
                                    else
                                        plf[cnt2] = 2;
                                    // A LINE always takes two fresh vertex slots and one segment
                                    // slot; shared endpoints are merged later, when nodes are
                                    // matched.
                                    cnt1 += 2;
                                    cnt2++;
                                }
                                else if (String.Compare(rbuf, 0, "LWPOLYLINE", 0, 10) == 0)
                                {
                                    // LWPOLYLINE: i2 counts the vertices seen so far, plsp holds
                                    // the declared vertex count (code 90), and plc becomes 1 once
                                    // the first vertex is stored.
                                    i2 = plclose = plc = plsp = 0;
                                    bulge = 0;
                                    oldbulge = 0;
                                    f2 = 1;
                                    // Starts both indices at the next free slot; when the polyline
                                    // is closed, pline_en is set again to the first vertex's slot
                                    // when that vertex arrives.
                                    pline_en = pline_sp = cnt1;
                                    ys = xs = xe = ye = 0;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        ret = Convert.ToInt32(rbuf);
                                        if (ret == 0)
                                        {
                                            // The entity ended on a code 0 line, which now sits in
                                            // rbuf, so the outer loop must reuse it rather than
                                            // read past it.
                                            f5 = 1;
                                            break;
                                        }

                                        rbuf = sr.ReadLine();
                                        if (ret == 8)
                                        {
                                            rbuf = rbuf.Trim();
                                            if (rbuf[0] == 'H')
                                                f2 = 2;
                                        }
                                        else if (ret == 90) //接続線要素数
                                        {
                                            plsp = Convert.ToInt32(rbuf);
                                            // With fewer than two vertices the loop exits right
                                            // after the count; the remaining pairs of the entity
                                            // are then skipped by the outer loop as codes it does
                                            // not handle.
                                            if (plsp < 2) break;
                                        }
                                        else if (ret == 70)
                                        {
                                            // Bit 1 of code 70 marks a closed polyline; this flag
                                            // normally comes before the vertices, which is when it
                                            // is tested.
                                            if ((Convert.ToInt32(rbuf) & 1) == 1)
                                            {
                                                plclose = 1; //閉ループ
                                            }
                                        }
                                        else if (ret == 38) //高さ
                                            oldbulge = Convert.ToDouble(rbuf);
                                        else if (ret == 10) //X座標
                                        {
                                            // The first vertex fills xs/ys and later vertices fill
                                            // xe/ye. This relies on each vertex's code 10 arriving
                                            // before its code 20.
                                            if (plc == 0)
                                            {
                                                xs = Convert.ToDouble(rbuf);
                                                xs = orignX +  GlobalObjects.ymarume(xs * cvnum, 3);
                                            }
                                            else
                                            {
                                                xe = Convert.ToDouble(rbuf);
                                                xe = orignX +  GlobalObjects.ymarume(xe * cvnum, 3);
                                            }
                                        }
                                        else if (ret == 20) //Y座標
                                        {
                                            if (plc == 0)
                                            {
                                                ys = Convert.ToDouble(rbuf);
                                                ys = orignY +  GlobalObjects.ymarume(ys * cvnum, 3);
                                                // For a closed polyline, remember the first vertex
                                                // so a closing span can be emitted after the last
                                                // one.
                                                if (plclose == 1)
                                                    pline_en = cnt1;

                                                // The first vertex is stored as soon as its Y
                                                // arrives; it becomes the start of the first span.
                                                pxx[cnt1] = xs;
                                                pyy[cnt1] = ys;
                                                plh[cnt1] = oldbulge;
                                                pline_sp = cnt1;
                                                cnt1++;

                                                plc = 1;
                                            }
                                            else
                                            {
                                                ye = Convert.ToDouble(rbuf);
                                                ye = orignY +  GlobalObjects.ymarume(ye * cvnum, 3);

                                                // Each later vertex is stored first, then the span
                                                // from pline_sp to it is emitted, using the bulge
                                                // read after the previous vertex.
                                                pxx[cnt1] = xe;
                                                pyy[cnt1] = ye;
                                                pline_ep = cnt1;
                                                plh[cnt1] = oldbulge;
                                                cnt1++;
                                                if (oldbulge < 0.0001)
                                                    f1 = f2;
                                                else
                                                    f1 = 2;

                                                // Adds one straight segment, or a chain of segments
                                                // plus extra vertices when the bulge describes an
                                                // arc; cnt1 and cnt2 advance by reference.
                                                arc_bunkatu(pline_sp, pline_ep, f1, bulge, pxx, pyy, plh, ref cnt1, psn, pen, plf, ref cnt2);

                                                // The new vertex becomes the start of the next span,
                                                // and the bulge resets so a vertex without code 42
                                                // gives a straight span.
                                                pline_sp = pline_ep;
                                                bulge = 0;
                                            }
                                            i2++;
                                        }
                                        else if (ret == 42) //膨らみ
                                        {
                                            bulge = Convert.ToDouble(rbuf);
                                            // Once every declared vertex has been seen, the bulge
                                            // following the last one ends the loop; with plsp = 3,
                                            // the third vertex's code 42 breaks out and that bulge
                                            // is used for the closing span.
                                            if (i2 >= plsp)
                                                break;
                                        }
                                    }
                                    // The closing span runs from the last vertex back to the first
                                    // and reuses the flag of the most recent segment.
                                    if (plclose == 1)
                                        arc_bunkatu(pline_sp, pline_en, plf[cnt2 - 1], bulge, pxx, pyy, plh, ref cnt1, psn, pen, plf, ref cnt2);
                                }
                                else if (String.Compare(rbuf, 0, "ARC", 0, 3) == 0)
                                {
                                    // ARC: centre (10, 20), z (30), radius (40) and start/end
                                    // angles in degrees (50, 51). The loop ends on code 51.
                                    oldbulge = 0;
                                    f2 = 1;
                                    arc_r = arc_as = arc_ae = 0;
                                    arc_y = arc_x = 0;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        ret = Convert.ToInt32(rbuf);
                                        rbuf = sr.ReadLine();
                                        if (ret == 8)
                                        {
                                            rbuf = rbuf.Trim();
                                            if (rbuf[0] == 'H')
                                                f2 = 2;
                                        }
                                        else if (ret == 10)
                                        {
                                            arc_x = Convert.ToDouble(rbuf);
                                            // The centre is offset and scaled but not passed
                                            // through ymarume; ymarume is applied to each computed
                                            // point instead.
                                            arc_x = orignX + arc_x * cvnum;
                                        }
                                        else if (ret == 20)
                                        {
                                            arc_y = Convert.ToDouble(rbuf);
                                            arc_y = orignY + arc_y * cvnum;
                                        }
                                        else if (ret == 30)
                                        {
                                            oldbulge = Convert.ToDouble(rbuf);
                                        }
                                        else if (ret == 40) //半径
                                        {
                                            arc_r = Convert.ToDouble(rbuf);
                                            arc_r *= cvnum;
                                        }
                                        else if (ret == 50)
                                        {
                                            arc_as = Convert.ToDouble(rbuf);
                                        }
                                        else if (ret == 51)
                                            break;
                                    }
                                    // After the break on code 51, rbuf holds the end angle.
                                    arc_ae = Convert.ToDouble(rbuf);

                                    // Arcs run counterclockwise from start to end angle, so an end
                                    // below the start wraps: start 350 and end 10 become 350 to
                                    // 370, a 20-degree sweep.
                                    if (arc_as > arc_ae)
                                        arc_ae = arc_ae + 360;

                                    // Arc length r·θ; for example, r = 20 over 90 degrees gives
                                    // 31.416.
                                    double l = (arc_r * (arc_ae - arc_as) * Math.PI / 180.0);

                                    // Arcs longer than 10 get one segment per started 10 units, so
                                    // 31.416 gives ceil(3.1416) = 4 segments; shorter arcs always
                                    // get 2.
                                    if (l > 10)
                                        //点数を求める。
                                        arc_cnt = (int)Math.Ceiling(l * 0.1);
                                    else
                                        arc_cnt = 2;

                                    // Angle step per segment; 90 degrees in 4 segments gives 22.5.
                                    double rt = (arc_ae - arc_as) / arc_cnt;

                                    xs = arc_x + arc_r * Math.Cos(arc_as * Math.PI / 180.0);
                                    xs = GlobalObjects.ymarume(xs, 3);
                                    ys = arc_y + arc_r * Math.Sin(arc_as * Math.PI / 180.0);
                                    ys = GlobalObjects.ymarume(ys, 3);

                                    // The arc's start point is stored before the loop; each
                                    // iteration then adds one point and one segment.
                                    pxx[cnt1] = xs;
                                    pyy[cnt1] = ys;
                                    plh[cnt1] = oldbulge;
                                    cnt1++;

                                    if (oldbulge < 0.0001)
                                        f1 = f2;
                                    else
                                        f1 = 2;

                                    for (i = 0; i < arc_cnt; i++)
                                    {
                                        // The final point is computed from arc_ae itself rather
                                        // than from arc_as + rt·arc_cnt, so the arc ends exactly
                                        // at its end angle.
                                        if (i == arc_cnt - 1)
                                        {
                                            xe = arc_x + arc_r * Math.Cos(arc_ae * Math.PI / 180.0);
                                            ye = arc_y + arc_r * Math.Sin(arc_ae * Math.PI / 180.0);
                                        }
                                        else
                                        {
                                            xe = arc_x + arc_r * Math.Cos((arc_as + rt * (i + 1)) * Math.PI / 180.0);
                                            ye = arc_y + arc_r * Math.Sin((arc_as + rt * (i + 1)) * Math.PI / 180.0);
                                        }
                                        xe = GlobalObjects.ymarume(xe, 3);
                                        ye = GlobalObjects.ymarume(ye, 3);

                                        pxx[cnt1] = xe;
                                        pyy[cnt1] = ye;
                                        plh[cnt1] = oldbulge;
                                        cnt1++;
                                        // Each segment joins the two most recently stored
                                        // vertices.
                                        psn[cnt2] = cnt1 - 2;
                                        pen[cnt2] = cnt1 - 1;
                                        plf[cnt2] = f1;
                                        cnt2++;

                                        xs = xe;
                                        ys = ye;
                                    }
                                }
                                else if (String.Compare(rbuf, 0, "SEQEND", 0, 6) == 0)
                                {
                                    // SEQEND closes an old-style POLYLINE using the pline_sp,
                                    // pline_en and bulge values left by the last VERTEX branch,
                                    // but only when plclose is 1.
                                    if (plclose == 1)
                                        arc_bunkatu(pline_sp, pline_en, plf[cnt2 - 1], bulge, pxx, pyy, plh, ref cnt1, psn, pen, plf, ref cnt2);
                                }
                                else if (String.Compare(rbuf, 0, "POLYLINE", 0, 8) == 0)
                                {
                                    // POLYLINE header: it only resets the vertex state and reads
                                    // the closed flag; the coordinates arrive in the VERTEX
                                    // entities that follow.
                                    plc = plclose = 0;
                                    bulge = 0;
                                    // 9999999 is a sentinel meaning "no height yet", tested
                                    // against 9999990; the first vertex with a z value replaces
                                    // it.
                                    oldbulge = 9999999;
                                    f2 = 1; //補助線の部分の設定
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        ret = Convert.ToInt32(rbuf);
                                        if (ret == 0)
                                        {
                                            f5 = 1;
                                            break;
                                        }

                                        rbuf = sr.ReadLine();
                                        if (ret == 8)
                                        {
                                            rbuf = rbuf.Trim();
                                            if (rbuf[0] == 'H')
                                                f2 = 2;
                                        }
                                        else if (ret == 70)
                                        {
                                            if ((Convert.ToInt32(rbuf) & 1) == 1)
                                            {
                                                plclose = 1; //閉ループ
                                            }
                                            // The header loop stops at its first code 70; the rest
                                            // of the header's pairs are skipped by the outer loop.
                                            break;
                                        }
                                    }
                                }
                                else if (String.Compare(rbuf, 0, "VERTEX", 0, 6) == 0)
                                {
                                    // Set before the loop because a VERTEX always ends on a code 0
                                    // line, which the outer loop must reuse.
                                    f5 = 1;
                                    pline_pp = 0;
                                    ax = ay = 0;
                                    ar = 0;
                                    // Per-vertex z, left at the sentinel when the vertex has no
                                    // code 30.
                                    pline_high = 9999999;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        ret = Convert.ToInt32(rbuf);
                                        if (ret == 0)
                                        {
                                            // Vertices whose code 70 had bit 16 set are dropped:
                                            // no point, segment or bulge is recorded for them.
                                            if (pline_pp != 0) //他に反応する線がある場合
                                                break;
                                            // Adopts the first real vertex z as the polyline
                                            // height; once set, later code 30 values are ignored.
                                            if (oldbulge > 9999990 && pline_high < 9999990) //始点と終点の高さが違う場合
                                                oldbulge = pline_high;

                                            if (plc == 0)
                                            { //始点
                                                if (plclose == 1)
                                                    pline_en = cnt1; //閉ループ
                                                pxx[cnt1] = ax;
                                                pyy[cnt1] = ay;
                                                pline_sp = cnt1;
                                                // Without a known height the slot keeps the 0 it was
                                                // given at initialization.
                                                if (oldbulge < 9999990)
                                                    plh[cnt1] = oldbulge;
                                                cnt1++;
                                                plc = 1;
                                                break;
                                            }
                                            else
                                            {
                                                pxx[cnt1] = ax;
                                                pyy[cnt1] = ay;
                                                pline_ep = cnt1;
                                                // The height is copied from the previous vertex
                                                // rather than taken from this vertex's own z, so the
                                                // whole chain carries the first vertex's stored
                                                // height.
                                                plh[cnt1] = plh[cnt1 - 1];
                                                if (plh[cnt1] < 0.0001)
                                                    f1 = f2;
                                                else
                                                    f1 = 2;
                                                cnt1++;

                                                arc_bunkatu(pline_sp, pline_ep, f1, bulge, pxx, pyy, plh, ref cnt1, psn, pen, plf, ref cnt2);

                                                pline_sp = pline_ep;
                                                // In DXF a vertex's bulge applies to the span that
                                                // starts at that vertex, so this vertex's code 42
                                                // (read into ar) is used for the next span.
                                                bulge = ar;
                                            }
                                            break;
                                        }
                                        rbuf = sr.ReadLine();

                                        if (ret == 70)
                                        {
                                            if ((Convert.ToInt32(rbuf) & 16) == 16)
                                            {
                                                pline_pp = 1; //他の線要素が疎通
                                            }
                                        }
                                        else if (ret == 10)
                                        {
                                            ax = Convert.ToDouble(rbuf);
                                            ax = orignX + GlobalObjects.ymarume(ax * cvnum, 3);
                                        }
                                        else if (ret == 20)
                                        {
                                            ay = Convert.ToDouble(rbuf);
                                            ay = orignY + GlobalObjects.ymarume(ay * cvnum, 3);
                                        }
                                        else if (ret == 30)
                                        {
                                            // z is read only until the polyline height is fixed.
                                            if (oldbulge > 9999990) //始点・終点の高さが違う場合
                                                pline_high = Convert.ToDouble(rbuf);
                                        }
                                        else if (ret == 42)
                                        {
                                            // The first vertex's bulge goes straight into bulge;
                                            // later vertices park theirs in ar until their span
                                            // has been emitted.
                                            if (plc == 0)
                                            {
                                                bulge = Convert.ToDouble(rbuf);
                                            }
                                            else
                                            {
                                                ar = Convert.ToDouble(rbuf);
                                            }
                                        }
                                    }
                                }
                                // Branches that stopped after a value line need one more read to
                                // reach the next group code; those that stopped on a code 0 line
                                // (f5 = 1) already have it in rbuf.
                                if (f5 == 0) rbuf = sr.ReadLine();
                            }
                            else
                            {
                                // Pairs outside any handled entity are skipped: the value, then
                                // the next code.
                                rbuf = sr.ReadLine();
                                rbuf = sr.ReadLine();
                                // 未使用要素をスキップ。

                            }
                            // Parsing stops early once either array limit from ret_LineCnt is
                            // reached, which keeps later writes inside the allocated ranges.
                            if (cnt2 >= iCnt) break;
                            if (cnt1 >= (iCnt * 2 + 5)) break;
                        }
                    }
                    // Close the file
                    sr.Close();
                }
            }
            catch
            {
                // Let the user know what went wrong.
                MessageBox.Show("DXFファイルを開けません。", "DXF", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;

                plf = null;
                pen = null;
                psn = null;

                plh = null;
                pyy = null;
                pxx = null;

                GC.Collect();
                return false;
            }

            // pn starts as the identity ordering of vertex indices and is reordered by sort_xxyy.
            int[] pn = new int[cnt1];

            for (i = 0; i < cnt1; i++)
                pn[i] = i;

            int[] psk = new int[cnt1];

            // Converts each raw z into a height: h - z·cvnum, passed through ymarume with 1. With
            // h = 100, z = 2.5 and cvnum = 2 this gives ymarume(95, 1).
            for (i = 0; i < cnt1; i++)
                plh[i] = GlobalObjects.ymarume(h - plh[i] * cvnum, 1);

            GlobalObjects.sort_xxyy(pxx, pn, cnt1);

            //節点の数を取得
            int snmax = Sokuten.GetCount() + cnt1 + 5;
            // The ordering array needs room for the existing nodes plus every new vertex, and
            // never less than Sokuten.GetMaxCount().
            if (snmax < Sokuten.GetMaxCount())
                snmax = Sokuten.GetMaxCount();

            pSN = new int[snmax];

            for (i = 0; i < snmax; i++)
                pSN[i] = i;

            // pSN must be sorted before the SameSokuten lookups, and each insertion below shifts
            // entries to keep that order.
            Sokuten.SortXY(pSN);

            // ds is the index returned by the last Add3Sokuten call; starting at -1 makes the
            // first call receive 0.
            ds = -1;
            indx1 = 0;
            indx2 = 0;
            for (j = 0; j < cnt1; j++)
            {
                k = pn[j];
                sokuten_px = pxx[k];
                sokuten_py = pyy[k];
                // Returns -1 when no node matches the point; indx1 carries over between calls, and
                // indx2 comes back as the position where a new node goes into pSN.
                isv = Sokuten.SameSokuten(ref indx1, out indx2, sokuten_px, sokuten_py, pSN);

                if (isv == -1)
                {
                    isv = Sokuten.Add3Sokuten(ds + 1, pxx[k], pyy[k], plh[k], 0);
                    ds = isv;
                    // Shifts pSN up one place from indx2 so the new node is placed at indx2; the
                    // bound uses the count after the node was added.
                    for (itmp = Sokuten.GetCount() - 1; itmp > indx2; itmp--)
                        pSN[itmp] = pSN[itmp - 1];
                    pSN[indx2] = isv;
                }
                // psk maps each vertex index to its node, whether that node is new or already
                // existed, so vertices that coincide share one node.
                psk[k] = isv;
            }
            // The vertex arrays are dropped here; from now on only psk, psn, pen and plf are
            // needed.
            pSN = null;
            pn = null;
            plh = null;
            pyy = null;
            pxx = null;

            // 線属性
            cnt3 = -1;
            for (i = 0; i < cnt2; i++)
            {
                // Converts the segment's vertex indices into node indices.
                pline_sp = psk[psn[i]];
                pline_ep = psk[pen[i]];
                // Segments whose two ends fell onto the same node are skipped, for example a LINE
                // with identical endpoints.
                if (pline_sp == pline_ep) continue;
                pnt_s = Sokuten.GetZokusei(pline_sp).GetPoint();
                pnt_e = Sokuten.GetZokusei(pline_ep).GetPoint();
                // The segment takes its height from the start node.
                pline_high = Sokuten.GetZokusei(pline_sp).GetH(); //高さを始点にあわせる。

                int f3 = 0;
                int f8 = plf[i];
                // Only flag-1 segments depend on the mode: mode 0 changes the flag to 0, mode 2
                // sets f3 to 2, and mode 1 leaves both alone.
                if (plf[i] == 1)
                {
                    if (isc == 0) // トンネルモード
                        f8 = 0;
                    else if (isc == 2)
                        f3 = 2; // 立面図でのDXF読み込み
                }

                // Add2Line receives the previous returned index plus one, the same pattern used
                // for Add3Sokuten.
                cnt3 = Line.Add2Line(cnt3 + 1, pnt_s.x, pnt_s.y,
                    pnt_e.x, pnt_e.y, 1, f3, pline_high, f8, pline_sp, pline_ep);
            }
            psk = null;
            plf = null;
            pen = null;
            psn = null;

            // All existing lines, not only the imported ones, are sorted with SortSE and then
            // passed to SameDelLine.
            int lmax = Line.GetMaxCount();
            int[] pLN = new int[lmax];
            for (i = 0; i < lmax; i++)
                pLN[i] = i;
            Line.SortSE(pLN);
            Line.SameDelLine(pLN);
            pLN = null;

            GC.Collect();
            this.Cursor = Cursors.Default;
            return true;
        
        }

        /// <summary>
        /// Counts how many segments DxfRead3 will create from the file, using the same parsing and
        /// the same length rules but without the origin offset, since the offset does not change
        /// lengths. Returns -1 after showing a message when reading fails.
        /// </summary>
        private int ret_LineCnt(string filename,double scale)
        {
            bool is_s = false;
            string rbuf;
            int i, ret;
            int is_sve;
            double tmpx, tmpy;
            double xs, ys, xe, ye;
            double bulge;
            int plc, plsp, plf, plep;
            double ax, ay, ar;
            double arc_r, arc_as, arc_ae;

            // lc is the running segment count; each entity adds what DxfRead3 would add for it.
            int lc = 0;
            plf = plc = 0;
            bulge = tmpx = tmpy = 0;
            xs = ys = 0;
            try
            {
                // Open the file using a stream reader.
                using (StreamReader sr = new StreamReader(filename, DxfEncoding(filename)))
                {
                    // Read the stream
                    rbuf = sr.ReadLine();
                    while (sr.Peek() >= 0)
                    {
                        ret = Convert.ToInt32(rbuf);

                        if (!is_s) //Header部分は、飛ばす。
                        {
                            rbuf = sr.ReadLine();
                            if ((ret == 2) && (String.Compare(rbuf, 0, "ENTITIES", 0, 8) == 0))
                                is_s = true;
                            rbuf = sr.ReadLine();
                        }
                        else //Data部のサーチ
                        {
                            if (ret == 0)
                            {
                                is_sve = 0;
                                rbuf = sr.ReadLine();
                                if (String.Compare(rbuf, 0, "ENDSEC", 0, 6) == 0) break;

                                //直線要素の場合
                                if (String.Compare(rbuf, 0, "LINE", 0, 4) == 0)
                                {
                                    // A LINE always produces exactly one segment.
                                    lc++;
                                }
                                else if (String.Compare(rbuf, 0, "LWPOLYLINE", 0, 10) == 0)
                                {
                                    plf = plsp = plc = plep = 0;
                                    bulge = 0;
                                    xs = ys = xe = ye = 0;
                                    tmpx = tmpy = 0;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        ret = Convert.ToInt32(rbuf);
                                        if (ret == 0)
                                        {
                                            is_sve = 1;
                                            break;
                                        }

                                        rbuf = sr.ReadLine();
                                        if (ret == 90) //接続線要素数
                                        {
                                            plep = Convert.ToInt32(rbuf);
                                            // Mirrors DxfRead3: fewer than two declared vertices
                                            // stops the entity.
                                            if (plep < 2) break;
                                        }
                                        else if (ret == 70)
                                        {
                                            if ((Convert.ToInt32(rbuf) & 1) == 1)
                                            {
                                                plf = 1; //閉ループ
                                            }
                                        }
                                        else if (ret == 10) //X座標
                                        {
                                            if (plc == 0)
                                            {
                                                xs = Convert.ToDouble(rbuf);
                                                xs = GlobalObjects.ymarume(xs * scale, 3);
                                            }
                                            else
                                            {
                                                xe = Convert.ToDouble(rbuf);
                                                xe = GlobalObjects.ymarume(xe * scale, 3);
                                            }
                                        }
                                        else if (ret == 20) //Y座標
                                        {
                                            if (plc == 0)
                                            {
                                                ys = Convert.ToDouble(rbuf);
                                                ys = GlobalObjects.ymarume(ys * scale, 3);
                                                // For a closed polyline, the first vertex is kept so
                                                // the closing span can be counted later.
                                                if (plf == 1)
                                                {
                                                    tmpx = xs;
                                                    tmpy = ys;
                                                }

                                                plc = 1;
                                            }
                                            else
                                            {
                                                ye = Convert.ToDouble(rbuf);
                                                ye = GlobalObjects.ymarume(ye * scale, 3);

                                                // Counts the segments for the span from the previous
                                                // vertex to this one, using the bulge read after the
                                                // previous vertex.
                                                ret_bunkatu(xs, ys, xe, ye, bulge, ref lc);

                                                xs = xe;
                                                ys = ye;
                                                bulge = 0;
                                            }
                                            plsp++;
                                        }
                                        else if (ret == 42) //膨らみ
                                        {
                                            bulge = Convert.ToDouble(rbuf);
                                            // Same stop rule as DxfRead3: the bulge after the last
                                            // declared vertex ends the entity.
                                            if (plsp >= plep)
                                                break;
                                        }
                                    }
                                    // Counts the closing span from the last vertex back to the
                                    // first.
                                    if (plf == 1)
                                        ret_bunkatu(xs, ys, tmpx, tmpy, bulge, ref lc);

                                }
                                else if (String.Compare(rbuf, 0, "ARC", 0, 3) == 0)
                                {
                                    arc_r = arc_as = arc_ae = 0;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        // A truncated ARC ends in the catch block and makes the
                                        // method return -1.
                                        if (rbuf == null) throw new EndOfStreamException();
                                        ret = Convert.ToInt32(rbuf);
                                        rbuf = sr.ReadLine();
                                        if (ret == 40) //半径
                                        {
                                            arc_r = Convert.ToDouble(rbuf);
                                            arc_r *= scale;
                                        }
                                        else if (ret == 50)
                                        {
                                            arc_as = Convert.ToDouble(rbuf);
                                        }
                                        else if (ret == 51)
                                            break;
                                    }
                                    arc_ae = Convert.ToDouble(rbuf);

                                    if (arc_as > arc_ae)
                                        arc_ae = arc_ae + 360;

                                    double l = (arc_r * (arc_ae - arc_as) * Math.PI / 180.0);

                                    // This must stay identical to the formula in DxfRead3's ARC
                                    // branch, or the arrays sized from this count would not match
                                    // what the second pass writes.
                                    if (l > 10)
                                        //点数を求める。
                                        i = (int)Math.Ceiling(l * 0.1);
                                    else
                                        i = 2;

                                    lc += i;

                                }
                                else if (String.Compare(rbuf, 0, "SEQEND", 0, 6) == 0)
                                {
                                    // Counts the closing span of an old-style POLYLINE at SEQEND.
                                    if (plf == 1)
                                        ret_bunkatu(xs, ys, tmpx, tmpy, bulge, ref lc);
                                }
                                else if (String.Compare(rbuf, 0, "POLYLINE", 0, 8) == 0)
                                {
                                    plc = plf = 0;
                                    bulge = 0;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        ret = Convert.ToInt32(rbuf);
                                        if (ret == 0)
                                        {
                                            is_sve = 1;
                                            break;
                                        }
                                        rbuf = sr.ReadLine();
                                        if (ret == 70)
                                        {
                                            if ((Convert.ToInt32(rbuf) & 1) == 1)
                                            {
                                                plf = 1; //閉ループ
                                            }
                                            break;
                                        }
                                    }
                                }
                                else if (String.Compare(rbuf, 0, "VERTEX", 0, 6) == 0)
                                {
                                    is_sve = 1;
                                    plep = 0;
                                    ax = ay = 0;
                                    ar = 0;
                                    while (true)
                                    {
                                        rbuf = sr.ReadLine();
                                        ret = Convert.ToInt32(rbuf);
                                        if (ret == 0)
                                        {
                                            // Skips flagged vertices exactly as DxfRead3 does, so
                                            // the counts stay in step.
                                            if (plep != 0) //他に反応する線がある場合
                                                break;

                                            // The first vertex only sets the span start; it
                                            // produces no segment.
                                            if (plc == 0)
                                            { //始点
                                                if (plf == 1)
                                                {//閉ループ
                                                    tmpx = ax;
                                                    tmpy = ay;
                                                }
                                                xs = ax;
                                                ys = ay;
                                                plc = 1;
                                                break;
                                            }
                                            else
                                            {
                                                xe = ax;
                                                ye = ay;
                                                ret_bunkatu(xs, ys, xe, ye, bulge, ref lc);

                                                xs = xe;
                                                ys = ye;
                                                // The next span uses this vertex's bulge.
                                                bulge = ar;
                                            }
                                            break;
                                        }
                                        rbuf = sr.ReadLine();

                                        if (ret == 70)
                                        {
                                            if ((Convert.ToInt32(rbuf) & 16) == 16)
                                            {
                                                plep = 1; //他の線要素が疎通
                                            }
                                        }
                                        else if (ret == 10)
                                        {
                                            ax = Convert.ToDouble(rbuf);
                                            ax = GlobalObjects.ymarume(ax * scale, 3);
                                        }
                                        else if (ret == 20)
                                        {
                                            ay = Convert.ToDouble(rbuf);
                                            ay = GlobalObjects.ymarume(ay * scale, 3);
                                        }
                                        else if (ret == 42)
                                        {
                                            if (plc == 0)
                                            {
                                                bulge = Convert.ToDouble(rbuf);
                                            }
                                            else
                                            {
                                                ar = Convert.ToDouble(rbuf);
                                            }
                                        }
                                    }
                                }
                                // Same lookahead handling as in DxfRead3.
                                if (is_sve == 0) rbuf = sr.ReadLine();
                            }
                            else
                            {
                                rbuf = sr.ReadLine();
                                rbuf = sr.ReadLine();
                                // 未使用要素をスキップ。

                            }
                        }
                    }
                    // Close the file
                    sr.Close();
                }
            }

            catch
            {
                // Let the user know what went wrong.
                System.Windows.Forms.MessageBox.Show("DXFファイルを開けません。", "DXF", MessageBoxButtons.OK);
                // -1 tells DxfRead3 to abort without showing a second message.
                return -1;
            }

            return lc;
        }

        /// <summary>
        /// Adds to cnt3 the number of segments arc_bunkatu would create for a span with this bulge;
        /// the thresholds and length rule must match arc_bunkatu's.
        /// </summary>
        private void ret_bunkatu(double sx, double sy, double ex, double ey, double bulge,ref int cnt3)
        {
            //区間分割
            int arc_cnt;
            double pl_high, bi;

            // Spans with |bulge| below 0.005 are treated as straight and count as one segment.
            if (Math.Abs(bulge) < 0.005)
            {
                cnt3++;
                return;
            }

            // The included angle of a bulged span is θ = 4·atan(|bulge|); a bulge of 1 gives π, a
            // semicircle.
            bi = Math.Atan(Math.Abs(bulge)) * 4.0;
            pl_high = Math.Sqrt(Math.Pow(sx - ex, 2.0) + Math.Pow(sy - ey, 2.0));
            // Arc length = (chord/2)/sin(θ/2)·θ, i.e. radius times angle. A chord of 30 with bulge
            // 1 gives radius 15 and length 15π ≈ 47.12.
            pl_high = pl_high * 0.5 / Math.Sin(bi * 0.5) * bi;

            // Over 10 units, one segment per started 10 units, so 47.12 gives 5; shorter arcs stay
            // one straight segment.
            if (pl_high > 10)
                //点数を求める。
                arc_cnt = (int)Math.Ceiling(pl_high * 0.1);
            else
                arc_cnt = 1;

            cnt3 += arc_cnt;
        }

        /// <summary>
        /// Emits the segments for the span from vertex sp to vertex ep. A straight or short span
        /// gives one segment; otherwise the arc is split into arc_cnt segments, and the
        /// intermediate vertices are appended at cnt1 with the start vertex's height. All segments
        /// get flag flg, and cnt1 and cnt2 advance by reference.
        /// </summary>
        private void arc_bunkatu(int sp, int ep, int flg, double bulge, 
            double[] xx, double[] yy, double[] lh,
            ref int cnt1, int[] sn, int[] en, int[] lf, ref int cnt2)
        {
            double sx, sy, sh;
            double ex, ey;
            double mx, my;
            int ep0;

            sx = xx[sp];
            sy = yy[sp];
            sh = lh[sp];
            ex = xx[ep];
            ey = yy[ep];
            // ep0 keeps the caller's end vertex because ep is reused for each intermediate vertex.
            ep0 = ep;

            int arc_cnt, i;

            // Nearly straight spans become a single segment, with the same threshold ret_bunkatu
            // uses for counting.
            if (Math.Abs(bulge) < 0.005)
            {
                sn[cnt2] = sp;
                en[cnt2] = ep;
                lf[cnt2] = flg;
                cnt2++;
                return;
            }

            double l, bi;
            double ax, ay;

            // ar is the included angle, 4·atan(|bulge|).
            double ar = Math.Atan(Math.Abs(bulge)) * 4.0;
            l = Math.Sqrt(Math.Pow(sx - ex, 2.0) + Math.Pow(sy - ey, 2.0));
            // The value named chord is the arc radius: half the chord length divided by sin(θ/2).
            double chord = l * 0.5 / Math.Sin(ar * 0.5);
            mx = (sx + ex) * 0.5;
            my = (sy + ey) * 0.5;
            // l now holds the distance from the chord midpoint to the arc's centre, r·cos(θ/2);
            // for a semicircle it is 0.
            l = chord * Math.Cos(ar * 0.5);

            // The sign of the bulge chooses which side of the chord is used; positive bulges pass
            // +l, all others -l.
            if (bulge > 0.00001)
                GlobalObjects.jcal_vrt(sx, sy, mx, my, l, out ax, out ay);
            else
                GlobalObjects.jcal_vrt(sx, sy, mx, my, -l, out ax, out ay);

            // Arc length r·θ decides the split: with chord 10 and bulge 1, r = 5, length ≈ 15.71,
            // so ceil(1.571) = 2 segments.
            l = chord * ar;
            if (l > 10)
                //点数を求める。
                arc_cnt = (int)Math.Ceiling(l * 0.1);
            else
                arc_cnt = 1;

            // One segment even though the span is curved, which matches ret_bunkatu's count of 1.
            if(arc_cnt == 1)
            {
                sn[cnt2] = sp;
                en[cnt2] = ep;
                lf[cnt2] = flg;
                cnt2++;
                return;
            }

            // Equal angle step per segment; for the semicircle split in 2 it is π/2.
            bi = ar / arc_cnt;
            // Creates arc_cnt - 1 intermediate vertices; the last segment is added after the loop.
            for (i = 0; i < arc_cnt - 1; i++)
            {
                // dcal_cvt is given the current point, ax/ay and the cosine and sine of the step;
                // the step's sign depends on the bulge sign, matching the side chosen above.
                if (bulge > 0.00001)
                    GlobalObjects.dcal_cvt(sx, sy, ax, ay, Math.Cos(-bi), Math.Sin(-bi), 1.0, ax, ay, out ex, out ey);
                else
                    GlobalObjects.dcal_cvt(sx, sy, ax, ay, Math.Cos(bi), Math.Sin(bi), 1.0, ax, ay, out ex, out ey);
                ex = GlobalObjects.ymarume(ex, 3);
                ey = GlobalObjects.ymarume(ey, 3);
                xx[cnt1] = ex;
                yy[cnt1] = ey;
                // Intermediate vertices take the start vertex's height.
                lh[cnt1] = sh;
                ep = cnt1;
                cnt1++;

                sn[cnt2] = sp;
                en[cnt2] = ep;
                lf[cnt2] = flg;
                cnt2++;
                // The next step starts from the vertex just created, so each segment joins
                // consecutive points.
                sp = ep;//一時更新忘れないように。
                sx = ex;
                sy = ey;
            }

            // The last segment ends at the original end vertex, so chains join up with the next
            // span and with the closing span's first vertex.
            ep = ep0;

            sn[cnt2] = sp;
            en[cnt2] = ep;
            lf[cnt2] = flg;
            cnt2++;
        }

        /// <summary>
        /// Adds a point for each line of a comma-separated file whose first two fields are
        /// coordinates, with their order chosen in a dialog. It adds no lines and merges points
        /// with existing nodes the same way DxfRead3 does.
        /// </summary>
        public bool CsvRead(string filename)
        {
            int f1;
            CPointD pc1;
            int i, is_sve, f3, f4, ds, atai, sno;
            double[] pxx, pyy;
            int ln;
            int[] pn;
            int snmax;
            int[] pSN;
            int scnt;

            Zahyou_jiku Zj = new Zahyou_jiku();
            Zj.rdoJiku0.Checked = true;
            DialogResult dr = Zj.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // f1 = 0 reads field 0 as x and field 1 as y; any other choice swaps them.
                if (Zj.rdoJiku0.Checked)
                    f1 = 0;
                else f1 = 1;
            }
            else
            {
                Zj.Dispose();
                return false;
            }
            Zj.Dispose();

            this.Cursor = Cursors.WaitCursor;

            // The first pass only counts lines, to size the coordinate arrays.
            ln = 0;
            try
            {
                using (StreamReader sr = new StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    while (sr.Peek() >= 0)
                    {
                        sr.ReadLine();

                        ln++;
                    }
                }
            }
            catch
            {
                MessageBox.Show("CSVファイルを開けません。", "CSV", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                return false;
            }

            // An empty file is rejected before any arrays are allocated.
            if (ln == 0)
            {
                MessageBox.Show("点データがありません。読み込みを中止します。", "CSV", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                return false;
            }

            pxx = new double[ln + 5];
            pyy = new double[ln + 5];

            ds = 0;
            try
            {
                // Open the file using a stream reader.
                using (StreamReader sr = new StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    // Read the stream
                    while (sr.Peek() >= 0)
                    {
                        // A line with fewer than two fields, or a field that is not a number,
                        // throws and lands in the catch block; since nodes are added only after
                        // both passes, no points are added.
                        string tmpStr = sr.ReadLine();
                        string[] Items = tmpStr.Split(Convert.ToChar(","));

                        if (f1 == 0)
                        {
                            pc1.x = Convert.ToDouble(Items[0].ToString());
                            pc1.y = Convert.ToDouble(Items[1].ToString());
                        }
                        else
                        {
                            pc1.y = Convert.ToDouble(Items[0].ToString());
                            pc1.x = Convert.ToDouble(Items[1].ToString());
                        }

                        // Coordinates get ymarume with 3 but, unlike the DXF import, no origin
                        // offset or scale.
                        pxx[ds] = GlobalObjects.ymarume(pc1.x, 3);
                        pyy[ds] = GlobalObjects.ymarume(pc1.y, 3);
                        ds++;
                        // Stops at the line count from the first pass, so the arrays are never
                        // overrun if the file grew in between.
                        if (ds >= ln) break;
                    }
                    // Close the file
                    sr.Close();
                }
            }
            catch
            {
                MessageBox.Show("CSVファイルを開けません。", "CSV", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;

                pyy = null;
                pxx = null;
                return false;
            }

            pn = new int[ds];

            for (i = 0; i < ds; i++)
                pn[i] = i;

            // The points are visited in the order sort_xxyy leaves in pn.
            GlobalObjects.sort_xxyy(pxx, pn, ds);


            //節点の数を取得
            scnt = Sokuten.GetCount();
            // Room for the existing nodes plus every CSV point, and never less than
            // Sokuten.GetMaxCount().
            snmax = scnt + ds + 5;
            if (snmax < Sokuten.GetMaxCount())
                snmax = Sokuten.GetMaxCount();
            pSN = new int[snmax];
            for (i = 0; i < snmax; i++)
                pSN[i] = i;
            Sokuten.SortXY(pSN);

            // sno is the index returned by the last Add2Sokuten call, starting at -1 so the first
            // call receives 0.
            sno = -1;
            f3 = 0;
            f4 = 0;
            for (int j = 0; j < ds; j++)
            {
                atai = pn[j];
                // -1 means no node matches; f4 comes back as the position where a new node goes
                // into pSN.
                is_sve = Sokuten.SameSokuten(ref f3, out f4, pxx[atai], pyy[atai], pSN);

                if (is_sve == -1)
                {
                    // Unlike the DXF path, no height is passed here.
                    is_sve = Sokuten.Add2Sokuten(sno + 1, pxx[atai], pyy[atai], 0);
                    sno = is_sve;
                    // Shifts pSN up one place from f4 so the new node is placed at f4 and later
                    // lookups see it.
                    for (int k = Sokuten.GetCount() - 1; k > f4; k--)
                        pSN[k] = pSN[k - 1];
                    pSN[f4] = is_sve;
                }
            }

            pSN = null;
            pn = null;
            pyy = null;
            pxx = null;

            // Returns true even when every point matched an existing node and nothing was added.
            this.Cursor = Cursors.Default;
            return true;

        }
    }
}
