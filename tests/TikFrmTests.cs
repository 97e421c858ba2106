using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

/// <summary>
/// The project window's jobs, run through TikFrm as MainFrm makes it: a new project, its points
/// and lines entered through the window's own menus, dialogs and mouse handlers.
/// </summary>
public class TikFrmTests
{
    MainFrm frm;
    TikFrm tik;

    MainFrm Main => frm;

    /// <summary>A new project through ProjectDialog, as MainFrmTests does; its window is TikFrm.</summary>
    void NewProject()
    {
        string dir = Gui.NewFolder();
        frm = Gui.Start(dir);
        Gui.Answer(() => Gui.Click(frm, "プロジェクトの新規作成MToolStripMenuItem"), f =>
        {
            ((ProjectDialog)f).txtPos.Text = dir;
            ((ProjectDialog)f).txtProName.Text = "site";
            Gui.Ok(f);
        });
        tik = (TikFrm)frm.ActiveMdiChild;
    }

    void Menu(string item, params Action<Form>[] answers) => Gui.Answer(() => Gui.Click(tik, item), answers);

    /// <summary>A mouse press, release and click at the map point (x, y), through the picture's own handlers.</summary>
    void Mouse(double x, double y, MouseButtons b = MouseButtons.Left)
    {
        tik.Gamen.disp_xy(x, y, out int sx, out int sy);
        var seen = Gui.Answer(() => Press(sx - tik.hScrollBar1.Value, sy - tik.vScrollBar1.Value, b));
        Assert.Empty(seen);
    }

    void Press(int px, int py, MouseButtons b = MouseButtons.Left)
    {
        var e = new MouseEventArgs(b, 1, px, py, 0);
        Handler("pictureBox1_MouseDown", e);
        Handler("pictureBox1_MouseUp", e);
        Handler("pictureBox1_MouseClick", e);
    }

    void Handler(string name, object e) =>
        typeof(TikFrm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tik, new[] { tik.pictureBox1, e });

    void Right() => Assert.Empty(Gui.Answer(() => Press(10, 10, MouseButtons.Right)));

    /// <summary>Clicks with the dialogs or messages that open answered in turn.</summary>
    void MouseAnswered(double x, double y, params Action<Form>[] answers)
    {
        tik.Gamen.disp_xy(x, y, out int sx, out int sy);
        Gui.Answer(() => Press(sx - tik.hScrollBar1.Value, sy - tik.vScrollBar1.Value), answers);
    }

    static Action<Form> Yes => f => f.DialogResult = DialogResult.Yes;
    static Action<Form> No => f => f.DialogResult = DialogResult.No;
    static Action<Form> Text(string control, string text, Action<Form> then = null) => f =>
    {
        f.Controls.Find(control, true)[0].Text = text;
        (then ?? Gui.Ok)(f);
    };

    /// <summary>Points typed in through 要素入力 ▸ 座標指定 (the dialog stays open for the next one).</summary>
    void TypePoints(params (double x, double y)[] pts)
    {
        Menu("座標指定ToolStripMenuItem", f =>
        {
            var d = (Ten_Tuika)f;
            foreach (var p in pts)
            {
                d.txtX.Text = p.x.ToString();
                d.txtY.Text = p.y.ToString();
                d.btnOk.PerformClick();
            }
            d.btnCancel.PerformClick();
        });
    }

    /// <summary>A polyline through the given points with 要素入力 ▸ マウス ▸ 線追加; a right click ends it.</summary>
    void Polyline(params (double x, double y)[] pts)
    {
        Menu("線追加ToolStripMenuItem");
        foreach (var p in pts) Mouse(p.x, p.y);
        Right();
    }

    int Point(double x, double y) => Main.Sokuten.GosaSokuten(x, y, 0.01);
    int LineOf(double x1, double y1, double x2, double y2)
    {
        int a = Point(x1, y1), b = Point(x2, y2);
        for (int i = 0; i < Main.Line.GetMaxCount(); i++)
        {
            var z = Main.Line.GetZokusei(i);
            if (z.GetPenNo() >= 0 && Math.Min(a, b) == z.GetPnoSt() && Math.Max(a, b) == z.GetPnoEd()) return i;
        }
        return -1;
    }
    CLineZokusei Z(int line) => Main.Line.GetZokusei(line);

    /// <summary>The layers that the window's Paint draws, each without Paint's catch.</summary>
    void Paint()
    {
        using (var bmp = new System.Drawing.Bitmap(tik.pictureBox1.Width, tik.pictureBox1.Height))
        using (var g = System.Drawing.Graphics.FromImage(bmp))
        {
            int x = tik.hScrollBar1.Value, y = tik.vScrollBar1.Value;
            Main.Draw_Block(tik, g, x, y);
            Main.Draw_BlkSam(tik, g, x, y);
            Main.draw_calrect(tik, g, x, y);
            Main.SansyutuDisp(tik, tik.Gamen, g, x, y);
            Main.draw_point(tik, g, x, y);
            Main.draw_line(tik, g, x, y);
            Main.Draw_LALine(tik, g, x, y);
            Main.Draw_Hansya(tik, tik.Gamen, g, x, y);
        }
    }

