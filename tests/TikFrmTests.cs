using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

/// <summary>
/// The project window's jobs, run through TikFrm as MainFrm makes it: a new project whose points
/// and lines are entered through the window's own menus, dialogs and mouse handlers.
/// </summary>
public class TikFrmTests
{
    MainFrm frm;
    TikFrm tik;

    /// <summary>A new project through ProjectDialog, as MainFrmTests does; its window is TikFrm.</summary>
    void NewProject()
    {
        string dir = Gui.NewFolder();
        frm = Gui.Start(dir);
        Gui.NewProject(frm, dir);
        tik = (TikFrm)frm.ActiveMdiChild;
    }

    void Menu(string item, params Action<Form>[] answers) => Gui.Answer(() => Gui.Click(tik, item), answers);

    void Handler(string name, object e) =>
        Gui.Call(tik, name, tik.pictureBox1, e);

    void Press(int px, int py, MouseButtons b = MouseButtons.Left)
    {
        var e = new MouseEventArgs(b, 1, px, py, 0);
        Handler("pictureBox1_MouseDown", e);
        Handler("pictureBox1_MouseUp", e);
        Handler("pictureBox1_MouseClick", e);
    }

    (int, int) Pixel(double x, double y)
    {
        tik.Gamen.disp_xy(x, y, out int sx, out int sy);
        return (sx - tik.hScrollBar1.Value, sy - tik.vScrollBar1.Value);
    }

    /// <summary>A left click at the map point (x, y); the windows it opens get the answers (none: none may open).</summary>
    void Mouse(double x, double y, params Action<Form>[] answers)
    {
        var (px, py) = Pixel(x, y);
        var seen = Gui.Answer(() => Press(px, py), answers);
        if (answers.Length == 0) Assert.Empty(seen);
    }

    System.Collections.Generic.List<string> Right(params Action<Form>[] answers)
    {
        var seen = Gui.Answer(() => Press(10, 10, MouseButtons.Right), answers);
        if (answers.Length == 0) Assert.Empty(seen);
        return seen;
    }

