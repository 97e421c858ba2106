using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

/// <summary>
/// TikFrm ▸ 要素入力 ▸ ファイル: the imports of DXF (2D, 3D), CSV points and polylines and J-BIRD
/// into the open project, through MainFrm's own readers with their dialogs answered.
/// </summary>
public class ImportTests
{
    static MainFrm NewProject(out string dir)
    {
        dir = Gui.NewFolder();
        var frm = Gui.Start(dir);
        Gui.NewProject(frm, dir);
        Assert.IsType<TikFrm>(frm.ActiveMdiChild);
        return frm;
    }

    static string Write(string dir, string name, string text, string encoding = "shift_jis")
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, text, encoding == "utf-8" ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding));
        return path;
    }

    /// <summary>A DXF of group-code/value pairs.</summary>
    static string Dxf(string acadver, string entities, params string[] layers)
    {
        var sb = new StringBuilder();
        sb.Append($"  0\nSECTION\n  2\nHEADER\n  9\n$ACADVER\n  1\n{acadver}\n  0\nENDSEC\n");
        sb.Append($"  0\nSECTION\n  2\nTABLES\n  0\nTABLE\n  2\nLAYER\n 70\n{layers.Length}\n");
        foreach (string l in layers) sb.Append($"  0\nLAYER\n  2\n{l}\n 70\n0\n 62\n7\n");
        sb.Append("  0\nENDTAB\n  0\nENDSEC\n  0\nSECTION\n  2\nENTITIES\n").Append(entities).Append("  0\nENDSEC\n  0\nEOF\n");
        return sb.ToString();
    }

    // a LINE on 地形線, an open LWPOLYLINE on H水深線, an ARC on 地形線 and a POLYLINE of VERTEXes on
    // H水深線 (線 in UTF-8 ends in a byte that Shift_JIS reads as a lead byte, taking the line end with it)
    const string Entities =
        "  0\nLINE\n  8\n地形線\n 10\n0\n 20\n0\n 30\n0\n 11\n100\n 21\n0\n 31\n0\n" +
        "  0\nLWPOLYLINE\n  8\nH水深線\n 90\n3\n 70\n0\n 10\n0\n 20\n50\n 10\n50\n 20\n50\n 10\n100\n 20\n50\n" +
        "  0\nARC\n  8\n地形線\n 10\n50\n 20\n0\n 30\n0\n 40\n20\n 50\n0\n 51\n180\n" +
        "  0\nPOLYLINE\n  8\nH水深線\n 66\n1\n 70\n0\n" +
        "  0\nVERTEX\n  8\nH水深線\n 10\n0\n 20\n100\n 30\n2\n  0\nVERTEX\n  8\nH水深線\n 10\n100\n 20\n100\n 30\n2\n" +
        "  0\nSEQEND\n  8\nH水深線\n";

    // a LINE on a layer that the table does not list
    const string Unlisted = "  0\nLINE\n  8\n0\n 10\n0\n 20\n10\n 11\n0\n 21\n20\n";

    static List<CLineZokusei> Lines(MainFrm frm) =>
        Enumerable.Range(0, frm.Line.GetMaxCount()).Select(frm.Line.GetZokusei).Where(l => l.GetPenNo() >= 0).ToList();

    static List<CSokutenZokusei> Points(MainFrm frm) =>
        Enumerable.Range(0, frm.Sokuten.GetMaxCount()).Select(frm.Sokuten.GetZokusei).Where(p => p.GetPenNo() >= 0).ToList();

    static bool HasLine(MainFrm frm, double xs, double ys, double xe, double ye) =>
        Lines(frm).Any(l => (Near(l.GetPointSt(), xs, ys) && Near(l.GetPointEd(), xe, ye)) || (Near(l.GetPointSt(), xe, ye) && Near(l.GetPointEd(), xs, ys)));

    static bool Near(CPointD p, double x, double y) => Math.Abs(p.x - x) < 0.001 && Math.Abs(p.y - y) < 0.001;

    [Theory]
    [InlineData("AC1015", "shift_jis")]
    [InlineData("AC1021", "utf-8")]
    public void Dxf2DAddsEachLayerAsChosen(string acadver, string encoding)
    {
        var frm = NewProject(out string dir);
        string file = Write(dir, "map.dxf", Dxf(acadver, Entities + Unlisted, "地形線", "H水深線"), encoding);
        string[] names = null;
        bool read = false;
        Gui.Answer(() => read = frm.DxfRead2(file), f =>
        {
            var dlg = (C2DdxfDlg)f;
            names = dlg.LYname.Take(dlg.LYcnt).ToArray();
            // H水深: 水深線 at 標高 5; 地形 stays 地形線 at 0
            Gui.Field<ListView>(dlg, "lvwLayer").Items[1].Selected = true;
            Gui.Field<ComboBox>(dlg, "cmbFlag").SelectedIndex = 2;
            Gui.Field<TextBox>(dlg, "txtLYh").Text = "5";
            dlg.txtOrgX.Text = "1000";
            dlg.txtOrgY.Text = "2000";
            dlg.txtScale.Text = "2";
            dlg.txtH.Text = "10";
            Gui.Ok(dlg);
        });
        Assert.True(read);
        Assert.Equal(new[] { "地形線", "H水深線" }, names);
        // LINE 1 + LWPOLYLINE 2 + ARC (r 40 × π = 125.7 → 13) + POLYLINE 1 + unlisted LINE 1
        Assert.Equal(18, frm.Line.GetCount());
        Assert.True(HasLine(frm, 1000, 2000, 1200, 2000));
        Assert.True(HasLine(frm, 1000, 2200, 1200, 2200));
        var lines = Lines(frm);
        Assert.Equal(14, lines.Count(l => l.GetFlag() == 1 && l.GetH() == 10));
        Assert.Equal(3, lines.Count(l => l.GetFlag() == 2 && l.GetH() == 5));
        Assert.Equal(0, lines.Single(l => Near(l.GetPointSt(), 1000, 2020) || Near(l.GetPointEd(), 1000, 2020)).GetFlag());
        frm.Dispose();
    }

    [Fact]
    public void Dxf3DTakesTypeFromLayerAndZ()
    {
        var frm = NewProject(out string dir);
        string file = Write(dir, "map.dxf", Dxf("AC1021", Entities, "地形線", "H水深線"), "utf-8");
        var seen = Gui.Answer(() => Assert.True(frm.DxfRead3(file)), f =>
        {
            var dlg = (C3DdxfDlg)f;
            dlg.txtOrgX.Text = "1000";
            dlg.txtOrgY.Text = "2000";
            dlg.txtScale.Text = "2";
            dlg.txtH.Text = "10";
            dlg.rdoTikflg0.Checked = true;
            Gui.Ok(dlg);
        });
        Assert.Single(seen);
        Assert.Equal(17, frm.Line.GetCount());
        Assert.True(HasLine(frm, 1000, 2000, 1200, 2000));
        var lines = Lines(frm);
        // 地形線 layer at Z 0 follows the mode (未定義線 → 0); an H layer is 水深線 (2); Z 2 × 2 below H
        Assert.Equal(14, lines.Count(l => l.GetFlag() == 0 && l.GetH() == 10));
        Assert.Equal(2, lines.Count(l => l.GetFlag() == 2 && l.GetH() == 10));
        Assert.Equal(6, lines.Single(l => Near(l.GetPointSt(), 1000, 2200) && Near(l.GetPointEd(), 1200, 2200)).GetH());
        frm.Dispose();
    }

    [Fact]
    public void ArcsArePiecesOfAtMostTenUnits()
    {
        var frm = NewProject(out string dir);
        string file = Write(dir, "arcs.dxf", Dxf("AC1015",
            "  0\nARC\n  8\nA\n 10\n0\n 20\n0\n 40\n20\n 50\n0\n 51\n90\n" +       // 31.4 long: 4 pieces
            "  0\nARC\n  8\nA\n 10\n100\n 20\n0\n 40\n5\n 50\n0\n 51\n90\n" +      // 7.9: at least 2
            "  0\nLWPOLYLINE\n  8\nA\n 90\n2\n 70\n0\n 10\n0\n 20\n100\n 42\n1\n 10\n40\n 20\n100\n" + // half circle r 20: 7
            "  0\nLWPOLYLINE\n  8\nA\n 90\n2\n 70\n0\n 10\n200\n 20\n0\n 42\n0.1\n 10\n208\n 20\n0\n", // 8.1: its chord
            "A"), "shift_jis");
        Gui.Answer(() => Assert.True(frm.DxfRead3(file)), Gui.Ok);
        Assert.Equal(4 + 2 + 7 + 1, frm.Line.GetCount());
        var pts = Points(frm).Select(p => p.GetPoint()).ToList();
        double R(CPointD p, double cx, double cy) => Math.Sqrt((p.x - cx) * (p.x - cx) + (p.y - cy) * (p.y - cy));
        Assert.Equal(5, pts.Count(p => p.x < 50 && p.y < 50 && Math.Abs(R(p, 0, 0) - 20) < 0.002));
        Assert.Equal(3, pts.Count(p => p.x > 50 && p.x < 150 && Math.Abs(R(p, 100, 0) - 5) < 0.002));
        // a positive bulge turns counterclockwise from start to end: below the chord here
        Assert.Equal(8, pts.Count(p => p.y > 50 && p.y <= 100 && Math.Abs(R(p, 20, 100) - 20) < 0.002));
        Assert.True(HasLine(frm, 200, 0, 208, 0));
        frm.Dispose();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CsvPointsInEitherColumnOrder(bool yx)
    {
        var frm = NewProject(out string dir);
        string file = Write(dir, "pts.csv", "10.5,20.25\n30,40\n10.5,20.25\n");
        var seen = Gui.Answer(() => Assert.True(frm.CsvRead(file)), f =>
        {
            ((Zahyou_jiku)f).rdoJiku1.Checked = yx;
            Gui.Ok(f);
        });
        Assert.Single(seen);
        var pts = Points(frm).Select(p => p.GetPoint()).ToList();
        Assert.Equal(2, pts.Count);
        Assert.Contains(pts, p => yx ? Near(p, 20.25, 10.5) : Near(p, 10.5, 20.25));
        Assert.Contains(pts, p => yx ? Near(p, 40, 30) : Near(p, 30, 40));
        frm.Dispose();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CsvPolylinesByElementNumber(bool yx)
    {
        var frm = NewProject(out string dir);
        // kind (1 地形線, 2 水深線, others skipped), height, two coordinates, element number
        string file = Write(dir, "pl.csv", "1,0,0,0,1\n1,0,100,0,1\n1,0,100,50,1\n3,0,7,7,9\n2,5,0,50,2\n2,5,50,50,2\n");
        var seen = Gui.Answer(() => Assert.True(frm.CsvReadPL(file)), f =>
        {
            var dlg = (SenkDlg)f;
            dlg.txtH.Text = "10";
            dlg.rdoJiku1.Checked = yx;
            Gui.Ok(dlg);
        });
        Assert.Single(seen);
        Assert.Equal(5, frm.Sokuten.GetCount());
        Assert.Equal(3, frm.Line.GetCount());
        Assert.True(yx ? HasLine(frm, 0, 100, 50, 100) : HasLine(frm, 100, 0, 100, 50));
        var lines = Lines(frm);
        Assert.Equal(2, lines.Count(l => l.GetFlag() == 1 && l.GetH() == 10));
        Assert.Equal(1, lines.Count(l => l.GetFlag() == 2 && l.GetH() == 5));
        frm.Dispose();
    }

    /// <summary>A J-BIRD record: mark, depth F7.1 in 11-17, latitude F9.5, longitude F10.5, unit in 48-50, number in 51-58, datum in 60.</summary>
    static string Bird(char mark, double depth, double lat, double lon, string unit, int no, char datum = '1') =>
        mark + new string(' ', 9) + F(depth, "F1", 7) + F(lat, "F5", 9) + F(lon, "F5", 10) + new string(' ', 11) + unit +
        no.ToString().PadLeft(8) + " " + datum + "\n";

    static string F(double v, string f, int w) => v.ToString(f, System.Globalization.CultureInfo.InvariantCulture).PadLeft(w);

    [Fact]
    public void JBirdRecordsBecomeLinesInTheZone()
    {
        var frm = NewProject(out string dir);
        string file = Write(dir, "m.dat",
            Bird('L', 0, 35.5, 139.80, "MET", 1) + Bird('L', 0, 35.51, 139.80, "MET", 1) + Bird('L', 0, 35.51, 139.81, "MET", 1) +
            Bird('N', 10, 35.50, 139.82, "MET", 2) + Bird('N', 10, 35.51, 139.82, "MET", 2) +
            Bird('N', 5, 35.50, 139.83, "FAT", 3) + Bird('N', 5, 35.51, 139.83, "FAT", 3) +
            Bird('M', 0, 35.50, 139.84, "MET", 4) + Bird('M', 0, 35.51, 139.84, "MET", 4));
        var seen = Gui.Answer(() => Assert.True(frm.BirdRead(file)), f =>
        {
            var dlg = (BirdDlg)f;
            dlg.cmbZone.SelectedIndex = 8;      // 第IX系
            dlg.txtH.Text = "1";
            Gui.Ok(dlg);
        });
        Assert.Single(seen);
        Assert.Equal(9, frm.Sokuten.GetCount());
        Assert.Equal(5, frm.Line.GetCount());
        // the plane X (north) is the map's y and Y (east) its x
        double ox = 0, oy = 0;
        BIRDCONV.BirdConv(1, 9, 35.5, 139.8, ref ox, ref oy);
        Assert.Contains(Points(frm), p => Near(p.GetPoint(), GlobalObjects.ymarume(oy, 3), GlobalObjects.ymarume(ox, 3)));
        var lines = Lines(frm);
        Assert.Equal(2, lines.Count(l => l.GetFlag() == 1 && l.GetH() == 1));   // L: 地形線
        Assert.Equal(1, lines.Count(l => l.GetFlag() == 2 && l.GetH() == -9));  // N in metres
        Assert.Equal(1, lines.Count(l => l.GetFlag() == 2 && l.GetH() == -8.1)); // N in fathoms: 1 − 5 × 1.8288
        Assert.Equal(1, lines.Count(l => l.GetFlag() == 2 && l.GetH() == 1));   // M: as N
        frm.Dispose();
    }

    [Fact]
    public void BirdConvMatchesPublishedPlaneCoordinates()
    {
        double x = 1, y = 1;
        // a zone's origin is its 0, 0: 第IX系 36°N 139°50′E
        Assert.Equal(0, BIRDCONV.BirdConv(1, 9, 36, 139 + 50 / 60.0, ref x, ref y));
        Assert.Equal(0, x, 6);
        Assert.Equal(0, y, 6);
        // the GSI's own conversion of this point in 第IX系 (JGD2011): X −33369.3352, Y −6837.3391
        BIRDCONV.BirdConv(1, 9, 35.699202942274219, 139.75777911599519, ref x, ref y);
        Assert.Equal(-33369.3352, x, 3);
        Assert.Equal(-6837.3391, y, 3);
        // 1° north of 第I系's origin on the Bessel ellipsoid (Tokyo datum) is ~111 km, less than on GRS80
        double xb = 0, xg = 0;
        BIRDCONV.BirdConv(2, 1, 34, 129.5, ref xb, ref y);
        BIRDCONV.BirdConv(1, 1, 34, 129.5, ref xg, ref y);
        Assert.InRange(xb, 110800, 111000);
        Assert.InRange(xg - xb, 1, 20);
        // an unknown zone leaves the output as it was
        x = 7;
        Assert.NotEqual(0, BIRDCONV.BirdConv(1, 0, 36, 139, ref x, ref y));
        Assert.Equal(7, x);
    }

    [Fact]
    public void UnreadableFileAndShortLineGiveTheReadersMessage()
    {
        var frm = NewProject(out string dir);
        string none = Path.Combine(dir, "none");
        Assert.Equal(new[] { "DXF" }, Gui.Answer(() => Assert.False(frm.DxfRead2(none))));
        Assert.Equal(new[] { "DXF（3D）ファイルの読込み", "DXF" }, Gui.Answer(() => Assert.False(frm.DxfRead3(none)), Gui.Ok));
        Assert.Equal(new[] { "CSV点データの座標軸", "CSV" }, Gui.Answer(() => Assert.False(frm.CsvRead(none)), Gui.Ok));
        string shortCsv = Write(dir, "s.csv", "1,0,0,0,1\n1,0,5\n");
        Assert.Equal(new[] { "CSV連続線の読込み", "CSV" }, Gui.Answer(() => Assert.False(frm.CsvReadPL(shortCsv)), Gui.Ok));
        string shortBird = Write(dir, "s.dat", Bird('L', 0, 35.5, 139.8, "MET", 1) + "L         0.0\n");
        Assert.Equal(new[] { "J-BIRDファイルの読込み", "J-BIRD" }, Gui.Answer(() => Assert.False(frm.BirdRead(shortBird)), f =>
        {
            ((BirdDlg)f).cmbZone.SelectedIndex = 8;
            Gui.Ok(f);
        }));
        // a DXF that ends inside a LINE: the reader's message, not a reader that waits for the line's end
        string whole = Dxf("AC1015", Entities, "地形線", "H水深線");
        string cut = Write(dir, "cut.dxf", whole.Substring(0, whole.IndexOf(" 21\n")));
        Assert.Equal(new[] { "DXFファイルの読込み（レイヤ指定）", "DXF" }, Gui.Answer(() => Assert.False(frm.DxfRead2(cut)), Gui.Ok));
        Assert.Equal(new[] { "DXF（3D）ファイルの読込み", "DXF" }, Gui.Answer(() => Assert.False(frm.DxfRead3(cut)), Gui.Ok));
        Assert.Equal(0, frm.Sokuten.GetCount());
        frm.Dispose();
    }
}
