/*
 * Drawing and editing helpers of the main MDI form that work on either a TikFrm or an EneFrm
 * child, and each method picks its branch with a runtime type test. sen_hensyu_hs starts from the
 * current selection and gathers a run of lines (TikFrm) or a chain of mesh boundaries (EneFrm) up
 * to the right-clicked item. It then shows the modal Hansya dialog, writes the chosen index 0–9 as
 * the Htbl value of every gathered item, and clears the selection. disp_all fits the view scale
 * and centre of a form's CGamen to the bounding box of all drawable items, then moves the scroll
 * bars to the middle. draw_line, draw_point and Draw_LALine map points of the shared Line, Sokuten
 * and LALine tables through the form's Gamen and subtract the scroll offsets cntx, cnty, so their
 * output depends on the scale and centre that disp_all sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

//
//  basic for Ene
//

namespace Ene_Win
{
    public partial class MainFrm : Form
    {
        // 測線編集/反射波
        public void sen_hensyu_hs( Form frm, double mx, double my, ref int dsw )
        {
            // Gathers the items from the current selection up to the one under the right-click
            // point (mx, my), asks for a Hansya index in a modal dialog, and stores it as Htbl on
            // all of them. dsw is decremented only when the method runs to its end.
            PictureBox pictureBox1;
            // After tracing, stno, edno and pno are reused as plain loop counters, and opt is
            // reused to hold the index picked in the dialog.
            int stno, edno, opt, ln, px, rbcnt, pno, spno, epno;
            int bi, bj, bp, ni, nj, nside;
            int sl_cnt = 0;
            // In TikFrm mode, sl_no holds the numbers of the gathered lines and sl_cnt counts the
            // slots in use; slot 0 is always the selected line.
            int[] sl_no = null;
            int rect;
            Hansya hansya;

            // The picture box comes from whichever form type was passed; any other form returns
            // before anything changes.
            if( frm is TikFrm ) {
                pictureBox1 = ( ( TikFrm ) frm ).pictureBox1;
            } else if( frm is EneFrm ) {
                pictureBox1 = ( ( EneFrm ) frm ).pictureBox1;
            } else {
                return;
            }

            if( frm is TikFrm ) {
                // Sels_Lno must exist because the trace marks lines in it.
                if( ( ( TikFrm ) frm ).Sels_Lno == null ) return;

                // 右クリック位置から測線を探す
                ln = Line.Sel_Line_Sw( mx, my, 3 );
                if( ln < 0 ) return;

                sl_cnt = 1;
                // The array is sized to the number of lines. A line count of one (only the
                // selected line) is the result when the click hits the selected line itself.
                sl_no = new int[ Line.GetCount() ];
                sl_no[ 0 ] = ( ( TikFrm ) frm ).Sel_Lno;

                // 選択測線から右クリック位置の測線までを配列に格納する
                if( ln != ( ( TikFrm ) frm ).Sel_Lno ) {
                    edno = ( ( TikFrm ) frm ).Sel_Lno;
                    pno = ( ( TikFrm ) frm ).Line_se[ 1 ];

                    // The walk also stops by itself at a point that joins one line or more than
                    // two lines; the lines gathered so far are still marked even when ln was never
                    // reached.
                    while( Sokuten.GetZokusei( pno ).GetLineCnt() == 2 ) {
                        if( Sokuten.GetZokusei( pno ).GetLineNo( 0 ) == edno ) {
                            edno = Sokuten.GetZokusei( pno ).GetLineNo( 1 );
                        } else {
                            edno = Sokuten.GetZokusei( pno ).GetLineNo( 0 );
                        }

                        // Getting back to the selected line means the chain is a closed loop that
                        // does not contain ln; the method returns with nothing marked, no dialog
                        // shown and dsw unchanged.
                        if( edno == ( ( TikFrm ) frm ).Sel_Lno ) {
                            sl_no = null;
                            return;
                        }

                        sl_no[ sl_cnt ] = edno;

                        sl_cnt++;

                        // Reaching the clicked line ends the walk, and that line is already
                        // stored.
                        if( edno == ln ) break;

                        // Step to whichever end of edno is not the point just passed.
                        if( Line.GetZokusei( edno ).GetPnoSt() == pno ) {
                            pno = Line.GetZokusei( edno ).GetPnoEd();
                        } else {
                            pno = Line.GetZokusei( edno ).GetPnoSt();
                        }
                    }

                    // Marking the gathered lines in Sels_Lno lets draw_line show them in yellow
                    // while the dialog is open.
                    for( stno = 0; stno < sl_cnt; stno++ ) {
                        ( ( TikFrm ) frm ).Sels_Lno[ sl_no[ stno ] ] = 1;
                    }
                }

                // The dialog preselects the current Htbl value of the selected line.
                rbcnt = Line.GetZokusei( ( ( TikFrm ) frm ).Sel_Lno ).GetHtbl();
            } else {
                spno = -1;
                epno = -1;
                px = -1;
                opt = -1;

                // 右クリック位置から境界線を探す
                ( ( EneFrm ) frm ).Sel_LBnd( mx, my, out opt, out spno, out epno, out px);
                // Only a hit inside the active area CalA_No is accepted.
                if( opt < 0 || opt != ( ( EneFrm ) frm ).CalA_No ) return;

                // 選択した境界線と異なる場合は、選択線から右クリック位置の境界線まで追従する
                if( spno != ( ( EneFrm ) frm ).Sel_IJK[ 0 ] || epno != ( ( EneFrm ) frm ).Sel_IJK[ 1 ] || px != ( ( EneFrm ) frm ).Sel_IJK[ 2 ] ) {
                    // The SelSw value of the selected boundary (2 or 3) decides which cell the
                    // trace starts in and the side (rect) it entered by; any other value returns
                    // without a dialog. Example: with SelSw 2 and Sel_IJK (5,8,0), the trace
                    // starts in cell (5,9), entered through its side 2, which is boundary (5,8,0).
                    if( ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( ( ( EneFrm ) frm ).Sel_IJK[ 0 ], ( ( EneFrm ) frm ).Sel_IJK[ 1 ],
                          ( ( EneFrm ) frm ).Sel_IJK[ 2 ] ).SelSw == 2 ) {
                        if( ( ( EneFrm ) frm ).Sel_IJK[ 2 ] == 0 ) {
                            stno = ( ( EneFrm ) frm ).Sel_IJK[ 0 ];
                            edno = ( ( EneFrm ) frm ).Sel_IJK[ 1 ] + 1;
                            rect = 2;
                        } else {
                            stno = ( ( EneFrm ) frm ).Sel_IJK[ 0 ] + 1;
                            edno = ( ( EneFrm ) frm ).Sel_IJK[ 1 ];
                            rect = 3;
                        }
                    } else if( ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( ( ( EneFrm ) frm ).Sel_IJK[ 0 ], ( ( EneFrm ) frm ).Sel_IJK[ 1 ],
                                 ( ( EneFrm ) frm ).Sel_IJK[ 2 ] ).SelSw == 3 ) {
                        // With SelSw 3, the trace starts in the cell that owns the boundary and
                        // treats side Sel_IJK[2] as the side it entered by.
                        stno = ( ( EneFrm ) frm ).Sel_IJK[ 0 ];
                        edno = ( ( EneFrm ) frm ).Sel_IJK[ 1 ];
                        rect = ( ( EneFrm ) frm ).Sel_IJK[ 2 ];
                    } else return;

                    // 左右どちらかが窪んでいる部分があればそこから追従する
                    do {
                        // The trace continues only through cells whose BndLnt value is 2; any
                        // other value stops it, and the dialog is shown for what was marked so
                        // far.
                        if( ( ( EneFrm ) frm ).BndLnt[ stno, edno ] != 2 ) break;

                        bi = -1;
                        bj = -1;
                        bp = -1;

                        ni = 0;
                        nj = 0;
                        nside = 0;

                        // Crossing side 0 leads into cell (stno, edno+1), which is entered through
                        // its side 2.
                        if( rect != 0 ) {   // 上
                            if( ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( stno, edno, 0 ).GetLBsw() ) {
                                bi = stno;
                                bj = edno;
                                bp = 0;
                                ni = stno;
                                nj = edno + 1;
                                nside = 2;
                            }
                        }
                        // Crossing side 1 leads into cell (stno+1, edno), which is entered through
                        // its side 3.
                        if( rect != 1 ) {   // 右
                            if( ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( stno, edno, 1 ).GetLBsw() ) {
                                bi = stno;
                                bj = edno;
                                bp = 1;
                                ni = stno + 1;
                                nj = edno;
                                nside = 3;
                            }
                        }
                        if( rect != 2 ) {   // 下
                            // Sides 2 and 3 are stored in the neighbouring cell's record, so they
                            // are skipped when the needed index is 0 and no neighbour exists.
                            if( edno > 0 ) {
                                if( ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( stno, edno - 1, 0 ).GetLBsw() ) {
                                    bi = stno;
                                    bj = edno - 1;
                                    bp = 0;
                                    ni = stno;
                                    nj = edno - 1;
                                    nside = 0;
                                }
                            }
                        }
                        if( rect != 3 ) {   // 左
                            if( stno > 0 ) {
                                if( ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( stno - 1, edno, 1 ).GetLBsw() ) {
                                    bi = stno - 1;
                                    bj = edno;
                                    bp = 1;
                                    ni = stno - 1;
                                    nj = edno;
                                    nside = 1;
                                }
                            }
                        }

                        // If no exit was found, or the chosen exit is the boundary the trace
                        // started from (a loop that missed the clicked one), every SelSw 1 mark in
                        // the area is cleared. The method then returns without a dialog, and SelSw
                        // values 2 and 3 and dsw stay as they were.
                        if( bi < 0 || ( bi == ( ( EneFrm ) frm ).Sel_IJK[ 0 ] && bj == ( ( EneFrm ) frm ).Sel_IJK[ 1 ] &&
                            bp == ( ( EneFrm ) frm ).Sel_IJK[ 2 ] ) ) {
                            for( bp = 0; bp < 2; bp++ ) {
                                for( bi = 0; bi <= ( ( EneFrm ) frm ).CalArea[ opt ].GetMeshCountY(); bi++ ) {
                                    for( bj = 0; bj <= ( ( EneFrm ) frm ).CalArea[ opt ].GetMeshCountX(); bj++ ) {
                                        if( ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( bi, bj, bp ).SelSw == 1 )
                                            ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( bi, bj, bp ).SelSw = 0;
                                    }
                                }
                            }
                            return;
                        }

                        ( ( EneFrm ) frm ).CalArea[ opt ].GetLBnd( bi, bj, bp ).SelSw = 1;
                        // The trace ends once the boundary just marked is the clicked one.
                        if( bi == spno && bj == epno && bp == px ) break;

                        // Move into the neighbouring cell and keep the side it was entered by, so
                        // the next pass does not go back the same way.
                        stno = ni;
                        edno = nj;
                        rect = nside;
                    } while( true );
                }

                // The dialog preselects the current Htbl value of the selected boundary.
                rbcnt = ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetLBnd( ( ( EneFrm ) frm ).Sel_IJK[ 0 ],
                          ( ( EneFrm ) frm ).Sel_IJK[ 1 ], ( ( EneFrm ) frm ).Sel_IJK[ 2 ] ).GetHtbl();
            }

            // For EneFrm, the selected boundary's own SelSw becomes 1 so that the apply loop below
            // (SelSw != 0) includes it.
            if( frm is TikFrm ) {
                ( ( TikFrm ) frm ).Sel_Pno = -1;
            } else {
                ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetLBnd( ( ( EneFrm ) frm ).Sel_IJK[ 0 ],
                  ( ( EneFrm ) frm ).Sel_IJK[ 1 ], ( ( EneFrm ) frm ).Sel_IJK[ 2 ] ).SelSw = 1;
            }

            // Redraw so the marked items are visible before the modal dialog blocks.
            pictureBox1.Refresh();

            hansya = new Hansya();
            // Values 1 to 9 select the matching radio button; 0 and any value outside 1 to 9
            // select button 0.
            if( rbcnt == 1 ) {
                hansya.rdoHansya1.Checked = true;
            } else if( rbcnt == 2 ) {
                hansya.rdoHansya2.Checked = true;
            } else if( rbcnt == 3 ) {
                hansya.rdoHansya3.Checked = true;
            } else if( rbcnt == 4 ) {
                hansya.rdoHansya4.Checked = true;
            } else if( rbcnt == 5 ) {
                hansya.rdoHansya5.Checked = true;
            } else if( rbcnt == 6 ) {
                hansya.rdoHansya6.Checked = true;
            } else if( rbcnt == 7 ) {
                hansya.rdoHansya7.Checked = true;
            } else if( rbcnt == 8 ) {
                hansya.rdoHansya8.Checked = true;
            } else if( rbcnt == 9 ) {
                hansya.rdoHansya9.Checked = true;
            } else {
                hansya.rdoHansya0.Checked = true;
            }

            // The ten text boxes only display values: they can't be edited and are skipped by Tab.
            hansya.txtHansya0.ReadOnly = hansya.txtHansya1.ReadOnly = hansya.txtHansya2.ReadOnly =
            hansya.txtHansya3.ReadOnly = hansya.txtHansya4.ReadOnly =
            hansya.txtHansya5.ReadOnly = hansya.txtHansya6.ReadOnly = hansya.txtHansya7.ReadOnly =
            hansya.txtHansya8.ReadOnly = hansya.txtHansya9.ReadOnly = true;

            hansya.txtHansya0.TabStop = hansya.txtHansya1.TabStop = hansya.txtHansya2.TabStop =
            hansya.txtHansya3.TabStop = hansya.txtHansya4.TabStop =
            hansya.txtHansya5.TabStop = hansya.txtHansya6.TabStop = hansya.txtHansya7.TabStop =
            hansya.txtHansya8.TabStop = hansya.txtHansya9.TabStop = false;

            // Each box shows the matching Tik_Inf.Hansya entry with two decimals, so 0.5 shows as
            // "0.50".
            hansya.txtHansya0.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 0 ] );
            hansya.txtHansya1.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 1 ] );
            hansya.txtHansya2.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 2 ] );
            hansya.txtHansya3.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 3 ] );
            hansya.txtHansya4.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 4 ] );
            hansya.txtHansya5.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 5 ] );
            hansya.txtHansya6.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 6 ] );
            hansya.txtHansya7.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 7 ] );
            hansya.txtHansya8.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 8 ] );
            hansya.txtHansya9.Text = string.Format( "{0:0.00}", Tik_Inf.Hansya[ 9 ] );

            // Only OK writes the new value; Cancel still runs the clean-up below.
            if( hansya.ShowDialog() == DialogResult.OK ) {
                if( hansya.rdoHansya1.Checked ) {
                    opt = 1;
                } else if( hansya.rdoHansya2.Checked ) {
                    opt = 2;
                } else if( hansya.rdoHansya3.Checked ) {
                    opt = 3;
                } else if( hansya.rdoHansya4.Checked ) {
                    opt = 4;
                } else if( hansya.rdoHansya5.Checked ) {
                    opt = 5;
                } else if( hansya.rdoHansya6.Checked ) {
                    opt = 6;
                } else if( hansya.rdoHansya7.Checked ) {
                    opt = 7;
                } else if( hansya.rdoHansya8.Checked ) {
                    opt = 8;
                } else if( hansya.rdoHansya9.Checked ) {
                    opt = 9;
                } else {
                    opt = 0;
                }

                // Every gathered line gets the new value, including the selected line in slot 0;
                // DataFlag marks the data as changed.
                if( frm is TikFrm ) {
                    for( stno = 0; stno < sl_cnt; stno++ ) {
                        Line.GetZokusei( sl_no[ stno ] ).SetHtbl( opt );
                    }
                    ( ( TikFrm ) frm ).DataFlag = true;
                } else {
                    // Every boundary in the active area with a non-zero SelSw gets the value. The
                    // loops cover both sides, with the first index up to GetMeshCountY and the
                    // second up to GetMeshCountX, both inclusive.
                    for( pno = 0; pno < 2; pno++ ) {
                        for( stno = 0; stno <= ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetMeshCountY(); stno++ ) {
                            for( edno = 0; edno <= ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetMeshCountX(); edno++ ) {
                                if( ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetLBnd( stno, edno, pno ).SelSw != 0 ) {
                                    ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetLBnd( stno, edno, pno ).SetHtbl( opt );
                                }
                            }
                        }
                    }
                    ( ( EneFrm ) frm ).DataFlag = true;
                }
            }

            // The clean-up runs after OK or Cancel: TikFrm drops the selected line and clears all
            // Sels_Lcnt marks.
            if( frm is TikFrm ) {
                sl_no = null;

                ( ( TikFrm ) frm ).Sel_Lno = -1;
                for( stno = 0; stno < ( ( TikFrm ) frm ).Sels_Lcnt; stno++ ) {
                    ( ( TikFrm ) frm ).Sels_Lno[ stno ] = 0;
                }
            } else {
                // All SelSw values of the active area go back to 0, including 2 and 3, so no
                // boundary stays selected after the edit.
                for( pno = 0; pno < 2; pno++ ) {
                    for( stno = 0; stno <= ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetMeshCountY(); stno++ ) {
                        for( edno = 0; edno <= ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetMeshCountX(); edno++ ) {
                            ( ( EneFrm ) frm ).CalArea[ ( ( EneFrm ) frm ).CalA_No ].GetLBnd( stno, edno, pno ).SelSw = 0;
                        }
                    }
                }
            }

            // The status line is updated with the decremented dsw.
            dsw -= 1;
            StatusMessage( this, dsw );
            pictureBox1.Refresh();
            hansya.Dispose();
        }

        // 解析線描画 
        public void Draw_EneAll_D()
        {
            // For each EneFrm child whose AngleFlag is 0, the view is turned by the negative of
            // CalEneAngle, that angle is stored in ZumenAngle, the area points are recalculated
            // and Slope is reset. Menu_HSlp then runs for every EneFrm child, whatever its
            // AngleFlag.
            foreach( Form frm in this.MdiChildren ) {
                if( frm is EneFrm ) {
                    if( ( ( EneFrm ) frm ).Ene_Inf.AngleFlag == 0 ) {
                        double aa = ( ( EneFrm ) frm ).CalEneAngle();
                        ( ( EneFrm ) frm ).Gamen.SetAngle( -aa );
                        ( ( EneFrm ) frm ).Ene_Inf.ZumenAngle = -aa;

                        ( ( EneFrm ) frm ).CalAreaPoint( -1 );
                        ( ( EneFrm ) frm ).Slope.Initial();
                    }

                    ( ( EneFrm ) frm ).Menu_HSlp();
                }
            }
        }

        // 再計算
        public void Draw_EneAll_S( int index )
        {
            // Recalculates each EneFrm child with the given index and repaints it; other child
            // types are left alone.
            foreach( Form frm in this.MdiChildren ) {
                if( frm is EneFrm ) {
                    ( ( EneFrm ) frm ).CalSansyutu( index );
                    ( ( EneFrm ) frm ).pictureBox1.Refresh();
                }
            }
        }

        // 解析画面に収まるように再調整
        public void disp_all( Form frm, CGamen gamen, ref short wf )
        {
            PictureBox pictureBox1;
            Panel picpanel;
            HScrollBar hScrollBar1;
            VScrollBar vScrollBar1;
            int jj;
            // wpmin starts at 1e14 and wmax at -1e14, so the first accepted point sets both. wpmax
            // later holds area far corners and then the view centre.
            CPointD max_p, wpmax, wpmin = new CPointD( 1e14, 1e14 ), wmax = new CPointD( -1e14, -1e14 );
            CPointD wwsize = new CPointD( 0.0, 0.0 );
            CPointD wzero = new CPointD( 0.0, 0.0 );

            if( frm is TikFrm ) {
                pictureBox1 = ( ( TikFrm ) frm ).pictureBox1;
                picpanel = ( ( TikFrm ) frm ).picpanel;
                hScrollBar1 = ( ( TikFrm ) frm ).hScrollBar1;
                vScrollBar1 = ( ( TikFrm ) frm ).vScrollBar1;
            } else if( frm is EneFrm ) {
                pictureBox1 = ( ( EneFrm ) frm ).pictureBox1;
                picpanel = ( ( EneFrm ) frm ).picpanel;
                hScrollBar1 = ( ( EneFrm ) frm ).hScrollBar1;
                vScrollBar1 = ( ( EneFrm ) frm ).vScrollBar1;
            } else {
                return;
            }

            // max_p is the visible panel size in pixels, the target that CalScale fits the box
            // into.
            max_p = new CPointD( picpanel.Width, picpanel.Height );
            // o is the view angle in degrees; it is converted with PI/180 before cos and sin.
            double o = gamen.GetAngle();

            // Sokuten points with PenNo >= 0 are rotated by o around the origin (scale 1, no
            // shift) before they extend the box, so the box is in rotated coordinates.
            for( jj = 0; jj < Sokuten.GetMaxCount(); jj++ ) {
                if( Sokuten.GetZokusei( jj ).GetPenNo() >= 0 ) {
                    wwsize = Sokuten.GetZokusei( jj ).GetPoint();
                    GlobalObjects.dcal_cvt(wwsize.x, wwsize.y, 0.0, 0.0, Math.Cos(o * Math.PI / 180.0), Math.Sin(o * Math.PI / 180.0), 1.0, 0.0, 0.0, out wwsize.x, out wwsize.y);
                    wmax.x = Math.Max( wmax.x, wwsize.x ); wmax.y = Math.Max( wmax.y, wwsize.y );
                    wpmin.x = Math.Min( wpmin.x, wwsize.x ); wpmin.y = Math.Min( wpmin.y, wwsize.y );
                }
            }
            // Sansyutu points count when PenNo is non-zero, a different test from the one used for
            // Sokuten.
            for( jj = 0; jj < Sansyutu.GetMaxCount(); jj++ ) {
                if( Sansyutu.GetZokusei( jj ).GetPenNo() != 0 ) {
                    wwsize = Sansyutu.GetZokusei( jj ).GetPoint();
                    GlobalObjects.dcal_cvt(wwsize.x, wwsize.y, 0.0, 0.0, Math.Cos(o * Math.PI / 180.0), Math.Sin(o * Math.PI / 180.0), 1.0, 0.0, 0.0, out wwsize.x, out wwsize.y);
                    wmax.x = Math.Max( wmax.x, wwsize.x ); wmax.y = Math.Max( wmax.y, wwsize.y );
                    wpmin.x = Math.Min( wpmin.x, wwsize.x ); wpmin.y = Math.Min( wpmin.y, wwsize.y );
                }
            }

            if( frm is EneFrm ) {
                // Each calculation area adds its rotated origin and a far corner that lies
                // (MeshCount − 1) pitches away along the rotated axes. Example at angle 0: origin
                // (100,50), MeshCountX 11, MeshCountY 6 and pitch 2 give the corner (120,60).
                for( jj = 0; jj < ( ( EneFrm ) frm ).CalACnt; jj++ ) {
                    wwsize = ( ( EneFrm ) frm ).CalArea[ jj ].GetPoint();
                    GlobalObjects.dcal_cvt(wwsize.x, wwsize.y, 0.0, 0.0, Math.Cos(o * Math.PI / 180.0), Math.Sin(o * Math.PI / 180.0), 1.0, 0.0, 0.0, out wwsize.x, out wwsize.y);
                    wpmax.x = wwsize.x + ( ( ( EneFrm ) frm ).CalArea[ jj ].GetMeshCountX() - 1 ) * ( ( EneFrm ) frm ).CalArea[ jj ].GetMeshPitch();
                    wpmax.y = wwsize.y + ( ( ( EneFrm ) frm ).CalArea[ jj ].GetMeshCountY() - 1 ) * ( ( EneFrm ) frm ).CalArea[ jj ].GetMeshPitch();
                    wmax.x = Math.Max( wmax.x, wpmax.x ); wmax.y = Math.Max( wmax.y, wpmax.y );
                    wpmin.x = Math.Min( wpmin.x, wwsize.x ); wpmin.y = Math.Min( wpmin.y, wwsize.y );
                }
            }

            // If no item was accepted, wpmin still exceeds wmax on both axes, and both become the
            // origin so CalScale gets a zero box instead of ±1e14.
            if( wpmin.x > wmax.x + 1.0E-10 && wpmin.y > wmax.y + 1.0E-10 ) {
                wpmin = new CPointD( 0.0, 0.0 );
                wmax = new CPointD( 0.0, 0.0 );
            }

            gamen.CalScale( wmax, wpmin, max_p, wzero, 0 );

            // The box centre is rotated back by −o into unrotated coordinates and set as the view
            // centre. Example at angle 0: box (0,0)–(10,20) gives centre (5,10).
            wpmax = new CPointD( ( wpmin.x + wmax.x ) / 2.0, ( wpmin.y + wmax.y ) / 2.0 );
            GlobalObjects.dcal_cvt(wpmax.x, wpmax.y, 0.0, 0.0, Math.Cos(-o * Math.PI / 180.0), Math.Sin(-o * Math.PI / 180.0), 1.0, 0.0, 0.0, out wpmax.x, out wpmax.y);
            gamen.SetZxy( wpmax.x, wpmax.y );

            // These are the scroll positions that centre the panel in a range of WindArea on each
            // axis. Example: WindArea 10000 and width 800 give hPos 4600.
            int hPos = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Width * 0.5);
            int vPos = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Height * 0.5);

            // wf reports which bar moves: 2 when the vertical value changes (checked first), 1
            // when only the horizontal value does. In those cases no Refresh is called here.
            if( ( ( Math.Abs( vScrollBar1.Value - vPos ) ) > 0 ) ) {
                wf = 2;
            } else if( Math.Abs( hScrollBar1.Value - hPos ) > 0 ) {
                wf = 1;
            } else {
                // If neither bar moves, wf stays as it was, and the picture box is refreshed
                // directly so the new scale shows.
                hScrollBar1.Value = hPos;
                vScrollBar1.Value = vPos;
                pictureBox1.Refresh();
                return;
            }
            hScrollBar1.Value = hPos;
            vScrollBar1.Value = vPos;
        }

        // 測線を表示する 
        public void draw_line( Form frm, Graphics g, int cntx, int cnty )
        {
            Pen pens;
            CPointD sp, ap;
            int jj, wfr, wfq0, wfs, wfa, wfo, fl;

            if( frm is TikFrm ) {
                fl = 0;
                // Yellow highlight is used only when Sels_Lno exists and Sels_Lcnt equals
                // Line.GetMaxCount, so indexing it with jj stays in range.
                if( ( ( TikFrm ) frm ).Sels_Lno != null && ( ( TikFrm ) frm ).Sels_Lcnt == Line.GetMaxCount() ) fl = 1;

                for( jj = 0; jj < Line.GetMaxCount(); jj++ ) {
                    // Lines with a negative PenNo are not drawn.
                    if( Line.GetZokusei( jj ).GetPenNo() >= 0 ) {
                        sp = Line.GetZokusei( jj ).GetPointSt();
                        ap = Line.GetZokusei( jj ).GetPointEd();

                        ( ( TikFrm ) frm ).Gamen.disp_xy( sp.x, sp.y, out wfr, out wfq0 );
                        ( ( TikFrm ) frm ).Gamen.disp_xy( ap.x, ap.y, out wfs, out wfa );

                        // This is a coarse visibility test: each of the four checks needs only one
                        // endpoint inside one edge of the window (cntx to cntx+width, cnty to
                        // cnty+height). A line crossing the window with both ends outside still
                        // passes, e.g. x from 0 to 2000 with cntx 500 and width 800. Only lines
                        // lying wholly beyond one edge are skipped.
                        if( wfr >= cntx || wfs >= cntx ) {
                            if( wfq0 >= cnty || wfa >= cnty ) {
                                if( wfr <= ( cntx + ( ( TikFrm ) frm ).picpanel.Width ) || wfs <= ( cntx + ( ( TikFrm ) frm ).picpanel.Width ) ) {
                                    if( wfq0 <= ( cnty + ( ( TikFrm ) frm ).picpanel.Height ) || wfa <= ( cnty + ( ( TikFrm ) frm ).picpanel.Height ) ) {
                                        if( fl == 1 && ( ( TikFrm ) frm ).Sels_Lno[ jj ] == 1 ) {
                                            pens = new Pen( Color.Yellow );
                                        } else {
                                            // The colour follows GetFlag: 0 is green, 1 uses the
                                            // Htbl value, 2 is red when GetH() > 0 and aqua
                                            // otherwise, 3 is blue and 4 is lime. Any other flag
                                            // is not drawn at all.
                                            wfo = Line.GetZokusei( jj ).GetFlag();

                                            if( wfo == 0 ) {
                                                pens = new Pen( Color.Green );
                                            } else if( wfo == 1 ) {
                                                // Htbl 1–4 draw solid aqua, magenta, lime and red;
                                                // 5–9 draw white, aqua, magenta, lime and red dashed
                                                // 3 on and 3 off; any other value draws solid white.
                                                wfo = Line.GetZokusei( jj ).GetHtbl();
                                                if( wfo == 1 ) {
                                                    pens = new Pen( Color.Aqua );
                                                } else if( wfo == 2 ) {
                                                    pens = new Pen( Color.Magenta );
                                                } else if( wfo == 3 ) {
                                                    pens = new Pen( Color.Lime );
                                                } else if( wfo == 4 ) {
                                                    pens = new Pen( Color.Red );
                                                } else if( wfo == 5 ) {
                                                    pens = new Pen( Color.White );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 6 ) {
                                                    pens = new Pen( Color.Aqua );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 7 ) {
                                                    pens = new Pen( Color.Magenta );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 8 ) {
                                                    pens = new Pen( Color.Lime );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 9 ) {
                                                    pens = new Pen( Color.Red );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else {
                                                    pens = new Pen( Color.White );
                                                }
                                            } else if( wfo == 2 ) {
                                                if( Line.GetZokusei( jj ).GetH() > 0 ) {
                                                    pens = new Pen( Color.Red );
                                                } else {
                                                    pens = new Pen( Color.Aqua );
                                                }
                                            } else if( wfo == 3 ) {
                                                pens = new Pen( Color.Blue );
                                            } else if( wfo == 4 ) {
                                                pens = new Pen( Color.Lime );
                                            } else continue;
                                        }

                                        // Display coordinates minus the scroll offsets give
                                        // positions inside the picture box.
                                        g.DrawLine( pens, wfr - cntx, wfq0 - cnty, wfs - cntx, wfa - cnty );
                                        pens.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            } else if( frm is EneFrm ) {
                for( jj = 0; jj < Line.GetMaxCount(); jj++ ) {
                    if( Line.GetZokusei( jj ).GetPenNo() >= 0 ) {
                        wfo = Line.GetZokusei( jj ).GetFlag();
                        // In EneFrm, all lines are drawn when m_bWLine is set, and otherwise only
                        // flag 1 lines. The colours match the TikFrm branch, but there is no
                        // selection highlight.
                        if( ( ( EneFrm ) frm ).Ene_Inf.m_bWLine || wfo == 1 ) {
                            sp = Line.GetZokusei( jj ).GetPointSt();
                            ap = Line.GetZokusei( jj ).GetPointEd();

                            ( ( EneFrm ) frm ).Gamen.disp_xy( sp.x, sp.y, out wfr, out wfq0 );
                            ( ( EneFrm ) frm ).Gamen.disp_xy( ap.x, ap.y, out wfs, out wfa );

                            if( wfr >= cntx || wfs >= cntx ) {
                                if( wfq0 >= cnty || wfa >= cnty ) {
                                    if( wfr <= ( cntx + ( ( EneFrm ) frm ).picpanel.Width ) || wfs <= ( cntx + ( ( EneFrm ) frm ).picpanel.Width ) ) {
                                        if( wfq0 <= ( cnty + ( ( EneFrm ) frm ).picpanel.Height ) || wfa <= ( cnty + ( ( EneFrm ) frm ).picpanel.Height ) ) {
                                            if( wfo == 0 ) {
                                                pens = new Pen( Color.Green );
                                            } else if( wfo == 1 ) {
                                                wfo = Line.GetZokusei( jj ).GetHtbl();
                                                if( wfo == 1 ) {
                                                    pens = new Pen( Color.Aqua );
                                                } else if( wfo == 2 ) {
                                                    pens = new Pen( Color.Magenta );
                                                } else if( wfo == 3 ) {
                                                    pens = new Pen( Color.Lime );
                                                } else if( wfo == 4 ) {
                                                    pens = new Pen( Color.Red );
                                                } else if( wfo == 5 ) {
                                                    pens = new Pen( Color.White );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 6 ) {
                                                    pens = new Pen( Color.Aqua );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 7 ) {
                                                    pens = new Pen( Color.Magenta );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 8 ) {
                                                    pens = new Pen( Color.Lime );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else if( wfo == 9 ) {
                                                    pens = new Pen( Color.Red );
                                                    pens.DashPattern = new float[] { 3, 3 };
                                                } else {
                                                    pens = new Pen( Color.White );
                                                }
                                            } else if( wfo == 2 ) {
                                                if( Line.GetZokusei( jj ).GetH() > 0 ) {
                                                    pens = new Pen( Color.Red );
                                                } else {
                                                    pens = new Pen( Color.Aqua );
                                                }
                                            } else if( wfo == 3 ) {
                                                pens = new Pen( Color.Blue );
                                            } else if( wfo == 4 ) {
                                                pens = new Pen( Color.Lime );
                                            } else continue;

                                            // Each pen is disposed right after its line; the
                                            // skipped flags never create one.
                                            g.DrawLine( pens, wfr - cntx, wfq0 - cnty, wfs - cntx, wfa - cnty );
                                            pens.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // ソースポイントを描画する
        public void draw_point( Form frm, Graphics g, int cntx, int cnty )
        {
            SolidBrush brush;
            CPointD pp;
            int jj, wfr, wfq0, fl;

            if( frm is TikFrm ) {
                fl = 0;
                // Points are highlighted only when Sels_Pno exists and Sels_Pcnt equals
                // Sokuten.GetMaxCount.
                if( ( ( TikFrm ) frm ).Sels_Pno != null && ( ( TikFrm ) frm ).Sels_Pcnt == Sokuten.GetMaxCount() ) fl = 1;

                for( jj = 0; jj < Sokuten.GetMaxCount(); jj++ ) {
                    if( Sokuten.GetZokusei( jj ).GetPenNo() >= 0 ) {
                        pp = Sokuten.GetZokusei( jj ).GetPoint();
                        ( ( TikFrm ) frm ).Gamen.disp_xy( pp.x, pp.y, out wfr, out wfq0 );

                        // Unlike lines, a point is drawn only if it lies inside the window on both
                        // axes, edges included.
                        if( wfr >= cntx && wfr <= cntx + ( ( TikFrm ) frm ).picpanel.Width &&
                            wfq0 >= cnty && wfq0 <= cnty + ( ( TikFrm ) frm ).picpanel.Height ) {

                            if( fl == 1 && ( ( TikFrm ) frm ).Sels_Pno[ jj ] == 1 ) {
                                brush = new SolidBrush( Color.Yellow );
                            } else {
                                brush = new SolidBrush( Color.Red );
                            }

                            // Each point is a 2×2 pixel square whose corner sits one pixel up and
                            // left of the mapped position.
                            g.FillRectangle( brush, new Rectangle( wfr - cntx - 1, wfq0 - cnty - 1, 2, 2 ) );
                            brush.Dispose();
                        }
                    }
                }
            } else if( frm is EneFrm ) {
                // EneFrm shows points only when m_bWLine is set, and one red brush serves every
                // point.
                if( !( ( EneFrm ) frm ).Ene_Inf.m_bWLine ) return;

                brush = new SolidBrush( Color.Red );

                for( jj = 0; jj < Sokuten.GetMaxCount(); jj++ ) {
                    if( Sokuten.GetZokusei( jj ).GetPenNo() >= 0 ) {
                        pp = Sokuten.GetZokusei( jj ).GetPoint();
                        ( ( EneFrm ) frm ).Gamen.disp_xy( pp.x, pp.y, out wfr, out wfq0 );

                        if( wfr >= cntx && wfr <= cntx + ( ( EneFrm ) frm ).picpanel.Width &&
                            wfq0 >= cnty && wfq0 <= cnty + ( ( EneFrm ) frm ).picpanel.Height ) {
                            g.FillRectangle( brush, new Rectangle( wfr - cntx - 1, wfq0 - cnty - 1, 2, 2 ) );
                        }
                    }
                }

                brush.Dispose();
            }
        }

        /// <summary>
        /// Draws LALine segments 2 pixels wide in orange, with the same coarse visibility test as
        /// draw_line.
        /// </summary>
        public void Draw_LALine( Form frm, Graphics g, int cntx, int cnty )
        {
            Pen pens;
            CPointD sp, ap;
            int jj, wfr, wfq0, wfs, wfa;

            if( frm is TikFrm ) {
                int fl = 0;
                // TikFrm shows selected segments in yellow only when Sels_LAno exists and
                // Sels_LAcnt equals LALine.GetMaxCount.
                if( ( ( TikFrm ) frm ).Sels_LAno != null && ( ( TikFrm ) frm ).Sels_LAcnt == LALine.GetMaxCount() ) fl = 1;

                for( jj = 0; jj < LALine.GetMaxCount(); jj++ ) {
                    if( LALine.GetPenNo( jj ) >= 0 ) {
                        sp = LALine.GetPointSt( jj );
                        ap = LALine.GetPointEd( jj );

                        ( ( TikFrm ) frm ).Gamen.disp_xy( sp.x, sp.y, out wfr, out wfq0 );
                        ( ( TikFrm ) frm ).Gamen.disp_xy( ap.x, ap.y, out wfs, out wfa );

                        if( wfr >= cntx || wfs >= cntx ) {
                            if( wfq0 >= cnty || wfa >= cnty ) {
                                if( wfr <= ( cntx + ( ( TikFrm ) frm ).picpanel.Width ) || wfs <= ( cntx + ( ( TikFrm ) frm ).picpanel.Width ) ) {
                                    if( wfq0 <= ( cnty + ( ( TikFrm ) frm ).picpanel.Height ) || wfa <= ( cnty + ( ( TikFrm ) frm ).picpanel.Height ) ) {
                                        if( fl == 1 && ( ( TikFrm ) frm ).Sels_LAno[ jj ] == 1 ) {
                                            pens = new Pen( Color.Yellow, 2.0f );
                                        } else {
                                            pens = new Pen( Color.Orange, 2.0f ); // Orange
                                        }
                                        g.DrawLine( pens, wfr - cntx, wfq0 - cnty, wfs - cntx, wfa - cnty );
                                        pens.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            } else if( frm is EneFrm ) {
                // EneFrm uses one pen for all segments and has no highlight; the pen is disposed
                // after the loop.
                pens = new Pen( Color.Orange, 2.0f );
                for( jj = 0; jj < LALine.GetMaxCount(); jj++ ) {
                    if( LALine.GetPenNo( jj ) >= 0 ) {
                        sp = LALine.GetPointSt( jj );
                        ap = LALine.GetPointEd( jj );

                        ( ( EneFrm ) frm ).Gamen.disp_xy( sp.x, sp.y, out wfr, out wfq0 );
                        ( ( EneFrm ) frm ).Gamen.disp_xy( ap.x, ap.y, out wfs, out wfa );

                        if( wfr >= cntx || wfs >= cntx ) {
                            if( wfq0 >= cnty || wfa >= cnty ) {
                                if( wfr <= ( cntx + ( ( EneFrm ) frm ).picpanel.Width ) || wfs <= ( cntx + ( ( EneFrm ) frm ).picpanel.Width ) ) {
                                    if( wfq0 <= ( cnty + ( ( EneFrm ) frm ).picpanel.Height ) || wfa <= ( cnty + ( ( EneFrm ) frm ).picpanel.Height ) ) {
                                        g.DrawLine( pens, wfr - cntx, wfq0 - cnty, wfs - cntx, wfa - cnty );
                                    }
                                }
                            }
                        }
                    }
                }

                pens.Dispose();
            }
        }

    }
}
