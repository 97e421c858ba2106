/*
 * Draws the current sheet's annotations onto a Graphics whose origin is shifted by cntx,cnty, and
 * writes the same sheet to a plot file. The screen methods cover text labels, the incidence arrow
 * with its H0 label, the north marker, and the sheet frame with its title and scale box. Each one
 * maps world points to pixels with Gamen.disp_xy and skips what falls outside the panel. Sizes are
 * scaled by ZumenScale/1000 times the screen scale. PltMakeFile computes the bounding box of the
 * rotated frame, writes a header and layers, then calls each section writer in a fixed order with
 * that box. retZumenTitle1 supplies the title for both the screen frame and the file header.
 */
using System;
using System.Drawing;
using System.IO;

namespace Ene_Win
{
	/// <summary>EneFrm の概要の説明です。</summary>
	public partial class EneFrm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Only entries whose anchor pixel lies inside the window cntx..cntx+Width,
		/// cnty..cnty+Height are drawn, and cntx/cnty are then subtracted to get surface
		/// coordinates.
		/// </summary>
		private void MojiDisp(
			System.Drawing.Graphics g,
			int cntx,int cnty
			)
		{
			string str;
			CPointD p;

			//文字
			for(int i=0;i<(Moji[Ene_Inf.CurZmnNo].GetCount());i++)
			{
				p=Moji[Ene_Inf.CurZmnNo].GetPoint(i);
				int px1; int py1;
				Gamen.disp_xy(p.x, p.y, out px1, out py1);
				if(px1>=cntx && px1<=cntx+picpanel.Width
					&& py1>=cnty && py1<=cnty+picpanel.Height)
				{
					SolidBrush sdb;
					Font myfnt;
					float fsize;
					// Pixel size is stored size/1000*ZumenScale*screen scale; for example
					// 5/1000*1000*2 gives 10 px. Text under one pixel is skipped, which also keeps
					// zero or negative sizes away from the Font constructor.
					fsize=(float)(Moji[Ene_Inf.CurZmnNo].GetSize(i)/1000.0*
						Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale*Gamen.GetScale());
					if(fsize<1)
					{
						continue;
					}
					myfnt=new Font("ＭＳ ゴシック",
						fsize,GraphicsUnit.Pixel);

					// The entry at index Sel_Mno is highlighted in yellow, and all others are
					// magenta.
					if(i==Sel_Mno)
					{
						sdb=new SolidBrush(Color.Yellow);
					}
					else
					{
						sdb=new SolidBrush(Color.Magenta);
					}
					str=Moji[Ene_Inf.CurZmnNo].GetString(i);
					// The y origin is moved up by one font height so the text sits above its
					// anchor point.
					g.DrawString(
						str,myfnt,sdb,
						px1-cntx,py1-cnty-fsize,
						StringFormat.GenericTypographic);
					sdb.Dispose();
					myfnt.Dispose();
				}
			}
		}