    /// <summary>Saves behind the licence check and reads the .tik back into the project.</summary>
    void SaveAndReload()
    {
        Paint();
        Gui.Licensed();
        Assert.True(tik.TikSave());
        Assert.False(tik.DataFlag);
        Main.DataInitial_T1();
        Assert.True(Main.OpenDocument1(tik.Data_FilePath));
        Main.ChkLPInfo(0);
        Paint();
    }

    /// <summary>A square 0..100 with its four sides, fitted in the window.</summary>
    void Square()
    {
        TypePoints((0, 0), (100, 0), (100, 100), (0, 100));
        Menu("全体ToolStripMenuItem");
        Polyline((0, 0), (100, 0), (100, 100), (0, 100), (0, 0));
    }

    [Fact]
    public void MouseAndTypedPointsAndLinesAreSavedInTheTik()
    {
        NewProject();
        Square();
        Assert.Equal(4, Main.Sokuten.GetCount());
        Assert.Equal(4, Main.Line.GetCount());
        Menu("点追加ToolStripMenuItem");
        Mouse(50, 50);
        Mouse(50.1, 50.1);   // within the pick tolerance of the new point: nothing added
        Assert.Equal(5, Main.Sokuten.GetCount());
        Assert.True(tik.DataFlag);

        SaveAndReload();
        Assert.Equal(5, Main.Sokuten.GetCount());
        Assert.Equal(4, Main.Line.GetCount());
        Assert.True(LineOf(100, 100, 0, 100) >= 0);
        frm.Dispose();
    }

    [Fact]
    public void IntersectionStretchPerpendicularAndAnglePointsAreAdded()
    {
        NewProject();
        Square();
        Polyline((0, 0), (100, 100));
        Polyline((100, 0), (0, 100));

        // 交点: two crossing lines, then Yes
        Menu("交点ToolStripMenuItem");
        Mouse(25, 25);
        MouseAnswered(75, 25, Yes);
        Assert.True(Point(50, 50) >= 0);

        // 伸縮点: the bottom side near its end (100, 0), stretched by 10
        Menu("伸縮点ToolStripMenuItem");
        MouseAnswered(95, 0, Text("txtIdou", "10"), Yes);
        Assert.True(Point(110, 0) >= 0);

        // 垂直点: the bottom side, then the point (50, 50): the foot (50, 0)
        Menu("垂直点ToolStripMenuItem");
        Mouse(30, 0);
        MouseAnswered(50, 50, Yes);
        Assert.True(Point(50, 0) >= 0);

        // 角度・距離指定: from the end (0, 100) of the left side, 20 along it turned by 90°
        Menu("角度距離指定ToolStripMenuItem");
        MouseAnswered(0, 95, f => { ((Kaku_idou)f).txtKyori.Text = "20"; ((Kaku_idou)f).txtKakudo.Text = "90"; Gui.Ok(f); }, Yes);
        Assert.Equal(8, Main.Sokuten.GetCount());
        Assert.True(Point(-20, 100) >= 0 || Point(20, 100) >= 0);

        SaveAndReload();
        Assert.Equal(8, Main.Sokuten.GetCount());
        frm.Dispose();
    }

    [Fact]
    public void LineEditJoinsSplitsMergesMovesEndsAndDeletes()
    {
        NewProject();
        Square();
        TypePoints((50, 0), (50, 50), (200, 200));
        Menu("全体ToolStripMenuItem");

        // 結線: (0, 0) to (50, 50)
        Menu("線分結線ToolStripMenuItem");
        Mouse(0, 0);
        Mouse(50, 50);
        Assert.True(LineOf(0, 0, 50, 50) >= 0);
        Right();

        // 分割: the bottom side at (50, 0)
        Menu("線分分割ToolStripMenuItem");
        Mouse(80, 0);
        Mouse(50, 0);
        Assert.True(LineOf(0, 0, 50, 0) >= 0 && LineOf(50, 0, 100, 0) >= 0 && LineOf(0, 0, 100, 0) < 0);
        Right();

        // 合成: the two halves again
        Menu("線分合成ToolStripMenuItem");
        Mouse(20, 0);
        Mouse(80, 0);
        Assert.True(LineOf(0, 0, 100, 0) >= 0 && LineOf(0, 0, 50, 0) < 0);
        Right();

        // 端点変更: the end (50, 50) of the diagonal moves onto (100, 100)
        Menu("線分端点変更ToolStripMenuItem");
        Mouse(50, 50);
        Mouse(100, 100);
        Assert.True(LineOf(0, 0, 100, 100) >= 0 && LineOf(0, 0, 50, 50) < 0);
        Right();

        // 削除: pick the left side, confirm with a right click
        Menu("線分削除ToolStripMenuItem");
        Mouse(0, 60);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.True(LineOf(0, 0, 0, 100) < 0);
        Assert.Equal(4, Main.Line.GetCount());

        // 領域内削除: a polygon round the top side only
        Menu("線分領域内削除ToolStripMenuItem");
        foreach (var p in new[] { (-10.0, 90.0), (110.0, 90.0), (110.0, 110.0), (-10.0, 110.0) }) Mouse(p.Item1, p.Item2);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.True(LineOf(100, 100, 0, 100) < 0);
        Assert.Equal(3, Main.Line.GetCount());

        SaveAndReload();
        Assert.Equal(3, Main.Line.GetCount());
        Assert.True(LineOf(0, 0, 100, 100) >= 0);
        frm.Dispose();
    }