    void Drag((double x, double y) a, (double x, double y) b)
    {
        var (ax, ay) = Pixel(a.x, a.y);
        var (bx, by) = Pixel(b.x, b.y);
        Handler("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, ax, ay, 0));
        Handler("pictureBox1_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, bx, by, 0));
        Handler("pictureBox1_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, bx, by, 0));
    }

    /// <summary>The corners of an area for the 領域内 jobs, then the right click that ends it (its question answered).</summary>
    System.Collections.Generic.List<string> Area(string item, Action<Form> answer, params (double x, double y)[] pts)
    {
        Menu(item);
        foreach (var p in pts) Mouse(p.x, p.y);
        return answer == null ? Right() : Right(answer);
    }

    static Action<Form> Yes => f => f.DialogResult = DialogResult.Yes;
    static Action<Form> No => f => f.DialogResult = DialogResult.No;
    static Action<Form> Text(string control, string text) => f =>
    {
        f.Controls.Find(control, true)[0].Text = text;
        Gui.Ok(f);
    };
    static Action<Form> XY(double x, double y) => f =>
    {
        ((Ten_Tuika)f).txtX.Text = x.ToString();
        ((Ten_Tuika)f).txtY.Text = y.ToString();
        Gui.Ok(f);
    };
    static Action<Form> Heights(string h1, string h2, int shape = 0) => f =>
    {
        var d = (Hojyo)f;
        new[] { d.rdoLineShape0, d.rdoLineShape1, d.rdoLineShape2 }[shape].Checked = true;
        d.txtH1.Text = h1;
        d.txtH2.Text = h2;
        Gui.Ok(d);
    };
    static Action<Form> Class(int n) => f =>
    {
        ((RadioButton)f.Controls.Find("rdoHansya" + n, true)[0]).Checked = true;
        Gui.Ok(f);
    };

    /// <summary>Points typed in through 要素入力 ▸ 座標指定 (the dialog stays open for the next one).</summary>
    void TypePoints(params (double x, double y)[] pts) => Menu("座標指定ToolStripMenuItem", f =>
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

    /// <summary>A polyline through the points with 要素入力 ▸ マウス ▸ 線追加; a right click ends it.</summary>
    void Polyline(params (double x, double y)[] pts)
    {
        Menu("線追加ToolStripMenuItem");
        foreach (var p in pts) Mouse(p.x, p.y);
        Right();
    }

    int Point(double x, double y) => frm.Sokuten.GosaSokuten(x, y, 0.01);
    double H(double x, double y) => frm.Sokuten.GetZokusei(Point(x, y)).GetH();
    int LineOf(double x1, double y1, double x2, double y2)
    {
        int a = Point(x1, y1), b = Point(x2, y2);
        for (int i = 0; i < frm.Line.GetMaxCount(); i++)
            if (Z(i).GetPenNo() >= 0 && Math.Min(a, b) == Z(i).GetPnoSt() && Math.Max(a, b) == Z(i).GetPnoEd()) return i;
        return -1;
    }
    CLineZokusei Z(int line) => frm.Line.GetZokusei(line);
    int LALines => Enumerable.Range(0, frm.LALine.GetMaxCount()).Count(i => frm.LALine.GetPenNo(i) >= 0);
    (double, double)[] Calc() => Enumerable.Range(0, frm.Sansyutu.GetMaxCount()).Select(frm.Sansyutu.GetZokusei)
        .Where(z => z.GetPenNo() != 0).Select(z => (z.GetPoint().x, z.GetPoint().y)).ToArray();

    /// <summary>Gives a line a flag (LineH_TYPE), shape and depth, and its end points heights.</summary>
    void Kind(int line, LineH_TYPE flag, double h1, double h2, double h = 0, int shape = 0)
    {
        Z(line).SetFlag((int)flag);
        Z(line).SetLineShape(shape);
        Z(line).SetH(h);
        frm.Sokuten.GetZokusei(Z(line).GetPnoSt()).SetH(h1);
        frm.Sokuten.GetZokusei(Z(line).GetPnoEd()).SetH(h2);
    }

    /// <summary>The layers that the window's Paint draws, each without Paint's catch.</summary>
    void Paint()
    {
        using (var bmp = new System.Drawing.Bitmap(tik.pictureBox1.Width, tik.pictureBox1.Height))
        using (var g = System.Drawing.Graphics.FromImage(bmp))
        {
            int x = tik.hScrollBar1.Value, y = tik.vScrollBar1.Value;
            frm.Draw_Block(tik, g, x, y);
            frm.Draw_BlkSam(tik, g, x, y);
            frm.draw_calrect(tik, g, x, y);
            frm.SansyutuDisp(tik, tik.Gamen, g, x, y);
            frm.draw_point(tik, g, x, y);
            frm.draw_line(tik, g, x, y);
            frm.Draw_LALine(tik, g, x, y);
            frm.Draw_Hansya(tik, tik.Gamen, g, x, y);
        }
    }

    /// <summary>上書き保存 behind the licence check, and the .tik read back into the project.</summary>
    void SaveAndReload()
    {
        Paint();
        Gui.Licensed();
        tik.TikMenuProtect();   // as MainFrm does when the window is activated
        Assert.True(tik.DataFlag);
        Assert.Empty(Gui.Answer(() => Gui.Click(tik, "上書き保存SToolStripMenuItem")));
        Assert.False(tik.DataFlag);
        frm.DataInitial_T1();
        Assert.True(frm.OpenDocument1(tik.Data_FilePath));
        frm.ChkLPInfo(0);
        Paint();
    }

    /// <summary>A square 0..100 with its four sides, fitted in the window.</summary>
    void Square()
    {
        TypePoints((0, 0), (100, 0), (100, 100), (0, 100));
        Menu("全体ToolStripMenuItem");
        Polyline((0, 0), (100, 0), (100, 100), (0, 100), (0, 0));
    }

    /// <summary>An open chain (0,0)-(100,0)-(200,0)-(300,0) and, apart, a closed square 0..100 at y 200..300.</summary>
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
    public void MouseAndTypedPointsAndLinesAreSavedInTheTik()
    {
        NewProject();
        Square();
        Menu("点追加ToolStripMenuItem");
        Mouse(50, 50);
        Mouse(50.1, 50.1);   // within the pick tolerance of that point: nothing added
        Assert.Equal((5, 4), (frm.Sokuten.GetCount(), frm.Line.GetCount()));
        SaveAndReload();
        Assert.Equal((5, 4), (frm.Sokuten.GetCount(), frm.Line.GetCount()));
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
        // 交点 of the two diagonals: No takes the new point away again, Yes keeps it
        Menu("交点ToolStripMenuItem");
        Mouse(25, 25);
        Mouse(75, 25, No);
        Assert.True(Point(50, 50) < 0);
        Mouse(25, 25);
        Mouse(75, 25, Yes);
        // 伸縮点: the bottom side near its end (100, 0), stretched by 10
        Menu("伸縮点ToolStripMenuItem");
        Mouse(95, 0, Text("txtIdou", "10"), Yes);
        // 垂直点: the bottom side, then the point (50, 50)
        Menu("垂直点ToolStripMenuItem");
        Mouse(30, 0);
        Mouse(50, 50, Yes);
        // 角度・距離指定: from the end (0, 100) of the left side, 20 along it turned clockwise by 90°
        Menu("角度距離指定ToolStripMenuItem");
        Mouse(0, 95, f => { ((Kaku_idou)f).txtKyori.Text = "20"; ((Kaku_idou)f).txtKakudo.Text = "90"; Gui.Ok(f); }, Yes);
        Assert.True(Point(50, 50) >= 0 && Point(110, 0) >= 0 && Point(50, 0) >= 0 && Point(20, 100) >= 0);
        Assert.Equal(8, frm.Sokuten.GetCount());
        SaveAndReload();
        Assert.Equal(8, frm.Sokuten.GetCount());
        frm.Dispose();
    }

    [Fact]
    public void LineEditJoinsSplitsMergesMovesEndsAndDeletes()
    {
        NewProject();
        Square();
        TypePoints((50, 0), (50, 50), (200, 200));
        Menu("全体ToolStripMenuItem");
        // 結線 (0, 0) to (50, 50)
        Menu("線分結線ToolStripMenuItem");
        Mouse(0, 0);
        Mouse(50, 50);
        Assert.True(LineOf(0, 0, 50, 50) >= 0);
        // 分割 of the bottom side at (50, 0)
        Menu("線分分割ToolStripMenuItem");
        Mouse(80, 0);
        Mouse(50, 0);
        Assert.True(LineOf(0, 0, 50, 0) >= 0 && LineOf(50, 0, 100, 0) >= 0 && LineOf(0, 0, 100, 0) < 0);
        // 合成 of the two halves
        Menu("線分合成ToolStripMenuItem");
        Mouse(20, 0);
        Mouse(80, 0);
        Assert.True(LineOf(0, 0, 100, 0) >= 0 && LineOf(0, 0, 50, 0) < 0);
        // 端点変更: the end (50, 50) of the diagonal onto (100, 100)
        Menu("線分端点変更ToolStripMenuItem");
        Mouse(50, 50);
        Mouse(100, 100);
        Assert.True(LineOf(0, 0, 100, 100) >= 0 && LineOf(0, 0, 50, 50) < 0);
        // 削除 of the left side, picked and confirmed with a right click
        Menu("線分削除ToolStripMenuItem");
        Mouse(0, 60);
        Right(Yes);
        Assert.True(LineOf(0, 0, 0, 100) < 0);
        SaveAndReload();
        Assert.Equal(4, frm.Line.GetCount());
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
        // 座標移動: (50, 50) typed to (40, 40)
        Menu("点座標移動ToolStripMenuItem");
        Mouse(50, 50, XY(40, 40));
        Assert.True(Point(40, 40) >= 0 && Point(50, 50) < 0);
        // マウス移動: (100, 100) to where the mouse lets it go; its lines follow
        Menu("点マウス移動ToolStripMenuItem");
        Mouse(100, 100);
        var (px, py) = Pixel(120, 110);
        Press(px, py);
        tik.Gamen.mouse_xy(px + tik.hScrollBar1.Value, py + tik.vScrollBar1.Value, out double nx, out double ny);
        int side = LineOf(nx, ny, 0, 100);
        Assert.Equal(nx, Math.Max(Z(side).GetPointSt().x, Z(side).GetPointEd().x));
        // 伸縮移動: along the bottom side towards (100, 0), the points (40, 40) and (60, 60) by 10
        Menu("点伸縮移動ToolStripMenuItem");
        Mouse(90, 0);
        Mouse(40, 40);
        Mouse(60, 60);
        Right(Text("txtIdou", "10"), Yes);
        Assert.True(Point(50, 40) >= 0 && Point(70, 60) >= 0);
        // 削除: a point with lines is not picked, a free one is (here in a dragged box); a right click deletes
        Menu("点削除ToolStripMenuItem");
        Mouse(0, 0);
        Drag((20, 60), (40, 80));
        Right(Yes);
        Assert.True(Point(30, 70) < 0 && Point(0, 0) >= 0);
        SaveAndReload();
        Assert.Equal(6, frm.Sokuten.GetCount());
        Assert.True(Point(nx, ny) >= 0);
        frm.Dispose();
    }

    [Fact]
    public void DepthTerrainAuxiliaryAndConstantDepthLinesAreSetAndReleased()
    {
        NewProject();
        Chains();
        // 水深線 設定: one click takes the whole chain, the right click asks the depth; 解除 frees it
        Menu("水深線設定ToolStripMenuItem");
        Mouse(150, 0);
        Right(Text("txtH", "-5.5"));
        Assert.Equal(new[] { 2, 2, 2, 0, 0 }, Flags);
        Assert.Equal((-5.5, -5.5), (Z(LineOf(200, 0, 300, 0)).GetH(), H(300, 0)));
        Area("水深線領域内解除ToolStripMenuItem", Yes, (-10, -10), (150, -10), (150, 10), (-10, 10));
        Assert.Equal(new[] { 0, 2, 2, 0, 0 }, Flags);
        Menu("水深線解除ToolStripMenuItem");
        Mouse(250, 0);
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Flags);
        // 地形線 単設定 of one side of the square with its two heights, 単解除
        Menu("地形線単設定ToolStripMenuItem");
        Mouse(10, 200, Heights("1", "3"));
        Assert.Equal(new[] { 0, 0, 0, 1, 0 }, Flags);
        Assert.Equal((1.0, 3.0), (H(0, 200), H(100, 200)));
        Menu("地形線単解除ToolStripMenuItem");
        Mouse(50, 200);
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Flags);
        // 地形線 連設定 from the first line of the chain to its last; the heights between follow the length
        Menu("地形線連設定2ToolStripMenuItem");
        Mouse(10, 0);
        Mouse(250, 0, Heights("0", "6"));
        Assert.Equal(new[] { 1, 1, 1, 0, 0 }, Flags);
        Assert.Equal((2.0, 4.0), (Math.Round(H(100, 0), 9), Math.Round(H(200, 0), 9)));
        Menu("地形線連解除ToolStripMenuItem");
        Mouse(10, 0);
        Mouse(250, 0, Yes);
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Flags);
        // 補助線 連設定 (boundary valid), 領域内解除 of part of it, 単解除, 単設定, 連解除
        Menu("補助線連設定ToolStripMenuItem");
        Mouse(10, 0);
        Mouse(250, 0, Heights("0", "0", 1));
        Assert.Equal(new[] { 3, 3, 3, 0, 0 }, Flags);
        Assert.Equal(1, Z(LineOf(100, 0, 200, 0)).GetLineShape());
        Area("補助線領域内解除ToolStripMenuItem", Yes, (150, -10), (350, -10), (350, 10), (150, 10));
        Assert.Equal(new[] { 3, 3, 0, 0, 0 }, Flags);
        Menu("補助線単解除ToolStripMenuItem");
        Mouse(50, 0);
        Menu("補助線単設定ToolStripMenuItem");
        Mouse(0, 250, Heights("2", "2"));
        Assert.Equal(new[] { 0, 3, 0, 0, 3 }, Flags);
        Menu("補助線連解除ToolStripMenuItem");
        Mouse(150, 0);
        Mouse(150, 0, Yes);
        Assert.Equal(new[] { 0, 0, 0, 0, 3 }, Flags);
        // 一定水深線 設定 goes round the square up to the auxiliary side; 解除 and 領域内解除 free it
        Menu("一定水深線設定ToolStripMenuItem");
        Mouse(50, 200);
        Assert.Equal(new[] { 0, 0, 0, 4, 3 }, Flags);
        Assert.Equal(4, Z(LineOf(100, 300, 0, 300)).GetFlag());
        SaveAndReload();
        Assert.Equal(new[] { 0, 0, 0, 4, 3 }, Flags);
        Area("一定水深線領域内解除ToolStripMenuItem", Yes, (-10, 190), (110, 190), (110, 210), (-10, 210));
        Menu("一定水深線解除ToolStripMenuItem");
        Mouse(50, 300);
        Assert.Equal(new[] { 0, 0, 0, 0, 3 }, Flags);
        Assert.Equal(0, Z(LineOf(100, 300, 0, 300)).GetFlag());
        // 地形線 領域内解除
        Z(LineOf(0, 0, 100, 0)).SetFlag(1);
        Area("地形線領域内解除ToolStripMenuItem", Yes, (-10, -10), (110, -10), (110, 10), (-10, 10));
        Assert.Equal(new[] { 0, 0, 0, 0, 3 }, Flags);
        frm.Dispose();
    }

    [Fact]
    public void BlocksReflectionLandAngleLinesAndCalculationPoints()
    {
        NewProject();
        Chains();
        Menu("地形線連設定1ToolStripMenuItem");
        Mouse(10, 0);
        Mouse(250, 0, Heights("1", "1"));
        // 地形ブロック 設定, 陸域線確認 (the ends of the terrain line beside it), マーク消去
        Menu("地形ブロック設定ToolStripMenuItem");
        Mouse(150, 50);
        Menu("陸域線確認ToolStripMenuItem");
        Mouse(150, 50);
        var block = frm.Block.GetZokusei(0);
        Assert.Equal(new[] { 0.0, 300.0 }, new[] { block.GetStPnt().x, block.GetEdPnt().x }.OrderBy(x => x));
        Menu("陸域線消去ToolStripMenuItem");
        Assert.True(block.GetStPnt().x > 1e7);
        // 反射率 単設定 of one line, 連設定 from the first to the last
        Menu("反射率単設定ToolStripMenuItem");
        Mouse(150, 0, Class(3));
        Assert.Equal(3, Z(LineOf(100, 0, 200, 0)).GetHtbl());
        Menu("反射率連設定ToolStripMenuItem");
        Mouse(10, 0);
        Mouse(250, 0, Class(5));
        Assert.Equal(new[] { 5, 5, 5 }, new[] { LineOf(0, 0, 100, 0), LineOf(100, 0, 200, 0), LineOf(200, 0, 300, 0) }.Select(l => Z(l).GetHtbl()));
        // 一定水深ブロック 設定, 編集
        Menu("一定水深ブロック設定ToolStripMenuItem");
        Mouse(50, 250, Text("txtH", "-3"));
        Menu("一定水深ブロック編集ToolStripMenuItem");
        Mouse(50, 250, Text("txtH", "-4"));
        // 陸域角度線 追加: two lines in one go
        Menu("陸域角度線追加ToolStripMenuItem");
        Mouse(0, 100);
        Mouse(100, 100);
        Mouse(200, 100);
        Right();
        // 算出点 マウス追加, 座標追加, マウス移動, 座標移動
        Menu("算出点マウス追加ToolStripMenuItem");
        Mouse(20, 20);
        Menu("算出点座標追加ToolStripMenuItem", f =>
        {
            ((Ten_Tuika)f).txtX.Text = "30";
            ((Ten_Tuika)f).txtY.Text = "150";
            ((Ten_Tuika)f).btnOk.PerformClick();
            ((Ten_Tuika)f).btnCancel.PerformClick();
        });
        Menu("算出点マウス移動ToolStripMenuItem");
        Mouse(20, 20);
        Mouse(250, 150);
        Right();
        Menu("算出点座標移動ToolStripMenuItem");
        Mouse(30, 150, XY(40, 160));
        Assert.Contains((40.0, 160.0), Calc());

        SaveAndReload();
        Assert.Equal((1, 1, -4.0), (frm.Block.GetCount(), frm.BlkSam.GetCount(), frm.BlkSam.GetZokusei(0).GetH()));
        Assert.Equal(5, Z(LineOf(0, 0, 100, 0)).GetHtbl());
        Assert.Equal((2, 2), (LALines, Calc().Length));
        // and away again: 地形ブロック 解除, 一定水深ブロック 解除, 陸域角度線 削除, 算出点 削除 and 全削除
        Menu("地形ブロック解除ToolStripMenuItem");
        Mouse(150, 50);
        Menu("一定水深ブロック解除ToolStripMenuItem");
        Mouse(50, 250);
        Menu("陸域角度線削除ToolStripMenuItem");
        Mouse(50, 100);
        Right(Yes);
        Menu("算出点削除ToolStripMenuItem");
        Mouse(40, 160);
        Assert.Equal((0, 0, 1, 1), (frm.Block.GetCount(), frm.BlkSam.GetCount(), LALines, Calc().Length));
        Menu("算出点全削除ToolStripMenuItem");
        Assert.Empty(Calc());
        frm.Dispose();
    }

    [Fact]
    public void ViewZoomsPansRotatesMeasuresAndShowsCalculationAreas()
    {
        NewProject();
        Square();
        double fit = tik.Gamen.GetScale();
        // 拡大 and 縮小 by a click, about the clicked point; the toolbar buttons are the same jobs
        Gui.Click(tik, "拡大ToolStripButton");
        Mouse(50, 50);
        Assert.Equal(fit * 1.2, tik.Gamen.GetScale(), 9);
        Gui.Click(tik, "縮小ToolStripMenuItem");
        Mouse(50, 50);
        Assert.Equal(fit * 1.2 * 0.8, tik.Gamen.GetScale(), 9);
        // 拡大 of a dragged box: the box 0..50 fills the window
        Menu("拡大ToolStripMenuItem");
        Drag((0, 0), (50, 50));
        Assert.True(tik.Gamen.GetScale() > fit * 1.5);
        Right();
        Menu("全体ToolStripMenuItem");
        Assert.Equal(fit, tik.Gamen.GetScale(), 9);
        // 移動: a drag of (40, 30) pixels moves the view by as much
        int h = tik.hScrollBar1.Value, v = tik.vScrollBar1.Value;
        Menu("移動ToolStripMenuItem");
        var (px, py) = Pixel(50, 50);
        var to = new MouseEventArgs(MouseButtons.Left, 1, px - 40, py - 30, 0);
        Handler("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, px, py, 0));
        Handler("pictureBox1_MouseMove", to);
        Handler("pictureBox1_MouseUp", to);
        Assert.Equal((h + 40, v + 30), (tik.hScrollBar1.Value, tik.vScrollBar1.Value));
        Right();
        // the mouse wheel zooms by 1.2 a notch; the scroll bars move the view
        Menu("全体ToolStripMenuItem");
        Handler("TikFrm_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, tik.pictureBox1.Width / 2, tik.pictureBox1.Height / 2, 120));
        Assert.Equal(fit * 1.2, tik.Gamen.GetScale(), 9);
        tik.hScrollBar1.Value += 5;
        Assert.True(Gui.Field<ToolStripMenuItem>(tik, "移動ToolStripMenuItem").Enabled);
        Menu("再表示ToolStripMenuItem");
        // 回転 about (0, 0) so that (100, 100) lies level; the angle is the project's
        Menu("全体ToolStripMenuItem");
        Menu("回転ToolStripMenuItem");
        Mouse(0, 0);
        Mouse(100, 100);
        Assert.Equal(tik.Gamen.GetAngle(), frm.Tik_Inf.TikAngle);
        tik.Gamen.disp_xy(0, 0, out int ax, out int ay);
        tik.Gamen.disp_xy(100, 100, out int bx, out int by);
        Assert.InRange(by - ay, -2, 2);
        double angle = frm.Tik_Inf.TikAngle;
        // 計測 shows the distance from (0, 0) to (100, 0)
        Menu("全体ToolStripMenuItem");
        Menu("計測ToolStripMenuItem");
        Mouse(0, 0);
        string shown = null;
        Mouse(100, 0, f => { shown = ((Ten_idou)f).txtIdou.Text; f.Close(); });
        Assert.InRange(double.Parse(shown), 98, 102);
        // 設定情報: the reflection item and its button go together
        Gui.Click(tik, "反射率TToolStripButton");
        Assert.True(Gui.Field<ToolStripMenuItem>(tik, "反射率TToolStripMenuItem").Checked);
        Gui.Field<ToolStripMenuItem>(tik, "陸域角度線TToolStripMenuItem").Checked = true;
        // 表示計算領域 lists the project's .ene files and reads the chosen one's areas
        using (var w = new BinaryWriter(File.Create(Path.Combine(frm.m_DefPathName, "calc.ene"))))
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
        Assert.Equal((1, 10.0), (frm.CalC_Tik, frm.CalA_Tik[0].GetPoint().x));
        Paint();
        Handler("表示計算領域ToolStripDropDownButton_DropDownItemClicked", new ToolStripItemClickedEventArgs(list.DropDownItems[0]));
        Assert.Equal(0, frm.CalC_Tik);
        SaveAndReload();
        Assert.Equal(angle, frm.Tik_Inf.TikAngle);
        frm.Dispose();
    }

    [Fact]
    public void ConditionsAndReflectionValuesAreTheProjects()
    {
        NewProject();
        Square();
        // 条件: view angle, pick tolerance, land level and the first calculation point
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
        Assert.Equal((12.0, 34.0), Calc().Single());
        // 使用反射率, from its toolbar button
        Menu("使用反射率ToolStripButton", Text("txtHansya2", "0.35"));
        SaveAndReload();
        Assert.Equal((-30.0, 8, 1.5, 0.35), (frm.Tik_Inf.TikAngle, frm.Tik_Inf.MouseGosa, frm.Tik_Inf.SLevel, frm.Tik_Inf.Hansya[2]));
        Assert.Equal("A", frm.Sansyutu.GetZokusei(0).GetName());
        frm.Dispose();
    }

    [Fact]
    public void CloseAsksToSaveAChangedProject()
    {
        NewProject();
        TypePoints((0, 0));
        // evaluation mode: Yes is refused, so the window stays; so it does on Cancel; No closes it
        Assert.Equal(new[] { "Ene_Win", "評価版メッセージ" }, Gui.Answer(() => Gui.Click(tik, "閉じるCToolStripMenuItem"), Yes, Gui.Ok));
        Gui.Answer(() => Gui.Click(tik, "閉じるCToolStripMenuItem"), f => f.DialogResult = DialogResult.Cancel);
        Assert.False(tik.IsDisposed);
        Gui.Answer(() => Gui.Click(tik, "閉じるCToolStripMenuItem"), No);
        Assert.True(tik.IsDisposed);
        frm.Dispose();
    }

    /// <summary>Control.ModifierKeys as the X11 driver keeps it: Ctrl held or not.</summary>
    static void Ctrl(bool down)
    {
        object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
            .GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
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
        Assert.Equal(8, frm.Sokuten.GetCount());   // and no point was added
        frm.Dispose();
    }

    // The rules the jobs rest on.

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
        Assert.Equal((-5.0, -5.0), (Z(LineOf(40, 0, 100, 0)).GetH(), H(40, 0)));
        // a terrain line: the height at the point follows the length, 0 to 10 over 100 gives 3 at 30
        Mouse(80, 50);
        Mouse(30, 50);
        Assert.Equal(3, H(30, 50), 9);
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
        Assert.Equal(((int)LineH_TYPE.HL_KESSEN, 1), (Z(merged).GetFlag(), Z(merged).GetLineShape()));
        // two depth lines whose outer ends differ are not merged; with the same depth they are
        frm.Sokuten.GetZokusei(Point(100, 0)).SetH(-6);
        Mouse(20, 0);
        Mouse(60, 0);
        Assert.True(LineOf(0, 0, 100, 0) < 0 && LineOf(0, 0, 40, 0) >= 0);
        frm.Sokuten.GetZokusei(Point(100, 0)).SetH(-5);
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
        var back = Enumerable.Reverse(area).ToArray();
        TypePoints((50, 50), (150, 50), (50, 150), (150, 150), (60, 60), (250, 60));
        Menu("全体ToolStripMenuItem");
        Polyline((50, 50), (150, 50));     // inside
        Polyline((50, 150), (150, 150));   // across the notch: one end outside
        Polyline((60, 60), (250, 60));     // one end outside
        // counter-clockwise and clockwise the same line is picked; No keeps it
        Assert.Equal(new[] { "削除" }, Area("線分領域内削除ToolStripMenuItem", No, area));
        Assert.Equal(3, frm.Line.GetCount());
        Area("線分領域内削除ToolStripMenuItem", Yes, back);
        Assert.Equal(2, frm.Line.GetCount());
        Assert.True(LineOf(50, 50, 150, 50) < 0);
        // free points only; (150, 150) lies in the notch, outside
        frm.Line.DelLine(LineOf(50, 150, 150, 150));
        Area("点領域内削除ToolStripMenuItem", Yes, area);
        Assert.True(Point(50, 50) < 0 && Point(150, 50) < 0 && Point(50, 150) < 0);
        Assert.True(Point(150, 150) >= 0 && Point(60, 60) >= 0);
        // an area with nothing in it asks nothing
        Area("点領域内削除ToolStripMenuItem", null, (300, 300), (310, 300), (310, 310));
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
        for (int i = 0; i < frm.Line.GetMaxCount(); i++)
            if (Z(i).GetPenNo() >= 0) Z(i).SetFlag((int)LineH_TYPE.LH_SYOKEI);
        Menu("地形ブロック設定ToolStripMenuItem");
        Mouse(50, -50);
        Mouse(50, 50);
        Mouse(350, 50);
        (double, double)[] Ends(int b) => new[] { frm.Block.GetZokusei(b).GetStPnt(), frm.Block.GetZokusei(b).GetEdPnt() }.Select(p => (p.x, p.y)).ToArray();
        Menu("陸域線確認ToolStripMenuItem");
        // below the line the branch is passed by; above it the branch is followed
        Mouse(50, -50);
        Assert.Equal(new[] { (0.0, 0.0), (200.0, 0.0) }, Ends(0));
        Mouse(50, 50);
        Assert.Equal(new[] { (100.0, 100.0), (0.0, 0.0) }, Ends(1));
        // a closed line has no ends
        Mouse(350, 50);
        Assert.True(Ends(2)[0].Item1 > 1e7 && Ends(2)[1].Item1 > 1e7);
        // the blocks are the project's; the marks are only a check on screen
        SaveAndReload();
        Assert.Equal(3, frm.Block.GetCount());
        frm.Dispose();
    }
}
