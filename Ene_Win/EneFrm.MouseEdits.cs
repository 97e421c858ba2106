/*
 * Mouse-driven edits for the map form turn a clicked point into a boundary segment, contour
 * segment, mesh or text annotation, then change that item. Boundary segments are found two ways:
 * SearchLBnd1 asks SearchLBnd2 for the mesh node under the point, while Sel_LBnd scans every
 * switched-on segment for the nearest one. Both report an area index plus (i, j, k), where k 0 is
 * the horizontal and k 1 the vertical edge set. The form-wide CalArea, DigitalMap, TriLine, Moji,
 * Sel_Mno and Sel_IJK fields carry state between calls. Multi-step edits raise Disp_Sw[0] in one
 * handler and lower it in the one that finishes, and most changes set DataFlag and refresh
 * pictureBox1.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace Ene_Win
{
	//==================================================
	// メインフォーム

	//##################################################


	public partial class EneFrm
	{

		//=====================
		// 世界座標から数値地図の境界線分番号を求める(領域判定から)

		public void SearchLBnd1(double mx,double my,out int areano,out int ii,out int jj,out int kk)
		{
			// All three indices start at -1 so early returns mean "no segment". areano can still
			// be valid while ii is -1 (corner nodes), so callers such as LB_set must test ii, not
			// areano.
			ii=-1;jj=-1;kk=-1;

			int nx,ny;
			int i,j,k;
			double x,y;

			CPointD xy=new CPointD(mx,my);

			// On a hit, SearchLBnd2 rewrites xy into the area's half-pitch-shifted local frame, so
			// every distance below is measured there. nx receives the row index (checked against
			// the Y count) and ny the column index.
			SearchLBnd2(ref xy,out areano,out nx,out ny);
			if(areano<0)return;
			    
			// The four corner nodes (first or last row combined with first or last column) give no
			// segment, leaving ii at -1.
			if(nx==0)
			{
				if(ny==0 || ny==CalArea[areano].GetMeshCountX())
				{
					return;
				}
			}
			if(nx==CalArea[areano].GetMeshCountY())
			{
				if(ny==0 || ny==CalArea[areano].GetMeshCountX())
				{
					return;
				}
			}

   			double pt=CalArea[areano].GetMeshPitch();

			double dsu;
			// Squared distances are compared, and this start value only has to exceed any real one
			// so the first segment dcal_asi accepts wins.
			double ds=9.99999999999999e+11;
			// On an outer edge the segment is fixed without any distance test: the first or last
			// row takes a vertical segment (k 1), the first or last column a horizontal one (k 0).
			// On the last row or column the index steps back by one, to the segment that ends on
			// that node.
			if(nx==0)
			{
				ii=nx;jj=ny;kk=1;
				return;
			}
			else if(nx==CalArea[areano].GetMeshCountY())
			{
				ii=nx-1;jj=ny;kk=1;
				return;
			}
			else if(ny==0)
			{
				ii=nx;jj=ny;kk=0;
				return;
			}
			else if(ny==CalArea[areano].GetMeshCountX())
			{
				ii=nx;jj=ny-1;kk=0;
				return;
			}
			else
			{
				// For an interior node, the four segments meeting at (row nx, column ny) are tried
				// in turn: left, right, below and above. For example, pt=10, nx=3, ny=4 gives x
				// 30..40 and 40..50 at y=30, then y 20..30 and 30..40 at x=40. Only segments where
				// dcal_asi returns 0 take part, and the strict > keeps the earlier one on a tie.
				// If none qualifies, ii stays -1.
				if(GlobalObjects.dcal_asi((ny-1)*pt,nx*pt,ny*pt,nx*pt,xy.x,xy.y,out x,out y,0)==0)
				{
					dsu=Math.Pow(x-xy.x,2)+Math.Pow(y-xy.y,2);
					if(ds>dsu)
					{
						ds=dsu;
						ii=nx;jj=ny-1;kk=0;
					}
				}
				if(GlobalObjects.dcal_asi(ny*pt,nx*pt,(ny+1)*pt,nx*pt,xy.x,xy.y,out x,out y,0)==0)
				{
					dsu=Math.Pow(x-xy.x,2)+Math.Pow(y-xy.y,2);
					if(ds>dsu)
					{
						ds=dsu;
						ii=nx;jj=ny;kk=0;
					}
				}
				if(GlobalObjects.dcal_asi(ny*pt,(nx-1)*pt,ny*pt,nx*pt,xy.x,xy.y,out x,out y,0)==0)
				{
					dsu=Math.Pow(x-xy.x,2)+Math.Pow(y-xy.y,2);
					if(ds>dsu)
					{
						ds=dsu;
						ii=nx-1;jj=ny;kk=1;
					}
				}
				if(GlobalObjects.dcal_asi(ny*pt,nx*pt,ny*pt,(nx+1)*pt,xy.x,xy.y,out x,out y,0)==0)
				{
					dsu=Math.Pow(x-xy.x,2)+Math.Pow(y-xy.y,2);
					if(ds>dsu)
					{
						ds=dsu;
						ii=nx;jj=ny;kk=1;
					}
				}
			}

		}
		// 世界座標から計算領域番号とﾒｯｼｭ番号を求める(領域判定から)
		private void SearchLBnd2(ref CPointD xy,out int areano,out int idy,out int idx)
		{

			// Areas are tried in index order, and the first whose SelLBnd node indices fall inside
			// 0..count inclusive wins. Only then is xy replaced by the local point. With no match,
			// areano stays -1 and idy/idx keep the last SelLBnd results.
			areano=-1;idy=-1;idx=-1;


			CPointD pt,pt1=new CPointD();
			int i;


			double ang=Gamen.GetAngle();

			for(i = 0;i < CalACnt;i++)
			{
				pt=CalArea[i].GetPoint();

				// Converts the world point into area i's frame from the area origin and the screen
				// angle, which is turned from degrees to radians.
				GlobalObjects.dcal_cvt(xy.x,xy.y,pt.x,pt.y,Math.Cos(ang*(Math.PI/180)),Math.Sin(ang*(Math.PI/180)),1,0,0,out pt1.x,out pt1.y);

				// Sel_LBnd places segment ends at (n-0.5)*pitch in the area frame. Adding half a
				// pitch moves them onto whole multiples of pitch, which is the grid SearchLBnd1
				// tests against.
				pt1.x+=CalArea[i].GetMeshPitch()*0.5;
				pt1.y+=CalArea[i].GetMeshPitch()*0.5;

				CalArea[i].SelLBnd(pt1.x,pt1.y,out idy,out idx);
				// The upper bounds are inclusive because each direction has count+1 node lines.
				if(idy>=0 && idy<=CalArea[i].GetMeshCountY() && idx>=0 && idx<=CalArea[i].GetMeshCountX())
				{
					areano=i;
					xy=pt1;
					break;
				}
			}

		}
		//=====================
		// 世界座標から数値地図の境界線分番号を求める(絵画線から)





		public void Sel_LBnd(double mx,double my,out int areano,out int ii,out int jj,out int kk)
		{
			// Unlike SearchLBnd1, this works in world coordinates and checks every segment whose
			// GetLBsw() is true, in every area and both orientations, keeping the smallest squared
			// distance. Because the test is >=, a tie goes to the later segment in loop order. If
			// no segment is switched on, all outputs stay -1.
			int g,h,i,j,n,m;
			CPointD pt,p1,p2;
			double dx,dy,dsu;

			double ang=Gamen.GetAngle();

			areano=-1;ii=-1;jj=-1;kk=-1;

			double ds=9.99999999999999e+11;

			for(j = 0; j < CalACnt;j++)
			{

				pt = CalArea[j].GetPoint();

				double loff = CalArea[j].GetMeshPitch();	//最初の半分はﾒｯｼｭ間隔

				int x_cnt = CalArea[j].GetMeshCountX();
				int y_cnt = CalArea[j].GetMeshCountY();




				for(m = 0;m < 2 ;m++)
				{
					for(i = 0; i <= y_cnt;i++)
					{
						for(h=0;h<=x_cnt;h++)
						{
							if(CalArea[j].GetLBnd(i,h,m).GetLBsw() == true)
							{
								// m 0 builds a horizontal segment one pitch long centred on column
								// h, and m 1 a vertical one centred on row i. For example,
								// loff=10, i=2, h=3, m=0 gives (25,15)-(35,15).
								if( m == 0)
								{
									p1.x = (h-0.5)*loff;
									p1.y = (i-0.5)*loff;
									p2.x = (h+0.5)*loff;
									p2.y = (i-0.5)*loff;
								}
								else
								{
									p1.x = (h-0.5)*loff;
									p1.y = (i-0.5)*loff;
									p2.x = (h-0.5)*loff;
									p2.y = (i+0.5)*loff;
								}
								//---座標曲げ


								GlobalObjects.dcal_cvt(p1.x,p1.y,0,0,
										Math.Cos(-ang*(Math.PI/180)),Math.Sin(-ang*(Math.PI/180)),1.0,
										pt.x,pt.y,out p1.x,out p1.y);
								// Both ends use the angle negated and the area origin as the final
								// offset, mirroring the call in SearchLBnd2, so the distance test
								// below runs against the world click (mx,my).
								GlobalObjects.dcal_cvt(p2.x,p2.y,0,0,
										Math.Cos(-ang*(Math.PI/180)),Math.Sin(-ang*(Math.PI/180)),1.0,
										pt.x,pt.y,out p2.x,out p2.y);

								// When dcal_asi returns nonzero the nearer endpoint is used
								// instead, so segments still get ranked when the click lies beyond
								// their ends.
								if(GlobalObjects.dcal_asi(p1.x,p1.y,p2.x,p2.y,mx,my,out dx,out dy,0)==0)
								{
									dsu=Math.Pow(dx-mx,2)+Math.Pow(dy-my,2);
								}
								else
								{
									dsu=Math.Min(Math.Pow((p1.x-mx),2)+Math.Pow((p1.y-my),2),Math.Pow((p2.x-mx),2)+Math.Pow((p2.y-my),2));
								}

								if(ds >= dsu)
								{
									ds = dsu;
									areano=j;
									ii=i;jj=h;kk=m;
								}
							}
						}
					}
				}
			}

		}

		//=====================
		// 絵画線に最も近い等高線を求める
		public int TriLine_Search(int areano,double mx,double my)
		{
			//1計算領域、もっとも近い0線分なら番号を返す
			CPointF ss,ss2,sf;
			// Returns the index of area areano's nearest TriLine entry, or -1. off is two mesh
			// pitches, and ds2 starts at off, so a segment must lie within that distance of the
			// click to be chosen.
			int ii,j,k;
			double dx,dy,ds;
			double sa,sb;

			double off=CalArea[areano].GetMeshPitch()*2;
			double ds2=off;
			double th=-1.0;
			int trno=-1;

			int cnt=TriLine[areano].GetmyCount();

			for(ii = 0;ii < cnt;ii++)
			{
				j=TriLine[areano].GetTriLine(ii).PointSt;
				k=TriLine[areano].GetTriLine(ii).PointEd;

				ss=DigitalMap[areano].GetValue(j).GetPoint();
				ss2=DigitalMap[areano].GetValue(k).GetPoint();

				sf=new CPointF((float)((ss.x+ss2.x)/2),(float)((ss.y+ss2.y)/2));

				// Cheap pre-filter on the segment midpoint. For example, with a pitch of 5 (off
				// 10) and a click at (100,100), a midpoint at (112,100) is skipped.
				if( sf.x < mx-off || sf.x > mx+off || sf.y < my-off || sf.y > my+off)
				{
					continue;
				}

				if(GlobalObjects.dcal_asi(ss.x,ss.y,ss2.x,ss2.y,mx,my,out sa,out sb,1)==0)
				{
					ds=Math.Sqrt(Math.Pow((sa-mx),2)+Math.Pow((sb-my),2));
				}
				else
				{
					ds=Math.Min(Math.Sqrt(Math.Pow((ss.x-mx),2)+Math.Pow((ss.y-my),2)),Math.Sqrt(Math.Pow((ss2.x-mx),2)+Math.Pow((ss2.y-my),2)));
				}
				// Candidates farther than the current best by more than 1e-10 are rejected.
				if(ds > ds2+0.0000000001 ) continue;

				// A tie within 1e-10 is settled by sa, the x output of dcal_asi. th holds the
				// smallest sa among ties so far, and a tied candidate with a larger sa is skipped.
				if(Math.Abs(ds2-ds)<0.0000000001)
				{
					if(th<0.0)
					{
						th = sa;
					}
					else
					{
						if(th<sa)
						{
							continue;
						}
						else
						{
							th = sa;
						}
					}
				}
				
				ds2=ds;
				trno=ii;
			}
			return trno;
		}

		/// <summary>
		/// Finds the nearest LALine segment with SelLA and returns its direction in degrees, or 0
		/// when SelLA finds none. For opt 0 or 2 the ends are ordered by x and the angle is
		/// atan2(dy,dx). Otherwise they are ordered by y and atan2(-dx,dy) is used, so a segment
		/// pointing straight up gives 0. The ordering keeps the raw angle within -90..+90.
		/// </summary>
		public float CalLandAng(double mx,double my)
		{
			//地表面法線方向に法線を取る
			//第１象限に入るように返す


			CPointD pt1,pt2;
			int g;//最近傍線分
			double dd = 0.0;

			g = ((MainFrm)MdiParent).LALine.SelLA(mx,my);

			if( g < 0 ) return (float)0.0;	//ないなら計算なし

			pt1 = ((MainFrm)MdiParent).LALine.GetPointSt(g);
			pt2 = ((MainFrm)MdiParent).LALine.GetPointEd(g);	//これは１象限にない場合あり

			int opt;

			CalMAngle(out opt);

			if(opt == 0 || opt == 2)
			{
				if(pt1.x > pt2.x)
				{
					CPointD pt=pt1;
					pt1=pt2;
					pt2=pt;
				}
				dd = Math.Atan2(pt2.y - pt1.y,pt2.x-pt1.x)*180.0/Math.PI;

			}
			else
			{
				if(pt1.y > pt2.y)
				{
					CPointD pt=pt1;
					pt1=pt2;
					pt2=pt;
				}
				dd = Math.Atan2(pt1.x-pt2.x,pt2.y - pt1.y)*180.0/Math.PI;	//Ｙで求めたほうが実態には近い

			}
			// Subtracting the screen angle can push the result outside -90..+90, so the loops
			// below fold it back in half turns.
			dd -= Gamen.GetAngle(); //回転している場合には回転角分も回す。達観的法線ではなく北から数えた時計回りの角度になる。

			// The result ends within -90..+90. For example, -120 becomes 60, and 135 becomes -45.
			while(dd < -90.0)
			{
				dd += 180.0;
			}

			while(dd > +90.0)
			{
				dd -= 180.0;
			}


			return (float)dd;

		}



		/// <summary>
		/// Every switched-on segment in every area first gets land angle 0. Only segments whose
		/// Hansya entry, chosen by GetHtbl(), is not below 0.001 then get CalLandAng evaluated at
		/// the segment midpoint.
		/// </summary>
		public void LBLandAng()
		{

			CPointD ptw,ptw1;
			int i,j,k,g,h,opt;
			double off;


			double ang = Gamen.GetAngle();															//全体マップに対する回転角

			for(g = 0; g< CalACnt;g++)
			{
				ptw=CalArea[g].GetPoint();
				off=CalArea[g].GetMeshPitch();

				int x_cnt = CalArea[g].GetMeshCountX();
				int y_cnt = CalArea[g].GetMeshCountY();


				for(h = 0;h<2;h++)
				{
					for( i = 0; i <= y_cnt;i++)
					{
						for(j = 0; j <= x_cnt;j++)
						{
							if(CalArea[g].GetLBnd(i,j,h).GetLBsw()==true)
							{


								CalArea[g].GetLBnd(i,j,h).SetLandAng(0);	//ﾃﾞﾌｫﾙﾄ計算なしとする

								if( !(((MainFrm )MdiParent).Tik_Inf.Hansya[CalArea[g].GetLBnd(i,j,h).GetHtbl()] < 0.001))
								{
									//１つの計算格子を取り囲む４角形を考える。最初と最後は三角形になるので判定がかぶるが問題ない。陸域格子なので気付かないし
									if(h == 0)
									{
										// (j, i-0.5) and (j-0.5, i) are the midpoints of the
										// horizontal and vertical segments drawn by Sel_LBnd for
										// the same indices. They are turned into world coordinates
										// before CalLandAng runs.
										ptw1.x = j*off;
										ptw1.y = (i-0.5)*off;
									}
									else
									{
										ptw1.x = (j-0.5)*off;
										ptw1.y = i*off;
									}

									GlobalObjects.dcal_cvt(ptw1.x,ptw1.y,0,0,Math.Cos(-ang*(Math.PI/180)),Math.Sin(-ang*(Math.PI/180)),1,ptw.x,ptw.y,out ptw1.x,out ptw1.y);


									CalArea[g].GetLBnd(i,j,h).SetLandAng(CalLandAng(ptw1.x ,ptw1.y));	//世界座標

								}
							}
						}
					}
				}
			}
		}


		// 再描画時の計算領域の領域計算
		//計算領域を包含するかを返してます
		private int CalAreaMinMax(int cntx,int cnty,int index)
		{
			// Returns -1 for an index outside 0..CalACnt-1.
			if(index<0 || index >=CalACnt)
			{
				return -1;
			}

			CPointD pt1,pt2;
			System.Drawing.Point p1,p2;
			CPointD[] ss = new CPointD[2];

			double ang = Gamen.GetAngle();
			CPointD ptw = CalArea[index].GetPoint();
			double off = CalArea[index].GetMeshPitch();

			int x_cnt = CalArea[index].GetMeshCountX();
			int y_cnt = CalArea[index].GetMeshCountY();



			// Two opposite corners of the mesh, widened by half a pitch. For example, off=10 and
			// x_cnt=5 span x from -5 to 45. Only these two corners are transformed, so the box is
			// their axis-aligned extent.
			ss[0].x = 0.0-off*0.5;
			ss[0].y = 0.0-off*0.5;
			ss[1].x = off*(x_cnt-1)+off*0.5;
			ss[1].y = off*(y_cnt-1)+off*0.5;

			GlobalObjects.dcal_cvt(ss[0].x,ss[0].y,0,0,Math.Cos(-ang*(Math.PI/180)),Math.Sin(-ang*(Math.PI/180)),1,ptw.x,ptw.y,out pt1.x,out pt1.y);
			GlobalObjects.dcal_cvt(ss[1].x,ss[1].y,0,0,Math.Cos(-ang*(Math.PI/180)),Math.Sin(-ang*(Math.PI/180)),1,ptw.x,ptw.y,out pt2.x,out pt2.y);
			ss = null;

			// Same conversion moji_mkensaku applies before comparing against mouse pixels.
			Gamen.Cnv_K_to_G(ref pt1.x,ref pt1.y);
			Gamen.Cnv_K_to_G(ref pt2.x,ref pt2.y);

			// Returns -1 unless the whole box lies inside the panel window that starts at
			// (cntx,cnty).
			if(Math.Min(pt1.x,pt2.x) < cntx || Math.Max(pt1.x,pt2.x) > cntx+picpanel.Width)
			{
				return -1;
			}

			if(Math.Min(pt1.y,pt2.y) < cnty || Math.Max(pt1.y,pt2.y) > cnty+picpanel.Height)
			{
				return -1;
			}

			// Stores the box relative to the window origin. MinCalX, MaxCalX and MinCalY are set
			// only when 0 is returned.
			p1=new System.Drawing.Point((int)pt1.x-cntx,(int)pt1.y-cnty);
			p2=new System.Drawing.Point((int)pt2.x-cntx,(int)pt2.y-cnty);

			MinCalX = Math.Min(p1.X,p2.X);
			MaxCalX = Math.Max(p1.X,p2.X);
			MinCalY = Math.Min(p1.Y,p2.Y);
			return 0;
		}


		//=====================
		// 文字設定処理
		private void moji_settei(System.Drawing.Point pnt,double mx,double my)
		{
			// The magenta corner drawn through CreateGraphics is temporary, and the Refresh at the
			// end repaints over it whether or not a text was added.
			System.Drawing.Graphics g = pictureBox1.CreateGraphics();
			g.DrawLine(System.Drawing.Pens.Magenta,pnt.X,pnt.Y,pnt.X+10,pnt.Y);
			g.DrawLine(System.Drawing.Pens.Magenta,pnt.X,pnt.Y,pnt.X,pnt.Y-10);
			g.Dispose();

			MojiDlg dlg = new MojiDlg();
			dlg.Owner = this;
			dlg.txtMoji.Text = "";
			dlg.txtSize.Text = string.Format("{0}",((MainFrm)(MdiParent)).Tik_Inf.MojSize);
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			dlg.Location = PointToScreen(new System.Drawing.Point(pnt.X+10,pnt.Y+10));
			double si;
			// Nothing is added on Cancel or when the size text does not parse as a double. On
			// success the size also becomes the default for the next dialog.
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && double.TryParse(dlg.txtSize.Text,out si))
			{
				string str=dlg.txtMoji.Text.TrimEnd(null);
				Moji[Ene_Inf.CurZmnNo].AddMoji(new CPointD(mx,my),str,si);
				((MainFrm)(MdiParent)).Tik_Inf.MojSize = si;
				DataFlag = true;
			}
			pictureBox1.Refresh();
			dlg.Dispose();
		}

		//文字編集前検索
		private int moji_mkensaku(System.Drawing.Point pnt)
		{
			// Checks the current drawing's annotations in list order and returns the first whose
			// measured text box contains pnt, or -1.
			System.Drawing.Graphics g = pictureBox1.CreateGraphics();

			int cx,cy;

			cx = hScrollBar1.Value;
			cy = vScrollBar1.Value;

			System.Drawing.Font ff;
			System.Drawing.SizeF str_size;
			float fsize;


			int max_w = int.MaxValue;
			int i;
			int num=-1;


			for(i = 0;i < Moji[Ene_Inf.CurZmnNo].GetCount();i++)
			{
				CPointD ss = Moji[Ene_Inf.CurZmnNo].GetPoint(i);
				Gamen.Cnv_K_to_G(ref ss.x,ref ss.y);
				string str = Moji[Ene_Inf.CurZmnNo].GetString(i);

				// Pixel size is the stored size divided by 1000, times the drawing scale, times
				// the screen scale. For example, 3.5, 1000 and 2 give 7 pixels. Annotations under
				// one pixel are skipped here, leaving callers to fall back on SelMoji.
				fsize = (float)(Moji[Ene_Inf.CurZmnNo].GetSize(i) /1000.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale*Gamen.GetScale());

				if(fsize < 1) continue;

				ff = new System.Drawing.Font("ＭＳ ゴシック",fsize,System.Drawing.GraphicsUnit.Pixel);
				str_size = g.MeasureString(str,ff,max_w,System.Drawing.StringFormat.GenericTypographic);
				ff.Dispose();

				//文字列の左上が注釈の位置
				if(pnt.X >= ss.x-cx && pnt.Y >= (ss.y-cy - str_size.Height) && pnt.X <= (ss.x-cx+str_size.Width) && pnt.Y <= (ss.y-cy))
				{
					num=i;
					break;
				}
			}


			g.Dispose();

			return num;
		}
		//編集前・選択／ストローク
		private void moji_hensyu1(System.Drawing.Point pnt,double mx,double my)
		{
			int i;
			// Pixel hit-testing comes first, and the world-point search SelMoji only runs when it
			// finds nothing.
			i=moji_mkensaku(pnt);
			if(i<0)
			{
				i = Moji[Ene_Inf.CurZmnNo].SelMoji(mx,my);
				if(i<0)return;
			}
			// moji_hensyu2 and moji_hensyu3 act on Sel_Mno, and moji_hensyu3 lowers Disp_Sw[0]
			// again and clears Sel_Mno.
			Sel_Mno=i;
			Disp_Sw[0]++;
			((MainFrm)(MdiParent)).StatusMessage(this,Disp_Sw[0]);
			pictureBox1.Refresh();
		}
		//編集・移動
		private void moji_hensyu2(double mx,double my)
		{
			// Relies on Sel_Mno from moji_hensyu1 and moves that annotation's anchor to the world
			// point.
			Moji[Ene_Inf.CurZmnNo].SetPoint(Sel_Mno,new CPointD(mx,my));
			DataFlag = true;
			pictureBox1.Refresh();
		}
		//編集後・属性
		private void moji_hensyu3(System.Drawing.Point pnt)
		{
			MojiDlg dlg = new MojiDlg();
			dlg.Owner = this;
			dlg.txtMoji.Text = Moji[Ene_Inf.CurZmnNo].GetString(Sel_Mno);
			dlg.txtSize.Text = string.Format("{0}",Moji[Ene_Inf.CurZmnNo].GetSize(Sel_Mno));
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			dlg.Location = PointToScreen(new System.Drawing.Point(pnt.X+10,pnt.Y+10));
			double si;
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && double.TryParse(dlg.txtSize.Text,out si))
			{
				string str=dlg.txtMoji.Text.TrimEnd(null);
				Moji[Ene_Inf.CurZmnNo].SetString(Sel_Mno,str);
				Moji[Ene_Inf.CurZmnNo].SetSize(Sel_Mno,si);
				((MainFrm)(MdiParent)).Tik_Inf.MojSize = si;
				DataFlag = true;
			}
			// Runs whatever the dialog result was, which ends the edit begun in moji_hensyu1.
			Disp_Sw[0]--;
			Sel_Mno = -1;
			((MainFrm)(MdiParent)).StatusMessage(this,Disp_Sw[0]);
			pictureBox1.Refresh();
			dlg.Dispose();
		}


		//注釈消去
		private void moji_syoukyo(System.Drawing.Point pnt,double mx,double my)
		{
			int i;
			i=moji_mkensaku(pnt);
			if(i<0)
			{
				i = Moji[Ene_Inf.CurZmnNo].SelMoji(mx,my);
				if(i<0)return;
			}
			// The index comes from the same two-step lookup as moji_hensyu1.
			Moji[Ene_Inf.CurZmnNo].DelMoji(i);
			DataFlag = true;
			pictureBox1.Refresh();
		}

		//===============================
		// 内塘設定処理

		private void ntouka_set(double mx,double my)
		{

			int i,j,k,ksw_mx;
			int ksw_xs,ksw_xe,ksw_my,ksw_ys,ksw_ye,ksw_x,ksw_y;
			int ksw_js,ksw_je;
			int m,n,lbndsw,bdnsw,msw,pnsw;

			short penno;	// 計算／非計算の色

			// Every step works only on the last calculation area, index CalACnt-1.
			double ang = Gamen.GetAngle();
			CPointD ptw = CalArea[CalACnt-1].GetPoint();
			ksw_mx = DigitalMap[CalACnt-1].GetmxCount()-1;
			ksw_my = DigitalMap[CalACnt-1].GetmyCount()-1;
			double ms = DigitalMap[CalACnt-1].GetmsPitch();
			
			GlobalObjects.dcal_cvt(mx,my,ptw.x,ptw.y,Math.Cos(ang*(Math.PI/180)),Math.Sin(ang*(Math.PI/180)),1,0,0,out mx,out my);

			//線分の方向と最初に働いた点を求める
			CalMAngle(out msw);
			// CalMAngle picks the map edge. msw 0 uses the last row and 2 the first row, each with
			// a column taken from mx. msw 1 uses the first column and any other value the last
			// column, each with a row taken from my. The derived index is clamped to the mesh.
			if(msw == 0 || msw == 2)
			{
				if(msw==0)
				{
					ksw_y=ksw_my;
				}
				else
				{
					ksw_y=0;
				}
				ksw_x=(int)(GlobalObjects.ymarume(mx/ms,0));
				if(ksw_x < 0 ) ksw_x = 0;
				if(ksw_x > ksw_mx) ksw_x = ksw_mx;
			}
			else
			{
				if(msw==1)
				{
					ksw_x=0;
				}
				else
				{
					ksw_x=ksw_mx;
				}
				ksw_y=(int)(GlobalObjects.ymarume(my/ms,0));
				if(ksw_y < 0 ) ksw_y = 0;
				if(ksw_y > ksw_my) ksw_y = ksw_my;
			}


			pnsw = DigitalMap[CalACnt-1].GetLSw2(ksw_y,ksw_x);
			// Only a calculation cell (>= 0) or a -4 cell starts an edit.
			if(pnsw<0 && pnsw!=-4)	//-4：陸  -3計算不要 -2：  陸以外 -1：海
			{
				return;
			}
			if(pnsw>=0)
			{
				penno=-1;
			}
			else
			{
				penno=0;
			}

			//連続してものを塗る
			if(msw == 0 || msw == 2)
			{
				// From the start cell the run extends both ways along the edge. Cells >= 0
				// continue while values stay >= 0 and get pen -1, while -4 cells continue only on
				// -4 and get pen 0. The start cell always passes its own test, so ksw_xs..ksw_xe
				// (reused for rows in the other branch) is never empty.
				ksw_xs = ksw_xe = ksw_x;
				for(i = ksw_x;i <= ksw_mx;i++)
				{
					if(pnsw>=0)
					{
						if(DigitalMap[CalACnt-1].GetLSw2(ksw_y,i)<0)break;
					}
					else
					{
						if(DigitalMap[CalACnt-1].GetLSw2(ksw_y,i)!=pnsw)break;
					}
					DigitalMap[CalACnt-1].GetValue(DigitalMap[CalACnt-1].GetLSsw(ksw_y,i)).SetPenNo(penno);
					ksw_xe = i;
				}
				for(i = ksw_x-1;i>=0 ; i--)
				{
					if(pnsw>=0)
					{
						if(DigitalMap[CalACnt-1].GetLSw2(ksw_y,i)<0)break;
				
					}
					else
					{
						if(DigitalMap[CalACnt-1].GetLSw2(ksw_y,i)!=pnsw)break;
					}
					DigitalMap[CalACnt-1].GetValue(DigitalMap[CalACnt-1].GetLSsw(ksw_y,i)).SetPenNo(penno);
					ksw_xs = i;
				}
			}
			else
			{
				ksw_xs = ksw_xe = ksw_y;
				for(i = ksw_y;i <= ksw_my;i++)
				{
					if(pnsw>=0)
					{
						if(DigitalMap[CalACnt-1].GetLSw2(i,ksw_x)<0)break;
					}
					else
					{
						if(DigitalMap[CalACnt-1].GetLSw2(i,ksw_x)!=pnsw)break;
					}
					DigitalMap[CalACnt-1].GetValue(DigitalMap[CalACnt-1].GetLSsw(i,ksw_x)).SetPenNo(penno);
					ksw_xe = i;
				}
				for(i = ksw_y-1;i >= 0;i--)
				{
					if(pnsw>=0)
					{
						if(DigitalMap[CalACnt-1].GetLSw2(i,ksw_x)<0)break;
					}
					else
					{
						if(DigitalMap[CalACnt-1].GetLSw2(i,ksw_x)!=pnsw)break;
					}
					DigitalMap[CalACnt-1].GetValue(DigitalMap[CalACnt-1].GetLSsw(i,ksw_x)).SetPenNo(penno);
					ksw_xs = i;
				}
			}

			//線分設定
			if(msw == 0)
			{
				// The strip to recolour covers two node lines at the edge and the run padded by
				// one. For example, msw 0 with ksw_my=20 and run columns 4..7 gives rows 19..20
				// and columns 3..8.
				ksw_ys = ksw_y-1;
				ksw_ye = ksw_y;
				ksw_js = ksw_xs-1;	//*x
				ksw_je = ksw_xe+1;	//*x2
			}
			else if(msw == 1)
			{
				ksw_ys = ksw_xs-1;	//*y
				ksw_ye = ksw_xe+1;	//*y2
				ksw_js = ksw_x;
				ksw_je = ksw_x+1;
			}
			else if(msw == 2)
			{
				ksw_ys = ksw_y;
				ksw_ye = ksw_y+1;
				ksw_js = ksw_xs-1;	//*x
				ksw_je = ksw_xe+1;	//*x2
			}
			else
			{
				ksw_ys = ksw_xs-1;	//*y
				ksw_ye = ksw_xe+1;	//*y2
				ksw_js = ksw_x-1;
				ksw_je = ksw_x;
			}


			//線分に一致する計算格子境界に色設定
			for(i = ksw_ys;i <= ksw_ye;i++)
			{
				for(j = ksw_js;j <= ksw_je;j++)
				{
					// The one-cell padding can step outside the mesh, so indices are checked here.
					if(i >= 0 && i <= ksw_my && j >= 0 && j <= ksw_mx)
					{
						lbndsw = DigitalMap[CalACnt-1].GetBDsw(i,j);
						if(lbndsw >= 0)
						{
							// A bound gets pen 0 when any of its four neighbouring cells is a
							// calculation cell, otherwise -1.
							penno =-1;
							for(k = 0; k < 4;k++)
							{
								if(k == 0)
								{
									m=i+1;n=j;
								}
								else if(k == 1)
								{
									m=i-1;n=j;
								}
								else if(k == 2)
								{
									m=i;n=j-1;
								}
								else
								{
									m=i;n=j+1;
								}

								//間の点が計算のとき。線路結合も計算格子。
								if(m >= 0 && m <= ksw_my && n >= 0 && n <= ksw_mx && DigitalMap[CalACnt-1].GetLSw2(m,n)>=0)
								{
									penno = 0;
									break;
								}
							}
							DigitalMap[CalACnt-1].GetBound(lbndsw).SetPenNo(penno);
						}
					}
				}
			}



			CalSansyutu(-1);
			DataFlag = true;
			pictureBox1.Refresh();
		}

		//=====================
		// 地表面境界条件設定

	
		private void LB_set(double mx,double my)
		{
			int areano,ii,jj,kk;

			SearchLBnd1(mx,my,out areano,out ii,out jj,out kk);

			// ii, not areano, shows whether a segment was found (see SearchLBnd1).
			if(ii<0)
			{
				return;
			}

			if(CalArea[areano].GetLBnd(ii,jj,kk).GetLBsw()==false)
			{
				CalArea[areano].GetLBnd(ii,jj,kk).SetLBsw(true);
			}
			else
			{
				CalArea[areano].GetLBnd(ii,jj,kk).SetLBsw(false);
			}


			// The segment switch just flipped, so the derived boundary and plot data are cleared
			// and any CalSw above 1 drops to 1.
			BndDatClr();

			PltDatClr();
			if(Ene_Inf.CalSw > 1) Ene_Inf.CalSw = 1;	//移動で再計算が必要
			DataFlag=true;

			pictureBox1.Refresh();
		}


		//=====================
		// 計算領域強調表示区間編集
		private void sen_hensyu_t(double mx,double my)
		{
			int areano,ii,jj,kk;

			Sel_LBnd(mx,my,out areano,out ii,out jj,out kk);

			if(areano<0)
			{
				return;
			}

			// SelSw 1 highlights the segment while the dialog is open, and it is reset to 0 below
			// whatever the result.
			CalArea[areano].GetLBnd(ii,jj,kk).SelSw = 1;
			pictureBox1.Refresh();

			Sen_Edit dlg = new Sen_Edit();
			dlg.txtK.Text = string.Format("{0:0.00}",CalArea[areano].GetLBnd(ii,jj,kk).GetKt());

			if(dlg.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				double kt = System.Convert.ToDouble(dlg.txtK.Text);
				CalArea[areano].GetLBnd(ii,jj,kk).SetKt(kt);

				DataFlag = true;

			}

			CalArea[areano].GetLBnd(ii,jj,kk).SelSw = 0;
			pictureBox1.Refresh();

			dlg.Dispose();

		}
		private void sen_hensyu_ts(double mx,double my)
		{

			int idx=-1;
			int idy=-1;
			int ppsw=-1;
			int areano,ii,jj,kk;
			Sel_LBnd(mx,my,out areano,out ii,out jj,out kk);

			// Only segments in area CalA_No count. The anchor segment Sel_IJK must carry SelSw 2
			// or 3, otherwise nothing happens.
			if(areano<0 || areano != CalA_No)
			{
				return;
			}

			int ci,cj,ck;
			int nx,ny,nsw;

			if(ii != Sel_IJK[0] || jj != Sel_IJK[1] || kk != Sel_IJK[2])
			{
				//選択線分同一母線上線分方向探索

				if(CalArea[areano].GetLBnd(Sel_IJK[0],Sel_IJK[1],Sel_IJK[2]).SelSw==2)
				{
					// SelSw 2 starts the walk at the anchor's far node (column+1 for k 0, row+1
					// for k 1). SelSw 3 starts at its own node. idx holds the row and idy the
					// column, and ppsw names the segment just arrived along, so the walk never
					// steps back.
					if(Sel_IJK[2]==0)
					{
						idx=Sel_IJK[0];
						idy=Sel_IJK[1]+1;
						ppsw=2;
					}
					else
					{
						idx=Sel_IJK[0]+1;
						idy=Sel_IJK[1];
						ppsw=3;
					}
				}
				else if(CalArea[areano].GetLBnd(Sel_IJK[0],Sel_IJK[1],Sel_IJK[2]).SelSw==3)
				{
					idx=Sel_IJK[0];
					idy=Sel_IJK[1];
					ppsw=Sel_IJK[2];
				}
				else
				{
					return;
				}
				// Walks from node to node through nodes whose BndLnt is 2, marking each
				// switched-on segment it takes with SelSw 1. When several segments qualify, the
				// last test that matches wins. The walk stops on reaching the clicked segment or
				// on a node whose BndLnt is not 2, and the segments marked so far are then edited.
				while(true)
				{
					if(BndLnt[idx,idy]!=2) break;
					ci=cj=ck=-1;
					nx=ny=nsw=0;

					if(ppsw!=0 && CalArea[areano].GetLBnd(idx,idy,0).GetLBsw()==true)
					{
						ci=idx;
						cj=idy;
						ck=0;
						nx=idx;
						ny=idy+1;
						nsw=2;
					}
					if(ppsw!=1 && CalArea[areano].GetLBnd(idx,idy,1).GetLBsw()==true)
					{
						ci=idx;
						cj=idy;
						ck=1;
						nx=idx+1;
						ny=idy;
						nsw=3;
					}
					if(ppsw!=2 && idy>0 && CalArea[areano].GetLBnd(idx,idy-1,0).GetLBsw()==true)
					{
						ci=idx;
						cj=idy-1;
						ck=0;
						nx=idx;
						ny=idy-1;
						nsw=0;
					}
					if(ppsw!=3 && idx >0 && CalArea[areano].GetLBnd(idx-1,idy,1).GetLBsw()==true)
					{
						ci=idx-1;
						cj=idy;
						ck=1;
						nx=idx-1;
						ny=idy;
						nsw=1;

					}
					// With no way on, or a return to the anchor, only the SelSw 1 marks are
					// cleared and the method returns without opening the dialog.
					if(ci<0 || (ci==Sel_IJK[0] && cj==Sel_IJK[1] && ck==Sel_IJK[2]))
					{
						for(kk=0;kk<2;kk++)
						{
							for(ii=0;ii<=CalArea[areano].GetMeshCountY();ii++)
							{
								for(jj=0;jj<=CalArea[areano].GetMeshCountX();jj++)
								{
									if(CalArea[areano].GetLBnd(ii,jj,kk).SelSw==1) CalArea[areano].GetLBnd(ii,jj,kk).SelSw=0;
								}
							}
						}
						return;
					}
					CalArea[areano].GetLBnd(ci,cj,ck).SelSw = 1;
					if(ci==ii && cj==jj && ck==kk)
					{
						break;
					}
					idx=nx;
					idy=ny;
					ppsw=nsw;
				}
			}

			// The anchor is included in the range too.
			CalArea[CalA_No].GetLBnd(Sel_IJK[0],Sel_IJK[1],Sel_IJK[2]).SelSw = 1;
			pictureBox1.Refresh();

			Sen_Edit dlg = new Sen_Edit();
			dlg.txtK.Text = string.Format("{0:0.00}",CalArea[CalA_No].GetLBnd(Sel_IJK[0],Sel_IJK[1],Sel_IJK[2]).GetKt());

			if(dlg.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				double kt = System.Convert.ToDouble(dlg.txtK.Text);
				// One Kt value is written to every segment in the area with a nonzero SelSw, so
				// the whole marked range changes together.
				for(kk=0;kk<2;kk++)
				{
					for(ii=0;ii<=CalArea[CalA_No].GetMeshCountY();ii++)
					{
						for(jj=0;jj<=CalArea[CalA_No].GetMeshCountX();jj++)
						{
							if(CalArea[CalA_No].GetLBnd(ii,jj,kk).SelSw != 0) CalArea[CalA_No].GetLBnd(ii,jj,kk).SetKt(kt);
						}
					}
				}
				DataFlag = true;
			}

			for(kk=0;kk<2;kk++)
			{
				for(ii=0;ii<=CalArea[CalA_No].GetMeshCountY();ii++)
				{
					for(jj=0;jj<=CalArea[CalA_No].GetMeshCountX();jj++)
					{
						CalArea[CalA_No].GetLBnd(ii,jj,kk).SelSw = 0;
					}
				}
			}

			// Every SelSw flag in the area is reset first, and Disp_Sw[0] is then lowered to end
			// the selection.
			Disp_Sw[0]--;
			((MainFrm)(MdiParent)).StatusMessage(this,Disp_Sw[0]);
			pictureBox1.Refresh();

			dlg.Dispose();
		}



		//======================================
		// 新スロープ設定
		// 基準点海底ﾒｯｼｭﾁｪｯｸした海底勾配計算
		private int slp_cal(double mx,double my,out int areano,out int mno,out double g)
		{
			// Returns -1 unless SearchMesh puts the click on a valid mesh of the last area. o is
			// the distance from the mesh point up to the top row. For example, 101 rows at pitch 5
			// give a top of 500, and a point at y 300 gives o 200. With HSlp 0 and H -4, g is
			// 200/4 = 50, shown as 1/50. g stays 0 when the depths differ by 0.001 or less.
			double o,h;
			g = 0.0;

			SearchMesh(new CPointD(mx,my),1,out areano,out mno);
			if(areano != CalACnt-1)
			{
				return -1;
			}
			if(mno < 0 || mno >= DigitalMap[areano].GetmsCount())
			{
				return -1;
			}

			o=(DigitalMap[areano].GetmyCount()-1)*DigitalMap[areano].GetmsPitch() -DigitalMap[areano].GetValue(mno).GetPoint().y;
			h=Math.Abs(Ene_Inf.HSlp-DigitalMap[areano].GetValue(mno).GetH());

			if(o < 0.01) return -1;
			if ( h > 0.001 ) g = o /  h;

			return 0;
		}


		//小丘表示用
		private void slp_lhxy1(double mx,double my)
		{
			int areacnt,mscnt;
			double grad;
			// Preview only: the status text shows depth and gradient under the cursor, and nothing
			// is stored.
			if(slp_cal(mx,my,out areacnt,out mscnt,out grad) < 0)
			{
				((MainFrm )(MdiParent)).s_panel1.Text = "スロープ設定－陸側終端の水深基準点を指定";
				return;
			}

			string stag = string.Format("水深 {0:0.00}、海底勾配 1/{1:0}",DigitalMap[areacnt].GetValue(mscnt).GetH(),grad);
			((MainFrm )(MdiParent)).s_panel1.Text = "スロープ設定－陸側終端の水深基準点を指定　"+stag;
		}
		private void slp_lhxy2(double mx,double my)
		{
			int areacnt,mscnt;
			double grad;
			// On failure the status text resets and Slope is left unchanged.
			if(slp_cal(mx,my,out areacnt,out mscnt,out grad) < 0)
			{
				((MainFrm )(MdiParent)).s_panel1.Text = "スロープ設定－陸側終端の水深基準点を指定";
				return;
			}

			string stag = string.Format("水深 {0:0.00}、海底勾配 1/{1:0}",DigitalMap[areacnt].GetValue(mscnt).GetH(),grad);
			((MainFrm )(MdiParent)).s_panel1.Text = "スロープ設定－陸側終端の水深基準点を指定　"+stag;

			// The accepted point becomes the slope's land-side end, and Disp_Sw[0] is raised for
			// the next step.
			Slope.SetLH_XY(new CPointD(mx,my));
			pictureBox1.Refresh();
			DataFlag = true;

			Disp_Sw[0]++;
			((MainFrm )(MdiParent)).StatusMessage(this,Disp_Sw[0]);

		}

	}
}
