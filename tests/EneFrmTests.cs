/*
 * Drives Ene_Win's MainFrm and EneFrm the way a user would, through menu items, toolbar buttons
 * and the picture box's mouse handlers, answering each dialog they open and then checking the
 * document state left behind. EneSite builds the shared fixture: a project with a rectangular land
 * outline below y = 0 and three straight depth lines, saved as site/site.tik, then a calculation
 * document with mesh pitch 20, one or two calculation areas dragged over it, and the depths of
 * 水深計算. EneSite.Depth gives the depth expected at any y, so mesh values can be compared with it.
 * Drawing positions become picture-box pixels through the view's current scale and scroll, so
 * clicks follow whatever zoom the test last set. The rule tests build EneFrm directly instead, and
 * one writes .ene files of older layouts byte by byte to check what OpenDocument1 reads from each.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

/// <summary>
/// A project made through the window with a known terrain, and a calculation document made by
/// 新規作成 as MainFrm makes it. North is +y; land lies below y = 0 (a closed terrain outline,
/// flag 1, elevation 0, with its block marker); depth lines (flag 2) at y = 300, 700 and 1200 have
/// elevations -5, -10 and -20, so the depth is piecewise linear in y.
/// </summary>
static class EneSite
{
    /// <summary>
    /// Interpolates linearly between the shore (depth 0 at y = 0) and the depth lines, and the
    /// branches meet at each line: y = 300 gives 300 / 60 = 5 and 5 + 0 / 80 = 5; y = 700 gives 5 +
    /// 400 / 80 = 10; y = 1200 gives 10 + 500 / 50 = 20. For example, y = 500 gives 5 + 200 / 80 =
    /// 7.5.
    /// </summary>
    public static double Depth(double y) => y < 300 ? y / 60 : y < 700 ? 5 + (y - 300) / 80 : 10 + (y - 700) / 50;

    /// <summary>
    /// Returns the main window, and in site the folder dir/site that holds site.tik and every file
    /// a calculation document writes next to it.
    /// </summary>
    public static MainFrm Project(out string site)
    {
        string dir = Gui.NewFolder();
        var frm = Gui.Start(dir);
        Gui.NewProject(frm, dir);
        site = Path.Combine(dir, "site");
        frm.Tik_Inf.JihokuDeg = 90;
        // The four corners at elevation 0 span x -200..1200 and y -300..0, listed in order so that
        // a-b, b-c, c-d, d-a close the outline.
        int a = Point(frm, -200, 0, 0), b = Point(frm, 1200, 0, 0), c = Point(frm, 1200, -300, 0), d = Point(frm, -200, -300, 0);
        Line(frm, a, b, 1, 0); Line(frm, b, c, 1, 0); Line(frm, c, d, 1, 0); Line(frm, d, a, 1, 0);
        // The block marker sits at the middle of the land rectangle.
        frm.Block.AddBlock(500, -150);
        // Each depth line runs across the whole width with both end points and the line itself at
        // the same elevation, so the depth varies only with y.
        foreach (var (y, h) in new[] { (300.0, -5.0), (700.0, -10.0), (1200.0, -20.0) })
            Line(frm, Point(frm, -200, y, h), Point(frm, 1200, y, h), 2, h);
        // The save has to succeed here, since the documents made later read this terrain and the
        // .cmh names site.tik.
        Assert.True(frm.SaveDocument1(Path.Combine(site, "site.tik")));
        return frm;
    }

    /// <summary>
    /// The number Add3Sokuten returns is the point id that Line passes on as the line's end points.
    /// </summary>
    static int Point(MainFrm frm, double x, double y, double h) => frm.Sokuten.Add3Sokuten(0, x, y, h, 0);

    static void Line(MainFrm frm, int p0, int p1, int flag, double h)
    {
        // The end coordinates are read back from the stored points, so a line always matches the
        // points it names.
        CPointD a = frm.Sokuten.GetZokusei(p0).GetPoint(), b = frm.Sokuten.GetZokusei(p1).GetPoint();
        frm.Line.AddLine(a.x, a.y, b.x, b.y, 0, 0, 0, h, flag, p0, p1);
    }

    /// <summary>新規作成 (behind the licence check), mesh pitch 20 set in 波条件.</summary>
    public static EneFrm Document(MainFrm frm)
    {
        Gui.NewDocument(frm);
        // The document made by 新規作成 becomes the main window's active MDI child, which is how it is
        // reached here.
        var ene = (EneFrm)frm.ActiveMdiChild;
        // Mesh pitch 20 is what every test that works in cell units (i * 20, j * 20) counts on.
        Conditions(ene, s => s.txtMPit0.Text = "20");
        return ene;
    }

    /// <summary>波条件 with the values that set puts in, validated as on leaving each box, then OK.</summary>
    public static void Conditions(EneFrm ene, Action<SysNami> set) =>
        Gui.Answer(() => Gui.Click(ene, "波条件ToolStripMenuItem"), f => { set((SysNami)f); f.ValidateChildren(); Gui.Ok(f); });

    /// <summary>計算領域追加 by a drag: area 0 over the shore, area 1 (pitch 40) offshore of it.</summary>
    public static void Areas(EneFrm ene, int count)
    {
        Gui.Click(ene, "計算領域追加ToolStripMenuItem");
        // Area 0 reaches from y 650 down to -50, past the shore into the land, so its lower rows
        // are land cells.
        Drag(ene, 100, 650, 900, -50);
        if (count > 1)
        {
            Gui.Click(ene, "計算領域追加ToolStripMenuItem");
            // Area 1 is dragged from y 1150 to 400, overlapping area 0; the area that results
            // starts on area 0's top edge instead.
            Drag(ene, 0, 1150, 1000, 400);
        }
        // The right click ends the add mode before the count is checked.
        Click(ene, 0, 0, MouseButtons.Right);
        Assert.Equal(count, ene.CalACnt);
    }

    /// <summary>A document with its areas and the depths of 水深計算.</summary>
    public static EneFrm Computed(MainFrm frm, int areas)
    {
        var ene = Document(frm);
        Areas(ene, areas);
        // 水深計算 shows one window, 開始確認, which is confirmed; CalSw 1 then shows the depths were
        // computed.
        Assert.Equal(new[] { "開始確認" }, Gui.Answer(() => Gui.Click(ene, "水深計算ToolStripMenuItem"), Gui.Ok));
        Assert.Equal(1, ene.Ene_Inf.CalSw);
        return ene;
    }

    /// <summary>The picture box position of a drawing point.</summary>
    public static System.Drawing.Point At(EneFrm ene, double x, double y)
    {
        // disp_xy gives the pixel on the whole drawing surface; taking away the scroll bar
        // positions gives the pixel inside the visible picture box, so X = 800 with the scroll at
        // 300 clicks at 500.
        ene.Gamen.disp_xy(x, y, out int X, out int Y);
        return new System.Drawing.Point(X - ene.hScrollBar1.Value, Y - ene.vScrollBar1.Value);
    }

    /// <summary>
    /// Calls the named handler directly with pictureBox1 as sender and a single click of button b
    /// at p.
    /// </summary>
    public static void Mouse(EneFrm ene, string handler, System.Drawing.Point p, MouseButtons b = MouseButtons.Left) =>
        Gui.Call(ene, handler, ene.pictureBox1, new MouseEventArgs(b, 1, p.X, p.Y, 0));

    public static void Click(EneFrm ene, double x, double y, MouseButtons b = MouseButtons.Left) =>
        Mouse(ene, "pictureBox1_MouseClick", At(ene, x, y), b);

    /// <summary>Press at (x0, y0), move, release at (x1, y1), in drawing units.</summary>
    public static void Drag(EneFrm ene, double x0, double y0, double x1, double y1)
    {
        // The move at the midpoint comes before the end so the handlers see motion between press
        // and release; a drag whose two ends are the same point is a press and release in one
        // place, which the zoom and slope steps use.
        Mouse(ene, "pictureBox1_MouseDown", At(ene, x0, y0));
        Mouse(ene, "pictureBox1_MouseMove", At(ene, (x0 + x1) / 2, (y0 + y1) / 2), MouseButtons.None);
        Mouse(ene, "pictureBox1_MouseMove", At(ene, x1, y1), MouseButtons.None);
        Mouse(ene, "pictureBox1_MouseUp", At(ene, x1, y1));
    }

    /// <summary>The text of a Mono message box.</summary>
    public static string Text(Form box) =>
        (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);

    /// <summary>
    /// Row i runs along y and column j along x; GetLSsw gives the index GetValue takes, and land
    /// cells have a negative one, so H must be called only for wet cells.
    /// </summary>
    public static float H(CDigitalMap dm, int i, int j) => dm.GetValue(dm.GetLSsw(i, j)).GetH();

    /// <summary>
    /// The range is inclusive on both ends.
    /// </summary>
    public static void Near(double expected, double actual, double within) => Assert.InRange(actual, expected - within, expected + within);
}

public class EneFrmFileTests
{
    [Fact]
    public void SaveSaveAsReopenAndClose()
    {
        var frm = EneSite.Project(out string site);
        var ene = EneSite.Computed(frm, 1);
        // The new document is named calc, so saving writes calc.ene, calc.txt and calc.dpt in the
        // site folder and clears DataFlag.
        Gui.Click(ene, "上書き保存SToolStripMenuItem");
        Assert.False(ene.DataFlag);
        foreach (string ext in new[] { "ene", "txt", "dpt" })
            Assert.True(File.Exists(Path.Combine(site, "calc." + ext)), ext);

        // A .cmh with known content is put next to calc.ene to show that 名前を付けて保存 carries it over
        // to copy.cmh.
        File.WriteAllText(Path.Combine(site, "calc.cmh"), "1");
        var seen = Gui.Answer(() => Gui.Click(ene, "名前を付けて保存AToolStripMenuItem"), f =>
        {
            // The save dialog lists only the one .ene in the folder; typing copy and confirming
            // saves under that name.
            Assert.Equal(new[] { "calc.ene" }, ((TreeDialog)f).lstFList.Items.Cast<string>());
            ((TreeDialog)f).txtFName.Text = "copy";
            Gui.Ok(f);
        });
        Assert.Equal(new[] { "名前を付けて保存" }, seen);
        // The window title follows the new name, and the depth file and the .cmh are written under
        // it as well.
        Assert.Equal("copy.ene", ene.Text);
        Assert.True(File.Exists(Path.Combine(site, "copy.dpt")));
        Assert.Equal("1", File.ReadAllText(Path.Combine(site, "copy.cmh")));

        // 閉じる asks about a change; Cancel keeps the window, No closes it unsaved
        Gui.Click(ene, "磁北設定ToolStripMenuItem");
        EneSite.Click(ene, 500, 500);
        Assert.True(ene.DataFlag);
        Gui.Answer(() => Gui.Click(ene, "閉じるCToolStripMenuItem"), f => Gui.Press(f, "Cancel"));
        Assert.False(ene.IsDisposed);
        Gui.Answer(() => Gui.Click(ene, "閉じるCToolStripMenuItem"), f => Gui.Press(f, "No"));
        Assert.True(ene.IsDisposed);

        Gui.Answer(() => Gui.Click(frm, "開くOToolStripMenuItem"), f =>
        {
            var dlg = (TreeDialog)f;
            // The open dialog lists a calculation document with the ［屈折データ］ prefix before its file
            // name.
            dlg.lstFList.SelectedItem = "［屈折データ］copy.ene";
            Gui.Ok(dlg);
        });
        var back = Assert.IsType<EneFrm>(frm.ActiveMdiChild);
        Assert.Equal("copy.ene", back.Text);
        Assert.Equal(1, back.Ene_Inf.CalSw);
        // The north mark set after the save was dropped by No, so the reopened file holds
        // 99999999.999, the same value 磁北消去 leaves for no mark.
        Assert.Equal(99999999.999, back.Zmn_Inf[0].JihokuPos.x);
        // Row 10 lies 10 * 20 above the area origin, so its depth must match EneSite.Depth there
        // to 2 decimal places; the depths survived the save and reopen.
        Assert.Equal(EneSite.Depth(back.CalArea[0].GetPoint().y + 20 * 10), EneSite.H(back.DigitalMap[0], 10, 3), 2);
        frm.Dispose();
    }
}

public class EneFrmViewTests
{
    [Fact]
    public void ZoomFitSheetRotateTogglesAndFrames()
    {
        var frm = EneSite.Project(out _);
        var ene = EneSite.Document(frm);
        EneSite.Areas(ene, 1);
        Gui.Click(ene, "全体ToolStripMenuItem");
        // The fit scale of 全体 is the baseline the zoom steps are measured from.
        double all = ene.Gamen.GetScale();
        Gui.Click(ene, "拡大ToolStripMenuItem");
        // A press without motion at one place makes one 拡大 step, multiplying the scale by 1.2; the
        // 縮小 step then multiplies by 0.8, giving 0.96 of the fit.
        EneSite.Drag(ene, 500, 300, 500, 300);
        Assert.Equal(all * 1.2, ene.Gamen.GetScale(), 6);
        Gui.Click(ene, "縮小ToolStripMenuItem");
        EneSite.Drag(ene, 500, 300, 500, 300);
        Assert.Equal(all * 1.2 * 0.8, ene.Gamen.GetScale(), 6);
        // The right click leaves the zoom mode; 移動 then puts the view in mode 15.
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "移動ToolStripMenuItem");
        Assert.Equal(15, ene.Disp_Sw[0]);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "全体ToolStripMenuItem");
        // 全体 returns to exactly the fit scale, whatever zooming came before.
        Assert.Equal(all, ene.Gamen.GetScale(), 6);

        // 基準画面 fits the drawing sheet, from its menu item as from its toolbar button
        Gui.Click(ene, "基準画面ToolStripMenuItem");
        double sheet = ene.Gamen.GetScale();
        Assert.NotEqual(all, sheet, 6);
        Gui.Click(ene, "全体ToolStripMenuItem");
        Gui.Click(ene, "基準画面ToolStripButton");
        // The toolbar button fits the same sheet scale as the menu item, to 9 places.
        Assert.Equal(sheet, ene.Gamen.GetScale(), 9);

        // 回転 only when the drawing angle is set by hand
        Assert.False(Gui.Field<ToolStripMenuItem>(ene, "回転ToolStripMenuItem").Enabled);
        // Choosing the hand-set drawing angle in 波条件 enables 回転.
        Gui.Answer(() => Gui.Click(ene, "波条件ToolStripMenuItem"), f => { ((SysNami)f).rdoAngleFlag1.Checked = true; Gui.Ok(f); });
        Gui.Click(ene, "全体ToolStripMenuItem");
        Gui.Click(ene, "回転ToolStripMenuItem");
        // The first press picks the rotation's first point (mode 31) and the second press ends it
        // (mode 30); the angle it sets becomes both the view angle and the document's ZumenAngle.
        EneSite.Mouse(ene, "pictureBox1_MouseDown", EneSite.At(ene, -200, 0));
        Assert.Equal(31, ene.Disp_Sw[0]);
        EneSite.Mouse(ene, "pictureBox1_MouseDown", EneSite.At(ene, 500, 300));
        Assert.Equal(30, ene.Disp_Sw[0]);
        Assert.NotEqual(0, ene.Gamen.GetAngle());
        Assert.Equal(ene.Gamen.GetAngle(), ene.Ene_Inf.ZumenAngle);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);

        // a 設定情報 item and its toolbar button share one flag
        Gui.Click(ene, "計算格子ToolStripMenuItem");
        // The menu item and its toolbar button stay in step both ways: one click on the item sets
        // the flag and checks the button, one click on the button clears both.
        Assert.True(ene.Ene_Inf.m_bCross);
        Assert.True(Gui.Field<ToolStripButton>(ene, "計算格子ToolStripButton").Checked);
        Gui.Click(ene, "計算格子ToolStripButton");
        Assert.False(ene.Ene_Inf.m_bCross || Gui.Field<ToolStripMenuItem>(ene, "計算格子ToolStripMenuItem").Checked);
        Gui.Click(ene, "水深線ToolStripMenuItem");
        // One click leaves m_bWLine off, so a new document starts with it on.
        Assert.False(ene.Ene_Inf.m_bWLine);
        // drawing toggles: contour and digital map make FlagDC's two bits; the two maps exclude each other
        Gui.Click(ene, "コンター作図ToolStripButton");
        Gui.Click(ene, "デジタルマップ作図ToolStripButton");
        // After both toolbar buttons FlagDC is 3; the wave-direction map sets DigKind 2 and
        // unchecks the other digital map button.
        Assert.Equal((3, 0), (ene.Ene_Inf.FlagDC, ene.Ene_Inf.DigKind));
        Gui.Click(ene, "デジタルマップ波向作図ToolStripButton");
        Assert.Equal((3, 2), (ene.Ene_Inf.FlagDC, ene.Ene_Inf.DigKind));
        Assert.False(Gui.Field<ToolStripButton>(ene, "デジタルマップ作図ToolStripButton").Checked);
        Gui.Click(ene, "水深デジタルマップ作図ToolStripButton");
        Assert.Equal(1, ene.Ene_Inf.FlagDH);

        // 図面枠 drop-down: sheet 2 and back
        var frames = Gui.Field<ToolStripDropDownButton>(ene, "図面枠ToolStripDropDownButton");
        // Each item is clicked with the drop-down open, as from the mouse; item 1 selects sheet 2
        // (CurZmnNo 1) and its name becomes the button's text.
        frames.ShowDropDown();
        frames.DropDownItems[1].PerformClick();
        Assert.Equal((1, "図面枠２"), (ene.Ene_Inf.CurZmnNo, frames.Text));
        frames.ShowDropDown();
        frames.DropDownItems[0].PerformClick();
        frames.HideDropDown();
        Assert.Equal(0, ene.Ene_Inf.CurZmnNo);

        // コンター高さ確認 lists the drawn contour heights and marks the lines of the one picked
        ene.ContGroup[0].SetmyMaxCount(2);
        ene.ContGroup[0].NewMemPolyLine();
        ene.ContGroup[0].SetmyCount(2);
        for (int k = 0; k < 2; k++)
        {
            var line = new CContPolyLine();
            line.SetCount(2);
            line.SetZ(1.5 + k);
            line.NewMemPoint();
            ene.ContGroup[0].SetCopy(k, line);
            for (int j = 0; j < 2; j++)
                ene.ContGroup[0].PGetContPoint(k, j).DrawFlag = 1;
        }
        // Called directly so the heights of the drawn lines fill the drop-down before it is read.
        ene.Reg_HConfirm();
        ene.Menu_HConfirm();
        var heights = Gui.Field<ToolStripDropDownButton>(ene, "コンター高さ確認ToolStripDropDownButton");
        Assert.True(heights.Enabled);
        // The item's text is parsed and compared within 1e-6, so the check does not depend on how
        // many decimals the item shows.
        var item = heights.DropDownItems.Cast<ToolStripItem>().Single(x => Math.Abs(GlobalObjects.conv_stod(x.Text) - 2.5) < 1e-6);
        heights.ShowDropDown();
        item.PerformClick();
        heights.HideDropDown();
        Assert.Equal((0, 1), (ene.ContGroup[0].PGetContPoint(0, 0).SelSw, ene.ContGroup[0].PGetContPoint(1, 1).SelSw));
        frm.Dispose();
    }
}

public class EneFrmSettingsTests
{
    [Fact]
    public void ConditionsMarksAndLabels()
    {
        var frm = EneSite.Project(out _);
        var ene = EneSite.Document(frm);
        // The pitch Document set through 波条件.
        Assert.Equal(20, ene.CalArea[0].GetMeshPitch());
        // a mesh pitch of 0 is refused on OK, and the pitch is kept
        string text = null;
        Form nami = null;
        Gui.Answer(() => Gui.Click(ene, "波条件ToolStripMenuItem"), f =>
        {
            nami = f;
            ((SysNami)f).txtMPit0.Text = "0";
            f.ValidateChildren();
            // OK is posted with BeginInvoke so it runs inside the dialog's own loop after this
            // callback returns; the refusal message box it raises is answered by the next
            // callback.
            f.BeginInvoke((Action)(() => Gui.Ok(f)));
        }, f =>
        {
            text = EneSite.Text(f);
            f.Close();
            // キャンセル once the refused close has returned
            var later = new Timer { Interval = 200 };
            // The timer lets the refused OK finish before キャンセル is pressed; it disposes itself on
            // its first tick so it fires once.
            later.Tick += (s, e) => { later.Dispose(); Gui.Field<Button>(nami, "btnCancel").PerformClick(); };
            later.Start();
        });
        Assert.Equal("メッシュピッチは正数を指定して下さい。", text);
        // Cancelling after the refusal leaves the pitch as it was.
        Assert.Equal(20, ene.CalArea[0].GetMeshPitch());
        Gui.Answer(() => Gui.Click(ene, "図面条件ToolStripMenuItem"), f =>
        {
            var d = (Sys_Zumen)f;
            // Sheet 2 is chosen, and a box with letters makes ValidateChildren false until its
            // text is put back.
            d.cmbCurZmnNo.SelectedIndex = 1;
            // a box left with letters holds the window until it is mended
            string top = d.txtMTop.Text;
            d.txtMTop.Text = "abc";
            Assert.False(d.ValidateChildren());
            d.txtMTop.Text = top;
            Gui.Ok(f);
        });
        Assert.Equal(1, ene.Ene_Inf.CurZmnNo);
        // Back to sheet 1 so the marks below land in Zmn_Inf[0].
        Gui.Answer(() => Gui.Click(ene, "図面条件ToolStripMenuItem"), f => { ((Sys_Zumen)f).cmbCurZmnNo.SelectedIndex = 0; Gui.Ok(f); });
        Gui.Click(ene, "全体ToolStripMenuItem");

        Gui.Click(ene, "図面枠配置ToolStripMenuItem");
        EneSite.Click(ene, 400, 300);
        // Within 10 because the click is rounded to a whole pixel, so the point stored can differ
        // from the one asked for by about a pixel's worth of drawing units.
        EneSite.Near(400, ene.Zmn_Inf[0].ZumenX, 10);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "磁北設定ToolStripMenuItem");
        EneSite.Click(ene, 800, 800);
        EneSite.Near(800, ene.Zmn_Inf[0].JihokuPos.y, 10);
        Gui.Click(ene, "磁北消去ToolStripMenuItem");
        // 磁北消去 takes effect from the menu at once, resetting the mark to the no-mark value.
        Assert.Equal(99999999.999, ene.Zmn_Inf[0].JihokuPos.y);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "入射方向設定ToolStripMenuItem");
        EneSite.Click(ene, 200, 800);
        EneSite.Near(200, ene.Zmn_Inf[0].NPos.x, 10);
        Gui.Click(ene, "入射方向消去ToolStripMenuItem");
        Assert.Equal(99999999.999, ene.Zmn_Inf[0].NPos.x);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);

        // 作図文字: set, pick and move, right click to edit, delete
        Gui.Click(ene, "作図文字設定ToolStripMenuItem");
        // A click in 作図文字設定 opens MojiDlg; the text and size typed become text 0 of sheet 1.
        Gui.Answer(() => EneSite.Click(ene, 300, 900), f => { ((MojiDlg)f).txtMoji.Text = "港"; ((MojiDlg)f).txtSize.Text = "5"; Gui.Ok(f); });
        Assert.Equal((1, "港", 5.0), (ene.Moji[0].GetCount(), ene.Moji[0].GetString(0), ene.Moji[0].GetSize(0)));
        Gui.Click(ene, "作図文字編集ToolStripMenuItem");
        // In 作図文字編集 the first click picks the text and the second moves it to the new place.
        EneSite.Click(ene, 300, 900);
        EneSite.Click(ene, 350, 600);
        EneSite.Near(600, ene.Moji[0].GetPoint(0).y, 10);
        // A right click on the moved text opens its dialog to change the string; the view is in
        // mode 66 afterwards.
        Gui.Answer(() => EneSite.Click(ene, 350, 600, MouseButtons.Right), f => { ((MojiDlg)f).txtMoji.Text = "漁港"; Gui.Ok(f); });
        Assert.Equal(("漁港", 66), (ene.Moji[0].GetString(0), ene.Disp_Sw[0]));
        Gui.Click(ene, "作図文字消去ToolStripMenuItem");
        EneSite.Click(ene, 350, 600);
        Assert.Equal(0, ene.Moji[0].GetCount());
        frm.Dispose();
    }

    [Fact]
    public void CalculationAreasAddModifyDelete()
    {
        var frm = EneSite.Project(out _);
        var ene = EneSite.Document(frm);
        EneSite.Areas(ene, 2);
        var a1 = ene.CalArea[1];
        // Area 1 takes pitch 40, twice area 0's, and an even number of columns.
        Assert.Equal(40, a1.GetMeshPitch());
        Assert.Equal(0, a1.GetMeshCountX() % 2);
        // area 1 sits on area 0's top edge
        Assert.Equal(ene.CalArea[0].GetPoint().y + (ene.CalArea[0].GetMeshCountY() - 0.5) * 20 + 20, a1.GetPoint().y, 6);
        // The height runs from area 0's top edge up to about the drag's 1150, so the range allows
        // for rounding to whole 40 cells.
        Assert.InRange(a1.GetMeshCountY() * 40, 440, 520);

        Gui.Click(ene, "計算領域修正ToolStripMenuItem");
        EneSite.Click(ene, 500, 1000);
        // A click inside area 1 in 計算領域修正 selects it: mode 82 with CalA_No 1.
        Assert.Equal((82, 1), (ene.Disp_Sw[0], ene.CalA_No));
        EneSite.Drag(ene, 0, 1000, 1000, 400);
        // Dragging again from y 1000 down to 400 shrinks area 1, since its bottom stays on area
        // 0's top edge.
        Assert.InRange(ene.CalArea[1].GetMeshCountY() * 40, 300, 400);
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        // Two right clicks back out of the area edit and then out of 計算領域修正.
        EneSite.Click(ene, 0, 0, MouseButtons.Right);

        Gui.Click(ene, "計算領域削除ToolStripMenuItem");
        string text = null;
        // The click inside area 1 asks for confirmation; Yes deletes it, leaving only area 0.
        Gui.Answer(() => EneSite.Click(ene, 500, 900), f => { text = EneSite.Text(f); Gui.Press(f, "Yes"); });
        Assert.StartsWith("指定領域を削除します。", text);
        Assert.Equal(1, ene.CalACnt);
        frm.Dispose();
    }
}

public class EneFrmMeshTests
{
    [Fact]
    public void DepthsOfTwoAreasFollowTheDepthLinesAndLandHasNone()
    {
        var frm = EneSite.Project(out _);
        var ene = EneSite.Computed(frm, 2);
        int land = 0;
        for (int a = 0; a < 2; a++)
        {
            var dm = ene.DigitalMap[a];
            CPointD o = ene.CalArea[a].GetPoint();
            double p = ene.CalArea[a].GetMeshPitch();
            // Each area's digital map has one cell per mesh of the area, columns by rows.
            Assert.Equal((ene.CalArea[a].GetMeshCountX(), ene.CalArea[a].GetMeshCountY()), (dm.GetmxCount(), dm.GetmyCount()));
            for (int i = 0; i < dm.GetmyCount(); i++)
                for (int j = 0; j < dm.GetmxCount(); j++)
                {
                    // Row i lies at o.y + i * p: cells below y = 0 are land with a negative LSsw;
                    // cells in 0..1 next to the shore are not checked; the rest must match Depth
                    // to 2 decimals.
                    double y = o.y + i * p;
                    if (y < 0) { Assert.True(dm.GetLSsw(i, j) < 0); land++; }
                    else if (y > 1) Assert.Equal(EneSite.Depth(y), EneSite.H(dm, i, j), 2);
                }
        }
        // At least one land cell shows area 0 reached the shore, and 水深計算 turned on the grid and
        // land drawing.
        Assert.True(land > 0);
        Assert.True(ene.Ene_Inf.m_bCross && ene.Ene_Inf.m_bLand);
        frm.Dispose();
    }

    [Fact]
    public void ContinuousCalculationDataRunBySyvaDexGivesTheWindowDepths()
    {
        var frm = EneSite.Project(out string site);
        var ene = EneSite.Computed(frm, 2);
        var seen = Gui.Answer(() => Gui.Click(ene, "水深連続計算用データ作成ToolStripMenuItem"), Gui.Ok);
        Assert.Equal(new[] { "ＣＡＬデータ作成" }, seen);
        string[] cmh = File.ReadAllLines(Path.Combine(site, "calc.cmh"), Encoding.GetEncoding("Shift_JIS"));
        Assert.Equal("site.tik", cmh[3]);

        // the batch runs the .cmh as SyvaDex.cmh in its folder and writes calc.ene and .dpt anew
        File.Copy(Path.Combine(site, "calc.cmh"), Path.Combine(site, "SyvaDex.cmh"));
        File.Delete(Path.Combine(site, "calc.dpt"));
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyvaDex.exe") + "\"") { WorkingDirectory = site, UseShellExecute = false };
        // MONO_IOMAP=all lets Mono match file names without regard to case and with backslash
        // separators.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(psi))
        {
            // Waits up to two minutes, then requires a zero exit code.
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(0, p.ExitCode);
        }
        // The batch's calc.ene is opened in a new window under the same main window, and every
        // cell depth of both areas must equal the window's own to 4 decimals.
        var batch = new EneFrm { MdiParent = frm };
        Assert.True(batch.OpenDocument1(Path.Combine(site, "calc.ene")));
        for (int a = 0; a < 2; a++)
        {
            Assert.Equal(ene.DigitalMap[a].GetmsCount(), batch.DigitalMap[a].GetmsCount());
            for (int m = 0; m < ene.DigitalMap[a].GetmsCount(); m++)
                Assert.Equal(ene.DigitalMap[a].GetValue(m).GetH(), batch.DigitalMap[a].GetValue(m).GetH(), 4);
        }
        batch.Dispose();
        frm.Dispose();
    }

    [Fact]
    public void MeshFileWrittenIsReadBackAndCheckDiagramsShow()
    {
        var frm = EneSite.Project(out string site);
        var ene = EneSite.Computed(frm, 2);
        // The depths of area 1 are kept before the round trip through the mesh files.
        var before = Enumerable.Range(0, ene.DigitalMap[1].GetmsCount()).Select(m => ene.DigitalMap[1].GetValue(m).GetH()).ToArray();
        // Both mesh dialogs answer with the second entry, area 1; the files it writes are named
        // with 2.
        Action<Form> second = f => { ((CalNo_Sel)f).cmbCalNo.SelectedIndex = 1; Gui.Ok(f); };
        Gui.Answer(() => Gui.Click(ene, "メッシュファイル出力ToolStripMenuItem"), second);
        Assert.True(File.Exists(Path.Combine(site, "calc_MH2.CSV")) && File.Exists(Path.Combine(site, "calc_MA2.CSV")));
        // The first depth is spoiled so that reading the files back has to restore it.
        ene.DigitalMap[1].GetValue(0).SetH(0.5f);
        Gui.Answer(() => Gui.Click(ene, "メッシュファイル入力ToolStripMenuItem"), second);
        Assert.Equal(before.Length, ene.DigitalMap[1].GetmsCount());
        for (int m = 0; m < before.Length; m++)
            EneSite.Near(before[m], ene.DigitalMap[1].GetValue(m).GetH(), 0.0006);

        // チェック図: depth contours from the triangles of every area, and the depth digital map
        Gui.Answer(() => Gui.Click(ene, "水深コンター図ToolStripMenuItem"), f => { ((ContrDlg)f).txtPitch.Text = "1"; Gui.Ok(f); });
        // With contour pitch 1 the depth contour check sets FlagMH, and both areas get triangles
        // and contour lines.
        Assert.Equal(1, ene.Ene_Inf.FlagMH);
        Assert.True(ene.TriNo[0] > 0 && ene.TriNo[1] > 0);
        Assert.True(ene.HCheckLine[0].GetCount() > 0 && ene.HCheckLine[1].GetCount() > 0);
        Gui.Answer(() => Gui.Click(ene, "水深デジタルマップ図ToolStripMenuItem"), f => { ((DgmapDlg)f).txtPitch_T.Text = "40.0"; Gui.Ok(f); });
        // The depth digital map check sets FlagDH, puts the view in mode 111 and keeps the pitch
        // 40 typed.
        Assert.Equal((1, 111, 40.0), (ene.Ene_Inf.FlagDH, ene.Disp_Sw[0], ene.Ene_Inf.H_Pitch_T));
        frm.Dispose();
    }

    [Fact]
    public void LineBoundariesReflectionTransmissionAndImpermeableCells()
    {
        var frm = EneSite.Project(out _);
        var ene = EneSite.Computed(frm, 2);
        Gui.Click(ene, "全体ToolStripMenuItem");
        CPointD o = ene.CalArea[0].GetPoint();
        double x = o.x + 10 * 20, y = o.y + 9.5 * 20;   // the cell edges (10,10) and (10,11) along x
        // The two edge records are taken once, before the edits; the assertions below read the
        // same records afterwards.
        var b0 = ene.CalArea[0].GetLBnd(10, 10, 0);
        var b1 = ene.CalArea[0].GetLBnd(10, 11, 0);
        Gui.Click(ene, "線境界設定解除ToolStripMenuItem");
        // Two clicks in 線境界設定解除 on neighbouring edges turn the line boundary on for both.
        EneSite.Click(ene, x, y);
        EneSite.Click(ene, x + 20, y);
        Assert.True(b0.GetLBsw() && b1.GetLBsw());
        EneSite.Click(ene, 0, 0, MouseButtons.Right);

        Gui.Click(ene, "反射率単設定ToolStripMenuItem");
        Gui.Answer(() => EneSite.Click(ene, x, y), f => { ((Hansya)f).rdoHansya3.Checked = true; Gui.Ok(f); });
        // 反射率単設定 changes only the edge clicked; its neighbour keeps 0.
        Assert.Equal((3, 0), (b0.GetHtbl(), b1.GetHtbl()));
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "反射率連設定ToolStripMenuItem");
        EneSite.Click(ene, x, y);
        Gui.Answer(() => EneSite.Click(ene, x + 20, y), f => { ((Hansya)f).rdoHansya5.Checked = true; Gui.Ok(f); });
        // 反射率連設定 takes a first and a last edge and gives every edge between them the value chosen.
        Assert.Equal((5, 5), (b0.GetHtbl(), b1.GetHtbl()));
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "透過率単設定ToolStripMenuItem");
        Gui.Answer(() => EneSite.Click(ene, x + 20, y), f => { ((Sen_Edit)f).txtK.Text = "0.5"; Gui.Ok(f); });
        // 透過率単設定 on the second edge sets only its Kt; the first keeps 0.
        Assert.Equal((0.0, 0.5), (b0.GetKt(), b1.GetKt()));
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Gui.Click(ene, "透過率連設定ToolStripMenuItem");
        EneSite.Click(ene, x, y);
        Gui.Answer(() => EneSite.Click(ene, x + 20, y), f => { ((Sen_Edit)f).txtK.Text = "0.25"; Gui.Ok(f); });
        // 透過率連設定 over both edges gives each the new 0.25.
        Assert.Equal((0.25, 0.25), (b0.GetKt(), b1.GetKt()));
        EneSite.Click(ene, 0, 0, MouseButtons.Right);

        // 不透過境界設定解除: the offshore row of the last area toggles between calculated and not
        var dm = ene.DigitalMap[1];
        int top = dm.GetmyCount() - 1;
        CPointD o1 = ene.CalArea[1].GetPoint();
        Gui.Click(ene, "不透過境界設定解除ToolStripMenuItem");
        EneSite.Click(ene, o1.x + 5 * 40, o1.y + top * 40);
        // One click on the top row of area 1 marks the whole row -4; a second click on it returns
        // the cell to a value of 0 or more.
        Assert.All(Enumerable.Range(0, dm.GetmxCount()), j => Assert.Equal(-4, dm.GetLSw2(top, j)));
        EneSite.Click(ene, o1.x + 5 * 40, o1.y + top * 40);
        Assert.True(dm.GetLSw2(top, 5) >= 0);
        frm.Dispose();
    }

    [Fact]
    public void SlopeSetCalculatedAndReleased()
    {
        var frm = EneSite.Project(out _);
        var ene = EneSite.Computed(frm, 2);
        Gui.Answer(() => Gui.Click(ene, "波条件ToolStripMenuItem"), f => { ((SysNami)f).txtHSlp.Text = "3"; Gui.Ok(f); });
        // 造波境界水深 typed as 3 becomes HSlp, the depth the slope ramps to.
        Assert.Equal(3, ene.Ene_Inf.HSlp);
        Gui.Click(ene, "全体ToolStripMenuItem");
        CPointD o = ene.CalArea[1].GetPoint();
        int top = ene.CalArea[1].GetMeshCountY() - 1;
        // Maps a column j and row i of area 1 to drawing units at pitch 40; halves place the
        // corners on cell edges.
        Func<double, double, CPointD> at = (j, i) => new CPointD(o.x + j * 40, o.y + i * 40);

        Gui.Click(ene, "スロープ設定ToolStripMenuItem");
        CPointD lh = at(10, top - 6);
        // The first click picks the land-side point at column 10, six rows below the top, and
        // leaves mode 171 for the corners.
        EneSite.Click(ene, lh.x, lh.y);
        Assert.Equal(171, ene.Disp_Sw[0]);
        void Corners(params (double j, double i)[] corners)
        {
            foreach (var (j, i) in corners)
            {
                CPointD c = at(j, i);
                // Each corner is given as a press and release at one place.
                EneSite.Drag(ene, c.x, c.y, c.x, c.y);
            }
        }
        // a fourth corner whose closing side would cross the second side is dropped; a right click discards the rest
        Corners((-1.5, top - 4.5), (30.5, top - 4.5), (-1.5, top + 0.5), (30.5, top + 0.5));
        Assert.Equal(0, ene.Slope.GetCount());
        EneSite.Click(ene, 0, 0, MouseButtons.Right);
        Corners((-1.5, top - 4.5), (30.5, top - 4.5), (30.5, top + 0.5), (-1.5, top + 0.5));
        // Ordered around the rectangle, the outline is kept with five points, as many as the
        // land-side point and the four corners.
        Assert.Equal(5, ene.Slope.GetCount());
        var dm = ene.DigitalMap[1];
        // The depth at the land-side point, read before the slope is calculated.
        float h8 = EneSite.H(dm, top - 6, 10);
        Assert.Equal(new[] { "実行確認" }, Gui.Answer(() => Gui.Click(ene, "スロープ計算ToolStripMenuItem"), Gui.Ok));
        // the rows inside the outline ramp from the depth at the land-side point to 造波境界水深
        for (int k = 0; k < 5; k++)
            EneSite.Near(h8 + (3 - h8) / 4 * k, EneSite.H(dm, top - 4 + k, 10), 1e-4);
        Gui.Click(ene, "スロープ解除ToolStripMenuItem");
        // スロープ解除 removes the outline's points.
        Assert.Equal(0, ene.Slope.GetCount());
        frm.Dispose();
    }

    [Fact]
    public void MistakesTheCodeChecksForGiveItsMessages()
    {
        var frm = EneSite.Project(out _);
        var ene = EneSite.Document(frm);
        var texts = new List<string>();
        // Records each message box as its title and text, then closes it so the action can go on.
        Action<Form> read = f => { texts.Add(f.Text + ":" + EneSite.Text(f)); f.Close(); };
        Gui.Answer(() => Gui.Click(ene, "水深計算ToolStripMenuItem"), read);
        Gui.Answer(() => Gui.Click(ene, "水深連続計算用データ作成ToolStripMenuItem"), read);
        // Without a calculation area, both steps stop with the same message.
        Assert.Equal(new[] { "水深計算:計算領域を設定してください。", "水深計算:計算領域を設定してください。" }, texts);

        // two areas, then the waves turned to come from the east with the drawing angle fixed
        Gui.Answer(() => Gui.Click(ene, "波条件ToolStripMenuItem"), f => { ((SysNami)f).rdoAngleFlag1.Checked = true; ((SysNami)f).txtZumenAngle.Text = "0"; Gui.Ok(f); });
        EneSite.Areas(ene, 2);
        texts.Clear();
        // M16 index 4 makes waves from the east; with two areas, 波条件 warns on OK, and the second
        // callback reads that box.
        Gui.Answer(() => Gui.Click(ene, "波条件ToolStripMenuItem"), f => { ((SysNami)f).cmbM16.SelectedIndex = 4; Gui.Ok(f); }, read);
        Gui.Answer(() => Gui.Click(ene, "水深計算ToolStripMenuItem"), read);
        Gui.Answer(() => Gui.Click(ene, "水深連続計算用データ作成ToolStripMenuItem"), read);
        Gui.Answer(() => Gui.Click(ene, "計算領域追加ToolStripMenuItem"), read);
        const string turn = "計算領域を複数設定する場合、上方から[-45～45度]の範囲で波が入射するように図形を回転してください。";
        Assert.Equal(new[] { "警告:" + turn, "水深計算:" + turn, "水深計算:" + turn, "エラー:" + turn }, texts);
        // The refused 水深計算 left CalSw at 0.
        Assert.Equal(0, ene.Ene_Inf.CalSw);
        frm.Dispose();
    }
}

public class EneFrmRuleTests
{
    // JihokuDeg 90 puts north up: waves from N come from above (quadrant 0), from E from the right
    [Theory]
    [InlineData(0, 0.0, 0, 0.0)]
    [InlineData(4, 0.0, 3, 0.0)]
    [InlineData(8, 0.0, 2, 0.0)]
    [InlineData(12, 0.0, 1, 0.0)]
    [InlineData(1, 0.0, 0, -22.5)]
    [InlineData(2, 0.0, 0, -45.0)]
    [InlineData(3, 0.0, 3, 22.5)]
    [InlineData(0, 30.0, 0, -30.0)]
    [InlineData(0, 100.0, 3, -10.0)]
    public void CalMAngleQuadrants(int m16, double screen, int quadrant, double angle)
    {
        var m = new MainFrm();
        m.DataInitial_T1();
        m.Tik_Inf.JihokuDeg = 90;
        // A bare main window with its data initialised and no project; the document only needs it
        // as MDI parent for these fields.
        var e = new EneFrm { MdiParent = m };
        e.Ene_Inf.M16 = m16;
        e.Gamen.SetAngle(screen);
        // While AngleFlag is 0, the angle is 0 in quadrant 0 whatever M16 and the screen angle
        // are.
        Assert.Equal(0.0, e.CalMAngle(out int sw));
        Assert.Equal(0, sw);
        // The cases fit -(22.5 * m16 + screen) brought into -45..45 by adding 90, the quadrant
        // counting down from 0 by one (mod 4) each time: m16 3 gives -67.5 + 90 = 22.5 in quadrant
        // 3; screen 100 gives -100 + 90 = -10 in quadrant 3; m16 8 gives -180 + 180 = 0 in
        // quadrant 2; -45 stays in quadrant 0.
        e.Ene_Inf.AngleFlag = 1;
        Assert.Equal(angle, e.CalMAngle(out sw), 6);
        Assert.Equal(quadrant, sw);
    }

    // What OpenDocument1 reads of layouts before 13 (one sheet, its own block), 13, 14 (SanSSw,
    // Sansyutu_Hyo) and 17 (IKSF, FlagBH, FlagCH and B_ of 15 and 16, HSlp, slope; no BHMark).
    [Theory]
    [InlineData(12)]
    [InlineData(13)]
    [InlineData(14)]
    [InlineData(17)]
    public void OlderEneLayoutsAreRead(int v)
    {
        string dir = Gui.NewFolder();
        string path = Path.Combine(dir, "old.ene");
        var sjis = Encoding.GetEncoding("Shift_JIS");
        // BinaryWriter with Shift_JIS writes each string as a length prefix and its Shift_JIS
        // bytes, as the document's own strings are read.
        using (var w = new BinaryWriter(File.Create(path), sjis))
        {
            Action<int> I = w.Write;
            Action<double> D = w.Write;
            // One 4 x 3 area of pitch 20 at (100, 50), which the reader must give back.
            var area = new SyvaDex.CCalArea();
            area.SetPoint(new CPointD(100, 50)); area.SetMeshPitch(20); area.SetMeshCountX(4); area.SetMeshCountY(3);
            area.NewMemLBnd1(4, 3);
            I(v);
            // From 13 the drawing angle, the area count and the area come here; before 13 the
            // angle follows the sheet fields and the area comes after the contour parameters.
            if (v >= 13) { D(-12.5); I(1); area.Write(w, v); }
            // Of these, the test checks MSw 2, M16 5 and WLevel 1.25.
            I(2); I(5); D(0); D(1.25); D(2); D(8); I(45); D(10); D(90); D(90); I(7); I(0);  // MSw .. BreakerFlag
            if (v >= 15) { I(0); w.Write("0.01"); }                                        // IKSF, DissipateRate
            // AngleFlag 1 is checked after reading.
            I(0); I(1); I(0);                                                              // m_BetaCalFlag, AngleFlag, CalSw
            if (v >= 13)
            {
                I(0); I(0); I(1);
                // HSlp 2.5 is written only from 17; older files must read as 0.
                if (v >= 17) D(2.5);                                                       // HSlp
                for (int i = 0; i < 8; i++) w.Write(true);
                I(0); I(6); I(0); I(0); I(0); I(0); I(2); I(0); w.Write((short)1); D(0);  // CurZmnNo .. KDH_DspH
                I(0); I(0); I(0); I(0); I(0); I(0); I(0);                                  // FlagDC .. VecAHSize
                if (v >= 15) I(0);                                                         // FlagBH
                I(0); I(0);                                                                // FlagMH, FlagDH
                if (v >= 15) I(0);                                                         // FlagCH
                I(3);                                                                      // HDecimal
                for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++) w.Write(false);
                for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++) new CPointF(0, 0).Write(w, v);
                D(-1); D(-1);
                for (int n = 0; n < GlobalObjects.MAX_ZMNINF; n++)
                {
                    var z = new CZmn_Inf();
                    z.Bikou = "湾" + n; z.ZumenScale = 2000;
                    var ms = new MemoryStream();
                    // Each sheet is written in full to a buffer and cut to the older layout: for
                    // Bikou 湾0 (3 Shift_JIS bytes plus a 1-byte prefix) head is 4 + 48 + 80 = 132;
                    // SanSSw's four bytes are kept from 14, and the B_ block at the end is dropped
                    // before 16.
                    z.Write(new BinaryWriter(ms, sjis), v);
                    byte[] all = ms.ToArray();
                    int tail = v >= 16 ? 0 : GlobalObjects.MAX_CALAREA * 9 + 16;            // the B_ block, from 16
                    int head = sjis.GetByteCount(z.Bikou) + 1 + 4 * 12 + 8 * 10;            // up to SanSSw
                    w.Write(all, 0, head);
                    if (v >= 14) w.Write(all, head, 4);
                    w.Write(all, head + 4, all.Length - tail - head - 4);
                }
            }
            else
            {
                // Before 13 one sheet's fields are written one by one: Bikou 湾0, the scale 2000
                // among them.
                w.Write("湾0"); I(0); I(0); I(10); I(10); I(10); I(10); I(190); I(277); D(0); D(0); I(2000);
                D(-12.5); I(0); I(0); I(0); I(0); I(0);                                   // ZumenAngle, FileNameFlag, ScaleFlag, DepSw, DphSw, CalMSw
                I(0); I(2); I(0); I(0); I(0); I(0); I(0); I(0); I(0); I(0);               // LandSw .. FlagDH
                D(3); D(3); D(3); D(0); D(10); I(3);                                      // CntSize .. HDecimal
                new CPointD(1, 2).Write(w, v); new CPointD(3, 4).Write(w, v);
                for (int k = 0; k < 4; k++) { new CPointF(9.9999e+7f, 9.9999e+7f).Write(w, v); D(-1); D(-1); }
                for (int k = 0; k < 4; k++) { D(0); D(0); }
            }
            // HConPara comes first with pitch 0.75, then four more parameter sets per sheet, or
            // four for the one sheet before 13.
            var para = new CContPara { Pitch = 0.75 };
            para.Write(w, v);
            for (int n = 0; n < (v >= 13 ? GlobalObjects.MAX_ZMNINF : 1) * 4; n++) new CContPara().Write(w, v);
            if (v < 13) { new CPointD(100, 50).Write(w, v); D(20); I(4); I(3); }          // the one area, without StartMeshX and bounds
            // Two block records from 13, one before.
            for (int n = 0; n < (v >= 13 ? 2 : 1); n++) new CBlkXY().Write(w, v);
            // From 14 each sheet gets a Sansyutu_Hyo point (7, 8).
            if (v >= 14) for (int n = 0; n < GlobalObjects.MAX_ZMNINF; n++) new CPointD(7, 8).Write(w, v);
            I(0);                                                                          // NumPoly
            if (v >= 13)
            {
                new CBlkXY().Write(w, v); new CBlkEr().Write(w, v);
                for (int n = 0; n < GlobalObjects.MAX_ZMNINF; n++)
                {
                    var moji = new SyvaDex.CMoji();
                    // Only sheet 2 gets a text, 文字, which the reader must place in Moji[1].
                    if (n == 1) moji.AddMoji(new CPointD(5, 6), "文字", 4);
                    moji.Write(w, v);
                }
            }
            if (v >= 17)
            {
                // From 17 a slope of two points follows, and its count is checked.
                var slope = new SyvaDex.CSlope();
                slope.SetCount(2); slope.SetPoint(0, new CPointD(1, 1)); slope.SetPoint(1, new CPointD(2, 2));
                slope.Write(w, v);
            }
        }

        var frm = Gui.Start(dir);
        // The default path is set to the folder of the file being read.
        frm.m_DefPathName = dir;
        var e = new EneFrm { MdiParent = frm };
        var seen = Gui.Answer(() => Assert.True(e.OpenDocument1(path)));
        Assert.Equal(new[] { "DPT" }, seen);   // no .dpt: the code's own warning, and the read stands
        Assert.Equal(1, e.CalACnt);
        Assert.Equal((100.0, 50.0, 20.0, 4, 3), (e.CalArea[0].GetPoint().x, e.CalArea[0].GetPoint().y, e.CalArea[0].GetMeshPitch(), e.CalArea[0].GetMeshCountX(), e.CalArea[0].GetMeshCountY()));
        Assert.Equal(-12.5, e.Ene_Inf.ZumenAngle);
        Assert.Equal((2, 5, 1.25, 1), (e.Ene_Inf.MSw, e.Ene_Inf.M16, e.Ene_Inf.WLevel, e.Ene_Inf.AngleFlag));
        Assert.Equal(("湾0", 2000), (e.Zmn_Inf[0].Bikou, e.Zmn_Inf[0].ZumenScale));
        Assert.Equal(0.75, e.HConPara.Pitch);
        Assert.Equal(3, e.Ene_Inf.HDecimal);
        Assert.Equal(v >= 17 ? 2.5 : 0.0, e.Ene_Inf.HSlp);
        // Before 14 the point keeps 9.9999999999e+07, the value left when no point is read.
        Assert.Equal(v >= 14 ? 7.0 : 9.9999999999e+07, e.Sansyutu_Hyo[0].x);
        Assert.Equal(v >= 13 ? "文字" : null, v >= 13 ? e.Moji[1].GetString(0) : null);
        Assert.Equal(v >= 17 ? 2 : 0, e.Slope.GetCount());
        frm.Dispose();
    }
}