		private void NyusyaDisp(
			System.Drawing.Graphics g,
			int cntx,int cnty
			)
		{
			//矢印
			Pen p1;
			SolidBrush sdb;
			//注釈文字列
			string str;
			int mw=int.MaxValue;
			SizeF sf;

			// Coordinates above about 1e8 mark an unset position, but only when both x and y
			// exceed it.
			if(Zmn_Inf[Ene_Inf.CurZmnNo].NPos.x>9.99999999e7 &&
				Zmn_Inf[Ene_Inf.CurZmnNo].NPos.y>9.99999999e7)
			{
				return ;
			}

			float fsize1;
			int px1,py1,px2,py2;
			int px3,py3,px4,py4,px5,py5;
			double x1,y1,rad,ang,dg1,rd1;
			
			//入射角
			double gs=Gamen.GetScale();
			//画面表示角度
			rad=Gamen.GetAngle();
			rad=rad/180.0*Math.PI;
			//照射方向明示
			if(Ene_Inf.MSw==0)
			{
				//１６方位
				ang=-((MainFrm)MdiParent).Tik_Inf.JihokuDeg+Ene_Inf.M16*22.5;
			}
			else if(Ene_Inf.MSw==1)
			{
				//左回り角度
				ang=-((MainFrm)MdiParent).Tik_Inf.JihokuDeg-Ene_Inf.MA;
			}
			else
			{
				//右回り角度
				ang=-((MainFrm)MdiParent).Tik_Inf.JihokuDeg+Ene_Inf.MA;
			}
			// dg1 adds the screen rotation to the direction angle. With MSw 0 the angle is
			// M16*22.5 degrees (M16=4 gives 90), with 1 it is minus MA, otherwise plus MA, each
			// offset by the negated JihokuDeg.
			dg1=ang*Math.PI/180.0+rad;

			Gamen.disp_xy(Zmn_Inf[Ene_Inf.CurZmnNo].NPos.x,Zmn_Inf[Ene_Inf.CurZmnNo].NPos.y,out px1,out py1);
			if(px1<cntx || px1>cntx+picpanel.Width)
			{
				return ;
			}
			if(py1<cnty || py1>cnty+picpanel.Height)
			{
				return ;
			}
			
			// Display switch code 110 in either slot selects the highlight colour.
			if((Disp_Sw[0]==110) || (Disp_Sw[1]==110))
			{
				p1=new Pen(Color.Yellow);
				sdb=new SolidBrush(Color.Yellow);
			}
			else
			{
				p1=new Pen(Color.Magenta);
				sdb=new SolidBrush(Color.Magenta);
			}

			// Arrowhead half-width is 1 unit and length 3 units, scaled by ZumenScale/1000. With
			// ZumenScale 1000 these stay 1 and 3 before the screen scale gs is applied.
			x1=1.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			y1=3.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			//図面座標で描く
			px2=px1+(int)((y1*Math.Cos(dg1)-x1*Math.Sin(dg1))*gs);
			py2=py1-(int)((-x1*Math.Cos(dg1)-y1*Math.Sin(dg1))*gs);
			px3=px1+(int)((y1*Math.Cos(dg1)+x1*Math.Sin(dg1))*gs);
			py3=py1-(int)((x1*Math.Cos(dg1)-y1*Math.Sin(dg1))*gs);
			g.DrawLine(p1,px2-cntx,py2-cnty,px1-cntx,py1-cnty);
			g.DrawLine(p1,px1-cntx,py1-cnty,px3-cntx,py3-cnty);

			// The shaft runs 21 units from the tip along dg1. Screen y grows downward, so the sin
			// term is added here.
			y1=21.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			px3=px1+(int)(y1*Math.Cos(dg1)*gs);
			py3=py1+(int)(y1*Math.Sin(dg1)*gs);
			g.DrawLine(p1,px1-cntx,py1-cnty,px3-cntx,py3-cnty);
			
			// The label is 3 units high and is omitted when it would be one pixel or less.
			fsize1=(float)(3.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000*gs);
			if(fsize1>1)
			{
				Font myfnt=new Font("ＭＳ ゴシック",
					fsize1,GraphicsUnit.Pixel);
				str=string.Format("H0={0:0.00}m",Ene_Inf.H0);
				sf=g.MeasureString(str,myfnt,mw,StringFormat.GenericTypographic);
				// The endpoints are ordered so the point with the smaller x is passed first,
				// giving p_contdrw a left-to-right segment.
				if(px1>px3)
				{
					px4=px1;
					py4=py1;
					px5=px3;
					py5=py3;
				}
				else
				{
					px4=px3;
					py4=py3;
					px5=px1;
					py5=py1;
				}
				px4=px4-cntx;
				py4=py4-cnty;
				px5=px5-cntx;
				py5=py5-cnty;
				// p_contdrw returns the text origin x1,y1 and an angle rd1, which is handed to
				// RotateTransform as degrees. Its inputs are the measured text width and an offset
				// of 1.5 times the font height.
				GlobalObjects.p_contdrw(px5,py5,px4,py4,sf.Width,
					fsize1*1.5,
					out x1,out y1,out rd1);
				g.TranslateTransform((float)x1,(float)y1);
				g.RotateTransform(-(float)rd1);
				g.DrawString(str,myfnt,sdb,
					0,0,StringFormat.GenericTypographic);
				// This resets to identity rather than to a saved state, so any transform set on g
				// before the call is lost as well.
				g.ResetTransform();
				myfnt.Dispose();
			}
			
			sdb.Dispose();
			p1.Dispose();
		}

