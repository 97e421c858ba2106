/*
 * Writes calculation-point annotations for the current drawing sheet into a plot stream, plus
 * small helpers for screen Y flipping, colour lookup and index range checks. PltSansyutu reads
 * each point's attributes from the parent MainFrm, filters them by a model-coordinate window,
 * converts them to sheet units with dcal_cvt and drops anything off the sheet. The sheet's SanSSw
 * switch picks the layout. One layout labels each point with its results beside it. The other
 * draws markers, measures column widths in one pass and then draws a bordered table of rows at
 * Sansyutu_Hyo.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using AECLicense2;



namespace Ene_Win
{
	public partial class EneFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The four bounds are a window in model coordinates; a point outside it is skipped before
		/// any conversion. Every mark and string is written with pen 12.
		/// </summary>
		private void PltSansyutu(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			int i;
			int pen_No = 12;
			CSansyutuZokusei sansyutu_zokusei;
			int ai, mi;
			string wrk_arr;
			CPointD ppt;
			double w1;
			double px, py;
			// Sheet angle in degrees; it is turned into cos and sin for each dcal_cvt call and
			// also enters the direction formula.
			double jiskaku = Gamen.GetAngle();
			int keta;

			// Zero gives labels next to each point; any other value gives table mode.
			if (Zmn_Inf[Ene_Inf.CurZmnNo].SanSSw == 0) {

				for (i = 0; i < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); i++) {
					sansyutu_zokusei = ((MainFrm)MdiParent).Sansyutu.GetZokusei(i);

					// A pen number of 0 means the point is not plotted; both layouts skip such
					// points.
					if (sansyutu_zokusei.GetPenNo() != 0) {
						ppt = sansyutu_zokusei.GetPoint();
						// Two filters apply: this one in model units, and the one after dcal_cvt
						// in sheet units (0..ZumenWidth, 0..ZumenHight). dcal_cvt gets the scale
						// factor 1000/ZumenScale, so a ZumenScale of 500 gives 2, and it gets half
						// the sheet size as an offset.
						if (ppt.x < xxmin || ppt.x > xxmax || ppt.y < yymin || ppt.y > yymax) {
							continue;
						}

						// 任意点の座標
						GlobalObjects.dcal_cvt(ppt.x, ppt.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
							Math.Cos(jiskaku * Math.PI / 180.0), Math.Sin(jiskaku * Math.PI / 180.0),
							1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
							Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out px, out py);
						if (px < 0 || px > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth
							|| py < 0 || py > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight) {
							continue;
						}

						// 点と文字の描画
						if (sansyutu_zokusei.GetFlag() == 0) {
							// Flag 0 and other flags draw different marker codes (21 and 11), both
							// at size 3. The name follows in 3-unit text, offset by (+2, -1.5).
							p_aploff(file, px, py, 3, 21, pen_No);
						} else {
							p_aploff(file, px, py, 3, 11, pen_No);
						}
						vkanji(file, px + 2, py - 1.5, 3, 3, 0, sansyutu_zokusei.GetName(), 0, pen_No);


						// Flag 1 points get only the marker and name, with no result label.
						if (sansyutu_zokusei.GetFlag() == 1) {
							continue;
						}

						// Label position for point i on the current sheet. When both coordinates
						// exceed 9.99999999e+07 the label is skipped, so values that large act as
						// a sentinel.
						ppt = Sansyutu_Plt[Ene_Inf.CurZmnNo, i];
						if (ppt.x > 9.99999999e+07 && ppt.y > 9.99999999e+07) {
							continue;
						}
						// Sansyutu_M gives the indices into DigitalMap for point i. Both are
						// range-checked, against CalACnt and GetmsCount, before any lookup, so a
						// bad pair skips the label instead of throwing.
						ai = Sansyutu_M[i, 0];
						mi = Sansyutu_M[i, 1];
						if (ai < 0 || ai >= this.CalACnt || mi < 0 || mi >= DigitalMap[ai].GetmsCount()) {
							continue;
						}
						if (ppt.x < xxmin || ppt.x > xxmax || ppt.y < yymin || ppt.y > yymax) {
							continue;
						}

						// 任意点の座標
						GlobalObjects.dcal_cvt(ppt.x, ppt.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
							Math.Cos(jiskaku * Math.PI / 180.0), Math.Sin(jiskaku * Math.PI / 180.0),
							1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
							Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out px, out py);
						if (px < 0 || px > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth
							|| py < 0 || py > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight) {
							continue;
						}

						// 文字を描く
						wrk_arr = "算出－" + sansyutu_zokusei.GetName();
						// The title line sits 5 units above the value line drawn at py.
						vkanji(file, px, py + 5.0, 4.0, 4.0, 0, wrk_arr, 0, pen_No);

						// h always has 3 decimals. The suffix depends on FlagKDH 0, 1 or 2, and
						// any other value takes the last branch. The backslash sequences are
						// passed to vkanji as they stand.
						wrk_arr = string.Format("h={0, 6:F3}m", DigitalMap[ai].GetValue(mi).GetH());
						if (Ene_Inf.FlagKDH == 0) {
							wrk_arr = wrk_arr + ",H\\d1/3\\m=";
						}
						else if (Ene_Inf.FlagKDH == 1) {
							wrk_arr = wrk_arr + ",H\\d1/3\\m/H\\d0\\m=";
						}
						else if (Ene_Inf.FlagKDH == 2) {
							wrk_arr = wrk_arr + ",H\\d0\\m'=";
						}
						else {
							wrk_arr = wrk_arr + ",H\\d0\\m'/H\\d0\\m=";
						}
						// With HDecimal <= 0 the value is rounded by adding 0.5 and truncating:
						// 1.46 gives 1 and 1.5 gives 2. Otherwise the width is 3+HDecimal, so
						// HDecimal 2 builds the format "{0,5:F2}".
						if (Ene_Inf.HDecimal <= 0) {
							wrk_arr = wrk_arr + string.Format("{0, 2:D}", (int)(DigitalMap[ai].GetValue(mi).
								GetKDH(Ene_Inf.FlagKDH, DigitalMap[0].GetH0()) + 0.5));
						}
						else {
							wrk_arr = wrk_arr + string.Format("{0," + (3 + Ene_Inf.HDecimal) + ":F" + Ene_Inf.HDecimal + "}", DigitalMap[ai].GetValue(mi).
								GetKDH(Ene_Inf.FlagKDH, DigitalMap[0].GetH0()));
						}
						// A metre unit is appended only for FlagKDH 0 and 2.
						if (Ene_Inf.FlagKDH == 0 || Ene_Inf.FlagKDH == 2) {
							wrk_arr = wrk_arr + "m";
						}
						w1 = DigitalMap[ai].GetValue(mi).GetDirect();
						// Example: direction 30, JihokuDeg 5, jiskaku 0 gives 90-30-5 = 55. When
						// the negation condition holds this becomes -55, which the loops below
						// wrap to 305.
						w1 = 90 - w1 - (((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg - jiskaku);
						if ((Ene_Inf.MSw == 0 && Ene_Inf.m_BetaCalFlag == 1) || Ene_Inf.MSw == 2) {
							w1 = -w1;
						}
						// The small tolerances keep values a hair below 0 or 360 from being
						// wrapped a further turn.
						while (w1 < -0.000001) {
							w1 = w1 + 360;
						}
						while (w1 > 359.99999) {
							w1 = w1 - 360;
						}
						wrk_arr = wrk_arr + string.Format(",N{0:0.0}ﾟ", w1);
						vkanji(file, px, py, 4.0, 4.0, 0, wrk_arr, 0, pen_No);
					}
				}
			}

			// 表の作成
			else {
				// The name column width comes from the Shift_JIS byte count at 2 sheet units per
				// byte.
				System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
				int mojicnt = 0;
				// Widths in sheet units for the columns name, h, ratio and direction. They start
				// at minimums (the ratio column is 12 for FlagKDH 0 and 2, otherwise 10) and only
				// ever grow.
				double[] sensyu = new double[4] {12, 10,
					(Ene_Inf.FlagKDH == 0) ? 12 :
						((Ene_Inf.FlagKDH == 1) ? 10 :
							((Ene_Inf.FlagKDH == 2) ? 12 : 10)),
					14};
				// First pass: markers and names for every plottable point in the window, including
				// flag 1 points.
				for (i = 0; i < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); i++) {
					sansyutu_zokusei = ((MainFrm)MdiParent).Sansyutu.GetZokusei(i);
					if (sansyutu_zokusei.GetPenNo() == 0) {
						continue;
					}
					ppt = sansyutu_zokusei.GetPoint();
					if (ppt.x < xxmin || ppt.x > xxmax || ppt.y < yymin || ppt.y > yymax) {
						continue;
					}
					// 任意点の座標
					GlobalObjects.dcal_cvt(ppt.x, ppt.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
						Math.Cos(jiskaku * Math.PI / 180.0), Math.Sin(jiskaku * Math.PI / 180.0),
						1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
						Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out px, out py);
					if (px < 0 || px > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth
						|| py < 0 || py > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight) {
						continue;
					}
					if (sansyutu_zokusei.GetFlag() == 0) {
						p_aploff(file, px, py, 3, 21, pen_No);
					}
					else {
						p_aploff(file, px, py, 3, 11, pen_No);
					}
					vkanji(file, px + 2, py - 1.5, 3, 3, 0, sansyutu_zokusei.GetName(), 0, pen_No);
				}
				// Without a table position the method ends here, after the markers are already
				// drawn.
				if (Sansyutu_Hyo[Ene_Inf.CurZmnNo].x > 9.99999999e+07 && Sansyutu_Hyo[Ene_Inf.CurZmnNo].y > 9.99999999e+07) {
					return;
				}

				// Measuring pass: widens the columns and counts rows in mojicnt. Its skip rules
				// match the row pass at the end of the method, so the row count agrees with the
				// rows drawn. Neither pass applies the window or sheet filter.
				for (i = 0; i < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); i++) {
					sansyutu_zokusei = ((MainFrm)MdiParent).Sansyutu.GetZokusei(i);
					if (sansyutu_zokusei.GetPenNo() == 0 || sansyutu_zokusei.GetFlag() == 1) {
						continue;
					}
					ai = Sansyutu_M[i, 0];
					mi = Sansyutu_M[i, 1];
					if (ai < 0 || ai >= this.CalACnt || mi < 0 || mi >= DigitalMap[ai].GetmsCount()) {
						continue;
					}
					// 文字列
					if (sensyu[0] < sjisEnc.GetByteCount(sansyutu_zokusei.GetName()) * 2.0) {
						sensyu[0] = sjisEnc.GetByteCount(sansyutu_zokusei.GetName()) * 2.0;
					}
					// 波高
					w1 = ((int)Math.Log10(GlobalObjects.ymarume(DigitalMap[ai].GetValue(mi).GetH(), 3) + 0.0001) + 1 + 4) * 2.0;
					if (sensyu[1] < w1) {
						sensyu[1] = w1;
					}
					// 波高比
					w1 = ((int)Math.Log10(GlobalObjects.ymarume(DigitalMap[ai].GetValue(mi).GetKDH(Ene_Inf.FlagKDH, DigitalMap[0].GetH0()),
						Ene_Inf.HDecimal) + 0.0000001) + 1 + Ene_Inf.HDecimal) * 2.0;
					if (Ene_Inf.HDecimal > 0) {
						w1 = w1 + 2;
					}
					if (sensyu[2] < w1) {
						sensyu[2] = w1;
					}
					++mojicnt;
				}
				// No rows means no table, not even a frame.
				if (mojicnt == 0) {
					return;
				}
				GlobalObjects.dcal_cvt(Sansyutu_Hyo[Ene_Inf.CurZmnNo].x, Sansyutu_Hyo[Ene_Inf.CurZmnNo].y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY,
					Math.Cos(jiskaku * Math.PI / 180.0), Math.Sin(jiskaku * Math.PI / 180.0),
					1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale,
					Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5, out px, out py);
				CPointD p1, p2;
				p1.x = px;
				p1.y = py;
				// Width is the column sum plus 3.2 of gaps. Height holds one header row plus
				// mojicnt rows of 4.8 each, so 3 rows give 19.2. p2 is the upper-right corner.
				p2.x = px + (sensyu[0] + sensyu[1] + sensyu[2] + sensyu[3] + 2 * 1.6);
				p2.y = py + (mojicnt + 1) * 4 * 1.2;
				// The table is skipped only when it lies fully off the sheet; a partial table is
				// clipped segment by segment.
				if (p1.x > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth || p2.x < 0
					|| p1.y > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight || p2.y < 0) {
					return;
				}

				// 表枠
				double x1, y1, x2, y2;
				x1 = p1.x; y1 = p1.y; x2 = p1.x; y2 = p2.y;
				// l_soto may move the endpoints through ref. A segment is drawn with the adjusted
				// endpoints only when the call returns 0 or more.
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}
				x1 = p1.x; y1 = p2.y; x2 = p2.x; y2 = p2.y;
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}
				x1 = p2.x; y1 = p2.y; x2 = p2.x; y2 = p1.y;
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}
				x1 = p2.x; y1 = p1.y; x2 = p1.x; y2 = p1.y;
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}
				// The header band is one row height (4.8) below the top edge p2.y.
				x1 = p1.x; y1 = p2.y - 4.8; x2 = p2.x; y2 = p2.y - 4.8;
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}
				// Column dividers sit at the cumulative widths plus 0.8 per gap (0.8, 1.6 and
				// 2.4).
				x1 = p1.x + sensyu[0] + 0.8; y1 = p1.y; x2 = p1.x + sensyu[0] + 0.8; y2 = p2.y;
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}
				x1 = p1.x + (sensyu[0] + sensyu[1]) + 1.6; y1 = p1.y; x2 = p1.x + (sensyu[0] + sensyu[1]) + 1.6; y2 = p2.y;
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}
				x1 = p1.x + (sensyu[0] + sensyu[1] + sensyu[2]) + 3 * 0.8; y1 = p1.y;
				x2 = p1.x + (sensyu[0] + sensyu[1] + sensyu[2]) + 3 * 0.8; y2 = p2.y;
				if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(0, 0),
					new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)) >= 0) {
					p_dline(file, x1, y1, x2, y2, pen_No);
				}

				// 見出し
				x1 = px + (sensyu[0] - 12) * 0.5 + 0.4;
				y1 = py + mojicnt * 4 * 1.2 + 0.4;
				if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
					vkanji(file, x1, y1, 4.0, 4.0, 0, "算出点", 0, pen_No);
				}
				x1 = px + sensyu[0] + 0.8 + (sensyu[1] - 8) * 0.5 + 0.4;
				y1 = py + mojicnt * 4 * 1.2 + 0.4;
				if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
					vkanji(file, x1, y1, 4.0, 4.0, 0, "h(m)", 0, pen_No);
				}
				// w1 is the assumed header width used for centring the ratio column.
				if (Ene_Inf.FlagKDH == 0) {
					wrk_arr = "H\\d1/3\\m(m)";
					w1 = 11;
				}
				else if (Ene_Inf.FlagKDH == 1) {
					wrk_arr = "H\\d1/3\\m/H\\d0\\m";
					w1 = 10;
				}
				else if (Ene_Inf.FlagKDH == 2) {
					wrk_arr = "H\\d0\\m'(m)";
					w1 = 11;
				}
				else {
					wrk_arr = "H\\d0\\m'/H\\d0\\m";
					w1 = 10;
				}
				x1 = px + sensyu[0] + sensyu[1] + 1.6 + (sensyu[2] - w1) * 0.5 + 0.4;
				y1 = py + mojicnt * 4 * 1.2 + 0.4;
				if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
					vkanji(file, x1, y1, 4.0, 4.0, 0, wrk_arr, 0, pen_No);
				}
				x1 = px + sensyu[0] + sensyu[1] + sensyu[2] + 3 * 0.8 + 0.4;
				y1 = py + mojicnt * 4 * 1.2 + 0.4;
				if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
					vkanji(file, x1, y1, 4.0, 4.0, 0, "波向(ﾟ)", 0, pen_No);
				}

				// gyo counts rows from 1; row y is py + (mojicnt-gyo)*4.8 + 0.4. With mojicnt 3,
				// the header is at 14.8 and the rows are at 10.0, 5.2 and 0.4.
				int gyo = 1;
				for (i = 0; i < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); i++) {
					sansyutu_zokusei = ((MainFrm)MdiParent).Sansyutu.GetZokusei(i);
					if (sansyutu_zokusei.GetPenNo() == 0 || sansyutu_zokusei.GetFlag() == 1) {
						continue;
					}
					ai = Sansyutu_M[i, 0];
					mi = Sansyutu_M[i, 1];
					if (ai < 0 || ai >= this.CalACnt || mi < 0 || mi >= DigitalMap[ai].GetmsCount()) {
						continue;
					}

					// 名称
					x1 = px + 0.4;
					y1 = py + (mojicnt - gyo) * 4 * 1.2 + 0.4;
					if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
						vkanji(file, x1, y1, 4.0, 4.0, 0, sansyutu_zokusei.GetName(), 0, pen_No);
					}
					// 波高
					keta = (int)((sensyu[1] + 0.1) * 0.5);
					wrk_arr = string.Format("{0," + keta + ":F3}", DigitalMap[ai].GetValue(mi).GetH());
					x1 = px + sensyu[0] + 0.8 + 0.4;
					y1 = py + (mojicnt - gyo) * 4 * 1.2 + 0.4;
					if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
						vkanji(file, x1, y1, 4.0, 4.0, 0, wrk_arr, 0, pen_No);
					}
					// 波高比
					keta = (int)((sensyu[2] + 0.1) * 0.5);
					if (Ene_Inf.HDecimal <= 0) {
						wrk_arr = string.Format("{0," + keta + ":D}",
							(int)(DigitalMap[ai].GetValue(mi).GetKDH(Ene_Inf.FlagKDH, DigitalMap[0].GetH0()) + 0.5));
					}
					else {
						wrk_arr = string.Format("{0," + keta + ":F" + Ene_Inf.HDecimal + "}",
							DigitalMap[ai].GetValue(mi).GetKDH(Ene_Inf.FlagKDH, DigitalMap[0].GetH0()));
					}
					x1 = px + sensyu[0] + sensyu[1] + 1.6 + 0.4;
					y1 = py + (mojicnt - gyo) * 4 * 1.2 + 0.4;
					if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
						vkanji(file, x1, y1, 4.0, 4.0, 0, wrk_arr, 0, pen_No);
					}
					// 方向
					w1 = DigitalMap[ai].GetValue(mi).GetDirect();
					w1 = 90 - w1 - (((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg - jiskaku);
					if ((Ene_Inf.MSw == 0 && Ene_Inf.m_BetaCalFlag == 1) || Ene_Inf.MSw == 2) {
						w1 = -w1;
					}
					while (w1 < -0.000001) {
						w1 = w1 + 360;
					}
					while (w1 > 359.99999) {
						w1 = w1 - 360;
					}
					wrk_arr = string.Format("N{0, 5:F1}", w1);
					// The direction text starts 2 units further in than its column header.
					x1 = px + sensyu[0] + sensyu[1] + sensyu[2] + 3 * 0.8 + 0.4 + 2;
					y1 = py + (mojicnt - gyo) * 4 * 1.2 + 0.4;
					if (x1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth && x1 > 0 && y1 < Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight && y1 > 0) {
						vkanji(file, x1, y1, 4.0, 4.0, 0, wrk_arr, 0, pen_No);
					}
					gyo++;
				}
			}
		}


		/// <summary>
		/// Flips a distance measured up from the bottom into a screen Y measured down: Bottom 600
		/// and dat 100 give 500.
		/// </summary>
		double ScreenPosY(double dat)
		{
			return ScreenRecF.Bottom - dat;
		}


		/// <summary>
		/// In ColorMode the listed numbers map to fixed colours and any other number falls back to
		/// black; outside ColorMode every number is black.
		/// </summary>
		Color RtnColor(int clno)
		{
			if (ColorMode) {
				switch (clno) {
				case 1:
					return Color.Red;
				case 2:
					return Color.Yellow;
				case 3:
					return Color.Lime;
				case 4:
					return Color.Aqua;
				case 5:
					return Color.Blue;
				case 6:
					return Color.Magenta;
				case 7:
					return Color.Black;
				case 8:
					return Color.Gray;
				case 9:
					return Color.Silver;
				case 23:
					return Color.FromArgb(192,128,64);
				case 30:
					return Color.FromArgb(255, 128, 0);
				case 83:
					return Color.FromArgb(128, 192, 128);
				case 150:
					return Color.FromArgb(0, 128, 255);
				case 190:
					return Color.FromArgb(128, 64, 255);
				case 222:
					return Color.FromArgb(192,0,128);
				case 255:
					return Color.White;
				}
				return Color.Black;
			}
			return Color.Black;
		}
		/// <summary>
		/// Returns pno when 0 &lt;= pno &lt; maxcnt, else 0: maxcnt 5 with pno 7 returns 0.
		/// </summary>
		int RtnLtypeNo(int pno, int maxcnt)
		{
			if (pno < 0 || pno >= maxcnt) {
				return 0;
			}
			return pno;
		}

		/// <summary>
		/// Same range rule as RtnLtypeNo, applied to layer numbers.
		/// </summary>
		int RtnLayerNo(int pno, int maxcnt)
		{
			if (pno < 0 || pno >= maxcnt) {
				return 0;
			}
			return pno;
		}
	}
}
