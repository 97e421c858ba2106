/*
 * Helpers that MainFrm runs on behalf of its two child form types, TikFrm and EneFrm. Each method
 * takes a Form, picks the matching scrollbars, panels and picture box from it, and returns quietly
 * for any other type. They cover save confirmation, resizing, wheel zoom about the cursor,
 * scrolling, two-click rotation, collecting points for a deletion polyline, and picking line
 * elements. The ref counter dsw carries the current input step: a method advances it and then
 * reports it through StatusMessage. gmn_kaiten_s must run before gmn_kaiten_e, since its lse
 * result names the rotation centre.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Ene_Win
{
	public partial class MainFrm : Form
	{
		#region 画面の表示チェック
		/// <summary>
		/// Returns true when closing may go on: there are no unsaved changes, the user answered No,
		/// or the user answered Yes and the save worked. Returns false on Cancel or on a failed
		/// save. For a form of any other type the question is always asked, and Yes saves nothing.
		/// </summary>
		public bool DataSaveConfirm( Form frm )
		{
			if ( frm is TikFrm )
			{
				if ( ((TikFrm)frm).DataFlag == false )
				{
					return true;		// 保存が必要ないので終了
				}
			}
			else if ( frm is EneFrm )
			{
				if ( ((EneFrm)frm).DataFlag == false )
				{
					return true;		// 保存が必要ないので終了
				}
			}

			DialogResult btnResult = MessageBox.Show( string.Format( "{0} への変更を保存しますか？", frm.Text ),
				Application.ProductName,
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question );

			if ( btnResult == DialogResult.Yes || btnResult == DialogResult.No)
			{
				// OK
				if ( btnResult == DialogResult.Yes )
				{
					if ( frm is TikFrm )
					{
						if ( !((TikFrm)frm).TikSave() )
						{
							return false;
						}
					}
					else if ( frm is EneFrm )
					{
						if ( ! ((EneFrm)frm).EneSave() )	// 環境情報ファイル出力
						{
							return false;
						}
					}
				}
				return true;
			}
			else
			{
				// cancel
				return false;
			}
		}
		#endregion

		#region コントロールのサイズ変更
		public void ScrollBar_SizeChange( Form frm )
		{
			HScrollBar	hSB;
			VScrollBar	vSB;
			Panel		hpan, vpan;

			if ( frm is TikFrm )
			{
				hSB = ((TikFrm)frm).hScrollBar1;
				vSB = ((TikFrm)frm).vScrollBar1;
				hpan = ((TikFrm)frm).hpanel;
				vpan = ((TikFrm)frm).vpanel;
			}
			else if ( frm is EneFrm )
			{
				hSB = ((EneFrm)frm).hScrollBar1;
				vSB = ((EneFrm)frm).vScrollBar1;
				hpan = ((EneFrm)frm).hpanel;
				vpan = ((EneFrm)frm).vpanel;
			}
			else return;

			// The horizontal bar leaves room for the vertical panel's width.
			hSB.Width = hpan.Width - vpan.Width;		// 横スクロールバー
			vSB.Height = vpan.Height;					// 縦スクロールバー

			// A WinForms scrollbar only reaches Maximum - LargeChange + 1. The visible extent is
			// taken off WindArea here, and LargeChange is added back below, so the top-left offset
			// can reach the far edge. For example, with WindArea 4000, client width 1000, vSB
			// width 17 and LargeChange 100, Maximum is 3117 and Value can reach 3018.
			hSB.Maximum = GlobalObjects.WindArea - ( frm.ClientSize.Width - vSB.Width );
			vSB.Maximum = GlobalObjects.WindArea - ( frm.ClientSize.Height - hSB.Height );
			hSB.Maximum += hSB.LargeChange;
			vSB.Maximum += vSB.LargeChange;
		}
		#endregion

		#region 画面のサイズ変更
		public void PictureBox_SizeChange(Form frm)
		{
			PictureBox	pic;
			Panel		pan;

			if ( frm is TikFrm )
			{
				pic = ((TikFrm)frm).pictureBox1;
				pan = ((TikFrm)frm).picpanel;
			}
			else if ( frm is EneFrm )
			{
				pic = ((EneFrm)frm).pictureBox1;
				pan = ((EneFrm)frm).picpanel;
			}
			else return;

			// The picture box takes the panel's bounds and is repainted at the new size.
			pic.Bounds = pan.Bounds;
			pic.Refresh ();
		}
		#endregion

		#region マウスのホイール
		public void mouse_wheel(Form frm, CGamen gamen, ref short wf, MouseEventArgs e)
		{
			PictureBox	pic;
			Panel		pan;
			HScrollBar	hSB;
			VScrollBar	vSB;

			if ( frm is TikFrm )
			{
				pic = ((TikFrm)frm).pictureBox1;
				pan = ((TikFrm)frm).picpanel;
				hSB = ((TikFrm)frm).hScrollBar1;
				vSB = ((TikFrm)frm).vScrollBar1;
			}
			else if ( frm is EneFrm )
			{
				pic = ((EneFrm)frm).pictureBox1;
				pan = ((EneFrm)frm).picpanel;
				hSB = ((EneFrm)frm).hScrollBar1;
				vSB = ((EneFrm)frm).vScrollBar1;
			}
			else return;

			double		px, py;
			int			x1, y1;
			double		xs, ys, scale;
			int			dsw;
			bool		rrw;

			// The cursor position is made relative to the picture box. The scroll values are then
			// added, which places it in the whole WindArea drawing.
			x1 = e.X;								// マウスの画面表示座標(外画面考慮)
			x1 -= pic.Location.X;
			y1 = e.Y;
			y1 -= pic.Location.Y;
			px = hSB.Value + x1;						// 画面中心の座標変換用
			py = vSB.Value + y1;

			// px and py go through Cnv_G_to_K under the old scale and come back through Cnv_K_to_G
			// under the new one. Subtracting the cursor offset then gives a top-left that keeps
			// the same point under the cursor.
			gamen.Cnv_G_to_K ( ref px, ref py );

			scale = gamen.GetScale();				// 現在の縮尺を退避

			// dsw/120 is integer division, so each full notch of 120 scales by 1.2 or by 0.8. For
			// example, +240 gives 1.44 and -120 gives 0.8. A delta below 120 gives an exponent of
			// 0, so the scale does not change.
			dsw = Math.Abs(e.Delta);

			// マウスが上にシフトした場合拡大
			// マウスが下にシフトした場合縮小
			if ( e.Delta < 0 )
			{
				gamen.SetScale( scale * Math.Pow( 0.80, (double)( dsw/120 ) ) );	// 縮小
			}
			else
			{
				gamen.SetScale( scale * Math.Pow( 1.20, (double)( dsw/120 ) ) );	// 拡大
			}

			gamen.Cnv_K_to_G ( ref px, ref py );

			xs = (int)px - x1;					// 左上の座標
			ys = (int)py - y1;

			// If the new top-left falls outside 0..WindArea minus the panel size, the old scale is
			// put back and the view stays as it was.
			if ( ( xs < 0 || ys < 0 ) ||
				( xs > GlobalObjects.WindArea - pan.Width || ys > GlobalObjects.WindArea - pan.Height ) )
			{
				gamen.SetScale( scale );
				return;
			}

			rrw = false;
			// wf reports which scrollbar moves: 2 for vertical (checked first), 1 for horizontal.
			// In those cases no Refresh is called here. Only when neither offset changes does the
			// method repaint directly, so the new scale still shows.
			if ( Math.Abs( vSB.Value - ys ) > 0 )
			{
				wf = 2;
			}
			else if ( Math.Abs( hSB.Value - xs ) > 0 )
			{
				wf = 1;
			}
			else rrw = true;

			hSB.Value = (int)xs;
			vSB.Value = (int)ys;


			if( rrw == true )
			{
				pic.Refresh();					// 拡大縮小表示
			}
		}
		#endregion

		#region マウスの移動
		public void mouse_move( Form frm, ref int dsw )
		{
		}
		#endregion

		#region 画面移動
		public void gmn_idou(Form frm, ref short wf, int sx, int sy)
		{
			PictureBox	pic;
			Panel		pan;
			HScrollBar	hSB;
			VScrollBar	vSB;

			if ( frm is TikFrm )
			{
				pic = ((TikFrm)frm).pictureBox1;
				pan = ((TikFrm)frm).picpanel;
				hSB = ((TikFrm)frm).hScrollBar1;
				vSB = ((TikFrm)frm).vScrollBar1;
			}
			else if ( frm is EneFrm )
			{
				pic = ((EneFrm)frm).pictureBox1;
				pan = ((EneFrm)frm).picpanel;
				hSB = ((EneFrm)frm).hScrollBar1;
				vSB = ((EneFrm)frm).vScrollBar1;
			}
			else return;

			bool	rrw;

			// sx and sy are the new top-left offsets. Values outside the scrollable range are
			// ignored with no change and no message.
			if ( ( sx >= 0 && sy >= 0 )
				&& ( sx <= GlobalObjects.WindArea - pan.Width && sy <= GlobalObjects.WindArea - pan.Height ) )
			{
				rrw = false;
				// wf is set in the same way as in mouse_wheel, and the method repaints directly
				// only when the position is unchanged.
				if ( Math.Abs( vSB.Value - sy ) > 0)
				{
					wf = 2;
				}
				else if ( Math.Abs( hSB.Value - sx ) > 0 )
				{
					wf = 1;
				}
				else rrw = true;

				hSB.Value = sx;
				vSB.Value = sy;

				if ( rrw == true )
				{
					pic.Refresh();					// 画面移動表示
				}
			}
		}
		#endregion

		#region 線要素の回転
		public void gmn_kaiten_s ( double mx, double my, ref int dsw, ref int lse, ref CPointD op )
		{
			int		ptr_no;

			// A click that hits no point (index below 0) leaves lse, op and dsw untouched. The
			// user stays on the same step.
			ptr_no = Sokuten.SelSokuten ( mx, my );		// 測点選択
			if ( ptr_no < 0 ) return;

			// lse keeps the table index of the chosen point for gmn_kaiten_e. op gets its
			// coordinates, and dsw moves on to the end-point step.
			lse = ptr_no;								// 測点ﾃｰﾌﾞﾙ番号

			op = Sokuten.GetZokusei ( ptr_no ).GetPoint();	// 測点の座標
			dsw ++;										// 線要素の回転終点
			StatusMessage ( this, dsw );				// ｽﾃｰﾀｽ表示
		}
		#endregion

		#region 線要素の回転終点
		public void gmn_kaiten_e(Form frm, CGamen gamen, int mx, int my, ref int dsw, int lse)
		{
			double d;
			CPointD
				pp=new CPointD(),
				pop=new CPointD();

			// The centre point is converted to screen coordinates so it can be compared with the
			// clicked end point. pp is read again from the table below, so this converted copy is
			// only used for the angle.
			pp = Sokuten.GetZokusei(lse).GetPoint();			// 回転中心点
			gamen.Cnv_K_to_G(ref pp.x, ref pp.y);				// 回転中心点の座標座標変換
			pop.x = mx; pop.y = my;								// 終点は画面上なので座標変換不要
			d = gamen.GetAngle();								// 画面の角度
			// Atan2 takes the x difference first, and 90 is added. The result is added to the
			// current screen angle and rounded with ymarume.
			d += Math.Atan2(pp.x - pop.x, pp.y - pop.y) * 180.0 / Math.PI + 90;
			d = GlobalObjects.ymarume(d, 1);					// 画面移動角台丸め

			double ax, ay;
			gamen.GetZxy(out ax, out ay );							// 現在の基点座標取得
			// kaku is the same click angle without the current screen angle. The base point from
			// GetZxy goes through dcal_cvt with cos and sin of -kaku about the centre point, and
			// the result is stored with SetZxy.
			double kaku = Math.Atan2(pp.x - pop.x, pp.y - pop.y) * 180.0 / Math.PI + 90;
			kaku = GlobalObjects.ymarume(kaku, 1);					// 画面移動角台丸め
			pp = Sokuten.GetZokusei(lse).GetPoint();			// 回転中心点の座標
			double tsx, tsy;
			GlobalObjects.dcal_cvt(ax, ay, pp.x, pp.y, Math.Cos(-kaku / 180.0 * Math.PI), Math.Sin(-kaku / 180.0 * Math.PI), 1, pp.x, pp.y, out tsx, out tsy);	// 基点座標移動のため
			ax = tsx; ay = tsy;
			gamen.SetZxy(ax, ay);								// 基点座標設定

			// These loops bring d into the range (0.01, 360.01]. For example, -45 becomes 315 and
			// 370 becomes 10.
			while(true)
			{
				if(d >= 0.01) break;
				d += 360.0;
			}
			while(true)
			{
				if(d <= 360.0 + 0.01) break;
				d -= 360.0;
			}
			

			// Storing d - 360 keeps the screen angle in (-359.99, 0.01]. For example, 315 is
			// stored as -45.
			gamen.SetAngle(d - 360.0);								// 画面角度設定
			// The step counter is set to 30 once the rotation is done.
			dsw = 30;
			StatusMessage(this, dsw);							// ｽﾃｰﾀｽ表示
		}
		#endregion

		#region 解析範囲外の削除ｴﾘｱ範囲内
		public void polyarea_del ( ref double depx, ref double depy, double mx, double my )
		{
			int		fh;
			CPointD	pp;

			// The first point also goes into depx and depy. Later points are checked against the
			// last point already in the polyline.
			if ( m_pDelPLine.GetCount() <= 0 )
			{
				depx = mx;
				depy = my;
			}
			else
			{
				pp = m_pDelPLine.TailPoint();						// 最後の点
				// When ave_chk_ktn returns 1 for the segment from the last point to the new one,
				// the point is not added.
				fh = GlobalObjects.ave_chk_ktn ( pp.x, pp.y, mx, my, m_pDelPLine );
				if ( fh == 1 ) return;

				// A click within 1e-10 of the last point in both axes is treated as a duplicate
				// and dropped.
				if ( Math.Abs( mx - pp.x ) < 1e-10 && Math.Abs( my - pp.y ) < 1e-10 )
				{
					return;
				}
			}

			m_pDelPLine.AddPolyLine( new CPointD( mx, my ) );		// 最後に付加
		}
		#endregion

		#region 反射面の編集
		public void sen_hensyu_h(Form frm, double mx, double my)
		{
			PictureBox pic;

			if (frm is TikFrm)
			{
				pic = ((TikFrm)frm).pictureBox1;
			}
			else if (frm is EneFrm)
			{
				pic = ((EneFrm)frm).pictureBox1;
			}
			else
				return;

			int la = -1, lc, ld, le, lf;
			lc = ld = le = lf = la;
			int htbl;
			
			if( frm is TikFrm )
			{
				((TikFrm)frm).Sel_Lno = Line.Sel_Line_Sw(mx, my, 3);	// 線要素の選択
				if( ((TikFrm)frm).Sel_Lno < 0 ) return;
				
				htbl = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetHtbl();
			}
			else
			{
				((EneFrm)frm).Sel_LBnd(mx, my, out lc, out ld, out le, out lf);
				// On an EneFrm, only a boundary whose first index is 0 is edited. SelSw = 1 marks
				// it for drawing while the dialog is open.
				if( lc != 0 ) return;
				
				((EneFrm)frm).CalArea[lc].GetLBnd(ld, le, lf).SelSw = 1;
				htbl = ((EneFrm)frm).CalArea[lc].GetLBnd(ld, le, lf).GetHtbl();
			}
			
			pic.Refresh();
			Hansya hansyaFrm = new Hansya();
			// An htbl of 1 to 9 checks the matching radio button. Any other value checks button 0.
			if(htbl == 1)
			   hansyaFrm.rdoHansya1.Checked = true;
			else if(htbl == 2)
				hansyaFrm.rdoHansya2.Checked = true;
			else if(htbl == 3)
				hansyaFrm.rdoHansya3.Checked = true;
			else if(htbl == 4)
				hansyaFrm.rdoHansya4.Checked = true;
			else if(htbl == 5)
				hansyaFrm.rdoHansya5.Checked = true;
			else if(htbl == 6)
				hansyaFrm.rdoHansya6.Checked = true;
			else if(htbl == 7)
				hansyaFrm.rdoHansya7.Checked = true;
			else if(htbl == 8)
				hansyaFrm.rdoHansya8.Checked = true;
			else if(htbl == 9)
				hansyaFrm.rdoHansya9.Checked = true;
			else
				hansyaFrm.rdoHansya0.Checked = true;
			// The ten value boxes are read-only and skipped by Tab. They show Tik_Inf.Hansya[0..9]
			// with two decimals, so the dialog only lets the user choose an index.
			hansyaFrm.txtHansya0.ReadOnly = hansyaFrm.txtHansya1.ReadOnly = hansyaFrm.txtHansya2.ReadOnly = hansyaFrm.txtHansya3.ReadOnly = hansyaFrm.txtHansya4.ReadOnly = true;
			hansyaFrm.txtHansya5.ReadOnly = hansyaFrm.txtHansya6.ReadOnly = hansyaFrm.txtHansya7.ReadOnly = hansyaFrm.txtHansya8.ReadOnly = hansyaFrm.txtHansya9.ReadOnly = true;
			hansyaFrm.txtHansya0.TabStop = hansyaFrm.txtHansya1.TabStop = hansyaFrm.txtHansya2.TabStop = hansyaFrm.txtHansya3.TabStop = hansyaFrm.txtHansya4.TabStop = false;
			hansyaFrm.txtHansya5.TabStop = hansyaFrm.txtHansya6.TabStop = hansyaFrm.txtHansya7.TabStop = hansyaFrm.txtHansya8.TabStop = hansyaFrm.txtHansya9.TabStop = false;
			hansyaFrm.txtHansya0.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[0]);
			hansyaFrm.txtHansya1.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[1]);
			hansyaFrm.txtHansya2.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[2]);
			hansyaFrm.txtHansya3.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[3]);
			hansyaFrm.txtHansya4.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[4]);
			hansyaFrm.txtHansya5.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[5]);
			hansyaFrm.txtHansya6.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[6]);
			hansyaFrm.txtHansya7.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[7]);
			hansyaFrm.txtHansya8.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[8]);
			hansyaFrm.txtHansya9.Text = String.Format("{0:0.00}", Tik_Inf.Hansya[9]);
			// Only OK writes the chosen index back and sets DataFlag. Cancel keeps the old value,
			// but the selection is still cleared below.
			if (hansyaFrm.ShowDialog() == DialogResult.OK)
			{
				if(hansyaFrm.rdoHansya1.Checked)
					htbl = 1;
				else if(hansyaFrm.rdoHansya2.Checked)
					htbl = 2;
				else if(hansyaFrm.rdoHansya3.Checked)
					htbl = 3;
				else if(hansyaFrm.rdoHansya4.Checked)
					htbl = 4;
				else if(hansyaFrm.rdoHansya5.Checked)
					htbl = 5;
				else if(hansyaFrm.rdoHansya6.Checked)
					htbl = 6;
				else if(hansyaFrm.rdoHansya7.Checked)
					htbl = 7;
				else if(hansyaFrm.rdoHansya8.Checked)
					htbl = 8;
				else if(hansyaFrm.rdoHansya9.Checked)
					htbl = 9;
				else
					htbl = 0;
				
				if( frm is TikFrm )
				{
					Line.GetZokusei(((TikFrm)frm).Sel_Lno).SetHtbl(htbl);
					((TikFrm)frm).DataFlag = true;
				}
				else
				{
					((EneFrm)frm).CalArea[lc].GetLBnd(ld, le, lf).SetHtbl(htbl);
					((EneFrm)frm).DataFlag = true;
				}
			}
			
			if( frm is TikFrm )
				((TikFrm)frm).Sel_Lno = -1;
			else
				((EneFrm)frm).CalArea[lc].GetLBnd(ld, le, lf).SelSw = 0;
			pic.Refresh();
			hansyaFrm.Dispose();
		}
		#endregion

		#region 線要素地形図選択
		public void sen_sentaku_s(Form frm, double mx, double my, ref int dsw)
		{
			PictureBox pic;

			if (frm is TikFrm)
			{
				pic = ((TikFrm)frm).pictureBox1;
			}
			else if (frm is EneFrm)
			{
				pic = ((EneFrm)frm).pictureBox1;
			}
			else
				return;

			CPointD b, c;

			if (frm is TikFrm)
			{
				// In step 134 the line is picked with Sel_Line_Sw mode 5. Every other step uses
				// mode 3.
				if (dsw == 134)
				{
					((TikFrm)frm).Sel_Lno = Line.Sel_Line_Sw(mx, my, 5);	// 線要素の選択
				}
				else
					((TikFrm)frm).Sel_Lno = Line.Sel_Line_Sw(mx, my, 3);	// 線要素の選択

				if (((TikFrm)frm).Sel_Lno < 0) return;

				b = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPointSt();		// 始点
				c = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPointEd();		// 終点
				// The end nearer to the click becomes Sel_Pno and Line_se[0], and the other end
				// becomes Line_se[1]. A tie goes to the end point.
				if (Math.Sqrt(Math.Pow(mx - b.x, 2) + Math.Pow(my - b.y, 2)) < Math.Sqrt(Math.Pow(mx - c.x, 2) + Math.Pow(my - c.y, 2)))
				{
					((TikFrm)frm).Sel_Pno = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPnoSt();	// 線要素の測点番号(始点)
					((TikFrm)frm).Line_se[0] = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPnoSt();	// 線要素の始点
					((TikFrm)frm).Line_se[1] = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPnoEd();	// 線要素の終点
				}
				else
				{
					((TikFrm)frm).Sel_Pno = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPnoEd();	// 線要素の測点番号(終点)
					((TikFrm)frm).Line_se[1] = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPnoSt();	// 線要素の始点
					((TikFrm)frm).Line_se[0] = Line.GetZokusei(((TikFrm)frm).Sel_Lno).GetPnoEd();	// 線要素の終点
				}
			}
			else
			{
				int lm1 = -1;
				int lm2, lm3, lm4;
				lm2 = lm3 = lm4 = lm1;

				double a1gle = ((EneFrm)frm).Gamen.GetAngle();
				
				((EneFrm)frm).Sel_LBnd(mx, my, out lm2, out lm3, out lm4, out lm1);
				// In step 336 only boundaries in area 0 are accepted. Otherwise any area index of
				// 0 or more is accepted.
				if (dsw == 336)
				{
					if (lm2 != 0) return;
				}
				else
				{
					if (lm2 < 0) return;
				}
				
				((EneFrm)frm).CalA_No = lm2;
				((EneFrm)frm).Sel_IJK[0] = lm3;
				((EneFrm)frm).Sel_IJK[1] = lm4;
				((EneFrm)frm).Sel_IJK[2] = lm1;
				CPointD cp = ((EneFrm)frm).CalArea[lm2].GetPoint();
				double mp = ((EneFrm)frm).CalArea[lm2].GetMeshPitch();
				// The boundary's two ends come from the cell indices and the mesh pitch mp. With
				// lm1 == 0 the edge runs along x; otherwise it runs along y. For example, with mp
				// = 10, lm3 = 2 and lm4 = 3, b is (25,15) and c is (35,15) or (25,25).
				if (lm1 == 0)
				{
					b.x = (lm4 - 0.5) * mp;
					b.y = (lm3 - 0.5) * mp;
					c.x = (lm4 + 0.5) * mp;
					c.y = (lm3 - 0.5) * mp;
				}
				else
				{
					b.x = (lm4 - 0.5) * mp;
					b.y = (lm3 - 0.5) * mp;
					c.x = (lm4 - 0.5) * mp;
					c.y = (lm3 + 0.5) * mp;
				}

				// 画面の角度考慮のため
				double tsx, tsy;
				// Each end is passed to dcal_cvt with cos and sin of the negated screen angle and
				// the area's point cp. The ends can then be compared with the click position.
				GlobalObjects.dcal_cvt(b.x, b.y, 0, 0, Math.Cos(-a1gle * Math.PI / 180.0), Math.Sin(-a1gle * Math.PI / 180.0), 1, cp.x, cp.y, out tsx, out tsy);
				b.x = tsx; b.y = tsy;
				GlobalObjects.dcal_cvt(c.x, c.y, 0, 0, Math.Cos(-a1gle * Math.PI / 180.0), Math.Sin(-a1gle * Math.PI / 180.0), 1, cp.x, cp.y, out tsx, out tsy);
				c.x = tsx; c.y = tsy;
				
				
				// SelSw is set to 2 when the click is nearer b, and to 3 otherwise. A tie gives 3.
				if (Math.Sqrt(Math.Pow(mx - b.x, 2) + Math.Pow(my - b.y, 2)) < Math.Sqrt(Math.Pow(mx - c.x, 2) + Math.Pow(my - c.y, 2)))
				{
					((EneFrm)frm).CalArea[lm2].GetLBnd(lm3, lm4, lm1).SelSw = 2;
				}
				else
				{
					((EneFrm)frm).CalArea[lm2].GetLBnd(lm3, lm4, lm1).SelSw = 3;
				}

				((EneFrm)frm).ChkLMInfo();
			}

			// The step counter moves on to the selection end-point step, the status line shows it,
			// and the picture is repainted.
			dsw = dsw + 1;								// 線要素の選択終点
			StatusMessage(this, dsw);					// ｽﾃｰﾀｽ表示
			pic.Refresh();
		}
		#endregion
	}
}