    [Fact]
    public void PointEditMovesAndDeletesPoints()
    {
        NewProject();
        Square();
        TypePoints((50, 50), (60, 60), (30, 70));
        Menu("全体ToolStripMenuItem");

        // 座標移動: (50, 50) typed to (40, 40); a non-numeric coordinate is the dialog's own answer
        Menu("点座標移動ToolStripMenuItem");
        MouseAnswered(50, 50, f => { ((Ten_Tuika)f).txtX.Text = "40"; ((Ten_Tuika)f).txtY.Text = "40"; Gui.Ok(f); });
        Assert.True(Point(40, 40) >= 0 && Point(50, 50) < 0);

        // マウス移動: (100, 100) dragged to (120, 110); its lines follow
        Menu("点マウス移動ToolStripMenuItem");
        Mouse(100, 100);
        tik.Gamen.disp_xy(120, 110, out int sx, out int sy);
        Press(sx - tik.hScrollBar1.Value, sy - tik.vScrollBar1.Value);
        tik.Gamen.mouse_xy(sx, sy, out double nx, out double ny);
        int moved = Point(nx, ny);
        Assert.True(moved >= 0);
        int side = LineOf(nx, ny, 0, 100);
        Assert.Equal(nx, Z(side).GetPointSt().x == 0 ? Z(side).GetPointEd().x : Z(side).GetPointSt().x);
        Right();

        // 伸縮移動: along the bottom side towards (100, 0), the points (40, 40) and (60, 60) by 10
        Menu("点伸縮移動ToolStripMenuItem");
        Mouse(90, 0);
        Mouse(40, 40);
        Mouse(60, 60);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Text("txtIdou", "10"), Yes);
        Assert.True(Point(50, 40) >= 0 && Point(70, 60) >= 0);

        // 削除: a point with lines is not picked; a free one is (here in a dragged box), and goes on a right click
        Menu("点削除ToolStripMenuItem");
        Mouse(0, 0);
        Drag((20, 60), (40, 80));
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.True(Point(30, 70) < 0 && Point(0, 0) >= 0);

        // 領域内削除: a polygon round (50, 40) and (70, 60)
        Menu("点領域内削除ToolStripMenuItem");
        foreach (var p in new[] { (45.0, 35.0), (75.0, 35.0), (75.0, 65.0), (45.0, 65.0) }) Mouse(p.Item1, p.Item2);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.Equal(4, Main.Sokuten.GetCount());

