/*
 * Draws the loaded drawing and the land overlay onto a Graphics surface. DrawLand fills every mesh
 * cell whose GetLSw2 value is negative, for each calculation area, clipped to the current sheet
 * rectangle. In its polygon mode it also fills block polygons from BlkXY. DrawFigure walks the Jun
 * command list and sends each entry, by its kind, to a Dsp_ routine that turns lines, polylines,
 * point marks, arcs, arrows and text into calls to Dsp_Dline or to text output. All coordinates
 * are shifted by Ox/Oy, and Y goes through ScreenPosY before drawing. Dsp_Plline keeps the
 * previous and first vertex in the P_ fields across calls, so every polyline, including each arc
 * made by Dsp_Delips, must start with a psw 0 point.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.AccessControl;

namespace Ene_Win
{
	public partial class EneFrm : Form
	{
		private void DrawLand(Graphics grp, int cl)
		{
			// When CalSw is 0 nothing is drawn and no brush is created.
			if (Ene_Inf.CalSw == 0)
			{
				return;
			}
			// The angle from Gamen is in degrees and becomes radians here; its cosine and sine,
			// with both signs, feed every coordinate mapping below.
			double num = (double)Gamen.GetAngle() * 3.1415926535897931 / 180.0;
			SolidBrush solidBrush;
			// A cl of 0 always gives white, whatever LandColor holds; otherwise LandColor 0 to 5
			// picks one of six colours, and any other value gives black.
			if (cl == 0)
			{
				solidBrush = new SolidBrush(Color.White);
			}
			else if (Ene_Inf.LandColor == 0)
			{
				solidBrush = new SolidBrush(Color.Red);
			}
			else if (Ene_Inf.LandColor == 1)
			{
				solidBrush = new SolidBrush(Color.Yellow);
			}
			else if (Ene_Inf.LandColor == 2)
			{
				solidBrush = new SolidBrush(Color.Lime);
			}
			else if (Ene_Inf.LandColor == 3)
			{
				solidBrush = new SolidBrush(Color.Aqua);
			}
			else if (Ene_Inf.LandColor == 4)
			{
				solidBrush = new SolidBrush(Color.Blue);
			}
			else if (Ene_Inf.LandColor == 5)
			{
				solidBrush = new SolidBrush(Color.Magenta);
			}
			else
			{
				solidBrush = new SolidBrush(Color.Black);
			}
			// A CalMSw of 1 fills whole cells with rectangles. Any other value fills only the
			// outer half-cell strips, then the block polygons.
			if (Ene_Inf.CalMSw == 1)
			{
				// The clip is the current sheet: ZumenWidth by ZumenHight, placed at Ox and at the
				// screen Y of ZumenHight+Oy, so fills cannot spill past the sheet.
				RectangleF clipRect = new RectangleF((float)Ox, (float)ScreenPosY((double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + Oy), (float)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, (float)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight);
				grp.SetClip(clipRect);
				int num2 = 0;
				// CalArea and DigitalMap are read at the same index, so both must hold at least
				// CalACnt entries that describe the same area.
				while (num2 < CalACnt)
				{
					CPointD point = CalArea[num2].GetPoint();
					double meshPitch = CalArea[num2].GetMeshPitch();
					int mxCount = DigitalMap[num2].GetmxCount();
					int count = DigitalMap[num2].GetmyCount();
					int num3 = 0;
					while (num3 < count)
					{
						// num4 marks a run of filled cells in this row. At 0 the left corner is
						// computed fresh; at 1 it is the previous cell's right edge. Only x
						// carries over, and y stays from the run's first cell.
						int num4 = 0;
						CPointD cPointD = new CPointD(0.0, 0.0);
						int num5 = 0;
						while (num5 < mxCount)
						{
							// A cell with GetLSw2 of zero or more ends the run and is not filled.
							if (DigitalMap[num2].GetLSw2(num3, num5) >= 0)
							{
								num4 = 0;
							}
							else
							{
								if (num4 == 0)
								{
									// Each cell is centred on its grid node. For example, pitch
									// 10, row 3, column 2 gives a lower corner of (15,25) and an
									// upper corner of (25,35) before mapping.
									cPointD.y = ((double)num3 - 0.5) * meshPitch;
									cPointD.x = ((double)num5 - 0.5) * meshPitch;
									// The first call passes the negated angle, scale 1 and the
									// area's origin point. The second maps into sheet units with
									// scale 1000/ZumenScale, the sheet's origin and half the
									// sheet's size.
									GlobalObjects.dcal_cvt(cPointD.x, cPointD.y, 0.0, 0.0, Math.Cos(-num), Math.Sin(-num), 1.0, point.x, point.y, out cPointD.x, out cPointD.y);
									GlobalObjects.dcal_cvt(cPointD.x, cPointD.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(num), Math.Sin(num), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out cPointD.x, out cPointD.y);
									cPointD.x += Ox;
									cPointD.y = ScreenPosY(cPointD.y + Oy);
								}
								CPointD cPointD2 = default(CPointD);
								cPointD2.y = ((double)num3 + 0.5) * meshPitch;
								cPointD2.x = ((double)num5 + 0.5) * meshPitch;
								GlobalObjects.dcal_cvt(cPointD2.x, cPointD2.y, 0.0, 0.0, Math.Cos(-num), Math.Sin(-num), 1.0, point.x, point.y, out cPointD2.x, out cPointD2.y);
								GlobalObjects.dcal_cvt(cPointD2.x, cPointD2.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(num), Math.Sin(num), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out cPointD2.x, out cPointD2.y);
								cPointD2.x += Ox;
								cPointD2.y = ScreenPosY(cPointD2.y + Oy);
								num4 = 1;
								// A cell wholly left, right, above or below ScreenRecF is skipped.
								// The left edge still advances, so the next cell in the run stays
								// joined.
								if (cPointD2.x < (double)ScreenRecF.Left || cPointD.x > (double)ScreenRecF.Right)
								{
									cPointD.x = cPointD2.x;
								}
								else if (cPointD.y < (double)ScreenRecF.Top || cPointD2.y > (double)ScreenRecF.Bottom)
								{
									cPointD.x = cPointD2.x;
								}
								else
								{
									// The rectangle's top is the end corner's Y and its height is
									// the start Y minus the end Y. This expects the upper corner
									// to map to a smaller screen Y.
									grp.FillRectangle(solidBrush, (float)cPointD.x, (float)cPointD2.y, (float)(cPointD2.x - cPointD.x), (float)(cPointD.y - cPointD2.y));
									cPointD.x = cPointD2.x;
								}
							}
							num5++;
						}
						num3++;
					}
					num2++;
				}
				grp.ResetClip();
			}
			else
			{
				CPointD[] pts = new CPointD[2];
				RectangleF clipRect = new RectangleF((float)Ox, (float)ScreenPosY((double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + Oy), (float)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, (float)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight);
				grp.SetClip(clipRect);
				PointF[] points = new PointF[5];
				int num6 = 0;
				while (num6 < CalACnt)
				{
					CPointD point2 = CalArea[num6].GetPoint();
					double meshPitch2 = CalArea[num6].GetMeshPitch();
					int mxCount2 = DigitalMap[num6].GetmxCount();
					int count2 = DigitalMap[num6].GetmyCount();
					int num7 = 0;
					// The four passes cover the bottom row, the top row (count-1), the left column
					// and the right column. With mxCount 5 and count 4, pass 1 is row 3, columns
					// 0–4, and pass 3 is rows 0–3, column 4.
					while (num7 < 4)
					{
						int num8;
						int num9;
						int num10;
						int num11;
						if (num7 == 0)
						{
							num8 = 0;
							num9 = 1;
							num10 = 0;
							num11 = mxCount2;
						}
						else if (num7 == 1)
						{
							num8 = count2 - 1;
							num9 = count2;
							num10 = 0;
							num11 = mxCount2;
						}
						else if (num7 == 2)
						{
							num8 = 0;
							num9 = count2;
							num10 = 0;
							num11 = 1;
						}
						else
						{
							num8 = 0;
							num9 = count2;
							num10 = mxCount2 - 1;
							num11 = mxCount2;
						}
						int num12 = num8;
						while (num12 < num9)
						{
							int num13 = 0;
							CPointD cPointD3 = new CPointD(0.0, 0.0);
							int num14 = num10;
							while (num14 < num11)
							{
								if (DigitalMap[num6].GetLSw2(num12, num14) >= 0)
								{
									num13 = 0;
								}
								else
								{
									if (num13 == 0)
									{
										// On the outer side of each pass, the cell is cut at the
										// grid line. Only the half strip beyond the outermost node
										// is filled: with pitch 10, pass 0, row 0, column 2 fills
										// x 15..25 and y -5..0.
										if (num7 == 1)
										{
											cPointD3.y = (double)num12 * meshPitch2;
										}
										else
										{
											cPointD3.y = ((double)num12 - 0.5) * meshPitch2;
										}
										if (num7 == 3)
										{
											cPointD3.x = (double)num14 * meshPitch2;
										}
										else
										{
											cPointD3.x = ((double)num14 - 0.5) * meshPitch2;
										}
										GlobalObjects.dcal_cvt(cPointD3.x, cPointD3.y, 0.0, 0.0, Math.Cos(-num), Math.Sin(-num), 1.0, point2.x, point2.y, out cPointD3.x, out cPointD3.y);
										GlobalObjects.dcal_cvt(cPointD3.x, cPointD3.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(num), Math.Sin(num), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out cPointD3.x, out cPointD3.y);
										cPointD3.x += Ox;
										cPointD3.y = ScreenPosY(cPointD3.y + Oy);
									}
									CPointD cPointD4 = default(CPointD);
									if (num7 == 0)
									{
										cPointD4.y = (double)num12 * meshPitch2;
									}
									else
									{
										cPointD4.y = ((double)num12 + 0.5) * meshPitch2;
									}
									if (num7 == 2)
									{
										cPointD4.x = (double)num14 * meshPitch2;
									}
									else
									{
										cPointD4.x = ((double)num14 + 0.5) * meshPitch2;
									}
									GlobalObjects.dcal_cvt(cPointD4.x, cPointD4.y, 0.0, 0.0, Math.Cos(-num), Math.Sin(-num), 1.0, point2.x, point2.y, out cPointD4.x, out cPointD4.y);
									GlobalObjects.dcal_cvt(cPointD4.x, cPointD4.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(num), Math.Sin(num), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out cPointD4.x, out cPointD4.y);
									cPointD4.x += Ox;
									cPointD4.y = ScreenPosY(cPointD4.y + Oy);
									num13 = 1;
									if (cPointD4.x < (double)ScreenRecF.Left || cPointD3.x > (double)ScreenRecF.Right)
									{
										cPointD3.x = cPointD4.x;
									}
									else if (cPointD3.y < (double)ScreenRecF.Top || cPointD4.y > (double)ScreenRecF.Bottom)
									{
										cPointD3.x = cPointD4.x;
									}
									else
									{
										// The four mapped corners go into a polygon closed by
										// repeating the first point.
										PointF point3 = new PointF((float)cPointD3.x, (float)cPointD3.y);
										PointF point4 = new PointF((float)cPointD3.x, (float)cPointD4.y);
										PointF point5 = new PointF((float)cPointD4.x, (float)cPointD4.y);
										PointF point6 = new PointF((float)cPointD4.x, (float)cPointD3.y);
										points = new PointF[]
										{
											point3,
											point4,
											point5,
											point6,
											point3
										};
										grp.FillPolygon(solidBrush, points);
										cPointD3.x = cPointD4.x;
									}
								}
								num14++;
							}
							num12++;
						}
						num7++;
					}
					num6++;
				}
				points = null;
				grp.ResetClip();
				// This loop runs CalACnt+1 times, so BlkXY needs that many entries. Entry 0 is
				// clipped to the whole sheet, and entry i to the sheet part of area i-1.
				for (int num15 = 0; num15 < CalACnt + 1; num15++)
				{
					if (num15 == 0)
					{
						clipRect = new RectangleF((float)Ox, (float)ScreenPosY((double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + Oy), (float)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, (float)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight);
						grp.SetClip(clipRect);
					}
					else
					{
						pts[0].x = CalArea[num15 - 1].GetPoint().x;
						pts[0].y = CalArea[num15 - 1].GetPoint().y;
						// The far corner is the origin plus pitch times (count-1) on each axis.
						// For example, origin (100,200), pitch 10 and counts 11 and 6 give
						// (200,250).
						pts[1].x = CalArea[num15 - 1].GetPoint().x + CalArea[num15 - 1].GetMeshPitch() * (double)(CalArea[num15 - 1].GetMeshCountX() - 1);
						pts[1].y = CalArea[num15 - 1].GetPoint().y + CalArea[num15 - 1].GetMeshPitch() * (double)(CalArea[num15 - 1].GetMeshCountY() - 1);
						// Only the far corner gets the negated-angle step, using the area origin
						// as both base and offset. Then both corners go through the sheet mapping.
						GlobalObjects.dcal_cvt(pts[1].x, pts[1].y, pts[0].x, pts[0].y, Math.Cos(-num), Math.Sin(-num), 1.0, pts[0].x, pts[0].y, out pts[1].x, out pts[1].y);
						GlobalObjects.dcal_cvt(pts[0].x, pts[0].y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(num), Math.Sin(num), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out pts[0].x, out pts[0].y);
						GlobalObjects.dcal_cvt(pts[1].x, pts[1].y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(num), Math.Sin(num), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out pts[1].x, out pts[1].y);
						// The area's bounds are clamped to 0..ZumenWidth and 0..ZumenHight before
						// Ox and ScreenPosY are applied.
						double x = Math.Max(pts[0].x, 0.0);
						float num16 = (float)(x + Ox);
						x = Math.Min(pts[1].x, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth);
						float num17 = (float)(x + Ox);
						x = Math.Min(pts[1].y, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight);
						float num18 = (float)ScreenPosY(x + Oy);
						x = Math.Max(pts[0].y, 0.0);
						float num19 = (float)ScreenPosY(x + Oy);
						// An area with no overlap gives a negative width or height and is skipped
						// without setting a clip.
						if ((double)(num17 - num16) < 0.0 || (double)(num19 - num18) < 0.0)
						{
							continue;
						}
						clipRect = new RectangleF(num16, num18, num17 - num16, num19 - num18);
						grp.SetClip(clipRect);
					}
					int num20 = 0;
					while (num20 < BlkXY[num15].GetCount())
					{
						int ptCnt = BlkXY[num15].GetptCnt(num20);
						// Blocks with three or fewer points are never filled.
						if (ptCnt > 3)
						{
							CPointD[] point7 = BlkXY[num15].GetPoint(num20);
							points = new PointF[ptCnt];
							int num21 = 0;
							int num22 = 0;
							while (num22 < ptCnt)
							{
								double x;
								double y;
								GlobalObjects.dcal_cvt(point7[num22].x, point7[num22].y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(num), Math.Sin(num), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out x, out y);
								points[num22] = new PointF((float)(x + Ox), (float)ScreenPosY(y + Oy));
								// num21 latches once any vertex lies inside ScreenRecF. A polygon
								// is filled only when at least one of its own vertices is on
								// screen.
								if (num21 == 0 && (double)points[num22].X >= (double)ScreenRecF.Left && (double)points[num22].X <= (double)ScreenRecF.Right && (double)points[num22].Y >= (double)ScreenRecF.Top && (double)points[num22].Y <= (double)ScreenRecF.Bottom)
								{
									num21 = 1;
								}
								num22++;
							}
							if (num21 == 1)
							{
								grp.FillPolygon(solidBrush, points);
							}
							points = null;
						}
						num20++;
					}
					grp.ResetClip();
				}
				pts = null;
			}
			// The brush is disposed on both drawing paths; the early return at the top never
			// creates one.
			solidBrush.Dispose();
		}

		private void DrawFigure(Graphics g)
		{
			// Msy starts at -1 on each pass, and newFont is disposed afterwards only if Msy became
			// positive during the loop.
			this.Msy = -1.0;
			int num = 0;
			while (num < this.Juncnt)
			{
				// Each Jun entry gives a kind and an index into that kind's array. Kinds 1, 2 and
				// any unlisted kind draw nothing.
				int num2 = this.Jun[num].cmdnum;
				int cmdkind = this.Jun[num].cmdkind;
				switch (cmdkind)
				{
				case 1:
				case 2:
					break;
				case 3:
				{
					// The layer is found from the element's pno, and the line type from that
					// layer's lno. Coordinates are shifted by Ox/Oy before drawing.
					int num3 = this.RtnLayerNo(this.Dline[num2].pno, this.Layercnt);
					int num4 = this.RtnLtypeNo(this.Layer[num3].lno, this.Ltypecnt);
					this.Dsp_Dline(this.Dline[num2].xa + this.Ox, this.Dline[num2].ya + this.Oy, this.Dline[num2].xb + this.Ox, this.Dline[num2].yb + this.Oy, num3, num4, g);
					break;
				}
				case 4:
				{
					int num5 = this.RtnLayerNo(this.Plline[num2].pno, this.Layercnt);
					int num6 = this.RtnLtypeNo(this.Layer[num5].lno, this.Ltypecnt);
					this.Dsp_Plline(this.Plline[num2].xa + this.Ox, this.Plline[num2].ya + this.Oy, this.Plline[num2].psw, this.Plline[num2].csw, num5, num6, g);
					break;
				}
				case 5:
				{
					int num7 = this.RtnLayerNo(this.Aploff[num2].pno, this.Layercnt);
					int num8 = this.RtnLtypeNo(this.Layer[num7].lno, this.Ltypecnt);
					this.Dsp_Aploff(this.Aploff[num2].xa + this.Ox, this.Aploff[num2].ya + this.Oy, this.Aploff[num2].r, this.Aploff[num2].pk, num7, num8, g);
					break;
				}
				case 7:
				{
					int num9 = this.RtnLayerNo(this.Gcir[num2].pno, this.Layercnt);
					int num10 = this.RtnLtypeNo(this.Layer[num9].lno, this.Ltypecnt);
					this.Dsp_Gcir(this.Gcir[num2].xs + this.Ox, this.Gcir[num2].ys + this.Oy, this.Gcir[num2].xc + this.Ox, this.Gcir[num2].yc + this.Oy, this.Gcir[num2].xe + this.Ox, this.Gcir[num2].ye + this.Oy, this.Gcir[num2].ic, num9, num10, g);
					break;
				}
				case 8:
				{
					int num11 = this.RtnLayerNo(this.Arohd[num2].pno, this.Layercnt);
					int num12 = this.RtnLtypeNo(this.Layer[num11].lno, this.Ltypecnt);
					this.Dsp_Arohd(this.Arohd[num2].xa + this.Ox, this.Arohd[num2].ya + this.Oy, this.Arohd[num2].xb + this.Ox, this.Arohd[num2].yb + this.Oy, this.Arohd[num2].al, this.Arohd[num2].aw, this.Arohd[num2].ic, num11, num12, g);
					break;
				}
				case 9:
				{
					int num13 = this.RtnLayerNo(this.Vkanji[num2].pno, this.Layercnt);
					// Text takes only a layer index, for its colour; no line type is looked up.
					this.Dsp_Vkanji(this.Vkanji[num2].posx + this.Ox, this.Vkanji[num2].posy + this.Oy, this.Vkanji[num2].height, this.Vkanji[num2].width, this.Vkanji[num2].space, this.Vkanji[num2].moji, this.Vkanji[num2].rad, num13, g);
					break;
				}
				}
				num++;
			}
			if (this.Msy > 0.0)
			{
				this.newFont.Dispose();
			}
		}

		/// <summary>
		/// Dsp_Dline is the single line entry used by every other shape routine, and it passes
		/// straight to Dsp_Dline1.
		/// </summary>
		private void Dsp_Dline(double xa, double ya, double xb, double yb, int lyno, int ltno, Graphics g)
		{
			this.Dsp_Dline1(xa, ya, xb, yb, lyno, ltno, g);
		}

		private void Dsp_Dline1(double xa, double ya, double xb, double yb, int lyno, int ltno, Graphics g)
		{
			double num = xa;
			double num2 = this.ScreenPosY(ya);
			double num3 = xb;
			double num4 = this.ScreenPosY(yb);
			// A line is rejected only when both ends lie beyond the same edge of ScreenRecF. Other
			// off-screen lines are still drawn.
			if (num < (double)this.ScreenRecF.Left && num3 < (double)this.ScreenRecF.Left)
			{
				return;
			}
			if (num > (double)this.ScreenRecF.Right && num3 > (double)this.ScreenRecF.Right)
			{
				return;
			}
			if (num2 < (double)this.ScreenRecF.Top && num4 < (double)this.ScreenRecF.Top)
			{
				return;
			}
			if (num2 > (double)this.ScreenRecF.Bottom && num4 > (double)this.ScreenRecF.Bottom)
			{
				return;
			}
			double num5 = xb - xa;
			double num6 = yb - ya;
			// Segments shorter than 0.001 on both axes are dropped.
			if (Math.Abs(num5) < 0.001 && Math.Abs(num6) < 0.001)
			{
				return;
			}
			Color aColor = this.RtnColor(this.Layer[lyno].clno);
			// Layer line widths are stored in hundredths: an lw of 35 gives a 0.35 pen.
			float penWidth = this.Layer[lyno].lw / 100f;
			Pen pen = new Pen(aColor);
			pen.Width = penWidth;
			int num7 = this.Ltype[ltno].lt;
			// A solid line is drawn for line type 0 or an lt outside 1–4. An lt of 1 is then
			// treated as 2.
			if (ltno == 0 || num7 <= 0 || num7 > 4)
			{
				g.DrawLine(pen, (float)num, (float)num2, (float)num3, (float)num4);
			}
			else
			{
				double num8 = Math.Sqrt(num5 * num5 + num6 * num6);
				// A patterned line of length 0.1 or less draws nothing at all.
				if (num8 > 0.1)
				{
					if (num7 < 2)
					{
						num7 = 2;
					}
					else if (num7 > 4)
					{
						num7 = 4;
					}
					double num9 = this.Ltype[ltno].rl;
					double num10 = this.Ltype[ltno].dl;
					// One period is a long dash rl, then (lt-1) short dashes of length dl, with a
					// gap of dl after each dash. This gives (2lt-3)·dl of non-long length per
					// period: dl for lt 2 and 5dl for lt 4.
					double num11 = num10 * (double)(num7 * 2 - 3);
					// The number of long dashes is rounded and is at least 2. num13 is the nominal
					// pattern length, and every step is scaled by the real delta over num13 so the
					// pattern fits end to end. Example: length 100, rl 10, dl 2, lt 2 gives 9
					// dashes, a nominal 106, dashes of about 9.43 and gaps of about 1.89.
					int num12 = (int)((num8 + num11) / (num9 + num11) + 0.5);
					if (num12 < 2)
					{
						num12 = 2;
					}
					double num13 = num9 * (double)num12 + num11 * (double)(num12 - 1);
					double num14 = xa;
					double num15 = ya;
					for (int num16 = 1; num16 < num12 + 1; num16++)
					{
						double num19 = num14 + num5 * num9 / num13;
						double num20 = num15 + num6 * num9 / num13;
						num = num14;
						num2 = this.ScreenPosY(num15);
						num3 = num19;
						num4 = this.ScreenPosY(num20);
						g.DrawLine(pen, (float)num, (float)num2, (float)num3, (float)num4);
						// The loop stops after the last long dash, so no gap or short dash trails
						// past xb.
						if (num16 == num12)
						{
							break;
						}
						num14 = num19 + num5 * num10 / num13;
						num15 = num20 + num6 * num10 / num13;
						for (int num21 = 1; num21 < num7 - 1; num21++)
						{
							num19 = num14 + num5 * num10 / num13;
							num20 = num15 + num6 * num10 / num13;
							num = num14;
							num2 = this.ScreenPosY(num15);
							num3 = num19;
							num4 = this.ScreenPosY(num20);
							g.DrawLine(pen, (float)num, (float)num2, (float)num3, (float)num4);
							num14 = num19 + num5 * num10 / num13;
							num15 = num20 + num6 * num10 / num13;
						}
					}
				}
			}
			pen.Dispose();
		}

		/// <summary>
		/// psw 0 starts a polyline and psw 1 continues it. psw 2 ends it, and with csw 1 it also
		/// closes back to the first point; P_xb/P_yb always becomes this point.
		/// </summary>
		private void Dsp_Plline(double xa, double ya, int psw, int csw, int lyno, int ltno, Graphics g)
		{
			if (psw == 0)
			{
				this.P_x0 = xa;
				this.P_y0 = ya;
			}
			else
			{
				this.Dsp_Dline(this.P_xb, this.P_yb, xa, ya, lyno, ltno, g);
				if (psw == 2 && csw == 1)
				{
					this.Dsp_Dline(xa, ya, this.P_x0, this.P_y0, lyno, ltno, g);
				}
			}
			this.P_xb = xa;
			this.P_yb = ya;
		}

		private void Dsp_Aploff(double xa, double ya, double r, int pk, int lyno, int ltno, Graphics g)
		{
			// r comes in as a diameter and is halved to a radius.
			r *= 0.5;
			// The tens digit of pk picks the outline: 0 none, 1 a circle, 2 two circles (r and
			// r/2), 3 a square of side 2r, 4 a triangle. A tens digit of 5 or more draws nothing.
			// The units digit picks the inner mark.
			int num = pk / 10;
			int num2 = pk - num * 10;
			double num4;
			double num5;
			if (num < 1)
			{
				double num3 = r;
				num4 = r;
				num5 = num3;
			}
			else if (num < 2)
			{
				// Passing the same start and end point with ic 1 makes Dsp_Gcir draw a full
				// circle.
				this.Dsp_Gcir(xa - r, ya, xa, ya, xa - r, ya, 1, lyno, ltno, g);
				double num3 = r;
				num4 = r;
				num5 = num3;
			}
			else if (num < 3)
			{
				this.Dsp_Gcir(xa - r, ya, xa, ya, xa - r, ya, 1, lyno, ltno, g);
				this.Dsp_Gcir(xa - r * 0.5, ya, xa, ya, xa - r * 0.5, ya, 1, lyno, ltno, g);
				double num3 = r * 0.5;
				num4 = r * 0.5;
				num5 = num3;
			}
			else if (num < 4)
			{
				this.Dsp_Dline(xa - r, ya - r, xa - r, ya + r, lyno, ltno, g);
				this.Dsp_Dline(xa - r, ya + r, xa + r, ya + r, lyno, ltno, g);
				this.Dsp_Dline(xa + r, ya + r, xa + r, ya - r, lyno, ltno, g);
				this.Dsp_Dline(xa + r, ya - r, xa - r, ya - r, lyno, ltno, g);
				double num3 = r;
				// num4 is the half-diagonal, so the X mark's arms (num4/√2 = r) reach the square's
				// corners.
				num4 = r * Math.Sqrt(2.0);
				num5 = num3;
			}
			else
			{
				if (num >= 5)
				{
					return;
				}
				// The triangle's vertices lie on radius r, at the top and at ±√3/2·r, -r/2.
				double num6 = Math.Sqrt(3.0) / 2.0 * r;
				double num7 = r / 2.0;
				this.Dsp_Dline(xa - num6, ya - num7, xa, ya + r, lyno, ltno, g);
				this.Dsp_Dline(xa, ya + r, xa + num6, ya - num7, lyno, ltno, g);
				this.Dsp_Dline(xa + num6, ya - num7, xa - num6, ya - num7, lyno, ltno, g);
				double num3 = r * 0.5;
				num4 = Math.Sqrt((r - num6) * (r - num6) + num7 * num7);
				num5 = num3;
			}
			// Units digit 2 gives a tiny circle of radius 0.1, 3 a plus, 4 an X, 5 a vertical bar
			// and 6 a horizontal bar. Other values add nothing; for example, pk 23 draws two
			// circles and a plus with arms of r/2.
			if (num2 >= 2)
			{
				if (num2 < 3)
				{
					this.Dsp_Gcir(xa - 0.1, ya, xa, ya, xa - 0.1, ya, 1, lyno, ltno, g);
					return;
				}
				if (num2 < 4)
				{
					this.Dsp_Dline(xa - num5, ya, xa + num5, ya, lyno, ltno, g);
					this.Dsp_Dline(xa, ya + num5, xa, ya - num5, lyno, ltno, g);
					return;
				}
				if (num2 < 5)
				{
					double num8 = num4 / Math.Sqrt(2.0);
					this.Dsp_Dline(xa - num8, ya - num8, xa + num8, ya + num8, lyno, ltno, g);
					this.Dsp_Dline(xa - num8, ya + num8, xa + num8, ya - num8, lyno, ltno, g);
					return;
				}
				if (num2 < 6)
				{
					this.Dsp_Dline(xa, ya + num5, xa, ya - num5, lyno, ltno, g);
					return;
				}
				if (num2 < 7)
				{
					this.Dsp_Dline(xa - num5, ya, xa + num5, ya, lyno, ltno, g);
				}
			}
		}

		private void Dsp_Gcir(double xs, double ys, double xc, double yc, double xe, double ye, int ic, int lyno, int ltno, Graphics g)
		{
			double num = 0.017453292519943295;
			double num2 = 0.0;
			double num3 = 0.0;
			// Any ic other than 1 swaps the start and end, so the arc always runs with increasing
			// angle from start to end.
			if (ic != 1)
			{
				double num4 = xs;
				double num5 = ys;
				xs = xe;
				ys = ye;
				xe = num4;
				ye = num5;
			}
			// The radius is the mean of the centre-to-start and centre-to-end distances, which
			// evens out small mismatches.
			double num6 = Math.Sqrt((xs - xc) * (xs - xc) + (ys - yc) * (ys - yc));
			double num7 = Math.Sqrt((xe - xc) * (xe - xc) + (ye - yc) * (ye - yc));
			double num8 = (num6 + num7) / 2.0;
			// A point on the centre keeps angle 0 instead of calling Atan2 on zero offsets.
			if (Math.Abs(xs - xc) > 0.001 || Math.Abs(ys - yc) > 0.001)
			{
				num2 = Math.Atan2(ys - yc, xs - xc) / num;
			}
			if (Math.Abs(xe - xc) > 0.001 || Math.Abs(ye - yc) > 0.001)
			{
				num3 = Math.Atan2(ye - yc, xe - xc) / num;
			}
			if (num2 < 0.0)
			{
				num2 += 360.0;
			}
			if (num3 < 0.0)
			{
				num3 += 360.0;
			}
			// The end is pushed above the start. A start of 350° and an end of 10° becomes
			// 350..370, a 20° sweep; equal angles become a full turn.
			if (num2 >= num3)
			{
				num3 += 360.0;
			}
			// Start and end coinciding within 1e-6 draws a full 0–360 circle.
			if (Math.Abs(xs - xe) < 1E-06 && Math.Abs(ys - ye) < 1E-06)
			{
				this.s_gcir(xc, yc, num8, 0.0, 360.0, lyno, ltno, g);
				return;
			}
			this.s_gcir(xc, yc, num8, num2, num3, lyno, ltno, g);
		}

		private void s_gcir(double xx, double yy, double rr, double ta, double tb, int lyno, int ltno, Graphics g)
		{
			this.Dsp_Delips(xx, yy, rr, rr, 0.0, ta, tb, lyno, ltno, g);
		}

		/// <summary>
		/// Draws an ellipse arc centred at (xa,ya) with axes a and b, rotated by c degrees, from d
		/// to e degrees, as a polyline.
		/// </summary>
		private void Dsp_Delips(double xa, double ya, double a, double b, double c, double d, double e, int lyno, int ltno, Graphics g)
		{
			double num = 0.017453292519943278;
			if (e < d)
			{
				e += 360.0;
			}
			double num2 = c * num;
			double num3 = d * num;
			double num4 = e * num;
			// The segment count is the sweep in radians times a times 10, with a minimum of 8. A
			// full circle of radius 1 gives 62 segments, and b does not affect the count.
			int num5 = (int)(Math.Abs(num4 - num3) * a * 10.0);
			if (num5 < 8)
			{
				num5 = 8;
			}
			double num6 = (num4 - num3) / (double)num5;
			int num8;
			// A sweep of exactly 360° is treated as closed: it uses num5 points and csw 1, so the
			// last point joins back to the first. An open arc uses num5+1 points so that the end
			// angle is reached.
			if (Math.Abs(e - d) > 359.999999 && Math.Abs(e - d) < 360.000001)
			{
				num8 = 1;
			}
			else
			{
				num8 = 0;
			}
			int num9;
			if (num8 == 1)
			{
				num9 = num5;
			}
			else
			{
				num9 = num5 + 1;
			}
			for (int num10 = 0; num10 < num9; num10++)
			{
				double num14 = a * Math.Cos(num6 * (double)num10 + num3);
				double num15 = b * Math.Sin(num6 * (double)num10 + num3);
				double num16 = xa + num14 * Math.Cos(num2) - num15 * Math.Sin(num2);
				double num17 = ya + num15 * Math.Cos(num2) + num14 * Math.Sin(num2);
				// The first point starts the polyline, the last ends it, and the rest continue it.
				// This relies on Dsp_Plline's shared P_ state.
				if (num10 == 0)
				{
					this.Dsp_Plline(num16, num17, 0, num8, lyno, ltno, g);
				}
				else if (num10 == num9 - 1)
				{
					this.Dsp_Plline(num16, num17, 2, num8, lyno, ltno, g);
				}
				else
				{
					this.Dsp_Plline(num16, num17, 1, num8, lyno, ltno, g);
				}
			}
		}

		private void Dsp_Arohd(double xa, double ya, double xb, double yb, double al, double aw, int ic, int lyno, int ltno, Graphics g)
		{
			double num = xb - xa;
			double num2 = yb - ya;
			double num3 = Math.Sqrt(num * num + num2 * num2);
			// Both components are divided by the shaft length to give a unit direction.
			num /= num3;
			num2 /= num3;
			// Each barb end lies al back from its tip along the shaft and aw/2 to either side.
			double num4 = xa + num * al + num2 * aw / 2.0;
			double num5 = ya + num2 * al - num * aw / 2.0;
			double num6 = xa + num * al - num2 * aw / 2.0;
			double num7 = ya + num2 * al + num * aw / 2.0;
			double num8 = xb - num * al + num2 * aw / 2.0;
			double num9 = yb - num2 * al - num * aw / 2.0;
			double num10 = xb - num * al - num2 * aw / 2.0;
			double num11 = yb - num2 * al + num * aw / 2.0;
			// ic above 19 adds a head at (xa,ya), and ic above 9 adds the shaft. The head at
			// (xb,yb) is always drawn: ic 5 gives only that head, and ic 25 gives both heads and
			// the shaft.
			if (ic > 19)
			{
				this.Dsp_Dline(num4, num5, xa, ya, lyno, ltno, g);
				this.Dsp_Dline(num6, num7, xa, ya, lyno, ltno, g);
			}
			if (ic > 9)
			{
				this.Dsp_Dline(xa, ya, xb, yb, lyno, ltno, g);
			}
			this.Dsp_Dline(num8, num9, xb, yb, lyno, ltno, g);
			this.Dsp_Dline(num10, num11, xb, yb, lyno, ltno, g);
		}

		private void Dsp_Vkanji(double posx, double posy, double height, double width, double space, string moji, double rad, int lyno, Graphics g)
		{
			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			// The loop ends on the Shift_JIS byte count, not the character count. num2 tracks the
			// bytes consumed and num3 the character index.
			int byteCount = encoding.GetByteCount(moji);
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = 0;
			int num5 = 0;
			SolidBrush brush = new SolidBrush(this.RtnColor(this.Layer[lyno].clno));
			double num6 = posx;
			double num9;
			double num8;
			// The three position pairs all start at the text origin and are updated by p_vkanji
			// through ref.
			double num7 = num8 = (num9 = num6);
			double num10 = posy;
			double num13;
			double num12;
			double num11 = num12 = (num13 = num10);
			while (num2 < byteCount)
			{
				// The escapes \M, \U and \D, in either case, flush the pending text through
				// p_vkanji and set mode num5 to 0, 1 or 2. The loop does not advance num2 or num3
				// here, so moving past an escape depends on p_vkanji's ref updates.
				if (moji[num3] == '\\' && (moji[num3 + 1] == 'M' || moji[num3 + 1] == 'm'))
				{
					this.p_vkanji(num5, ref num4, ref num2, ref num, ref num3, ref num7, ref num11, ref num8, ref num12, ref num9, ref num13, posx, posy, height, width, space, moji, rad, brush, g);
					num5 = 0;
				}
				else if (moji[num3] == '\\' && (moji[num3 + 1] == 'U' || moji[num3 + 1] == 'u'))
				{
					this.p_vkanji(num5, ref num4, ref num2, ref num, ref num3, ref num7, ref num11, ref num8, ref num12, ref num9, ref num13, posx, posy, height, width, space, moji, rad, brush, g);
					num5 = 1;
				}
				else if (moji[num3] == '\\' && (moji[num3 + 1] == 'D' || moji[num3 + 1] == 'd'))
				{
					this.p_vkanji(num5, ref num4, ref num2, ref num, ref num3, ref num7, ref num11, ref num8, ref num12, ref num9, ref num13, posx, posy, height, width, space, moji, rad, brush, g);
					num5 = 2;
				}
				else
				{
					// Each ordinary character adds 1 or 2 to the byte counter, according to its
					// Shift_JIS width, and 1 to the pending character count num.
					if (encoding.GetByteCount(moji.Substring(num3, 1)) == 1)
					{
						num2++;
					}
					else
					{
						num2 += 2;
					}
					num++;
					num3++;
				}
			}
			// A final flush draws whatever text remains after the last escape.
			this.p_vkanji(num5, ref num4, ref num2, ref num, ref num3, ref num7, ref num11, ref num8, ref num12, ref num9, ref num13, posx, posy, height, width, space, moji, rad, brush, g);
			brush.Dispose();
		}
	}
}
