/*
 * Builds, for every calculation area, the outlines of terrain blocks clipped to that area and the
 * closed outlines of constant-depth blocks, then passes each area to Cal_MeshH2. For each Block
 * point it finds a nearby kind-3 line and orients it by which side of the line the point lies on.
 * It then walks the survey-point graph through shared points, which yields either a closed loop or
 * an open chain. Closed loops are stored whole in row 0 of BlkXY. Open chains are clipped to each
 * area rectangle in screen coordinates, closed just outside the rectangle's edges, converted back
 * to ground coordinates and stored in row area+1. Unplaceable chain ends (saved to BlkEr), a
 * cancel, a failed allocation and an unclosed BlkSam loop each make the method return -1;
 * keisan_xy and sort_xyh2 are standalone helpers.
 */
#pragma warning disable 114

namespace Ene_Win
{
    using System;
    using System.Windows.Forms;
    using System.Resources;
    
    public partial class EneFrm : Form
    {
        #region 関数
        //*******************************************************************
        //   計算処理::地形内・外判定
        //*******************************************************************
        private int Cal_MeshH1()
        {
	        //*******
	        //   変数定義
	        //*******

	        bool    ErrOut = false;
	        int     ii ;			//カウンタ
	        int     i, j, k ;		//カウンタ
	        int     ii_st, ii_ed ;		//カウンタ
	        int     ic ;			//カウンタ
	        int		n2, km, ln, jj ;	
	        int		nn2a, nn2b, ag_ok, ipp3;
	        CPointD		pt1, pt2, pt3, pt4;	//座標変数
	        // p2[i][0] and p2[i][1] hold two opposite corners of area i: the x of [0] with the y
	        // of [1] is one corner, and the x of [1] with the y of [0] is the other.
	        CPointD[][]	p2 = null;	//計算領域間の境界
	        // Row 0 of flt_cn, pts_cn and pnt_wk collects closed terrain loops, and row i+1
	        // collects the clipped outlines of area i. pts_cn holds the point count of each
	        // outline and flt_cn how many outlines a row holds.
	        int[]		flt_cn = null;	//境界線数格納ワーク
	        int[,]		pts_cn = null;	//線のポイント数格納ワーク
	        // Each block adds at most one outline per row, so the Block count bounds the second
	        // index.
	        CPointD[,][] pnt_wk = null;	//地形線および計算領域間の境界線格納ワーク
    		
	        CPointD[]	gmn = null;	//取得した地形線格納ワーク
	        int		gmn_cnt ;	//取得した地形線格納ワーク個数
	        int[]		gline = null;//地形線格納ワーク
	        int[]		glnw = null;//地形線格納ワーク
            double	rr1 ;	//角度
            double	md1 ;	//角度
            double	jmax_rad, jmin_rad;	//角度
            int icc;
            int ipp, ablock;
            double rrr, rrr2;
            int keYn;
            double[] xxx = null, yyy = null;
            // Each block can add at most its two chain ends per area, which is why mspnt is sized
            // Block × CalACnt × 2.
            CPointD[] mspnt = null;	//範囲算定できず座標格納ワーク
            int mscnt;

            // The display angle is read once. Its positive form feeds the ground-to-screen
            // conversions (mcs_ang, mss_ang), and its negated form feeds the screen-to-ground
            // conversions (mc, ms), so both directions use the same angle.
            double joudo, gensaku = Gamen.GetAngle();
            joudo = gensaku;
            double zm ;			//ズーム率
            int GxS, GyS ;   //スクロールバー位置
            double GxS2, GyS2;		//表示領域の中心座標

            zm = Gamen.GetScale();
           
            // Scroll position, display centre and zoom are captured once, and every conversion in
            // this run uses them, so area corners and chain points share one screen frame.
            Gamen.GetGxy(out GxS, out GyS);
            Gamen.GetZxy(out GxS2, out GyS2);

			/*** 変数のメモリ取得 ***/
	        try
            {
			    // Allocation is split over two try blocks. A failure in either shows the
			    // out-of-memory message, drops the work arrays, forces a collection and returns -1
			    // before any earlier result is cleared.
			    p2 = new CPointD[CalACnt][] ;
			    pnt_wk = new CPointD[CalACnt+1,((MainFrm)MdiParent).Block.GetCount()][] ;
	    	}
	        catch
            {
                System.Windows.Forms.MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
		        p2 = null;
		        pnt_wk = null;
		        System.GC.Collect();	// メモリ解放
		        return(-1) ;
	        }
	        try
            {
			    // gmn and each pnt_wk entry get ten slots beyond the survey-point count. A clipped
			    // outline adds up to nine points to its chain: entry point, exit point, two edge
			    // offsets, up to four corners and the closing point.
			    gmn = new CPointD[((MainFrm)MdiParent).Sokuten.GetCount()+10] ;
            
    		    //*** 配列メモリ取得 ***
    		    for (i=0; i<CalACnt; i++)
                {
				    p2[i] = new CPointD[2] ;
    	        }
		        flt_cn = new int[CalACnt+1] ;
		        pts_cn = new int[CalACnt+1,((MainFrm)MdiParent).Block.GetCount()] ;
    		    for(k=0; k<(CalACnt+1); k++)
                {
    			    for(j=0; j<((MainFrm)MdiParent).Block.GetCount(); j++)
                    {
				        pnt_wk[k,j] = new CPointD[((MainFrm)MdiParent).Sokuten.GetCount()+10];
                    }
    		    }
            
    		    // gline has one slot more than the survey-point count because a closed walk
    		    // repeats its first point at the end.
    		    gline = new int[((MainFrm)MdiParent).Sokuten.GetCount()+1] ;
    		    glnw = new int[((MainFrm)MdiParent).Sokuten.GetCount()] ;
    		    // Eight entries hold the four expanded rectangle corners twice; they are filled
    		    // per area below.
    		    xxx = new double[8] ;
    		    yyy = new double[8] ;

                mspnt = new CPointD[((MainFrm)MdiParent).Block.GetCount() * CalACnt * 2];
	        }
	        catch
            {
                System.Windows.Forms.MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
		        for ( i=0; i<CalACnt; i++ )
                { 
			        p2[i] = null; 
		        }
                p2 = null;
                flt_cn = null;
                pts_cn = null;
		        for( k=0; k<(CalACnt+1); k++)
                {
			        for ( j=0; j<((MainFrm)MdiParent).Block.GetCount(); j++)
                    {
					    pnt_wk[k,j] = null;
			        }
		        }
                pnt_wk = null;
		        gmn = null;
		        gline = null;
		        glnw = null;
		        yyy = null;
		        xxx = null;
                mspnt = null;
		        System.GC.Collect();	// メモリ解放
		        return(-1) ;
            }


            PrgrsDlg progdlg = new PrgrsDlg();
            int iNowCount;
            int iMaxCount;
            iNowCount = 1;
            // These two counts only feed the dialog title here; Cal_MeshH2 receives iNowCount by
            // reference and advances it.
            iMaxCount = 1 + CalACnt * 3;

            progdlg.Text = string.Format("水深計算中 {0}／{1}", iNowCount, iMaxCount);
            progdlg.StartPosition = FormStartPosition.Manual;
            progdlg.Left = MdiParent.Left + (MdiParent.Width - progdlg.Width) / 2;
            progdlg.Top = MdiParent.Top + (MdiParent.Height - progdlg.Height) / 2;
            progdlg.Owner = this;
            // CalCancel is reset before showing. The loops read it after DoEvents lets the dialog
            // handle input, and a value of 1 ends the current loop and later the whole method with
            // -1.
            progdlg.CalCancel = 0;
            progdlg.Show();

            progdlg.progressBar1.Minimum = 0;
            progdlg.progressBar1.Maximum = 0;
            //------------------
            // 初期化
            //------------------
            if (((MainFrm)MdiParent).Block.GetCount() > 0)
            {
                // The bar gets one step per ten blocks, rounded up, plus one step for the BlkSam
                // pass. Example: with 25 blocks the loop steps at indexes 0, 10 and 20, and
                // (25-1)/10+1 = 3, so the loops fill the bar exactly.
                progdlg.progressBar1.Maximum += (((MainFrm)(MdiParent)).Block.GetCount() - 1) / 10 + 1;
            }
            if (((MainFrm)MdiParent).BlkSam.GetCount() > 0)
            {
                progdlg.progressBar1.Maximum++;
            }

            progdlg.progressBar1.Value = 0;

            DepDatClr(-2);
            PltDatClr();

		    for ( ii=0; ii<CalACnt; ii++ )
            {
				// Corner [0] takes the origin x and the far y, and corner [1] the far x and the
				// origin y; the far side lies pitch×(count-1) away. Example: origin (100,200),
				// pitch 5 and an 11×21 mesh give [0]=(100,300) and [1]=(150,200).
				p2[ii][0].x = CalArea[ii].GetPoint().x;
				p2[ii][1].y = CalArea[ii].GetPoint().y;
				p2[ii][1].x = CalArea[ii].GetPoint().x + CalArea[ii].GetMeshPitch() * (CalArea[ii].GetMeshCountX() - 1); 
				p2[ii][0].y = CalArea[ii].GetPoint().y + CalArea[ii].GetMeshPitch() * (CalArea[ii].GetMeshCountY() - 1);
		    }

		    double mc, ms;
		    mc = Math.Cos(-joudo * Math.PI / 180.0);
		    ms = Math.Sin(-joudo * Math.PI / 180.0);

		    double mcs_ang, mss_ang;

		    mcs_ang = Math.Cos(joudo * Math.PI / 180.0);
		    mss_ang = Math.Sin(joudo * Math.PI / 180.0);

            int ccii;
    	    for(ccii=0;ccii<CalACnt;ccii++ )
            {
				// dcal_cvt receives the far corner, the origin corner as reference, the cosine and
				// sine of the negated angle and a scale of 1, and writes its result back into the
				// far-corner fields. Both corners are then converted to screen coordinates.
				GlobalObjects.dcal_cvt(p2[ccii][1].x, p2[ccii][0].y,
					p2[ccii][0].x, p2[ccii][1].y,
					Math.Cos(-gensaku * Math.PI / 180.0), Math.Sin(-gensaku * Math.PI / 180.0), 1.0,
					p2[ccii][0].x, p2[ccii][1].y,
					out p2[ccii][1].x, out p2[ccii][0].y);

				Gamen.Cnv_K_to_G(GxS2, GyS2, GxS, GyS, mcs_ang, mss_ang, zm, ref p2[ccii][0].x, ref p2[ccii][1].y);
				Gamen.Cnv_K_to_G(GxS2, GyS2, GxS, GyS, mcs_ang, mss_ang, zm, ref p2[ccii][1].x, ref p2[ccii][0].y);

    	    }

            ((MainFrm)MdiParent).ChkLPInfo(1);

            int cc_ok;
            int kc;

		    for ( cc_ok=0; cc_ok<CalACnt+1; cc_ok++ )
            {
			    flt_cn[cc_ok]=0;
			    for ( kc=0; kc<((MainFrm)MdiParent).Block.GetCount(); kc++ )
                {
				    pts_cn[cc_ok,kc]=0;
			    }
		    }

            mscnt = 0;
			// Each Block point yields at most one outline per row; a block whose point finds no
			// kind-3 line adds nothing.
			for ( ii_st=0; ii_st<((MainFrm)MdiParent).Block.GetCount(); ii_st++ )
            {
                if(ii_st % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(progdlg.progressBar1, progdlg.progressBar1.Value + 1);
                    System.Windows.Forms.Application.DoEvents();
                    // Cancel is checked only on the steps that advance the bar. break leaves the
                    // loop, and the checks after it turn the cancel into -1.
                    if (progdlg.CalCancel == 1)
                    {
                        break;
                    }
                }

			    pt1 = ((MainFrm)MdiParent).Block.GetZokusei(ii_st).GetPoint();

			    n2 = ((MainFrm)MdiParent).Line.Sel_Line_Sw(pt1.x,pt1.y,3) ;//区画地形線を探索
			    if(n2 >= 0)//見つかった時
                {

				    pt2 = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPointSt();
				    pt3 = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPointEd();
				    km = 0 ;
				    // rr1 is the line direction and md1 the direction from the line start to the
				    // block point, both shifted into [0, 2π). km becomes 1 when the point lies
				    // counter-clockwise of the line or on it. Example: for line (0,0)->(1,0) and
				    // point (0.5,1), md1≈1.107 and rr1-md1≈-1.107 lies in [-π,0], so km=1. For
				    // point (0.5,-1), md1≈5.176 and the difference ≈-5.176 < -π, so km=0.
				    rr1 = Math.Atan2(pt3.y-pt2.y,pt3.x-pt2.x) ;
				    md1 = Math.Atan2(pt1.y-pt2.y,pt1.x-pt2.x) ;
				    if(rr1 <0.0) rr1 += 2.0 * Math.PI ;
				    if(md1 <0.0) md1 += 2.0 * Math.PI ;
			        if(rr1 - md1 > 0.0 && rr1 - md1 > Math.PI) km = 1 ;
			        if ((rr1 - md1) <= 0.0 && (rr1 -  md1) >= (-Math.PI)) km = 1 ;

				    // With km=1 the path runs start→end, otherwise end→start, so in either case
				    // the block point lies counter-clockwise of the first step.
				    if( km == 1)
                    {
					    gline[1] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoEd() ;
					    gline[0] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoSt() ;
				    }
				    else
                    {
					    gline[1] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoSt() ;
					    gline[0] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoEd();				    
				    }
				
				    // gline[0] and gline[1] are the first two points of the path. jj counts the
				    // filled gline entries, nn2a counts the backward points in glnw, and ag_ok
				    // becomes 1 once the forward walk returns to gline[0].
				    jj = 2 ;
				    nn2a = 0;
				    ag_ok = -1;
				    // Pass 0 walks forward from gline[1], with gline[0] as the point just left.
				    // Pass 1 runs only if pass 0 reached a dead end, and walks the other way from
				    // gline[0].
				    for(icc=0 ;icc<2; icc++ )
                    {
					    if(icc == 0)
                        {
						    ii_ed = gline[0] ; 
						    ii = gline[1] ;
					    }
					    else
                        {
						    ii_ed = gline[1] ; 
						    ii = gline[0] ;
					    }
					    // ipp is the line just arrived on, so starting it at the found line keeps
					    // the first step from going back along it.
					    ipp = n2;

					    while(true)
                        {
						    //分岐点のとき、計算領域境界線間の角度の小さい方を取得
                            if (((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt() == 1)
						    {
							    break;
                            }
                            else if (((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt() == 2)
						    {
							    if( ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(0)  == ipp)
                                {
                                    ipp = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(1);
							    }
							    else
                                {
                                    ipp = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(0);
							    }
						    }
						    else if (((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt() > 2)
						    {
							    // At a branch, every other line is scored with jcal_rad from the
							    // current point, the line's far point and the point just left.
							    // Pass 0 keeps the largest score and pass 1 the smallest, so the
							    // two passes make mirrored choices while running in opposite
							    // directions.
							    if(icc == 1)
                                {
                                    jmax_rad = 99999.999;
							    }
							    else
                                {
                                    jmax_rad = -99999.999;
							    }
							    ipp3 = 0;

							    for(ln=0; ln<((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt(); ln++)
							    {
								    keYn = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(ln);
								    if(keYn != ipp )//引いた元の線番号以外
								    {
                                        if (((MainFrm)MdiParent).Line.GetZokusei(keYn).GetPnoSt() == ii)
									    {
										    nn2b = ((MainFrm)MdiParent).Line.GetZokusei(keYn).GetPnoEd() ;
									    }
									    else
									    {
										    nn2b = ((MainFrm)MdiParent).Line.GetZokusei(keYn).GetPnoSt() ;
									    }
									    pt1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(nn2b).GetPoint() ;
									    pt3 = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii_ed).GetPoint() ;
									    pt2 = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetPoint() ;

									    jmin_rad = GlobalObjects.jcal_rad(pt2.x,pt2.y,pt1.x,pt1.y,pt3.x,pt3.y);

                                        if (icc == 1)
									    {
										    if(jmax_rad > jmin_rad)
										    {
											    jmax_rad = jmin_rad;
											    ipp3 = keYn ;
										    }
									    }
									    else
									    {
                                            if (jmax_rad < jmin_rad)
										    {
											    jmax_rad = jmin_rad;
											    ipp3 = keYn ;
										    }
									    }
								    }
							    }
							    ipp = ipp3 ;
						    }
						    // The point just left becomes ii_ed, and ii moves to the far end of
						    // the chosen line.
						    ii_ed=ii;
						    if(((MainFrm)MdiParent).Line.GetZokusei(ipp).GetPnoSt() == ii )
						    {
							    ii = ((MainFrm)MdiParent).Line.GetZokusei(ipp).GetPnoEd() ;
						    }
						    else
						    {
							    ii = ((MainFrm)MdiParent).Line.GetZokusei(ipp).GetPnoSt() ;
						    }
						    // Pass 0 appends to gline and stops when the path returns to its first
						    // point. Pass 1 stores its points in glnw in walk order and stops only
						    // at a dead end.
						    if(icc == 0)
						    {
							    gline[jj] = ii ;
							    jj++;
							
							    if(ii == gline[0]) 
							    {
								    ag_ok = 1;
								    break;
							    }
						    }
						    else
						    {
							    glnw[nn2a] = ii ;
							    nn2a++ ;
						    
						    }
					    }

					    if(ag_ok == 1) 
					    {
						    break;
					    }
				    }

				    // An open chain is joined into one ordered list: gline is shifted right by
				    // nn2a and glnw is copied in reverse in front. Example: gline=[A,B,C] and
				    // glnw=[X,Y], with X next to A, give [Y,X,A,B,C] and jj=5.
				    if(ag_ok != 1)//ループせず行き止まり
				    {
					    if(nn2a > 0)
					    {
						    for ( ii=jj-1; ii>=0; ii-- )
						    {
							    // The copy runs from the end backward so the shift never
							    // overwrites an entry it still has to move.
							    gline[ii+nn2a] = gline[ii];
						    }

						    for ( ii=0; ii<nn2a; ii++ )
						    {
							    gline[ii] = glnw[nn2a-1-ii] ;
						    }
						    jj+=nn2a;
					    }
					    // Each area clips the same chain independently, walking it segment by
					    // segment in screen coordinates, with pt4 as the segment start and pt1 as
					    // its end.
					    for ( ii=0; ii<CalACnt; ii++ )
					    {
						    //２）境界線と領域図示線の交点を算定
						    pt4 = ((MainFrm)MdiParent).Sokuten.GetZokusei(gline[0]).GetPoint() ;
						    nn2b = -1;
						    nn2a = -1;

						    pt2 = pt3 = pt4;
						    // pt2 and pt3 start at the chain's first point in ground coordinates;
						    // only pt4 is converted here.
						    Gamen.Cnv_K_to_G(GxS2, GyS2, GxS, GyS, mcs_ang, mss_ang, zm, ref pt4.x, ref pt4.y);

						    for (ipp = 1; ipp < jj; ipp++)
						    {
							    pt1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(gline[ipp]).GetPoint();
							    Gamen.Cnv_K_to_G(GxS2, GyS2, GxS, GyS, mcs_ang, mss_ang, zm, ref pt1.x, ref pt1.y);

							    // l_soto gets both segment ends by reference plus the two corners,
							    // and any result other than -1 counts as a hit. The first hit
							    // fixes nn2b and pt3 from the segment start as l_soto left it.
							    // Every hit updates nn2a and pt2 from the segment end, so pt3 and
							    // pt2 end up as the first-entry and last-exit points.
							    km = GlobalObjects.l_soto(ref pt4.x, ref pt4.y, ref pt1.x, ref pt1.y, p2[ii][0], p2[ii][1]);
							    if (km != -1)
							    {
								    if (nn2b == -1)
								    {
									    nn2b = ipp;
									    pt3 = pt4;
								    }
								    nn2a = ipp;
								    pt2 = pt1;
							    }

							    // pt4 is reread from the survey point because l_soto may have
							    // changed it through the reference.
							    pt4 = ((MainFrm)MdiParent).Sokuten.GetZokusei(gline[ipp]).GetPoint();

							    Gamen.Cnv_K_to_G(GxS2, GyS2, GxS, GyS, mcs_ang, mss_ang, zm, ref pt4.x, ref pt4.y);
						    }


						    // Without any hit, the chain adds nothing for this area.
						    if(nn2b != -1)
						    {
							    // The outline begins at the entry point, takes vertices
							    // gline[nn2b]..gline[nn2a-1] between the first and last hit
							    // segments, and then ends at the exit point.
							    gmn[0] = pt3;//最初の交点
							    gmn_cnt=1;

							    for(kc=nn2b;kc<nn2a;kc++)
							    {
								    pt1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(gline[kc]).GetPoint() ;
								    Gamen.Cnv_K_to_G(GxS2, GyS2, GxS, GyS, mcs_ang, mss_ang, zm, ref pt1.x, ref pt1.y);
								    gmn[gmn_cnt] = pt1 ;
								    gmn_cnt++;
							    }
							    gmn[gmn_cnt] = pt2 ;//最後の交点
							    gmn_cnt++;

							    // The rectangle is expanded one unit past each side and listed
							    // twice, so indexes up to 7 reach the corners again without
							    // wrapping. Corner k joins edge k and edge k+1 as the offsets
							    // below treat edges: edge 0 moves x by -1, edge 1 moves y by +1,
							    // edge 2 moves x by +1 and edge 3 moves y by -1.
							    xxx[0] = p2[ii][0].x - 1; 
							    yyy[0] = p2[ii][1].y + 1;
							    xxx[1] = p2[ii][1].x + 1; 
							    yyy[1] = p2[ii][1].y + 1;
							    xxx[2] = p2[ii][1].x + 1; 
							    yyy[2] = p2[ii][0].y - 1;
							    xxx[3] = p2[ii][0].x - 1; 
							    yyy[3] = p2[ii][0].y - 1;
							    xxx[4] = p2[ii][0].x - 1; 
							    yyy[4] = p2[ii][1].y + 1;
							    xxx[5] = p2[ii][1].x + 1; 
							    yyy[5] = p2[ii][1].y + 1;
							    xxx[6] = p2[ii][1].x + 1; 
							    yyy[6] = p2[ii][0].y - 1;
							    xxx[7] = p2[ii][0].x - 1; 
							    yyy[7] = p2[ii][0].y - 1;

							    //３）境界間を通る場合は、点を追加
							    ablock = keisan_ln(p2[ii][1], p2[ii][0], pt3, out rrr);
							    ipp = keisan_ln(p2[ii][1], p2[ii][0], pt2, out rrr2);
							    if(ablock < 0 || ipp < 0)
							    {
								    if(ablock < 0)
								    {
									    mspnt[mscnt] = pt3;
									    // Unplaceable points are converted back with the negated
									    // angle so BlkEr receives ground coordinates.
									    Gamen.Cnv_G_to_K(GxS2, GyS2, GxS, GyS, mc, ms, zm, ref mspnt[mscnt].x, ref mspnt[mscnt].y );
									    mscnt++;
								    }
								    if(ipp < 0)
								    {
									    mspnt[mscnt] = pt2;
									    Gamen.Cnv_G_to_K(GxS2, GyS2, GxS, GyS, mc, ms, zm, ref mspnt[mscnt].x, ref mspnt[mscnt].y);
									    mscnt++;
								    }
							    }
							    else
							    {
								    // Corners are added from the exit edge around to the entry
								    // edge, so ablock is lifted by 4 when it would come before
								    // ipp. On one edge, rrr < rrr2 lifts it too and all four
								    // corners are added; otherwise none are. Example: exit edge 2
								    // and entry edge 1 give ablock 5 and corners 2, 3 and 4, where
								    // 4 is a copy of corner 0.
								    if(ablock == ipp && rrr < rrr2)
								    {
									    ablock += 4;
								    }
								    if(ablock < ipp) ablock += 4;

                                    // １）最終点の直近の始点（終点）の位置を確定する。
                                    if (ipp == 0)
                                    {
                                        pt1 = new CPointD(pt2.x - 1, pt2.y);
                                    }
                                    else if (ipp == 1)
                                    {
                                        pt1 = new CPointD(pt2.x, pt2.y + 1);
                                    }
                                    else if (ipp == 2)
                                    {
                                        pt1 = new CPointD(pt2.x + 1, pt2.y);
                                    }
                                    else
                                    {
                                        pt1 = new CPointD(pt2.x, pt2.y - 1);
                                    }

                                    gmn[gmn_cnt] = pt1 ;
									    gmn_cnt++;

                                    // 交点のときループ
                                    for (kc = ipp; kc < ablock; kc++)
									    {
                                        pt1 = new CPointD(xxx[kc], yyy[kc]);

                                        gmn[gmn_cnt] = pt1 ;
                                        gmn_cnt++;
									    }

                                    // ２）開始点の直近の始点（終点）の位置を確定する。
                                    if (ablock == 0)
                                    {
                                        pt1 = new CPointD(pt3.x - 1, pt3.y);
                                    }
                                    else if (ablock == 1)
                                    {
                                    pt1 = new CPointD(pt3.x, pt3.y + 1);
                                    }
                                    else if (ablock == 2)
                                    {
                                        pt1 = new CPointD(pt3.x + 1, pt3.y);
                                    }
                                    else if (ablock == 3)
                                    {
                                        pt1 = new CPointD(pt3.x, pt3.y - 1);
                                    }
                                    else if (ablock == 4)
								    {
                                        pt1 = new CPointD(pt3.x - 1, pt3.y);
                                    }
                                    else if (ablock == 5)
                                    {
                                        pt1 = new CPointD(pt3.x, pt3.y + 1);
                                    }
                                    else if (ablock == 6)
                                    {
                                        pt1 = new CPointD(pt3.x + 1, pt3.y);
                                    }
                                    else
                                    {
                                        pt1 = new CPointD(pt3.x, pt3.y - 1);
                                    }
                                    gmn[gmn_cnt] = pt1;
                                    gmn_cnt++;

                                    // Repeating the first point closes the polygon.
                                    gmn[gmn_cnt] = gmn[0] ;//最終点
								    gmn_cnt++;

								    // Every point is converted back to ground coordinates with the
								    // negated angle before storage, so rows 1.. hold the same
								    // coordinates as row 0.
								    pts_cn[ii+1,flt_cn[ii+1]] = gmn_cnt ;
								    for(int cc=0; cc<gmn_cnt; cc++)
                                    {
                                        Gamen.Cnv_G_to_K(GxS2, GyS2, GxS, GyS, mc, ms, zm, ref gmn[cc].x, ref gmn[cc].y);
                                        pnt_wk[ii + 1, flt_cn[ii + 1]][cc] = gmn[cc] ;
								    }
								    flt_cn[ii+1]++ ;

							    }
						    }
					    }
				    }
				    else//ループしたとき
				    {
					    //常時外部点の配列を取得
					    pts_cn[0,flt_cn[0]] = jj;
					    for(ipp=0; ipp<jj; ipp++)
					    {
						    pnt_wk[0,flt_cn[0]][ipp] = ((MainFrm)MdiParent).Sokuten.GetZokusei(gline[ipp]).GetPoint();
					    }//領域終点
					    flt_cn[0]++;
				    }
			    }//if(n2 >= 0)
            }//ii_st

            //---------------------
            // 地形線取得完了
            //---------------------
            if (progdlg.CalCancel != 1 && mscnt == 0)
            {
		        for ( ii=0; ii<(CalACnt+1); ii++ )
                {
                    BlkXY[ii].SetCount(flt_cn[ii]);
			        if ( !BlkXY[ii].NewMemPtPnt() )
                    {
				        ErrOut = true;
				        break ;
			        }
                    for ( ic=0; ic<flt_cn[ii]; ic++ )
                    {
                        BlkXY[ii].SetptCnt(ic, pts_cn[ii, ic]);
		                if ( !BlkXY[ii].NewMemPoint(ic) )
                        {
					        ErrOut = true;
					        break ;
				        }
                        BlkXY[ii].SetPoint(ic, pnt_wk[ii, ic]);
			        }
			        if ( ErrOut )
                    {
				        break;
			        }
		        }
		        if ( ErrOut )
                {
                    System.Windows.Forms.MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
                    for (ii = 0; ii < (CalACnt + 1); ii++)
                    {
				        BlkXY[ii].Initial();
                    }
			    }
                
            }

            flt_cn = null;//地形線格納ワーク
            pts_cn = null;//地形線格納ワーク

            for (ii = 0; ii < (CalACnt + 1); ii++)
            {
                for (j = 0; j < ((MainFrm)MdiParent).Block.GetCount(); j++)
                {
                    pnt_wk[ii, j] = null;
                }
            }
            pnt_wk = null;//地形線および計算領域境界線格納ワーク
            glnw = null;//地形線格納ワーク
            yyy = null;
            xxx = null;

            // Unplaceable points are handed to BlkEr with their count, and the method then returns
            // -1 below.
            if (progdlg.CalCancel != 1 && mscnt > 0)
            {
                System.Windows.Forms.MessageBox.Show("地形ブロックの領域を取得できませんでした。\n□マーク(白色)の点から地形線を再設定してください。", "計算不可", MessageBoxButtons.OK); 
                BlkEr.SetCount(mscnt);
                BlkEr.NewMemPoint();
                for (ii = 0; ii < mscnt; ii++)
                {
				    BlkEr.SetPoint(ii, mspnt[ii]);
			    }
            }
            mspnt = null;//範囲算定できず座標格納ワーク
            // Cancel, unplaceable points and allocation failure all end here with -1, before the
            // constant-depth pass starts.
            if ((progdlg.CalCancel == 1 || mscnt > 0) || ErrOut == true)
            {
                for (ii = 0; ii < CalACnt; ii++)
                {
                    p2[ii] = null; 
                }
                p2 = null;
                gmn = null;
                gline = null;
                System.GC.Collect();	// メモリ解放
                if (!progdlg.IsDisposed)
                {
                    progdlg.Close();
                }
                return(-1) ;
            }
            ((MainFrm)MdiParent).ChkLPInfo(8);
            // The constant-depth pass has one outline per BlkSam entry, indexed by k.
            SamXY.SetCount(((MainFrm)MdiParent).BlkSam.GetCount());
            if ( !SamXY.NewMemPtPnt() )
            {
                System.Windows.Forms.MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
			    for ( ii=0; ii<CalACnt; ii++ )
                { 
				    p2[ii] = null; 
			    }
                p2 = null;
                gmn = null;
                gline = null;
			    for ( ii=0; ii<(CalACnt+1); ii++ )
                {
				    BlkXY[ii].Initial();
			    }
			    SamXY.Initial();
		
			    System.GC.Collect();	// メモリ解放
                if (!progdlg.IsDisposed)
                {
                    progdlg.Close();
                }
                return(-1) ;		// ※メモリエラー
            }
            
            mscnt = 0;
		    // The bar is advanced, and cancel checked, only on the last entry, which matches the
		    // single step reserved for this pass.
		    for ( k=0; k<((MainFrm)MdiParent).BlkSam.GetCount(); k++ )
            {
                if (k == ((MainFrm)MdiParent).BlkSam.GetCount() - 1)
                {
                    GlobalObjects.SetProgressNoAnimation(progdlg.progressBar1, progdlg.progressBar1.Value + 1);
                    System.Windows.Forms.Application.DoEvents();
                    if (progdlg.CalCancel == 1)
                    {
                        break;
                    }
                }

			    pt1 = ((MainFrm)MdiParent).BlkSam.GetZokusei(k).GetPoint();
			    // The search and orientation match the block pass, but with kind-8 lines.
			    n2 = ((MainFrm)MdiParent).Line.Sel_Line_Sw(pt1.x,pt1.y,8) ;//一定水深地形線を探索
			    if(n2 >= 0)//見つかった時
                {
				    pt2 = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPointSt();
				    pt3 = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPointEd();
				    km = 0 ;
				    rr1 = Math.Atan2(pt3.y-pt2.y,pt3.x-pt2.x) ;
				    md1 = Math.Atan2(pt1.y-pt2.y,pt1.x-pt2.x) ;
				    if(rr1 <0.0) rr1 += 2.0 * Math.PI ;
				    if(md1 <0.0) md1 += 2.0 * Math.PI ;
				    if(rr1 - md1 > 0.0 && rr1 - md1 > Math.PI) km = 1 ;
			        if ((rr1 - md1) <= 0.0 && (rr1 - md1) >= (-Math.PI)) km = 1 ;

				    if( km == 1)
                    {
					    gline[1] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoEd() ;
					    gline[0] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoSt() ;
				    }
				    else
                    {
					    gline[1] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoSt();
					    gline[0] = ((MainFrm)MdiParent).Line.GetZokusei(n2).GetPnoEd() ;
				    }

                    // Only a forward walk is made; at a branch the largest jcal_rad score wins,
                    // and the outline must close on gline[0].
                    jj = 2 ;
                    ag_ok = -1;
                    ii_ed = gline[0];
                    ii = gline[1];
                    ipp = n2;

                    while (true)
                    {
                        //分岐点のとき、大きい値
                        if (((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt() == 1)
					    {
						    break;
                        }
                        else if (((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt() == 2)
						{
                            if (((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(0) == ipp)
                            {
                                ipp = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(1);
                            }
                            else
                            {
                                ipp = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(0);
                            }
                        }
                        else if (((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt() > 2)
						{
                            jmin_rad = -99999.999;
						    ipp3 = 0;

						    for(nn2a=0; nn2a<((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineCnt(); nn2a++)
						    {
							    keYn=((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetLineNo(nn2a);
							    if(keYn != ipp )//引いた元以外
							    {
                                    if (((MainFrm)MdiParent).Line.GetZokusei(keYn).GetPnoSt() == ii)
								    {
									    nn2b=((MainFrm)MdiParent).Line.GetZokusei(keYn).GetPnoEd();
								    }
								    else
								    {
									    nn2b=((MainFrm)MdiParent).Line.GetZokusei(keYn).GetPnoSt();
								    }
								    pt1 = ((MainFrm)MdiParent).Sokuten.GetZokusei(nn2b).GetPoint() ;
								    pt3 = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii_ed).GetPoint() ;
								    pt2 = ((MainFrm)MdiParent).Sokuten.GetZokusei(ii).GetPoint() ;

								    jmax_rad = GlobalObjects.jcal_rad(pt2.x,pt2.y,pt1.x,pt1.y,pt3.x,pt3.y);

                                    if (jmin_rad < jmax_rad)
								    {
									    jmin_rad = jmax_rad;
									    ipp3 = keYn ;
								    }
							    }
						    }
						    ipp = ipp3 ;
					    }
					    ii_ed = ii;
                        if (((MainFrm)MdiParent).Line.GetZokusei(ipp).GetPnoSt() == ii)
					    {
						    ii = ((MainFrm)MdiParent).Line.GetZokusei(ipp).GetPnoEd();
					    }
					    else
					    {
						    ii = ((MainFrm)MdiParent).Line.GetZokusei(ipp).GetPnoSt();
					    }
					    gline[jj] = ii ;
					    jj++;

					    if(ii == gline[0]) 
					    {
						    ag_ok = 1;
						    break;
					    }
				    }

				    // A dead end stops the pass. mscnt is reused as a failure flag, and the method
				    // returns -1 after the loop.
				    if(ag_ok != 1)//ループせず
				    {
					    //取得できず
                        System.Windows.Forms.MessageBox.Show("一定水深ブロックの領域を取得できませんでした。", "計算不可", MessageBoxButtons.OK);
					    mscnt = 1;
					    break;
				    }
				    else//取得できた
				    {
					    // The loop's points, including the repeated first one, are gathered into
					    // gmn in ground coordinates and given to SamXY under index k; gmn is
					    // refilled for the next k.
					    SamXY.SetptCnt(k,jj);
						if ( !SamXY.NewMemPoint(k) )
						{
                            System.Windows.Forms.MessageBox.Show("メモリ不足です。計算領域のメッシュ数を少なくして再計算してください。", "エラー", MessageBoxButtons.OK);
							ErrOut = true;
							break;
						}
						for(ii = 0; ii < jj; ii++)
						{
							gmn[ii] = ((MainFrm)MdiParent).Sokuten.GetZokusei(gline[ii]).GetPoint();
						}
						SamXY.SetPoint(k,gmn);
				    }
			    }

            }

            gline = null;
            gmn = null;
            
            // Any failure in this pass resets both BlkXY and SamXY, so no partial result remains.
            if ((progdlg.CalCancel == 1 || mscnt > 0) || ErrOut == true)
            {
                for ( ii=0; ii<CalACnt; ii++ )
                { 
				    p2[ii] = null; 
			    }
                p2 = null;
			    for ( ii=0; ii<(CalACnt+1); ii++ )
                {
				    BlkXY[ii].Initial();
			    }
			    SamXY.Initial();
		
                System.GC.Collect();
                if (!progdlg.IsDisposed)
                {
                    progdlg.Close();
                }
                return (-1);
            }

		    //メッシュ内のみ作成する処理
            for ( ii=0; ii<CalACnt; ii++ )
            {
                // Each area is meshed in turn with its screen-space corners and the same view
                // values. The first failure clears all results, including the depth and plot data,
                // and returns -1.
                if (Cal_MeshH2(ii, p2[ii], GxS2, GyS2, GxS, GyS, gensaku, zm, ref iNowCount, iMaxCount, progdlg) < 0)
                {
                    for (ii = 0; ii < CalACnt; ii++)
                    {
                        p2[ii] = null;
                    }
                    p2 = null;
                    for (ii = 0; ii < (CalACnt + 1); ii++)
                    {
                        BlkXY[ii].Initial();
                    }
                    SamXY.Initial();
		
			        DepDatClr(-2);
			        PltDatClr();

			        System.GC.Collect();
                    if (!progdlg.IsDisposed)
                    {
                        progdlg.Close();
                    }
                    return(-1);
                }
            }
            for ( ii=0; ii<CalACnt; ii++ )
            { 
				p2[ii] = null; 
			}
            p2 = null;
		    System.GC.Collect();
            if (!progdlg.IsDisposed)
            {
                progdlg.Close();
            }
            
		    // 0 means every area was meshed.
		    return 0;
        }

        /// <summary>
        /// Tracks a value that leaves [calmin, calmax], with a 1e-10 tolerance on every comparison;
        /// a value in range returns true and changes nothing. The first value below calmin sets
        /// minsw and is stored in minxy. A later one returns false if it is lower than the stored
        /// value, and otherwise replaces it, so minxy holds the latest accepted value, not the
        /// lowest. Example: calmin 0 and values -2, -1, -3 give true, true, false, with minxy -1 at
        /// the end. Values above calmax work the same way with maxsw and maxxy.
        /// </summary>
        private bool keisan_xy(double XY, double calmin, double calmax,ref double minxy,ref double maxxy,ref int minsw,ref int maxsw)
        {
            if (XY < calmin - 0.0000000001)
            {
                if (minsw == 0) minsw = 1;
                else
                {
                    if (XY < minxy - 0.0000000001)
                    {
                        return false;
                    }
                }
                minxy = XY;
                return true;
            }
            else if (XY > calmax + 0.0000000001)
            {
                if (maxsw == 0) maxsw = 1;
                else
                {
                    if (XY > maxxy + 0.0000000001)
                    {
                        return false;
                    }
                }
                maxxy = XY;
                return true;
            }

            return true;
        }

        /// <summary>
        /// Comb sort of the first cnt entries of ansxy into ascending order, swapping ansh entries
        /// alongside so each pair stays together. Values within 1e-10 of each other count as equal
        /// and are never swapped. The loop ends once a pass with gap 1 makes no swap; cnt 0 or 1
        /// exits after one empty pass.
        /// </summary>
        public static void sort_xyh2(int cnt,Double[] ansxy, Double[] ansh)
        {
            int  i, j, ccount;
            double tempxy, temph;
            int h;
            h = cnt;
            do
            {
                // The gap shrinks by 1.3 with truncation, a gap below 1 becomes 1, and 9 or 10
                // become 11. Example: cnt 10 gives gaps 7, 5, 3, 2, then 1 until sorted.
                h = (int)(h / 1.3);
                if (h < 1)
                    h = 1;
                else if (h == 9 || h == 10)
                    h = 11;
                ccount = 0;
                for (i = 0; i < cnt - h; i++)
                {
                    j = i + h;
                    if (!(ansxy[i] < ansxy[j]) && !(Math.Abs(ansxy[i] - ansxy[j]) < 1.0E-10))
                    {
                        tempxy = ansxy[i];
                        ansxy[i] = ansxy[j];
                        ansxy[j] = tempxy;
                        temph = ansh[i];
                        ansh[i] = ansh[j];
                        ansh[j] = temph;
                        ccount++;
                    }
                }
            } while (ccount != 0 || h != 1); 
        }
        
        #endregion


    }
}