        SaveAndReload();
        Assert.Equal(4, Main.Sokuten.GetCount());
        Assert.True(Point(nx, ny) >= 0);
        frm.Dispose();
    }

    static Action<Form> Heights(string h1, string h2, int shape = 0) => f =>
    {
        var d = (Hojyo)f;
        new[] { d.rdoLineShape0, d.rdoLineShape1, d.rdoLineShape2 }[shape].Checked = true;
        d.txtH1.Text = h1;
        d.txtH2.Text = h2;
        Gui.Ok(d);
    };

    /// <summary>An open chain (0,0)-(100,0)-(200,0)-(300,0) and, apart, a square 0..100 above it.</summary>
    void Chains()
    {
        TypePoints((0, 0), (100, 0), (200, 0), (300, 0), (0, 200), (100, 200), (100, 300), (0, 300));
        Menu("全体ToolStripMenuItem");
        Polyline((0, 0), (100, 0), (200, 0), (300, 0));
        Polyline((0, 200), (100, 200), (100, 300), (0, 300), (0, 200));
    }

    int[] Flags => new[] { LineOf(0, 0, 100, 0), LineOf(100, 0, 200, 0), LineOf(200, 0, 300, 0), LineOf(0, 200, 100, 200), LineOf(0, 300, 0, 200) }
        .Select(l => Z(l).GetFlag()).ToArray();

    [Fact]
    public void DepthTerrainAuxiliaryAndConstantDepthLinesAreSetAndReleased()
    {
        NewProject();
        Chains();

        // 水深線 設定: one click takes the whole chain; the right click asks the depth
        Menu("水深線設定ToolStripMenuItem");
        Mouse(150, 0);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Text("txtH", "-5.5"));
        Assert.Equal(new[] { 2, 2, 2, 0, 0 }, Flags);
        Assert.Equal(-5.5, Z(LineOf(200, 0, 300, 0)).GetH());
        Assert.Equal(-5.5, Main.Sokuten.GetZokusei(Point(300, 0)).GetH());
        // 解除 frees the chain again
        Menu("水深線解除ToolStripMenuItem");
        Mouse(50, 0);
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Flags);

        // 地形線 単設定 on one side of the square, with its two heights
        Menu("地形線単設定ToolStripMenuItem");
        MouseAnswered(10, 200, Heights("1", "3"));
        Assert.Equal(new[] { 0, 0, 0, 1, 0 }, Flags);
        Assert.Equal(1, Main.Sokuten.GetZokusei(Point(0, 200)).GetH());
        Assert.Equal(3, Main.Sokuten.GetZokusei(Point(100, 200)).GetH());
        // 単解除
        Menu("地形線単解除ToolStripMenuItem");
        Mouse(50, 200);
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Flags);

        // 地形線 連設定: from the start of the chain to its last line; the middle heights follow the length
        Menu("地形線連設定2ToolStripMenuItem");
        Mouse(10, 0);
        MouseAnswered(250, 0, Heights("0", "6"));
        Assert.Equal(new[] { 1, 1, 1, 0, 0 }, Flags);
        Assert.Equal(2, Main.Sokuten.GetZokusei(Point(100, 0)).GetH(), 6);
        Assert.Equal(4, Main.Sokuten.GetZokusei(Point(200, 0)).GetH(), 6);
        // 連解除: from the first line to the last one
        Menu("地形線連解除ToolStripMenuItem");
        Mouse(10, 0);
        MouseAnswered(250, 0, Yes);
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Flags);

        // 補助線 連設定 (boundary valid) and 領域内解除 of part of it
        Menu("補助線連設定ToolStripMenuItem");
        Mouse(10, 0);
        MouseAnswered(250, 0, Heights("0", "0", 1));
        Assert.Equal(new[] { 3, 3, 3, 0, 0 }, Flags);
        Assert.Equal(1, Z(LineOf(100, 0, 200, 0)).GetLineShape());
        Menu("補助線領域内解除ToolStripMenuItem");
        foreach (var p in new[] { (150.0, -10.0), (350.0, -10.0), (350.0, 10.0), (150.0, 10.0) }) Mouse(p.Item1, p.Item2);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.Equal(new[] { 3, 3, 0, 0, 0 }, Flags);
        // 補助線 単解除, 単設定
        Menu("補助線単解除ToolStripMenuItem");
        Mouse(50, 0);
        Menu("補助線単設定ToolStripMenuItem");
        MouseAnswered(0, 250, Heights("2", "2"));
        Assert.Equal(new[] { 0, 3, 0, 0, 3 }, Flags);
        // 補助線 連解除
        Menu("補助線連解除ToolStripMenuItem");
        Mouse(150, 0);
        MouseAnswered(150, 0, Yes);
        Assert.Equal(new[] { 0, 0, 0, 0, 3 }, Flags);

        // 一定水深線 設定 goes round the square up to the auxiliary side; 解除 frees it
        Menu("一定水深線設定ToolStripMenuItem");
        Mouse(50, 200);
        Assert.Equal(new[] { 0, 0, 0, 4, 3 }, Flags);
        Assert.Equal(4, Z(LineOf(100, 300, 0, 300)).GetFlag());
        SaveAndReload();
        Assert.Equal(new[] { 0, 0, 0, 4, 3 }, Flags);
        Menu("一定水深線解除ToolStripMenuItem");
        Mouse(50, 300);
        Assert.Equal(new[] { 0, 0, 0, 0, 3 }, Flags);
        Assert.Equal(0, Z(LineOf(100, 300, 0, 300)).GetFlag());
        frm.Dispose();
    }

    static Action<Form> Class(int n) => f =>
    {
        ((RadioButton)f.Controls.Find("rdoHansya" + n, true)[0]).Checked = true;
        Gui.Ok(f);
    };

    [Fact]
    public void BlocksReflectionLandAngleLinesAndCalculationPoints()
    {
        NewProject();
        Chains();
        // the open chain becomes a terrain line
        Menu("地形線連設定1ToolStripMenuItem");
        Mouse(10, 0);
        MouseAnswered(250, 0, Heights("1", "1"));

        // 地形ブロック 設定, 陸域線確認 (the ends of the terrain line next to it), マーク消去, 解除
        Menu("地形ブロック設定ToolStripMenuItem");
        Mouse(150, 50);
        Assert.Equal(1, Main.Block.GetCount());
        Menu("陸域線確認ToolStripMenuItem");
        Mouse(150, 50);
        var ends = new[] { Main.Block.GetZokusei(0).GetStPnt().x, Main.Block.GetZokusei(0).GetEdPnt().x };
        Array.Sort(ends);
        Assert.Equal(new[] { 0.0, 300.0 }, ends);
        Menu("陸域線消去ToolStripMenuItem");
        Assert.True(Main.Block.GetZokusei(0).GetStPnt().x > 1e7);

        // 反射率 単設定 on one line, 連設定 from the first to the last
        Menu("反射率単設定ToolStripMenuItem");
        MouseAnswered(150, 0, Class(3));
        Assert.Equal(3, Z(LineOf(100, 0, 200, 0)).GetHtbl());
        Menu("反射率連設定ToolStripMenuItem");
        Mouse(10, 0);
        MouseAnswered(250, 0, Class(5));
        Assert.Equal(new[] { 5, 5, 5 }, new[] { LineOf(0, 0, 100, 0), LineOf(100, 0, 200, 0), LineOf(200, 0, 300, 0) }.Select(l => Z(l).GetHtbl()));

        // 一定水深ブロック 設定, 編集
        Menu("一定水深ブロック設定ToolStripMenuItem");
        MouseAnswered(50, 250, Text("txtH", "-3"));
        Menu("一定水深ブロック編集ToolStripMenuItem");
        MouseAnswered(50, 250, Text("txtH", "-4"));
        Assert.Equal(1, Main.BlkSam.GetCount());
        Assert.Equal(-4, Main.BlkSam.GetZokusei(0).GetH());

        // 陸域角度線 追加: two lines in one go
        Menu("陸域角度線追加ToolStripMenuItem");
        Mouse(0, 100);
        Mouse(100, 100);
        Mouse(200, 100);
        Right();
        Assert.Equal(2, Enumerable.Range(0, Main.LALine.GetMaxCount()).Count(i => Main.LALine.GetPenNo(i) >= 0));

        // 算出点 マウス追加, 座標追加, マウス移動, 座標移動
        Menu("算出点マウス追加ToolStripMenuItem");
        Mouse(20, 20);
        Right();
        Menu("算出点座標追加ToolStripMenuItem", f =>
        {
            var d = (Ten_Tuika)f;
            d.txtX.Text = "30";
            d.txtY.Text = "150";
            d.btnOk.PerformClick();
            d.btnCancel.PerformClick();
        });
        Assert.Equal(2, Calc().Length);
        Menu("算出点マウス移動ToolStripMenuItem");
        Mouse(20, 20);
        Mouse(250, 150);
        Right();
        Menu("算出点座標移動ToolStripMenuItem");
        MouseAnswered(30, 150, f => { ((Ten_Tuika)f).txtX.Text = "40"; ((Ten_Tuika)f).txtY.Text = "160"; Gui.Ok(f); });
        Assert.Contains((40.0, 160.0), Calc());

        SaveAndReload();
        Assert.Equal(1, Main.Block.GetCount());
        Assert.Equal(-4, Main.BlkSam.GetZokusei(0).GetH());
        Assert.Equal(5, Z(LineOf(0, 0, 100, 0)).GetHtbl());
        Assert.Equal(2, Enumerable.Range(0, Main.LALine.GetMaxCount()).Count(i => Main.LALine.GetPenNo(i) >= 0));
        Assert.Equal(2, Calc().Length);

        // and away again: 地形ブロック 解除, 一定水深ブロック 解除, 陸域角度線 削除, 算出点 削除 and 全削除
        Menu("地形ブロック解除ToolStripMenuItem");
        Mouse(150, 50);
        Assert.Equal(0, Main.Block.GetCount());
        Menu("一定水深ブロック解除ToolStripMenuItem");
        Mouse(50, 250);
        Assert.Equal(0, Main.BlkSam.GetCount());
        Menu("陸域角度線削除ToolStripMenuItem");
        Mouse(50, 100);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.Equal(1, Enumerable.Range(0, Main.LALine.GetMaxCount()).Count(i => Main.LALine.GetPenNo(i) >= 0));
        Menu("算出点削除ToolStripMenuItem");
        Mouse(40, 160);
        Assert.Single(Calc());
        Menu("算出点全削除ToolStripMenuItem");
        Assert.Empty(Calc());
        frm.Dispose();
    }

    (double, double)[] Calc() => Enumerable.Range(0, Main.Sansyutu.GetMaxCount()).Select(Main.Sansyutu.GetZokusei)
        .Where(z => z.GetPenNo() != 0).Select(z => (z.GetPoint().x, z.GetPoint().y)).ToArray();

    [Fact]
    public void ViewZoomsPansRotatesMeasuresAndShowsCalculationAreas()
    {
        NewProject();
        Square();
        double fit = tik.Gamen.GetScale();

        // 拡大 and 縮小 by a click about the clicked point; the toolbar buttons are the same jobs
        Gui.Click(tik, "拡大ToolStripButton");
        Mouse(50, 50);
        Assert.Equal(fit * 1.2, tik.Gamen.GetScale(), 9);
        Gui.Click(tik, "縮小ToolStripMenuItem");
        Mouse(50, 50);
        Assert.Equal(fit * 1.2 * 0.8, tik.Gamen.GetScale(), 9);
        // 拡大 of a dragged box: the box (0..50 square) fills the window
        Menu("拡大ToolStripMenuItem");
        Drag((0, 0), (50, 50));
        Assert.True(tik.Gamen.GetScale() > fit * 1.5);
        Right();
        Menu("全体ToolStripMenuItem");
        Assert.Equal(fit, tik.Gamen.GetScale(), 9);

        // 移動: a drag of 40 pixels moves the view by 40 pixels
        int h = tik.hScrollBar1.Value, v = tik.vScrollBar1.Value;
        Menu("移動ToolStripMenuItem");
        tik.Gamen.disp_xy(50, 50, out int sx, out int sy);
        var at = new MouseEventArgs(MouseButtons.Left, 1, sx - h, sy - v, 0);
        var to = new MouseEventArgs(MouseButtons.Left, 1, sx - h - 40, sy - v - 30, 0);
        Handler("pictureBox1_MouseDown", at);
        Handler("pictureBox1_MouseMove", to);
        Handler("pictureBox1_MouseUp", to);
        Assert.Equal((h + 40, v + 30), (tik.hScrollBar1.Value, tik.vScrollBar1.Value));
        Right();
        // the mouse wheel zooms by 1.2 a notch about the pointer; the scroll bars move the view
        Menu("全体ToolStripMenuItem");
        Handler("TikFrm_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, tik.pictureBox1.Width / 2, tik.pictureBox1.Height / 2, 120));
        Assert.Equal(fit * 1.2, tik.Gamen.GetScale(), 9);
        tik.hScrollBar1.Value += 5;
        Assert.True(Gui.Field<ToolStripMenuItem>(tik, "移動ToolStripMenuItem").Enabled);
        Menu("再表示ToolStripMenuItem");

        // 回転: about (0, 0) so that (100, 100) lies level; the angle is the project's
        Menu("全体ToolStripMenuItem");
        Menu("回転ToolStripMenuItem");
        Mouse(0, 0);
        Mouse(100, 100);
        Assert.Equal(tik.Gamen.GetAngle(), Main.Tik_Inf.TikAngle);
        tik.Gamen.disp_xy(0, 0, out int ax, out int ay);
        tik.Gamen.disp_xy(100, 100, out int bx, out int by);
        Assert.InRange(by - ay, -2, 2);

        // 計測: the distance from (0, 0) to (100, 0) is shown
        Menu("全体ToolStripMenuItem");
        Menu("計測ToolStripMenuItem");
        Mouse(0, 0);
        string shown = null;
        MouseAnswered(100, 0, f => { shown = ((Ten_idou)f).txtIdou.Text; f.Close(); });
        Assert.InRange(double.Parse(shown), 98, 102);

        // 設定情報: the reflection item and its button go together
        Gui.Click(tik, "反射率TToolStripButton");
        Assert.True(Gui.Field<ToolStripMenuItem>(tik, "反射率TToolStripMenuItem").Checked);
        Gui.Field<ToolStripMenuItem>(tik, "陸域角度線TToolStripMenuItem").Checked = true;
        Paint();

        // 表示計算領域 lists the project's .ene files and draws the chosen one's areas
        string ene = Path.Combine(Main.m_DefPathName, "calc.ene");
        using (var w = new BinaryWriter(File.Create(ene)))
        {
            w.Write(GlobalObjects.ENE_VER_NUMBER);
            w.Write(0.0);
            w.Write(1);
            var a = new SyvaDex.CCalArea();
            a.SetPoint(new CPointD(10, 20));
            a.SetMeshPitch(5);
            a.SetMeshCountX(4);
            a.SetMeshCountY(3);
            a.NewMemLBnd1(4, 3);
            a.Write(w, GlobalObjects.ENE_VER_NUMBER);
        }
        var list = tik.表示計算領域ToolStripDropDownButton;
        Handler("表示計算領域ToolStripDropDownButton_DropDownOpening", EventArgs.Empty);
        Assert.Equal(new[] { "表示しない", "calc.ene" }, list.DropDownItems.Cast<ToolStripItem>().Select(t => t.Text));
        Handler("表示計算領域ToolStripDropDownButton_DropDownItemClicked", new ToolStripItemClickedEventArgs(list.DropDownItems[1]));
        Assert.Equal(1, Main.CalC_Tik);
        Assert.Equal(10, Main.CalA_Tik[0].GetPoint().x);
        Paint();
        Handler("表示計算領域ToolStripDropDownButton_DropDownItemClicked", new ToolStripItemClickedEventArgs(list.DropDownItems[0]));
        Assert.Equal(0, Main.CalC_Tik);

        double angle = Main.Tik_Inf.TikAngle;
        SaveAndReload();
        Assert.Equal(angle, Main.Tik_Inf.TikAngle);
        frm.Dispose();
    }

    void Drag((double x, double y) a, (double x, double y) b)
    {
        tik.Gamen.disp_xy(a.x, a.y, out int ax, out int ay);
        tik.Gamen.disp_xy(b.x, b.y, out int bx, out int by);
        int h = tik.hScrollBar1.Value, v = tik.vScrollBar1.Value;
        Handler("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, ax - h, ay - v, 0));
        Handler("pictureBox1_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, bx - h, by - v, 0));
        Handler("pictureBox1_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, bx - h, by - v, 0));
    }

    [Fact]
    public void ConditionsAndReflectionValuesAreTheProjects()
    {
        NewProject();
        Square();
        // 条件: view angle, pick tolerance and the first calculation point
        Menu("条件ToolStripMenuItem", f =>
        {
            var d = (Sys_Tikei)f;
            d.txtTikAngle.Text = "30";
            d.txtMouseGosa.Text = "8";
            d.txtSLevel.Text = "1.5";
            d.chkPenNo0.Checked = true;
            d.txtName0.Text = "A";
            d.txtPointX0.Text = "12";
            d.txtPointY0.Text = "34";
            Gui.Ok(d);
        });
        Assert.Equal(-30, tik.Gamen.GetAngle());
        Assert.Equal(8, Main.Tik_Inf.MouseGosa);
        Assert.Equal((12.0, 34.0), Calc().Single());
        // 使用反射率
        Menu("使用反射率ToolStripButton", Text("txtHansya2", "0.35"));
        Assert.Equal(0.35, Main.Tik_Inf.Hansya[2]);

        SaveAndReload();
        Assert.Equal(-30, Main.Tik_Inf.TikAngle);
        Assert.Equal(8, Main.Tik_Inf.MouseGosa);
        Assert.Equal(1.5, Main.Tik_Inf.SLevel);
        Assert.Equal(0.35, Main.Tik_Inf.Hansya[2]);
        Assert.Equal("A", Main.Sansyutu.GetZokusei(0).GetName());
        frm.Dispose();
    }

    [Fact]
    public void CloseAsksToSaveAChangedProject()
    {
        NewProject();
        TypePoints((0, 0));
        // evaluation mode: Yes is refused, so the window stays
        Assert.Equal(new[] { "Ene_Win", "評価版メッセージ" }, Gui.Answer(() => Gui.Click(tik, "閉じるCToolStripMenuItem"), Yes, Gui.Ok));
        Assert.False(tik.IsDisposed);
        Gui.Answer(() => Gui.Click(tik, "閉じるCToolStripMenuItem"), f => f.DialogResult = DialogResult.Cancel);
        Assert.False(tik.IsDisposed);
        Gui.Answer(() => Gui.Click(tik, "閉じるCToolStripMenuItem"), No);
        Assert.True(tik.IsDisposed);
        frm.Dispose();
    }

    /// <summary>Gives a line a flag (LineH_TYPE), shape and depth, and its end points heights.</summary>
    void Kind(int line, LineH_TYPE flag, double h1, double h2, double h = 0, int shape = 0)
    {
        Z(line).SetFlag((int)flag);
        Z(line).SetLineShape(shape);
        Z(line).SetH(h);
        Main.Sokuten.GetZokusei(Z(line).GetPnoSt()).SetH(h1);
        Main.Sokuten.GetZokusei(Z(line).GetPnoEd()).SetH(h2);
    }

    [Fact]
    public void SplitTakesTheHeightOfItsLineTypeAndMergeTheStrongerType()
    {
        NewProject();
        TypePoints((0, 0), (100, 0), (40, 0), (0, 50), (100, 50), (30, 50), (0, 100), (100, 100), (50, 100), (50, 150));
        Menu("全体ToolStripMenuItem");
        Polyline((0, 0), (100, 0));
        Polyline((0, 50), (100, 50));
        Polyline((0, 100), (100, 100));
        Polyline((50, 100), (50, 150));
        Kind(LineOf(0, 0, 100, 0), LineH_TYPE.HL_RYOKEI, -5, -5, -5);
        Kind(LineOf(0, 50, 100, 50), LineH_TYPE.LH_SYOKEI, 0, 10);
        Kind(LineOf(0, 100, 100, 100), LineH_TYPE.HL_RYOKEI, -5, -5, -5);
        Kind(LineOf(50, 100, 50, 150), LineH_TYPE.HL_RYOKEI, -7, -7, -7);

        Menu("線分分割ToolStripMenuItem");
        // a depth line split at a free point: both halves keep the type and depth, so does the point
        Mouse(80, 0);
        Mouse(40, 0);
        Assert.Equal((int)LineH_TYPE.HL_RYOKEI, Z(LineOf(0, 0, 40, 0)).GetFlag());
        Assert.Equal(-5, Z(LineOf(40, 0, 100, 0)).GetH());
        Assert.Equal(-5, Main.Sokuten.GetZokusei(Point(40, 0)).GetH());
        // a terrain line: the height at the point follows the length, 0 to 10 over 100 gives 3 at 30
        Mouse(80, 50);
        Mouse(30, 50);
        Assert.Equal(3, Main.Sokuten.GetZokusei(Point(30, 50)).GetH(), 9);
        Assert.Equal((int)LineH_TYPE.LH_SYOKEI, Z(LineOf(30, 50, 100, 50)).GetFlag());
        // a depth line is not split at a point that holds another depth
        Mouse(80, 100);
        Mouse(50, 101);
        Assert.True(LineOf(0, 100, 100, 100) >= 0 && LineOf(0, 100, 50, 100) < 0);
        Right();

        Menu("線分合成ToolStripMenuItem");
        // terrain and auxiliary: the auxiliary type (HL_KESSEN) wins, with the larger shape
        Z(LineOf(0, 50, 30, 50)).SetFlag((int)LineH_TYPE.HL_KESSEN);
        Z(LineOf(0, 50, 30, 50)).SetLineShape(1);
        Mouse(10, 50);
        Mouse(60, 50);
        int merged = LineOf(0, 50, 100, 50);
        Assert.Equal((int)LineH_TYPE.HL_KESSEN, Z(merged).GetFlag());
        Assert.Equal(1, Z(merged).GetLineShape());
        // two depth lines whose outer ends differ are not merged
        Main.Sokuten.GetZokusei(Point(100, 0)).SetH(-6);
        Mouse(20, 0);
        Mouse(60, 0);
        Assert.True(LineOf(0, 0, 100, 0) < 0 && LineOf(0, 0, 40, 0) >= 0);
        // with the same depth at both ends they are
        Main.Sokuten.GetZokusei(Point(100, 0)).SetH(-5);
        Mouse(20, 0);
        Mouse(60, 0);
        Assert.Equal((int)LineH_TYPE.HL_RYOKEI, Z(LineOf(0, 0, 100, 0)).GetFlag());
        frm.Dispose();
    }

    [Fact]
    public void DeleteInsideAPolygonTakesWhatLiesWhollyInsideWhicheverWayItIsDrawn()
    {
        NewProject();
        // an L-shaped area: (0,0) (200,0) (200,100) (100,100) (100,200) (0,200)
        var area = new[] { (0.0, 0.0), (200.0, 0.0), (200.0, 100.0), (100.0, 100.0), (100.0, 200.0), (0.0, 200.0) };
        TypePoints((50, 50), (150, 50), (50, 150), (150, 150), (60, 60), (250, 60));
        Menu("全体ToolStripMenuItem");
        Polyline((50, 50), (150, 50));     // inside
        Polyline((50, 150), (150, 150));   // crosses the notch: one end outside
        Polyline((60, 60), (250, 60));     // one end outside
        for (int turn = 0; turn < 2; turn++)
        {
            // counter-clockwise first, then clockwise; No keeps everything
            Menu("線分領域内削除ToolStripMenuItem");
            foreach (var p in turn == 0 ? area : Enumerable.Reverse(area)) Mouse(p.Item1, p.Item2);
            Assert.Equal(new[] { "削除" }, Gui.Answer(() => Press(10, 10, MouseButtons.Right), No));
            Assert.Equal(3, Main.Line.GetCount());
        }
        Menu("線分領域内削除ToolStripMenuItem");
        foreach (var p in Enumerable.Reverse(area)) Mouse(p.Item1, p.Item2);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.Equal(2, Main.Line.GetCount());
        Assert.True(LineOf(50, 50, 150, 50) < 0);

        // free points only: (150, 150) lies in the notch, outside; points on lines stay
        Main.Line.DelLine(LineOf(50, 150, 150, 150));
        Menu("点領域内削除ToolStripMenuItem");
        foreach (var p in area) Mouse(p.Item1, p.Item2);
        Gui.Answer(() => Press(10, 10, MouseButtons.Right), Yes);
        Assert.True(Point(50, 50) < 0 && Point(150, 50) < 0 && Point(50, 150) < 0);
        Assert.True(Point(150, 150) >= 0 && Point(60, 60) >= 0);
        // an area with nothing in it asks nothing
        Menu("点領域内削除ToolStripMenuItem");
        foreach (var p in new[] { (300.0, 300.0), (310.0, 300.0), (310.0, 310.0) }) Mouse(p.Item1, p.Item2);
        Right();
        frm.Dispose();
    }

    [Fact]
    public void BlockRecognitionFollowsTheTerrainLineOnTheBlocksSide()
    {
        NewProject();
        // a terrain line (0,0)-(100,0)-(200,0) with a branch (100,0)-(100,100), and a closed square apart
        TypePoints((0, 0), (100, 0), (200, 0), (100, 100), (300, 0), (400, 0), (400, 100), (300, 100));
        Menu("全体ToolStripMenuItem");
        Polyline((0, 0), (100, 0), (200, 0));
        Polyline((100, 0), (100, 100));
        Polyline((300, 0), (400, 0), (400, 100), (300, 100), (300, 0));
        for (int i = 0; i < Main.Line.GetMaxCount(); i++)
            if (Z(i).GetPenNo() >= 0) Z(i).SetFlag((int)LineH_TYPE.LH_SYOKEI);

        Menu("地形ブロック設定ToolStripMenuItem");
        Mouse(50, -50);
        Mouse(50, 50);
        Mouse(350, 50);
        Menu("陸域線確認ToolStripMenuItem");
        (double, double)[] Ends(int b)
        {
            var z = Main.Block.GetZokusei(b);
            return new[] { (z.GetStPnt().x, z.GetStPnt().y), (z.GetEdPnt().x, z.GetEdPnt().y) };
        }
        // below the line, the branch is passed by; above it, the branch is followed
        Mouse(50, -50);
        Assert.Equal(new[] { (0.0, 0.0), (200.0, 0.0) }, Ends(0));
        Mouse(50, 50);
        Assert.Equal(new[] { (100.0, 100.0), (0.0, 0.0) }, Ends(1));
        // a closed line has no ends
        Mouse(350, 50);
        Assert.True(Ends(2)[0].Item1 > 1e7 && Ends(2)[1].Item1 > 1e7);

        // the blocks are the project's; the marks are only a check on screen
        SaveAndReload();
        Assert.Equal(3, Main.Block.GetCount());
        Assert.InRange(Main.Block.GetZokusei(1).GetPoint().y, 49, 51);
        frm.Dispose();
    }

    /// <summary>Control.ModifierKeys as the X11 driver keeps it: Ctrl held or not.</summary>
    static void Ctrl(bool down)
    {
        var asm = typeof(Form).Assembly;
        object keyboard = asm.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        var table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
        table[(int)Keys.ControlKey] = (byte)(down ? 0x80 : 0);
    }

    [Fact]
    public void CtrlClickShowsThePickedLinesDepth()
    {
        NewProject();
        Chains();
        Kind(LineOf(0, 0, 100, 0), LineH_TYPE.HL_RYOKEI, -5.5, -5.5, -5.5);
        Kind(LineOf(100, 0, 200, 0), LineH_TYPE.LH_SYOKEI, 3, 1);
        Kind(LineOf(200, 0, 300, 0), LineH_TYPE.LH_SYOKEI, 1, 0, 0, 1);
        Z(LineOf(0, 200, 100, 200)).SetFlag(4);
        Menu("点追加ToolStripMenuItem");
        var shown = new System.Collections.Generic.List<string>();
        Ctrl(true);
        try
        {
            foreach (var p in new[] { (50.0, 0.0), (150.0, 0.0), (250.0, 0.0), (50.0, 200.0), (0.0, 250.0) })
            {
                Mouse(p.Item1, p.Item2);
                shown.Add(tik.水深ToolStripMenuItem.Text);
                Gui.Field<ContextMenuStrip>(tik, "contextMenuStrip1").Close();
            }
        }
        finally { Ctrl(false); }
        Assert.Equal(new[] { "-5.5m", "1.0m～3.0m", "境界有効", "一定水深", "未定義" }, shown);
        // the clicks were not taken as new points
        Assert.Equal(8, Main.Sokuten.GetCount());
        frm.Dispose();
    }
}
