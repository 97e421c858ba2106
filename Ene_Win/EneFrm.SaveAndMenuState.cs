/*
 * Saves a project as a binary data file, plus a Shift_JIS text summary and a depth results file
 * that share its base name. It also reads that depth file back and sets this form's menu and
 * toolbar states from the calculation settings. SaveDocument1 first checks the protection key, and
 * on an evaluation copy it blocks the save and calls EneMenuProtect to disable saving, printing,
 * output and calculation items. After a successful binary write it writes the summary and then,
 * when areas exist, DptWrite, whose section order DptRead follows when loading. The Menu_ methods
 * read Ene_Inf, Zmn_Inf and SamXY, so they reflect only values already set there. Reg_HConfirm
 * rebuilds the contour height dropdown as a sorted list without near-duplicates, and Add_HConfirm
 * inserts single heights into that order.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Ene_Win
{
    public partial class EneFrm : Form
    {
        /// <summary>
        /// Returns true only when the binary file is written and, if CalACnt is above zero,
        /// DptWrite also succeeds.
        /// </summary>
        public bool SaveDocument1(string filename)
        {
            bool flag = false;
            // A negative check_key(0) result blocks the save. Unless ProtectType is already 2 or
            // 99, the copy is switched to ProtectType 3 and venvtype 0, a message says an
            // evaluation version can't save, and MainMenuProtect on the parent and EneMenuProtect
            // are called. False is returned in both cases.
            if (ProtectCPP.check_key(0) < 0)
            {
                if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99)
                {
                    ProtectValues.ProtectType = 3;
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、保存できません。", "評価版メッセージ", MessageBoxButtons.OK);
                    ((MainFrm)MdiParent).MainMenuProtect();
                    EneMenuProtect();
                }
                return flag;
            }
            try
            {
                // FileMode.Create truncates an existing file. Fields are written untagged in a
                // fixed order, so this sequence is the file layout; every object writer receives
                // ENE_VER_NUMBER, which is also stored first.
                using (BinaryWriter bw = new BinaryWriter(File.Open(filename, System.IO.FileMode.Create), Encoding.GetEncoding("Shift_JIS")))
                {
                    bw.Write(GlobalObjects.ENE_VER_NUMBER);
                    bw.Write(Ene_Inf.ZumenAngle);
                    bw.Write(CalACnt);
                    for (int i = 0; i < CalACnt; i++)
                        CalArea[i].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    Ene_Inf.Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Zmn_Inf[i].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    HConPara.Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                    {
                        for (int j = 0; j < 4; j++)
                            ContPara[i, j].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    }
                    // BlkXY is written only when areas exist, and then with CalACnt + 1 entries
                    // (indexes 0 through CalACnt); for example, 3 areas write 4 entries.
                    if (CalACnt > 0)
                    {
                        for (int j = 0; j <= CalACnt; j++)
                            BlkXY[j].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    }
                    for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Sansyutu_Hyo[i].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    // The plot-table width comes from the parent's Sansyutu.GetMaxCount() and is
                    // stored ahead of the MAX_ZMNINF-by-width Sansyutu_Plt entries it sizes.
                    bw.Write(((MainFrm)MdiParent).Sansyutu.GetMaxCount());
                    for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                    {
                        for (int j = 0; j < ((MainFrm)MdiParent).Sansyutu.GetMaxCount(); j++)
                            Sansyutu_Plt[i, j].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    }
                    SamXY.Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    BlkEr.Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Moji[i].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    Slope.Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    flag = true;
                    // DataFlag is cleared only after every binary field has been written without
                    // throwing.
                    DataFlag = false;
                }
            }
            catch
            {
                // Any exception during the binary write ends the save with false, so neither the
                // text summary nor the depth file is written.
                MessageBox.Show("データファイルを開けません。", "ENE", MessageBoxButtons.OK);
                return false;
            }

            // The summary keeps everything up to and including the last dot and appends "txt", so
            // "site.xyz" becomes "site.txt".
            string txt_file = filename;
            txt_file = txt_file.Substring(0, txt_file.LastIndexOf('.') + 1);
            txt_file += "txt";
            // Errors while writing the summary are caught and ignored; they don't change the value
            // returned.
            try
            {
                using (StreamWriter sw = new StreamWriter(txt_file, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.WriteLine("備考\u3000{0}", Zmn_Inf[0].Bikou);
                    sw.Write(Environment.NewLine);
                    sw.WriteLine("[地形条件]");
                    sw.WriteLine("磁北(Ｘ軸からＹ軸方向への角度)\u3000\u3000\u3000\u3000\u3000{0:F1}度", ((MainFrm)MdiParent).Tik_Inf.JihokuDeg);
                    sw.Write(Environment.NewLine);
                    sw.WriteLine("[波条件]");
                    // With MSw 0 the main wave direction is one of 16 compass points, with M16
                    // counting clockwise from N; for example, 5 prints ESE, and any value outside
                    // 0 to 14 prints NNW.
                    if (Ene_Inf.MSw == 0)
                    {
                        sw.Write("主波向きの方向(16方位指定)\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                        if (Ene_Inf.M16 == 0)
                            sw.WriteLine("Ｎ");
                        else if (Ene_Inf.M16 == 1)
                            sw.WriteLine("ＮＮＥ");
                        else if (Ene_Inf.M16 == 2)
                            sw.WriteLine("ＮＥ");
                        else if (Ene_Inf.M16 == 3)
                            sw.WriteLine("ＥＮＥ");
                        else if (Ene_Inf.M16 == 4)
                            sw.WriteLine("Ｅ");
                        else if (Ene_Inf.M16 == 5)
                            sw.WriteLine("ＥＳＥ");
                        else if (Ene_Inf.M16 == 6)
                            sw.WriteLine("ＳＥ");
                        else if (Ene_Inf.M16 == 7)
                            sw.WriteLine("ＳＳＥ");
                        else if (Ene_Inf.M16 == 8)
                            sw.WriteLine("Ｓ");
                        else if (Ene_Inf.M16 == 9)
                            sw.WriteLine("ＳＳＷ");
                        else if (Ene_Inf.M16 == 10)
                            sw.WriteLine("ＳＷ");
                        else if (Ene_Inf.M16 == 11)
                            sw.WriteLine("ＷＳＷ");
                        else if (Ene_Inf.M16 == 12)
                            sw.WriteLine("Ｗ");
                        else if (Ene_Inf.M16 == 13)
                            sw.WriteLine("ＷＮＷ");
                        else if (Ene_Inf.M16 == 14)
                            sw.WriteLine("ＮＷ");
                        else
                            sw.WriteLine("ＮＮＷ");
                    }
                    else
                    {
                        // MSw 1 labels MA as an angle from north that is positive
                        // counterclockwise, and any other non-zero MSw labels it positive
                        // clockwise. MA is printed to one decimal either way.
                        if (Ene_Inf.MSw == 1)
                            sw.Write("主波向きの方向(北からの角度(左回り:正)) ");
                        else
                            sw.Write("主波向きの方向(北からの角度(右回り:正)) ");

                        sw.WriteLine("{0:F1}度", Ene_Inf.MA);
                    }
                    sw.WriteLine("沖波波高H0\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0:F2}m", Ene_Inf.H0);
                    sw.WriteLine("沖波周期T0\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0:F2}秒", Ene_Inf.T0);
                    sw.WriteLine("潮位\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0:F2}m", Ene_Inf.WLevel);
                    sw.WriteLine("方向分布関数の分割数(方向分割)\u3000\u3000\u3000\u3000\u3000{0}", Ene_Inf.NDir);
                    sw.WriteLine("方向集中度パラメータ(Smax)\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0}", Ene_Inf.SMax);
                    sw.WriteLine("入射方向より右方向の成分波の広がり\u3000\u3000\u3000{0:F1}度", Ene_Inf.RDeg);
                    sw.WriteLine("入射方向より左方向の成分波の広がり\u3000\u3000\u3000{0:F1}度", Ene_Inf.LDeg);
                    sw.WriteLine("周波数スペクトルの分割数(周期分割)\u3000\u3000\u3000{0}", Ene_Inf.Mq);

                    // The convention for the refracted wave direction is listed only in 16-point
                    // mode: m_BetaCalFlag 0 prints counterclockwise positive, and any other value
                    // prints clockwise positive.
                    if (Ene_Inf.MSw == 0)
                    {
                        sw.Write("屈折後の波向き\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                        if (Ene_Inf.m_BetaCalFlag == 0)
                            sw.WriteLine("北からの角度(左回り:正)");
                        else
                            sw.WriteLine("北からの角度(右回り:正)");
                    }

                    sw.Write("画面回転角度の任意指定\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                    // When a rotation angle is set, the printed value is the negation of
                    // Gamen.GetAngle(), so a screen angle of 30 prints -30.0.
                    if (Ene_Inf.AngleFlag == 0)
                        sw.WriteLine("しない");
                    else
                        sw.WriteLine("する({0:F1}度)", -Gamen.GetAngle());

                    sw.Write("砕波の影響の考慮\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                    if (Ene_Inf.BreakerFlag == 0)
                        sw.WriteLine("しない");
                    else
                        sw.WriteLine("する");

                    sw.Write("換算沖波算定用浅水係数\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                    if (Ene_Inf.IKSF == 0)
                        sw.WriteLine("規則波");
                    else
                        sw.WriteLine("不規則波");

                    sw.WriteLine("砕波位置図作成判定基準\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0}", Ene_Inf.DissipateRate);

                    sw.Write("回折計算\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                    if (Ene_Inf.DiffractFlag == 0)
                        sw.WriteLine("しない");
                    else
                        sw.WriteLine("する");

                    sw.Write("反射計算\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                    // The land-angle setting is listed only when reflection is calculated.
                    if (Ene_Inf.ReflectFlag == 0)
                    {
                        sw.WriteLine("しない");
                    }
                    else
                    {
                        sw.WriteLine("する");
                        sw.Write("陸域角度の考慮\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000");
                        if (Ene_Inf.LAFlag == 0)
                            sw.WriteLine("しない");
                        else
                            sw.WriteLine("する");
                    }
                    sw.WriteLine("造波境界水深\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0:F2}m", Ene_Inf.HSlp);

                    // The area section appears only when areas exist. Area 1 lists its origin to
                    // three decimals, while each later area lists GetStartMeshX() as its start
                    // number instead of an origin.
                    if (CalACnt > 0)
                    {
                        sw.Write(Environment.NewLine);
                        sw.WriteLine("[計算領域]");
                        sw.WriteLine("(1)");
                        sw.WriteLine("メッシュピッチ\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0:F1}m", CalArea[0].GetMeshPitch());
                        sw.WriteLine("メッシュ数\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0}(縦)×{1}(横)", CalArea[0].GetMeshCountY(), CalArea[0].GetMeshCountX());
                        sw.WriteLine("領域原点\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0:F3},{1:F3}", CalArea[0].GetPoint().x,
                            CalArea[0].GetPoint().y);
                        for (int i = 1; i < CalACnt; i++)
                        {
                            sw.WriteLine("({0})", i + 1);
                            sw.WriteLine("メッシュピッチ\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0:F1}m", CalArea[i].GetMeshPitch());
                            sw.WriteLine("メッシュ数\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0}(縦)×{1}(横)",
                                CalArea[i].GetMeshCountY(), CalArea[i].GetMeshCountX());
                            sw.WriteLine("開始番号\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000{0}", CalArea[i].GetStartMeshX());
                        }
                    }
                }
            }
            catch
            {
            }
            // The depth file is rewritten only after a successful binary save and only when areas
            // exist. Its result becomes the value returned here.
            if (flag && CalACnt > 0)
                flag = DptWrite(filename);
            return flag;
        }

        /// <summary>
        /// Loads the .dpt file next to filename into the per-area objects, in the section order
        /// DptWrite produces. It returns true on a full load, and also when the file doesn't exist,
        /// after telling the user to run the depth calculation. It returns false after any read or
        /// allocation failure.
        /// </summary>
        public bool DptRead(string filename)
        {
            bool flag = false;

            int i, j, k, ti, filever;
            string header_file = filename;
            header_file = header_file.Substring(0, header_file.LastIndexOf('.') + 1);
            header_file += "dpt";
            if (!System.IO.File.Exists(header_file))
            {
                MessageBox.Show("結果ファイルを読み込めません。\n水深計算を実行してください。", "DPT", MessageBoxButtons.OK);
                flag = true;
                return flag;
            }
            // The try statement is the body of both using statements, so the stream is closed only
            // after the catch handlers have run.
            using (FileStream fs = File.Open(header_file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS")))
            try
            {
                // filever is the version stored by the writer; it is passed to each Read and
                // selects the layout of the contour position sections below.
                filever = br.ReadInt32();
                // In each section, a Read that returns false resets entries 0 through ti of that
                // array with Initial() and throws OutOfMemoryException, which the handler below
                // reports as lack of memory. Sections already read are not reset.
                for (ti = 0; ti < CalACnt; ti++)
                {
                    if (!DigitalMap[ti].Read(br, filever))
                    {
                        for (k = 0; k <= ti; k++)
                            DigitalMap[k].Initial();
                        throw new OutOfMemoryException();
                    }
                }
                for (ti = 0; ti < CalACnt; ti++)
                {
                    if (!TriLine[ti].Read(br, filever))
                    {
                        for (k = 0; k <= ti; k++)
                            TriLine[k].Initial();
                        throw new OutOfMemoryException();
                    }
                }
                for (ti = 0; ti < CalACnt; ti++)
                {
                    if (!HCheckPoint[ti].Read(br, filever))
                    {
                        for (k = 0; k <= ti; k++)
                            HCheckPoint[k].Initial();
                        throw new OutOfMemoryException();
                    }
                }
                for (ti = 0; ti < CalACnt; ti++)
                {
                    if (!HCheckLine[ti].Read(br, filever))
                    {
                        for (k = 0; k <= ti; k++)
                            HCheckLine[k].Initial();
                        throw new OutOfMemoryException();
                    }
                }
                for (ti = 0; ti < CalACnt; ti++)
                {
                    if (!ContGroup[ti].Read(br, filever))
                    {
                        for (k = 0; k <= ti; k++)
                            ContGroup[k].Initial();
                        throw new OutOfMemoryException();
                    }
                }

                // Files older than version 13 carry one extra integer here, which is read and
                // discarded, and hold ContHgtPos and ContDelPos only for drawing 0 and area 0.
                // Version 13 and later store them for every drawing, each of the 4 second-index
                // slots, and every area.
                if (filever < 13)
                {
                    br.ReadInt32();
                }

                if (filever < 13)
                {
                    for (j = 0; j < 4; j++)
                        ContHgtPos[0, j, 0].Read(br, filever);
                }
                else
                {
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            for (ti = 0; ti < CalACnt; ti++)
                                ContHgtPos[i, j, ti].Read(br, filever);
                        }
                    }
                }
                // Hgtpos_Cal runs for the current drawing CurZmnNo once ContHgtPos is loaded, and
                // Delpos_Cal does the same after ContDelPos.
                Hgtpos_Cal(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);

                if (filever < 13)
                {
                    for (j = 0; j < 4; j++)
                        ContDelPos[0, j, 0].Read(br, filever);
                }
                else
                {
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            for (ti = 0; ti < CalACnt; ti++)
                                ContDelPos[i, j, ti].Read(br, filever);
                        }
                    }
                }
                Delpos_Cal(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);

                // All triangle counts precede the triangle data. Arrays are reallocated only for
                // areas whose count is above zero, and an allocation failure is rethrown as
                // OutOfMemoryException so the memory handler reports it.
                for (ti = 0; ti < CalACnt; ti++)
                    TriNo[ti] = br.ReadInt32();
                for (ti = 0; ti < CalACnt; ti++)
                    if (TriNo[ti] > 0)
                    {
                        try
                        {
                            TriNum[ti] = new int[TriNo[ti], 3];
                            TriPnt[ti] = new int[TriNo[ti], 3];
                        }
                        catch
                        {
                            throw new OutOfMemoryException();
                        }
                    }
                for (ti = 0; ti < CalACnt; ti++)
                {
                    for (i = 0; i < TriNo[ti]; i++)
                    {
                        for (j = 0; j < 3; j++)
                            TriNum[ti][i, j] = br.ReadInt32();
                    }
                }
                for (ti = 0; ti < CalACnt; ti++)
                {
                    for (i = 0; i < TriNo[ti]; i++)
                    {
                        for (j = 0; j < 3; j++)
                            TriPnt[ti][i, j] = br.ReadInt32();
                    }
                }
                // CntTrisw has no stored count. Each area's row count is TriLine[ti].GetmyCount()
                // from the TriLine section read earlier, with 2 integers per row, matching what
                // DptWrite writes.
                for (ti = 0; ti < CalACnt; ti++)
                {
                    int cnt = TriLine[ti].GetmyCount();
                    if (cnt > 0)
                    {
                        try
                        {
                            CntTrisw[ti] = new int[cnt, 2];
                        }
                        catch
                        {
                            throw new OutOfMemoryException();
                        }
                    }
                    for (i = 0; i < cnt; i++)
                    {
                        for (j = 0; j < 2; j++)
                            CntTrisw[ti][i, j] = br.ReadInt32();
                    }
                }
                // Each grid cell's position is rebuilt from its indexes as (i * pitch, j * pitch);
                // for example, pitch 10 at column 3, row 2 gives (30, 20). Cells whose GetLSsw or
                // GetBDsw index is negative are skipped.
                for (ti = 0; ti < CalACnt; ti++)
                {
                    CPointF p;
                    int xmax = DigitalMap[ti].GetmxCount();
                    int ymax = DigitalMap[ti].GetmyCount();
                    double pitch = DigitalMap[ti].GetmsPitch();
                    int vno;
                    if (DigitalMap[ti].GetmsCount() > 0)
                    {
                        for (j = 0; j < ymax; j++)
                        {
                            p.y = (float)(j * pitch);
                            for (i = 0; i < xmax; i++)
                            {
                                p.x = (float)(i * pitch);
                                vno = DigitalMap[ti].GetLSsw(j, i);
                                if (vno >= 0)
                                    DigitalMap[ti].GetValue(vno).SetPoint(p.x, p.y);
                            }
                        }
                    }
                    if (DigitalMap[ti].GetbdCount() > 0)
                    {
                        for (j = 0; j < ymax; j++)
                        {
                            p.y = (float)(j * pitch);
                            for (i = 0; i < xmax; i++)
                            {
                                p.x = (float)(i * pitch);
                                vno = DigitalMap[ti].GetBDsw(j, i);
                                if (vno >= 0)
                                    DigitalMap[ti].GetBound(vno).SetPoint(p.x, p.y);
                            }
                        }
                    }
                }
                for (ti = 0; ti < CalACnt; ti++)
                    DigitalMap[ti].CalMinMaxKDH();
                DigitalMap[0].GetH0();
                // Each area's height range is taken over the H of every triangle vertex. Starting
                // from -999999 and 999999, an area with no triangles leaves max below min, so both
                // are set to 0. For example, vertex heights 2.5, -1.0 and 4.0 give min -1.0 and
                // max 4.0.
                for (ti = 0; ti < CalACnt; ti++)
                {
                    float maxh, ph, minh;
                    int pno;
                    maxh = -999999f;
                    minh = 999999f;
                    for (i = 0; i < TriNo[ti]; i++)
                    {
                        for (k = 0; k < 3; k++)
                        {
                            pno = TriPnt[ti][i, k];
                            ph = DigitalMap[ti].GetValue(pno).GetH();
                            if (minh > ph)
                                minh = ph;
                            if (maxh < ph)
                                maxh = ph;
                        }
                    }
                    if (maxh < minh)
                        minh = maxh = 0;
                    HCheckLine[ti].SetMinKDH(minh);
                    HCheckLine[ti].SetMaxKDH(maxh);
                }
                flag = true;
            }
            catch (OutOfMemoryException)
            {
                // GC.Collect() is requested after the memory message, and flag stays false.
                MessageBox.Show("メモリ不足です。結果ファイルを読み込めません。", "DPT", MessageBoxButtons.OK);
                GC.Collect();
            }
            catch
            {
                // Any other exception, such as reading past the end of the file, shows a generic
                // read-failure message and returns false.
                MessageBox.Show("結果ファイルを読み込めません。", "DPT", MessageBoxButtons.OK);
            }
            return flag;
        }
        /// <summary>
        /// Writes the depth results file in the layout read by the version 13 and later branch of
        /// DptRead. It returns false when the write throws.
        /// </summary>
        public bool DptWrite(string filename)
        {
            int i, j, ymax, ti;
            string header_file = filename;
            // The name is built the same way as in DptRead, so both address the same .dpt file.
            header_file = header_file.Substring(0, header_file.LastIndexOf('.') + 1);
            header_file += "dpt";
            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Open(header_file,
                    System.IO.FileMode.Create), Encoding.GetEncoding("Shift_JIS")))
                {
                    // The current ENE_VER_NUMBER heads the file and is what DptRead later receives
                    // as filever.
                    bw.Write(GlobalObjects.ENE_VER_NUMBER);

                    for (ti = 0; ti < CalACnt; ti++)
                        DigitalMap[ti].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    for (ti = 0; ti < CalACnt; ti++)
                        TriLine[ti].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    for (ti = 0; ti < CalACnt; ti++)
                        HCheckPoint[ti].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    for (ti = 0; ti < CalACnt; ti++)
                        HCheckLine[ti].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    for (ti = 0; ti < CalACnt; ti++)
                        ContGroup[ti].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                    // Hgtpos_Set runs for the current drawing before ContHgtPos is written, and
                    // Delpos_Set before ContDelPos. This mirrors the Hgtpos_Cal and Delpos_Cal
                    // calls that follow these sections on load.
                    Hgtpos_Set(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            for (ti = 0; ti < CalACnt; ti++)
                                ContHgtPos[i, j, ti].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                        }
                    }
                    Delpos_Set(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        for (j = 0; j < 4; j++)
                        {
                            for (ti = 0; ti < CalACnt; ti++)
                                ContDelPos[i, j, ti].Write(bw, GlobalObjects.ENE_VER_NUMBER);
                        }
                    // Triangle counts for every area come before any triangle data, because
                    // DptRead needs them to size TriNum and TriPnt.
                    for (ti = 0; ti < CalACnt; ti++)
                        bw.Write(TriNo[ti]);
                    for (ti = 0; ti < CalACnt; ti++)
                    {
                        for (i = 0; i < TriNo[ti]; i++)
                        {
                            for (j = 0; j < 3; j++)
                                bw.Write(TriNum[ti][i, j]);
                        }
                    }
                    for (ti = 0; ti < CalACnt; ti++)
                    {
                        for (i = 0; i < TriNo[ti]; i++)
                        {
                            for (j = 0; j < 3; j++)
                                bw.Write(TriPnt[ti][i, j]);
                        }
                    }
                    // CntTrisw rows are written without a count of their own; their number is
                    // TriLine[ti].GetmyCount(), which DptRead recovers from the TriLine section.
                    for (ti = 0; ti < CalACnt; ti++)
                    {
                        ymax = TriLine[ti].GetmyCount();
                        for (i = 0; i < ymax; i++)
                        {
                            for (j = 0; j < 2; j++)
                                bw.Write(CntTrisw[ti][i, j]);
                        }
                    }
                }
            }
            catch
            {
                // Any failure while opening or writing returns false, and SaveDocument1 passes
                // this on as its result.
                return false;
            }
            return true;
        }

        /// <summary>
        /// The land menu item and toolbar button are set together and are enabled only when CalSw
        /// is not 0.
        /// </summary>
        public void Menu_m_bLand()
        {
            if (Ene_Inf.CalSw == 0)
                陸域ToolStripMenuItem.Enabled = 陸域ToolStripButton.Enabled = false;
            else
                陸域ToolStripMenuItem.Enabled = 陸域ToolStripButton.Enabled = true;
        }

        /// <summary>
        /// The constant-depth area items also need at least one SamXY entry; CalSw 0 or an empty
        /// SamXY disables both.
        /// </summary>
        public void Menu_m_bSam()
        {
            if (Ene_Inf.CalSw == 0 || SamXY.GetCount() <= 0)
                一定水深領域ToolStripMenuItem.Enabled = 一定水深領域ToolStripButton.Enabled = false;
            else
                一定水深領域ToolStripMenuItem.Enabled = 一定水深領域ToolStripButton.Enabled = true;
        }

        /// <summary>
        /// Slope setting and slope calculation are enabled only when CalMAngle reports
        /// stationary_waves as 0, HSlp exceeds 0.001 and CalSw is at least 1. For example, HSlp
        /// 0.0005 disables them whatever else holds.
        /// </summary>
        public void Menu_HSlp()
        {
            int stationary_waves;
            CalMAngle(out stationary_waves);
            if (stationary_waves == 0 && Ene_Inf.HSlp > 0.001 && Ene_Inf.CalSw >= 1)
            {
                スロープ設定ToolStripMenuItem.Enabled = true;
                スロープ計算ToolStripMenuItem.Enabled = true;
            }
            else
            {
                スロープ設定ToolStripMenuItem.Enabled = false;
                スロープ計算ToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// 準沖波繰り返し計算ToolStripMenuItem needs three things: an angle-specified main wave (MSw not 0),
        /// no custom screen rotation (AngleFlag 0) and CalSw of at least 1.
        /// </summary>
        public void Menu_Joki()
        {
            if (Ene_Inf.MSw != 0 && Ene_Inf.AngleFlag == 0 && Ene_Inf.CalSw >= 1)
                準沖波繰り返し計算ToolStripMenuItem.Enabled = true;
            else
                準沖波繰り返し計算ToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The height dropdown is enabled only when FlagDC is 2 or more and it holds more than the
        /// 未選択 placeholder that Reg_HConfirm always adds first.
        /// </summary>
        public void Menu_HConfirm()
        {
            if (Ene_Inf.FlagDC < 2)
                コンター高さ確認ToolStripDropDownButton.Enabled = false;
            else
            {
                if (コンター高さ確認ToolStripDropDownButton.DropDownItems.Count <= 1)
                    コンター高さ確認ToolStripDropDownButton.Enabled = false;
                else
                    コンター高さ確認ToolStripDropDownButton.Enabled = true;
            }
        }

        /// <summary>
        /// FlagDC 2 or 3 checks the contour button and 1 or 3 the digital map buttons, so 3 checks
        /// both. DigKind 0 or 2 then picks which digital map button is checked, and any other
        /// DigKind checks neither.
        /// </summary>
        public void Menu_Zumen()
        {
            コンター作図ToolStripButton.Checked = (Ene_Inf.FlagDC == 2 || Ene_Inf.FlagDC == 3);
            デジタルマップ作図ToolStripButton.Checked = ((Ene_Inf.FlagDC == 1 || Ene_Inf.FlagDC == 3)
                && Ene_Inf.DigKind == 0);
            デジタルマップ波向作図ToolStripButton.Checked = ((Ene_Inf.FlagDC == 1 || Ene_Inf.FlagDC == 3)
                && Ene_Inf.DigKind == 2);
            カラーコンター作図ToolStripButton.Checked = (Ene_Inf.ColorMap != 0);
            ベクトル作図ToolStripButton.Checked = (Ene_Inf.FlagVec != 0);
            砕波位置図作図ToolStripButton.Checked = (Ene_Inf.FlagBH != 0);
            水深コンター作図ToolStripButton.Checked = (Ene_Inf.FlagMH != 0);
            水深デジタルマップ作図ToolStripButton.Checked = (Ene_Inf.FlagDH != 0);
            水深カラーコンター作図ToolStripButton.Checked = (Ene_Inf.FlagCH != 0);
        }

        /// <summary>
        /// Exactly one of the two calculation-point items is visible, chosen by SanSSw of the
        /// current drawing: 0 shows 算出点諸元個別, and any other value shows 算出点諸元一覧.
        /// </summary>
        public void Menu_SanSSw()
        {
            if (Zmn_Inf[Ene_Inf.CurZmnNo].SanSSw == 0)
            {
                算出点諸元個別ToolStripMenuItem.Visible = true;
                算出点諸元一覧ToolStripMenuItem.Visible = false;
            }
            else
            {
                算出点諸元個別ToolStripMenuItem.Visible = false;
                算出点諸元一覧ToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// venvtype 0 disables saving, save-as, printing, drawing-data and mesh file output, the
        /// wave calculation and 連続計算用データ作成, and any other value enables them all. SaveDocument1
        /// sets venvtype 0 before calling this on an evaluation copy.
        /// </summary>
        public void EneMenuProtect()
        {
            if (ProtectValues.venvtype == 0)
            {
                上書き保存SToolStripMenuItem.Enabled = false;
                上書き保存SToolStripButton.Enabled = false;
                名前を付けて保存AToolStripMenuItem.Enabled = false;
                印刷PToolStripMenuItem.Enabled = false;
                印刷PToolStripButton.Enabled = false;
                作図データファイル出力ToolStripMenuItem.Enabled = false;
                メッシュファイル出力ToolStripMenuItem.Enabled = false;
                波浪計算CToolStripMenuItem.Enabled = false;
                波浪計算ToolStripButton.Enabled = false;
                連続計算用データ作成ToolStripButton.Enabled = false;
            }
            else
            {
                上書き保存SToolStripMenuItem.Enabled = true;
                上書き保存SToolStripButton.Enabled = true;
                名前を付けて保存AToolStripMenuItem.Enabled = true;
                印刷PToolStripMenuItem.Enabled = true;
                印刷PToolStripButton.Enabled = true;
                作図データファイル出力ToolStripMenuItem.Enabled = true;
                メッシュファイル出力ToolStripMenuItem.Enabled = true;
                波浪計算CToolStripMenuItem.Enabled = true;
                波浪計算ToolStripButton.Enabled = true;
                連続計算用データ作成ToolStripButton.Enabled = true;
            }
        }

        /// <summary>
        /// The list always restarts with the 未選択 placeholder, which also becomes the button text,
        /// so each early return leaves only that item.
        /// </summary>
        public void Reg_HConfirm()
        {
            コンター高さ確認ToolStripDropDownButton.DropDownItems.Clear();
            コンター高さ確認ToolStripDropDownButton.DropDownItems.Add("未選択");
            コンター高さ確認ToolStripDropDownButton.Text = "未選択";
            int outdat = 0;
            // The first pass sums group counts over all areas to size hgt. A group's Z is
            // collected only if one of its points up to the second-to-last has a non-zero
            // DrawFlag, so rp can end below that size.
            for (int ti = 0; ti < CalACnt; ti++)
                outdat += ContGroup[ti].GetmyCount();
            if (outdat <= 0)
                return;
            double[] hgt = new double[outdat];
            int rp = 0;
            double ps;
            int sw, i, j;
            int cnt;
            for (int ti = 0; ti < CalACnt; ti++)
            {
                outdat = ContGroup[ti].GetmyCount();
                for (i = 0; i < outdat; i++)
                {
                    sw = 0;
                    cnt = ContGroup[ti].PGetCount(i);
                    for (j = 0; j < cnt - 1; j++)
                    {
                        if (ContGroup[ti].PGetContPoint(i, j).DrawFlag != 0)
                        {
                            sw = 1;
                            break;
                        }
                    }
                    if (sw == 1)
                    {
                        hgt[rp] = ContGroup[ti].PGetZ(i);
                        rp++;
                    }
                }
            }
            if (rp == 0)
            {
                hgt = null;
                return;
            }
            // This is a comb sort into ascending order. The gap shrinks by a factor of 1.3 per
            // pass, with 9 or 10 raised to 11, and passes continue until a gap-1 pass makes no
            // swap. Pairs within 0.0001 of each other are not swapped. For example, rp 5 gives
            // gaps 3, 2 and 1, then 1 again.
            outdat = rp;
            double work;
            do
            {
                outdat = (int)(outdat / 1.3);
                if (outdat < 1)
                    outdat = 1;
                else if (outdat == 9 || outdat == 10)
                    outdat = 11;
                sw = 0;
                for (i = 0; i < rp - outdat; i++)
                {
                    j = i + outdat;
                    if (!(hgt[i] < hgt[j]) && !(Math.Abs(hgt[i] - hgt[j]) < 0.0001))
                    {
                        work = hgt[i];
                        hgt[i] = hgt[j];
                        hgt[j] = work;
                        sw++;
                    }
                }
            } while (sw != 0 || outdat != 1);

            // Near-duplicates are dropped in place: a value is kept only if it differs by 0.0001
            // or more from the last kept one, leaving j heights. For example, 1.0, 1.00005 and 2.0
            // keep 1.0 and 2.0.
            j = 1;
            for (i = 1; i < rp; i++)
            {
                if (!(Math.Abs(hgt[j - 1] - hgt[i]) < 0.0001))
                {
                    hgt[j] = hgt[i];
                    j++;
                }
            }
            // Heights follow the placeholder, formatted with two decimals.
            for (i = 0; i < j; i++)
                コンター高さ確認ToolStripDropDownButton.DropDownItems.Add(
                    string.Format("{0:0.00}", hgt[i]));
            hgt = null;
        }

        /// <summary>
        /// Inserts hk at its sorted position unless an existing entry is within 0.0001 of it. The
        /// placeholder counts toward the index, each smaller entry moves it on, and the scan stops
        /// at the first larger entry. For example, with 未選択, 1.00 and 3.00, hk 2.0 is inserted at
        /// index 2, between them.
        /// </summary>
        public void Add_HConfirm(double hk)
        {
            int outdat = 0;
            foreach (ToolStripMenuItem tempItem in コンター高さ確認ToolStripDropDownButton.DropDownItems)
            {
                if (tempItem.Text == "未選択")
                {
                    outdat++;
                    continue;
                }
                // Each entry is compared by the value obtained from its text through conv_stod and
                // then ymarume with 2.
                var sw = GlobalObjects.ymarume(GlobalObjects.conv_stod(tempItem.Text), 2);
                if (Math.Abs(sw - hk) < 0.0001)
                    return;
                if (sw > hk)
                    break;
                outdat++;
            }
            var newItem = new ToolStripMenuItem(string.Format("{0:0.00}", hk));
            コンター高さ確認ToolStripDropDownButton.DropDownItems.Insert(outdat, newItem);
        }

        /// <summary>
        /// Writes one SC record: scale as an integer, then angle, xa and ya each multiplied by
        /// 100000 and rounded to whole numbers by the 0 format. For example, angle 1.5 gives 150000
        /// and xa 0.123456 gives 12346.
        /// </summary>
        private void p_scale(StreamWriter file, int scale, double angle, double xa, double ya)
        {
            file.WriteLine("SC{0:0},{1:0},{2:0},{3:0}", scale, angle * 100000, xa * 100000, ya * 100000);
        }
    }
}
