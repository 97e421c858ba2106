/*
 * Loads drawing data for printing and DXF export, draws runs of text onto a Graphics surface, and
 * opens the program's binary data file. MySerialize first clears the shape tables through
 * InitMyDocument and seeds a default line type and layer. It then sends each text line, by its
 * two-character prefix, to a matching Set method that grows its array as needed, while JunSet logs
 * each record's kind and index so file order is kept. p_vkanji shares pen positions with its
 * caller through ref parameters and caches its font in fields. OpenDocument1 gates each binary
 * field on the file's leading integer, then may call DptRead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Ene_Win
{
    public partial class EneFrm  : Form
    {
        //--- 印刷メニュー用
        private void p_vkanji(int sup, ref int dnmj, ref int cnt, ref int smoji, ref int tmoji
                            , ref double mpx, ref double mpy
                            , ref double upx, ref double upy
                            , ref double dpx, ref double dpy
                            , double posx, double posy, double height, double width, double space, string moji
                            , double rad, SolidBrush drawBrush, Graphics g)
        {
            // Code page 932 is Shift_JIS; dnmj and cnt are byte offsets into this encoding of
            // moji, so a double-byte character takes two positions.
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding(932);
            bool mflag;
            double tcos;
            double tsin;
            double bcos;
            double bsin;
            double ypx;
            double ypy;
            double ttx;
            double tty;
            double ddw;
            double ux;
            double uy;
            double dx;
            double dy;
            double work0;
            double work1;
//'rad定義修正2002/02/25
            const double RADPOINT = System.Math.PI;
            // RADPOINT is pi, so rad is taken in degrees: tcos and tsin point along the baseline,
            // and bcos and bsin point at right angles to it, toward the top of the text. Example:
            // rad 90 gives a baseline of (0,1) and an upward vector of (-1,0).
            tcos = System.Math.Cos(rad * (RADPOINT) / 180);
            tsin = System.Math.Sin(rad * (RADPOINT) / 180);
            bcos = System.Math.Cos((rad + 90) * (RADPOINT) / 180);
            bsin = System.Math.Sin((rad + 90) * (RADPOINT) / 180);
            // Nothing is laid out or drawn when the run is empty (dnmj equal to or past cnt), but
            // the counters at the end are still advanced.
            if (dnmj < cnt)
            {
                // sup 0 is full size; any other value halves the width, the height ux and the
                // spacing dx. Example: height 4, width 3 and space 1 with sup 1 give ux 2, ddw 1.5
                // and dx 0.5.
                if (sup == 0)
                {
                    ddw = width;
                    ux = height;
                    dx = space;
                }
                else
                {
                    ddw = width * 0.5;
                    ux = height * 0.5;
                    dx = space * 0.5;
                }
                // mpx/mpy, upx/upy and dpx/dpy are three running pen positions kept by the caller
                // between calls; sup picks which one this run starts from and moves.
                if (sup == 0)
                {
                    // The run starts at the pen mpx/mpy. Each byte advances half of ddw, so a
                    // two-byte character moves one full width, plus (smoji - 1) gaps. One more gap
                    // gives the next position, and the upper and lower pens are reset to it.
                    // Example: 4 bytes, ddw 2, smoji 3 and dx 0.5 give 4*2*0.5 + 2*0.5 = 5, then
                    // 5.5 along the baseline.
                    ypx = mpx;
                    ypy = mpy;
                    ttx = ypx + ((cnt - dnmj) * ddw * 0.5 + (smoji - 1) * dx) * tcos;
                    tty = ypy + ((cnt - dnmj) * ddw * 0.5 + (smoji - 1) * dx) * tsin;
                    mpx = ttx + dx * tcos;
                    mpy = tty + dx * tsin;
                    upx = dpx = mpx;
                    upy = dpy = mpy;
                }
                else if (sup == 1)
                {
                    // The upper run is drawn from upx/upy raised by ux across the baseline.
                    // upx/upy then moves by the run length plus smoji gaps, not smoji - 1, and
                    // with no extra gap.
                    ypx = upx + ux * bcos;
                    ypy = upy + ux * bsin;
                    upx = upx + ((cnt - dnmj) * ddw * 0.5 + smoji * dx) * tcos;
                    upy = upy + ((cnt - dnmj) * ddw * 0.5 + smoji * dx) * tsin;
                    // Squared distances from posx/posy are compared, so no square root is needed;
                    // the main pen jumps to the upper pen only when the upper pen is farther from
                    // that point than the lower pen.
                    work0 = System.Math.Pow(upx - posx, 2) + System.Math.Pow(upy - posy, 2);
                    work1 = System.Math.Pow(dpx - posx, 2) + System.Math.Pow(dpy - posy, 2);
                    if (work0 > work1)
                    {
                        mpx = upx;
                        mpy = upy;
                    }
                }
                else
                {
                    // Any sup other than 0 or 1 takes the lower run. It is drawn from dpx/dpy
                    // without a raise and stepped as in the sup 0 case, and it is copied to the
                    // main pen only when it ends farther from posx/posy than the upper pen.
                    ypx = dpx;
                    ypy = dpy;
                    ttx = ypx + ((cnt - dnmj) * ddw * 0.5 + (smoji - 1) * dx) * tcos;
                    tty = ypy + ((cnt - dnmj) * ddw * 0.5 + (smoji - 1) * dx) * tsin;
                    dpx = ttx + dx * tcos;
                    dpy = tty + dx * tsin;
                    work0 = System.Math.Pow(upx - posx, 2) + System.Math.Pow(upy - posy, 2);
                    work1 = System.Math.Pow(dpx - posx, 2) + System.Math.Pow(dpy - posy, 2);
                    if (work1 > work0)
                    {
                        mpx = dpx;
                        mpy = dpy;
                    }
                }
                // Text is drawn only when the possibly halved height exceeds 0.1; below that, only
                // the pen positions move.
                if(ux > 0.1)
                {
                    // newFont and Msy are fields shared across calls. The font is rebuilt only
                    // when the height differs from the cached Msy by more than 0.01, and the old
                    // font is disposed only when Msy is positive, that is, after a font has been
                    // made. ux is used as the font size in millimetres.
                    if(System.Math.Abs(ux - Msy) > 0.01)
                    {
                        if(Msy > 0)
                        {
                            newFont.Dispose();
                        }
                        newFont = new System.Drawing.Font("ＭＳ ゴシック", (float)(ux), GraphicsUnit.Millimeter);

                        Msy = ux;
                    }
//'rad定義修正2002/02/25
                    if (((System.Math.Abs(rad) < 0.1)) || (((System.Math.Abs(rad) > 359.9)) && ((System.Math.Abs(rad) < 360.1))))
                    {
                        // Angles within 0.1 degree of 0 or of ±360 count as unrotated and take the
                        // plain drawing path; every other angle uses a rotated transform.
                        mflag = false;
                    }
                    else
                    {
                        mflag = true;
                    }
                    // The string is encoded once so the run can be cut out by byte offsets; dnmj
                    // to cnt must lie within these bytes, or GetString throws.
                    byte[] moji_b = sjisEnc.GetBytes(moji);

                    if(mflag)
                    {
                        // The graphics state is saved and restored around the transform so the
                        // translation and rotation don't carry into later drawing on g.
                        var curstate = g.Save();

                        // The origin moves to the start point raised by ux across the baseline,
                        // which is the top-left of the rotated text, since DrawString places text
                        // below its point. The angle is negated because GDI+ turns positive angles
                        // clockwise on a y-down surface.
                        g.TranslateTransform((float)(ypx + ux * bcos), (float)(ScreenPosY(ypy + ux * bsin)));

                        g.RotateTransform((float)(-(rad)));
                        g.DrawString(sjisEnc.GetString(moji_b, dnmj, cnt - dnmj), newFont, (drawBrush), 0, 0, StringFormat.GenericTypographic);
                        g.Restore(curstate);

                    }
                    else
                    {
                        // Unrotated text is placed with its top ux above the start point, through
                        // DrawStringAt so that the point is honoured under Mono as well.
                        DrawStringAt(g, sjisEnc.GetString(moji_b, dnmj, cnt - dnmj), newFont, (drawBrush), (float)ypx, (float)(ScreenPosY(ypy + ux)));
                    }
                }

            }
            // Whether or not anything was drawn, dnmj and cnt both move two bytes past the run's
            // end, tmoji grows by two, and the gap count smoji starts again at zero.
            cnt = cnt + 2;
            dnmj = cnt;
            tmoji = tmoji + 2;
            smoji = 0;
        }
        // Mono's libgdiplus does not turn a DrawString point into the page unit (mm when printing);
        // it does turn a transform, so the point is put there (the same drawing on Windows).
        private static void DrawStringAt(Graphics g, string s, Font font, Brush brush, float x, float y)
        {
            // Save and Restore keep the translation local to this one string.
            var state = g.Save();
            g.TranslateTransform(x, y);
            g.DrawString(s, font, brush, 0, 0, StringFormat.GenericTypographic);
            g.Restore(state);
        }
        //*[Function]***********************************************************
        //*   DXF形式ファイル作成
        //**********************************************************************
        //*    引用 :filename - ファイル名
        //*    戻値 : True  - 正常
        //*           False - 異常
        //*    補足 : dxf2000.exeの呼び出し
        //**********************************************************************
        //*[END]****************************************************************
        private bool Put_Dxf(string filename)
        {
            // The working directory is switched to the system path so the relative names
            // dxf_conv.tmp and Dxf2000.exe resolve there; it is put back on both return paths.
            string curdir = System.Environment.CurrentDirectory;
            System.Environment.CurrentDirectory = GlobalObjects.gSysPath;
            string work = GlobalObjects.gSysPath;

            // A backslash is added only when missing, so the plot file path comes out the same
            // whether or not gSysPath ends in one.
            if (!work.EndsWith(@"\"))
            {
                work = work + @"\";
            }
            work = work + "pdata000.plt";
            try
            {
                // The converter's input is five Shift_JIS lines in a fixed order: the origin Ox
                // and Oy, the font name, the full path of pdata000.plt and the target file name.
                // The file is overwritten on each call.
                using (StreamWriter st = new StreamWriter("dxf_conv.tmp", false, Encoding.GetEncoding("Shift_JIS")))
                {
                    st.WriteLine(Ox);
                    st.WriteLine(Oy);
                    st.WriteLine("ＭＳ ゴシック");
                    st.WriteLine(work);
                    st.WriteLine(filename);
                }
            }
            catch (Exception e)
            {
                // A failed write shows a message, restores the directory and returns false without
                // starting the converter.
                MessageBox.Show("dxf_conv.tmp作成に失敗しました。", "DXF_CONV", MessageBoxButtons.OK);
                System.Environment.CurrentDirectory = curdir;
                return false;
            }

            var pr = new System.Diagnostics.Process();

            try
            {
                // The converter runs, and this call blocks until it exits, so the calling thread
                // waits for the conversion; a failure to start it is caught silently, and the
                // method still returns true.
                pr.StartInfo.FileName = "Dxf2000.exe";
                pr.StartInfo.Verb = "Open";
                pr.Start();
                pr.WaitForExit();
            }
            catch (Exception e)
            {
            }
            System.Environment.CurrentDirectory = curdir;
            return true;
        }
        //--- 印刷ファイル出力用 Start
        //*[Function]***********************************************************
        //*  文書オブジェクトの初期化
        //**********************************************************************
        //*    引用 :なし
        //*    戻値 :なし
        //*    補足 :なし
        //**********************************************************************
        //*[END]****************************************************************
        private void InitMyDocument()
        {
            // Each table's used entries are reset with Initial before the counts go to zero. The
            // arrays and their max sizes are kept, so capacity grown by earlier loads stays
            // allocated and later Set calls reuse those entries in place.
            int count;

            //--- カウントクリア
            for (count = 0; count < Ltypecnt; count++)
            {
                Ltype[count].Initial();
            }
            for (count = 0; count < Layercnt; count++)
            {
                Layer[count].Initial();
            }
            for (count = 0; count < Dlinecnt; count++)
            {
                Dline[count].Initial();
            }
            for (count = 0; count < Pllinecnt; count++)
            {
                Plline[count].Initial();
            }
            for (count = 0; count < Aploffcnt; count++)
            {
                Aploff[count].Initial();
            }
            for (count = 0; count < Gcircnt; count++)
            {
                Gcir[count].Initial();
            }
            for (count = 0; count < Arohdcnt; count++)
            {
                Arohd[count].Initial();
            }
            for (count = 0; count < Vkanjicnt; count++)
            {
                Vkanji[count].Initial();
            }
            for (count = 0; count < Juncnt; count++)
            {
                Jun[count].Initial();
            }

            Ltypecnt = 0;
            Layercnt = 0;
            Dlinecnt = 0;
            Pllinecnt = 0;
            Aploffcnt = 0;
            Gcircnt = 0;
            Arohdcnt = 0;
            Vkanjicnt = 0;
            Juncnt = 0;
        }


        //*[Function]***********************************************************
        //*   線種データ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void LtypeSet(string[] factor)
        {
            // When the table is full, capacity grows by LTYPEINC. A new array is filled with fresh
            // objects, then the first Ltypecnt slots take the old entries by reference, so the
            // slot at Ltypecnt is always an allocated object. Example: max 10 and count 10 give an
            // array of 10 + LTYPEINC with slots 10 and up new.
            if (Ltypecnt >= Ltypemax)
            {
                int count;
                CLtype[] new_ltype = Ltype;
                Ltypemax = Ltypemax + GlobalObjects.LTYPEINC;
                Ltype = new CLtype[Ltypemax];
                for (count = 0; count < Ltypemax; count++)
                {
                    Ltype[count] = new CLtype();
                }

                for (count = 0; count < Ltypecnt; count++)
                {
                    Ltype[count] = new_ltype[count];
                }
                new_ltype = null;
            }
            // Numbers come as integer text scaled by 100000, so "150000" becomes 1.5. A
            // non-integer field or fewer than five fields throws, which MySerialize turns into a
            // false result; lt and lno are stored unscaled.
            Ltype[Ltypecnt].rl = System.Convert.ToInt32(factor[0]) / 100000.0;
            Ltype[Ltypecnt].dl = System.Convert.ToInt32(factor[1]) / 100000.0;
            Ltype[Ltypecnt].lt = System.Convert.ToInt32(factor[2]);
            Ltype[Ltypecnt].lno = System.Convert.ToInt32(factor[3]);
            Ltype[Ltypecnt].name = factor[4];
            Ltypecnt = Ltypecnt + 1;
        }


        //*[Function]***********************************************************
        //*   レイヤーデータ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void LayerSet(string[] factor)
        {
            // Grows by LAYERINC in the same way as LtypeSet, keeping the old entries by reference.
            if (Layercnt >= Layermax)
            {
                int count;
                CLayer[] new_layer = Layer;
                Layermax = Layermax + GlobalObjects.LAYERINC;
                Layer = new CLayer[Layermax];
                for (count = 0; count < Layermax; count++)
                {
                    Layer[count] = new CLayer();
                }

                for (count = 0; count < Layercnt; count++)
                {
                    Layer[count] = new_layer[count];
                }
                new_layer = null;
            }
            // All four numeric fields are plain integers, not scaled like coordinates; factor
            // needs at least five items, and the fifth is the name.
            Layer[Layercnt].lno = System.Convert.ToInt32(factor[0]);
            Layer[Layercnt].lw = System.Convert.ToInt32(factor[1]);
            Layer[Layercnt].clno = System.Convert.ToInt32(factor[2]);
            Layer[Layercnt].pno = System.Convert.ToInt32(factor[3]);
            Layer[Layercnt].name = factor[4];
            Layercnt = Layercnt + 1;
        }


        //*[Function]***********************************************************
        //*   直線データ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void DlineSet(string[] factor)
        {
            // Grows by DLINEINC like the other tables, then forces a garbage collection once the
            // old array is dropped.
            if (Dlinecnt >= Dlinemax)
            {
                int count;
                CDline[] new_dline = Dline;
                Dlinemax = Dlinemax + GlobalObjects.DLINEINC;
                Dline = new CDline[Dlinemax];
                for (count = 0; count < Dlinemax; count++)
                {
                    Dline[count] = new CDline();
                }

                for (count = 0; count < Dlinecnt; count++)
                {
                    Dline[count] = new_dline[count];
                }
                new_dline = null;
                System.GC.Collect();
            }
            // Both end points are scaled by 100000, so "250000" is 2.5; pno is kept as an integer.
            Dline[Dlinecnt].xa = System.Convert.ToInt32(factor[0]) / 100000.0;
            Dline[Dlinecnt].ya = System.Convert.ToInt32(factor[1]) / 100000.0;
            Dline[Dlinecnt].xb = System.Convert.ToInt32(factor[2]) / 100000.0;
            Dline[Dlinecnt].yb = System.Convert.ToInt32(factor[3]) / 100000.0;
            Dline[Dlinecnt].pno = System.Convert.ToInt32(factor[4]);
            Dlinecnt = Dlinecnt + 1;
        }


        //*[Function]***********************************************************
        //*   太線データ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void PllineSet(string[] factor)
        {
            // Grows by PLLINEINC, with a forced collection afterwards, as in DlineSet.
            if (Pllinecnt >= Pllinemax)
            {
                int count;
                CPlline[] new_plline = Plline;
                Pllinemax = Pllinemax + GlobalObjects.PLLINEINC;
                Plline = new CPlline[Pllinemax];
                for (count = 0; count < Pllinemax; count++)
                {
                    Plline[count] = new CPlline();
                }

                for (count = 0; count < Pllinecnt; count++)
                {
                    Plline[count] = new_plline[count];
                }
                new_plline = null;
                System.GC.Collect();
            }
            // Each record holds one scaled point; psw, csw and pno are kept as unscaled integers.
            Plline[Pllinecnt].xa = System.Convert.ToInt32(factor[0]) / 100000.0;
            Plline[Pllinecnt].ya = System.Convert.ToInt32(factor[1]) / 100000.0;
            Plline[Pllinecnt].psw = System.Convert.ToInt32(factor[2]);
            Plline[Pllinecnt].csw = System.Convert.ToInt32(factor[3]);
            Plline[Pllinecnt].pno = System.Convert.ToInt32(factor[4]);
            Pllinecnt = Pllinecnt + 1;
        }


        //*[Function]***********************************************************
        //*   円弧データ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void AploffSet(string[] factor)
        {
            // Grows by APLOFFINC like the other tables.
            if (Aploffcnt >= Aploffmax)
            {
                int count;
                CAploff[] new_aploff = Aploff;
                Aploffmax = Aploffmax + GlobalObjects.APLOFFINC;
                Aploff = new CAploff[Aploffmax];
                for (count = 0; count < Aploffmax; count++)
                {
                    Aploff[count] = new CAploff();
                }

                for (count = 0; count < Aploffcnt; count++)
                {
                    Aploff[count] = new_aploff[count];
                }
                new_aploff = null;
            }
            // xa, ya and r are scaled by 100000; pk and pno are plain integers.
            Aploff[Aploffcnt].xa = System.Convert.ToInt32(factor[0]) / 100000.0;
            Aploff[Aploffcnt].ya = System.Convert.ToInt32(factor[1]) / 100000.0;
            Aploff[Aploffcnt].r = System.Convert.ToInt32(factor[2]) / 100000.0;
            Aploff[Aploffcnt].pk = System.Convert.ToInt32(factor[3]);
            Aploff[Aploffcnt].pno = System.Convert.ToInt32(factor[4]);
            Aploffcnt = Aploffcnt + 1;
        }


        //*[Function]***********************************************************
        //*   円データ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void GcirSet(string[] factor)
        {
            // Grows by GCIRINC like the other tables.
            if (Gcircnt >= Gcirmax)
            {
                int count;
                CGcir[] new_gcir = Gcir;
                Gcirmax = Gcirmax + GlobalObjects.GCIRINC;
                Gcir = new CGcir[Gcirmax];
                for (count = 0; count < Gcirmax; count++)
                {
                    Gcir[count] = new CGcir();
                }

                for (count = 0; count < Gcircnt; count++)
                {
                    Gcir[count] = new_gcir[count];
                }
                new_gcir = null;
            }
            // Three scaled points (xs/ys, xc/yc, xe/ye) come first, then the integers ic and pno,
            // so factor needs eight items.
            Gcir[Gcircnt].xs = System.Convert.ToInt32(factor[0]) / 100000.0;
            Gcir[Gcircnt].ys = System.Convert.ToInt32(factor[1]) / 100000.0;
            Gcir[Gcircnt].xc = System.Convert.ToInt32(factor[2]) / 100000.0;
            Gcir[Gcircnt].yc = System.Convert.ToInt32(factor[3]) / 100000.0;
            Gcir[Gcircnt].xe = System.Convert.ToInt32(factor[4]) / 100000.0;
            Gcir[Gcircnt].ye = System.Convert.ToInt32(factor[5]) / 100000.0;
            Gcir[Gcircnt].ic = System.Convert.ToInt32(factor[6]);
            Gcir[Gcircnt].pno = System.Convert.ToInt32(factor[7]);
            Gcircnt = Gcircnt + 1;
        }


        //*[Function]***********************************************************
        //*   矢印データ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void ArohdSet(string[] factor)
        {
            // Grows by AROHDINC like the other tables.
            if (Arohdcnt >= Arohdmax)
            {
                int count;
                CArohd[] new_arohd = Arohd;
                Arohdmax = Arohdmax + GlobalObjects.AROHDINC;
                Arohd = new CArohd[Arohdmax];
                for (count = 0; count < Arohdmax; count++)
                {
                    Arohd[count] = new CArohd();
                }

                for (count = 0; count < Arohdcnt; count++)
                {
                    Arohd[count] = new_arohd[count];
                }
                new_arohd = null;
            }
            // Two scaled points come first, then scaled al and aw, then the integers ic and pno;
            // eight items are needed.
            Arohd[Arohdcnt].xa = System.Convert.ToInt32(factor[0]) / 100000.0;
            Arohd[Arohdcnt].ya = System.Convert.ToInt32(factor[1]) / 100000.0;
            Arohd[Arohdcnt].xb = System.Convert.ToInt32(factor[2]) / 100000.0;
            Arohd[Arohdcnt].yb = System.Convert.ToInt32(factor[3]) / 100000.0;
            Arohd[Arohdcnt].al = System.Convert.ToInt32(factor[4]) / 100000.0;
            Arohd[Arohdcnt].aw = System.Convert.ToInt32(factor[5]) / 100000.0;
            Arohd[Arohdcnt].ic = System.Convert.ToInt32(factor[6]);
            Arohd[Arohdcnt].pno = System.Convert.ToInt32(factor[7]);
            Arohdcnt = Arohdcnt + 1;
        }

        //*[Function]***********************************************************
        //*   漢字データ登録
        //**********************************************************************
        //*    引用 :factor - 配列
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void VkanjiSet(string[] factor)
        {
            // Grows by VKANJIINC like the other tables.
            if (Vkanjicnt >= Vkanjimax)
            {
                int count;
                CVkanji[] new_vkanji = Vkanji;
                Vkanjimax = Vkanjimax + GlobalObjects.VKANJIINC;
                Vkanji = new CVkanji[Vkanjimax];
                for (count = 0; count < Vkanjimax; count++)
                {
                    Vkanji[count] = new CVkanji();
                }
                for (count = 0; count < Vkanjicnt; count++)
                {
                    Vkanji[count] = new_vkanji[count];
                }
                new_vkanji = null;
            }
            // Fields are not taken in order: the text is the eighth item, the scaled angle rad the
            // sixth and pno the seventh. Example: "0,0,300000,300000,50000,9000000,1,A,B", split
            // into at most eight parts, gives height 3, space 0.5, rad 90 and text "A,B".
            Vkanji[Vkanjicnt].posx = System.Convert.ToInt32(factor[0]) / 100000.0;
            Vkanji[Vkanjicnt].posy = System.Convert.ToInt32(factor[1]) / 100000.0;
            Vkanji[Vkanjicnt].height = System.Convert.ToInt32(factor[2]) / 100000.0;
            Vkanji[Vkanjicnt].width = System.Convert.ToInt32(factor[3]) / 100000.0;
            Vkanji[Vkanjicnt].space = System.Convert.ToInt32(factor[4]) / 100000.0;
            Vkanji[Vkanjicnt].moji = factor[7];
            Vkanji[Vkanjicnt].rad = System.Convert.ToInt32(factor[5]) / 100000.0;
            Vkanji[Vkanjicnt].pno = System.Convert.ToInt32(factor[6]);
            Vkanjicnt = Vkanjicnt + 1;
        }

        //*[Function]***********************************************************
        //*   順序情報データ登録
        //**********************************************************************
        //*    引用 :CMDKIND - 種類
        //*          CMDNUM  - 全体の順番のマップのindex
        //*    戻値 :なし
        //*    補足 :限界を超えたサイズが要求されたら動的に拡張する。
        //**********************************************************************
        //*[END]****************************************************************
        private void JunSet(int CMDKIND, int CMDNUM)
        {
            // Grows by JUNINC, with a forced collection afterwards, as in DlineSet.
            if (Juncnt >= Junmax)
            {
                int count;
                CJun[] new_jun = Jun;
                Junmax = Junmax + GlobalObjects.JUNINC;
                Jun = new CJun[Junmax];
                for (count = 0; count < Junmax; count++)
                {
                    Jun[count] = new CJun();
                }

                for (count = 0; count < Juncnt; count++)
                {
                    Jun[count] = new_jun[count];
                }
                new_jun = null;
                System.GC.Collect();
            }
            // Each entry pairs a kind code with an index into that kind's table, so walking Jun
            // from 0 to Juncnt replays records in file order across all tables.
            Jun[Juncnt].cmdkind = CMDKIND;
            Jun[Juncnt].cmdnum = CMDNUM;
            Juncnt = Juncnt + 1;
        }
        
        //*[Function]***********************************************************
        //*   ファイルからオブジェクトロード
        //**********************************************************************
        //*    引用 :PathName - ファイル名
        //*    戻値 :なし
        //*    補足 :なし
        //**********************************************************************
        //*[END]****************************************************************
        private bool MySerialize(string PathName)
        {
            // Stringary only seeds the two defaults below; it has room for 15 items, but five are
            // used.
            string[] Stringary = new string[15];
            string str;
            string[] factor;
            char[] sepock = { ',' };
            //--- 各メンバー初期化
            InitMyDocument();
            // Before reading, index 0 of the line-type table becomes a CONTINUOUS type with rl 1.0
            // ("100000" scaled), and index 0 of the layer table becomes layer "0" with clno 7.
            // Both are logged in Jun first, so records from the file start at index 1.
            Stringary[0] = "100000";
            Stringary[1] = "0";
            Stringary[2] = "0";
            Stringary[3] = "0";
            Stringary[4] = "CONTINUOUS";
            // JunSet is called before each Set, so it logs the count before the increment, which
            // is the index the new record takes.
            JunSet(1, Ltypecnt);
            LtypeSet(Stringary);
            Stringary[0] = "0";
            Stringary[1] = "0";
            Stringary[2] = "7";
            Stringary[3] = "0";
            Stringary[4] = "0";
            JunSet(2, Layercnt);
            LayerSet(Stringary);

            try
            {
                // The file is read as Shift_JIS text, one record per line, until Peek reports the
                // end.
                using (System.IO.StreamReader file = new System.IO.StreamReader(PathName, Encoding.GetEncoding("Shift_JIS")))
                {
                    while (file.Peek() >= 0)
                    {
                        str = file.ReadLine();
                        // The first two characters select the record kind and are cut off before
                        // splitting; a line shorter than two characters throws, and that ends the
                        // load with false.
                        string id = str.Substring(0, 2);
                        //--- 識別子部分のみ
                        str = str.Remove(0, 2);

                       // Kind codes logged in Jun are 1 LT, 2 LY, 3 DL, 4 LL, 5 AP, 7 GC, 8 AH and
                       // 9 VJ; lines with any other prefix are skipped.
                       if (id == "LT")
                        {
                            factor = str.Split(',');
                            JunSet(1, Ltypecnt);
                            LtypeSet(factor);
                        }
                        else if (id == "LY")
                        {
                            factor = str.Split(',');
                            JunSet(2, Layercnt);
                            LayerSet(factor);
                        }
                        else if (id == "DL")
                        {
                            factor = str.Split(',');
                            JunSet(3, Dlinecnt);
                            DlineSet(factor);
                        }
                        else if (id == "LL")
                        {
                            factor = str.Split(',');
                            JunSet(4, Pllinecnt);
                            PllineSet(factor);
                        }
                        else if (id == "AP")
                        {
                            factor = str.Split(',');
                            JunSet(5, Aploffcnt);
                            AploffSet(factor);
                        }
                        else if (id == "GC")
                        {
                            factor = str.Split(',');
                            JunSet(7, Gcircnt);
                            GcirSet(factor);
                        }
                        else if (id == "AH")
                        {
                            factor = str.Split(',');
                            JunSet(8, Arohdcnt);
                            ArohdSet(factor);
                        }
                        else if (id == "VJ")
                        {
                            
                            // A limit of eight keeps everything after the seventh comma in the
                            // text field, commas included.
                            factor = str.Split(sepock, 8);
                            JunSet(9, Vkanjicnt);
                            VkanjiSet(factor);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Any read or parse failure returns false, and the tables keep whatever records
                // were stored before it.
                return false;
            }
            return true;
        }
        //--- 印刷ファイル出力用 End
        public bool OpenDocument1(string filename)
        {
            // The result stays false unless the whole binary read finishes; a missing file returns
            // false without a message.
            bool OpenDocument1 = false;
            if (File.Exists(filename) == true)
            {
                int datasize;
                int count;
                int count2;

                // The file opens read-only with ReadWrite sharing, and BinaryReader decodes its
                // length-prefixed strings as Shift_JIS.
                BinaryReader fp = new BinaryReader(File.Open(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite), Encoding.GetEncoding("Shift_JIS"));

                try
                {
                    // The leading integer gates the layout. Below 13 is the older single-drawing
                    // form, with fields added by the tests > 7, > 8, > 10 and > 11. From 13 on,
                    // every drawing is stored, and 14 and 17 add more blocks at the end.
                    datasize = fp.ReadInt32();

                    // From 13 on, the angle and the calculation areas come first. If one area
                    // fails to read, the count is zeroed, areas 0 up to the failed one are reset,
                    // and OutOfMemoryException routes to the memory message.
                    if (datasize >= 13)
                    {
                        Ene_Inf.ZumenAngle = fp.ReadDouble();
                        CalACnt = fp.ReadInt32();
                        for (count = 0; count < CalACnt; count++)
                        {
                            if (CalArea[count].Read(fp, datasize) == false)
                            {
                                CalACnt = 0;
                                for (count2 = 0; count2 <= count; count2++)
                                {
                                    CalArea[count2].Initial();
                                }
                                throw new OutOfMemoryException();
                            }
                        }
                    }

                    Ene_Inf.Read(fp, datasize);

                    //--- 以下、旧バージョンのデータファイルの場合のみ

                    if (datasize < 13)
                    {
                        Ene_Inf.CurZmnNo = 0;

                        // Older files hold a single drawing, so its settings land in Zmn_Inf[0],
                        // and CurZmnNo points to it.
                        Zmn_Inf[0].Bikou = fp.ReadString();
                        Zmn_Inf[0].FormSize = fp.ReadInt32();
                        Zmn_Inf[0].FormDir = fp.ReadInt32();
                        Zmn_Inf[0].MarginTop = fp.ReadInt32();
                        Zmn_Inf[0].MarginBottom = fp.ReadInt32();
                        Zmn_Inf[0].MarginRight = fp.ReadInt32();
                        Zmn_Inf[0].MarginLeft = fp.ReadInt32();
                        Zmn_Inf[0].ZumenHight = fp.ReadInt32();
                        Zmn_Inf[0].ZumenWidth = fp.ReadInt32();
                        Zmn_Inf[0].ZumenX = fp.ReadDouble();
                        Zmn_Inf[0].ZumenY = fp.ReadDouble();
                        Zmn_Inf[0].ZumenScale = fp.ReadInt32();
                        Ene_Inf.ZumenAngle = fp.ReadDouble();
                        Zmn_Inf[0].FileNameFlag = fp.ReadInt32();
                        if (datasize > 11)
                        {
                            Ene_Inf.ScaleFlag = fp.ReadInt32();
                        }
                        Zmn_Inf[0].DepSw = fp.ReadInt32();
                        if (datasize > 10)
                        {
                            Zmn_Inf[0].DphSw = fp.ReadInt32();
                        }

                        if (datasize > 7)
                        {
                            Ene_Inf.CalMSw = fp.ReadInt32();
                        }

                        Ene_Inf.LandSw = fp.ReadInt32();
                        Ene_Inf.LandColor = fp.ReadInt32();
                        Ene_Inf.FlagKDH = fp.ReadInt32();
                        Ene_Inf.FlagDC = fp.ReadInt32();
                        Ene_Inf.ColorMap = fp.ReadInt32();
                        Ene_Inf.ContaPen = fp.ReadInt32();
                        Ene_Inf.FlagVec = fp.ReadInt32();
                        int N_DigFlag = 0;
                        if (datasize > 8)
                        {
                            N_DigFlag = fp.ReadInt32();
                        }
                        Ene_Inf.FlagMH = fp.ReadInt32();
                        if (datasize > 7)
                        {
                            Ene_Inf.FlagDH = fp.ReadInt32();
                        }
                        Zmn_Inf[0].CntSize = fp.ReadDouble();
                        Zmn_Inf[0].DigSize = fp.ReadDouble();
                        if (datasize > 8)
                        {
                            Zmn_Inf[0].DgdSize = fp.ReadDouble();
                        }
                        if (datasize > 10)
                        {
                            Zmn_Inf[0].VecSize[0] = fp.ReadDouble();
                            Zmn_Inf[0].VecSize[1] = fp.ReadDouble();
                        }
                        else
                        {
                            // Files at 10 or below store no vector sizes, so they get 0 and 10.
                            Zmn_Inf[0].VecSize[0] = 0;
                            Zmn_Inf[0].VecSize[1] = 10;
                        }
                        if (datasize > 10)
                        {
                            Ene_Inf.HDecimal = fp.ReadInt32();
                        }
                        Zmn_Inf[0].JihokuPos.Read(fp, datasize);
                        Zmn_Inf[0].NPos.Read(fp, datasize);
                        if (datasize > 7)
                        {
                            Ene_Inf.H_KijyunP[0].Read(fp, datasize);
                            Ene_Inf.H_Pitch_T = fp.ReadDouble();
                            Ene_Inf.H_Pitch_Y = fp.ReadDouble();
                        }
                        Zmn_Inf[0].D_KijyunP[0].Read(fp, datasize);
                        Zmn_Inf[0].D_Pitch_T = fp.ReadDouble();
                        Zmn_Inf[0].D_Pitch_Y = fp.ReadDouble();
                        if (datasize > 8)
                        {
                            Zmn_Inf[0].N_KijyunP[0].Read(fp, datasize);
                            Zmn_Inf[0].N_Pitch_T = fp.ReadDouble();
                            Zmn_Inf[0].N_Pitch_Y = fp.ReadDouble();
                        }
                        Zmn_Inf[0].V_KijyunP[0].Read(fp, datasize);
                        Zmn_Inf[0].V_Pitch_T = fp.ReadDouble();
                        Zmn_Inf[0].V_Pitch_Y = fp.ReadDouble();
                        for (count = 0; count < 4; count++)
                        {
                            Zmn_Inf[0].V_Z1[count] = fp.ReadDouble();
                            Zmn_Inf[0].V_Z2[count] = fp.ReadDouble();
                        }

                        // Older files keep a separate N_DigFlag. When FlagDC is 0 or 2 and that
                        // flag is nonzero, FlagDC moves up by one and DigKind becomes 2. Example:
                        // FlagDC 2 with N_DigFlag 1 gives FlagDC 3 and DigKind 2, while FlagDC 1
                        // keeps DigKind 0.
                        Ene_Inf.DigKind = 0;
                        //ディグ／コンタ変換
                        if ((Ene_Inf.FlagDC == 0) || (Ene_Inf.FlagDC == 2))
                        {
                            if (N_DigFlag != 0)
                            {
                                Ene_Inf.FlagDC = Ene_Inf.FlagDC + 1;
                                Ene_Inf.DigKind = 2;
                            }
                        }

                        //図面タイトル取得
                        Ene_Inf.ZumenTitle = retZumenTitle2();

                        //基準点チェック
                        if (datasize > 7)
                        {
                            // A reference point whose x and y both exceed 99990000.0 is read as
                            // absent: its switch turns off and the point becomes (0,0). Any other
                            // point turns the switch on, and H and N points are checked only when
                            // the file holds them.
                            if ((Ene_Inf.H_KijyunP[0].x > 99990000.0) && (Ene_Inf.H_KijyunP[0].y > 99990000.0))
                            {
                                Ene_Inf.H_Switch[0] = false;
                                Ene_Inf.H_KijyunP[0] = new CPointF(0, 0);
                            }
                            else
                            {
                                Ene_Inf.H_Switch[0] = true;
                            }
                        }
                        if ((Zmn_Inf[0].D_KijyunP[0].x > 99990000.0) && (Zmn_Inf[0].D_KijyunP[0].y > 99990000.0))
                        {
                            Zmn_Inf[0].D_Switch[0] = false;
                            Zmn_Inf[0].D_KijyunP[0] = new CPointF(0, 0);
                        }
                        else
                        {
                            Zmn_Inf[0].D_Switch[0] = true;
                        }
                        if (datasize > 8)
                        {
                            if ((Zmn_Inf[0].N_KijyunP[0].x > 99990000.0) && (Zmn_Inf[0].N_KijyunP[0].y > 99990000.0))
                            {
                                Zmn_Inf[0].N_Switch[0] = false;
                                Zmn_Inf[0].N_KijyunP[0] = new CPointF(0, 0);
                            }
                            else
                            {
                                Zmn_Inf[0].N_Switch[0] = true;
                            }
                        }
                        if ((Zmn_Inf[0].V_KijyunP[0].x > 99990000.0) && (Zmn_Inf[0].V_KijyunP[0].y > 99990000.0))
                        {
                            Zmn_Inf[0].V_Switch[0] = false;
                            Zmn_Inf[0].V_KijyunP[0] = new CPointF(0, 0);
                        }
                        else
                        {
                            Zmn_Inf[0].V_Switch[0] = true;
                        }
                    }
                    else
                    {
                        // Newer files store the settings of all MAX_ZMNINF drawings in order.
                        for (count = 0; count < GlobalObjects.MAX_ZMNINF; count++)
                        {
                            Zmn_Inf[count].Read(fp, datasize);
                        }
                    }

                    HConPara.Read(fp, datasize);

                    // Contour parameters come as four sets for drawing 0 in older files, and four
                    // per drawing in newer ones.
                    if (datasize < 13)
                    {
                        for (count2 = 0; count2 < 4; count2++)
                        {
                            ContPara[0, count2].Read(fp, datasize);
                        }
                    }
                    else
                    {
                        for (count = 0; count < GlobalObjects.MAX_ZMNINF; count++)
                        {
                            for (count2 = 0; count2 < 4; count2++)
                            {
                                ContPara[count, count2].Read(fp, datasize);
                            }
                        }
                    }

                    if (datasize < 13)
                    {
                        // Older files have one calculation area, and it counts (CalACnt 1) only
                        // when both of its mesh counts, X and Y, exceed 1.
                        CalACnt = 0;
                        if (CalArea[0].Read(fp, datasize) == false)
                        {
                            CalArea[0].Initial();
                            throw new OutOfMemoryException();
                        }
                        if (CalArea[0].GetMeshCountX() > 1 && CalArea[0].GetMeshCountY() > 1)
                        {
                            CalACnt = 1;
                        }
                    }

                    // Block data follows the same split: one entry in older files. In newer files
                    // it is read only when there are calculation areas, for indices 0 through
                    // CalACnt, which is CalACnt + 1 entries, and a failure resets entries up to
                    // the failed one.
                    if (datasize < 13)
                    {
                        if (BlkXY[0].Read(fp, datasize) == false)
                        {
                            BlkXY[0].Initial();
                            throw new OutOfMemoryException();
                        }
                    }
                    else if (CalACnt > 0)
                    {
                        // This for has no braces; its body is the if statement below.
                        for (count = 0; count <= CalACnt; count++)

                            if (BlkXY[count].Read(fp, datasize) == false)
                            {
                                for (count2 = 0; count2 <= count; count2++)
                                {
                                    BlkXY[count2].Initial();
                                }
                                throw new OutOfMemoryException();
                            }
                    }

                    // From 14 on, one Sansyutu_Hyo block per drawing follows.
                    if (datasize >= 14)
                    {
                        for (count = 0; count < GlobalObjects.MAX_ZMNINF; count++)
                        {
                            Sansyutu_Hyo[count].Read(fp, datasize);
                        }
                    }

                    // NumPoly is read in every version; it is the entry count for drawing 0 alone
                    // in older files, and for each drawing in newer ones.
                    int NumPoly = fp.ReadInt32();
                    if (datasize < 13)
                    {
                        for (count = 0; count < NumPoly; count++)
                        {
                            Sansyutu_Plt[0, count].Read(fp, datasize);
                        }
                    }
                    else
                    {
                        for (count = 0; count < GlobalObjects.MAX_ZMNINF; count++)
                        {
                            for (count2 = 0; count2 < NumPoly; count2++)
                            {
                                Sansyutu_Plt[count, count2].Read(fp, datasize);
                            }
                        }
                    }

                    // From 13 on, SamXY, BlkEr and one Moji block per drawing follow; a failed
                    // SamXY read is reset and reported as a memory error.
                    if (datasize >= 13)
                    {
                        if (SamXY.Read(fp, datasize) == false)
                        {
                            SamXY.Initial();
                            throw new OutOfMemoryException();
                        }
                        BlkEr.Read(fp, datasize);
                        for (count = 0; count < GlobalObjects.MAX_ZMNINF; count++)
                        {
                            Moji[count].Read(fp, datasize);
                        }
                    }

                    // Slope is present only from 17 on.
                    if (datasize >= 17)
                    {
                        Slope.Read(fp, datasize);
                    }

                    // This is reached only when every read above succeeded; fields already
                    // assigned stay set even when a later read fails.
                    OpenDocument1 = true;
                }
                catch (OutOfMemoryException e)
                {
                    // This catch covers real memory exhaustion as well as the failed area, block
                    // and SamXY reads thrown above. Any other exception, including reading past
                    // the end of a short file, shows the general message.
                    MessageBox.Show("メモリ不足です。データファイルを読み込めません。", "ENE", MessageBoxButtons.OK);
                    System.GC.Collect();
                }
                catch
                {
                    MessageBox.Show("データファイルを読み込めません。", "エラー", MessageBoxButtons.OK);
                }
                finally
                {
                    // The reader and its stream close whether or not the read succeeded.
                    fp.Close();
                }
            }

            //---< 計算ﾒｯｼｭ追加対応 >---
            if (OpenDocument1 == true)
            {
                // When calculation areas exist, the result of DptRead on the same file name
                // decides the final result.
                if (CalACnt > 0)
                {
                    OpenDocument1 = DptRead(filename);
                }
            }
            //---< 計算ﾒｯｼｭ追加対応 >---
            return OpenDocument1;
        }
    }}
