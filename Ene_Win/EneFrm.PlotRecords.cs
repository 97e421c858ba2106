/*
 * Writes a drawing out as text records and computes offset points for shadow placement. Each
 * writer method puts exactly one line on the StreamWriter it is given: a two-letter record code,
 * then comma-separated fields. Lengths and coordinates are multiplied by 100000 and rounded to
 * whole numbers by the "0" format, while counts, flags and layer numbers are written unscaled. The
 * caller owns the writer and decides the order of records. The two *_cntdrw helpers write nothing
 * and only return a point and an angle through out parameters.
 */
#define JAPANESE
using System;
using System.IO;
using System.Windows.Forms;


namespace Ene_Win
{
    public partial class EneFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the EM record with both minimum values first and both maximum values second. Each
        /// value is scaled, so an extent of 12.345 is written as 1234500.
        /// </summary>
        private void p_extent(StreamWriter file, double extmin, double eytmin, double extmax, double eytmax)
        {
            file.WriteLine("EM{0:0},{1:0},{2:0},{3:0}", extmin * 100000.0, eytmin * 100000.0, extmax * 100000.0, eytmax * 100000.0);
        }
        //*************************************************************************************
        //      図面の大きさ
        //*************************************************************************************
        private void p_size(StreamWriter file, double zx, double zy)
        {
            // Both sheet dimensions are scaled the same way as coordinates, so 0.42 becomes 42000.
            file.WriteLine("SZ{0:0},{1:0}", zx * 100000.0, zy * 100000.0);
        }
        //*************************************************************************************
        //       線種の登録
        //         rl  :1      　　　　       File 出力
        //         dl  :- - - -                RL,DL,LT,LTNO,NAME　(*1)
        //         lt  :32                         rl→RL
        //         lno :11                         dl→DL
        //         name:CENTER                     lt→LT
        //                                         lno→LTNO
        //                                         name→NAME
        //*************************************************************************************
        private void p_ltype(StreamWriter file, double rl, double dl, int lt, int lno, string name)
        {
            // Only the two dash lengths rl and dl are scaled. lt and lno are integers and pass
            // through "0" unchanged. name goes last and is written as it stands, so everything
            // after the fourth comma belongs to the name.
            file.WriteLine("LT{0:0},{1:0},{2:0},{3:0},{4}", rl * 100000.0, dl * 100000.0, lt, lno, name);
        }
        //*************************************************************************************
        //          レイヤーの登録
        //             lno   :1    　　　　       File 出力
        //             lw    :1                    LNO,LW,CLNO,PNO,NAME　(*1)
        //             clno  :4                        lno→LNO
        //             pno   :0                        lw→LW
        //             name  :DEFPOINTS                clno→CLNO
        //                                             pno→PNO
        //                                             name→NAME
        //*************************************************************************************
        private void p_layer(StreamWriter file, int lno, int lw, int clno, int pno, string name)
        {
            // Unlike the geometric records, a layer record has no scaled field. All four numbers
            // are written exactly as given, followed by the raw name.
            file.WriteLine("LY{0:0},{1:0},{2:0},{3:0},{4}", lno, lw, clno, pno, name);
        }
        //*************************************************************************************
        //          直線を描く
        //             xa   siten x                File 出力
        //             ya   siten y                DL,XA,YA,XB,YB,PNO   *1
        //             xb   syuten x                   XA→XA
        //             yb   syuten y                   YA→YA
        //             pno  レイヤ番号                 XB→XB
        //                                             YB→YB
        //                                             PNO→PNO
        //*************************************************************************************
        private void p_dline(StreamWriter file, double xa, double ya, double xb, double yb, int pno)
        {
            // The four endpoint coordinates are scaled but the layer number is not. For example,
            // (1.5, 2, 3, 4.25) on layer 7 gives "DL150000,200000,300000,425000,7".
            file.WriteLine("DL{0:0},{1:0},{2:0},{3:0},{4:0}", xa * 100000.0, ya * 100000.0, xb * 100000.0, yb * 100000.0, pno);
        }
        //*************************************************************************************
        //          線の分割を描く
        //             xa       x                 File 出力
        //             ya       y                 LL,XA,YA,PSW,CSW,PNO  *1
        //             psw     線分の点数          　  XA→XA
        //             csw     線分の間隔                YA→YA
        //                                              psw→PSW
        //                                              csw→CSW
        //                                              pno→PNO
        //*************************************************************************************
        private void p_plline(StreamWriter file, double xa, double ya, int psw, int csw, int pno)
        {
            // Only the point xa, ya is scaled. psw and csw are written as plain integers even
            // though csw is described as a spacing.
            file.WriteLine("LL{0:0},{1:0},{2:0},{3:0},{4:0}", xa * 100000.0, ya * 100000.0, psw, csw, pno);
        }
        //*************************************************************************************
        //          円を描く
        //             xa   siten x                    File 出力
        //             ya   siten y                    AP,XA,YA,R,PK,PNO　　*1
        //             r    円の半径                            xa→XA
        //             pk   kesu ka do ka (0<-)                 ya→YA
        //             pno   レイヤー番号                        r→R
        //                                              　 　pk→PK
        //                                                    pno→PNO
        //*************************************************************************************
        private void p_aploff(StreamWriter file, double xa, double ya, double r, int pk, int pno)
        {
            // The centre and the radius are scaled because they are lengths. The pk flag and the
            // layer number stay unscaled, so r = 0.5 with pk = 0 writes "50000,0" in the last
            // numeric slots.
            file.WriteLine("AP{0:0},{1:0},{2:0},{3:0},{4:0}", xa * 100000.0, ya * 100000.0, r * 100000.0, pk, pno);
        }
        //*************************************************************************************
        //          矢線を描く１
        //             xa   siten x                    File 出力
        //             ya   siten y                    AH,XA,YA,XB,YB,AL,AW,IC,PNO　*1
        //             xb   syuten x                       xa→XA
        //             yb   syuten y                       ya→YA
        //             al   yajirus no nagasa              xb→XB
        //             aw   yajirus no foto                yb→YB
        //             ic   yajirus no katuitigata         al→AL
        //             pno  slayer no                      aw→AW
        //                                                 ic→IC
        //                                                 pno→PNO
        //*************************************************************************************
        private void p_arohd(StreamWriter file, double xa, double ya, double xb, double yb, double al, double aw, int ic, int pno)
        {
            // The arrow length al and width aw are scaled like the coordinates, since they are
            // lengths in drawing units. The style code ic and the layer pno are not scaled.
            file.WriteLine("AH{0:0},{1:0},{2:0},{3:0},{4:0},{5:0},{6:0},{7:0}", xa * 100000.0, ya * 100000.0, xb * 100000.0, yb * 100000.0, al * 100000.0, aw * 100000.0, ic, pno);
        }
        //*************************************************************************************
        //          円弧を描く
        //             xs   円弧の開始位置 x           File 出力
        //             ys   円弧の開始位置 y           GC,XS,YS,XC,YC,XE,YE,IC,PNO　*1
        //             xc   中心 x                         xs→XS
        //             yc   中心 y                         ys→YS
        //             xe   円弧の終了位置 X               xc→XC
        //             ye   円弧の終了位置 Y               yc→YC
        //             ic   rotaai hogan                   xe→XE
        //                                                 ye→YE
        //                                                 ic→IC
        //                                                 pno→PNO
        //*************************************************************************************
        private void p_gcir(StreamWriter file, double xs, double ys, double xc, double yc, double xe, double ye, int ic, int pno)
        {
            // The start point, centre and end point are scaled in that order. The direction code
            // ic and the layer pno follow unscaled, so the record has eight numeric fields.
            file.WriteLine("GC{0:0},{1:0},{2:0},{3:0},{4:0},{5:0},{6:0},{7:0}", xs * 100000.0, ys * 100000.0, xc * 100000.0, yc * 100000.0, xe * 100000.0, ye * 100000.0, ic, pno);
        }
        //*************************************************************************************
        //          縦書きのデータを出力する。
        //             posx   出力開始位置 x           File 出力
        //             posy   出力開始位置 y           VJ,POSX,POSY,HEIGHT,WIDTH,SPACE,RAD,PNO,MOJI　*1
        //             height 文字列の高さ                 posx→POSX
        //             width  横幅                         posy→POSY
        //             space  文字列の間隔                 height→HEIGHT
        //             moji   文字列                       width→WIDTH
        //             rad    出力方向                     space→SPACE
        //             pno    レイヤー番号                 rad→RAD
        //                                                 pno→PNO
        //                                                 moji→MOJI
        //*************************************************************************************
        private void vkanji(StreamWriter file, double posx, double posy, double height, double width, double space, string moji, double rad, int pno)
        {
            // The field order differs from the parameter order. rad is written before pno and is
            // scaled like a length, so 1.5 becomes 150000. The string moji is placed last, so any
            // commas inside it cannot shift the numeric fields.
            file.WriteLine("VJ{0:0},{1:0},{2:0},{3:0},{4:0},{5:0},{6:0},{7}", posx * 100000.0, posy * 100000.0, height * 100000.0, width * 100000.0, space * 100000.0, rad * 100000.0, pno, moji);
        }
        // 影周り作成時に使用
        private void p_cntdrw(double xa, double ya, double xb, double yb, double dat, int idt, int ndt, double hight, double dl, out double xk, out double yk, out double rd)
        {
            int i;
            double wdn, h, gm, th;
            // h is the total length taken by ndt items of size hight.
            i = ndt;
            h = hight * i;
            // gm is half of what remains of the segment length after h is removed, which centres
            // the run of items on the segment. If h is longer than the segment, gm is negative and
            // the point falls behind the start.
            gm = (Math.Sqrt((xa - xb) * (xa - xb) + (ya - yb) * (ya - yb)) - h) / 2.0;
            th = 0;
            rd = 0;
            // When both coordinate differences are within 0.001, the segment is treated as a point
            // and its angle stays 0.
            if (Math.Abs(xa - xb) > 0.001 || Math.Abs(ya - yb) > 0.001)
            {
                th = Math.Atan2(yb - ya, xb - xa);
            }
            wdn = 0;
            // wdn is the angle of the local offset: gm along the segment and dl across it, to its
            // left. When both are near zero, the angle stays 0 and gk is about zero, so the result
            // is about the start point.
            if (Math.Abs(dl) > 0.001 || Math.Abs(gm) > 0.001)
            {
                wdn = Math.Atan2(dl, gm);
            }
            double gk;
            gk = Math.Sqrt(dl * dl + gm * gm);
            // Adding wdn to th turns the local offset (gm, dl) into drawing axes. Example: with
            // (0,0)-(10,0), hight 2, ndt 3 and dl 1, h is 6, gm is 2 and th is 0, so xk is 2 and
            // yk is 1.
            xk = xa + gk * Math.Cos(wdn + th);
            yk = ya + gk * Math.Sin(wdn + th);
            // The segment angle is returned in degrees, from -180 to 180 as Atan2 yields, with a
            // literal value of pi used for the conversion.
            rd = th * 180.0 / 3.141592653589793238;
        }

