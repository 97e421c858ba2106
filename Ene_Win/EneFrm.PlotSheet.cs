/*
 * Writes the sheet-level parts of a plot file for the current drawing, Zmn_Inf[Ene_Inf.CurZmnNo],
 * through the drawing primitives vkanji, p_plline, p_dline, p_gcir and p_arohd. The parts are the
 * frame and title strip with the wave conditions, the file name, the scale and the angle legend,
 * followed by free text, a north symbol, an incident-wave arrow, and line data with depth labels.
 * Every routine after PltWaku takes a world window (xxmin..xxmax, yymin..yymax) and skips objects
 * outside it. It then converts positions to paper coordinates with GlobalObjects.dcal_cvt, using
 * the screen rotation Gamen.GetAngle(), the origin ZumenX/ZumenY and the factor 1000/ZumenScale,
 * and drops anything outside 0..ZumenWidth by 0..ZumenHight. All routines write to the same
 * StreamWriter, each passing its own fixed trailing integer (iii) to the primitives, and they only
 * read Ene_Inf, Zmn_Inf, Moji and the parent MainFrm.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;


namespace Ene_Win
{
    /// <summary>
    /// 作図ファイルの作成ルーチン
    /// </summary>
    public partial class EneFrm : Form
    {
        /// <summary>
        /// Draws the sheet furniture in paper units, independent of any world window: the outer
        /// frame, a 10-unit title strip above the drawing height ZumenHight, the wave-condition
        /// cells, and an optional file name, scale and angle-sign legend.
        /// </summary>
        private void PltWaku(StreamWriter file)
        {//注意・・図面作成範囲
            // Scratch variables, each reused for several unrelated purposes below; true_c serves
            // as a string index and as a loop counter, and tmptext1 holds every label in turn.
            int true_c;
            int moji_cd_work_N;
            double moji_lgth_w;
            string tmptext1;
            string tmptext2;
            string tmptext3;
            double xx;
            int no;

            int iii =1;

            // The left margin kosei/10 is one seventieth of the sheet width. For example, a width
            // of 420 gives kosei 60, so the title, file name and legend start at x = 6.
            double kosei = Zmn_Inf[(int)Ene_Inf.CurZmnNo].ZumenWidth / 7.0;
                //************** 作画枠計算
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // The title goes at height ZumenHight + 1, inside the strip between the drawing area
            // and the frame top at ZumenHight + 10.
            vkanji(file, kosei / 10, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 1, 8, 8, 0,
                retZumenTitle1(), 0, iii);
                //**************** 図面枠設定
            p_plline(file,0,0,0,1, iii);
            // These four calls trace the corners (0,0), (W,0), (W,H+10) and (0,H+10), passing 0
            // for the first point, 1 for the middle points and 2 for the last.
            p_plline(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth,0,1,1, iii);
            p_plline(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 10,1,1, iii);
            p_plline(file,0,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 10,2,1, iii);
            // This horizontal line at ZumenHight separates the drawing area from the title strip.
            p_dline(file,0,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight, iii);

            // Title types 5 and 6 get no wave-condition cells. All other types get four 28-unit
            // cells at the right end of the title strip.
            if (Ene_Inf.ZumenTitle != 5 && Ene_Inf.ZumenTitle != 6)
            {
                // These vertical dividers at W-28, W-56, W-84 and W-112 span the strip from
                // ZumenHight to ZumenHight + 10 and split off four cells, counted from the right
                // edge.
                p_dline(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (28), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 10, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (28), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight, iii);
                p_dline(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (56), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 10, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (56), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight, iii);
                p_dline(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (84), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 10, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (84), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight, iii);
                p_dline(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (112), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 10, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (112), Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight, iii);
                // With MSw 0 the direction is one of 16 compass points taken from M16. Any other
                // MSw prints the numeric angle MA instead.
                if (Ene_Inf.MSw == 0)
                {
                    // M16 values 1 to 15 step clockwise from NNE to NNW. Zero, or any value
                    // outside 1..15, falls through to N.
                    if (Ene_Inf.M16 == 1)
                    {
                        tmptext1 = string.Format("波向:NNE");
                    }
                    else if (Ene_Inf.M16 == 2)
                    {
                        tmptext1 = string.Format("波向:NE");
                    }
                    else if (Ene_Inf.M16 == 3)
                    {
                        tmptext1 = string.Format("波向:ENE");
                    }
                    else if (Ene_Inf.M16 == 4)
                    {
                        tmptext1 = string.Format("波向:E");
                    }
                    else if (Ene_Inf.M16 == 5)
                    {
                        tmptext1 = string.Format("波向:ESE");
                    }
                    else if (Ene_Inf.M16 == 6)
                    {
                        tmptext1 = string.Format("波向:SE");
                    }
                    else if (Ene_Inf.M16 == 7)
                    {
                        tmptext1 = string.Format("波向:SSE");
                    }
                    else if (Ene_Inf.M16 == 8)
                    {
                        tmptext1 = string.Format("波向:S");
                    }
                    else if (Ene_Inf.M16 == 9)
                    {
                        tmptext1 = string.Format("波向:SSW");
                    }
                    else if (Ene_Inf.M16 == 10)
                    {
                        tmptext1 = string.Format("波向:SW");
                    }
                    else if (Ene_Inf.M16 == 11)
                    {
                        tmptext1 = string.Format("波向:WSW");
                    }
                    else if (Ene_Inf.M16 == 12)
                    {
                        tmptext1 = string.Format("波向:W");
                    }
                    else if (Ene_Inf.M16 == 13)
                    {
                        tmptext1 = string.Format("波向:WNW");
                    }
                    else if (Ene_Inf.M16 == 14)
                    {
                        tmptext1 = string.Format("波向:NW");
                    }
                    else if (Ene_Inf.M16 == 15)
                    {
                        tmptext1 = string.Format("波向:NNW");
                    }
                    else
                    {
                        tmptext1 = string.Format("波向:N");
                    }
                }
                else
                {

                    // MA is printed with one decimal after "N", so 30 becomes "波向:N30.0ﾟ".
                    tmptext1 = string.Format("波向:N{0:0.0}ﾟ", Ene_Inf.MA);
                }
                // Each text starts 2 units inside its cell and 3 units above the strip bottom. The
                // cells hold the direction, H0, T0 and Smax, in order from left to right.
                vkanji(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (112) + 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 3, 4, 4, 0, tmptext1, 0.0, iii);
                // The alignment 5 right-pads the value to five characters, so 2.5 prints as "
                // 2.50". T0 below uses a width of 6.
                tmptext1 = string.Format("H\\d0\\m={0, 5:F2}m", Ene_Inf.H0);
                vkanji(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (84) + 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 3, 4, 4, 0, tmptext1, 0, iii);
                tmptext1 = string.Format("T\\d0\\m={0, 6:F2}s", Ene_Inf.T0);
                vkanji(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (56) + 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 3, 4, 4, 0, tmptext1, 0, iii);
                tmptext1 = string.Format("Smax={0, 5:F1}", Ene_Inf.SMax);
                vkanji(file,Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (28) + 2, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 3, 4, 4, 0, tmptext1, 0, iii);
            }
            // The file name is reduced to its base name. For example, "C:\work\case1.dat" first
            // loses ".dat" at the last '.', then everything up to the last '\', leaving "case1".
            if (Zmn_Inf[Ene_Inf.CurZmnNo].FileNameFlag == 1)//  ,ファイル名称挿入 (サイズ6はすべて3に変更)
            {
                true_c = Data_FilePath.LastIndexOf('.');
                string datafile = Data_FilePath.Substring(0, true_c);
                true_c = datafile.LastIndexOf('\\');
                datafile = datafile.Substring(true_c + 1);

                // A non-empty AppVer adds a "V<version>－" prefix before the bracketed name.
                if (GlobalObjects.AppVer != "")
                {
                    tmptext1 = string.Format("V{0}－[{1}]", GlobalObjects.AppVer, datafile);
                }
                else
                {
                    tmptext1 = string.Format("[{0}]", datafile);
                }
                // The name goes at height ZumenHight + 11, one unit above the top of the outer
                // frame.
                vkanji(file,kosei / 10.0F, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight + 11, 3, 3, 0, tmptext1, 0.0, iii);
            }
            // A negative ScaleFlag draws no scale. A value of 0 writes a "Scale 1:N" text, and any
            // positive value draws a graphic scale bar.
            if (Ene_Inf.ScaleFlag >= 0)   //スケール挿入
            {
                if (Ene_Inf.ScaleFlag == 0)
                {
                    // Each ASCII digit of the scale is moved into the Unicode fullwidth digit
                    // range, so that it matches the fullwidth label. For example, '5' (53) becomes
                    // 53 - 48 + 65296 = 65301.
                    tmptext1 = Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale.ToString();
                    tmptext2 = "";
                    for (true_c = 0; true_c <= tmptext1.Length - 1; true_c++)
                    {
                        tmptext3 = ((char)((tmptext1[true_c] - 48) + 65296)).ToString();
                        tmptext2 = tmptext2 + tmptext3;
                    }
                    tmptext1 = "Ｓｃａｌｅ　１：";
                    tmptext1 = tmptext1 + tmptext2;
                    // In Shift_JIS a fullwidth character counts as two bytes, so the byte count
                    // approximates the width in half-width units. At 2.5 units per byte plus 5,
                    // the text is right-aligned against the sheet edge.
                    moji_cd_work_N = enc.GetByteCount(tmptext1);
                    moji_lgth_w = moji_cd_work_N * 2.5 + 5;//N個の文字の文字幅
                    vkanji(file, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (moji_lgth_w), 6.5, 5, 5, 0, tmptext1, 0.0, iii);
                }
                else
                {
                    // The bar starts at 40 paper units and is then rounded to a whole leading
                    // digit. For example, scale 300 gives 12000, which rounds to 10000 and a bar
                    // of 10000/300 ≈ 33.3 units labelled "10m". Scale 700 gives 28000, which
                    // rounds to 30000 (about 42.9 units, "30m"). Scale 500 gives exactly 20000,
                    // leaving the bar at 40 units with the label "20m".
                    xx = 40;//ここは長くすると線が引かれない
                    // The cast applies to 40.1 before the multiplication, so work_max is 40 times
                    // ZumenScale in integer arithmetic.
                    int work_max = (int)(xx + 0.1) * Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale;
                    if (work_max > 0)
                    {
                        // This counts the decimal digits, so 12000 gives log10 of about 4.08,
                        // hence 5, and work1 becomes 10000.
                        int digit_of_work_max = (int)(Math.Log10(work_max + 0.0001) + 1);//ノンブル
                        int work1 = (int)(Math.Pow(10.0, (digit_of_work_max - 1)));
                        // The quotient is the leading digit and no receives the remainder. A zero
                        // remainder leaves both the length and xx unchanged.
                        int digit_of_work1 = Math.DivRem(work_max, work1, out no);
                        if (no != 0)
                        {
                            // A remainder below half a unit of the leading digit rounds down, and
                            // anything else rounds up.
                            if (no < work1 * 0.5f)
                            {

                                work_max = work1 * digit_of_work1;
                            }
                            else
                            {

                                work_max = work1 * (digit_of_work1 + 1);
                            }
                            // The digit count is recounted because rounding up can add a digit.
                            // For example, 9600 has a leading digit 9 with remainder 600 ≥ 500, so
                            // it becomes 10000, which has 5 digits.
                            digit_of_work_max = (int)(Math.Log10(work_max + 0.0001) + 1);
                            // xx becomes the bar length on paper for the rounded value, at 1 paper
                            // unit per ZumenScale value units.
                            xx = (double)(work_max) / (double)Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale;

                        }
                        // Seven or more digits are shown in km after dividing by 1000000. Four to
                        // six digits are shown in m after dividing by 1000, and fewer stay in mm.
                        // Integer division is exact here, since work_max is a single digit
                        // followed by zeros.
                        if (digit_of_work_max >= 7)//一番右端の桁が6
                        {
                            work_max = work_max / 1000000;
                        }
                        else if (digit_of_work_max >= 4)
                        {
                            work_max = work_max / 1000;
                        }
                        tmptext1 = work_max.ToString();
                        if (digit_of_work_max >= 7)
                        {
                            tmptext1 = tmptext1 + "km";
                        }
                        else if (digit_of_work_max >= 4)
                        {
                            tmptext1 = tmptext1 + "m";
                        }
                        else
                        {
                            tmptext1 = tmptext1 + "mm";
                        }

                        moji_cd_work_N = enc.GetByteCount(tmptext1);
                        // The label is centred under the bar. The bar's midpoint lies at W - 10 -
                        // xx/2, and the text is taken as 1.5 units per byte wide, so it starts
                        // half that width further left.
                        moji_lgth_w = 10.0 + xx * 0.5 + moji_cd_work_N * 1.5 * 0.5;//N個の文字の文字幅
                        // The bar is a bracket from (W-xx-10, 11) down to y = 7, across to W-10,
                        // and back up to y = 11. The label sits inside it at y = 8.
                        p_plline(file, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (xx) - (10), 11, 0, 0, iii);
                        p_plline(file, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (xx) - (10), 7F, 1, 0, iii);
                        p_plline(file, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (10), 7F, 1, 0, iii);
                        p_plline(file, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - (10), 11, 2, 0, iii);
                        vkanji(file, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth - moji_lgth_w, 8.0, 3, 3, 0, tmptext1, 0.0, iii);
                    }

                }
            }
            // The angle-sign legend goes below the sheet at y = -4. It is written only for FlagDC
            // 1 or 3 together with DigKind 2.
            if (Ene_Inf.FlagDC == 1 || Ene_Inf.FlagDC == 3)
            {
                if (Ene_Inf.DigKind == 2)
                {
                    // Clockwise is positive for MSw 2, and for MSw 0 when m_BetaCalFlag is 1.
                    // Every other combination prints the counterclockwise-positive text.
                    if ((Ene_Inf.MSw == 0 && Ene_Inf.m_BetaCalFlag == 1) || Ene_Inf.MSw == 2)
                    {
                        tmptext1 = string.Format("波向：北からの角度（右回り：正）");
                    }
                    else
                    {
                        tmptext1 = string.Format("波向：北からの角度（左回り：正）");
                    }
                    vkanji(file, kosei / 10.0F, -4, 3, 3, 0, tmptext1, 0, iii);
                }
            }
            return;
        }
        /// <summary>
        /// Writes the free text items stored for the current drawing. Each item must pass both the
        /// world-window test and the paper-bounds test, and is then drawn at its converted position
        /// with its stored size.
        /// </summary>
        private void PltMoji(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            int iii = 1;
            int moji_cd;
            string moji_wk;
            CPointD ptWork;
            double xx, yy;
            double sizewk;
                //回転角度
            double theta = Gamen.GetAngle() * Math.PI / 180;
            // Items are addressed by index 0..GetCount()-1. An empty list writes nothing.
            for (moji_cd = 0; moji_cd <= Moji[(int)Ene_Inf.CurZmnNo].GetCount() - 1; moji_cd++)
            {
                    //*********** 出力範囲内のみ 
                ptWork = Moji[(int)Ene_Inf.CurZmnNo].GetPoint(moji_cd);
                // The world-window test is done first, so that the coordinate conversion is
                // skipped for items that are clearly out of range.
                if (ptWork.x < xxmin || ptWork.x > xxmax || ptWork.y < yymin || ptWork.y > yymax)
                {
                    continue;
                }
                    //回転
                GlobalObjects.dcal_cvt(ptWork.x, ptWork.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(theta), Math.Sin(theta), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5F, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5F, out xx, out yy);
                // A point inside the world window can still land off the sheet after rotation, so
                // the paper bounds are checked again.
                if (xx < 0 || xx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth)
                {
                    continue;
                }
                if (yy < 0 || yy > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)
                {
                    continue;
                }
                // The stored size is used for both character height and width, and the text is
                // always written unrotated.
                sizewk = Moji[(int)Ene_Inf.CurZmnNo].GetSize(moji_cd);
                moji_wk = Moji[(int)Ene_Inf.CurZmnNo].GetString(moji_cd);
                vkanji(file,xx, yy, sizewk, sizewk, 0, moji_wk, 0, iii);
            }
            return;
        }
        /// <summary>
        /// Draws the magnetic-north symbol: a circle, a crossbar, an axis with an arrowhead, and an
        /// "N" label. It is drawn at JihokuPos, rotated by the north deviation JihokuDeg from the
        /// parent form plus the screen rotation.
        /// </summary>
        private void PltJihoku(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {//磁北描画
            int iii = 2;
            // A position with both coordinates above 99999999.9 makes the method return without
            // drawing.
            if (Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.x > 99999999.9 && Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.y > 99999999.9)
            {
                return;
            }
            if (Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.x < xxmin || Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.x > xxmax)
            {
                return;
            }
            if (Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.y < yymin || Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.y > yymax)
            {
                return;
            }
            double xx, yy;
            double xx1, yy1, xx2, yy2;
            double tmpx, tmpy;
            double jihoku_angle;
            double pltangle;
            //回転角度
            double theta = Gamen.GetAngle() * Math.PI / 180;
                //回転
            GlobalObjects.dcal_cvt(Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.x, Zmn_Inf[Ene_Inf.CurZmnNo].JihokuPos.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(theta), Math.Sin(theta), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5F, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5F, out xx, out yy);
            if (xx < 0 || xx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth)
            {
                return;
            }
            if (yy < 0 || yy > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)
            {
                return;
            }
            //*****  ｲﾒｰｼﾞ図
            jihoku_angle = ((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg;
            // The deviation is converted to a plotting angle of 450 - JihokuDeg, wrapped by 360.
            // For example, 0 gives 90, 10 gives 80, and 90 gives 360, which wraps to 0.
            jihoku_angle -= 90;
            jihoku_angle = 360 - (jihoku_angle);
            if (jihoku_angle > 359.99999)
            {
                jihoku_angle -= 360;
            }
            // pltangle is in radians and includes the screen rotation theta. The crossbar runs
            // along (cos, -sin), and the north axis runs along (sin, cos), perpendicular to it.
            pltangle = jihoku_angle * Math.PI / 180 + theta;


            // The circle is given its centre (xx, yy) and a point 6 units to the left, which fixes
            // a radius of 6.
            p_gcir(file,xx - 6, yy, xx, yy, xx - 6, yy, 1, iii);
            // The crossbar extends 12 units on each side of the centre.
            xx1 = xx - 12 * Math.Cos(pltangle);
            yy1 = yy + 12 * Math.Sin(pltangle);//ディスプレイ座標系はｙが反転している

            xx2 = xx + 12 * Math.Cos(pltangle);
            yy2 = yy - 12 * Math.Sin(pltangle);
            p_dline(file,xx1, yy1, xx2, yy2, iii);
            // The north axis runs from 22 units behind the centre to 26 units ahead of it. The tip
            // is kept in tmpx/tmpy for the arrowhead and the "N" label.
            xx1 = xx - 22 * Math.Sin(pltangle);
            yy1 = yy - 22 * Math.Cos(pltangle);
            xx2 = xx + 26 * Math.Sin(pltangle);
            yy2 = yy + 26 * Math.Cos(pltangle);
            tmpx = xx2;
            tmpy = yy2;
            p_dline(file,xx1, yy1, xx2, yy2, iii);
            // The arrowhead runs from the tip to a point 19 units along the axis and 3 units to
            // one side, then to a point 15 units along and 3 units to the other side.
            xx1 = xx - 3 * Math.Cos(pltangle) + 19 * Math.Sin(pltangle);
            yy1 = yy + 19 * Math.Cos(pltangle) + 3 * Math.Sin(pltangle);
            p_dline(file,xx2, yy2, xx1, yy1, iii);
            xx2 = xx + 3 * Math.Cos(pltangle) + 15 * Math.Sin(pltangle);
            yy2 = yy + 15 * Math.Cos(pltangle) - 3 * Math.Sin(pltangle);
            p_dline(file,xx1, yy1, xx2, yy2, iii);
            // pltangle is reused here in degrees for the text rotation, and is negated for the DXF
            // rotation direction. The "N" is placed one unit back from the tip along that angle.
            pltangle = jihoku_angle + Gamen.GetAngle();
            pltangle = pltangle * (-1);//DXF座標系(回転方向の定義が逆のためにマイナス)
            double moji_theta = pltangle * Math.PI / 180;
            vkanji(file,tmpx - Math.Cos(moji_theta), tmpy - Math.Sin(moji_theta), 4, 4, 0.0, "N", pltangle, iii);
        }

        /// <summary>
        /// Draws the incident-wave arrow at NPos, pointing toward the position, with the wave
        /// height H0 written alongside it.
        /// </summary>
        private void PltNyusya(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {//入射矢印
            int iii = 3;
            string numstr;
            double xx, yy;
            double xx1, yy1;
            double startx, starty, endx;
            double temp1, temp2, temp3;
            double plot_angle, plot_theta;
                //回転角度
            double theta = Gamen.GetAngle() * Math.PI / 180;

            // The same both-coordinates-above-99999999.9 test as in the north symbol makes the
            // method return without drawing.
            if (Zmn_Inf[Ene_Inf.CurZmnNo].NPos.x > 99999999.9 && Zmn_Inf[Ene_Inf.CurZmnNo].NPos.y > 99999999.9)
            {
                return;
            }
            // The arrow angle is measured from the north deviation. With MSw 0 it adds M16 × 22.5
            // degrees, so M16 = 4 gives 90. With MSw 1 it subtracts MA, and any other MSw adds MA.
            if (Ene_Inf.MSw == 0)
            {
                plot_angle = -((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg + (Ene_Inf.M16 * 22.5);
            }
            else if (Ene_Inf.MSw == 1)
            {
                plot_angle = -((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg - Ene_Inf.MA;
            }
            else
            {
                plot_angle = -((MainFrm)this.MdiParent).Tik_Inf.JihokuDeg + Ene_Inf.MA;
            }
            plot_theta = plot_angle * Math.PI / 180 + theta;
            // The window tests follow the angle calculation, which is harmless because the angle
            // is only used after they pass.
            if (Zmn_Inf[Ene_Inf.CurZmnNo].NPos.x < xxmin || Zmn_Inf[Ene_Inf.CurZmnNo].NPos.x > xxmax)
            {
                return;
            }

            if (Zmn_Inf[Ene_Inf.CurZmnNo].NPos.y < yymin || Zmn_Inf[Ene_Inf.CurZmnNo].NPos.y > yymax)
            {
                return;
            }
            //回転
            GlobalObjects.dcal_cvt(Zmn_Inf[Ene_Inf.CurZmnNo].NPos.x, Zmn_Inf[Ene_Inf.CurZmnNo].NPos.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(theta), Math.Sin(theta), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5F, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5F, out xx, out yy);
            if (xx < 0 || xx > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth)
            {
                return;
            }
            if (yy < 0 || yy > Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight)
            {
                return;
            }
            // The tail lies 21 paper units from the position in direction plot_theta. The y
            // component is subtracted because paper y is inverted, the same way as in the north
            // symbol.
            xx1 = xx + 21 * Math.Cos(plot_theta);
            yy1 = yy - 21 * Math.Sin(plot_theta);
            // p_arohd draws from the tail (xx1, yy1) to the head (xx, yy).
            p_arohd(file,xx1, yy1, xx, yy, 3.0, 2.0, 10, iii);
            // The label has two backslash sequences, \d and \m, which make up four characters.
            // p_cntdrw is given numstr.Length - 4, so those four characters are not counted.
            numstr = string.Format("H\\d0\\m={0:0.00}m", Ene_Inf.H0);
            // The endpoints are ordered so that the point with the smaller x is passed first to
            // p_cntdrw, which makes the label read left to right whichever way the arrow points.
            // plot_angle is reused to hold that left point's y. p_cntdrw returns the text start
            // and angle, and the angle (endx) goes into vkanji's angle argument.
            if (xx > xx1)
            {
                temp1 = xx;
                temp2 = yy;
                temp3 = xx1;
                plot_angle = yy1;
            }
            else
            {
                temp1 = xx1;
                temp2 = yy1;
                temp3 = xx;
                plot_angle = yy;
            }
            //等間隔線の端点
            p_cntdrw(temp3, plot_angle, temp1, temp2, 0, 2, numstr.Length - 4, 1.5, 1.5, out startx, out starty, out endx);
            //デジタル値
            vkanji(file,startx, starty, 3, 3, 0, numstr, endx, iii);
        }

        /// <summary>
        /// Writes line data: auxiliary lines, sheet auxiliary lines and depth (breakwater) lines.
        /// When DphSw is on, it also joins the drawn depth segments into chains and writes each
        /// depth value at the chain ends. It returns false only when the working arrays cannot be
        /// allocated. Overflow, or finding nothing to label, still returns true after the lines
        /// have been written.
        /// </summary>
        private bool PltBlock(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            // These pens are used as follows: iii for line flag 1, iii1 for flag 2 and the depth
            // text, and iii4 for flag 4.
            int iii = 4;
            int iii1 = 5;
            int iii4 = 15;
            // This flag is set when the node or edge table fills up. It stops the line scan and
            // suppresses every depth label.
            bool buffer_flag = false;
            int tmpLineFlag;
            int clipFlag;
            CPointD tmpPointst, tmpPointed;
            double xs, ys, xe, ye;
            int i;
                //回転角度
            double theta = Gamen.GetAngle() * Math.PI / 180;
                //
                //突堤または補助記入線
            string numstr;
            int int58, int59, int55;
            double temp1, temp2, temp3;
            double sxx, syy, angle;
            // DphSize is the depth-label text size. Half of it is passed to y_cntdrw as the offset
            // on each side.
            double charsize = Zmn_Inf[Ene_Inf.CurZmnNo].DphSize;
            int count55 = 0;
            CPointD[] sokuten = null;
            int[] SktMap;
            int[,] LinMap = null;
            int count58 = 0;
            int[] SktDph;
            System.Drawing.Point[] LinPno;
            double[] LinDph;
            // The node tables are sized by the parent's Sokuten maximum count, and the edge tables
            // by its Line maximum count. Those counts are also the overflow limits below.
            try
            {
                SktMap = new int[((MainFrm)this.MdiParent).Sokuten.GetMaxCount()];
                sokuten = new CPointD[((MainFrm)this.MdiParent).Sokuten.GetMaxCount()];
                LinPno = new System.Drawing.Point[((MainFrm)this.MdiParent).Line.GetMaxCount()];
                LinDph = new Double[((MainFrm)this.MdiParent).Line.GetMaxCount()];
            }
            catch
            {//メモリ不足
                // On allocation failure the user is told to reduce the terrain data. Nothing is
                // written, and false is returned.
                MessageBox.Show("メモリ不足です。地形データを少なくしてください。", "エラー", MessageBoxButtons.OK);
                SktMap = null;
                sokuten = null;
                LinPno = null;
                LinDph = null;
                System.GC.Collect();
                return false;
            }


            // SktMap maps an original point number to its node index in sokuten. The value -1
            // means no node exists for that point yet.
            for (i = 0; i < ((MainFrm)this.MdiParent).Sokuten.GetMaxCount(); i++)
            {
                SktMap[i] = -1;
            }
            // Only lines with a pen number of 0 or more are considered. When DepSw is 0, only
            // flag-1 lines pass.
            for (i = 0; i < ((MainFrm)this.MdiParent).Line.GetMaxCount(); i++)
            {
                if (0 <= ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPenNo())
                {
                    tmpLineFlag = ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetFlag();
                    if (Zmn_Inf[Ene_Inf.CurZmnNo].DepSw != 0 || tmpLineFlag == 1)
                    {//線データ書き込み
                        // When CalMSw is 1, flag-1 lines are excluded. Of the remaining lines,
                        // only flags 1, 2 and 4 are drawn.
                        if (Ene_Inf.CalMSw != 1 || tmpLineFlag != 1)
                        {
                            if (tmpLineFlag == 1 || tmpLineFlag == 2 || tmpLineFlag == 4)
                            {
                                tmpPointst = ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPointSt();
                                tmpPointed = ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPointEd();
                                // This is a coarse rejection. Each test fails only if both
                                // endpoints lie outside the same side of the window, so a line
                                // crossing the window diagonally still reaches the exact clipping
                                // step.
                                if (tmpPointst.x >= xxmin || tmpPointed.x >= xxmin)
                                {
                                    if (tmpPointst.x <= xxmax || tmpPointed.x <= xxmax)
                                    {
                                        if (tmpPointst.y >= yymin || tmpPointed.y >= yymin)
                                        {
                                            if (tmpPointst.y <= yymax || tmpPointed.y <= yymax)
                                            {
                                                // Both endpoints are converted to paper coordinates,
                                                // then clipped to the sheet rectangle with l_soto,
                                                // which updates xs/ys/xe/ye in place. A negative
                                                // result means no part of the line is on the sheet.
                                                GlobalObjects.dcal_cvt(tmpPointst.x, tmpPointst.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(theta), Math.Sin(theta), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5F, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5F, out xs, out ys);
                                                GlobalObjects.dcal_cvt(tmpPointed.x, tmpPointed.y, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenX, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenY, Math.Cos(theta), Math.Sin(theta), 1000.0 / Zmn_Inf[Ene_Inf.CurZmnNo].ZumenScale, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth * 0.5F, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight * 0.5F, out xe, out ye);
                                                clipFlag = GlobalObjects.l_soto(ref xs, ref ys, ref xe, ref ye, new CPointD(0, 0), new CPointD(Zmn_Inf[Ene_Inf.CurZmnNo].ZumenWidth, Zmn_Inf[Ene_Inf.CurZmnNo].ZumenHight));
                                                if (clipFlag >= 0)
                                                {//((0...線分 1...st 2...ed 3...st&ed
                                                    if (tmpLineFlag == 1)
                                                    {//補助線
                                                        p_dline(file,xs, ys, xe, ye, iii);
                                                    }
                                                    else if (tmpLineFlag == 4)
                                                    {//図面補助線
                                                        p_dline(file,xs, ys, xe, ye, iii4);
                                                    }
                                                    else
                                                    {//突堤線
                                                        // A depth line is drawn only when the pitch |DepPit|
                                                        // is about 0, or when its depth H is at most DepSh
                                                        // and differs from DepSh by a whole multiple of the
                                                        // pitch. For example, with DepSh 10 and pitch 2, H =
                                                        // 6 is drawn (a remainder of 0), while H = 7 (a
                                                        // remainder of -1) and H = 12 (above DepSh) are
                                                        // skipped entirely.
                                                        temp1 = ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetH();
                                                        temp2 = Zmn_Inf[Ene_Inf.CurZmnNo].DepSh;
                                                        temp3 = Math.Abs(Zmn_Inf[Ene_Inf.CurZmnNo].DepPit);
                                                        //ﾋﾟｯﾁ表示            
                                                        if (!(temp3 > 0.001 && (temp1 > temp2 + 0.001 || Math.Abs(Math.IEEERemainder(temp2 - temp1, temp3)) > 0.001)))
                                                        {//通常
                                                            p_dline(file,xs, ys, xe, ye, iii1);
                                                            //
                                                            if (Zmn_Inf[Ene_Inf.CurZmnNo].DphSw != 0)
                                                            {
                                                                // An endpoint cut by clipping is a new point on the
                                                                // sheet edge, so it always gets its own node. An
                                                                // unclipped endpoint reuses the node of its original
                                                                // point number, so segments meeting at a shared
                                                                // point are linked.
                                                                if (clipFlag == 1 || clipFlag == 3)
                                                                {//ｽﾀｰﾄ点追加
                                                                    // When the node table is full, break leaves the
                                                                    // whole line loop, not just this line.
                                                                    if (count55 >= ((MainFrm)this.MdiParent).Sokuten.GetMaxCount())
                                                                    {//ﾒﾓﾘ不足
                                                                        buffer_flag = true;
                                                                        break;
                                                                    }
                                                                    else
                                                                    {

                                                                        // Nodes are stored in paper coordinates after
                                                                        // clipping, ready for placing labels.
                                                                        sokuten[count55] = new CPointD(xs, ys);
                                                                        int58 = count55;
                                                                        count55++;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // This is the first time this start point has been
                                                                    // seen, so a node is created and remembered under
                                                                    // its point number.
                                                                    if (SktMap[((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoSt()] < 0)
                                                                    {

                                                                        if (count55 >= ((MainFrm)this.MdiParent).Sokuten.GetMaxCount())
                                                                        {//ﾒﾓﾘ不足
                                                                            buffer_flag = true;
                                                                            break;
                                                                        }
                                                                        else
                                                                        {

                                                                            sokuten[count55] = new CPointD(xs, ys);
                                                                            SktMap[((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoSt()] = int58 = count55;
                                                                            count55++;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // The start point already has a node from an earlier
                                                                        // segment, so that node is reused.
                                                                        int58 = SktMap[((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoSt()];
                                                                    }
                                                                }
                                                                // The end point follows the same rules as the start
                                                                // point, using GetPnoEd and int59.
                                                                if (clipFlag == 2 || clipFlag == 3)
                                                                {//ｴﾝﾄﾞ点追加
                                                                    if (count55 >= ((MainFrm)this.MdiParent).Sokuten.GetMaxCount())
                                                                    {//ﾒﾓﾘ不足
                                                                        buffer_flag = true;
                                                                        break;
                                                                    }
                                                                    else
                                                                    {

                                                                        sokuten[count55] = new CPointD(xe, ye);
                                                                        int59 = count55;
                                                                        count55++;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (SktMap[((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoEd()] < 0)
                                                                    {

                                                                        if (count55 >= ((MainFrm)this.MdiParent).Sokuten.GetMaxCount())
                                                                        {//ﾒﾓﾘ不足
                                                                            buffer_flag = true;
                                                                            break;
                                                                        }
                                                                        else
                                                                        {

                                                                            sokuten[count55] = new CPointD(xe, ye);
                                                                            SktMap[((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoEd()] = int59 = count55;
                                                                            count55++;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        int59 = SktMap[((MainFrm)this.MdiParent).Line.GetZokusei(i).GetPnoEd()];
                                                                    }
                                                                }
                                                                //
                                                                if (count58 >= ((MainFrm)this.MdiParent).Line.GetMaxCount())
                                                                {//ﾒﾓﾘ不足
                                                                    // When the edge table is full, the line loop also
                                                                    // stops here.
                                                                    buffer_flag = true;
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    // Each edge stores its two node indices in X and Y,
                                                                    // plus the line's depth for the label text.
                                                                    LinPno[count58] = new System.Drawing.Point(int58, int59);
                                                                    LinDph[count58] = ((MainFrm)this.MdiParent).Line.GetZokusei(i).GetH();
                                                                    count58++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The point-number map is not needed once the edges are built. SktMap is reused later
            // as the per-edge done flag.
            SktMap = null;//ﾒﾓﾘ開放
            // With no nodes, no edges, or an overflow, no labels are written. The lines already
            // drawn stay in the file.
            if ((count55 < 1 || count58 < 1) | buffer_flag)
            {
                sokuten = null;
                LinPno = null;
                LinDph = null;
                System.GC.Collect();
                return true;
            }

            // SktDph counts the edges at each node, capped at 2. LinMap keeps the first two edge
            // indices found at each node, so chains can be walked node to node.
            SktDph = new int[count55];
            LinMap = new int[count55, 2/*水深が２つ以上の時でも大丈夫*/];
            for (i = 0; i < count55; i++)
            {
                SktDph[i] = 0;
            }
            for (i = 0; i < count58; i++)
            {
                // A node with three or more edges keeps a count of 2 and records only its first
                // two edges.
                if (SktDph[LinPno[i].X] < 2)
                {
                    LinMap[LinPno[i].X, SktDph[LinPno[i].X]] = i;
                    SktDph[LinPno[i].X]++;
                }
                if (SktDph[LinPno[i].Y] < 2)
                {
                    LinMap[LinPno[i].Y, SktDph[LinPno[i].Y]] = i;
                    SktDph[LinPno[i].Y]++;
                }

            }
            //処理済みフラグ
            SktMap = new int[count58];
            // SktMap now marks each edge as processed, with 0 meaning not yet processed.
            for (i = 0; i < count58; i++)
            {
                SktMap[i] = 0;
            }
            //
            int55 = -999;
            // int55 drives the search phases. -999 looks for chains with an open end, -888 looks
            // for any remaining edge such as one in a closed loop, and -777 ends the loop. int57
            // is the current edge, int58 its near node and int59 its far node.
            int int54, int57;
            int57 = int58 = int59 = 0;
            while (true)
            {
                // Phase -999 looks for an unprocessed edge with a node of degree 1 and orients it
                // so that int58 is that end. It stays in -999 while such edges remain, and
                // switches to -888 when none are left.
                if (int55 < -990)
                {
                    for (i = 0; i < count58; i++)
                    {
                        if (SktMap[i] <= 0)
                        {
                            if (SktDph[LinPno[i].X] == 1 || SktDph[LinPno[i].Y] == 1 )
                            {
                                int55 = -1;
                                int57 = i;
                                if (SktDph[LinPno[i].X] == 1 )
                                {
                                    int58 = LinPno[i].X;
                                    int59 = LinPno[i].Y;
                                    break;
                                }
                                else 
                                {
                                    int58 = LinPno[i].Y;
                                    int59 = LinPno[i].X;
                                    break;
                                }
                            }
                        }
                    }
                    if (int55 == -1)
                    {
                        int55 = -999;
                    }
                    else
                    {
                        int55 = -888;
                    }
                }
                // Phase -888 takes any unprocessed edge. Every edge endpoint has a degree of at
                // least 1, so this picks up the edges of closed loops. It moves to -777 when all
                // edges are done.
                if (int55 == -888)
                {
                    for (i = 0; i < count58; i++)
                    {
                        if (SktMap[i] <= 0)
                        {
                            if (SktDph[LinPno[i].X] > 0 || SktDph[LinPno[i].Y] > 0)
                            {
                                int55 = -1;
                                int57 = i;
                                if (SktDph[LinPno[i].X] >0)
                                {
                                    int58 = LinPno[i].X;
                                    int59 = LinPno[i].Y;
                                    break;
                                }
                                else
                                {
                                    int58 = LinPno[i].Y;
                                    int59 = LinPno[i].X;
                                    break;                                
                                }
                            }
                        }
                    }
                    if (int55 == -1)
                    {
                        int55 = -888;
                    }
                    else
                    {
                        int55 = -777;
                    }
                }
                // The depth is written at the chain start with one decimal. The endpoints are
                // ordered so that (xs, ys) is the node with the larger x. int54 is 0 when the near
                // node is the left one and 1 otherwise, and it is passed to y_cntdrw together with
                // the ± half text size.
                if (int55 != -777)
                {
                    numstr = string.Format("{0:0.0}", LinDph[int57]);
                    //
                    if (sokuten[int58].x < sokuten[int59].x)
                    {
                        int54 = 0;
                        xs = sokuten[int59].x;
                        ys = sokuten[int59].y;
                        xe = sokuten[int58].x;
                        ye = sokuten[int58].y;
                    }
                    else
                    {
                        int54 = 1;
                        xs = sokuten[int58].x;
                        ys = sokuten[int58].y;
                        xe = sokuten[int59].x;
                        ye = sokuten[int59].y;
                    }
                    y_cntdrw(xe, ye, xs, ys, int54, numstr.Length, charsize / 2, -charsize / 2, out sxx, out syy, out angle);
                    vkanji(file,sxx, syy, charsize, charsize, 0, numstr, angle, iii1);
                    // The walk follows the chain from the far node, marking each edge as done.
                    while (true)
                    {
                        SktMap[int57] = 1;
                        // When the far node is an open end, the last edge's depth is written there
                        // too, with int54 set the opposite way from the start label. This gives an
                        // open chain one label at each end.
                        if (SktDph[int59] <= 1)
                        {
                            numstr = string.Format("{0:0.0}", LinDph[int57]);
                            //
                            if (sokuten[int58].x < sokuten[int59].x)
                            {
                                int54 = 1;
                                xs = sokuten[int59].x;
                                ys = sokuten[int59].y;
                                xe = sokuten[int58].x;
                                ye = sokuten[int58].y;
                            }
                            else
                            {
                                int54 = 0;
                                xs = sokuten[int58].x;
                                ys = sokuten[int58].y;
                                xe = sokuten[int59].x;
                                ye = sokuten[int59].y;
                            }
                            y_cntdrw(xe, ye, xs, ys, int54, numstr.Length, charsize / 2, -charsize / 2, out sxx, out syy, out angle);
                            vkanji(file,sxx, syy, charsize, charsize, 0, numstr, angle, iii1);
                            break;

                        }
                        // The walk continues on the far node's other recorded edge.
                        if (LinMap[int59,0] == int57)
                        {
                            int57 = LinMap[int59,1];
                        }
                        else
                        {
                            int57 = LinMap[int59,0];
                        }
                        // Reaching an edge that is already done means the walk has closed a loop,
                        // so it stops. A closed loop therefore gets only its single starting
                        // label.
                        if (SktMap[int57] > 0)
                        {
                            break;
                        }
                        // The walk advances one edge, so the old far node becomes the near node
                        // and the next edge's opposite node becomes the far one.
                        int58 = int59;
                        if (LinPno[int57].X == int58)
                        {
                            int59 = LinPno[int57].Y;
                        }
                        else
                        {
                            int59 = LinPno[int57].X;
                        }
                    }
                    // Control returns to the same search phase to find the next chain.
                    continue;
                }
                // Only phase -777 reaches here, once every edge has been processed.
                break;
            }
            // The working arrays are released before returning true.
            sokuten = null;
            LinPno = null;
            LinDph = null;
            SktDph = null;
            LinMap = null;
            SktMap = null;
            System.GC.Collect();
            return true;
        }

    }
}
