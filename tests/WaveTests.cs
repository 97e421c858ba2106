/*
 * Tests the wave calculation stage of a site. WaveSite builds a project with one point and depth
 * results, copies the engine files beside it, and provides helpers to run the engine and to locate
 * its documents. Most cases start from WaveSite.Depths and call WaveSite.Calculate when they need
 * results. They then drive menu items and mouse clicks on the EneFrm and check its DigitalMap,
 * ContGroup, list views and files. Dir is static and is set by each Depths call, so Doc and the
 * tests' file paths point at the site built most recently. Every case disposes its MainFrm at the
 * end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

/// <summary>
/// EneSite's project and document with one 算出点 (P1 at 500, 400), the wave conditions T0 8 s and
/// H0 2 m, and the depths of 水深計算; ENECAL.exe and CALC.DAT lie in the program folder as the
/// build puts them.
/// </summary>
static class WaveSite
{
    /// <summary>
    /// Set only by Depths from the site path; Doc and the tests read it afterwards, so it has no
    /// use before the first Depths call.
    /// </summary>
    public static string Dir;

    /// <summary>
    /// The point is named before EneSite.Computed runs over the given number of areas; the wave
    /// conditions are filled in last.
    /// </summary>
    public static EneFrm Depths(out MainFrm frm, bool breaking = false, int areas = 1)
    {
        frm = EneSite.Project(out string site);
        Dir = Path.GetDirectoryName(site);
        // File.Copy without overwrite throws if the file is already there, so each call needs a
        // fresh site folder.
        foreach (var f in new[] { "ENECAL.exe", "CALC.DAT" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(Dir, f));
        // Later tests expect this point as row 0 of the point list and as Sansyutu_M[0, *].
        frm.Sansyutu.GetZokusei(frm.Sansyutu.AddSansyutu(500, 400)).SetName("P1");
        var ene = EneSite.Computed(frm, areas);
        // The two breaker radio buttons are set as a pair, so exactly one is checked whichever way
        // breaking goes.
        EneSite.Conditions(ene, s => { s.txtH0.Text = "2.00"; s.txtT0.Text = "8.00"; s.rdoBreakerFlag1.Checked = breaking; s.rdoBreakerFlag0.Checked = !breaking; });
        return ene;
    }

    /// <summary>Four clicks round (x0, y0)-(x1, y1), then the right click that deletes what lies inside, confirmed.</summary>
    public static string[] DeleteInside(EneFrm ene, double x0, double y0, double x1, double y1)
    {
        // The corners go round in order, closing a rectangle; with 150, 100, 450, 600 the clicks
        // land at (150,100), (450,100), (450,600) and (150,600).
        foreach (var (x, y) in new[] { (x0, y0), (x1, y0), (x1, y1), (x0, y1) })
            EneSite.Mouse(ene, "pictureBox1_MouseDown", EneSite.At(ene, x, y));
        // The right click is made at the last corner, and each dialog it raises is answered with
        // Yes; the result becomes an array so Assert.Equal can compare it.
        return Gui.Answer(() => EneSite.Click(ene, x0, y1, MouseButtons.Right), f => Gui.Press(f, "Yes")).ToArray();
    }

    /// <summary>
    /// The engine run as 波浪計算 makes it behind its licence check (check_key(2), which no test can
    /// pass): the same method in its msw 3 form, which 準沖波繰り返し計算 ends with.
    /// </summary>
    public static int Calculate(EneFrm ene) => (int)Gui.Call(ene, "波浪計算", 3, 0);

    /// <summary>
    /// Doc("") is the extensionless base site/calc, and Doc(".cal") gives Dir\site\calc.cal.
    /// </summary>
    public static string Doc(string ext) => Path.Combine(Dir, "site", "calc" + ext);
}

public class WaveTests
{
    /// <summary>
    /// Sums over areas 0 to CalACnt-1 the meshes whose selected flag is non-zero; the flag delegate
    /// picks which per-mesh flag is read.
    /// </summary>
    static int Count(EneFrm ene, Func<CDigitalMap, int, int> flag) =>
        Enumerable.Range(0, ene.CalACnt).Sum(a => Enumerable.Range(0, ene.DigitalMap[a].GetmsCount()).Count(i => flag(ene.DigitalMap[a], i) != 0));

    /// <summary>
    /// For each line i of contour group 0, only points 0 to PGetCount(i)-2 are tested, so a line's
    /// last point never counts; a deletion is seen as this total falling.
    /// </summary>
    static int Drawn(EneFrm ene) =>
        Enumerable.Range(0, ene.ContGroup[0].GetmyCount()).Sum(i =>
            Enumerable.Range(0, ene.ContGroup[0].PGetCount(i) - 1).Count(j => ene.ContGroup[0].PGetContPoint(i, j).DrawFlag == 1));

    [Fact]
    public void CalculationDataAndResultFilesAreRefusedInEvaluationMode()
    {
        var ene = WaveSite.Depths(out var frm);
        ProtectCPP.check_start();   // the licence is gone: evaluation mode
        // Each of the three items must answer with the single evaluation message dialog and
        // nothing else.
        foreach (var item in new[] { "連続計算用データ作成ToolStripMenuItem", "計算結果波高比ToolStripMenuItem", "波浪計算ToolStripMenuItem" })
            Assert.Equal(new[] { "評価版メッセージ" }, Gui.Answer(() => Gui.Click(ene, item)));
        // This item is disabled rather than refused with a message.
        Assert.False(Gui.Field<ToolStripMenuItem>(ene, "波浪計算CToolStripMenuItem").Enabled);
        // No calculation document exists afterwards, so each refusal came before anything was
        // written.
        Assert.False(File.Exists(WaveSite.Doc(".cal")));
        Assert.False(File.Exists(WaveSite.Doc(".dec")));
        Assert.False(File.Exists(WaveSite.Doc("_H1.CSV")));
        frm.Dispose();
    }

    [Fact]
    public void CalculationRunsTheEngineOnTheCalAndDecAndReadsItsResultsInEveryArea()
    {
        // Two areas with breaking on, so that results in both areas and the breaker cap can be
        // checked.
        var ene = WaveSite.Depths(out var frm, breaking: true, areas: 2);
        Assert.Equal(0, WaveSite.Calculate(ene));
        // CalSw is 2 after the engine run; reading the results below moves it to 3.
        Assert.Equal(2, ene.Ene_Inf.CalSw);
        string[] dec = File.ReadAllLines(Path.Combine(WaveSite.Dir, "enecal.dec"));
        Assert.Equal("V4", dec[0]);
        // The second line holds the quoted document base; slashes are normalised so either
        // separator matches.
        Assert.Equal(WaveSite.Doc("").Replace('/', '\\'), dec[1].Trim('"').Replace('/', '\\'));
        Assert.Equal("    1", dec[4]);
        // One .kka line and one .sai line per mesh over both areas: grids of 30 by 25 and 20 by 10
        // would give 750 + 200 = 950 lines.
        int cells = ene.DigitalMap[0].GetmxCount() * ene.DigitalMap[0].GetmyCount() + ene.DigitalMap[1].GetmxCount() * ene.DigitalMap[1].GetmyCount();
        Assert.Equal(cells, File.ReadAllLines(WaveSite.Doc(".kka")).Length);
        Assert.Equal(cells, File.ReadAllLines(WaveSite.Doc(".sai")).Length);

        // Reading the results shows 結果更新 and then コンター設定, and each is answered with Gui.Ok.
        Assert.Equal(new[] { "結果更新", "コンター設定" }, Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem"), Gui.Ok, Gui.Ok));
        Assert.Equal(3, ene.Ene_Inf.CalSw);
        for (int a = 0; a < 2; a++)
        {
            var values = Enumerable.Range(0, ene.DigitalMap[a].GetmsCount()).Select(i => ene.DigitalMap[a].GetValue(i)).ToList();
            // Every mesh in both areas needs a positive GetKDH(1, 0). In the check below, 0.01 is
            // slack: a mesh 1.5 deep may reach 0.78 × 1.5 + 0.01 = 1.18.
            Assert.All(values, v => Assert.True(v.GetKDH(1, 0) > 0));
            // breaking where the sea is shallow: the breaker flag on, no height above 0.78 of the depth
            Assert.All(values, v => Assert.True(v.GetKDH(0, ene.Ene_Inf.H0) <= 0.78 * v.GetH() + 0.01));
        }
        // The two areas differ here: at least one mesh of area 0 has GetSaiSw 1, and no mesh of
        // area 1 does.
        Assert.Contains(Enumerable.Range(0, ene.DigitalMap[0].GetmsCount()), i => ene.DigitalMap[0].GetValue(i).GetSaiSw() == 1);
        Assert.DoesNotContain(Enumerable.Range(0, ene.DigitalMap[1].GetmsCount()), i => ene.DigitalMap[1].GetValue(i).GetSaiSw() == 1);
        frm.Dispose();
    }

    [Fact]
    public void ResultsAreReadOnceForEachCalculationStage()
    {
        // A site with no depth results comes first, so コンター発生 must refuse with the depth message.
        var frm = EneSite.Project(out string site);
        var ene = EneSite.Document(frm);
        string text = null;
        // Captures the text of the first dialog and closes it.
        Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem"), f => { text = EneSite.Text(f); f.Close(); });
        Assert.Equal("水深計算を行ってください。", text);
        frm.Dispose();

        // A site with depths but no wave run gets the wave calculation message instead.
        ene = WaveSite.Depths(out frm);
        Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem"), f => { text = EneSite.Text(f); f.Close(); });
        Assert.Equal("波浪計算を行ってください。", text);
        WaveSite.Calculate(ene);
        // An empty .dec left after the run makes the next コンター発生 read the results again, set CalSw
        // to 3 and delete the file.
        File.WriteAllText(WaveSite.Doc(".dec"), "");
        Assert.Equal(new[] { "結果更新", "コンター設定" }, Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem")));
        Assert.Equal(3, ene.Ene_Inf.CalSw);
        Assert.False(File.Exists(WaveSite.Doc(".dec")));
        // With neither file present, the results are not read again and only コンター設定 appears.
        Assert.Equal(new[] { "コンター設定" }, Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem")));
        // a finished continuous calculation (.yno) has its results read again
        File.WriteAllText(WaveSite.Doc(".yno"), "");
        Assert.Equal(new[] { "結果更新", "コンター設定" }, Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem")));
        // The .yno is removed just as the .dec was.
        Assert.False(File.Exists(WaveSite.Doc(".yno")));
        frm.Dispose();
    }

    [Fact]
    public void ContoursAreMadeAddedLabelledAndDeleted()
    {
        var ene = WaveSite.Depths(out var frm);
        WaveSite.Calculate(ene);
        // The first dialog is acknowledged, and the pitch 0.10 is set in the second.
        Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem"), Gui.Ok, f => { ((ContrDlg)f).txtPitch.Text = "0.10"; Gui.Ok(f); });
        int levels = ene.ContGroup[0].GetmyCount();
        Assert.True(levels > 10);
        Assert.Equal(2, ene.Ene_Inf.FlagDC);
        // the contours run along the mesh rows here, and each reaches the plot file as a polyline of many points
        Assert.True((bool)Gui.Call(ene, "PltMakeFile", 0));
        // Lines starting with LL and ending with ",1,0,9" are counted, and there must be more of
        // them than contour levels.
        Assert.True(File.ReadAllLines(Path.Combine(WaveSite.Dir, "pdata000.plt")).Count(l => l.StartsWith("LL") && l.EndsWith(",1,0,9")) > levels);

        // In mouse mode, a click at (500, 250) adds one contour line and raises ElseCnt to 1 for
        // the current drawing and KDH flag.
        Gui.Click(ene, "コンターマウス指定ToolStripMenuItem");
        EneSite.Click(ene, 500, 250);
        Assert.Equal(levels + 1, ene.ContGroup[0].GetmyCount());
        Assert.Equal(1, ene.ContPara[ene.Ene_Inf.CurZmnNo, ene.Ene_Inf.FlagKDH].ElseCnt);

        Gui.Click(ene, "コンター数値記入ToolStripMenuItem");
        EneSite.Click(ene, 500, 250);
        Assert.Contains(Enumerable.Range(0, ene.ContGroup[0].GetmyCount()), i =>
            Enumerable.Range(0, ene.ContGroup[0].PGetCount(i)).Any(j => ene.ContGroup[0].PGetContPoint(i, j).StringFlag == 1));

        // The count is taken before each deletion so the check is a strict drop.
        int drawn = Drawn(ene);
        Gui.Click(ene, "コンター連続線削除ToolStripMenuItem");
        EneSite.Click(ene, 500, 250);
        // A left click first selects the line at (500, 250); the right click at the same spot asks
        // 削除, and Yes confirms.
        Assert.Equal(new[] { "削除" }, Gui.Answer(() => EneSite.Click(ene, 500, 250, MouseButtons.Right), f => Gui.Press(f, "Yes")));
        Assert.True(Drawn(ene) < drawn);

        drawn = Drawn(ene);
        Gui.Click(ene, "コンター領域内削除ToolStripMenuItem");
        // The area runs from x 150 to 450 and from y 100 to 600.
        Assert.Equal(new[] { "削除" }, WaveSite.DeleteInside(ene, 150, 100, 450, 600));
        Assert.True(Drawn(ene) < drawn);
        frm.Dispose();
    }

    [Theory]
    [InlineData("波高比全記入座標入力", "波高比記入消去", "波高比領域内削除", 0)]
    [InlineData("浅水係数全記入座標入力", "浅水係数記入消去", "浅水係数領域内削除", 3)]
    [InlineData("波向全記入座標入力", "波向記入消去", "波向領域内削除", 2)]
    [InlineData("ベクトル全記入座標入力", "ベクトル記入消去", "ベクトル領域内削除", 1)]
    [InlineData("砕波位置全記入座標入力", null, null, 4)]
    public void DigitalMapsAndVectorsAreWrittenErasedAndDeletedInsideAnArea(string all, string erase, string inside, int kind)
    {
        // kind indexes the flag array: 0 D, 1 V, 2 N, 3 K, 4 B. The B row has no erase or area
        // items, so only writing everything is checked.
        var ene = WaveSite.Depths(out var frm);
        WaveSite.Calculate(ene);
        int z = ene.Ene_Inf.CurZmnNo;
        Func<CDigitalMap, int, int> flag = new Func<CDigitalMap, int, int>[] {
            (m, i) => m.GetD_Flag(z, i), (m, i) => m.GetV_Flag(z, i), (m, i) => m.GetN_Flag(z, i), (m, i) => m.GetK_Flag(z, i), (m, i) => m.GetB_Flag(z, i) }[kind];
        // every third mesh both ways from the reference mesh at (500, 300)
        Gui.Answer(() => Gui.Click(ene, all + "ToolStripMenuItem"), Gui.Ok, f =>
        {
            var d = (DgmapDlg)f;
            d.txtKijyunPX0.Text = "500"; d.txtKijyunPY0.Text = "300"; d.txtPitch_T.Text = "60"; d.txtPitch_Y.Text = "60";
            Gui.Ok(d);
        });
        var map = ene.DigitalMap[0];
        var at = Enumerable.Range(0, map.GetmsCount()).Where(i => flag(map, i) != 0).Select(i => map.GetValue(i).GetPoint()).ToList();
        // Maps a coordinate to its mesh index modulo 3 on 20-unit meshes: x 500 gives round(25) =
        // 25, and 25 % 3 = 1; x 560 gives 28 % 3 = 1, so points 60 apart match.
        Func<double, int> mesh = v => (int)Math.Round(v / 20) % 3;
        int marked = Count(ene, flag);
        // The marked meshes must be exactly those sharing the first marked mesh's residue in both
        // x and y.
        Assert.Equal(Enumerable.Range(0, map.GetmsCount()).Count(i => mesh(map.GetValue(i).GetPoint().x) == mesh(at[0].x)
            && mesh(map.GetValue(i).GetPoint().y) == mesh(at[0].y)), marked);
        if (erase != null)
        {
            // Picks an unmarked mesh with y above 100. Its point is relative to the area, so the
            // click adds CalArea[0]'s origin.
            var off = map.GetValue(Enumerable.Range(0, map.GetmsCount()).First(i => flag(map, i) == 0 && map.GetValue(i).GetPoint().y > 100)).GetPoint();
            Gui.Click(ene, erase + "ToolStripMenuItem");
            EneSite.Click(ene, ene.CalArea[0].GetPoint().x + off.x, ene.CalArea[0].GetPoint().y + off.y);
            // Erasing at an unmarked mesh raises the count by exactly one.
            Assert.Equal(marked + 1, Count(ene, flag));
            EneSite.Click(ene, 0, 0, MouseButtons.Right);

            Gui.Click(ene, inside + "ToolStripMenuItem");
            Assert.Equal(new[] { "削除" }, WaveSite.DeleteInside(ene, 150, 100, 450, 600));
            Assert.True(Count(ene, flag) < marked);
        }
        frm.Dispose();
    }

    [Fact]
    public void PointValuesArePlacedClearedListedAndShown()
    {
        var ene = WaveSite.Depths(out var frm);
        WaveSite.Calculate(ene);
        // Writes 波向 everywhere, accepting both dialogs as they stand.
        Gui.Answer(() => Gui.Click(ene, "波向全記入座標入力ToolStripMenuItem"), Gui.Ok, Gui.Ok);
        int z = ene.Ene_Inf.CurZmnNo;

        Gui.Click(ene, "算出点諸元個別設定ToolStripMenuItem");
        EneSite.Click(ene, 500, 400);
        EneSite.Click(ene, 600, 450);
        // The second click moves P1's plot position, so its y must lie within 10 of 450.
        Assert.InRange(ene.Sansyutu_Plt[z, 0].y, 440, 460);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "算出点諸元個別解除ToolStripMenuItem");
        EneSite.Click(ene, 500, 400);
        // After 解除, x is left above 9.9e7 rather than at any clicked place.
        Assert.True(ene.Sansyutu_Plt[z, 0].x > 9.9e7);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "算出点諸元一覧設定ToolStripMenuItem");
        EneSite.Click(ene, 300, 500);
        Assert.InRange(ene.Sansyutu_Hyo[z].y, 490, 510);

        string[] row = null;
        Gui.Answer(() => Gui.Click(ene, "算出点一覧表示ToolStripMenuItem"), f =>
        {
            row = ((CalPntDlg)f).listView1.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim()).ToArray();
            f.Close();
        });
        // Sansyutu_M[0, 0] indexes the area and Sansyutu_M[0, 1] the mesh of P1.
        var value = ene.DigitalMap[ene.Sansyutu_M[0, 0]].GetValue(ene.Sansyutu_M[0, 1]);
        // The expected row is the name, the depth to three decimals, GetKDH(0, 2.0) to two
        // decimals, and the direction.
        Assert.Equal(new[] { "P1", value.GetH().ToString("F3"), value.GetKDH(0, 2.0).ToString("F2"), "N  0.0°" }, row);
        frm.Dispose();
    }

    /// <summary>
    /// CalDat_Read walks the .kka in the order of the quadrant the waves come from and turns the
    /// engine's direction by it: with the drawing unrotated and waves from 10, 100, 190 and 280
    /// degrees, the (unrefracted) direction is listed as given, and the heights follow the depths
    /// (shoaling only, so shallower means higher in these depths).
    /// </summary>
    [Fact]
    public void ResultsAreReadInTheQuadrantsOrderAndTurnedByIt()
    {
        var ene = WaveSite.Depths(out var frm);
        foreach (int ma in new[] { 10, 100, 190, 280 })
        {
            EneSite.Conditions(ene, s => { s.rdoAngleFlag1.Checked = true; s.txtZumenAngle.Text = "0.0"; s.rdoMSw1.Checked = true; s.txtMA.Text = ma.ToString(); });
            ene.CalMAngle(out int quadrant);
            // Integer division gives the quadrant: 10→0, 100→1, 190→2, 280→3.
            Assert.Equal(ma / 90, quadrant);
            WaveSite.Calculate(ene);
            Gui.Answer(() => Gui.Click(ene, "波向全記入座標入力ToolStripMenuItem"), Gui.Ok, Gui.Ok);
            string listed = null;
            Gui.Answer(() => Gui.Click(ene, "算出点一覧表示ToolStripMenuItem"), f => { listed = ((CalPntDlg)f).listView1.Items[0].SubItems[3].Text; f.Close(); });
            // {0,5:F1} right-aligns to five characters, so 10 gives "N 10.0°" and 100 gives
            // "N100.0°".
            Assert.Equal(string.Format("N{0,5:F1}°", ma), listed);
            // Meshes are sorted by increasing depth; GetKDH(1, 0) must not rise along them, with
            // 1e-6 of slack.
            var byDepth = Enumerable.Range(0, ene.DigitalMap[0].GetmsCount()).Select(i => ene.DigitalMap[0].GetValue(i)).OrderBy(v => v.GetH()).ToList();
            for (int i = 1; i < byDepth.Count; i++)
                Assert.True(byDepth[i].GetKDH(1, 0) <= byDepth[i - 1].GetKDH(1, 0) + 1e-6);
        }
        frm.Dispose();
    }

    [Fact]
    public void PseudoOffshoreIterationNeedsOnePointAndRerunsTheEngineWithNewDirectionAndHeight()
    {
        var ene = WaveSite.Depths(out var frm);
        EneSite.Conditions(ene, s => s.rdoMSw1.Checked = true);
        // With rdoMSw1 chosen, the menu stops at the 地形条件 dialog.
        Assert.Equal(new[] { "地形条件" }, Gui.Answer(() => Gui.Click(ene, "準沖波繰り返し計算ToolStripMenuItem")));

        // the steps that the iteration repeats behind its first, licence-checked, calculation
        WaveSite.Calculate(ene);
        Gui.Answer(() => Gui.Click(ene, "コンター発生ToolStripMenuItem"));
        // Arguments for 準沖波_Read: a stage, 0, P1's mesh index and two floats, which are read back
        // from the array after the call.
        var args = new object[] { 0, 0, ene.Sansyutu_M[0, 1], 0f, 0f };
        Assert.Equal(0, Gui.Call(ene, "準沖波計算", 0, 5.0));
        Assert.Equal(0, Gui.Call(ene, "準沖波_Read", args));
        // The fourth argument returns the 5.0 passed to the first 準沖波計算.
        Assert.Equal(5f, (float)args[3]);
        double ratio = ene.DigitalMap[0].GetValue(ene.Sansyutu_M[0, 1]).GetKDH(1, 0);
        // H0 is lowered to 1.0 before the second stage, which runs with stage argument 1.
        ene.Ene_Inf.H0 = 1.0;
        Assert.Equal(0, Gui.Call(ene, "準沖波計算", 1, 0.0));
        args[0] = 1;
        Assert.Equal(0, Gui.Call(ene, "準沖波_Read", args));
        // The fifth argument matches P1's first-run GetKDH(1, 0) to three decimals.
        Assert.Equal(ratio, (float)args[4], 3);
        // The .cal must hold a line with T0 8 and the new H0 1, each in a ten-character field.
        Assert.Contains("     8.000     1.000", File.ReadAllLines(WaveSite.Doc(".cal")));
        frm.Dispose();
    }
}
