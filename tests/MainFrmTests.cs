/*
 * Tests of the main MDI window, driven through its menu items by field name, with each dialog or
 * message that opens answered by a callback passed to Gui.Answer. That call returns the windows it
 * saw, so a test can count them or check which one came last. Each test starts a MainFrm on a new
 * folder, sets up one or more projects, and then checks the files written there, the open MDI
 * children, the menu contents and the global licence and recent-list state.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

public class MainFrmTests
{
    /// <summary>
    /// Starts the main window on dir and creates the project named name, which is saved as
    /// dir/name/name.tik.
    /// </summary>
    static MainFrm NewProject(string dir, string name)
    {
        var frm = Gui.Start(dir);
        Gui.NewProject(frm, dir, name);
        return frm;
    }

    [Fact]
    public void NewProjectWritesTikAndOpensItsWindow()
    {
        string dir = Gui.NewFolder();
        var frm = NewProject(dir, "site");
        string tik = Path.Combine(dir, "site", "site.tik");
        Assert.True(File.Exists(tik));
        Assert.Equal("site.tik", Assert.IsType<TikFrm>(frm.ActiveMdiChild).Text);
        // Opening the .tik that is already open still returns true.
        Assert.True(frm.OpenDocument1(tik));

        // The same name again is refused with a message; the dialog stays open and the project is kept.
        byte[] before = File.ReadAllBytes(tik);
        // Counted now so the test can show that the refused name opens no extra window.
        int windows = frm.MdiChildren.Length;
        ProjectDialog dialog = null;
        // The first callback fills in the project dialog; the second gets the message that refuses
        // the name. OK is queued with BeginInvoke, so it runs from the dialog's message loop after
        // this callback has returned.
        var seen = Gui.Answer(() => Gui.Click(frm, "プロジェクトの新規作成MToolStripMenuItem"), f =>
        {
            dialog = (ProjectDialog)f;
            dialog.txtPos.Text = dir;
            dialog.txtProName.Text = "site";
            f.BeginInvoke((System.Action)(() => Gui.Ok(f)));
        }, f =>
        {
            // Closes the refusal message, then queues the close of the project dialog, which is
            // still open after the refusal.
            f.Close();
            dialog.BeginInvoke((System.Action)dialog.Close);
        });
        // The windows seen are the dialog and its one message.
        Assert.Equal(2, seen.Count);
        Assert.Equal(before, File.ReadAllBytes(tik));
        Assert.Equal(windows, frm.MdiChildren.Length);
        frm.Dispose();
    }

    [Fact]
    public void StartWithoutKeyIsEvaluationAndRefusesSave()
    {
        var frm = NewProject(Gui.NewFolder(), "site");
        // Without a key, the protection state is 3/0; other tests reset these same values to
        // return to evaluation mode.
        Assert.Equal(3, ProtectValues.ProtectType);
        Assert.Equal(0, ProtectValues.venvtype);
        var tikFrm = (TikFrm)frm.ActiveMdiChild;
        bool saved = true;
        // In evaluation, saving shows only the evaluation message and reports failure.
        var seen = Gui.Answer(() => saved = tikFrm.TikSave());
        Assert.False(saved);
        Assert.Equal(new[] { "評価版メッセージ" }, seen);
        // a new document is refused too, and leaves no window behind
        seen = Gui.Answer(() => Gui.Click(frm, "新規作成NToolStripMenuItem"), f => { ((NewFileDlg)f).txtName.Text = "calc"; Gui.Ok(f); });
        Assert.Equal("評価版メッセージ", seen.Last());
        // The project window is the only child left.
        Assert.Single(frm.MdiChildren);
        frm.Dispose();
    }
}

public class MainFrmFileTests
{
    [Fact]
    public void NewDocumentBehindLicenceCheckIsListedByOpen()
    {
        string dir = Gui.NewFolder();
        var frm = Gui.Start(dir);
        // With no name given, the project is called site, and the new document calc.ene is written
        // into its folder.
        Gui.NewProject(frm, dir);
        Gui.NewDocument(frm);
        Assert.True(File.Exists(Path.Combine(dir, "site", "calc.ene")));
        Assert.Equal("calc.ene", Assert.IsType<EneFrm>(frm.ActiveMdiChild).Text);
        // the project window activated as Mono's title bar does it brings its own toolbar
        var tik = frm.MdiChildren.OfType<TikFrm>().Single();
        // Activates the project window through the MdiClient's ActivateChild, and then checks that
        // the main toolbar holds that window's own drop-down and not the 図面枠 button.
        Gui.Call(frm.Controls.OfType<MdiClient>().Single(), "ActivateChild", tik);
        var buttons = Gui.Field<ToolStrip>(frm, "toolStrip1").Items.Cast<ToolStripItem>();
        Assert.Contains(Gui.Field<ToolStripItem>(tik, "表示計算領域ToolStripDropDownButton"), buttons);
        Assert.DoesNotContain(buttons, i => i.Name == "図面枠ToolStripDropDownButton");

        string[] listed = null;
        // The open dialog lists the project's files, each with a kind label in brackets; entry 0,
        // the .tik, is chosen and brings its window to the front.
        Gui.Answer(() => Gui.Click(frm, "開くOToolStripMenuItem"), f =>
        {
            var dlg = (TreeDialog)f;
            listed = dlg.lstFList.Items.Cast<string>().ToArray();
            dlg.lstFList.SelectedIndex = 0;
            Gui.Ok(dlg);
        });
        Assert.Equal(new[] { "［地形データ］site.tik", "［屈折データ］calc.ene" }, listed);
        Assert.IsType<TikFrm>(frm.ActiveMdiChild);
        frm.Dispose();
    }
}

public class MainFrmSettingsTests
{
    [Fact]
    public void ExitWritesSettingsAndRecentListThatTheNextStartReads()
    {
        string dir = Gui.NewFolder();
        // the exit ends the message loop of its thread, so that run has a thread of its own
        Gui.OnOwnThread(() =>
        {
            var first = Gui.Start(dir);
            // Two projects, a then b, so the recent list ends with b first and a second.
            foreach (string name in new[] { "a", "b" })
                Gui.NewProject(first, dir, name);
            // while a window is open the recent entries are not in ファイル; they come back after it closes
            var file = Gui.Field<ToolStripMenuItem>(first, "ファイルFToolStripMenuItem").DropDownItems.Cast<ToolStripItem>();
            var recent = Enumerable.Range(1, 4).Select(i => Gui.Field<ToolStripItem>(first, $"最近使ったプロジェクト{i}ToolStripMenuItem"));
            Assert.Empty(file.Intersect(recent));
            foreach (var child in first.MdiChildren) child.Close();
            // All four recent-entry items are back in ファイル once no child is open.
            Assert.Equal(4, file.Intersect(recent).Count());
            // This option is turned on so the next start can show that it was stored.
            Gui.Field<ToolStripMenuItem>(first, "起動時に最新バージョンをチェックCToolStripMenuItem").Checked = true;
            Gui.Click(first, "アプリケーションの終了XToolStripMenuItem");
        });
        Assert.True(File.Exists(Path.Combine(dir, "PARAINI.DAT")));
        // RECENT.TXT holds one line for each project opened.
        Assert.Equal(2, File.ReadAllLines(Path.Combine(dir, "RECENT.TXT")).Length);

        // a project that is gone is dropped from the list with a warning
        File.Delete(Path.Combine(dir, "a", "a.tik"));
        // The second start reads the same folder's PARAINI.DAT and RECENT.TXT.
        var frm = Gui.Start(dir);
        Assert.True(Gui.Field<ToolStripMenuItem>(frm, "起動時に最新バージョンをチェックCToolStripMenuItem").Checked);
        var recent2 = Gui.Field<ToolStripMenuItem>(frm, "最近使ったプロジェクト2ToolStripMenuItem");
        Assert.EndsWith("a.tik", recent2.Text);
        Assert.EndsWith("b.tik", Gui.Field<ToolStripMenuItem>(frm, "最近使ったプロジェクト1ToolStripMenuItem").Text);
        // Clicking the entry whose .tik was deleted shows one warning, leaves one entry and hides
        // the item.
        var seen = Gui.Answer(() => recent2.PerformClick());
        Assert.Single(seen);
        Assert.Equal(1, GlobalObjects.recentcnt);
        Assert.False(recent2.Visible);
        frm.Dispose();
    }
}

public class MainFrmWindowTests
{
    [Fact]
    public void CloseAllAsksAboutChangedWindowsAndCloses()
    {
        string dir = Gui.NewFolder();
        var frm = Gui.Start(dir);
        Gui.NewProject(frm, dir);
        ((TikFrm)frm.ActiveMdiChild).DataFlag = true;
        // The window was marked as changed, so closing asks first; Cancel keeps the window open.
        var seen = Gui.Answer(() => Gui.Click(frm, "すべて閉じるKToolStripMenuItem"), f => Gui.Press(f, "Cancel"));
        Assert.Single(frm.MdiChildren);
        // No closes it without saving, after a single question.
        seen = Gui.Answer(() => Gui.Click(frm, "すべて閉じるKToolStripMenuItem"), f => Gui.Press(f, "No"));
        Assert.Single(seen);
        Assert.Empty(frm.MdiChildren);
        // the items that the child's menu took out of ファイル are back
        Assert.Contains(Gui.Field<ToolStripMenuItem>(frm, "プロジェクトの新規作成MToolStripMenuItem"),
            Gui.Field<ToolStripMenuItem>(frm, "ファイルFToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
        frm.Dispose();
    }

    [Fact]
    public void ViewAndHelpItems()
    {
        var frm = Gui.Start(Gui.NewFolder());
        // One click each on these view items hides the toolbar and the status bar.
        Gui.Click(frm, "ツールバーTToolStripMenuItem");
        Gui.Click(frm, "ステータスバーSToolStripMenuItem");
        Assert.False(Gui.Field<ToolStrip>(frm, "toolStrip1").Visible);
        Assert.False(Gui.Field<StatusBar>(frm, "statusBar1").Visible);
        string version = null;
        Gui.Answer(() => Gui.Click(frm, "バージョン情報AToolStripMenuItem"), f => { version = Gui.Field<Label>(f, "lblVersion").Text; f.Close(); });
        Assert.Contains(GlobalObjects.AppVer, version);
        // no manual ships here: the code's own message
        Assert.Equal(new[] { "PDF" }, Gui.Answer(() => Gui.Click(frm, "操作説明HToolStripMenuItem")));
        frm.Dispose();
    }
}