		private void JihokuDisp(
			System.Drawing.Graphics g,
			int cntx,int cnty
			)
		{
			//矢印
			Pen p1;
			SolidBrush sdb;

			// Both coordinates above about 1e8 mean no north marker has been placed.
			if(Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.x>9.99999999e7 &&
				Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.y>9.99999999e7)
			{
				return ;
			}


			float fsize1;
			int px1,py1,px2,py2;
			int px3,py3,px4,py4;
			double x1,y1,rad,ang,dg1,rd1,dgs;
			
			CPointD p;

			double gs=Gamen.GetScale();
			//画面表示角度
			rad=Gamen.GetAngle();
			rad=rad/180.0*Math.PI;
			// Converts JihokuDeg into a drawing angle of 360-(JihokuDeg-90) with one wrap. For
			// example, 0 gives 450, which wraps to 90, and 10 gives 80.
			ang=((MainFrm)MdiParent).Tik_Inf.JihokuDeg;
			ang-=90;
			ang=360-ang;
			if(ang>359.99999)
			{
				ang-=360;
			}
			dg1=ang*Math.PI/180.0+rad;

			p=Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos;

			Gamen.disp_xy(p.x,p.y,out px1 ,out py1);
			if(px1<cntx || px1>cntx+picpanel.Width)
			{
				return ;
			}
			if(py1<cnty || py1>cnty+picpanel.Height)
			{
				return ;
			}
			
			// Code 109 in either display switch slot highlights the marker.
			if((Disp_Sw[0]==109) || (Disp_Sw[1]==109))
			{
				p1=new Pen(Color.Yellow);
				sdb=new SolidBrush(Color.Yellow);
			}
			else
			{
				p1=new Pen(Color.Magenta);
				sdb=new SolidBrush(Color.Magenta);
			}
			//図面座標で描く
			//通常はφ12㍉とする。無次元化してある
			int pw=(int)(6.0*
				Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000*gs);
			g.DrawEllipse(p1,
				px1-cntx-pw,py1-cnty-pw,2*pw,2*pw);

			// A 24-unit line is centred on the marker along dg1.
			x1=12.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			px2=px1-(int)(x1*Math.Cos(dg1)*gs);
			py2=py1-(int)(x1*Math.Sin(dg1)*gs);
			px3=px1+(int)(x1*Math.Cos(dg1)*gs);
			py3=py1+(int)(x1*Math.Sin(dg1)*gs);
			g.DrawLine(p1,px2-cntx,py2-cnty,px3-cntx,py3-cnty);
			// The perpendicular axis runs from -22 to +26 units, and px3,py3 is its tip.
			x1=26.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			y1=-22.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			px2=px1+(int)(y1*Math.Sin(dg1)*gs);
			py2=py1-(int)(y1*Math.Cos(dg1)*gs);
			px3=px1+(int)(x1*Math.Sin(dg1)*gs);
			py3=py1-(int)(x1*Math.Cos(dg1)*gs);
			g.DrawLine(p1,px2-cntx,py2-cnty,px3-cntx,py3-cnty);
			// Two strokes from the point (-3,19) go to the tip and to (3,15), forming the
			// arrowhead beside the axis.
			y1=19.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			x1=-3.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			px2=px1+(int)((x1*Math.Cos(dg1)+y1*Math.Sin(dg1))*gs);
			py2=py1-(int)((y1*Math.Cos(dg1)-x1*Math.Sin(dg1))*gs);
			g.DrawLine(p1,px2-cntx,py2-cnty,px3-cntx,py3-cnty);
			y1=15.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			x1=3.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0;
			//図面座標で描く
			px4=px1+(int)((x1*Math.Cos(dg1)+y1*Math.Sin(dg1))*gs);
			py4=py1-(int)((y1*Math.Cos(dg1)-x1*Math.Sin(dg1))*gs);
			g.DrawLine(p1,px2-cntx,py2-cnty,px4-cntx,py4-cnty);
			
			fsize1=(float)(4.0*Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000*gs);
      if (fsize1>1)
      {
        Font myfnt=new Font("ＭＳ ゴシック",
          fsize1,GraphicsUnit.Pixel);
        // The letter is rotated by -(ang+screen angle) degrees. The translation shifts it by
        // fsize/4 and fsize along the rotated axes so it sits next to the tip.
        dgs=ang+Gamen.GetAngle();
        dgs*=-1;
        rd1=dgs*Math.PI/180;
        g.TranslateTransform((float)(px3-cntx-
          fsize1/4.0*
          Math.Cos(rd1)-
          fsize1*
          Math.Sin(rd1)),(float)(py3-cnty+
          fsize1/4.0*
          Math.Sin(rd1)-
          fsize1*
          Math.Cos(rd1)));
        g.RotateTransform(-(float)dgs);
        g.DrawString("N",myfnt,sdb,
          0,0,StringFormat.GenericTypographic);
        g.ResetTransform();
        myfnt.Dispose();
      }
			
			sdb.Dispose();
			p1.Dispose();
		}

