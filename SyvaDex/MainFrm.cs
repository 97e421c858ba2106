/*
 * Holds the drawing data sets as public fields and loads them from a versioned binary drawing
 * file. The constructor creates each set, DataInitial_T1 resets them, and OpenDocument1 fills them
 * in the file's fixed order, so it is called after DataInitial_T1. Once the lines are read, each
 * live line takes its endpoint coordinates from the Sokuten set by point number. For files older
 * than version 7, ChkLPInfo(0) links every point to the lines ending at it, so that a line's H
 * value can be copied onto the point.
 */
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SyvaDex
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Shared state: the constructor creates these, DataInitial_T1 resets them, and
        /// OpenDocument1 overwrites them from a file.
        /// </summary>
        public CTik_Inf Tik_Inf;
        public CSokuten Sokuten;
        public CLine Line;
        public CBlock Block;
        public CBlkSam BlkSam;
        public CLALine LALine;
        public CSansyutu Sansyutu;

        public MainFrm()
        {
            InitializeComponent();
            Tik_Inf = new CTik_Inf();
            Sokuten = new CSokuten();
            Line = new CLine();
            Block = new CBlock();
            BlkSam = new CBlkSam();
            LALine = new CLALine();
            Sansyutu = new CSansyutu();
        }

        /// <summary>
        /// Resets every data set, so a following OpenDocument1 starts from empty data rather than
        /// adding to a previous load.
        /// </summary>
        public void DataInitial_T1()
        {
            Tik_Inf.Initial();
            Sokuten.Initial();
            Line.Initial();
            Block.Initial();
            BlkSam.Initial();
            LALine.Initial();
            Sansyutu.Initial();
        }
        /// <summary>
        /// 図面ファイル入力処理
        /// </summary>
        /// <param name="filename">ファイルネーム</param>
        /// <returns></returns>
        public bool OpenDocument1(string filename)
        {
            // Stays false if the file is missing or any read throws, and becomes true only after
            // every version-dependent read has completed.
            bool sw = false;

            if (File.Exists(filename))
            {
                // FileShare.ReadWrite lets the file be opened while another process still has it
                // open for writing.
                BinaryReader fp = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding("Shift_JIS"));

                try
                {
                    int inDataVersion, i, k;
                    CBlkXY mCBlkXY = new CBlkXY();
                    int ji10;

                    CPointD t00;
                    CPointD st, ed;
                    CLineZokusei mCLineZokusei;
                    CSokutenZokusei mCSokutenZokusei;
                    t00 = new CPointD(0.0f, 0.0f);

                    /* 天地図データ、ソ測点データ、引出し線データ、ブロック境界線データ、 */
                    /* ブロック境界小線分データ、屈走用横断チェック線データ             */

                    inDataVersion = fp.ReadInt32();

                    // The reads below must stay in this exact order, because the stream is
                    // sequential and each set starts where the previous one ended.
                    Tik_Inf.Read(fp, inDataVersion);
                    // Files before version 9 hold two extra blocks, each a point, a double and two
                    // ints. They are read into a scratch point or dropped only to advance the
                    // stream.
                    if (inDataVersion < 9)
                    {
                        // 天地図データ
                        t00.Read(fp, inDataVersion);
                        fp.ReadDouble();
                        fp.ReadInt32();
                        fp.ReadInt32();

                        t00.Read(fp, inDataVersion);
                        fp.ReadDouble();
                        fp.ReadInt32();
                        fp.ReadInt32();
                    }
                    Sokuten.Read(fp, inDataVersion);

                    Line.Read(fp, inDataVersion);
                    // A line whose pen number is negative is treated as unused and skipped. Lines
                    // in use get copies of their start and end coordinates from Sokuten, located
                    // by point number.
                    for (i = 0; i < Line.GetMaxCount(); i++)
                    {
                        mCLineZokusei = Line.GetZokusei(i);
                        if (0 <= mCLineZokusei.GetPenNo())
                        {
                            st = Sokuten.GetZokusei(mCLineZokusei.GetPnoSt()).GetPoint();
                            ed = Sokuten.GetZokusei(mCLineZokusei.GetPnoEd()).GetPoint();
                            mCLineZokusei.SetPointSt(new CPointD(st.x, st.y));
                            mCLineZokusei.SetPointEd(new CPointD(ed.x, ed.y));
                        }
                    }

                    Block.Read(fp, inDataVersion);
                    /* ブロック境界小線分データ */
                    if (inDataVersion < 9)
                    {
                        mCBlkXY.Read(fp, inDataVersion);
                    }
                    if (9 <= inDataVersion)
                    {
                        BlkSam.Read(fp, inDataVersion);
                    }

                    /* 選定用ラインデータ */
                    if (5 < inDataVersion)
                    {
                        Sansyutu.Read(fp, inDataVersion);
                    }

                    if (9 <= inDataVersion)
                    {
                        LALine.Read(fp, inDataVersion);
                    }

                    // For example, a version 6 file reads Sansyutu but not LALine and then runs
                    // this step, while a version 7 file skips it.
                    if (inDataVersion < 7)
                    {
                        ChkLPInfo(0);     // ソ測点の線分数と線番号
                        // Each point in use takes the H of the first line in its list whose flag
                        // is nonzero; if every linked line has flag 0, H is left as it was.
                        for (i = 0; i < Sokuten.GetMaxCount(); i++)
                        {
                            mCSokutenZokusei = Sokuten.GetZokusei(i);

                            if (0 <= mCSokutenZokusei.GetPenNo())
                            {
                                for (k = 0; k < mCSokutenZokusei.GetLineCnt(); k++)
                                {
                                    ji10 = mCSokutenZokusei.GetLineNo(k);
                                    if (Line.GetZokusei(ji10).GetFlag() != 0)
                                    {
                                        mCSokutenZokusei.SetH(Line.GetZokusei(ji10).GetH());
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    sw = true;
                }
                catch
                {

                }
                finally
                {
                    // Closed in finally, so the reader is released even when a read throws and the
                    // exception is swallowed.
                    fp.Close();
                }
            }
            return sw;
        }
        /*   線分表/ソ測点のチェック用情報の設定 */
        /*     sw : 1=作図ルート                */
        /*        : 2=ルート,交角点,工区界線      */
        /*        : 3=PC測量                   */
        /*        : 6=作図ルート                */
        /*        : 7=ルート,交角点,工区界線        */
        /*        : 8=ルート、ルート引き出し線、交角点、工区界線、出入線 */
        /*        : 0=すべて */
        public void ChkLPInfo(int sw)
        {
            int i;

            for (i = 0; i < Sokuten.GetMaxCount(); i++)  // ソ測点の線分数をクリアー
            {
                Sokuten.GetZokusei(i).SetLineCnt(0);
            }

            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                CLineZokusei mCLineZokusei;

                mCLineZokusei = Line.GetZokusei(i);
                if (mCLineZokusei.GetPenNo() >= 0)
                {
                    if (sw == 1)
                    {
                        if (1 == mCLineZokusei.GetFlag()) { }
                        else continue;
                    }
                    else if (sw == 2)
                    {
                        if (mCLineZokusei.GetFlag() == 0
                            || (1 == mCLineZokusei.GetFlag())) { }
                        else continue;
                    }
                    else if (sw == 3)
                    {
                        if (3 == mCLineZokusei.GetFlag()) { }
                        else continue;
                    }
                    else if (sw == 6)
                    {
                        if (4 == mCLineZokusei.GetFlag()) { }
                        else continue;
                    }
                    else if (sw == 7)
                    {
                        if (mCLineZokusei.GetFlag() == 0 || 4 == mCLineZokusei.GetFlag()) { }
                        else continue;
                    }
                    else if (sw == 8)
                    {
                        if (1 != mCLineZokusei.GetFlag()
                             && 2 != mCLineZokusei.GetFlag()
                             && 4 != mCLineZokusei.GetFlag())
                        {
                            continue;    // ０＝工区界、１＝ルート、４＝出入線、２＝引出し線
                        }
                    }

                    int pnost = mCLineZokusei.GetPnoSt();
                    int pnoed = mCLineZokusei.GetPnoEd();

                    // If a line starts and ends at the same point number, that point is given line
                    // i twice.
                    Sokuten.GetZokusei(pnost).SetLineNo(i);
                    Sokuten.GetZokusei(pnoed).SetLineNo(i);
                }
            }
        }
    }
}
