/*
 * Handles the mouse-driven edits on the map picture box. It builds a closed polygon from clicks
 * and picks a contour height from the triangulated mesh, adding it if new. It also toggles contour
 * labels and deletion marks, deletes whatever lies inside the parent form's delete polygon, and
 * sets per-mesh reference points and flags. It places or clears source markers and maps a height
 * to a display colour. Click handlers first find the area under the point with SearchCalArea or
 * SearchMesh, then move the point into that area's local frame with dcal_cvt, using the area
 * origin and the screen angle from Gamen. Disp_Sw[0] selects which data set a handler touches.
 * Each change sets DataFlag and redraws through pictureBox1.Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;

namespace Ene_Win
{
	public partial class EneFrm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Adds one click to the polygon in m_pPolyLine. Once three points are held, the next
        /// accepted click closes it, so every finished polygon has four vertices plus the repeated
        /// head. Example: clicks A, B, C, D give A, B, C, D, A, and those five points go to Slope.
        /// A rejected click leaves the list as it was, so the user can simply click again. depx and
        /// depy are written only on the very first click.
        /// </summary>
        public void polyarea_del( ref double depx , ref double depy   , double mx ,double my)
        {
        	int i;
        	CPointD tailp , headp;

            // Only an empty list skips the crossing and duplicate checks. The first click is also
            // stored through the count < 3 branch below.
            if (m_pPolyLine.GetCount() <= 0) {
                // 始点登録
        		depx=mx;
        		depy=my;
            }
            else {
                tailp = m_pPolyLine.TailPoint();
                // Rejects the new edge from the current tail to the click if ave_chk_ktn reports
                // that it crosses the existing polyline.
                if (GlobalObjects.ave_chk_ktn(tailp.x, tailp.y,
                                 mx, my, m_pPolyLine) == 1) return; // とちゅうでクロス

                if (Math.Abs(mx - tailp.x) < 0.0000000001 &&
                        Math.Abs(my - tailp.y) < 0.0000000001) return;      // ﾏｳｽｸﾘｯｸ設定ｼﾞｪｸﾄ一度前とかぶった 2005.07.13

            }

        	// 登録
            if (m_pPolyLine.GetCount() < 3)
            {
                // With 0, 1 or 2 points stored, the click just extends the open polyline.
                m_pPolyLine.AddPolyLine(new CPointD(mx, my));
        		return;
        	}
        	// 登録点数３つ以上のとき
            headp = m_pPolyLine.HeadPoint();
            // 終点と登録した始点が交差しないか
            tailp = m_pPolyLine.TailPoint();
            // The closing edge from the click back to the head is checked before the new click is
            // added, also against the last edge, which ave_chk_ktn leaves out, so a polygon whose
            // closure would cross itself is left open and the click is dropped.
            CPointD prevp = m_pPolyLine.OptPoint(m_pPolyLine.GetCount() - 2);
            double xk, yk;
            if (GlobalObjects.ave_chk_ktn(mx, my, headp.x, headp.y,
                                     m_pPolyLine) == 1 ||
                GlobalObjects.dcal_ktn(mx, my, headp.x, headp.y, prevp.x, prevp.y, tailp.x, tailp.y, out xk, out yk) == 0) return;

            // Stores the fourth vertex and then the head again, so the point list describes a
            // closed ring.
            m_pPolyLine.AddPolyLine(new CPointD(mx, my));
            m_pPolyLine.AddPolyLine(headp);

        	// 配列へ格納
            int cnt = m_pPolyLine.GetCount();
            // Slope receives every point of the ring, including the closing repeat of the head,
            // and its count is set to match.
            for (i=0; i<cnt ; i++) {
                Slope.SetPoint(i, m_pPolyLine.OptPoint(i));
        	}

        	Slope.SetCount(cnt);

        	// ポリゴン座標クリア
            m_pPolyLine.Clear();

        	pictureBox1.Refresh();
        }

		// 等高線の移動用
        private void cont_mouse(double mx, double my)
        {
        	// Takes the height under the click from the triangle mesh and makes that contour
        	// visible, computing it first if no contour with that height exists. Every early exit
        	// resets the cursor, because the wait cursor is shown from here on.
        	this.Cursor = Cursors.WaitCursor;

        	int	errf, h, i, j, ncnt, ngcnt ;
        	int sv , p2k, kk;
        	double mxkdh, mdk, mkk, mcnt, x21, x31, x41, y21, y31, y41, Z, CD2, CD3, CD32, CD42;
        	double[] CPList = null;

        	/*--- 地図No ---*/
        	int gcnt = SearchCalArea(new CPointD(mx, my));
        	if (gcnt < 0) {
        		this.Cursor = Cursors.Default;
        		return;
        	}

        	/*----- 座標セット ------*/
        	CPointD md2 = CalArea[gcnt].GetPoint();

        	double angle = Gamen.GetAngle();

        	//高度勾配区分取得
            int fkdh = Ene_Inf.FlagKDH;
            double h0 = DigitalMap[0].GetH0();                  // 仮定海水面

        	/*--- 回転位置補正 ---*/
        	GlobalObjects.dcal_cvt(mx, my, md2.x, md2.y, Math.Cos(angle*Math.PI/180),
        							Math.Sin(angle*Math.PI/180), 1.0, 0.0, 0.0, out mx, out my);
            // TriLine_Search returns the index of a triangle edge near the click in local
            // coordinates. A negative result means nothing was found, and the handler ends.
            int tcnt = TriLine_Search(gcnt, mx, my);

            if (tcnt < 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            /*--- 最近点探索 ---*/
            CPointF po1 = DigitalMap[gcnt].GetValue(TriLine[gcnt].GetTriLine(tcnt).PointSt).GetPoint();
            CPointF po2 = DigitalMap[gcnt].GetValue(TriLine[gcnt].GetTriLine(tcnt).PointEd).GetPoint();

        	x21 = po1.x;
        	x31 = po2.x;
        	y21 = po1.y;
        	y31 = po2.y;
        	// The difference of the two bearings, taken into [0, 2π), tells which side of the edge
        	// the click lies on. Above π takes the neighbour triangle in column 1 of CntTrisw,
        	// otherwise the one in column 0. A negative entry means there is no triangle on that
        	// side.
        	CD2 = Math.Atan2((y21 - my), (x21 - mx));
        	CD3 = Math.Atan2((y31 - my), (x31 - mx));
        	CD2 = CD2 - CD3;
        	if (CD2 < 0) CD2 = CD2 + 2 * Math.PI;
        	if (CD2 > Math.PI) {
                if (CntTrisw[gcnt][tcnt, 1] < 0)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                tcnt = CntTrisw[gcnt][tcnt, 1];
            }
            else
            {
                if (CntTrisw[gcnt][tcnt, 0] < 0)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                tcnt = CntTrisw[gcnt][tcnt, 0];
            }

            // Loads the three vertices of the chosen triangle and their values from GetKDH, using
            // the height class flag and the assumed sea level h0.
            po1 = DigitalMap[gcnt].GetValue(TriPnt[gcnt][tcnt, 0]).GetPoint();
        	x21 = po1.x;
        	y21 = po1.y;

            mxkdh = DigitalMap[gcnt].GetValue(TriPnt[gcnt][tcnt, 0]).GetKDH(fkdh,  h0);

        	po1 = DigitalMap[gcnt].GetValue(TriPnt[gcnt][tcnt, 1]).GetPoint();
        	x31 = po1.x;
        	y31 = po1.y;
            mdk = DigitalMap[gcnt].GetValue(TriPnt[gcnt][tcnt, 1]).GetKDH(fkdh,  h0);

        	po1 = DigitalMap[gcnt].GetValue(TriPnt[gcnt][tcnt, 2]).GetPoint();
        	x41 = po1.x;
        	y41 = po1.y;
            mkk = DigitalMap[gcnt].GetValue(TriPnt[gcnt][tcnt, 2]).GetKDH(fkdh,  h0);


        	/*--- たて線の場合---*/
        	if (Math.Abs(x21 - x31) < 0.0001) {
        		Z = mxkdh;
        		mxkdh = mkk;
        		mkk = Z;
        		Z = x21;
        		x21 = x41;
        		x41 = Z;
        		Z = y21;
        		y21 = y41;
        		y41 = Z;
        	}
        	// Z is twice the signed area of the triangle. Near zero means the three points are
        	// collinear, so no plane can be fitted.
        	Z = (x21 - x31) * (y21 - y41) - (x21 - x41) * (y21 - y31);
        	if (System.Math.Abs(Z) < 0.000001) {
        		this.Cursor = Cursors.Default;
        		return;
        	}
        	// Solves the plane value = CD32*x + mcnt*y + CD42 through the three vertices. Example:
        	// (0,0)=10, (1,0)=12, (0,1)=14 give Z=1, mcnt=4, CD32=2, CD42=10. That is 2x+4y+10,
        	// which returns 12 and 14 at the other two vertices.
        	mcnt = ((x21 - x31) * (mxkdh - mkk) - (x21 - x41) * (mxkdh - mdk)) / Z;
        	Z = x21 - x31;
        	if (Math.Abs(Z) < 0.000001) {
        		this.Cursor = Cursors.Default;
        		return;
        	}

        	CD32 = (mxkdh - mdk - (y21 - y31) * mcnt) / Z;
        	CD42 = (mxkdh - CD32 * x21 - mcnt * y21);
        	// Evaluates the plane at the click. GlobalObjects.ymarume is then applied with the
        	// argument 2, and the result Z1 is the value used for matching and insertion.
        	double Z1 = Z = CD32 * mx + mcnt * my + CD42;

            Z1 = GlobalObjects.ymarume(Z1 , 2 );


        	ncnt = 0;

        	// An existing contour in any area whose height is within 0.0001 of Z1 is switched back
        	// on by setting DrawFlag on all its points. In that case nothing new is calculated or
        	// added to the list.
        	for (h=0; h<CalACnt; h++) {
        		ngcnt = ContGroup[h].GetmyCount();
        		for (i=0; i<ngcnt; i++) {
        			if (Math.Abs(ContGroup[h].PGetZ(i)-Z1) < 0.0001) {
        				ncnt = 1;
        				kk = ContGroup[h].PGetCount(i);
        				for (j=0; j<kk; j++) {
        					CContPoint cp = ContGroup[h].PGetContPoint(i, j);
                			if (cp.DrawFlag != 1)
                				cp.DrawFlag = 1;
        				}
        			}
        		}
        	}


        	if (ncnt == 0) {
        		for (h=0; h<CalACnt; h++) {
        			// Cal_EachCont is tried in each area. A return of 0 counts as success, -2
        			// aborts the whole operation, and other codes are skipped for that area.
        			errf = Cal_EachCont(fkdh, h, Z1);
        			if (errf == 0)
        				ncnt = 1;
        			else if (errf == -2) {
        				// On abort, any contour at Z1 that earlier areas had just created is
        				// hidden again, so a partial result is not left on screen.
        				if (ncnt == 1) {
        					// 予めセットしたデータを取り消し
        					for (p2k = 0; p2k < CalACnt; p2k++) {
        						ngcnt = ContGroup[p2k].GetmyCount();
        						for (i = 0; i < ngcnt; i++) {
        							if (Math.Abs(ContGroup[p2k].PGetZ(i) - Z1) < 0.0001) {
        								kk = ContGroup[p2k].PGetCount(i);
        								for (j = 0; j < kk; j++) {
                							CContPoint cp = ContGroup[p2k].PGetContPoint(i, j);
                							cp.DrawFlag = 0;
            							}
        							}
        						}
        					}
        				}
        				this.Cursor = Cursors.Default;
                        return;
        			}
        		}

        		if (ncnt == 1) {

        			// 配列を確保し、データを配列へ格納
        			sv = ContPara[Ene_Inf.CurZmnNo, fkdh].ElseCnt ;
        			if (sv > 0)
        				CPList = ContPara[Ene_Inf.CurZmnNo, fkdh].EList;

                	ContPara[Ene_Inf.CurZmnNo, fkdh].ElseCnt = sv + 1;
        			ContPara[Ene_Inf.CurZmnNo, fkdh].NewMemEList();
        			/*------データ参照位置検索------*/
        			j = 0;
        			for (i=0 ; i<sv ; i++) {
        				if (Z1 <= CPList[i]) break;
        				j++;
        			}
        			for (i=0 ; i<j ; i++)
        				ContPara[Ene_Inf.CurZmnNo, fkdh].EList[i] = CPList[i];
        			ContPara[Ene_Inf.CurZmnNo, fkdh].EList[i] = Z1;
        			for (i=j ; i<sv ; i++)
        				ContPara[Ene_Inf.CurZmnNo, fkdh].EList[i + 1 ] = CPList[i];

        			if (sv > 0) CPList = null;
        			Add_HConfirm(Z1);
        		}
        	}
        	this.Cursor = Cursors.Default;

        	DataFlag = true;
        	pictureBox1.Refresh();
        }

		// 等高線の「記入」
        private void cont_kinyu( int mx, int my ,double xx ,double yy)		//追加2008.06.04
        {


        	// Toggles whether a contour segment carries its height label. First it looks for a
        	// click on a label already shown. If none is hit, it falls back to the contour line
        	// nearest the world point (xx, yy). mx and my are compared with disp_xy screen
        	// positions, while xx and yy go through the area-origin transform.
        	float	    CntSize;
        	int		k, k2, pcnt;
        	int		p_i, p_j ;
        	string      Cp_str;
        	SizeF       str_size;

        	// Used as the layout width for MeasureString so the label text is measured on a single
        	// line.
        	int 	Width = Int32.MaxValue;

        	int		Q_x1, Q_y1, Q_x2, Q_y2;
        	double	disp_x , disp_y ;         // 枠の中心
        	double	Z , CD2 ;
        	CPointD	pnt1 , pnt2 , kp = default(CPointD) ;
        	int   	fname_sw;

        	double angle = Gamen.GetAngle();

        	// -----------------------------
        	CntSize = (float)(((double)Zmn_Inf[Ene_Inf.CurZmnNo].CntSize/1000) * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale * Gamen.GetScale());
        	if (CntSize < 1) return;

        	Graphics g = pictureBox1.CreateGraphics();

        	int dx = hScrollBar1.Value;
        	int dy = vScrollBar1.Value;


        	Font font1 = new Font("ＭＳ ゴシック",CntSize, GraphicsUnit.Pixel);
            int p_kk = -1;            // 追加2008.06.04
            p_j = p_kk;   //　追加2008.06.04
            p_i = p_kk;   //　追加2008.06.04

            int a , kc;
        	for(a=0;a<CalACnt;a++)
        	{
        		CPointD md2 = CalArea[a].GetPoint();
        		kc = ContGroup[a].GetmyCount ();
    			for(k=0;k<kc;k++)
    			{
    				pcnt = ContGroup[a].PGetCount(k);
    				for(k2=0;k2<pcnt-1;k2++)
    				{
    					// Only segments whose start point has both StringFlag and DrawFlag set,
    					// which are labelled and visible, are tested for a label hit.
    					if(ContGroup[a].PGetContPoint(k , k2).StringFlag == 1 &&
                			ContGroup[a].PGetContPoint(k , k2).DrawFlag == 1) {
    						CPointF sp = ContGroup[a].PGetContPoint(k, k2).xy;
    						pnt1 = new CPointD(sp.x , sp.y);
    						sp = ContGroup[a].PGetContPoint(k, k2+1).xy;
    						pnt2 = new CPointD(sp.x , sp.y);
                			// Undoes the local frame: a rotation by -angle about the origin, then
                			// a shift by the area origin md2. This is the reverse of the transform
                			// applied to clicks elsewhere.
                			GlobalObjects.dcal_cvt(pnt1.x , pnt1.y , 0.0 , 0.0  , Math.Cos(-angle*Math.PI/180 ), Math.Sin(-angle*Math.PI/180 ) , 1.0 ,
                                  md2.x , md2.y , out pnt1.x , out pnt1.y );

                			GlobalObjects.dcal_cvt(pnt2.x , pnt2.y , 0.0 , 0.0  , Math.Cos(-angle*Math.PI/180 ), Math.Sin(-angle*Math.PI/180 ) , 1.0 ,
                                  md2.x , md2.y , out pnt2.x , out pnt2.y );


                			/*--- 表示位置を求める ---*/
                			Gamen.disp_xy(pnt1.x , pnt1.y , out Q_x1 , out Q_y1 );
                			Gamen.disp_xy(pnt2.x , pnt2.y , out Q_x2 , out Q_y2 );

                			// Orders the two screen ends by x so the range test below can assume
                			// Q_x1 <= Q_x2.
                			if (Q_x1 >= Q_x2)	{
                				fname_sw = Q_x1;
                				Q_x1 = Q_x2;
                				Q_x2 = fname_sw;

                				fname_sw = Q_y1;
                				Q_y1 = Q_y2;
                				Q_y2 = fname_sw;
                			}

                			Z = ContGroup[a].PGetZ(k);
                			Cp_str = String.Format("{0:0.00}",Z);
                            str_size = g.MeasureString(Cp_str , font1 , Width , StringFormat.GenericTypographic );

                			/*--- ４隅のどこかにあれば ---*/
                			if (!(mx < Q_x1-(str_size.Width*0.5) || mx > Q_x2+(str_size.Width*0.5)) &&
                			    !(my < Q_y1-(str_size.Width*0.5) && my < Q_y2-(str_size.Width*0.5)) &&
                			    !(my > Q_y1+(str_size.Width*0.5) && my > Q_y2+(str_size.Width*0.5))) {

                				// p_contdrw returns the label origin and angle CD2 for this
                				// segment. The click is rotated by -CD2 about that origin, so the
                				// hit test becomes an axis-aligned box of the measured text size.
                				// The click and the ends are shifted by the same scrollbar offsets
                				// so they share one frame.
                				GlobalObjects.p_contdrw(Q_x1 - dx , Q_y1 - dy , Q_x2 - dx , Q_y2 - dy ,
                				            str_size.Width , CntSize/2.0 , out disp_x , out disp_y , out CD2);
                                GlobalObjects.dcal_cvt(mx - dx, my - dy, disp_x, disp_y, Math.Cos(-CD2 * Math.PI / 180),
                                                Math.Sin(-CD2 * Math.PI / 180), 1.0, disp_x, disp_y, out kp.x, out kp.y);
                				if (!(kp.x < disp_x || kp.x > disp_x + str_size.Width ||
                				      kp.y < disp_y || kp.y > disp_y + str_size.Height)) {

                					p_kk = k;
                					p_j = k2;
                					p_i = a;
                					break;
                				}
                			}
                        }
    				}
    				// p_i becomes non-negative only on a hit, and this breaks the outer two loops
    				// after the inner break.
    				if (p_i >= 0 ) break;
    			}
        		if (p_i >= 0) break;
            }

        	font1.Dispose();
        	g.Dispose();

        	if (p_i < 0) {
        		// No label was hit, so the contour point is chosen by CoLineSearch in the area
        		// under (xx, yy), using that area's mesh pitch. A negative p_kk means nothing is
        		// near, and the handler returns.
        		p_i = SearchCalArea(new CPointD(xx, yy));
        		if (p_i < 0) return;

        		CPointD md2 = CalArea[p_i].GetPoint();
        		double  mp = CalArea[p_i].GetMeshPitch();

                GlobalObjects.dcal_cvt(xx, yy, md2.x, md2.y,
        	                            Math.Cos(angle*Math.PI/180), Math.Sin(angle*Math.PI/180), 1.0, 0.0, 0.0 , out kp.x, out kp.y );

                ContGroup[p_i].CoLineSearch(kp.x, kp.y, mp, out p_kk, out p_j);
                if (p_kk < 0)
                {
                    return;
                }
        	}

        	// Flips the label flag of the chosen point, so a hit on a shown label hides it and a
        	// hit on a line toggles its label.
        	CContPoint cpp = ContGroup[p_i].PGetContPoint(p_kk, p_j);
        	if (cpp.StringFlag == 1)
        		cpp.StringFlag = 0;
        	else
        		cpp.StringFlag = 1;

        	DataFlag = true;
        	pictureBox1.Refresh();
        }


		// 等高線の削除
        private void cont_select(double mx, double my)
        {
        	// Marks the contour line under the click for deletion. It finds the area, moves the
        	// click into its local frame, and passes the indices found by CoLineSearch within one
        	// mesh pitch to PolyDelSetSw. Nothing is removed until cont_del runs.
        	int		p_k ;
        	int		p_j;

        	/*--- CalAレヤ探索 ---*/
        	int a = SearchCalArea(new CPointD(mx, my));
        	if (a < 0) return;



        	CPointD md2 = CalArea[a].GetPoint();
        	double mp = CalArea[a].GetMeshPitch();

        	double angle = Gamen.GetAngle();

        	GlobalObjects.dcal_cvt(mx, my, md2.x, md2.y,
        	                            Math.Cos(angle*Math.PI/180), Math.Sin(angle*Math.PI/180), 1.0, 0.0, 0.0 , out mx, out my );



        	ContGroup[a].CoLineSearch(mx, my, mp, out p_k, out p_j);
        	if (p_k < 0) return;
        	// スイッチをセット
        	ContGroup[a].PolyDelSetSw(p_k , p_j);
        	pictureBox1.Refresh();
        }

		// 等高線の消去
        private void cont_del()
        {
        	// Deletes the contour points marked by cont_select after a Yes/No prompt. If no point
        	// has SelSw set it returns without asking. The last point of each line is not
        	// examined.
        	int 	j, ncnt = 0;
        	int 	a, k, k2;

        	for (a=0; a<CalACnt; a++) {
        		int in_c = ContGroup[a].GetmyCount();
        		for (k=0; k<in_c; k++) {
                    int pco = ContGroup[a].PGetCount(k);
        			for (k2=0; k2<pco - 1; k2++) {
        				if (ContGroup[a].PGetContPoint(k, k2).SelSw == 1) {
        					ncnt = 1;
        					break;
        				}
        			}
        			if (ncnt == 1) break;
        		}
        		if (ncnt == 1) break;
        	}
        	if (ncnt == 0) return;

        	// On No, AreaDelCanSw is called on every area group and nothing is deleted. On Yes,
        	// PolyDelData is called on every group and the data is flagged as changed.
        	if (MessageBox.Show("選択したデータを削除します。", "削除", MessageBoxButtons.YesNo) == DialogResult.No) {
        			for (j=0; j<CalACnt; j++)
        				ContGroup[j].AreaDelCanSw();
        			return;
        	}

        	for (j=0; j<CalACnt; j++)
				ContGroup[j].PolyDelData();

        	DataFlag = true;
            // データ状態の変更(印刷，保存),ツールバー，メニューの状態変更
        	Reg_HConfirm();
        	Menu_HConfirm();
        }


        // エリア削除　スイッチON　
        public int delarea_set()
        {
        	// Applies the delete polygon held by the parent form. It returns -1 only when that
        	// polygon is empty, and 0 on every other path. The polygon is cleared on every path
        	// that returns 0, so each call uses it once.
        	if (((MainFrm)MdiParent).m_pDelPLine.GetCount() <= 0) return -1;

        	int 	o, j, ncnt ;
        	CPointD	b, m_Q;
            double angle = Gamen.GetAngle();

        	/*--- 指定エリアの書込み ---*/
        	Graphics g = pictureBox1.CreateGraphics();
        	((MainFrm)MdiParent).DrawPolyLine(this , Gamen, g, hScrollBar1.Value, vScrollBar1.Value);
        	g.Dispose();

        	// With fewer than three points no area can be formed, so control goes straight to the
        	// final clear.
        	if (((MainFrm)MdiParent).m_pDelPLine.GetCount() >= 3) {

        		b = ((MainFrm)MdiParent).m_pDelPLine.HeadPoint();		//始点

        		CPointD tailp = ((MainFrm)MdiParent).m_pDelPLine.TailPoint();		//曲がってないか・終点

        		// A closing edge from tail to head that crosses the polyline discards the whole
        		// polygon.
        		if (GlobalObjects.ave_chk_ktn(tailp.x, tailp.y ,b.x ,b.y ,((MainFrm)MdiParent).m_pDelPLine)== 1) {
        			((MainFrm)MdiParent).m_pDelPLine.Clear();
        			pictureBox1.Refresh();
        			return 0;
        		}
        		((MainFrm)MdiParent).m_pDelPLine.AddPolyLine(b);

        		/*--- 除外区画の方向判断 ---*/
        		o = GlobalObjects.ave_chk_Left_Right(((MainFrm)MdiParent).m_pDelPLine);

        		/*--- 除外設定 ---*/
        		ncnt = 0;
                // Disp_Sw[0] selects the target. One value uses the contour groups; the others use
                // DigitalMap with layer index 0, 1, 2, or 3 for any remaining value. The cancel
                // and delete chains below repeat this same mapping, so all three must change
                // together.
                if (Disp_Sw[0] == 108)
                {
                    for (j = 0; j < CalACnt; j++)
                    {
                        m_Q = CalArea[j].GetPoint();
                        ncnt += ContGroup[j].AreaDelSetSw(m_Q, angle, o, ((MainFrm)MdiParent).m_pDelPLine);
                    }
                }
                else if (Disp_Sw[0] == 113)
                {
                    for (j = 0; j < CalACnt; j++)
                    {
                        m_Q = CalArea[j].GetPoint();
                        ncnt += DigitalMap[j].AreaDelSetSw(m_Q, angle, o, ((MainFrm)MdiParent).m_pDelPLine, 0, Ene_Inf.CurZmnNo);
                    }
                }
                else if (Disp_Sw[0] == 117)
                {
                    for (j = 0; j < CalACnt; j++)
                    {
                        m_Q = CalArea[j].GetPoint();
                        ncnt += DigitalMap[j].AreaDelSetSw(m_Q, angle, o, ((MainFrm)MdiParent).m_pDelPLine, 1, Ene_Inf.CurZmnNo);
                    }
                }
                else if (Disp_Sw[0] == 119)
                {
                    for (j = 0; j < CalACnt; j++)
                    {
                        m_Q = CalArea[j].GetPoint();
                        ncnt += DigitalMap[j].AreaDelSetSw(m_Q, angle, o, ((MainFrm)MdiParent).m_pDelPLine, 2, Ene_Inf.CurZmnNo);
                    }
                }
                else
                {
                    for (j = 0; j < CalACnt; j++)
                    {
                        m_Q = CalArea[j].GetPoint();
                        ncnt += DigitalMap[j].AreaDelSetSw(m_Q, angle, o, ((MainFrm)MdiParent).m_pDelPLine, 3, Ene_Inf.CurZmnNo);
                    }
                }
                // Nothing fell inside the polygon, so there is nothing to confirm.
                if (ncnt == 0)
                {
                    ((MainFrm)MdiParent).m_pDelPLine.Clear();
                    pictureBox1.Refresh();
                    return 0;

                }

        		// DeP_X and DeP_Y get the same large coordinate pair that del_krpos writes into a
        		// source placement.
        		DeP_X = 9.9999999999e7;		//	定数倍 2009/12/17
        		DeP_Y = 9.9999999999e7;		//	定数倍 2009/12/17

        		// Redraws before the prompt so the marked items can be seen while the user
        		// decides.
        		pictureBox1.Refresh();
        		if (MessageBox.Show("選択したデータを削除します。", "削除", MessageBoxButtons.YesNo) == DialogResult.No) {
        			for (j=0; j<CalACnt; j++) {
                        if (Disp_Sw[0] == 108)
                        {
                            ContGroup[j].AreaDelCanSw();
                        }
                        else if (Disp_Sw[0] == 113)
                        {
                            DigitalMap[j].AreaDelCanSw(0, Ene_Inf.CurZmnNo);
                        }
                        else if (Disp_Sw[0] == 117)
                        {
                            DigitalMap[j].AreaDelCanSw(1, Ene_Inf.CurZmnNo);
                        }
                        else if (Disp_Sw[0] == 119)
                        {
                            DigitalMap[j].AreaDelCanSw(2, Ene_Inf.CurZmnNo);
                        }
                        else
                        {
                            DigitalMap[j].AreaDelCanSw(3, Ene_Inf.CurZmnNo);
                        }
        			}
        			((MainFrm)MdiParent).m_pDelPLine.Clear();
        			pictureBox1.Refresh();
        			return 0;
        		}
        		for (j=0; j<CalACnt; j++) {
                    if (Disp_Sw[0] == 108)
                    {
                        ContGroup[j].AreaDelData();
                    }
                    else if (Disp_Sw[0] == 113)
                    {
                        DigitalMap[j].AreaDelData(0, Ene_Inf.CurZmnNo);
                    }
                    else if (Disp_Sw[0] == 117)
                    {
                        DigitalMap[j].AreaDelData(1, Ene_Inf.CurZmnNo);
                    }
                    else if (Disp_Sw[0] == 119)
                    {
                        DigitalMap[j].AreaDelData(2, Ene_Inf.CurZmnNo);
                    }
                    else
                    {
                        DigitalMap[j].AreaDelData(3, Ene_Inf.CurZmnNo);
                    }
        		}
        		DataFlag = true;
        	}
        	((MainFrm)MdiParent).m_pDelPLine.Clear();
        	pictureBox1.Refresh();
        	return 0;
        }

		//*         *//	//	高度系サークル値, 等高線間隔設定-->指定一点  2009/12/18
        private void dgmap_all(double mx, double my)
        {
        	/*--- メッシュ探索 ---*/
        	int gcnt , pcnt;
            // Records the mesh point under the click as the reference point for one area.
            // SearchMesh in mode 0 gives the area and mesh index, and both are range-checked
            // before use.
            SearchMesh(new CPointD(mx, my), 0 , out gcnt, out pcnt);
        	if (gcnt < 0 || gcnt >= CalACnt) return;
        	if (pcnt < 0 || pcnt >= DigitalMap[gcnt].GetmsCount()) return;

            Dg_pstand[0] = gcnt;           //Dig移動点OK
            Dg_pstand[1] = pcnt;            //Dig移動点OK

        	CPointF p = DigitalMap[gcnt].GetValue(pcnt).GetPoint();		//x,y座標をセット
            // Modes 111 and 160 are tested before KijyunCopy, so they store a single pair even
            // when that parent flag is set. Otherwise KijyunCopy stores the point in all four D,
            // V, N and K pairs, and without it the mode picks one pair, with K as the default.
            if (Disp_Sw[0] == 111)		//h値	//通常サークル等間隔
            {
                Ene_Inf.H_Switch[gcnt] = true;
                Ene_Inf.H_KijyunP[gcnt] = p;
            }
            else if (Disp_Sw[0] == 160)      // e値   //通常サークル等間隔
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].B_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].B_KijyunP[gcnt] = p;
            }
            else if (((MainFrm)MdiParent).Tik_Inf.KijyunCopy == true)	      //全て
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].D_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[gcnt] = p;

                Zmn_Inf[Ene_Inf.CurZmnNo].V_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[gcnt] = p;

                Zmn_Inf[Ene_Inf.CurZmnNo].N_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[gcnt] = p;

                Zmn_Inf[Ene_Inf.CurZmnNo].K_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[gcnt] = p;
            }
            else if (Disp_Sw[0] == 120)		      //0
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].D_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].D_KijyunP[gcnt] = p;
            }
            else if (Disp_Sw[0] == 115)		      //1
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].V_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].V_KijyunP[gcnt] = p;
            }
            else if (Disp_Sw[0] == 112)		      //2
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].N_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].N_KijyunP[gcnt] = p;
            }
            else       		                      //3        114
            {
                Zmn_Inf[Ene_Inf.CurZmnNo].K_Switch[gcnt] = true;
                Zmn_Inf[Ene_Inf.CurZmnNo].K_KijyunP[gcnt] = p;
            }

        	// The SetDigVec index is chosen separately from the assignment above. For example,
        	// mode 125 stores the point in the K pair, or all four with KijyunCopy, and passes
        	// index 4. Mode 160 reaches the final branch with index 5.
        	if (Disp_Sw[0] == 120) {
        		SetDigVec(gcnt, 0);			//栅高度全体
        	}
        	else if (Disp_Sw[0] == 115) {
        		SetDigVec(gcnt, 1);			//棚高度全体
        	}
        	else if (Disp_Sw[0] == 111) {
        		SetDigVec(gcnt, 2);			//通常サークル等間隔(P6-1/150mで)
        	}
        	else if (Disp_Sw[0] == 112) {
        		SetDigVec(gcnt, 3);			//棚本数
        	}
        	else if (Disp_Sw[0] == 125) {
        		SetDigVec(gcnt, 4);			// e個数
        	}
        	else {                          //i値
        		SetDigVec(gcnt, 5);			//栅本数
        	}
        	DataFlag = true;
        	pictureBox1.Refresh();
        }

        //*         *//	//	高度系サークル値, 等高線間隔設定-->標高corsor設定  2009/12/18
        private void dgmap_msh(double mx, double my)
        {
        	/*--- メッシュ探索 ---*/
        	int msch, msnd;
            // Flips one per-mesh flag of the current drawing at the mesh point under the click.
            // Disp_Sw[0] picks the D, V or N flag, or K by default. A zero flag becomes 1 and any
            // other value becomes 0.
            SearchMesh(new CPointD(mx, my), 0, out msch, out msnd);
        	if (msch < 0 || msch >= CalACnt) return;
        	if (msnd < 0 || msnd >= DigitalMap[msch].GetmsCount()) return;

        	short nSw;
        	/*--- 現スイッチを退避 ---*/
        	if (Disp_Sw[0] == 104) {		//		case 'h':	//標高
        		nSw = DigitalMap[msch].GetD_Flag( Ene_Inf.CurZmnNo  , msnd );
        	}
        	else if (Disp_Sw[0] == 116) {	//		case 't':	//倉
        		nSw = DigitalMap[msch].GetV_Flag( Ene_Inf.CurZmnNo  , msnd );
        	}
        	else if (Disp_Sw[0] == 118) {	//		case 'n':	//棚
        		nSw = DigitalMap[msch].GetN_Flag( Ene_Inf.CurZmnNo  , msnd );
        	}
        	else {
        		nSw = DigitalMap[msch].GetK_Flag( Ene_Inf.CurZmnNo  , msnd );
        	}

        	/*--- ON/OFF ---*/
        	if (nSw == 0) {
        		if (Disp_Sw[0] == 104) {		//		case 'h':	//標高
        			DigitalMap[msch].SetD_Flag( Ene_Inf.CurZmnNo  ,msnd , 1);
        		}
        		else if (Disp_Sw[0] == 116) {	//		case 't':	//倉
        			DigitalMap[msch].SetV_Flag( Ene_Inf.CurZmnNo  ,msnd , 1);
        		}
        		else if (Disp_Sw[0] == 118) {	//		case 'n':	//棚
        			DigitalMap[msch].SetN_Flag( Ene_Inf.CurZmnNo  ,msnd , 1);
        		}
        		else {
        			DigitalMap[msch].SetK_Flag( Ene_Inf.CurZmnNo  ,msnd , 1);
        		}
        	}
        	else {
        		if (Disp_Sw[0] == 104) {		//		case 'h':	//標高
        			DigitalMap[msch].SetD_Flag( Ene_Inf.CurZmnNo  , msnd , 0);
        		}
        		else if (Disp_Sw[0] == 116) {	//		case 't':	//倉
        			DigitalMap[msch].SetV_Flag( Ene_Inf.CurZmnNo  , msnd , 0);
        		}
        		else if (Disp_Sw[0] == 118) {	//		case 'n':	//棚
        			DigitalMap[msch].SetN_Flag( Ene_Inf.CurZmnNo  , msnd , 0);
        		}
        		else {
        			DigitalMap[msch].SetK_Flag( Ene_Inf.CurZmnNo  , msnd , 0);
        		}
        	}
        	DataFlag = true;
        	pictureBox1.Refresh();
        }

		// ---- 2004.05.30 --- set_krpos1()の仕分込み
        private void set_krpos1(double mx, double my)
        {
        	// First step of placing a source marker. The entry chosen by SelSansyutu is kept in
        	// Sansyutu_No even when it is negative, and only a hit moves Disp_Sw[0] on by one and
        	// updates the status message.
        	Sansyutu_No =((MainFrm)MdiParent).Sansyutu.SelSansyutu(mx, my , 0);
        	if (Sansyutu_No < 0) return;
            Disp_Sw[0]++;
        	((MainFrm)MdiParent).StatusMessage(this , Disp_Sw[0]);
        	pictureBox1.Refresh();
        }

        /// <summary>
        /// Stores the click as the placement of the entry picked in set_krpos1. It indexes with
        /// Sansyutu_No as left there, so it needs a successful selection first.
        /// </summary>
        private void set_krpos2(double mx, double my)			//出典の配置位置の設定
        {
            Sansyutu_Plt[Ene_Inf.CurZmnNo, Sansyutu_No] = new CPointD(mx, my);
        	DataFlag = true;
        	pictureBox1.Refresh();
        }

        /// <summary>
        /// Stores the click as the table position for the current drawing. One position is kept per
        /// drawing, and each call overwrites it.
        /// </summary>
        private void set_krpos3(double mx, double my)			//出典表の配置位置の設定
        {
            Sansyutu_Hyo[Ene_Inf.CurZmnNo] = new CPointD(mx, my);
        	DataFlag = true;
        	pictureBox1.Refresh();
        }

        /// <summary>
        /// Clears the placement of the source entry under the click by overwriting it with the
        /// large coordinate pair also used in delarea_set. The entry itself is kept.
        /// </summary>
        private void del_krpos(double mx, double my)			//出典の削除
        {
        	int no = ((MainFrm)MdiParent).Sansyutu.SelSansyutu(mx, my , 0);
        	if (no < 0) return;

            Sansyutu_Plt[Ene_Inf.CurZmnNo, no] = new CPointD(9.9999999999e7, 9.9999999999e7);
        	DataFlag = true;
        	pictureBox1.Refresh();
        	return;
        }

        // ----- 輪郭線に自然にあった色にする
        private Color RtnKDHClr(double h, double[] hgrd, int sw)
        {
        	// Maps a height onto a blue, cyan, green, yellow, red ramp using the five grades in
        	// hgrd, which are read as ascending. Heights outside hgrd[0] to hgrd[4] get black when
        	// sw is 0 and white otherwise.
        	int iRed , iGreen , iBlue;
        	Color clr;

        	if (h < hgrd[0] || h > hgrd[4]) {
        		if (sw == 0)
        			clr = Color.Black;
        		else
        			clr = Color.White;

        		return clr;
        	}

        	// Each band is tested from the top down with a 0.0001 allowance, so a height at a
        	// boundary takes the upper band. Example: grades 0,10,20,30,40 and h=25 give red
        	// (int)(5/10*255)=127 with green 255 and blue 0.
        	if (h > hgrd[3]-0.0001) {
        		iRed = 255;
        		iGreen = 255 - (int)((h-hgrd[3])/(hgrd[4]-hgrd[3])*255);
        		iBlue = 0;
        	}
        	else if (h > hgrd[2]-0.0001) {
        		iRed = (int)((h-hgrd[2])/(hgrd[3]-hgrd[2])*255);
        		iGreen = 255;
        		iBlue = 0;
        	}
        	else if (h > hgrd[1]-0.0001) {
        		iRed = 0;
        		iGreen = 255;
        		iBlue = 255 - (int)((h-hgrd[1])/(hgrd[2]-hgrd[1])*255);
        	}
        	else {
        		iRed = 0;
        		iGreen = (int)((h-hgrd[0])/(hgrd[1]-hgrd[0])*255);
        		iBlue = 255;
        	}

        	// Each channel is clamped to 0..255, because Color.FromArgb throws on values outside
        	// that range.
        	if (iRed<0)         iRed = 0;
        	else if (iRed>255)  iRed = 255;

        	if (iGreen<0)       iGreen = 0;
        	else if (iGreen>255)iGreen = 255;

        	if(iBlue < 0)       iBlue=0;
        	else if(iBlue>255)  iBlue=255;

        	return Color.FromArgb(iRed, iGreen, iBlue);
        }
	}
}