		private void ZWakuDisp(
			System.Drawing.Graphics g,
			int cntx,int cnty
			)
		{

			//プリント枠
			Pen p1;
			SolidBrush sdb;
			Font myfnt;
			string str;
			Rectangle r;
			int x1,y1,x2,y2,y3;
			int w,h,hd,sx,sy;
			float hu;
			int w1,h1;

			// gs here already includes ZumenScale/1000. For example, ZumenHight 200 at gs 1 gives
			// h=100 and hd=110, so the frame height h+hd is 210 including a 10-unit strip above.
			double gs=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0*Gamen.GetScale();
			w=(int)(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth*0.5*gs);
			h=(int)(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight*0.5*gs);
			hd=(int)((Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight*0.5+10)*gs);
			Gamen.disp_xy(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX,
				Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,out sx,out sy);
			x1=sx-w;
			y1=sy-hd;
			x2=sx+w;
			y2=sy+h;
			r=new Rectangle(x1-cntx,y1-cnty,2*w,hd+h);
			// The whole frame is skipped when the rectangle does not intersect the visible clip.
			if(!g.IsVisible(r))
			{
				return ;
			}

			if((Disp_Sw[0]==100) || (Disp_Sw[1]==100))
			{
				p1=new Pen(Color.Yellow);
				sdb=new SolidBrush(Color.Yellow);
				// When selected, a ±30-pixel cross marks the frame centre.
				g.DrawLine(p1,sx-cntx-30,sy-cnty,sx-cntx+30,sy-cnty);
				g.DrawLine(p1,sx-cntx,sy-cnty-30,sx-cntx,sy-cnty+30);
			}
			else
			{
				p1=new Pen(Color.Magenta);
				sdb=new SolidBrush(Color.Magenta);
			}
			g.DrawRectangle(p1,r);
			// The line at sy-h closes the top strip. A vertical divider is drawn 112 units from
			// the right edge except for title types 5 and 6.
			y3=sy-h;
			g.DrawLine(p1,x1-cntx,y3-cnty,x2-cntx,y3-cnty);
			if(Ene_Inf.ZumenTitle!=5 && Ene_Inf.ZumenTitle!=6)
			{
				g.DrawLine(p1,x2-cntx-(float)(112*gs),
					(float)(y1-cnty),x2-cntx-(float)(112*gs),(float)(y3-cnty));
			}
			
			// The title font is 8 units high.
			hu=(float)(8.0*gs);
			if(hu>1)
			{
				myfnt=new Font("ＭＳ ゴシック",
					hu,GraphicsUnit.Pixel);
				str=retZumenTitle1();
				g.DrawString(str,myfnt,sdb,
					x1-cntx+(float)(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth/70.0*gs),
					y1-cnty+(float)(1*gs),StringFormat.GenericTypographic);
				myfnt.Dispose();
			}
			//縮尺枠
			if(Ene_Inf.ScaleFlag>=0)
			{
				// With ScaleFlag 0 the box width follows the digit count of the scale. For
				// example, 500 gives floor(2.699)+1+8=11 and w=(11*5+5)=60 units. A negative
				// ScaleFlag draws no box.
				if(Ene_Inf.ScaleFlag==0)
				{
					int dgs=(int)(Math.Log10(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale+0.0001))+1+8;
					w1=(int)(5*gs);
					w=(int)((dgs*5+5)*gs);
					h1=(int)(6.5*gs);
					h=(int)(11.5*gs);
				}
				else
				{
					w1=(int)(10*gs);
					w=(int)(50*gs);
					h1=(int)(7*gs);
					h=(int)(11*gs);
				}
				// The box spans from x2-w to x2-w1 horizontally and up from y2-h by h-h1.
				r=new Rectangle(x2-w-cntx,y2-h-cnty,w-w1,h-h1);
				if(g.IsVisible(r))
				{
					g.DrawRectangle(p1,r);
				}
			}
			p1.Dispose();
			sdb.Dispose();
		}