        // 立面図影周り作成時に使用
        private void y_cntdrw(double xa, double ya, double xb, double yb, int sw, int ndt, double hight, double dl, out double xk, out double yk, out double rd)
        {
            double wdn, h;
            int i;
            i = ndt;
            // A sw of 0 uses a single hight measured forward from the start point. Any other value
            // uses hight times (ndt + 1), negated, and measured from the end point, which steps
            // back toward the start.
            if (sw == 0)
            {
                h = hight;
            }
            else
            {
                h = -hight * (i + 1);
            }
            double th;
            th = 0;
            rd = 0;
            if (Math.Abs(xa - xb) > 0.001 || Math.Abs(ya - yb) > 0.001)
            {
                th = Math.Atan2(yb - ya, xb - xa);
            }
            wdn = 0;
            // With a negative h, wdn lies past 90 degrees, so the offset points backward along the
            // segment while dl still shifts it to the left.
            if (Math.Abs(dl) > 0.001 || Math.Abs(h) > 0.001)
            {
                wdn = Math.Atan2(dl, h);
            }
            double gk;
            gk = Math.Sqrt(dl * dl + h * h);
            // Example: with (0,0)-(10,0), hight 2, ndt 1 and dl 1, sw 0 gives (2, 1). Any other sw
            // makes h equal to -4, so the point is 10 - 4 = 6, and 1, which is (6, 1).
            if (sw == 0)
            {
                xk = xa + gk * Math.Cos(wdn + th);
                yk = ya + gk * Math.Sin(wdn + th);
            }
            else
            {
                xk = xb + gk * Math.Cos(wdn + th);
                yk = yb + gk * Math.Sin(wdn + th);
            }
            // As in p_cntdrw, rd is the segment direction in degrees, and it does not depend on
            // sw.
            rd = th * 180.0 / 3.141592653589793238;
        }
    }
}
