/*
 * Builds a depth mesh for each calculation area from line, block and beach data held by the
 * MainFrm parent, and reads and writes the matching binary and text files. 水深計算 drives the work:
 * Cal_MeshH1 follows chains of survey points into polygons and clips them to each area's frame. It
 * then calls Cal_MeshH2 per area, which masks the grid with those polygons, interpolates heights
 * along scan lines in eight directions and stores the wet cells in DigitalMap; LBLandAng and
 * CalLandAng attach land-side angles afterwards. OpenDocument1 and SaveDocument1 handle the main
 * versioned file, and DptRead and DptWrite the companion .dpt file, each reader mirroring its
 * writer's field order. All arrays are sized once in the constructor from GlobalObjects.MAX_ZMNINF
 * and MAX_CALAREA, and most methods reach shared data by casting MdiParent to MainFrm, so the form
 * must be an MDI child of a MainFrm before it calculates or saves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace SyvaDex
{
    /// <summary>
    /// MDI child form holding all per-drawing and per-area state for one wave calculation document;
    /// its public arrays are shared with the parent frame and written back to disk by the save
    /// methods.
    /// </summary>
    public class EneFrm : Form
    {
        /// <summary>
        /// Calculation and display settings; CalSw becomes 1 after a successful depth calculation
        /// and is reset to 0 by DepDatClr, and the Flag fields choose the drawing code in
        /// retZumenTitle2.
        /// </summary>
        public CEne_Inf Ene_Inf;
        /// <summary>
        /// One drawing-sheet record per drawing slot (MAX_ZMNINF); files older than version 13 fill
        /// only slot 0, newer files read and write every slot.
        /// </summary>
        public CZmn_Inf[] Zmn_Inf;
        /// <summary>
        /// Text data per drawing slot, allocated to MAX_ZMNINF entries and saved only by the
        /// version 13+ layout.
        /// </summary>
        public CMoji[] Moji;
        public CGamen Gamen;
        /// <summary>
        /// Number of calculation areas in use; every loop over CalArea, DigitalMap, TriLine,
        /// HCheckPoint, HCheckLine and ContGroup during calculation and file I/O stops at this
        /// count, while BlkXY uses CalACnt + 1 slots.
        /// </summary>
        public int CalACnt;
        /// <summary>
        /// Area definitions (origin, mesh pitch and mesh counts); only the first CalACnt entries
        /// are meaningful.
        /// </summary>
        public CCalArea[] CalArea;
        public CSlope Slope;
        /// <summary>
        /// Clipped polygons per slot: slot 0 holds chains that close on themselves and apply to
        /// every area, slot a+1 holds open chains clipped to area a; all points are kept in ground
        /// coordinates with the first point repeated at the end.
        /// </summary>
        public CBlkXY[] BlkXY;
        /// <summary>
        /// Closed beach loops, one slot per BlkSam entry in the same order, so slot ss pairs with
        /// BlkSam entry ss and its height in Cal_MeshH2.
        /// </summary>
        public CBlkXY SamXY;
        /// <summary>
        /// Chain ends that did not fall on an area frame during clipping, stored in ground
        /// coordinates so they can be shown to the user.
        /// </summary>
        public CBlkEr BlkEr;
        /// <summary>
        /// Depth mesh of each area: wet cells as CCalValue items, boundary cells as CBndValue
        /// items, and the LSsw and BDsw grids that map each mesh cell to an index in those lists or
        /// to -1.
        /// </summary>
        public CDigitalMap[] DigitalMap;
        public CContPara HConPara;
        /// <summary>
        /// Contour settings indexed by drawing slot and a second index of 4; Hgtpos_* and Delpos_*
        /// use Ene_Inf.FlagKDH as that second index for the matching position tables.
        /// </summary>
        public CContPara[,] ContPara;
        public CContGroup[] ContGroup;
        public CTriLine[] TriLine;
        /// <summary>
        /// One point per drawing slot, initialised in the constructor and read or written only by
        /// the version 14+ file layout.
        /// </summary>
        public CPointD[] Sansyutu_Hyo;
        /// <summary>
        /// Points per drawing slot; the file stores how many columns are used, which must stay
        /// within MAX_SANSYUTU for the read loop to fit.
        /// </summary>
        public CPointD[,] Sansyutu_Plt;
        /// <summary>
        /// Saved positions of contour segments whose StringFlag is set, indexed by drawing slot,
        /// FlagKDH value and area; built by Hgtpos_Set before saving and replayed by Hgtpos_Cal
        /// after loading.
        /// </summary>
        public CContHgtPos[,,] ContHgtPos;
        /// <summary>
        /// Saved positions of contour segments whose DrawFlag is 0, with the same indexing as
        /// ContHgtPos; built by Delpos_Set and replayed by Delpos_Cal.
        /// </summary>
        public CContHgtPos[,,] ContDelPos;
        public CHCheckPoint[] HCheckPoint;
        public CHCheckLine[] HCheckLine;
        /// <summary>
        /// Triangle count per area as read from the .dpt file; TriDatClr sets every entry to 0 so
        /// the write loops over TriNum and TriPnt do nothing for cleared data.
        /// </summary>
        public int[] TriNo;
        /// <summary>
        /// Per area, an array of TriNo[k] rows by 3 columns; allocated only in DptRead when
        /// TriNo[k] &gt; 0, otherwise left null.
        /// </summary>
        public int[][,] TriNum;
        /// <summary>
        /// Per area, TriNo[k] rows of 3 indices into DigitalMap values; DptRead reads the heights
        /// at these indices to set HCheckLine's minimum and maximum.
        /// </summary>
        public int[][,] TriPnt;
        /// <summary>
        /// Per area, one row of 2 integers for each TriLine entry (GetmyCount), allocated in
        /// DptRead and written back by DptWrite in the same order.
        /// </summary>
        public int[][,] CntTrisw;
        /// <summary>
        /// Path of the document; its extension is swapped to build the names of the dec, cmh, yno,
        /// dpt and txt side files and the _H/_N CSV files, so it must be set before any clearing or
        /// calculation.
        /// </summary>
        public string Data_FilePath;
        private System.ComponentModel.IContainer components;

        // コンストラクタ
        public EneFrm()
        {
            // The designer setup runs first so that the components container exists before any
            // data allocation can fail.
            InitializeComponent();

            // Every array slot below is filled with an instance right away, so later code indexes
            // them without null checks; only the triangle tables stay null until DptRead allocates
            // them.
            Ene_Inf = new CEne_Inf();

            // Sized by the number of drawing slots; the legacy file branch in OpenDocument1 writes
            // only index 0.
            Zmn_Inf = new CZmn_Inf[GlobalObjects.MAX_ZMNINF];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                Zmn_Inf[i] = new CZmn_Inf();

            Moji = new CMoji[GlobalObjects.MAX_ZMNINF];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                Moji[i] = new CMoji();

            Gamen = new CGamen();
            CalACnt = 0;
            // All per-area arrays use MAX_CALAREA even though only CalACnt entries are active, so
            // growing CalACnt needs no reallocation.
            CalArea = new CCalArea[GlobalObjects.MAX_CALAREA];
            for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                CalArea[i] = new CCalArea();
            Slope = new CSlope();
            // One slot more than the area count because slot 0 holds the closed loops shared by
            // all areas and slot a+1 belongs to area a.
            BlkXY = new CBlkXY[GlobalObjects.MAX_CALAREA + 1];
            for (int i = 0; i < GlobalObjects.MAX_CALAREA + 1; i++)
                BlkXY[i] = new CBlkXY();
            SamXY = new CBlkXY();
            BlkEr = new CBlkEr();
            DigitalMap = new CDigitalMap[GlobalObjects.MAX_CALAREA];
            for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                DigitalMap[i] = new CDigitalMap();

            HConPara = new CContPara();
            // Second dimension of 4 matches the fkdh index that Hgtpos_* and Delpos_* pass as
            // Ene_Inf.FlagKDH.
            ContPara = new CContPara[GlobalObjects.MAX_ZMNINF, 4];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                for (int j = 0; j < 4; j++)
                    ContPara[i, j] = new CContPara();
            ContGroup = new CContGroup[GlobalObjects.MAX_CALAREA];
            for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                ContGroup[i] = new CContGroup();
            TriLine = new CTriLine[GlobalObjects.MAX_CALAREA];
            for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                TriLine[i] = new CTriLine();
            // Both tables share the same shape [drawing slot, fkdh, area] and are read and written
            // in that nested order in the .dpt file.
            ContHgtPos = new CContHgtPos[GlobalObjects.MAX_ZMNINF, 4, GlobalObjects.MAX_CALAREA];
            ContDelPos = new CContHgtPos[GlobalObjects.MAX_ZMNINF, 4, GlobalObjects.MAX_CALAREA];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                for (int j = 0; j < 4; j++)
                    for (int j2 = 0; j2 < GlobalObjects.MAX_CALAREA; j2++)
                    {
                        ContHgtPos[i, j, j2] = new CContHgtPos();
                        ContDelPos[i, j, j2] = new CContHgtPos();
                    }

            HCheckPoint = new CHCheckPoint[GlobalObjects.MAX_CALAREA];
            for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                HCheckPoint[i] = new CHCheckPoint();
            HCheckLine = new CHCheckLine[GlobalObjects.MAX_CALAREA];
            for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                HCheckLine[i] = new CHCheckLine();

            // Triangle counts start at 0; the jagged arrays below hold only null rows until
            // DptRead sizes each area's row.
            TriNo = new int[GlobalObjects.MAX_CALAREA];
            TriNum = new int[GlobalObjects.MAX_CALAREA][,];
            TriPnt = new int[GlobalObjects.MAX_CALAREA][,];
            CntTrisw = new int[GlobalObjects.MAX_CALAREA][,];

            // The two point tables are filled with the value parsed from the text 9.9999999999E+07
            // for both coordinates; OpenDocument1 overwrites them from files of suitable versions.
            Sansyutu_Hyo = new CPointD[GlobalObjects.MAX_ZMNINF];
            Sansyutu_Plt = new CPointD[GlobalObjects.MAX_ZMNINF, GlobalObjects.MAX_SANSYUTU];
            for (int i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
            {
                // Each slot gets its own CPointD, so a later Read call on one entry leaves the
                // others unchanged.
                Sansyutu_Hyo[i] = new CPointD(System.Convert.ToDouble("9.9999999999E+07"), System.Convert.ToDouble("9.9999999999E+07"));
                for (int j = 0; j < GlobalObjects.MAX_SANSYUTU; j++)
                    Sansyutu_Plt[i, j] = new CPointD(System.Convert.ToDouble("9.9999999999E+07"), System.Convert.ToDouble("9.9999999999E+07"));
            }
        }

        //水深計算
        public int 水深計算()
        {
            //水深、屈折計算
            int err = Cal_MeshH1();
            // Cal_MeshH1 returns 0 on success, -1 on allocation, clipping or mesh failure and -2
            // when the user cancels; follow-up work runs only on 0.
            if (err == 0)
            {
                // Marking the calculation as done comes first so the flags below are set; the .dec
                // side file is deleted because it no longer matches the new mesh.
                Ene_Inf.CalSw = 1;
                RemoveDEC();
                //陸域角度
                LBLandAng();
            }

            // Tests CalSw instead of err, so the three drawing flags follow whatever CalSw holds
            // after the calculation, not just this call's return code.
            if (Ene_Inf.CalSw == 1)
            {
                //地形、海岸線、山等作成指示
                Ene_Inf.m_bCross = true;
                Ene_Inf.m_bLand = true;
                Ene_Inf.m_bSam = true;
            }

            // The same code is passed to the caller, which can tell a cancel (-2) from a failure
            // (-1).
            return err;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the calculation arrays are ordinary
            // managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Text = "EneFrm";
        }

        // 磁北角を考慮した波向角を計算
        public double CalMAngle(out int sw)
        {
            double m16ang;
            double Ang;

            // With no free screen angle set, the result is 0 and sw is 0, which CalLandAng treats
            // like the east or west case.
            if (Ene_Inf.AngleFlag == 0)
            {
                sw = 0;
                return 0.0;
            }

            // The screen rotation is subtracted below so the wave angle is measured in the rotated
            // display frame.
            double Ang1 = Gamen.GetAngle();	//回転角度を求める
            // MSw 0 uses a 16-point compass index where each step is 22.5 degrees; MSw 1 adds MA
            // and any other value subtracts it, all starting from the magnetic north angle of the
            // parent's terrain settings.
            if (Ene_Inf.MSw == 0)
            {	//16方位
                m16ang = ((MainFrm)(MdiParent)).Tik_Inf.JihokuDeg - Ene_Inf.M16 * 22.5;
            }
            else if (Ene_Inf.MSw == 1)
            {	//左回り
                m16ang = ((MainFrm)(MdiParent)).Tik_Inf.JihokuDeg + Ene_Inf.MA;
            }
            else
            {	//右回り
                m16ang = ((MainFrm)(MdiParent)).Tik_Inf.JihokuDeg - Ene_Inf.MA;
            }
            // Normalised into roughly 0 to 360 with small tolerances, so that values like
            // -0.0000005 stay put rather than jumping to 360.
            Ang = m16ang - Ang1;
            while (Ang < -1.0E-06)
            {
                Ang = Ang + 360.0;
            }
            while (Ang > 359.99999)
            {
                Ang = Ang - 360.0;
            }

            //回転後の判定条件
            if (Ang > 44.999999 && Ang < 135.000001)
            {	//東
                // Each quadrant shifts the angle so the result is measured from the centre of that
                // quadrant, which keeps it within about -45 to 45 degrees.
                sw = 0;
                Ang = Ang - 90.0;
            }
            else if (Ang > 134.999999 && Ang < 225.000001)
            {	//南
                sw = 1;
                Ang = Ang - 180.0;
            }
            else if (Ang > 224.999999 && Ang < 315.000001)
            {	//西
                sw = 2;
                Ang = Ang - 270.0;
            }
            else
            {			                //北
                sw = 3;
                // The north band covers both above 315 and below 45 degrees; only the upper part
                // is shifted down by 360 so both halves join around 0.
                if (Ang > 315.0 && Ang < 359.99999)
                    Ang = Ang - 360.0;
            }

            // Example: magnetic north 90, M16 2 and no screen rotation give 90 - 45 = 45, which
            // falls in the east band, so sw = 0 and the result is -45; a raw 350 instead lands in
            // the north band and returns -10 with sw = 3.
            return Ang;
        }

        //ファイルの削除 dec削除
        private void RemoveDEC()
        {
            // The base name keeps the dot (pos + 1), so a path such as run1.abc yields run1.dec.
            int pos = Data_FilePath.LastIndexOf('.');
            string basename = Data_FilePath.Substring(0, pos + 1);

            // Any failure to delete, including a missing file, is ignored, so clearing never stops
            // on the side file.
            try
            {
                System.IO.File.Delete(basename + "dec");
            }
            catch
            { }
        }
        //ファイルの削除 cmh削除
        private void RemoveCMH()
        {
            // Same base-name rule as RemoveDEC; DepDatClr calls this only when its argument is
            // exactly -1.
            int pos = Data_FilePath.LastIndexOf('.');
            string basename = Data_FilePath.Substring(0, pos + 1);

            try
            {
                System.IO.File.Delete(basename + "cmh");
            }
            catch
            { }
        }

        //有義波クリア
        private void TriDatClr()
        {
            int i;

            // Resets the wave height range per area that DptRead later derives from the triangle
            // vertices.
            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
            {
                HCheckLine[i].SetMinKDH(0.0f);
                HCheckLine[i].SetMaxKDH(0.0f);
            }

            // Each area's contour line data is reset before the triangle tables are dropped.
            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                TriLine[i].Initial();
            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                TriNo[i] = 0;
            // Setting the rows to null together with TriNo = 0 keeps DptWrite from indexing any
            // row, since its loops run to TriNo[k].
            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                TriNum[i] = TriPnt[i] = CntTrisw[i] = null;
        }

        //水深等メッシュクリア
        private void DepDatClr(int sw)
        {
            int i;

            // A negative sw clears every area; a sw of 0 or more clears only that area. Example:
            // sw = 2 gives a range from 2 up to but not including 3.
            int mnum = sw < 0 ? GlobalObjects.MAX_CALAREA : sw + 1;
            for (i = sw < 0 ? 0 : sw; i < mnum; i++)
            {
                // Counts are zeroed before the memory is released, so a partly cleared map never
                // reports points it no longer holds.
                DigitalMap[i].SetmsCount(0);
                DigitalMap[i].SetmxCount(0);
                DigitalMap[i].SetmyCount(0);
                DigitalMap[i].DelMemValue();
                DigitalMap[i].DelMemH_Flag();
                DigitalMap[i].DelMemD_Flag();
                DigitalMap[i].DelMemN_Flag();
                DigitalMap[i].DelMemV_Flag();
                DigitalMap[i].DelMemK_Flag();
                DigitalMap[i].DelMemB_Flag();
                DigitalMap[i].DelMemLSsw();
                DigitalMap[i].DelMemBDsw();
                // The pitch goes back to 10.0 rather than 0, so a cleared map still has a usable
                // step value.
                DigitalMap[i].SetmsPitch(10.0);
                DigitalMap[i].SetMinH(0f);
                DigitalMap[i].SetMaxH(0f);
                DigitalMap[i].SetbdCount(0);
                DigitalMap[i].DelMemBound();
            }
            // Only full clears reset the clipped polygons, beach loops and error points, since
            // they span all areas.
            if (sw < 0)
            {
                for (i = 0; i < GlobalObjects.MAX_CALAREA + 1; i++)
                    BlkXY[i].Initial();
                SamXY.Initial();
                BlkEr.Initial();
                // -1 also removes the .cmh side file; Cal_MeshH1 passes -2 so that file survives a
                // recalculation.
                if (sw == -1)
                    //cmhファイルを削除
                    RemoveCMH();
            }

            // Whatever sw is, the check points and check lines of all areas are reset, along with
            // the triangle data.
            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                HCheckPoint[i].Initial();
            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                HCheckLine[i].Initial();

            TriDatClr();

            // Marks the depth calculation as not done, which 水深計算 turns back to 1 only after
            // success.
            Ene_Inf.CalSw = 0;

            //領域ファイルの削除 yno
            try
            {
                // The .yno side file is deleted with the same base-name rule; failures are
                // ignored.
                System.IO.File.Delete(Data_FilePath.Substring(0, Data_FilePath.LastIndexOf('.') + 1) + "yno");
            }
            catch
            { }
        }

        // 海底地形図のデータクリア
        public void PltDatClr()
        {
            int i, j;

            // Flags are indexed by drawing slot and mesh point, so every slot's flags are reset
            // for each area's current point count.
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
                for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                    for (int k = 0; k < DigitalMap[j].GetmsCount(); k++)
                    {
                        DigitalMap[j].SetD_Flag(i, k, 0);
                        DigitalMap[j].SetK_Flag(i, k, 0);
                        DigitalMap[j].SetN_Flag(i, k, 0);
                        DigitalMap[j].SetV_Flag(i, k, 0);
                        DigitalMap[j].SetB_Flag(i, k, 0);
                    }
            // Each area's stored offshore height is reset to 0.
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
                DigitalMap[j].SetH0(0.0);

            // The wave results on every stored mesh point are zeroed, leaving depth and position
            // untouched so the mesh itself stays valid.
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
                for (i = 0; i < DigitalMap[j].GetmsCount(); i++)
                {
                    CCalValue cVal = DigitalMap[j].GetValue(i);
                    cVal.SetH1f3(0f);
                    cVal.SetH0DS(0f);
                    cVal.SetDirect(0f);
                    cVal.SetSaiSw(0);
                }
            // Result ranges are reset to 0 so display scaling does not use stale extremes.
            for (j = 0; j < GlobalObjects.MAX_CALAREA; j++)
            {
                DigitalMap[j].SetMinH1f3(0.0f);
                DigitalMap[j].SetMinH0DS(0.0f);
                DigitalMap[j].SetMaxH1f3(0.0f);
                DigitalMap[j].SetMaxH0DS(0.0f);
            }

            // CalFlag 0 marks every contour setting as not calculated, and both position tables
            // are emptied for all drawing slots and areas.
            for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                for (j = 0; j < 4; j++)
                {
                    ContPara[i, j].CalFlag = 0;
                    for (int k = 0; k < GlobalObjects.MAX_CALAREA; k++)
                    {
                        ContHgtPos[i, j, k].Initial();
                        ContDelPos[i, j, k].Initial();
                    }
                }

            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
                ContGroup[i].Initial();

            // Unlike RemoveDEC, the dot is dropped here: run1.abc gives run1_H1.CSV and
            // run1_N1.CSV for the first area.
            int pos = Data_FilePath.LastIndexOf('.');
            for (i = 0; i < GlobalObjects.MAX_CALAREA; i++)
            {
                for (j = 0; j < 2; j++)
                {
                    string fileName;
                    // Two CSV files per area, numbered from 1, are removed whether or not the area
                    // is in use.
                    if (j == 0)
                        fileName = Data_FilePath.Substring(0, pos) + string.Format("_H{0}.CSV", i + 1);	//全水深値
                    else
                        fileName = Data_FilePath.Substring(0, pos) + string.Format("_N{0}.CSV", i + 1);	//座標
                    // Missing files and locked files are both ignored.
                    try
                    {
                        System.IO.File.Delete(fileName);
                    }
                    catch
                    { }
                }
            }
        }

        // 対象外ＬＰへの線交点後の座標取得
        //  引    数 :   CPointD pmax  入力有効計算エリア(左上)
        //            CPointD pmin  入力有効計算エリア(右下)
        //            CPointD pn    入力線端点座標
        //            double kl     出力線端点が外になる場合は戻り値＝１以上のときの場合有効なし
        //                           線端点が内にある場合は戻り値＝０で以降は戻り値以上で有効なし
        private int keisan_ln(CPointD pmax, CPointD pmin, CPointD pn, out double kl)
        {
            // The return value counts the edges tried: 0 left, 1 top, 2 right, 3 bottom, in
            // clockwise order around the frame.
            double x, y;
            int err = 0;

            // 左	
            GlobalObjects.dcal_asi(pmin.x, pmin.y, pmin.x, pmax.y, pn.x, pn.y, out x, out y, 0);
            // l1 is the distance from pn to the point dcal_asi gives for the left edge; under
            // 0.0001 means pn lies on that edge.
            double l1 = Math.Sqrt(Math.Pow(pn.x - x, 2) + Math.Pow(pn.y - y, 2));
            // kl is the distance from the left edge's starting corner (pmin.x, pmin.y) to that
            // point, so it orders points along the edge; it is overwritten for each later edge.
            kl = Math.Sqrt(Math.Pow(pmin.x - x, 2) + Math.Pow(pmin.y - y, 2));
            // Example: with pmin (0,0), pmax (10,10) and pn (0,4), if dcal_asi yields (0,4) then
            // l1 is 0, the result is 0 and kl is 4.
            if (l1 < 0.0001)
                return err;
            // Each failed edge moves the index on, so the return value names the first edge that
            // pn touches.
            err++;
            // 上
            GlobalObjects.dcal_asi(pmin.x, pmax.y, pmax.x, pmax.y, pn.x, pn.y, out x, out y, 0);
            double l2 = Math.Sqrt(Math.Pow(pn.x - x, 2) + Math.Pow(pn.y - y, 2));
            kl = Math.Sqrt(Math.Pow(pmin.x - x, 2) + Math.Pow(pmax.y - y, 2));
            if (l2 < 0.0001)
                return err;
            err++;
            // 右
            GlobalObjects.dcal_asi(pmax.x, pmax.y, pmax.x, pmin.y, pn.x, pn.y, out x, out y, 0);
            double l3 = Math.Sqrt(Math.Pow(pn.x - x, 2) + Math.Pow(pn.y - y, 2));
            // The right edge is measured from the corner (pmax.x, pmax.y), continuing the
            // clockwise walk.
            kl = Math.Sqrt(Math.Pow(pmax.x - x, 2) + Math.Pow(pmax.y - y, 2));
            if (l3 < 0.0001)
                return err;
            err++;
            // 下
            GlobalObjects.dcal_asi(pmax.x, pmin.y, pmin.x, pmin.y, pn.x, pn.y, out x, out y, 0);
            double l4 = Math.Sqrt(Math.Pow(pn.x - x, 2) + Math.Pow(pn.y - y, 2));
            kl = Math.Sqrt(Math.Pow(pmax.x - x, 2) + Math.Pow(pmin.y - y, 2));
            if (l4 < 0.0001)
                return err;

            // -1 means pn is on none of the four edges; kl then still holds the bottom-edge
            // distance and must not be used.
            return -1;
        }

        /// <summary>
        /// 水深計算(計算領域ごとに堤線・砂浜線を切り出し、水深配列に水深をセットする)
        /// </summary>
        private int Cal_MeshH1()
        {
            // calarea[i] holds two opposite corners of area i; after conversion [0] has the
            // smaller screen x and [1] the larger, as the frame tests below assume.
            CPointD[][] calarea;
            int[] calareanum;
            // masu[slot, n] is the vertex count of polygon n in slot; calareanum[slot] is how many
            // polygons the slot has, so together they give each polygon's size.
            int[,] masu;
            // Polygon vertex lists per slot and block: slot 0 for closed chains, slot a+1 for
            // chains clipped to area a.
            CPointD[,][] pcalarea;
            CPointD[] wb;
            // bnt is the forward chain of survey point numbers; pbnt collects the points found
            // walking backward from the seed line.
            int[] pbnt, bnt;
            // Eight frame corners, the four corners listed twice so a walk starting at any corner
            // can go round four steps without wrapping.
            double[] pwx, pwy;
            // Chain ends not on a frame; each block can add at most two per area.
            CPointD[] erpos;

            bool er = false;
            int cresw = 0;
            int j, k, cnt1;
            int BlkCnt;

            // 計算領域情報の変換
            double Grd_Ang = Gamen.GetAngle();

            // 計算領域の情報取得
            int caream = CalACnt;
            // Scale between ground units and screen units, used below as pitch * scale for grid
            // steps on screen.
            double camp = Gamen.GetScale();

            int gx, gy;
            // Screen offsets and origin used by every Cnv_K_to_G and Cnv_G_to_K call in this
            // method.
            Gamen.GetGxy(out gx, out gy);
            double zokux, zokuy;
            Gamen.GetZxy(out zokux, out zokuy);

            try
            {
                // The slot count is areas + 1 because slot 0 is shared; an allocation failure
                // returns -1 before any dialog is shown.
                calarea = new CPointD[caream][];
                pcalarea = new CPointD[caream + 1, ((MainFrm)(MdiParent)).Block.GetCount()][];
            }
            catch
            {
                calarea = null;
                pcalarea = null;
                System.GC.Collect();
                return -1;
            }

            // 汀線（線区間）の端点数分、座標配列を確保
            int cnt2 = ((MainFrm)(MdiParent)).Sokuten.GetCount();

            // 計算領域分の確保
            try
            {
                // Two corners per area and polygon buffers sized from the survey point count plus
                // 10 for the frame points the clipping adds.
                for (int i = 0; i < caream; i++)
                    calarea[i] = new CPointD[2];
                calareanum = new int[caream + 1];
                masu = new int[caream + 1, ((MainFrm)(MdiParent)).Block.GetCount()];
                for (int i = 0; i < caream + 1; i++)
                    for (int j1 = 0; j1 < ((MainFrm)(MdiParent)).Block.GetCount(); j1++)
                        pcalarea[i, j1] = new CPointD[cnt2 + 10];

                wb = new CPointD[cnt2 + 10];
                bnt = new int[cnt2 + 1];
                pbnt = new int[cnt2];
                pwx = new double[8];
                pwy = new double[8];
                // Two possible bad ends per block per area bounds the number of error points.
                erpos = new CPointD[((MainFrm)(MdiParent)).Block.GetCount() * caream * 2];
            }
            catch
            {
                // The catch releases everything and reports -1, leaving the stored mesh untouched.
                for (int i = 0; i < caream; i++)
                    calarea[i] = null;
                calarea = null;
                calareanum = null;
                masu = null;
                for (int i = 0; i < caream + 1; i++)
                    for (int j1 = 0; j1 < ((MainFrm)(MdiParent)).Block.GetCount(); j1++)
                        pcalarea[i, j1] = null;
                pcalarea = null;
                wb = null;
                bnt = null;
                pbnt = null;
                pwy = null;
                pwx = null;
                erpos = null;
                System.GC.Collect();
                return -1;
            }


            // シミュレーション中・・・の表示とプログレスバーの表示
            PrgrsDlg prg = new PrgrsDlg();
            // The step counter starts at 1 for this clipping stage.
            int prgpre = 1;	// 最初は進捗状況1で
            // Cal_MeshH2 advances the step three times per area, giving 1 + 3 per area. Example:
            // two areas give a total of 7.
            int prgmax = 1 + caream * 3 * 1;

            prg.Text = string.Format("水深計算中 {0}／{1}", prgpre, prgmax);
            prg.StartPosition = FormStartPosition.CenterScreen;
            prg.CalCancel = 0;
            prg.Show();

            // The bar's maximum is built up below: one tick per ten blocks and one for the beach
            // stage.
            prg.progressBar1.Minimum = 0;
            prg.progressBar1.Maximum = 0;

            // Ticks per ten blocks, rounded up; 25 blocks give (24 / 10) + 1 = 3 ticks.
            if (((MainFrm)(MdiParent)).Block.GetCount() > 0)
                prg.progressBar1.Maximum = prg.progressBar1.Maximum +
                       (((MainFrm)(MdiParent)).Block.GetCount() - 1) / 10 + 1;
            // One extra tick for the beach loop, which advances only on its last entry.
            if (((MainFrm)(MdiParent)).BlkSam.GetCount() > 0)
                prg.progressBar1.Maximum++;

            prg.progressBar1.Value = 0;
            // シミュレーション中の表示基本設定

            DepDatClr(-2);										// メッシュデータクリア
            // Old mesh and plot data are cleared before the new polygons are built; DepDatClr(-2)
            // runs just before and keeps the .cmh file.
            PltDatClr();										// 海底地形図のクリア
            // 計算領域をＬＰ座標を国土座標に変換

            for (int i = 0; i < caream; i++)
            {
                // Builds two opposite corners in ground coordinates from the origin and the mesh
                // size. Example: origin (100, 200), pitch 10, 11 by 6 mesh gives [0] = (100, 250)
                // and [1] = (200, 200).
                calarea[i][0].x = CalArea[i].GetPoint().x;
                calarea[i][1].y = CalArea[i].GetPoint().y;
                calarea[i][1].x =
                    CalArea[i].GetPoint().x + CalArea[i].GetMeshPitch() * (CalArea[i].GetMeshCountX() - 1);
                calarea[i][0].y =
                    CalArea[i].GetPoint().y + CalArea[i].GetMeshPitch() * (CalArea[i].GetMeshCountY() - 1);
            }
            // cog and sig rotate by the negative screen angle for screen-to-ground conversions;
            // cosg and sing rotate by the screen angle for ground-to-screen.
            double cog, sig, cosg, sing;
            cog = Math.Cos(-Grd_Ang * Math.PI / 180.0);
            sig = Math.Sin(-Grd_Ang * Math.PI / 180.0);
            cosg = Math.Cos(Grd_Ang * Math.PI / 180.0);
            sing = Math.Sin(Grd_Ang * Math.PI / 180.0);

            // The far corner is turned about the area origin by the negative screen angle, then
            // both corners go to screen units; later steps treat calarea[i] as an axis-aligned
            // screen box.
            for (int i = 0; i < caream; i++)
            {
                GlobalObjects.dcal_cvt(calarea[i][1].x, calarea[i][0].y, calarea[i][0].x, calarea[i][1].y,
                    Math.Cos(-Grd_Ang * Math.PI / 180.0), Math.Sin(-Grd_Ang * Math.PI / 180.0),
                    1.0, calarea[i][0].x, calarea[i][1].y, out calarea[i][1].x, out calarea[i][0].y);

                Gamen.Cnv_K_to_G(zokux, zokuy, gx, gy, cosg, sing, camp, ref calarea[i][0].x, ref calarea[i][1].y);
                Gamen.Cnv_K_to_G(zokux, zokuy, gx, gy, cosg, sing, camp, ref calarea[i][1].x, ref calarea[i][0].y);
            }
            ((MainFrm)(MdiParent)).ChkLPInfo(1);	// 汀線の有効チェック

            // Polygon counts start at 0 in every slot, including the shared slot 0.
            for (int i = 0; i < caream + 1; i++)
            {
                calareanum[i] = 0;
                for (int j1 = 0; j1 < ((MainFrm)(MdiParent)).Block.GetCount(); j1++)
                    masu[i, j1] = 0;
            }

            // 選択された汀線線分のブロック座標からＬＰ座標値を取得
            int answ = 0;
            // Scratch points: gpos the seed, spos and epos the segment ends, wk1 and wk2 the first
            // and last clipped points.
            CPointD gpos, spos, epos, wk, wk1, wk2;
            int prvno, curno;
            int nso, lno;
            int nso1, pcnt, weight;
            int findsw;
            int Chu, ntmp;
            int sw;
            int st, ed;
            int p1, p2;
            double kl1, kl2;
            double mintmp, aa;
            // Each Block entry is a seed point that picks one line of a chain; the chain around it
            // is traced and turned into polygons.
            for (BlkCnt = 0; BlkCnt < ((MainFrm)(MdiParent)).Block.GetCount(); BlkCnt++)
            {
                // Every tenth block advances the bar, lets the dialog process events and checks
                // for cancel, so long runs stay responsive.
                if (BlkCnt % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(prg.progressBar1, prg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (prg.CalCancel == 1)
                        break;
                }

                // 始点の検索・・・
                gpos = ((MainFrm)(MdiParent)).Block.GetZokusei(BlkCnt).GetPoint();
                // Mode 3 chooses which lines may be selected near the seed; a negative result
                // means no line, and the block adds nothing.
                nso = ((MainFrm)(MdiParent)).Line.Sel_Line_Sw(gpos.x, gpos.y, 3);
                if (nso >= 0)
                {	// 汀線上の場合
                    spos = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPointSt();
                    epos = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPointEd();

                    // 常に反時計回りに探索するので、始点終点の取得を逆転させる必要があるかどうか判断
                    sw = 0;
                    double a1, a2;
                    // a1 is the direction from the line's start to its end; a2 the direction from
                    // the start to the seed point; both are then shifted into 0 to 2π.
                    a1 = Math.Atan2(epos.y - spos.y, epos.x - spos.x);
                    a2 = Math.Atan2(gpos.y - spos.y, gpos.x - spos.x);

                    if (a1 < 0.0) a1 = Math.PI * 2 + a1;
                    if (a2 < 0.0) a2 = Math.PI * 2 + a2;

                    // sw becomes 1 when the seed lies up to half a turn counterclockwise of the
                    // line's direction. Example: a line along +x (a1 = 0) with the seed above (a2
                    // = π/2) gives a1 - a2 = -π/2, so sw = 1.
                    if ((a1 - a2 > 0.0) && (a1 - a2 > Math.PI))
                        sw = 1;
                    if ((a1 - a2 <= 0.0) && (a1 - a2 >= -Math.PI))
                        sw = 1;

                    // With sw = 1 the walk goes from the start point to the end point, keeping the
                    // seed on the left; otherwise the ends are swapped.
                    if (sw == 1)
                    {
                        bnt[1] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoEd();
                        bnt[0] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoSt();
                    }
                    else
                    {
                        bnt[1] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoSt();
                        bnt[0] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoEd();
                    }

                    // Two chain entries are already set; pcnt counts backward points and findsw
                    // stays -1 until the chain closes.
                    nso1 = 2;
                    pcnt = 0;
                    findsw = -1;

                    // The first pass walks forward from bnt[1]; the second pass, run only if the
                    // first hit a dead end, walks backward from bnt[0].
                    for (j = 0; j < 2; j++)
                    {
                        if (j == 0)
                        {
                            prvno = bnt[0];
                            curno = bnt[1];
                        }
                        else
                        {
                            prvno = bnt[1];
                            curno = bnt[0];
                        }

                        // lno is the line just walked, so each junction can choose a line other
                        // than the one it came from.
                        lno = nso;
                        // Ends when a point has only one line (a chain end) or, going forward,
                        // when the start point is reached again.
                        while (true)
                        {
                            // A point with one attached line is the end of an open chain.
                            if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt() == 1)
                                break;
                            // A point with two lines simply continues on whichever one is not lno.
                            if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt() == 2)
                            {
                                if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(0) == lno)
                                    lno = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(1);
                                else
                                    lno = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(0);
                            }
                            else if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt() > 2)
                            {	//分岐点
                                // At a junction the backward pass keeps the smallest jcal_rad
                                // value and the forward pass the largest; the start values lie
                                // outside any result those tests accept.
                                if (j == 1)
                                    mintmp = 99999.999;
                                else
                                    mintmp = -99999.999;

                                Chu = 0;
                                for (k = 0; k < ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt(); k++)
                                {
                                    // Each candidate line other than the incoming one is scored by
                                    // the angle jcal_rad gives at the junction between its far end
                                    // and the previous point.
                                    ntmp = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(k);
                                    if (ntmp == lno) continue;

                                    if (((MainFrm)(MdiParent)).Line.GetZokusei(ntmp).GetPnoSt() == curno)
                                        cnt1 = ((MainFrm)(MdiParent)).Line.GetZokusei(ntmp).GetPnoEd();
                                    else
                                        cnt1 = ((MainFrm)(MdiParent)).Line.GetZokusei(ntmp).GetPnoSt();

                                    spos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(cnt1).GetPoint();
                                    epos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(prvno).GetPoint();
                                    gpos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetPoint();
                                    aa = GlobalObjects.jcal_rad(gpos.x, gpos.y, spos.x, spos.y, epos.x, epos.y);

                                    if (j == 1)
                                    {
                                        if (mintmp > aa)
                                        {
                                            mintmp = aa;
                                            Chu = ntmp;
                                        }
                                    }
                                    else
                                    {
                                        if (mintmp < aa)
                                        {
                                            mintmp = aa;
                                            Chu = ntmp;
                                        }
                                    }
                                }
                                // Chu stays 0 if every candidate was the incoming line.
                                lno = Chu;
                            }
                            // Steps to the other end of the chosen line.
                            prvno = curno;
                            if (((MainFrm)(MdiParent)).Line.GetZokusei(lno).GetPnoSt() == curno)
                                curno = ((MainFrm)(MdiParent)).Line.GetZokusei(lno).GetPnoEd();
                            else
                                curno = ((MainFrm)(MdiParent)).Line.GetZokusei(lno).GetPnoSt();

                            // Forward points are appended to bnt; reaching bnt[0] again closes the
                            // ring, with bnt[0] repeated as the last entry.
                            if (j == 0)
                            {
                                bnt[nso1] = curno;
                                nso1++;
                                if (curno == bnt[0])
                                {
                                    findsw = 1;
                                    break;
                                }
                            }
                            else
                            {
                                // Backward points go to pbnt in the order found, so they are
                                // reversed when joined.
                                pbnt[pcnt] = curno;
                                pcnt++;
                            }
                        }//while
                        // A closed ring found in the first pass skips the backward pass.
                        if (findsw == 1)
                            break;
                    }
                    // 座標点取得終わり
                    // 領域内の図形を切り取る

                    if (findsw < 0)
                    {	// 輪になっていない場合は、pbntがパラメータを持っているのでつなげる

                        // Open chain: the backward points are put in front in reverse. Example:
                        // bnt [A,B,C,D] and pbnt [X,Y] become [Y,X,A,B,C,D] with nso1 = 6.
                        if (pcnt > 0)
                        {
                            // Shifting runs from the end so no entry is overwritten before it
                            // moves.
                            for (k = nso1 - 1; k >= 0; k--)
                            {	// 今までのを、後ろにスライド
                                bnt[k + pcnt] = bnt[k];
                            }
                            for (k = 0; k < pcnt; k++)
                            {	// 新たなパラメータのセットと逆にさせる
                                bnt[k] = pbnt[pcnt - 1 - k];
                            }
                            // nso1 now counts the whole chain from one dead end to the other.
                            nso1 += pcnt;
                        }
                        // ここのループは、領域数分のループ
                        for (int BlkPos = 0; BlkPos < caream; BlkPos++)
                        {
                            // st and ed record the first and last chain segments that touch this
                            // area; -1 means none.
                            st = -1;
                            // Points are read from the survey list and converted to screen units
                            // for each area, because l_soto works on the screen box.
                            epos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(bnt[0]).GetPoint();
                            ed = -1;
                            // Both ends start as the first point so they hold a defined value
                            // before any segment is found.
                            wk1 = wk2 = epos;
                            Gamen.Cnv_K_to_G(zokux, zokuy, gx, gy, cosg, sing, camp, ref epos.x, ref epos.y);
                            for (k = 1; k < nso1; k++)
                            {
                                // Segment k runs from chain point k-1 (epos) to chain point k
                                // (spos).
                                spos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(bnt[k]).GetPoint();

                                Gamen.Cnv_K_to_G(zokux, zokuy, gx, gy, cosg, sing, camp, ref spos.x, ref spos.y);

                                // l_soto takes both ends by reference; a result other than -1
                                // means the segment touches the box, and the points it leaves are
                                // kept as wk1 and wk2.
                                sw = GlobalObjects.l_soto(ref epos.x, ref epos.y, ref spos.x, ref spos.y, calarea[BlkPos][0], calarea[BlkPos][1]);
                                // The first touching segment sets st and wk1; every later one
                                // moves ed and wk2, so the clipped run spans from the first to the
                                // last touching segment.
                                if (sw != -1)
                                {
                                    if (st == -1)
                                    {
                                        st = k;
                                        wk1 = epos;
                                    }
                                    ed = k;
                                    wk2 = spos;
                                }

                                // epos is rebuilt from the survey point because l_soto may have
                                // changed the passed copy.
                                epos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(bnt[k]).GetPoint();
                                Gamen.Cnv_K_to_G(zokux, zokuy, gx, gy, cosg, sing, camp, ref epos.x, ref epos.y);
                            }

                            // Areas the chain never touches get no polygon.
                            if (st != -1)
                            {
                                // The polygon starts at the clipped start point, then takes chain
                                // points st to ed-1, then the clipped end point.
                                wb[0] = wk1;			//始点挿入
                                weight = 1;
                                for (k = st; k < ed; k++)
                                {
                                    wk = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(bnt[k]).GetPoint();
                                    Gamen.Cnv_K_to_G(zokux, zokuy, gx, gy, cosg, sing, camp, ref wk.x, ref wk.y);
                                    wb[weight] = wk;
                                    weight++;
                                }
                                wb[weight] = wk2;
                                weight++;

                                // 領域の外枠(左上から時計回り、２周分)
                                pwx[0] = calarea[BlkPos][0].x - 1.0;
                                // Frame corner k is the corner reached at the end of edge k in
                                // keisan_ln's numbering (0 left, 1 top, 2 right, 3 bottom), placed
                                // one unit outside the box.
                                pwy[0] = calarea[BlkPos][1].y + 1.0;
                                pwx[1] = calarea[BlkPos][1].x + 1.0;
                                pwy[1] = calarea[BlkPos][1].y + 1.0;
                                pwx[2] = calarea[BlkPos][1].x + 1.0;
                                pwy[2] = calarea[BlkPos][0].y - 1.0;
                                pwx[3] = calarea[BlkPos][0].x - 1.0;
                                pwy[3] = calarea[BlkPos][0].y - 1.0;
                                pwx[4] = calarea[BlkPos][0].x - 1.0;
                                pwy[4] = calarea[BlkPos][1].y + 1.0;
                                pwx[5] = calarea[BlkPos][1].x + 1.0;
                                pwy[5] = calarea[BlkPos][1].y + 1.0;
                                pwx[6] = calarea[BlkPos][1].x + 1.0;
                                pwy[6] = calarea[BlkPos][0].y - 1.0;
                                pwx[7] = calarea[BlkPos][0].x - 1.0;
                                pwy[7] = calarea[BlkPos][0].y - 1.0;

                                // Both clipped ends must lie on a frame edge; p1 and p2 are those
                                // edge numbers and kl1 and kl2 their positions along the edge.
                                p1 = keisan_ln(calarea[BlkPos][1], calarea[BlkPos][0], wk1, out kl1);
                                p2 = keisan_ln(calarea[BlkPos][1], calarea[BlkPos][0], wk2, out kl2);

                                // An end that is not on any edge cannot be closed along the frame,
                                // so it is recorded and this area gets no polygon from this chain.
                                if (p1 < 0 || p2 < 0)
                                {	// 端点が領域枠上に無い場合はエラー位置として保存
                                    // Error points go back to ground coordinates so they match the
                                    // user's data.
                                    if (p1 < 0)
                                    {
                                        erpos[answ] = wk1;
                                        Gamen.Cnv_G_to_K(zokux, zokuy, gx, gy, cog, sig, camp, ref erpos[answ].x, ref erpos[answ].y);
                                        answ++;
                                    }
                                    if (p2 < 0)
                                    {
                                        erpos[answ] = wk2;
                                        Gamen.Cnv_G_to_K(zokux, zokuy, gx, gy, cog, sig, camp, ref erpos[answ].x, ref erpos[answ].y);
                                        answ++;
                                    }
                                }
                                else
                                {
                                    // Same edge: if the start lies before the end along the edge,
                                    // the closing walk must go all the way round, so p1 gains 4.
                                    if (p1 == p2 && kl1 < kl2) p1 += 4;
                                    // p1 is raised past p2 so corners run p2 to p1-1. Example: p2
                                    // = 3 and p1 = 1 give p1 = 5, adding corners 3 and 4, ending
                                    // beside the top edge.
                                    if (p1 < p2) p1 += 4;

                                    // A point one unit outward from the end point leaves the box
                                    // across edge p2, so the closing path runs along the outside
                                    // ring.
                                    if (p2 == 0)
                                        wk = new CPointD(wk2.x - 1.0, wk2.y);
                                    else if (p2 == 1)
                                        wk = new CPointD(wk2.x, wk2.y + 1.0);
                                    else if (p2 == 2)
                                        wk = new CPointD(wk2.x + 1.0, wk2.y);
                                    else
                                        wk = new CPointD(wk2.x, wk2.y - 1.0);
                                    wb[weight] = wk;
                                    weight++;

                                    // Adds the corners between the two edges clockwise; the
                                    // doubled ring keeps indices up to 7 valid.
                                    for (k = p2; k < p1; k++)
                                    {
                                        wb[weight] = new CPointD(pwx[k], pwy[k]);
                                        weight++;
                                    }

                                    // Values 4 to 7 repeat the directions of 0 to 3 because p1 may
                                    // have been raised by 4.
                                    if (p1 == 0)
                                        wk = new CPointD(wk1.x - 1.0, wk1.y);
                                    else if (p1 == 1)
                                        wk = new CPointD(wk1.x, wk1.y + 1.0);
                                    else if (p1 == 2)
                                        wk = new CPointD(wk1.x + 1.0, wk1.y);
                                    else if (p1 == 3)
                                        wk = new CPointD(wk1.x, wk1.y - 1.0);
                                    else if (p1 == 4)
                                        wk = new CPointD(wk1.x - 1.0, wk1.y);
                                    else if (p1 == 5)
                                        wk = new CPointD(wk1.x, wk1.y + 1.0);
                                    else if (p1 == 6)
                                        wk = new CPointD(wk1.x + 1.0, wk1.y);
                                    else
                                        wk = new CPointD(wk1.x, wk1.y - 1.0);

                                    // Re-entering one unit outside the start edge and then
                                    // repeating wb[0] closes the ring, which Cal_MeshH2 relies on
                                    // when it passes count - 1 edges.
                                    wb[weight] = wk;
                                    weight++;
                                    wb[weight] = wb[0];		//始点挿入
                                    weight++;

                                    // 国土座標に戻して代入
                                    masu[BlkPos + 1, calareanum[BlkPos + 1]] = weight;
                                    // Vertices are converted back to ground units in place and
                                    // copied into the slot of this area.
                                    for (k = 0; k < weight; k++)
                                    {
                                        Gamen.Cnv_G_to_K(zokux, zokuy, gx, gy, cog, sig, camp, ref wb[k].x, ref wb[k].y);
                                        pcalarea[BlkPos + 1, calareanum[BlkPos + 1]][k] = wb[k];
                                    }
                                    // Each clipped polygon adds one entry to its area's slot.
                                    calareanum[BlkPos + 1]++;
                                }
                            }
                        }
                    }

                    // 輪になっているとき
                    else
                    {
                        // A closed chain is stored once in slot 0, unclipped and in ground
                        // coordinates, and applies to every area.
                        masu[0, calareanum[0]] = nso1;
                        for (k = 0; k < nso1; k++)
                        {
                            // nso1 includes the repeated start point, so the stored ring is
                            // closed.
                            pcalarea[0, calareanum[0]][k] = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(bnt[k]).GetPoint();
                        }
                        calareanum[0]++;
                    }
                }//nso
            }//ブロック

            // Results are copied only when nothing was cancelled and every chain end was on a
            // frame.
            if ((prg.CalCancel != 1) && (answ == 0))
            {
                // Every slot, including empty ones, gets its count so BlkXY matches calareanum
                // exactly.
                for (BlkCnt = 0; BlkCnt < caream + 1; BlkCnt++)
                {
                    BlkXY[BlkCnt].SetCount(calareanum[BlkCnt]);
                    // A failed allocation sets er and stops copying; all slots are then reset so
                    // no partial polygon set survives.
                    if (!BlkXY[BlkCnt].NewMemPtPnt())
                    {
                        er = true;
                        break;
                    }
                    for (int m = 0; m < calareanum[BlkCnt]; m++)
                    {
                        BlkXY[BlkCnt].SetptCnt(m, masu[BlkCnt, m]);
                        if (!BlkXY[BlkCnt].NewMemPoint(m))
                        {
                            er = true;
                            break;
                        }
                        BlkXY[BlkCnt].SetPoint(m, pcalarea[BlkCnt, m]);
                    }
                    if (er)
                        break;
                }
                if (er)
                {
                    for (BlkCnt = 0; BlkCnt < caream + 1; BlkCnt++)
                        BlkXY[BlkCnt].Initial();
                }
            }
            // Temporary buffers are dropped; calarea, wb and bnt are kept for the beach stage and
            // the per-area mesh.
            calareanum = null;
            masu = null;
            for (BlkCnt = 0; BlkCnt < caream + 1; BlkCnt++)
                for (j = 0; j < ((MainFrm)(MdiParent)).Block.GetCount(); j++)
                    pcalarea[BlkCnt, j] = null;
            pcalarea = null;
            pbnt = null;
            pwy = null;
            pwx = null;

            // 領域枠上に無い端点の保存
            if ((prg.CalCancel != 1) && answ > 0)
            {
                // Bad chain ends are kept for display only when the run was not cancelled.
                BlkEr.SetCount(answ);
                BlkEr.NewMemPoint();
                for (int i = 0; i < answ; i++)
                {
                    BlkEr.SetPoint(i, erpos[i]);
                }
            }
            erpos = null;

            //ここまでエラー
            if (prg.CalCancel == 1 || answ > 0 || er)
            {
                // Cancel returns -2; bad ends or a failed allocation return -1, and the dialog is
                // closed in both cases.
                for (int i = 0; i < caream; i++)
                    calarea[i] = null;
                calarea = null;
                wb = null;
                bnt = null;
                System.GC.Collect();
                if (!prg.IsDisposed)
                    prg.Close();
                if (prg.CalCancel == 1)
                    return -2;
                return -1;
            }

            ((MainFrm)(MdiParent)).ChkLPInfo(8);	// 海岸線の状態を調べる

            // 砂浜汀線の抽出

            SamXY.SetCount(((MainFrm)(MdiParent)).BlkSam.GetCount());
            // Allocation failure here also resets the block polygons so no half-built state
            // remains.
            if (!SamXY.NewMemPtPnt())
            {
                for (int i = 0; i < caream; i++)
                    calarea[i] = null;
                calarea = null;
                wb = null;
                bnt = null;
                for (int i = 0; i < caream + 1; i++)
                    BlkXY[i].Initial();
                SamXY.Initial();
                System.GC.Collect();
                if (!prg.IsDisposed)
                    prg.Close();
                return -1;
            }

            // answ now flags a beach chain that did not close.
            answ = 0;
            // Each beach seed traces a forward chain which must close into a ring.
            for (BlkCnt = 0; BlkCnt < ((MainFrm)(MdiParent)).BlkSam.GetCount(); BlkCnt++)
            {
                // The progress tick and the cancel check happen only once, on the last beach
                // entry.
                if (BlkCnt == ((MainFrm)(MdiParent)).BlkSam.GetCount() - 1)
                {
                    GlobalObjects.SetProgressNoAnimation(prg.progressBar1, prg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (prg.CalCancel == 1)
                        break;
                }

                // 始点の検索・・・
                gpos = ((MainFrm)(MdiParent)).BlkSam.GetZokusei(BlkCnt).GetPoint();
                // Mode 8 chooses which lines may be selected near a beach seed.
                nso = ((MainFrm)(MdiParent)).Line.Sel_Line_Sw(gpos.x, gpos.y, 8);
                if (nso >= 0)
                {	// 汀線上の場合
                    // The same direction rule as the block loop picks which end to walk toward.
                    spos = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPointSt();
                    epos = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPointEd();
                    // 常に反時計回りに探索するので、始点終点の取得を逆転させる必要があるかどうか判断
                    sw = 0;
                    double a1, a2;
                    a1 = Math.Atan2(epos.y - spos.y, epos.x - spos.x);
                    a2 = Math.Atan2(gpos.y - spos.y, gpos.x - spos.x);
                    if (a1 < 0.0) a1 = Math.PI * 2 + a1;
                    if (a2 < 0.0) a2 = Math.PI * 2 + a2;
                    if ((a1 - a2 > 0.0) && (a1 - a2 > Math.PI))
                        sw = 1;
                    if ((a1 - a2 <= 0.0) && (a1 - a2 >= -Math.PI))
                        sw = 1;

                    if (sw == 1)
                    {
                        bnt[1] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoEd();
                        bnt[0] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoSt();
                    }
                    else
                    {
                        bnt[1] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoSt();
                        bnt[0] = ((MainFrm)(MdiParent)).Line.GetZokusei(nso).GetPnoEd();
                    }
                    // Only a forward walk is made; beach chains have no backward pass.
                    nso1 = 2;

                    findsw = -1;
                    prvno = bnt[0];
                    curno = bnt[1];
                    lno = nso;
                    // Same stepping as the block loop, except junctions always take the largest
                    // jcal_rad value.
                    while (true)
                    {
                        if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt() == 1)
                        {
                            break;
                        }
                        else if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt() == 2)
                        {
                            if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(0) == lno)
                            {
                                lno = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(1);
                            }
                            else
                            {
                                lno = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(0);
                            }
                        }
                        else if (((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt() > 2)
                        {	//分岐点
                            // The forward rule from the block loop is used at every junction.
                            mintmp = -99999.999;

                            Chu = 0;
                            for (k = 0; k < ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineCnt(); k++)
                            {
                                ntmp = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetLineNo(k);
                                if (ntmp == lno) continue;

                                if (((MainFrm)(MdiParent)).Line.GetZokusei(ntmp).GetPnoSt() == curno)
                                    cnt1 = ((MainFrm)(MdiParent)).Line.GetZokusei(ntmp).GetPnoEd();
                                else
                                    cnt1 = ((MainFrm)(MdiParent)).Line.GetZokusei(ntmp).GetPnoSt();

                                spos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(cnt1).GetPoint();
                                epos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(prvno).GetPoint();
                                gpos = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(curno).GetPoint();
                                aa = GlobalObjects.jcal_rad(gpos.x, gpos.y, spos.x, spos.y, epos.x, epos.y);

                                if (mintmp < aa)
                                {
                                    mintmp = aa;
                                    Chu = ntmp;
                                }
                            }
                            lno = Chu;
                        }

                        prvno = curno;
                        if (((MainFrm)(MdiParent)).Line.GetZokusei(lno).GetPnoSt() == curno)
                            curno = ((MainFrm)(MdiParent)).Line.GetZokusei(lno).GetPnoEd();
                        else
                            curno = ((MainFrm)(MdiParent)).Line.GetZokusei(lno).GetPnoSt();

                        // Each step is appended; returning to the start closes the ring with
                        // bnt[0] repeated.
                        bnt[nso1] = curno;
                        nso1++;

                        if (curno == bnt[0])
                        {
                            findsw = 1;
                            break;
                        }
                    }

                    // A beach chain that ends without closing aborts the whole calculation.
                    if (findsw < 0)
                    {
                        answ = 1;
                        break;
                    }

                    // Slot index equals the BlkSam index, so Cal_MeshH2 can read the height of
                    // BlkSam entry ss for SamXY slot ss.
                    SamXY.SetptCnt(BlkCnt, nso1);
                    if (!SamXY.NewMemPoint(BlkCnt))
                    {
                        er = true;
                        break;
                    }
                    for (int i = 0; i < nso1; i++)
                    {
                        wb[i] = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(bnt[i]).GetPoint();
                    }
                    // Beach loops stay in ground coordinates; Cal_MeshH2 converts them to screen
                    // units per area.
                    SamXY.SetPoint(BlkCnt, wb);
                }
            }// for
            wb = null;
            bnt = null;
            // Failure here resets both polygon sets, since the mesh needs them together.
            if (prg.CalCancel == 1 || answ > 0 || er)
            {
                for (int i = 0; i < caream; i++)
                    calarea[i] = null;
                calarea = null;
                for (int i = 0; i < caream + 1; i++)
                    BlkXY[i].Initial();
                SamXY.Initial();
                System.GC.Collect();
                if (!prg.IsDisposed)
                    prg.Close();
                if (prg.CalCancel == 1)
                    return -2;
                return -1;
            }

            // Each area is meshed in turn using the shared polygons; any negative result clears
            // all mesh data and is passed straight to the caller.
            for (int i = 0; i < caream; i++)
            {
                // 計算点の設定
                cresw = Cal_MeshH2(i, calarea[i], zokux, zokuy, gx, gy, Grd_Ang, camp, ref prgpre, prgmax, prg);
                if (cresw < 0)
                {
                    for (int j1 = 0; j1 < caream; j1++)
                        calarea[j1] = null;
                    calarea = null;
                    for (int j1 = 0; j1 < caream + 1; j1++)
                        BlkXY[j1].Initial();
                    SamXY.Initial();
                    // Areas finished earlier in this run are cleared too, so no partial mesh set
                    // remains.
                    DepDatClr(-2);										// メッシュデータクリア
                    PltDatClr();										// 海底地形図のクリア
                    System.GC.Collect();
                    if (!prg.IsDisposed)
                        prg.Close();
                    return cresw;
                }

            }

            for (int i = 0; i < caream; i++)
                calarea[i] = null;
            calarea = null;
            System.GC.Collect();

            if (!prg.IsDisposed)
                prg.Close();
            // 0 tells 水深計算 that every area has a mesh.
            return 0;
        }

        // XYのチェック
        private bool keisan_xy(double XY, double calmin, double calmax,
                             ref double minxy, ref double maxxy,
                            ref int minsw, ref int maxsw)
        {
            // A value below calmin is accepted the first time; after that only if it is not
            // smaller than the last accepted one.
            if (XY < calmin - 1.0E-10)
            {
                // minsw and maxsw start at 0 for each scan line and mark whether an out-of-range
                // value was seen on each side.
                if (minsw == 0) minsw = 1;
                else
                // 未処理があった場合は戻る！
                if (XY < minxy - 1.0E-10) return false;

                // Example: calmin 0 with values -5, -8, -3 in that order: -5 is accepted, -8 is
                // refused, -3 is accepted.
                minxy = XY;
            }
            else if (XY > calmax + 1.0E-10)
            {
                // The upper side mirrors the lower: after the first, only values not larger than
                // the last accepted one pass.
                if (maxsw == 0) maxsw = 1;
                else
                if (XY > maxxy + 1E-10) return false;

                maxxy = XY;
            }
            // Values within [calmin, calmax], within 1e-10, are always accepted and leave the
            // stored limits alone.
            return true;
        }

        /// <summary>
        /// コムソートで昇順に並べ替える
        /// </summary>
        public static void sort_xyh2(int cnt, double[] ansxy, double[] ansh)
        {
            // Comb sort of positions with the heights moved along, so each height stays paired
            // with its position.
            int i, j;
            int cnt1 = 0;
            // The gap starts at the full count and shrinks by 1.3 each pass.
            int d = cnt;

            // Stops only after a pass with gap 1 makes no swap, which guarantees ascending order.
            // Example: cnt 5 gives gaps 3, 2, 1, 1 and so on.
            do
            {
                d = (int)(d / 1.3);
                // Gaps 9 and 10 are raised to 11, a known comb-sort choice; a count of 0 or 1
                // leaves the loop at once.
                if (d < 1) d = 1;
                else if (d == 9 || d == 10)
                    d = 11;
                cnt1 = 0;
                // Compares each element with the one d places ahead.
                for (i = 0; i < cnt - d; i++)
                {
                    j = i + d;
                    // Swaps only when the first is larger by more than 1e-10, so near-equal
                    // positions keep their order.
                    if (!(ansxy[i] < ansxy[j]) && !(Math.Abs(ansxy[i] - ansxy[j]) < 1E-10))
                    {
                        double tmp = ansxy[i];
                        ansxy[i] = ansxy[j];
                        ansxy[j] = tmp;

                        // The heights get the same swap as the positions.
                        tmp = ansh[i];
                        ansh[i] = ansh[j];
                        ansh[j] = tmp;
                        cnt1++;
                    }
                }
            } while (cnt1 != 0 || d != 1);
        }

        // 走査線と堤線の交点の位置と水深を求め、位置順に並べる
        // vsw=0: Ｘ軸に平行な走査線(lvはＹ座標)  vsw=1: Ｙ軸に平行な走査線(lvはＸ座標)
        private bool Cal_ScanLine(double lv, int vsw, double calmin, double calmax,
            double g_kx, double g_ky, int g_gx, int g_gy, double cosrot, double sinrot, double scale,
            int[] num, out double[] sortpos, out double[] sorth, out int cnt)
        {
            // p3 counts lines that reach the scan line; pd counts those lying along it, which can
            // give two entries.
            int p3 = 0;
            int pd = 0;
            CPointD spos, epos, tmp;
            double sv, ev;

            // Outputs start empty so a failed allocation returns with cnt 0 and null arrays.
            cnt = 0;
            sortpos = sorth = null;

            // Scans every line slot up to GetMaxCount; num must have room for every selected
            // index.
            for (int k = 0; k < ((MainFrm)(MdiParent)).Line.GetMaxCount(); k++)
            {
                CLineZokusei zoku = ((MainFrm)(MdiParent)).Line.GetZokusei(k);
                // Takes lines with a pen number and a flag that is neither 0 nor 4.
                if (0 <= zoku.GetPenNo() && zoku.GetFlag() != 0 && 4 != zoku.GetFlag())	// 堤のみ
                {
                    // Lines with flag 1 and shape 2 are left out of the scan.
                    if (1 != zoku.GetFlag() || zoku.GetLineShape() != 2)
                    {	// 対象以外の線分図形の場合
                        spos = zoku.GetPointSt();
                        epos = zoku.GetPointEd();

                        // Line ends go to the same rotated screen frame as the scan line, so only
                        // one coordinate needs comparing.
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref spos.x, ref spos.y);
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref epos.x, ref epos.y);

                        // sv and ev are the coordinates across the scan line: y for a line
                        // parallel to X, x otherwise.
                        sv = vsw == 0 ? spos.y : spos.x;
                        ev = vsw == 0 ? epos.y : epos.x;

                        // Lines wholly on one side of the scan line are skipped.
                        if (sv < lv - 1.0E-10 && ev < lv - 1.0E-10) continue;
                        if (sv > lv + 1.0E-10 && ev > lv + 1.0E-10) continue;

                        // A line lying along the scan line can add both of its ends, so it counts
                        // twice toward the array size.
                        if (Math.Abs(sv - lv) < 1E-10 && Math.Abs(ev - lv) < 1E-10) pd++;
                        num[p3] = k;
                        p3++;
                    }
                }
            }

            //生成に失敗。。！
            try
            {
                // p3 + pd bounds the entries: one per crossing, up to two for a line lying along
                // the scan line.
                sortpos = new double[p3 + pd];
                sorth = new double[p3 + pd];
            }
            catch
            {
                sortpos = sorth = null;
                return false;
            }

            // These out-of-range trackers are shared by all lines of this scan line and passed to
            // keisan_xy.
            int mxsw = 0, mysw = 0;
            double mx1 = 0.0, my1 = 0.0;
            // Second pass over the chosen lines to compute the crossings and their heights.
            for (int j = 0; j < p3; j++)
            {
                CLineZokusei zoku = ((MainFrm)(MdiParent)).Line.GetZokusei(num[j]);

                spos = zoku.GetPointSt();
                epos = zoku.GetPointEd();

                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref spos.x, ref spos.y);
                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref epos.x, ref epos.y);

                sv = vsw == 0 ? spos.y : spos.x;
                ev = vsw == 0 ? epos.y : epos.x;

                // If either end lies on the scan line, only those ends are added; no crossing is
                // computed.
                if (Math.Abs(sv - lv) < 1E-10 || Math.Abs(ev - lv) < 1E-10)
                {	// 始点、終点の事象
                    // An end becomes an entry only if keisan_xy accepts its position.
                    if (Math.Abs(sv - lv) < 1E-10 &&
                        keisan_xy(vsw == 0 ? spos.x : spos.y, calmin, calmax, ref mx1, ref my1, ref mxsw, ref mysw))
                    {
                        sortpos[cnt] = vsw == 0 ? spos.x : spos.y;
                        // Arc lines with flag 3 or 1 get a fixed height of 99.0; other lines take
                        // the height of their survey point.
                        if (zoku.GetLineShape() == 1 && (zoku.GetFlag() == 3 || zoku.GetFlag() == 1))
                            sorth[cnt] = 99.0;	//円弧の突提か第一越波消波工
                        else
                            sorth[cnt] = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(zoku.GetPnoSt()).GetH();
                        cnt++;
                    }
                    if (Math.Abs(ev - lv) < 1E-10 &&
                        keisan_xy(vsw == 0 ? epos.x : epos.y, calmin, calmax, ref mx1, ref my1, ref mxsw, ref mysw))
                    {
                        sortpos[cnt] = vsw == 0 ? epos.x : epos.y;
                        if (zoku.GetLineShape() == 1 && (zoku.GetFlag() == 3 || zoku.GetFlag() == 1))
                            sorth[cnt] = 99.0;	//円弧の突提か第一越波消波工
                        else
                            sorth[cnt] = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(zoku.GetPnoEd()).GetH();
                        cnt++;
                    }
                }
                else
                {	// 普通にぶったぎる
                    // Otherwise the line crosses the scan line strictly between its ends.
                    int ktn;
                    if (vsw == 0)
                    {
                        // When the line spans under 1 unit along the scan, the scan segment is
                        // widened by 1 on each side so dcal_ktn gets a segment of useful length.
                        if (Math.Abs(spos.x - epos.x) < 1.0)
                            ktn = GlobalObjects.dcal_ktn(spos.x, spos.y, epos.x, epos.y, spos.x - 1.0, lv, epos.x + 1.0, lv, out tmp.x, out tmp.y);
                        else
                            ktn = GlobalObjects.dcal_ktn(spos.x, spos.y, epos.x, epos.y, spos.x, lv, epos.x, lv, out tmp.x, out tmp.y);
                    }
                    else
                    {
                        if (Math.Abs(spos.y - epos.y) < 1.0)
                            ktn = GlobalObjects.dcal_ktn(spos.x, spos.y, epos.x, epos.y, lv, spos.y - 1.0, lv, epos.y + 1.0, out tmp.x, out tmp.y);
                        else
                            ktn = GlobalObjects.dcal_ktn(spos.x, spos.y, epos.x, epos.y, lv, spos.y, lv, epos.y, out tmp.x, out tmp.y);
                    }
                    // A nonzero dcal_ktn result means no crossing point, so the line adds nothing.
                    if (ktn != 0)
                        continue;

                    double tv = vsw == 0 ? tmp.x : tmp.y;
                    // The position along the scan line must pass keisan_xy to be kept.
                    if (keisan_xy(tv, calmin, calmax, ref mx1, ref my1, ref mxsw, ref mysw))
                    {
                        sortpos[cnt] = tv;
                        if (zoku.GetFlag() == 3 || zoku.GetFlag() == 1)
                        {	//突提か第一越波消波工
                            // Arc lines of these flags use the fixed height 99.0.
                            if (zoku.GetLineShape() == 1)
                                sorth[cnt] = 99.0;
                            else
                            {	// 任意の水深を解析してセットする
                                // For straight lines of these flags the height comes from the two
                                // end heights, weighted by the squared distance from the crossing
                                // to the end point.
                                double X1 = tmp.x, Y1 = tmp.y;
                                double x1 = spos.x, y1 = spos.y;
                                double h1 = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(zoku.GetPnoSt()).GetH();
                                double x2 = epos.x, y2 = epos.y;
                                double h2 = ((MainFrm)(MdiParent)).Sokuten.GetZokusei(zoku.GetPnoEd()).GetH();

                                // sa is the squared distance from crossing to end, sa2 the squared
                                // length. Example: a crossing at the midpoint with h1 = 4 and h2 =
                                // 0 gives sa / sa2 = 0.25 and height 1.0.
                                double sa = Math.Pow(X1 - x2, 2) + Math.Pow(Y1 - y2, 2);
                                double sa2 = Math.Pow(x1 - x2, 2) + Math.Pow(y1 - y2, 2);
                                // A zero-length line takes the mean of its two end heights.
                                if (sa2 < 1E-10)
                                    sorth[cnt] = (h1 + h2) * 0.5;
                                else
                                    sorth[cnt] = sa * (h1 - h2) / sa2 + h2;
                            }
                        }
                        else
                        {
                            // Other line kinds carry a single height of their own.
                            sorth[cnt] = zoku.GetH();
                        }
                        cnt++;
                    }
                }
            }
            // ソート
            sort_xyh2(cnt, sortpos, sorth);
            // Entries are sorted by position; false is returned only when the arrays could not be
            // allocated.
            return true;
        }

        // 計算領域１つ分の水深計算
        private int Cal_MeshH2(int areano, CPointD[] calarea,
double g_kx, double g_ky, int g_gx, int g_gy, double ang, double scale,
ref int prgpre, int prgmax, PrgrsDlg dlg)
        {
            // err separates failure (-1) from user cancel (-2), since both stop loops through
            // dlg.CalCancel.
            bool err = false;
            CPointD pos = new CPointD();
            double mx, my;

            // 計算領域の情報取得
            int xcnt = CalArea[areano].GetMeshCountX();
            int ycnt = CalArea[areano].GetMeshCountY();
            double pitch = CalArea[areano].GetMeshPitch();
            CPointD start = CalArea[areano].GetPoint();

            // rct is reused later with extra turns of 45 degrees, atan(0.5) and atan(2).
            double rct = ang;

            // cosdg and singrd convert screen back to ground for land angles; cosrot and sinrot
            // are the forward rotation, later changed for each scan family.
            double cosdg = Math.Cos(-rct * Math.PI / 180.0);
            double singrd = Math.Sin(-rct * Math.PI / 180.0);
            double cosrot = Math.Cos(rct * Math.PI / 180.0);
            double sinrot = Math.Sin(rct * Math.PI / 180.0);

            // Diagonal lines through every grid node. Example: xcnt 4, ycnt 3 gives width 6, size1
            // 8 and size2 9.
            int width = ycnt + xcnt - 1;			// 45度方向の走査線数
            int size1 = xcnt + 2 * (ycnt - 1);		// 1:2方向の走査線数
            int size2 = 2 * (xcnt - 1) + ycnt;		// 2:1方向の走査線数

            CPointD[] calpt;
            CPointD[] MaxMin;
            double[,] calch_x;
            try
            {
                // Polygon buffer sized like Cal_MeshH1's, as the stored rings are no longer than
                // the chains traced there.
                calpt = new CPointD[((MainFrm)(MdiParent)).Sokuten.GetCount() + 10];		// 汀線端点数+10で確保
                MaxMin = new CPointD[2];
                calch_x = new double[ycnt, xcnt];
            }
            catch
            {
                calch_x = null;
                MaxMin = null;
                calpt = null;
                System.GC.Collect();
                return -1;
            }
            // 9999 marks a node not yet computed; -9999 marks no depth; later tests use 9990 and
            // -9990 as limits.
            for (int j = 0; j < ycnt; j++)
                for (int k = 0; k < xcnt; k++)
                    calch_x[j, k] = 9999.0;	// 未計算

            // winユーザインターフェースとエラー処理
            prgpre = prgpre + 1;
            // Second of this area's three steps: masking the grid with polygons.
            dlg.Text = string.Format("水深計算中 {0}／{1}", prgpre, prgmax);

            dlg.progressBar1.Minimum = 0;
            // One tick per ten rows for every block polygon (shared and clipped) and every beach
            // loop.
            dlg.progressBar1.Maximum = (BlkXY[0].GetCount() + BlkXY[areano + 1].GetCount()) * ((ycnt - 1) / 10 + 1) +
                                    SamXY.GetCount() * ((ycnt - 1) / 10 + 1);
            dlg.progressBar1.Value = 0;

            // 堤で囲まれた外側は計算対象外とする
            for (int ss = 0; ss < 2; ss++)
            {
                // ss 0 takes the closed rings shared by all areas; ss 1 takes the polygons clipped
                // to this area.
                int Cou;
                if (ss == 0) Cou = BlkXY[0].GetCount();
                else Cou = BlkXY[areano + 1].GetCount();

                // Each polygon is tested against the grid on its own.
                for (int ct = 0; ct < Cou; ct++)
                {
                    int Cnt;
                    CPointD[] PD2;
                    if (ss == 0)
                    {
                        Cnt = BlkXY[0].GetptCnt(ct);
                        PD2 = BlkXY[0].GetPoint(ct);
                    }
                    else
                    {
                        Cnt = BlkXY[areano + 1].GetptCnt(ct);
                        PD2 = BlkXY[areano + 1].GetPoint(ct);
                    }

                    // Ring points go to screen units so they line up with the grid nodes.
                    for (int i = 0; i < Cnt; i++)
                    {
                        calpt[i] = PD2[i];
                        Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref calpt[i].x, ref calpt[i].y);
                    }
                    // The bounding box lets rows and columns outside the polygon skip the point
                    // test.
                    MaxMin[0].x = MaxMin[1].x = calpt[0].x;
                    MaxMin[0].y = MaxMin[1].y = calpt[0].y;
                    for (int i = 1; i < Cnt; i++)			// MaxMin
                    {
                        if (MaxMin[0].x > calpt[i].x) MaxMin[0].x = calpt[i].x;
                        else if (MaxMin[1].x < calpt[i].x) MaxMin[1].x = calpt[i].x;
                        if (MaxMin[0].y > calpt[i].y) MaxMin[0].y = calpt[i].y;
                        else if (MaxMin[1].y < calpt[i].y) MaxMin[1].y = calpt[i].y;
                    }
                    // 内外判定用
                    double[] hgts = new double[Cnt + 1];
                    // The height array passed to kchk_naigai holds WindArea minus each y value.
                    for (int i = 0; i < Cnt; i++)
                        hgts[i] = GlobalObjects.WindArea - calpt[i].y;

                    // Rows are scanned in screen units; the box test skips rows outside the
                    // polygon.
                    for (int j = 0; j < ycnt; j++)
                    {
                        if (j % 10 == 0)
                        {
                            GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                            Application.DoEvents();

                            if (dlg.CalCancel == 1)
                                break;
                        }
                        // Row y is the first corner's y plus j steps of pitch * scale.
                        pos.y = calarea[0].y + j * pitch * scale;

                        if (pos.y < MaxMin[0].y || pos.y > MaxMin[1].y)
                            continue;

                        // 内外判定
                        for (int k = 0; k < xcnt; k++)
                        {
                            // Columns follow the same rule along x.
                            pos.x = calarea[0].x + k * pitch * scale;

                            if (pos.x < MaxMin[0].x || pos.x > MaxMin[1].x)
                                continue;
                            // Only nodes still positive are tested, so nodes already set to -9999
                            // are not tested again; a false result from kchk_naigai gives -9999.
                            if (calch_x[j, k] > 0.0	// 判定の必要な計算領域内
                                && !GlobalObjects.kchk_naigai(pos.x, pos.y, calpt, hgts, Cnt - 1, 1))
                                calch_x[j, k] = -9999.0;	// 外の場合は水深なし
                        }
                    }
                    hgts = null;
                    if (dlg.CalCancel == 1)
                        break;

                }
                if (dlg.CalCancel == 1)
                    break;

            }
            // Cancel during masking returns -2 before the beach loops.
            if (dlg.CalCancel == 1)
            {
                calch_x = null;
                MaxMin = null;
                calpt = null;
                System.GC.Collect();
                return -2;
            }
            // 砂浜線も加える
            for (int ss = 0; ss < SamXY.GetCount(); ss++)
            {
                // Beach rings are tested like block polygons but set a height instead of -9999.
                CPointD[] PD2 = SamXY.GetPoint(ss);

                for (int i = 0; i < SamXY.GetptCnt(ss); i++)
                {
                    calpt[i] = PD2[i];
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref calpt[i].x, ref calpt[i].y);
                }
                // Same bounding box shortcut as the block polygons.
                MaxMin[0].x = MaxMin[1].x = calpt[0].x;
                MaxMin[0].y = MaxMin[1].y = calpt[0].y;
                for (int i = 1; i < SamXY.GetptCnt(ss); i++)			// MaxMin
                {
                    if (MaxMin[0].x > calpt[i].x) MaxMin[0].x = calpt[i].x;
                    else if (MaxMin[1].x < calpt[i].x) MaxMin[1].x = calpt[i].x;
                    if (MaxMin[0].y > calpt[i].y) MaxMin[0].y = calpt[i].y;
                    else if (MaxMin[1].y < calpt[i].y) MaxMin[1].y = calpt[i].y;
                }
                // 内外判定用
                double[] hgts = new double[SamXY.GetptCnt(ss) + 1];
                // Same height array as for the block polygons.
                for (int i = 0; i < SamXY.GetptCnt(ss); i++)
                    hgts[i] = GlobalObjects.WindArea - calpt[i].y;

                for (int j = 0; j < ycnt; j++)
                {
                    if (j % 10 == 0)
                    {
                        GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                        Application.DoEvents();

                        if (dlg.CalCancel == 1)
                            break;
                    }
                    // Rows outside the beach ring's box are skipped.
                    pos.y = calarea[0].y + j * pitch * scale;

                    if (pos.y < MaxMin[0].y || pos.y > MaxMin[1].y)
                        continue;

                    // 内外判定
                    for (int k = 0; k < xcnt; k++)
                    {
                        pos.x = calarea[0].x + k * pitch * scale;

                        if (pos.x < MaxMin[0].x || pos.x > MaxMin[1].x)
                            continue;
                        // Only nodes still at 9999 are touched; a false result from kchk_naigai
                        // sets the height of BlkSam entry ss, and those nodes skip interpolation.
                        if (calch_x[j, k] > 9990.0	// 未計算の点
                            && !GlobalObjects.kchk_naigai(pos.x, pos.y, calpt, hgts, SamXY.GetptCnt(ss) - 1, 1))
                            calch_x[j, k] = ((MainFrm)(MdiParent)).BlkSam.GetZokusei(ss).GetH();
                    }
                }
                hgts = null;
                if (dlg.CalCancel == 1)
                    break;
            }
            MaxMin = null;
            calpt = null;

            // The point buffers are already released; the grid is dropped if cancelled.
            if (dlg.CalCancel == 1)
            {
                calch_x = null;
                System.GC.Collect();
                return -2;
            }

            // 補間
            prgpre = prgpre + 1;
            // Third step: interpolating heights from scan lines.
            dlg.Text = string.Format("水深計算中 {0}／{1}", prgpre, prgmax);

            dlg.progressBar1.Minimum = 0;
            // One tick per ten scan lines in each of the eight families, including two diagonal
            // and four sloped ones.
            dlg.progressBar1.Maximum = (ycnt - 1) / 10 + 1 + ((xcnt - 1) / 10 + 1);
            dlg.progressBar1.Maximum = dlg.progressBar1.Maximum + 2 * ((width - 1) / 10 + 1);
            dlg.progressBar1.Maximum = dlg.progressBar1.Maximum
                            + 2 * ((size1 - 1) / 10 + 1 + ((size2 - 1) / 10 + 1));
            dlg.progressBar1.Value = 0;

            int[] num;
            int[] wht;
            double[][] sortposx;
            double[][] sorth_x;
            try
            {
                // num is scratch for the line indices Cal_ScanLine selects; its size bounds how
                // many lines one scan line may take.
                num = new int[((MainFrm)(MdiParent)).Line.GetCount()];
                // wht holds entry counts per scan line: first ycnt rows parallel to X, then xcnt
                // columns parallel to Y.
                wht = new int[ycnt + xcnt];
                // Sorted positions and heights per scan line, in the same order as wht.
                sortposx = new double[ycnt + xcnt][];
                sorth_x = new double[ycnt + xcnt][];
            }
            catch
            {
                num = null;
                wht = null;
                sorth_x = null;
                sortposx = null;
                calch_x = null;
                System.GC.Collect();
                return -1;
            }

            // Ｘ軸に平行な走査線
            for (int i = 0; i < ycnt; i++)
            {
                // Every tenth scan line updates the bar and checks cancel.
                if (i % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (dlg.CalCancel == 1)
                        break;
                }
                // Row i at screen y, limited to the area's x range.
                my = calarea[0].y + i * pitch * scale;
                // A false return means the arrays could not be allocated; err is set and CalCancel
                // is reused to stop every loop.
                if (!Cal_ScanLine(my, 0, calarea[0].x, calarea[1].x, g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale,
                        num, out sortposx[i], out sorth_x[i], out wht[i]))
                {
                    // Setting CalCancel also marks the dialog, so later stages see the same stop
                    // signal.
                    err = true;
                    dlg.CalCancel = 1;
                    break;
                }
            }

            // err gives -1 for failure, otherwise -2 for a user cancel.
            if (dlg.CalCancel == 1)
            {
                num = null;
                wht = null;
                sorth_x = null;
                sortposx = null;
                calch_x = null;
                System.GC.Collect();
                if (err)
                    return -1;
                return -2;
            }

            // Ｙ軸に平行な走査線
            for (int i = 0; i < xcnt; i++)
            {
                if (i % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (dlg.CalCancel == 1)
                        break;
                }
                // Column i at screen x, limited to the area's y range; results go after the ycnt
                // row entries.
                mx = calarea[0].x + i * pitch * scale;
                if (!Cal_ScanLine(mx, 1, calarea[0].y, calarea[1].y, g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale,
                        num, out sortposx[ycnt + i], out sorth_x[ycnt + i], out wht[ycnt + i]))
                {
                    err = true;
                    dlg.CalCancel = 1;
                    break;
                }
            }

            // Same exit rule as after the row scans.
            if (dlg.CalCancel == 1)
            {
                num = null;
                wht = null;
                sorth_x = null;
                sortposx = null;
                calch_x = null;
                System.GC.Collect();
                if (err)
                    return -1;
                return -2;
            }

            // 45度方向
            double[] cornx, corny;
            // sgp holds the start of the turned frame: the smallest x and smallest y of its four
            // corners in the turned screen frame.
            CPointD[] sgp;
            int[] ansho1;
            double[][] ansh1, ansh2;
            try
            {
                cornx = new double[4];
                corny = new double[4];
                sgp = new CPointD[2];
                // Two diagonal families, width lines each, stored one after the other.
                ansho1 = new int[2 * width];
                ansh1 = new double[2 * width][];
                ansh2 = new double[2 * width][];
            }
            catch
            {
                num = null;
                wht = null;
                sorth_x = null;
                sortposx = null;
                cornx = corny = null;
                sgp = null;
                ansho1 = null;
                ansh1 = ansh2 = null;
                calch_x = null;
                System.GC.Collect();
                return -1;
            }

            // Adds 45 degrees to the screen turn so the diagonal lines through nodes run along the
            // axes of the new frame.
            rct = ang + 45.0;
            cosrot = Math.Cos(rct * Math.PI / 180.0);
            sinrot = Math.Sin(rct * Math.PI / 180.0);

            // The four area corners in ground units, before turning.
            cornx[0] = start.x;
            corny[0] = start.y;
            cornx[1] = start.x;
            corny[1] = start.y + pitch * (ycnt - 1);
            cornx[2] = start.x + pitch * (xcnt - 1);
            corny[2] = start.y;
            cornx[3] = start.x + pitch * (xcnt - 1);
            corny[3] = start.y + pitch * (ycnt - 1);

            // 計算領域の４隅
            for (int i = 1; i < 4; i++)
                GlobalObjects.dcal_cvt(cornx[i], corny[i], cornx[0], corny[0],
                    Math.Cos(-ang * Math.PI / 180.0), Math.Sin(-ang * Math.PI / 180.0),
                    1.0, cornx[0], corny[0], out cornx[i], out corny[i]);
            // The same corner turn as in Cal_MeshH1, followed by conversion with the extra 45
            // degrees.
            for (int i = 0; i < 4; i++)
                Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref cornx[i], ref corny[i]);

            // The lowest x comes from the corner at the origin and the lowest y from the corner at
            // (0, ycnt - 1), matching the index formulas used later.
            sgp[0].x = cornx[0];
            sgp[0].y = corny[1];
            sgp[1].x = cornx[3];
            sgp[1].y = corny[2];

            // Diagonals are pitch / √2 apart. Example: pitch 10 and scale 1 gives 7.07 screen
            // units.
            for (int i = 0; i < width; i++)
            {
                if (i % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (dlg.CalCancel == 1)
                        break;
                }
                // Line i of the first diagonal family.
                my = sgp[0].y + i * pitch / Math.Sqrt(2.0) * scale;
                // Covers the full x range of the turned box so each diagonal is sampled end to
                // end.
                if (!Cal_ScanLine(my, 0, sgp[0].x, sgp[1].x, g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale,
                        num, out ansh1[i], out ansh2[i], out ansho1[i]))
                {
                    err = true;
                    dlg.CalCancel = 1;
                    break;
                }
            }

            if (dlg.CalCancel == 1)
            {
                num = null;
                wht = null;
                sorth_x = null;
                sortposx = null;
                cornx = corny = null;
                sgp = null;
                ansho1 = null;
                ansh1 = ansh2 = null;
                calch_x = null;
                System.GC.Collect();
                if (err)
                    return -1;
                return -2;
            }

            // The second diagonal family runs along the other axis; results go after the first
            // width entries.
            for (int i = 0; i < width; i++)
            {
                if (i % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (dlg.CalCancel == 1)
                        break;
                }
                // Same spacing as the first family.
                mx = sgp[0].x + i * pitch / Math.Sqrt(2.0) * scale;
                if (!Cal_ScanLine(mx, 1, sgp[0].y, sgp[1].y, g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale,
                        num, out ansh1[width + i], out ansh2[width + i], out ansho1[width + i]))
                {
                    err = true;
                    dlg.CalCancel = 1;
                    break;
                }
            }

            if (dlg.CalCancel == 1)
            {
                num = null;
                wht = null;
                sorth_x = null;
                sortposx = null;
                cornx = corny = null;
                sgp = null;
                ansho1 = null;
                ansh1 = ansh2 = null;
                calch_x = null;
                System.GC.Collect();
                if (err)
                    return -1;
                return -2;
            }

            // 1:2 及び 2:1 方向
            CPointD[,] sgp2;
            // ansho and its partners are indexed [family, line], with family 0 for the 1:2 slope
            // and family 1 for 2:1.
            int[,] ansho;
            double[,][] ansxy, ansh;
            try
            {
                sgp2 = new CPointD[2, 2];
                // Each family holds sizea lines along one axis followed by sizeb along the other,
                // size1 + size2 in all.
                ansho = new int[2, size1 + size2];
                ansxy = new double[2, size1 + size2][];
                ansh = new double[2, size1 + size2][];
            }
            catch
            {
                num = null;
                wht = null;
                sorth_x = null;
                sortposx = null;
                cornx = corny = null;
                sgp = null;
                ansho1 = null;
                ansh1 = ansh2 = null;
                sgp2 = null;
                ansho = null;
                ansxy = ansh = null;
                calch_x = null;
                System.GC.Collect();
                return -1;
            }

            // ss 0 turns by atan(0.5), about 26.57 degrees; ss 1 by atan(2), about 63.43 degrees.
            for (int ss = 0; ss < 2; ss++)
            {
                if (ss == 0) rct = ang + Math.Atan(0.5) * 180.0 / Math.PI;
                else rct = ang + Math.Atan(2.0) * 180.0 / Math.PI;

                // New rotation for this family; the corners are rebuilt from the area origin each
                // time.
                cosrot = Math.Cos(rct * Math.PI / 180.0);
                sinrot = Math.Sin(rct * Math.PI / 180.0);

                cornx[0] = start.x;
                corny[0] = start.y;
                cornx[1] = start.x;
                corny[1] = start.y + pitch * (ycnt - 1);
                cornx[2] = start.x + pitch * (xcnt - 1);
                corny[2] = start.y;
                cornx[3] = start.x + pitch * (xcnt - 1);
                corny[3] = start.y + pitch * (ycnt - 1);

                // Same corner turn as before, with the family's extra rotation.
                for (int i = 1; i < 4; i++)
                    GlobalObjects.dcal_cvt(cornx[i], corny[i], cornx[0], corny[0],
                        Math.Cos(-ang * Math.PI / 180.0), Math.Sin(-ang * Math.PI / 180.0),
                        1.0, cornx[0], corny[0], out cornx[i], out corny[i]);
                for (int i = 0; i < 4; i++)
                    Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref cornx[i], ref corny[i]);

                // Lowest x and lowest y of the turned frame for this family.
                sgp2[ss, 0].x = cornx[0];
                sgp2[ss, 0].y = corny[1];
                sgp2[ss, 1].x = cornx[3];
                sgp2[ss, 1].y = corny[2];

                int sizea, sizeb;
                // For 1:2 the first axis has size1 lines and the second size2; 2:1 swaps them.
                if (ss == 0)
                {
                    sizea = size1;
                    sizeb = size2;
                }
                else
                {
                    sizea = size2;
                    sizeb = size1;
                }

                // Lines are pitch / √5 apart for both slopes.
                for (int i = 0; i < sizea; i++)
                {
                    if (i % 10 == 0)
                    {
                        GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                        Application.DoEvents();

                        if (dlg.CalCancel == 1)
                            break;
                    }
                    // Line i of the first axis for this family.
                    my = sgp2[ss, 0].y + i * pitch / Math.Sqrt(5.0) * scale;
                    if (!Cal_ScanLine(my, 0, sgp2[ss, 0].x, sgp2[ss, 1].x, g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale,
                            num, out ansxy[ss, i], out ansh[ss, i], out ansho[ss, i]))
                    {
                        err = true;
                        dlg.CalCancel = 1;
                        break;
                    }
                }

                if (dlg.CalCancel == 1)
                {
                    num = null;
                    wht = null;
                    sorth_x = null;
                    sortposx = null;
                    cornx = corny = null;
                    sgp = null;
                    ansho1 = null;
                    ansh1 = ansh2 = null;
                    sgp2 = null;
                    ansho = null;
                    ansxy = ansh = null;
                    calch_x = null;
                    System.GC.Collect();
                    if (err)
                        return -1;
                    return -2;
                }

                // Second-axis lines are stored after the sizea first-axis lines, which the lookups
                // in the depth loop rely on.
                for (int i = 0; i < sizeb; i++)
                {
                    if (i % 10 == 0)
                    {
                        GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                        Application.DoEvents();

                        if (dlg.CalCancel == 1)
                            break;
                    }
                    // Same spacing as the first axis.
                    mx = sgp2[ss, 0].x + i * pitch / Math.Sqrt(5.0) * scale;
                    if (!Cal_ScanLine(mx, 1, sgp2[ss, 0].y, sgp2[ss, 1].y, g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale,
                            num, out ansxy[ss, sizea + i], out ansh[ss, sizea + i], out ansho[ss, sizea + i]))
                    {
                        err = true;
                        dlg.CalCancel = 1;
                        break;
                    }
                }

                if (dlg.CalCancel == 1)
                {
                    num = null;
                    wht = null;
                    sorth_x = null;
                    sortposx = null;
                    cornx = corny = null;
                    sgp = null;
                    ansho1 = null;
                    ansh1 = ansh2 = null;
                    sgp2 = null;
                    ansho = null;
                    ansxy = ansh = null;
                    calch_x = null;
                    System.GC.Collect();
                    if (err)
                        return -1;
                    return -2;
                }
            }

            // The scan line inputs are released; the sorted results remain for the depth loop.
            num = null;
            cornx = corny = null;

            // 水深計算
            prgpre = prgpre + 1;
            // Fourth step: merging heights and storing the mesh.
            dlg.Text = string.Format("水深計算中 {0}／{1}", prgpre, prgmax);

            dlg.progressBar1.Minimum = 0;
            // Area 0 adds one tick per row for its boundary search below.
            if (areano == 0)
                dlg.progressBar1.Maximum = (ycnt - 1) / 10 + 1 + ycnt + 1;
            else
                dlg.progressBar1.Maximum = (ycnt - 1) / 10 + 1 + 1;
            dlg.progressBar1.Value = 0;

            // The lower of the wave water level and the terrain level is passed to Cal_VHH as its
            // last argument.
            double maxh = Math.Min(Ene_Inf.WLevel, ((MainFrm)(MdiParent)).Tik_Inf.SLevel);
            // Each node still at 9999 is estimated from all eight scan lines through it.
            for (int i = 0; i < ycnt; i++)
            {
                if (i % 10 == 0)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (dlg.CalCancel == 1)
                        break;
                }

                // 行の水深計算
                my = calarea[0].y + i * pitch * scale;
                // Beach and outside nodes keep their values.
                for (int j = 0; j < xcnt; j++)
                {
                    // Only nodes not masked or set by a beach ring are interpolated.
                    if (calch_x[i, j] > 9990.0)
                    {
                        // ww2 and sh build up across the eight Cal_VHH calls; once ww2 is negative
                        // the remaining calls are skipped.
                        int ww2 = 0;	// (I/O)水深を決定した走査線の数(負の場合は打ち切り)
                        double sh = 0.0;	// (I/O)重み付け用の値
                        double x;

                        // Ｘ軸方向
                        x = calarea[0].x + j * pitch * scale;
                        // Starts from the row scan with 0 as the running value; each later call
                        // adds to the value returned by the one before.
                        calch_x[i, j] = GlobalObjects.Cal_VHH(wht[i], sortposx[i], sorth_x[i],
                                                     x, 0.0, ref sh, ref ww2, maxh);

                        // Ｙ軸方向
                        if (ww2 >= 0)
                            calch_x[i, j] = GlobalObjects.Cal_VHH(wht[ycnt + j], sortposx[ycnt + j], sorth_x[ycnt + j],
                                                              my, calch_x[i, j], ref sh, ref ww2, maxh);

                        //ここから45°
                        x = sgp[0].x + (ycnt - 1 - i + j) * pitch / Math.Sqrt(2.0) * scale;
                        // Node (i, j) lies on the first-family diagonal i + j at step ycnt - 1 - i
                        // + j along it.
                        if (ww2 >= 0)
                            calch_x[i, j] = GlobalObjects.Cal_VHH(ansho1[i + j], ansh1[i + j], ansh2[i + j],
                                                              x, calch_x[i, j], ref sh, ref ww2, maxh);

                        x = sgp[0].y + (i + j) * pitch / Math.Sqrt(2.0) * scale;
                        if (ww2 >= 0)
                            calch_x[i, j] = GlobalObjects.Cal_VHH(ansho1[width + ycnt - 1 - i + j], ansh1[width + ycnt - 1 - i + j], ansh2[width + ycnt - 1 - i + j],
                                                              x, calch_x[i, j], ref sh, ref ww2, maxh);

                        // 1:2方向
                        x = sgp2[0, 0].x + (ycnt - 1 - i + 2 * j) * pitch / Math.Sqrt(5.0) * scale;
                        if (ww2 >= 0)
                            calch_x[i, j] = GlobalObjects.Cal_VHH(ansho[0, 2 * i + j], ansxy[0, 2 * i + j], ansh[0, 2 * i + j],
                                                              x, calch_x[i, j], ref sh, ref ww2, maxh);

                        // On the second axis the line is size1 + ycnt - 1 - i + 2j and the step 2i
                        // + j; the largest index is size1 + size2 - 1.
                        x = sgp2[0, 0].y + (2 * i + j) * pitch / Math.Sqrt(5.0) * scale;
                        if (ww2 >= 0)
                            calch_x[i, j] = GlobalObjects.Cal_VHH(ansho[0, size1 + ycnt - 1 - i + 2 * j], ansxy[0, size1 + ycnt - 1 - i + 2 * j], ansh[0, size1 + ycnt - 1 - i + 2 * j],
                                                              x, calch_x[i, j], ref sh, ref ww2, maxh);

                        // 2:1方向
                        x = sgp2[1, 0].x + (2 * (ycnt - 1 - i) + j) * pitch / Math.Sqrt(5.0) * scale;
                        // The 2:1 slope swaps the roles: line i + 2j at step 2(ycnt - 1 - i) + j.
                        if (ww2 >= 0)
                            calch_x[i, j] = GlobalObjects.Cal_VHH(ansho[1, i + 2 * j], ansxy[1, i + 2 * j], ansh[1, i + 2 * j],
                                                              x, calch_x[i, j], ref sh, ref ww2, maxh);

                        // Its second-axis lines start at size2 because the first axis of this
                        // family has size2 lines.
                        x = sgp2[1, 0].y + (i + 2 * j) * pitch / Math.Sqrt(5.0) * scale;
                        if (ww2 >= 0)
                            calch_x[i, j] = GlobalObjects.Cal_VHH(ansho[1, size2 + 2 * (ycnt - 1 - i) + j], ansxy[1, size2 + 2 * (ycnt - 1 - i) + j], ansh[1, size2 + 2 * (ycnt - 1 - i) + j],
                                                              x, calch_x[i, j], ref sh, ref ww2, maxh);

                        // The running total becomes an average: nothing found leaves 9999, a
                        // weight sum over 1e-10 divides by it, otherwise the count of scan lines
                        // that gave a value.
                        if (ww2 >= 0)
                        {
                            // 9999 left here becomes no depth in the conversion below.
                            if (ww2 == 0 && sh < 1.0E-10)
                                calch_x[i, j] = 9999.0;
                            else if (sh > 1.0E-10)
                                calch_x[i, j] /= sh;
                            else
                                calch_x[i, j] /= ww2;
                        }
                    }
                }
            }
            // The scan line results are no longer needed once every node has a height.
            wht = null;
            sorth_x = null;
            sortposx = null;
            sgp = null;
            ansho1 = null;
            ansh1 = ansh2 = null;
            sgp2 = null;
            ansho = null;
            ansxy = ansh = null;

            // Cancel after merging still returns -2 without storing the mesh.
            if (dlg.CalCancel == 1)
            {
                calch_x = null;
                System.GC.Collect();
                return -2;
            }

            // 水深に変換する。未計算・計算外および水深0.01未満は水深なしとする
            for (int i = 0; i < ycnt; i++)
            {
                // Turns heights into depths below the wave water level.
                for (int j = 0; j < xcnt; j++)
                {
                    // Uncomputed, outside, or within 0.001 of the terrain level or above it means
                    // no depth.
                    if (calch_x[i, j] > 9990.0 || calch_x[i, j] < -9990.0 || calch_x[i, j] > ((MainFrm)(MdiParent)).Tik_Inf.SLevel - 0.001)
                        calch_x[i, j] = -9999.0;
                    else
                    {
                        // Depth is the water level minus the height. Example: water level 1.5 and
                        // height -3.2 give 4.7; a height of 1.495 gives 0.005, which is under 0.01
                        // and so becomes no depth.
                        calch_x[i, j] = Ene_Inf.WLevel - calch_x[i, j];
                        if (calch_x[i, j] < 0.01)
                            calch_x[i, j] = -9999.0;
                    }
                }
            }

            // ２行目が水深なしの場合は１行目も水深なしとする
            for (int j = 0; j < xcnt; j++)
                if (calch_x[1, j] < -9990.0)
                    calch_x[0, j] = calch_x[1, j];

            // 水深0以上の数をカウント
            int dansu = 0;
            // Wet nodes are counted to size the value list; the count is at least 1 for success.
            for (int i = 0; i < ycnt; i++)
            {
                for (int j = 0; j < xcnt; j++)
                {
                    if (calch_x[i, j] > 0)
                        dansu++;
                }
            }
            // An area with no wet node fails with -1.
            if (dansu == 0)
            {
                calch_x = null;
                System.GC.Collect();
                return -1;
            }

            //　海底地形図用にセットする
            cosrot = Math.Cos(ang * Math.PI / 180.0);
            // Rotation back to the plain area angle for converting lines in the boundary search.
            sinrot = Math.Sin(ang * Math.PI / 180.0);
            // LSsw keeps the nearest reflecting line per dry node (-1 if none) and BndIP its land
            // angle; both use the screen row order.
            int[,] LSsw = new int[ycnt, xcnt];
            float[,] BndIP = new float[ycnt, xcnt];
            for (int i = 0; i < ycnt; i++)
            {
                for (int j = 0; j < xcnt; j++)
                {
                    LSsw[i, j] = -1;
                    BndIP[i, j] = 0;
                }
            }

            // ans counts dry nodes that border a wet one; it sizes the boundary list.
            int ans = 0;
            // Boundary nodes are found only for area 0; other areas get an empty list.
            if (areano == 0)
            {
                // Each row updates the bar and checks cancel.
                for (int i = 0; i < ycnt; i++)
                {
                    GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
                    Application.DoEvents();

                    if (dlg.CalCancel == 1)
                        break;
                    pos.y = calarea[0].y + i * pitch * scale;
                    for (int j = 0; j < xcnt; j++)
                    {
                        // Dry nodes only; the first wet neighbour found among above, below, left
                        // and right is enough.
                        if (!(calch_x[i, j] > 0))
                        {
                            pos.x = calarea[0].x + j * pitch * scale;

                            // The four neighbours in order up, down, left, right, with bounds
                            // checks for the grid edges.
                            for (int k = 0; k < 4; k++)
                            {
                                int m_yindex, m_xindex;
                                if (k == 0)
                                {
                                    m_yindex = i - 1;
                                    m_xindex = j;
                                }
                                else if (k == 1)
                                {
                                    m_yindex = i + 1;
                                    m_xindex = j;
                                }
                                else if (k == 2)
                                {
                                    m_yindex = i;
                                    m_xindex = j - 1;
                                }
                                else
                                {
                                    m_yindex = i;
                                    m_xindex = j + 1;
                                }

                                // Neighbour inside the grid and wet makes this dry node a boundary
                                // node.
                                if (m_yindex >= 0 && m_yindex < ycnt && m_xindex >= 0 && m_xindex < xcnt && calch_x[m_yindex, m_xindex] > 0)
                                {
                                    // Counted even if no line is found nearby, so the boundary
                                    // list may have spare entries.
                                    ans++;
                                    // Any line within 2.3 mesh steps can be chosen; the start
                                    // value is larger than that limit at usual pitches.
                                    double mindist = 99999.0;
                                    // Searches all flag 1 lines for the one closest to the node.
                                    for (int p21 = 0; p21 < ((MainFrm)(MdiParent)).Line.GetMaxCount(); p21++)
                                    {
                                        CLineZokusei zoku = ((MainFrm)(MdiParent)).Line.GetZokusei(p21);
                                        if (0 <= zoku.GetPenNo() && 1 == zoku.GetFlag())     // 直接砕波線だけ
                                        {
                                            CPointD spos = zoku.GetPointSt();
                                            CPointD epos = zoku.GetPointEd();
                                            Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref spos.x, ref spos.y);
                                            Gamen.Cnv_K_to_G(g_kx, g_ky, g_gx, g_gy, cosrot, sinrot, scale, ref epos.x, ref epos.y);

                                            CPointD crs;
                                            double dist;
                                            // A dcal_asi result of 0 gives a point on the line, so
                                            // its distance is used; otherwise the nearer end
                                            // point.
                                            if (GlobalObjects.dcal_asi(spos.x, spos.y, epos.x, epos.y, pos.x, pos.y, out crs.x, out crs.y, 1) == 0)
                                                dist = Math.Sqrt(Math.Pow(crs.x - pos.x, 2.0) + Math.Pow(crs.y - pos.y, 2.0));
                                            else
                                            {
                                                // 始点、終点を計算
                                                double d1 = Math.Sqrt(Math.Pow(spos.x - pos.x, 2.0) + Math.Pow(spos.y - pos.y, 2.0));
                                                double d2 = Math.Sqrt(Math.Pow(epos.x - pos.x, 2.0) + Math.Pow(epos.y - pos.y, 2.0));
                                                dist = Math.Min(d1, d2);
                                            }
                                            // Lines farther than 2.3 * pitch * scale are ignored.
                                            // Example: pitch 10 and scale 1 allow up to 23 units.
                                            if (!(dist > 2.3 * pitch * scale) && dist < mindist)
                                            {
                                                mindist = dist;
                                                LSsw[i, j] = p21;
                                            }
                                        }
                                    }
                                    // 反射しない線の場合は陸域角度を求めない
                                    if (LSsw[i, j] < 0 || !(((MainFrm)(MdiParent)).Tik_Inf.Hansya[((MainFrm)(MdiParent)).Line.GetZokusei(LSsw[i, j]).GetHtbl()] > 0.001))
                                        break;

                                    // The land angle is taken in ground units, so the node
                                    // position is converted back first.
                                    CPointD lpos = pos;
                                    // Uses the negative-angle rotation set up at the start of this
                                    // method.
                                    Gamen.Cnv_G_to_K(g_kx, g_ky, g_gx, g_gy, cosdg, singrd, scale, ref lpos.x, ref lpos.y);
                                    // The land angle comes from the nearest land-side line through
                                    // CalLandAng.
                                    BndIP[i, j] = CalLandAng(lpos.x, lpos.y);
                                    // The first wet neighbour settles the node; the other
                                    // directions are not checked.
                                    break;
                                }
                            }
                        }
                    }
                }

                if (dlg.CalCancel == 1)
                {
                    calch_x = null;
                    LSsw = null;
                    BndIP = null;
                    System.GC.Collect();
                    return -2;
                }

            }

            // Grid size must be set before the LSsw and BDsw grids are allocated, because their
            // size comes from these counts.
            DigitalMap[areano].SetmxCount(xcnt);
            DigitalMap[areano].SetmyCount(ycnt);
            if (!DigitalMap[areano].NewMemLSsw())
                err = true;
            if (!err && !DigitalMap[areano].NewMemBDsw())
                err = true;

            // Pitch and point count are set before the value list is allocated.
            DigitalMap[areano].SetmsPitch(pitch);
            // Every allocation after a failure is skipped; any failure returns -1 with the map
            // left as it is.
            DigitalMap[areano].SetmsCount(dansu);
            if (!err && !DigitalMap[areano].NewMemValue())
                err = true;
            if (!err && !DigitalMap[areano].NewMemH_Flag())
                err = true;
            if (!err && !DigitalMap[areano].NewMemD_Flag())
                err = true;
            if (!err && !DigitalMap[areano].NewMemK_Flag())
                err = true;
            if (!err && !DigitalMap[areano].NewMemN_Flag())
                err = true;
            if (!err && !DigitalMap[areano].NewMemV_Flag())
                err = true;
            if (!err && !DigitalMap[areano].NewMemB_Flag())
                err = true;
            // The boundary list is sized from the neighbour count found above.
            DigitalMap[areano].SetbdCount(ans);
            if (!err && !DigitalMap[areano].NewMemBound())
                err = true;

            if (err)
            {
                calch_x = null;
                LSsw = null;
                BndIP = null;
                System.GC.Collect();
                return -1;
            }
            // Stored rows are reversed: mesh row i reads screen row ycnt - i - 1, so row 0 is the
            // last screen row.
            dansu = 0;
            for (int i = 0; i < ycnt; i++)
            {
                // Stored positions are local to the area, in ground units from its origin.
                my = i * pitch;
                for (int j = 0; j < xcnt; j++)
                {
                    DigitalMap[areano].SetLSsw(i, j, -1);
                    // Dry nodes keep an LSsw of -1; wet nodes take the next value index in row
                    // order.
                    if (calch_x[ycnt - i - 1, j] < -9990) continue;
                    mx = j * pitch;
                    // Sets the position and depth on the value object that GetValue returns.
                    CCalValue cVal = DigitalMap[areano].GetValue(dansu);
                    cVal.SetPoint((float)mx, (float)my);
                    cVal.SetH((float)calch_x[ycnt - i - 1, j]);
                    // LSsw maps the mesh node to its value index, which DptRead uses to rebuild
                    // positions.
                    DigitalMap[areano].SetLSsw(i, j, dansu);
                    dansu++;
                }
            }
            GlobalObjects.SetProgressNoAnimation(dlg.progressBar1, dlg.progressBar1.Value + 1);
            Application.DoEvents();

            // Boundary entries are stored only if not cancelled, in the same reversed row order.
            if (dlg.CalCancel != 1)
            {
                ans = 0;
                for (int i = 0; i < ycnt; i++)
                {
                    my = i * pitch;
                    for (int j = 0; j < xcnt; j++)
                    {
                        DigitalMap[areano].SetBDsw(i, j, -1);
                        // Only nodes with a reflecting line get a boundary entry; others keep a
                        // BDsw of -1.
                        if (LSsw[ycnt - i - 1, j] < 0) continue;
                        mx = j * pitch;
                        CBndValue cBnd = DigitalMap[areano].GetBound(ans);
                        cBnd.SetPoint((float)mx, (float)my);
                        // Stores the line's table number and the land angle found earlier.
                        cBnd.SetHtbl((short)((MainFrm)(MdiParent)).Line.GetZokusei(LSsw[ycnt - i - 1, j]).GetHtbl());
                        cBnd.SetLandAng(BndIP[ycnt - i - 1, j]);
                        DigitalMap[areano].SetBDsw(i, j, ans);
                        ans++;
                    }
                }
            }
            calch_x = null;
            LSsw = null;
            BndIP = null;

            System.GC.Collect();

            // Cancel returns -2 even though the mesh is already stored; Cal_MeshH1 then clears all
            // mesh data.
            if (dlg.CalCancel == 1)
                return -2;

            else
                return 0;

        }

        // ==================================================================================
        //   【　Hgtpos_Cal　】  引数:int zmno,int fkdh
        //   【機 能 説 明】  鳥瞰図の作成時に使用する描画用データの整合性から描画しない箇所を調べる
        // ==================================================================================
        private void Hgtpos_Cal(int zmno, int fkdh)
        {
            // Reapplies saved StringFlag marks for one drawing slot and FlagKDH index to every
            // area's contour polylines.
            for (int ic = 0; ic < GlobalObjects.MAX_CALAREA; ic++)
            {
                int p1, p2;
                int p22, p23;
                double p21;
                // Each saved record holds a Z value, a polyline number within that Z run (PlyNo)
                // and a segment number (PntNo).
                int m_HgtCharge = ContHgtPos[zmno, fkdh, ic].GetCount();
                int m_myCount = ContGroup[ic].GetmyCount();
                // Areas with no records or no polylines are skipped.
                if (m_HgtCharge != 0 && m_myCount != 0)
                {
                    // p22 walks the polylines; each pass of the outer loop handles one run of
                    // consecutive polylines with the same Z.
                    p22 = 0;
                    while (p22 < m_myCount)
                    {
                        // p21 is this run's Z; p23 counts how far into the run p22 has moved.
                        p21 = ContGroup[ic].PGetZ(p22);
                        p23 = 0;
                        for (p1 = 0; p1 < m_HgtCharge; p1++)
                        {
                            // Records match the run when Z is within 1e-4.
                            if (Math.Abs(p21 - ContHgtPos[zmno, fkdh, ic].GetZ(p1)) <= 1.0E-04)
                            {
                                // p22 moves forward to the PlyNo-th polyline of the run but stops
                                // at the end of the run, so records must list ascending PlyNo for
                                // each Z.
                                p2 = ContHgtPos[zmno, fkdh, ic].GetPlyNo(p1);
                                // Example: a run starting at polyline 5 with a record for PlyNo 2
                                // moves p22 to 7.
                                while (p23 < p2)
                                {
                                    p22++;
                                    p23++;
                                    // Stops at the end of the list or when Z changes by more than
                                    // 1e-4.
                                    if (p22 == m_myCount || Math.Abs(p21 - ContGroup[ic].PGetZ(p22)) > 1.0E-04)
                                    {
                                        break;
                                    }
                                }
                                // The segment number must leave room for its end point, as segment
                                // j joins points j and j + 1.
                                p2 = ContHgtPos[zmno, fkdh, ic].GetPntNo(p1);
                                // A segment number past count - 2 is ignored.
                                if (p2 <= ContGroup[ic].PGetCount(p22) - 2)
                                {
                                    ContGroup[ic].PGetContPoint(p22, p2).StringFlag = 1;
                                }
                            }
                        }
                        // Skips the rest of the run so the next pass starts at the next Z.
                        while (p22 < m_myCount && Math.Abs(p21 - ContGroup[ic].PGetZ(p22)) < 1.0E-04)
                        {
                            p22++;
                        }
                    }
                }
            }
        }
        // ==================================================================================
        //   【　Hgtpos_Set　】  引数:int zmno,int fkdh
        //   【機 能 説 明】  鳥瞰図の作成時に使用する描画用データの整合性から描画しない箇所を再設定する
        // ==================================================================================
        private void Hgtpos_Set(int zmno, int fkdh)
        {
            // Rebuilds the StringFlag records for one drawing slot and FlagKDH index from the
            // current flags of every area's polylines.
            for (int k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                int i, j;
                int m_cnt2, m_cnt;
                int m_CntM = 0;
                int m_no;
                // Starts from a Z no run should have, so the first polyline always begins a new
                // run.
                double m_zsav = System.Convert.ToDouble("9.9999999999E+07");
                double m_zz;
                int m_hyoka;
                // Areas without polylines keep their records unchanged.
                m_cnt2 = ContGroup[k].GetmyCount();
                if (m_cnt2 != 0)
                {
                    // Old records are released before counting, so an area with no flagged segment
                    // ends with none.
                    ContHgtPos[zmno, fkdh, k].DelMemPZ();
                    // First pass counts segments with both StringFlag and DrawFlag set to 1, to
                    // size the record list.
                    for (i = 0; i < m_cnt2; i++)
                    {
                        m_cnt = ContGroup[k].PGetCount(i);
                        for (j = 0; j < (m_cnt - 1); j++)
                        {
                            if (ContGroup[k].PGetContPoint(i, j).StringFlag == 1)
                            {
                                if (ContGroup[k].PGetContPoint(i, j).DrawFlag == 1)
                                {
                                    m_CntM++;
                                }
                            }
                        }
                    }
                    // Second pass writes Z, run position and segment number in polyline order,
                    // matching what Hgtpos_Cal reads.
                    if (m_CntM != 0)
                    {
                        ContHgtPos[zmno, fkdh, k].SetCount(m_CntM);
                        ContHgtPos[zmno, fkdh, k].NewMemPZ();
                        m_no = 0;
                        m_hyoka = 0;
                        for (i = 0; i < m_cnt2; i++)
                        {
                            // A run is detected only between neighbouring polylines, so polylines
                            // of equal Z must be adjacent.
                            m_zz = ContGroup[k].PGetZ(i);
                            // A Z change over 1e-4 starts a new run and resets the run position to
                            // 0.
                            if (Math.Abs(m_zsav - m_zz) > 1.0E-04)
                            {
                                m_zsav = m_zz;
                                m_hyoka = 0;
                            }
                            m_cnt = ContGroup[k].PGetCount(i);
                            for (j = 0; j < (m_cnt - 1); j++)
                            {
                                if (ContGroup[k].PGetContPoint(i, j).StringFlag == 1)
                                {
                                    if (ContGroup[k].PGetContPoint(i, j).DrawFlag == 1)
                                    {
                                        // The record takes the run's first Z, not this polyline's,
                                        // within the 1e-4 tolerance.
                                        ContHgtPos[zmno, fkdh, k].SetZ(m_no, m_zsav);
                                        ContHgtPos[zmno, fkdh, k].SetPlyNo(m_no, m_hyoka);
                                        ContHgtPos[zmno, fkdh, k].SetPntNo(m_no, j);
                                        m_no++;
                                        // The count from the first pass caps the writes.
                                        if (m_no >= m_CntM)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            if (m_no >= m_CntM)
                            {
                                break;
                            }
                            // The run position moves on after every polyline, flagged or not.
                            m_hyoka++;
                        }
                    }
                }
            }
        }
        // ==================================================================================
        //   【　Delpos_Cal　】  引数:int zmno,int fkdh
        //   【機 能 説 明】  鳥瞰図の作成時に使用する非描画用データの整合性から
        //　                  描画しない箇所を調べる
        // ==================================================================================
        private void Delpos_Cal(int zmno, int fkdh)
        {
            // Same walk as Hgtpos_Cal, but replays the hidden-segment records and sets DrawFlag to
            // 0.
            for (int ic = 0; ic < GlobalObjects.MAX_CALAREA; ic++)
            {
                int p1, p2;
                int p22, p23;
                double p21;
                int m_HgtCharge = ContDelPos[zmno, fkdh, ic].GetCount();
                int m_myCount = ContGroup[ic].GetmyCount();
                if (m_HgtCharge != 0 && m_myCount != 0)
                {
                    p22 = 0;
                    while (p22 < m_myCount)
                    {
                        p21 = ContGroup[ic].PGetZ(p22);
                        p23 = 0;
                        for (p1 = 0; p1 < m_HgtCharge; p1++)
                        {
                            // Records match by Z within 1e-4, then PlyNo steps inside the run as
                            // in Hgtpos_Cal.
                            if (Math.Abs(p21 - ContDelPos[zmno, fkdh, ic].GetZ(p1)) <= 1.0E-04)
                            {
                                p2 = ContDelPos[zmno, fkdh, ic].GetPlyNo(p1);
                                while (p23 < p2)
                                {
                                    p22++;
                                    p23++;
                                    if (p22 == m_myCount || Math.Abs(p21 - ContGroup[ic].PGetZ(p22)) > 1.0E-04)
                                    {
                                        break;
                                    }
                                }
                                p2 = ContDelPos[zmno, fkdh, ic].GetPntNo(p1);
                                if (p2 <= ContGroup[ic].PGetCount(p22) - 2)
                                {
                                    // Sets the segment to not drawn; StringFlag is left as it is.
                                    ContGroup[ic].PGetContPoint(p22, p2).DrawFlag = 0;
                                }
                            }
                        }
                        // Skips the rest of the run so the next pass starts at the next Z.
                        while (p22 < m_myCount && Math.Abs(p21 - ContGroup[ic].PGetZ(p22)) < 1.0E-04)
                        {
                            p22++;
                        }
                    }
                }
            }
        }
        // ==================================================================================
        //   【　Delpos_Set　】  引数:int zmno,int fkdh
        //   【機 能 説 明】  鳥瞰図の作成時に使用する非描画用データの整合性から
        //　                  描画しない箇所を再設定する
        // ==================================================================================
        private void Delpos_Set(int zmno, int fkdh)
        {
            // Same record building as Hgtpos_Set, but for segments whose DrawFlag is 0, whatever
            // their StringFlag.
            for (int k = 0; k < GlobalObjects.MAX_CALAREA; k++)
            {
                int i, j;
                int m_cnt2, m_cnt;
                int m_CntM = 0;
                int m_no;
                double m_zsav = System.Convert.ToDouble("9.9999999999E+07");
                double m_zz;
                int m_hyoka;
                m_cnt2 = ContGroup[k].GetmyCount();
                if (m_cnt2 != 0)
                {
                    // Old records are released first, so a fully drawn area ends with none.
                    ContDelPos[zmno, fkdh, k].DelMemPZ();
                    for (i = 0; i < m_cnt2; i++)
                    {
                        m_cnt = ContGroup[k].PGetCount(i);
                        for (j = 0; j < (m_cnt - 1); j++)
                        {
                            // Counts every hidden segment to size the record list.
                            if (ContGroup[k].PGetContPoint(i, j).DrawFlag == 0)
                            {
                                m_CntM++;
                            }
                        }
                    }
                    if (m_CntM != 0)
                    {
                        ContDelPos[zmno, fkdh, k].SetCount(m_CntM);
                        ContDelPos[zmno, fkdh, k].NewMemPZ();
                        m_no = 0;
                        m_hyoka = 0;
                        for (i = 0; i < m_cnt2; i++)
                        {
                            m_zz = ContGroup[k].PGetZ(i);
                            if (Math.Abs(m_zsav - m_zz) > 1.0E-04)
                            {
                                m_zsav = m_zz;
                                m_hyoka = 0;
                            }
                            m_cnt = ContGroup[k].PGetCount(i);
                            for (j = 0; j < (m_cnt - 1); j++)
                            {
                                // Writes the same record layout as Hgtpos_Set so Delpos_Cal can
                                // replay it.
                                if (ContGroup[k].PGetContPoint(i, j).DrawFlag == 0)
                                {
                                    ContDelPos[zmno, fkdh, k].SetZ(m_no, m_zsav);
                                    ContDelPos[zmno, fkdh, k].SetPlyNo(m_no, m_hyoka);
                                    ContDelPos[zmno, fkdh, k].SetPntNo(m_no, j);
                                    m_no++;
                                    if (m_no >= m_CntM)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (m_no >= m_CntM)
                            {
                                break;
                            }
                            m_hyoka++;
                        }
                    }
                }
            }
        }

        // ============================================================
        //
        //        陸上地形の海岸線法線方向の計算
        //
        //            （単位：度）
        //            mx,my :   ＬＰ座標
        // ============================================================
        public float CalLandAng(double mx, double my)
        {
            // Returns the angle in degrees of the nearest land-side line relative to the screen,
            // folded into -90 to 90; 0 when no line is found.
            CPointD spos, epos;
            int p1, ans;
            double ang = 0.0;

            // 最寄の消波ラインの選択
            ans = ((MainFrm)(MdiParent)).LALine.SelLA(mx, my);
            // No nearby line gives 0.
            if (ans < 0) return 0.0f;

            // Line ends in ground units from the parent's land-angle line set.
            spos = ((MainFrm)(MdiParent)).LALine.GetPointSt(ans);
            epos = ((MainFrm)(MdiParent)).LALine.GetPointEd(ans);
            // Only the quadrant code is used; the angle CalMAngle returns is discarded here.
            CalMAngle(out p1);
            // East and west bands (0 and 2) measure the line's direction; north and south (1 and
            // 3) measure that direction minus 90 degrees.
            if (p1 == 0 || p1 == 2)
            {
                // Ordering the ends left to right keeps the result between -90 and 90 before the
                // screen turn.
                if (spos.x > epos.x) { CPointD tmp = spos; spos = epos; epos = tmp; }
                ang = Math.Atan2(epos.y - spos.y, epos.x - spos.x) * 180 / Math.PI;
            }
            else
            {
                // Ordering bottom to top and using atan2(-dx, dy) gives the direction minus 90.
                // Example: a line from (0,0) to (1,1) gives -45.
                if (spos.y > epos.y) { CPointD tmp = spos; spos = epos; epos = tmp; }
                ang = Math.Atan2(spos.x - epos.x, epos.y - spos.y) * 180 / Math.PI;
            }

            // 表示回転角度が有る場合は内陸の角度に加える
            ang = ang - Gamen.GetAngle();
            // After the screen angle is removed, steps of 180 fold the result back into -90 to 90.
            // Example: -45 with a screen angle of 60 gives -105, folded to 75.
            while (ang < -90.0)
                ang += 180.0;
            while (ang > 90.0)
                ang -= 180.0;

            // Narrowed to float for storage in boundary records.
            return (float)ang;
        }
        // ==========
        //   陸域境界の陸域角度を設定
        // ==========
        public void LBLandAng()
        {
            // Sets the land angle on every flagged land boundary edge of every area.
            CPointD pt0, pt1;
            int i, j, k;
            int p1;
            // Screen angle used to turn edge midpoints from area-local units into ground
            // coordinates.
            double rms = Gamen.GetAngle();

            // Only the first CalACnt areas are processed.
            for (p1 = 0; p1 < CalACnt; p1++)
            {
                pt0 = CalArea[p1].GetPoint();
                double msp = CalArea[p1].GetMeshPitch();
                int xc = CalArea[p1].GetMeshCountX();
                int yc = CalArea[p1].GetMeshCountY();

                // k 0 and 1 are the two edge directions; rows and columns run to yc and xc
                // inclusive because there is one more edge line than cells.
                for (k = 0; k < 2; k++)
                    for (i = 0; i <= yc; i++)
                        for (j = 0; j <= xc; j++)
                            if (CalArea[p1].GetLBnd(i, j, k).GetLBsw())
                            {
                                // The angle is reset first so edges skipped below end with 0.
                                CalArea[p1].GetLBnd(i, j, k).SetLandAng(0f);
                                // Edges whose reflection value is under 0.001 keep 0.
                                if (((MainFrm)(MdiParent)).Tik_Inf.Hansya[CalArea[p1].GetLBnd(i, j, k).GetHtbl()] < 0.001)
                                    continue;
                                // k 0 takes the point on column line j halfway between rows i-1
                                // and i; k 1 the point on row line i halfway between columns.
                                // Example: pitch 10, k 0, i 3, j 2 gives (20, 25).
                                if (k == 0)
                                {
                                    pt1.x = j * msp;
                                    pt1.y = (i - 0.5) * msp;
                                }
                                else
                                {
                                    pt1.x = (j - 0.5) * msp;
                                    pt1.y = i * msp;
                                }
                                // Turns by the negative screen angle about the local origin and
                                // moves to the area origin, giving ground coordinates.
                                GlobalObjects.dcal_cvt(pt1.x, pt1.y,	// 変換する座標
                                        0.0, 0.0,		// 回転中心の座標
                                        Math.Cos(-rms * Math.PI / 180.0), Math.Sin(-rms * Math.PI / 180.0),
                                        1.0,	// スケール
                                        pt0.x, pt0.y,	// 移動先座標
                                        out pt1.x, out pt1.y	// 戻り値：変換の結果
                                        );
                                // The angle comes from the nearest land-side line through
                                // CalLandAng.
                                CalArea[p1].GetLBnd(i, j, k).SetLandAng(CalLandAng(pt1.x, pt1.y));
                            }
            }
        }

        /// <summary>
        /// Picks a drawing code from the display flags in a fixed priority order; OpenDocument1
        /// stores it as the title of legacy files.
        /// </summary>
        private int retZumenTitle2()
        {
            // 出力用の関数に渡すため、色々な表示パラメータを判定する必要があります。
            // 海底地形図
            int rtn;

            // Highest priority: the FlagKDH value, clamped into 0 to 3.
            if (Ene_Inf.FlagDC >= 2 || Ene_Inf.ColorMap == 1 ||
                (Ene_Inf.FlagDC == 1 && Ene_Inf.DigKind == 0))
            {
                if (Ene_Inf.FlagKDH == 0)
                    rtn = 0;
                else if (Ene_Inf.FlagKDH == 1)
                    rtn = 1;
                else if (Ene_Inf.FlagKDH == 2)
                    rtn = 2;
                else
                    rtn = 3;
                // 地形図！
            }
            else if ((Ene_Inf.FlagDC == 1 && Ene_Inf.DigKind == 2) || Ene_Inf.FlagVec == 1)
            {
                rtn = 4;
                // 波浪図です
            }
            else if (Ene_Inf.FlagMH == 1 || Ene_Inf.FlagCH == 1 || Ene_Inf.FlagDH == 1)
            {
                // Reached only when neither earlier test matched. Example: FlagDC 1, DigKind 2 and
                // ColorMap 0 give 4 before this test runs.
                rtn = 5;
                // 砕波角ですので５に '5'
            }
            else if (Ene_Inf.FlagBH == 1 && Ene_Inf.BHMark == 0)
            {
                // Code 7 needs FlagBH on and BHMark 0.
                rtn = 7;
            }
            else
            {
                // 6 when no flag above matched.
                rtn = 6;
            }

            return rtn;
        }
        // ==================================================================================
        // OpenDocument1 メソッドの新しいバージョン　（v0.98のデータ）
        // ==================================================================================
        public bool OpenDocument1(string filename)
        {
            bool flag;
            int lCount;
            int i, j;

            // A missing file returns false without touching any state.
            if (!File.Exists(filename)) return false;

            // Shift_JIS is used for every string; the share mode lets other readers keep the file
            // open.
            BinaryReader rs = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding("Shift_JIS"));

            // Stays false unless every read below finishes.
            flag = false;

            try
            {
                int pVer;
                int subver;
                // The version read first chooses which fields follow and in what order.
                pVer = rs.ReadInt32();

                // Version 13 and later store the area list first, matching SaveDocument1's order.
                if (pVer >= 13)
                {
                    Ene_Inf.ZumenAngle = rs.ReadDouble();
                    CalACnt = rs.ReadInt32();
                    for (i = 0; i < CalACnt; i++)
                    {
                        // A failed area read resets every area read so far and jumps to the memory
                        // failure handler.
                        if (!CalArea[i].Read(rs, pVer))
                        {
                            CalACnt = 0;
                            for (int j1 = 0; j1 <= i; j1++)
                                CalArea[j1].Initial();
                            // OutOfMemoryException is used as a shared path so every read failure
                            // ends with a collection.
                            throw new OutOfMemoryException();
                        }
                    }
                }
                // The settings block reads its own fields according to the version.
                Ene_Inf.Read(rs, pVer);
                // Older files hold one drawing's settings as loose fields, all read into slot 0.
                if (pVer < 13)
                {

                    // Older files have only one drawing, so slot 0 becomes current.
                    Ene_Inf.CurZmnNo = 0;
                    Zmn_Inf[0].Bikou =
                        rs.ReadString();
                    Zmn_Inf[0].FormSize = rs.ReadInt32();
                    Zmn_Inf[0].FormDir = rs.ReadInt32();
                    Zmn_Inf[0].MarginTop = rs.ReadInt32();
                    Zmn_Inf[0].MarginBottom = rs.ReadInt32();
                    Zmn_Inf[0].MarginRight = rs.ReadInt32();
                    Zmn_Inf[0].MarginLeft = rs.ReadInt32();
                    Zmn_Inf[0].ZumenHight = rs.ReadInt32();
                    Zmn_Inf[0].ZumenWidth = rs.ReadInt32();
                    Zmn_Inf[0].ZumenX = rs.ReadDouble();
                    Zmn_Inf[0].ZumenY = rs.ReadDouble();
                    Zmn_Inf[0].ZumenScale = rs.ReadInt32();
                    Ene_Inf.ZumenAngle = rs.ReadDouble();
                    Zmn_Inf[0].FileNameFlag = rs.ReadInt32();
                    // Each threshold check reads a field only when the file's version wrote it;
                    // skipping one would shift every later field.
                    if (pVer > 11) Ene_Inf.ScaleFlag = rs.ReadInt32();
                    Zmn_Inf[0].DepSw = rs.ReadInt32();
                    if (pVer > 10) Zmn_Inf[0].DphSw = rs.ReadInt32();
                    if (pVer > 7) Ene_Inf.CalMSw = rs.ReadInt32();
                    Ene_Inf.LandSw = rs.ReadInt32();
                    Ene_Inf.LandColor = rs.ReadInt32();
                    Ene_Inf.FlagKDH = rs.ReadInt32();
                    Ene_Inf.FlagDC = rs.ReadInt32();
                    Ene_Inf.ColorMap = rs.ReadInt32();
                    Ene_Inf.ContaPen = rs.ReadInt32();
                    Ene_Inf.FlagVec = rs.ReadInt32();
                    // subver exists only above version 8 and later decides the digital data kind.
                    if (pVer > 8) subver = rs.ReadInt32();
                    else subver = 0;
                    Ene_Inf.FlagMH = rs.ReadInt32();
                    if (pVer > 7) Ene_Inf.FlagDH = rs.ReadInt32();
                    Zmn_Inf[0].CntSize = rs.ReadDouble();
                    Zmn_Inf[0].DigSize = rs.ReadDouble();
                    if (pVer > 8) Zmn_Inf[0].DgdSize = rs.ReadDouble();
                    // Above version 10 both vector sizes are read; older files get the defaults 0
                    // and 10.
                    if (pVer > 10)
                    {
                        Zmn_Inf[0].VecSize[0] = rs.ReadDouble();
                        Zmn_Inf[0].VecSize[1] = rs.ReadDouble();
                    }
                    else
                    {
                        Zmn_Inf[0].VecSize[0] = 0.0;
                        Zmn_Inf[0].VecSize[1] = 10.0;
                    }
                    // The decimal setting exists only above version 10.
                    if (pVer > 10) Ene_Inf.HDecimal = rs.ReadInt32();
                    // The reference points read themselves with the same version number.
                    Zmn_Inf[0].JihokuPos.Read(rs, pVer);
                    Zmn_Inf[0].NPos.Read(rs, pVer);
                    // Height reference point and pitches exist only above version 7.
                    if (pVer > 7)
                    {
                        Ene_Inf.H_KijyunP[0].Read(rs, pVer);
                        Ene_Inf.H_Pitch_T = rs.ReadDouble();
                        Ene_Inf.H_Pitch_Y = rs.ReadDouble();
                    }
                    Zmn_Inf[0].D_KijyunP[0].Read(rs, pVer);
                    Zmn_Inf[0].D_Pitch_T = rs.ReadDouble();
                    Zmn_Inf[0].D_Pitch_Y = rs.ReadDouble();
                    if (pVer > 8)
                    {
                        Zmn_Inf[0].N_KijyunP[0].Read(rs, pVer);
                        Zmn_Inf[0].N_Pitch_T = rs.ReadDouble();
                        Zmn_Inf[0].N_Pitch_Y = rs.ReadDouble();
                    }
                    Zmn_Inf[0].V_KijyunP[0].Read(rs, pVer);
                    Zmn_Inf[0].V_Pitch_T = rs.ReadDouble();
                    Zmn_Inf[0].V_Pitch_Y = rs.ReadDouble();
                    for (i = 0; i < 4; i++)
                    {
                        Zmn_Inf[0].V_Z1[i] = rs.ReadDouble();
                        Zmn_Inf[0].V_Z2[i] = rs.ReadDouble();
                    }
                    // デジタルデータの種類を決める
                    Ene_Inf.DigKind = 0;
                    // Legacy digital data: a nonzero subver with FlagDC 0 or 2 moves FlagDC up by
                    // one and sets DigKind 2. Example: FlagDC 2 and subver 1 give FlagDC 3.
                    if (Ene_Inf.FlagDC == 0 || Ene_Inf.FlagDC == 2)
                    {
                        if (subver != 0)
                        {
                            Ene_Inf.FlagDC++;
                            Ene_Inf.DigKind = 2;
                        }
                    }
                    // Must run after DigKind is set, as the code depends on it.
                    Ene_Inf.ZumenTitle = retZumenTitle2();
                    if (pVer > 7)
                    {
                        // A point with both coordinates over 9.999E+07 turns its switch off and is
                        // reset to (0, 0); any other point turns it on.
                        if (Ene_Inf.H_KijyunP[0].x > 9.999E+07 &&
                                Ene_Inf.H_KijyunP[0].y > 9.999E+07)
                        {
                            Ene_Inf.H_Switch[0] = false;
                            Ene_Inf.H_KijyunP[0] = new CPointF(0, 0);
                        }
                        else
                            Ene_Inf.H_Switch[0] = true;
                    }
                    if (Zmn_Inf[0].D_KijyunP[0].x > 9.999E+07 &&
                            Zmn_Inf[0].D_KijyunP[0].y > 9.999E+07)
                    {
                        Zmn_Inf[0].D_Switch[0] = false;
                        Zmn_Inf[0].D_KijyunP[0] = new CPointF(0, 0);
                    }
                    else
                        Zmn_Inf[0].D_Switch[0] = true;
                    if (pVer > 8)
                    {
                        if (Zmn_Inf[0].N_KijyunP[0].x > 9.999E+07 &&
                                    Zmn_Inf[0].N_KijyunP[0].y > 9.999E+07)
                        {
                            Zmn_Inf[0].N_Switch[0] = false;
                            Zmn_Inf[0].N_KijyunP[0] = new CPointF(0, 0);
                        }
                        else
                            Zmn_Inf[0].N_Switch[0] = true;
                    }
                    if (Zmn_Inf[0].V_KijyunP[0].x > 9.999E+07 &&
                            Zmn_Inf[0].V_KijyunP[0].y > 9.999E+07)
                    {
                        Zmn_Inf[0].V_Switch[0] = false;
                        Zmn_Inf[0].V_KijyunP[0] = new CPointF(0, 0);
                    }
                    else
                        Zmn_Inf[0].V_Switch[0] = true;
                }
                else
                {
                    // Newer files store every drawing slot's full record.
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Zmn_Inf[i].Read(rs, pVer);
                }
                // The shared contour settings come before the per-slot ones in every version.
                HConPara.Read(rs, pVer);
                // Older files store four contour settings for slot 0 only.
                if (pVer < 13)
                {
                    for (i = 0; i < 4; i++)
                        ContPara[0, i].Read(rs, pVer);
                }
                else
                {
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        for (j = 0; j < 4; j++)
                        {
                            ContPara[i, j].Read(rs, pVer);
                        }
                }
                // Older files hold one area after the contour settings instead of at the start.
                if (pVer < 13)
                {
                    CalACnt = 0;
                    if (!CalArea[0].Read(rs, pVer))
                    {
                        CalArea[0].Initial();
                        throw new OutOfMemoryException();
                    }
                    // The legacy area counts only if both mesh counts exceed 1.
                    if ((CalArea[0].GetMeshCountX() > 1) && (CalArea[0].GetMeshCountY() > 1))
                        CalACnt = 1;
                }

                // Older files store only the shared polygon slot.
                if (pVer < 13)
                {
                    if (!BlkXY[0].Read(rs, pVer))
                    {
                        BlkXY[0].Initial();
                        throw new OutOfMemoryException();
                    }
                }
                else
                {
                    // Newer files store CalACnt + 1 polygon slots, but only when areas exist,
                    // matching SaveDocument1.
                    if (CalACnt > 0)
                        for (i = 0; i <= CalACnt; i++)
                        {
                            if (!BlkXY[i].Read(rs, pVer))
                            {
                                for (int j1 = 0; j1 <= i; j1++)
                                    BlkXY[j1].Initial();
                                throw new OutOfMemoryException();
                            }
                        }
                }
                // These points exist from version 14.
                if (pVer >= 14)
                {
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Sansyutu_Hyo[i].Read(rs, pVer);
                }
                // lCount says how many points per slot follow; it must not exceed MAX_SANSYUTU.
                lCount = rs.ReadInt32();
                // Older files hold points for slot 0 only.
                if (pVer < 13)
                {
                    for (i = 0; i < lCount; i++)
                    {
                        Sansyutu_Plt[0, i].Read(rs, pVer);
                    }
                }
                else
                {
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        for (j = 0; j < lCount; j++)
                        {
                            Sansyutu_Plt[i, j].Read(rs, pVer);
                        }
                }

                // Beach loops, error points and text exist from version 13.
                if (pVer >= 13)
                {
                    if (!SamXY.Read(rs, pVer))
                    {
                        SamXY.Initial();
                        throw new OutOfMemoryException();
                    }
                    BlkEr.Read(rs, pVer);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Moji[i].Read(rs, pVer);

                }
                // Slope data exists from version 17.
                if (pVer >= 17)
                {
                    Slope.Read(rs, pVer);
                }
                // Only reached when every read succeeded; fields read before a failure keep their
                // new values.
                flag = true;
            }
            catch (OutOfMemoryException)
            {
                // Memory failures, including the read failures rethrown as one, trigger a
                // collection; any other exception is ignored and also returns false.
                System.GC.Collect();
            }
            catch
            {	// 全角１千文字以上の計算検討名を入力するとはじかれる。
            }
            finally
            { rs.Close(); }

            // With areas present, the .dpt side file must also load for the open to succeed.
            if (flag && (CalACnt > 0))
                flag = DptRead(filename);

            return flag;
        }
        // ==================================================================================
        // SaveDocument1 メソッドの新しいバージョン　（v0.98のデータ）
        // ==================================================================================
        public bool SaveDocument1(string filename)
        {
            // Becomes true only after the main file is fully written.
            bool flag = false;
            int i, j;

            try
            {
                // FileMode.Create replaces any existing file, and disposing the writer closes it
                // even on failure.
                using (BinaryWriter wr = new BinaryWriter(File.Open(filename, FileMode.Create), Encoding.GetEncoding("Shift_JIS")))
                {
                    // Always written in the newest layout, starting with the current version
                    // number.
                    wr.Write(GlobalObjects.ENE_VER_NUMBER);
                    wr.Write(Ene_Inf.ZumenAngle);
                    // Same order as the version 13+ branch of OpenDocument1: angle, area count,
                    // then areas.
                    wr.Write(CalACnt);
                    for (i = 0; i < CalACnt; i++)
                        CalArea[i].Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    Ene_Inf.Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Zmn_Inf[i].Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    HConPara.Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        for (j = 0; j < 4; j++)
                            ContPara[i, j].Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    // CalACnt + 1 polygon slots, only when areas exist, as the reader expects.
                    if (CalACnt > 0)
                        for (i = 0; i <= CalACnt; i++)
                            BlkXY[i].Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Sansyutu_Hyo[i].Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    // The parent's point count becomes the reader's lCount; all drawing slots are
                    // written with it.
                    wr.Write(((MainFrm)(MdiParent)).Sansyutu.GetMaxCount());

                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        for (j = 0; j < ((MainFrm)(MdiParent)).Sansyutu.GetMaxCount(); j++)
                            Sansyutu_Plt[i, j].Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    // Beach loops, error points, text and slope close the file in the order the
                    // reader uses.
                    SamXY.Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    BlkEr.Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        Moji[i].Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    Slope.Write(wr, GlobalObjects.ENE_VER_NUMBER);

                    flag = true;
                }
            }
            catch
            {
                // Any failure while writing returns false before the summary is attempted.
                return false;
            }

            // The plain-text summary goes beside the file, with the extension changed to txt.
            string wfile = filename;
            wfile = wfile.Substring(0, wfile.LastIndexOf('.') + 1);
            wfile += "txt";

            try
            {
                // Written as Shift_JIS, overwriting any older summary.
                using (StreamWriter sw = new StreamWriter(wfile, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Only drawing slot 0's remark is listed.
                    sw.WriteLine("備考　{0}", Zmn_Inf[0].Bikou);
                    sw.Write(Environment.NewLine);
                    sw.WriteLine("[地形条件]");
                    sw.WriteLine("磁北(Ｘ軸からＹ軸方向への角度)　　　　　{0:F1}度", ((MainFrm)(MdiParent)).Tik_Inf.JihokuDeg);
                    sw.Write(Environment.NewLine);
                    sw.WriteLine("[波条件]");
                    if (Ene_Inf.MSw == 0)
                    {
                        sw.Write("主波向きの方向(16方位指定)　　　　　　　");
                        // M16 values 0 to 14 map to the 16 compass names; any other value prints
                        // the last one.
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
                        // Angle mode prints the rotation sense and the MA value with one decimal.
                        if (Ene_Inf.MSw == 1)
                            sw.Write("主波向きの方向(北からの角度(左回り:正)) ");
                        else
                            sw.Write("主波向きの方向(北からの角度(右回り:正)) ");
                        sw.WriteLine("{0:F1}度", Ene_Inf.MA);
                    }
                    sw.WriteLine("沖波波高H0　　　　　　　　　　　　　　　{0:F2}m", Ene_Inf.H0);
                    sw.WriteLine("沖波周期T0　　　　　　　　　　　　　　　{0:F2}秒", Ene_Inf.T0);
                    sw.WriteLine("潮位　　　　　　　　　　　　　　　　　　{0:F2}m", Ene_Inf.WLevel);
                    sw.WriteLine("方向分布関数の分割数(方向分割)　　　　　{0}", Ene_Inf.NDir);
                    sw.WriteLine("方向集中度パラメータ(Smax)　　　　　　　{0}", Ene_Inf.SMax);
                    sw.WriteLine("入射方向より右方向の成分波の広がり　　　{0:F1}度", Ene_Inf.RDeg);
                    sw.WriteLine("入射方向より左方向の成分波の広がり　　　{0:F1}度", Ene_Inf.LDeg);
                    sw.WriteLine("周波数スペクトルの分割数(周期分割)　　　{0}", Ene_Inf.Mq);
                    // The refraction direction note is printed only in compass mode.
                    if (Ene_Inf.MSw == 0)
                    {
                        sw.Write("屈折後の波向き　　　　　　　　　　　　　");
                        if (Ene_Inf.m_BetaCalFlag == 0)
                            sw.WriteLine("北からの角度(左回り:正)");
                        else
                            sw.WriteLine("北からの角度(右回り:正)");
                    }
                    // The screen angle is printed with its sign reversed.
                    sw.Write("画面回転角度の任意指定　　　　　　　　　");
                    if (Ene_Inf.AngleFlag == 0)
                        sw.WriteLine("しない");
                    else
                        sw.WriteLine("する({0:F1}度)", -(Gamen.GetAngle()));

                    sw.Write("砕波の影響の考慮　　　　　　　　　　　　");
                    if (Ene_Inf.BreakerFlag == 0)
                        sw.WriteLine("しない");
                    else
                        sw.WriteLine("する");
                    sw.Write("換算沖波算定用浅水係数　　　　　　　　　");
                    if (Ene_Inf.IKSF == 0)
                        sw.WriteLine("規則波");
                    else
                        sw.WriteLine("不規則波");
                    sw.WriteLine("砕波位置図作成判定基準　　　　　　　　　{0}", Ene_Inf.DissipateRate);
                    sw.Write("回折計算　　　　　　　　　　　　　　　　");
                    if (Ene_Inf.DiffractFlag == 0)
                        sw.WriteLine("しない");
                    else
                        sw.WriteLine("する");
                    sw.Write("反射計算　　　　　　　　　　　　　　　　");
                    if (Ene_Inf.ReflectFlag == 0)
                        sw.WriteLine("しない");
                    else
                    {
                        sw.WriteLine("する");
                        sw.Write("陸域角度の考慮　　　　　　　　　　　　　");
                        if (Ene_Inf.LAFlag == 0)
                            sw.WriteLine("しない");
                        else
                            sw.WriteLine("する");
                    }
                    sw.WriteLine("造波境界水深　　　　　　　　　　　　　　{0:F2}m", Ene_Inf.HSlp);
                    // The first area lists its origin; later areas list their start mesh number
                    // instead.
                    if (CalACnt > 0)
                    {
                        sw.Write(Environment.NewLine);
                        sw.WriteLine("[計算領域]");
                        sw.WriteLine("(1)");
                        sw.WriteLine("メッシュピッチ　　　　　　　　　　　　　{0:F1}m", CalArea[0].GetMeshPitch());
                        sw.WriteLine("メッシュ数　　　　　　　　　　　　　　　{0}(縦)×{1}(横)", CalArea[0].GetMeshCountY(), CalArea[0].GetMeshCountX());
                        sw.WriteLine("領域原点　　　　　　　　　　　　　　　　{0:F3},{1:F3}", CalArea[0].GetPoint().x, CalArea[0].GetPoint().y);

                        // Areas are numbered from 1 in the summary.
                        for (int rn = 1; rn < CalACnt; rn++)
                        {
                            sw.WriteLine("({0})", rn + 1);
                            sw.WriteLine("メッシュピッチ　　　　　　　　　　　　　{0:F1}m", CalArea[rn].GetMeshPitch());
                            sw.WriteLine("メッシュ数　　　　　　　　　　　　　　　{0}(縦)×{1}(横)", CalArea[rn].GetMeshCountY(), CalArea[rn].GetMeshCountX());
                            sw.WriteLine("開始番号　　　　　　　　　　　　　　　　{0}", CalArea[rn].GetStartMeshX());
                        }
                    }
                }
            }
            catch { }

            // The depth file is written only when areas exist. Its result becomes the return value.
            if (flag && (CalACnt > 0))
                flag = DptWrite(filename);

            // A failed summary is ignored; the result depends only on the main file and, with
            // areas, the .dpt file.
            return flag;
        }
        // ==================================================================================
        // DptRead  水深および屈折計算データの読み込みメソッド
        // ==================================================================================
        public bool DptRead(string filename)
        {
            // A missing .dpt file counts as success; a present one must read completely.
            bool flag = false;
            int i, j, k;
            int lVer;
            string wfile = filename;
            // Keeps the dot and adds dpt, so run1.abc gives run1.dpt.
            wfile = wfile.Substring(0, wfile.LastIndexOf('.') + 1);
            wfile += "dpt";

            if (File.Exists(wfile))
            {
                // Same encoding and share mode as the main file reader.
                BinaryReader rs = new BinaryReader(File.Open(wfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding("Shift_JIS"));
                try
                {
                    // 水深メッシュ
                    lVer = rs.ReadInt32();
                    // The read order matches DptWrite: meshes, wave lines, check points, check
                    // lines, contour groups, position tables, triangle data.
                    for (i = 0; i < CalACnt; i++)
                        if (!DigitalMap[i].Read(rs, lVer))
                        {
                            // A failed read resets every area read so far and uses the shared
                            // memory failure path.
                            for (int j1 = 0; j1 <= i; j1++)
                                DigitalMap[j1].Initial();
                            throw new OutOfMemoryException();
                        }

                    // 有義波
                    for (i = 0; i < CalACnt; i++)
                        if (!TriLine[i].Read(rs, lVer))
                        {
                            for (int j1 = 0; j1 <= i; j1++)
                                TriLine[j1].Initial();
                            throw new OutOfMemoryException();
                        }
                    // 地形コンター
                    for (i = 0; i < CalACnt; i++)
                        if (!HCheckPoint[i].Read(rs, lVer))
                        {
                            for (int j1 = 0; j1 <= i; j1++)
                                HCheckPoint[j1].Initial();
                            throw new OutOfMemoryException();
                        }
                    // 破線
                    for (i = 0; i < CalACnt; i++)
                        if (!HCheckLine[i].Read(rs, lVer))
                        {
                            for (int j1 = 0; j1 <= i; j1++)
                                HCheckLine[j1].Initial();
                            throw new OutOfMemoryException();
                        }

                    // Contour polylines must be loaded before the position tables are replayed
                    // onto them.
                    for (i = 0; i < CalACnt; i++)
                        if (!ContGroup[i].Read(rs, lVer))
                        {
                            for (int j1 = 0; j1 <= i; j1++)
                                ContGroup[j1].Initial();
                            throw new OutOfMemoryException();
                        }

                    // Older files hold one integer that is not used afterwards, then four tables
                    // for slot 0 and area 0.
                    if (lVer < 13)
                    {
                        j = rs.ReadInt32();
                        for (i = 0; i < 4; i++)
                            ContHgtPos[0, i, 0].Read(rs, lVer);
                    }
                    else
                    {
                        // Newer files hold every slot, fkdh index and active area in this nesting,
                        // matching DptWrite.
                        for (j = 0; j < GlobalObjects.MAX_ZMNINF; j++)
                            for (i = 0; i < 4; i++)
                                for (k = 0; k < CalACnt; k++)
                                    ContHgtPos[j, i, k].Read(rs, lVer);
                    }
                    // Replays StringFlag marks for the current drawing slot and FlagKDH only.
                    Hgtpos_Cal(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);
                    // Hidden-segment tables follow, with the same legacy and newer layouts.
                    if (lVer < 13)
                    {
                        for (i = 0; i < 4; i++)
                            ContDelPos[0, i, 0].Read(rs, lVer);
                    }
                    else
                    {
                        for (j = 0; j < GlobalObjects.MAX_ZMNINF; j++)
                            for (i = 0; i < 4; i++)
                                for (k = 0; k < CalACnt; k++)
                                    ContDelPos[j, i, k].Read(rs, lVer);
                    }
                    // Replays the hidden marks after the StringFlag marks, again for the current
                    // slot only.
                    Delpos_Cal(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);
                    // Triangle counts come first so each area's tables can be sized.
                    for (k = 0; k < CalACnt; k++)
                        TriNo[k] = rs.ReadInt32();
                    // Areas with no triangles keep null tables; the read loops below do nothing
                    // for them.
                    for (k = 0; k < CalACnt; k++)
                        if (TriNo[k] > 0)
                        {
                            try
                            {
                                TriNum[k] = new int[TriNo[k], 3];
                                TriPnt[k] = new int[TriNo[k], 3];
                            }
                            catch
                            {
                                throw new OutOfMemoryException();
                            }
                        }
                    // Both triangle tables are read in full, one after the other.
                    for (k = 0; k < CalACnt; k++)
                        for (j = 0; j < TriNo[k]; j++)
                            for (i = 0; i < 3; i++)
                                TriNum[k][j, i] = rs.ReadInt32();
                    for (k = 0; k < CalACnt; k++)
                        for (j = 0; j < TriNo[k]; j++)
                            for (i = 0; i < 3; i++)
                                TriPnt[k][j, i] = rs.ReadInt32();

                    // CntTrisw has one row per wave line entry, so TriLine must already be loaded.
                    for (k = 0; k < CalACnt; k++)
                    {
                        int m_sameCnt = TriLine[k].GetmyCount();
                        if (m_sameCnt > 0)
                        {
                            try
                            {
                                CntTrisw[k] = new int[m_sameCnt, 2];
                            }
                            catch
                            {
                                throw new OutOfMemoryException();
                            }
                        }
                        for (j = 0; j < m_sameCnt; j++)
                            for (i = 0; i < 2; i++)
                                CntTrisw[k][j, i] = rs.ReadInt32();
                    }

                    // Each stored value and boundary point gets its position rebuilt from its grid
                    // cell, using the LSsw and BDsw maps.
                    for (k = 0; k < CalACnt; k++)
                    {
                        CPointF aa;
                        int AIndex;
                        // Counts and pitch come from the mesh just read.
                        int m_xcnt = DigitalMap[k].GetmxCount();
                        int m_ycnt = DigitalMap[k].GetmyCount();
                        double m_pitch = DigitalMap[k].GetmsPitch();
                        if (DigitalMap[k].GetmsCount() > 0)
                        {
                            for (j = 0; j < m_ycnt; j++)
                            {
                                aa.y = (float)(j * m_pitch);
                                for (i = 0; i < m_xcnt; i++)
                                {
                                    aa.x = (float)(i * m_pitch);
                                    // A negative map entry means no value at that cell.
                                    AIndex = DigitalMap[k].GetLSsw(j, i);
                                    if (AIndex >= 0)
                                        DigitalMap[k].GetValue(AIndex).SetPoint(aa.x, aa.y);
                                }
                            }
                        }
                        if (DigitalMap[k].GetbdCount() > 0)
                        {
                            for (j = 0; j < m_ycnt; j++)
                            {
                                aa.y = (float)(j * m_pitch);
                                for (i = 0; i < m_xcnt; i++)
                                {
                                    aa.x = (float)(i * m_pitch);
                                    AIndex = DigitalMap[k].GetBDsw(j, i);
                                    if (AIndex >= 0)
                                        DigitalMap[k].GetBound(AIndex).SetPoint(aa.x, aa.y);
                                }
                            }
                        }
                    }
                    // Wave ranges are recomputed from the loaded values.
                    for (k = 0; k < CalACnt; k++)
                        DigitalMap[k].CalMinMaxKDH();
                    DigitalMap[0].GetH0();
                    // Each area's height range is taken from the heights at its triangle vertices.
                    for (k = 0; k < CalACnt; k++)
                    {
                        float m_hhmin, hmax, h;
                        hmax = -999999.0f;
                        m_hhmin = 999999.0f;
                        // Example: vertices with heights 2.1, 3.4 and 0.8 give 0.8 and 3.4.
                        for (j = 0; j < TriNo[k]; j++)
                            for (i = 0; i < 3; i++)
                            {
                                h = DigitalMap[k].GetValue(TriPnt[k][j, i]).GetH();
                                if (m_hhmin > h)
                                    m_hhmin = h;
                                if (hmax < h)
                                    hmax = h;
                            }
                        // No triangles leave the start values crossed, so both are set to 0.
                        if (hmax < m_hhmin)
                            hmax = m_hhmin = 0.0f;
                        HCheckLine[k].SetMinKDH(m_hhmin);
                        HCheckLine[k].SetMaxKDH(hmax);
                    }

                    // Only reached when every read succeeded; state read before a failure remains.
                    flag = true;
                }
                catch (OutOfMemoryException)
                {
                    // Memory failures trigger a collection; other exceptions are ignored and
                    // return false.
                    System.GC.Collect();
                }
                catch
                {
                }
                finally
                {
                    rs.Close();
                }
            }
            else
                flag = true;

            // true for a missing file or a full read.
            return flag;
        }
        // ==================================================================================
        // DptWrite  水深および屈折計算データの書き込みメソッド
        // ==================================================================================
        public bool DptWrite(string filename)
        {
            // Writes the mesh and contour data beside the main file with a dpt extension.
            int i, j, k, ec;

            string wFile = filename;
            // Same naming rule as DptRead, so the pair stays linked by the main file name.
            wFile = wFile.Substring(0, wFile.LastIndexOf('.') + 1);
            wFile += "dpt";

            try
            {
                // FileMode.Create replaces any old file, and disposing the writer closes it even
                // on failure.
                using (BinaryWriter wr = new BinaryWriter(File.Open(wFile, FileMode.Create), Encoding.GetEncoding("Shift_JIS")))
                {
                    // 水深メッシュ
                    wr.Write(GlobalObjects.ENE_VER_NUMBER);
                    // Each block is written for the first CalACnt areas in the order DptRead reads
                    // them.
                    for (k = 0; k < CalACnt; k++)
                        DigitalMap[k].Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    // 有義波
                    for (k = 0; k < CalACnt; k++)
                        TriLine[k].Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    for (k = 0; k < CalACnt; k++)
                        HCheckPoint[k].Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    for (k = 0; k < CalACnt; k++)
                        HCheckLine[k].Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    for (k = 0; k < CalACnt; k++)
                        ContGroup[k].Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    // StringFlag records for the current slot and FlagKDH are rebuilt from the
                    // polylines before writing; other slots are written as they are.
                    Hgtpos_Set(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        for (j = 0; j < 4; j++)
                            for (k = 0; k < CalACnt; k++)
                                ContHgtPos[i, j, k].Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    // Hidden-segment records are rebuilt the same way just before their tables are
                    // written.
                    Delpos_Set(Ene_Inf.CurZmnNo, Ene_Inf.FlagKDH);
                    for (i = 0; i < GlobalObjects.MAX_ZMNINF; i++)
                        for (j = 0; j < 4; j++)
                            for (k = 0; k < CalACnt; k++)
                                ContDelPos[i, j, k].Write(wr, GlobalObjects.ENE_VER_NUMBER);
                    // Counts precede the tables so the reader can size them.
                    for (k = 0; k < CalACnt; k++)
                        wr.Write(TriNo[k]);
                    for (k = 0; k < CalACnt; k++)
                        for (j = 0; j < TriNo[k]; j++)
                            for (i = 0; i < 3; i++)
                                wr.Write(TriNum[k][j, i]);
                    for (k = 0; k < CalACnt; k++)
                        for (j = 0; j < TriNo[k]; j++)
                            for (i = 0; i < 3; i++)
                                wr.Write(TriPnt[k][j, i]);
                    // One pair per wave line entry, matching the row count DptRead allocates.
                    for (k = 0; k < CalACnt; k++)
                    {
                        ec = TriLine[k].GetmyCount();

                        for (j = 0; j < ec; j++)
                            for (i = 0; i < 2; i++)
                                wr.Write(CntTrisw[k][j, i]);
                    }
                }
            }
            catch
            {
                // Any exception ends the write with false.
                return false;
            }
            // This returns false when the write throws.
            return true;
        }
    }
}