		private string retZumenTitle1()
		{
			string str;
			// Indices below titlecnt select a title directly, and any other index uses the derived
			// title.
			if(Ene_Inf.ZumenTitle<GlobalObjects.titlecnt)
			{
				str=GlobalObjects.titlename[Ene_Inf.ZumenTitle];
			}
			else
			{
				str=GlobalObjects.titlename[retZumenTitle2()];
			}
			return str;
		}
		private int retZumenTitle2()
		{
			int k;
			// Conditions are tested in order and the first match wins. FlagKDH picks 0 to 2, and
			// any other FlagKDH value gives 3.
			if(Ene_Inf.FlagDC>=2 || Ene_Inf.ColorMap ==1 ||
				(Ene_Inf.FlagDC==1 && Ene_Inf.DigKind==0))
			{
				if(Ene_Inf.FlagKDH==0)
				{
					k=0;
				}
				else if(Ene_Inf.FlagKDH==1)
				{
					k=1;
				}
				else if(Ene_Inf.FlagKDH==2)
				{
					k=2;
				}
				else
				{
					k=3;
				}
			}
			else if((Ene_Inf.FlagDC==1 && Ene_Inf.DigKind==2) || Ene_Inf.FlagVec==1)
			{
				k=4;
			}
			else if(Ene_Inf.FlagMH==1 || Ene_Inf.FlagCH==1 || Ene_Inf.FlagDH==1)
			{
				k=5;
			}
			else if(Ene_Inf.FlagBH==1 && Ene_Inf.BHMark==0)
			{
				k=7;
			}
			else
			{
				k=6;
			}
			return k;
		}

		private bool PltMakeFile(int mode)
		{
			StreamWriter sw;
			string path;
			int i,mda;
			double w,d,rad;
			//変形前の図面枠
			CPointD[] MyPoint=new CPointD[4];

			//プリント領域左上座標
			Ox=Zmn_Inf[Ene_Inf.CurZmnNo].MarginLeft;
			// Ox and Oy are set from the margins before any section writer runs.
			Oy=Zmn_Inf[Ene_Inf.CurZmnNo].MarginBottom;
			//変形後の図面枠
			//図面幅は使用上の幅。プリント幅は図面幅から余白を引き、
			//連絡図があるときはさらに引く
			w=(double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth*
				(double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0*0.5;
			d=(double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight*
				(double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale/1000.0*0.5;
			//方位によって図面を合わせるため、それに対応して変形
			rad=Gamen.GetAngle()*Math.PI/180;
			// These are the four frame corners at half-sizes w,d, rotated by -rad about
			// ZumenX,ZumenY. At rad 0 they are (X-w,Y-d), (X-w,Y+d), (X+w,Y-d) and (X+w,Y+d).
			MyPoint[0].x=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX-
				w*Math.Cos(-rad)-d*Math.Sin(-rad);
			MyPoint[0].y=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY-
				d*Math.Cos(-rad)+w*Math.Sin(-rad);
			MyPoint[1].x=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX-
				w*Math.Cos(-rad)+d*Math.Sin(-rad);
			MyPoint[1].y=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY+
				d*Math.Cos(-rad)+w*Math.Sin(-rad);
			MyPoint[2].x=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX+
				w*Math.Cos(-rad)-d*Math.Sin(-rad);
			MyPoint[2].y=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY-
				d*Math.Cos(-rad)-w*Math.Sin(-rad);
			MyPoint[3].x=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX+
				w*Math.Cos(-rad)+d*Math.Sin(-rad);
			MyPoint[3].y=Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY+
				d*Math.Cos(-rad)-w*Math.Sin(-rad);
			double Minx,Maxx,Miny,Maxy;
			Minx=MyPoint[0].x;
			Maxx=MyPoint[0].x;
			Miny=MyPoint[0].y;
			Maxy=MyPoint[0].y;
			// The else-if is sufficient because min and max both start at point 0, so no value can
			// exceed the max after falling below the min.
			for(i=1;i<4;i++)
			{
				if(Minx>MyPoint[i].x)
				{
					Minx=MyPoint[i].x;
				}
				else if(Maxx<MyPoint[i].x)
				{
					Maxx=MyPoint[i].x;
				}
				if(Miny>MyPoint[i].y)
				{
					Miny=MyPoint[i].y;
				}
				else if(Maxy<MyPoint[i].y)
				{
					Maxy=MyPoint[i].y;
				}
			}

			// The file name is appended to the system path with exactly one backslash separator.
			path=GlobalObjects.gSysPath;
			if(!(path.EndsWith(@"\"))) path=path+@"\";
			path=path+"pdata000.plt";
			try
			{
				// The file is overwritten with Shift_JIS text. If it cannot be created, a message
				// is shown and false is returned.
				sw=new StreamWriter(path,false,
					System.Text.Encoding.GetEncoding("Shift_JIS"));
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("印刷ファイル["+
					path+"]を作成できません。","PLT",
					System.Windows.Forms.MessageBoxButtons.OK);
				return false;
			}

			//文書コメント
			sw.WriteLine(retZumenTitle1()); 
			//データ単位系
			p_scale(sw,1,0.0,0.0,0.0);
			//グローバルウィンドウ  
			//図面の左下座標とサイズ 
			p_extent(sw,0.0,0.0,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth,
				Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight+10);
			//プロッタ印刷領域(印刷余白を入れる)
			p_size(sw,
				Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth+
				Zmn_Inf[Ene_Inf.CurZmnNo].MarginLeft+
				Zmn_Inf[Ene_Inf.CurZmnNo].MarginRight,
				Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight+
				Zmn_Inf[Ene_Inf.CurZmnNo].MarginBottom+
				Zmn_Inf[Ene_Inf.CurZmnNo].MarginTop+10);
			//レイヤ(線色)定義 
			p_layer(sw,0,25,7,1,"1");
			// Layers 1 to 19 are declared before any drawing section writes to them.
			p_layer(sw,0,25,7,2,"2");
			p_layer(sw,0,25,7,3,"3");
			p_layer(sw,0,25,7,4,"4");
			p_layer(sw,0,0,7,5,"5");
			p_layer(sw,0,0,7,6,"6");
			p_layer(sw,0,13,7,7,"7");
			p_layer(sw,0,13,7,8,"8");
			p_layer(sw,0,13,7,9,"9");
			p_layer(sw,0,13,255,10,"10");
			p_layer(sw,0,13,7,11,"11");
			p_layer(sw,0,25,7,12,"12");
			p_layer(sw,0,13,7,13,"13");
			p_layer(sw,0,13,7,14,"14");
			p_layer(sw,0,0,7,15,"15");
			p_layer(sw,0,13,7,16,"16");
			p_layer(sw,0,0,7,17,"17");
			p_layer(sw,0,0,7,18,"18");
			p_layer(sw,0,13,1,19,"19");

			//図面枠印刷
			PltWaku(sw);
			//文字印刷
			PltMoji(sw,Minx, Maxx, Miny, Maxy);
			//方位
			PltJihoku(sw,Minx, Maxx, Miny, Maxy);
			//入射角
			PltNyusya(sw,Minx, Maxx, Miny, Maxy);
			//図郭印刷(座標格子付き)
			if(PltBlock(sw,Minx, Maxx, Miny, Maxy)==false)
			{
				// If a section writer fails, the stream is closed and false returned, leaving the
				// partly written file on disk.
				sw.Close();
				return false;
			}

			//平面直角座標の時は座標格子を表示
			if(Ene_Inf.CalASw==1 || Ene_Inf.CalMSw==1)
			{
				PltMesh(sw,Minx, Maxx, Miny, Maxy);
			}
			//地図
			PltLB(sw,Minx, Maxx, Miny, Maxy);

			// mda from CalMAngle must be 0, and HSlp above 0.001, for the slope section to be
			// written.
			CalMAngle(out mda);
			//照射傾斜面表示
			if(mda==0 && Ene_Inf.HSlp>0.001)
			{
				PltSlope(sw,Minx, Maxx, Miny, Maxy);
			}

			//境界表示
			if(Ene_Inf.FlagBH==1 && Ene_Inf.BHMark==0)
			{
				PltBDgtal(sw,Minx, Maxx, Miny, Maxy);
			}
			//積算電力用の照射範囲表示
			if(Ene_Inf.FlagMH==1)
			{
				if(PltHCheck(sw,Minx, Maxx, Miny, Maxy)==false)
				{
					sw.Close();
					return false;
				}
			}
			//最大偏光面表示
			if(Ene_Inf.FlagDH==1)
			{
				PltHDgtal(sw,Minx, Maxx, Miny, Maxy);
			}
			//ディジタル表示(堆積面)
			if(Ene_Inf.FlagDC==1 || Ene_Inf.FlagDC==3)
			{
				if(Ene_Inf.DigKind==2)
				{
					PltDDgtal(sw,Minx, Maxx, Miny, Maxy);
				}
			}
			//ディジタル表示(鉛直面直達日射量)
			if(Ene_Inf.FlagDC==1 || Ene_Inf.FlagDC==3)
			{
				if(Ene_Inf.DigKind==1)
				{
					PltKDgtal(sw,Minx, Maxx, Miny, Maxy);
				}
			}
			//ディジタル表示(水平面全天日射量)
			if(Ene_Inf.FlagDC==1 || Ene_Inf.FlagDC==3)
			{
				if(Ene_Inf.DigKind==0)
				{
					PltDigital(sw,Minx, Maxx, Miny, Maxy);
				}
			}
			//コンター表示
			if(Ene_Inf.FlagDC==2 || Ene_Inf.FlagDC==3)
			{
				if(PltContour(sw,Minx, Maxx, Miny, Maxy)==false)
				{
					sw.Close();
					return false;
				}
			}
			//ベクトル表示
			if(Ene_Inf.FlagVec==1)
			{
				PltVector(sw,Minx, Maxx, Miny, Maxy);
			}
			//サンプリング点
			PltSansyutu(sw,Minx, Maxx, Miny, Maxy);
			// The stream is closed before MySerialize receives the path, so all buffered text is
			// flushed to the file.
			sw.Close();

			// Only mode 0 serializes the file, and a serialization failure makes the whole call
			// return false.
			if(mode==0)
			{
				if(MySerialize(path)==false)
				{
					return false;
				}
			}
			return true;
		}
	}
}
