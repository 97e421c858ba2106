/*
 * Runs the main MDI window's File, View, Window and Help menu commands and the window-level events
 * around them. Opening a terrain (.tik) file goes through TikOpen, which resets shared data, loads
 * the file with OpenDocument1, and then sets m_DefPathName, m_DxfPathName and m_ProjectName from
 * its path. EneOpen and the new-file command instead create an EneFrm that reads or writes its own
 * file. Both open paths first look for an existing child whose Data_FilePath matches
 * case-insensitively and activate it. Close-all and the updater ask DataSaveConfirm about every
 * child before clearing DataFlag, and MdiChildActivate swaps the merged toolbar and menus to match
 * the active child.
 */
namespace Ene_Win
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainFrm : Form
    {
        // 新規作成
        private void 新規作成NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts in the current default folder, and after OK its m_FilePath gives
            // the full path used both for the write and for the window title.
            NewFileDlg dlg = new NewFileDlg();
            dlg.Owner = this;
            dlg.txtPos.Text = m_DefPathName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filename = dlg.m_FilePath;

                EneFrm childform = new EneFrm();
                childform.MdiParent = this;

                // The file is written to disk before any window is shown; if that fails, the
                // window is disposed unshown.
                if (!childform.SaveDocument1(filename))
                {
                    childform.Dispose();
                    dlg.Dispose();
                    return;
                }

                childform.Data_FilePath = filename;
                string wtext = filename;
                // The title keeps only what follows the last backslash, e.g. "C:\proj\a.ene" gives
                // "a.ene"; with no backslash LastIndexOf returns -1, so the whole path is kept.
                childform.Text = wtext.Substring(wtext.LastIndexOf('\\') + 1);
                childform.Show();
            }
            // This call covers both the OK and the cancel paths; the failed-save branch disposes
            // the dialog itself before returning.
            dlg.Dispose();

        }
        // 開く
        private void 開くOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] wlist;
            string wtext;

            // The list is filled in two passes: the project's own .tik file first, then every .ene
            // file in the folder in sorted order.
            TreeDialog dlg = new TreeDialog();
            dlg.Text = "データの選択";
            dlg.lblFName.Text = "ファイルを選択してダブルクリック→画面表示";
            dlg.txtFName.Visible = false;
            dlg.lblProName.Text = string.Format("プロジェクト（{0}）", m_ProjectName);
            dlg.lstFList.Items.Clear();

            try
            {
                // Separators are normalised to backslashes so the comparison and LastIndexOf('\\')
                // splits below work whichever separator the runtime returns. Any failure to read
                // the folder ends the command with no message.
                wlist = Array.ConvertAll(Directory.GetFiles(m_DefPathName), f => f.Replace('/', '\\'));
            }
            catch
            {
                dlg.Dispose();
                return;
            }
            if (wlist.Length == 0)
            {
                dlg.Dispose();
                return;
            }
            //プロジェクトの地形データ（.tik）
            foreach (var wstr in wlist)
            {
                // Only the file named <project>.tik inside m_DefPathName qualifies, compared
                // case-insensitively. Without it the list stays empty and no dialog is shown at
                // all, even when .ene files exist.
                if (string.Compare(wstr, m_DefPathName + "\\" + m_ProjectName + ".tik", true) == 0)
                {
                    wtext = wstr.Substring(wstr.LastIndexOf('\\') + 1);
                    dlg.lstFList.Items.Add(string.Format("［地形データ］{0}", wtext));
                    break;
                }
            }
            if (dlg.lstFList.Items.Count == 0)
            {
                dlg.Dispose();
                return;
            }
            // Sorting happens only after the .tik search, so it orders just the .ene entries added
            // below the terrain entry.
            Array.Sort(wlist);
            //屈折データ
            foreach (var wstr in wlist)
            {
                if (wstr.EndsWith(".ene", StringComparison.OrdinalIgnoreCase))
                {
                    wtext = wstr.Substring(wstr.LastIndexOf('\\') + 1);
                    dlg.lstFList.Items.Add(string.Format("［屈折データ］{0}", wtext));
                }
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {

                if (dlg.lstFList.SelectedItem != null)
                {
                    wtext = dlg.lstFList.SelectedItem.ToString();
                    // The file name is recovered from the list text as everything after the
                    // closing bracket ］ of the label, e.g. "［屈折データ］a.ene" gives "a.ene", and is
                    // joined back onto m_DefPathName; its extension then picks the opener.
                    string filename = m_DefPathName + "\\" + wtext.Substring(wtext.LastIndexOf('］') + 1);
                    if (filename.EndsWith(".tik", StringComparison.OrdinalIgnoreCase))
                    {
                        TikOpen(filename);
                    }
                    else if (filename.EndsWith(".ene", StringComparison.OrdinalIgnoreCase))
                    {
                        EneOpen(filename);
                    }
                }
            }
            dlg.Dispose();
        }
        // 最近使用したプロジェクト
        private void 最近使ったプロジェクトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns the item's Text, so each recent-project item must
            // carry the full file path as its text.
            string filename = sender.ToString();

            if (!File.Exists(filename))
            {
                MessageBox.Show(string.Format("{0} が見つかりませんでした。", filename), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A path that no longer exists is dropped from the recent list, so the warning
                // appears only once per missing file.
                RemoveRecent(filename);
                return;
            }

            TikOpen(filename);

        }
        // tikファイルを開く
        private void TikOpen(string filename)
        {

            // A terrain window already showing this path, compared case-insensitively, is brought
            // forward and nothing is reloaded.
            for (int ii = 0; ii < MdiChildren.Length; ii++)
            {
                if (MdiChildren[ii] is TikFrm)
                {
                    TikFrm childform = (TikFrm)MdiChildren[ii];
                    if (string.Compare(filename, childform.Data_FilePath, true) == 0)
                    {
                        childform.Activate();
                        return;
                    }
                }
            }

            // DataInitial_T1 runs before the load, and nothing here undoes it if OpenDocument1
            // then fails and the method returns without a window.
            DataInitial_T1();

            // データの読込み
            if (!OpenDocument1(filename))
            {
                return;
            }

            TikFrm childForm = new TikFrm
            {
                MdiParent = this,
                Data_FilePath = filename
            };

            // A file reaches the recent list only after it has loaded.
            AddRecent(filename);

            string wtext = filename;
            // Both the default and DXF folders become the file's folder, and the project name is
            // the file name without its last extension, e.g. "D:\work\site.tik" gives "D:\work"
            // and "site"; the Open command later looks for <project>.tik from these.
            m_DefPathName = m_DxfPathName = wtext.Substring(0, wtext.LastIndexOf('\\'));
            string wstr = wtext.Substring(wtext.LastIndexOf('\\') + 1);
            m_ProjectName = wstr.Substring(0, wstr.LastIndexOf('.'));
            childForm.Text = wstr;

            // 地形ウィンドウ表示
            childForm.Show();

            // New and Open, in both the menu and the toolbar, are enabled here once a terrain file
            // has loaded.
            新規作成NToolStripMenuItem.Enabled = 新規作成NToolStripButton.Enabled = true;
            開くOToolStripMenuItem.Enabled = 開くOToolStripButton.Enabled = true;

        }
        // eneファイルを開く
        private void EneOpen(string filename)
        {
            int ii;
            for (ii = 0; ii < MdiChildren.Length; ii++)
            {
                if (MdiChildren[ii] is EneFrm)
                {
                    EneFrm childform = (EneFrm)MdiChildren[ii];
                    if (string.Compare(filename, childform.Data_FilePath, true) == 0)
                    {
                        childform.Activate();
                        return;
                    }
                }
            }

            // データの読込み
            EneFrm childform1 = new EneFrm
            {
                MdiParent = this
            };

            // Unlike TikOpen, the child reads the file itself, and on failure the unshown window
            // is disposed so no empty child stays in the MDI list.
            if (!childform1.OpenDocument1(filename))
            {
                childform1.Dispose();
                return;
            }

            childform1.Data_FilePath = filename;
            string wtext = filename;
            childform1.Text = wtext.Substring(wtext.LastIndexOf('\\') + 1);

            // 屈折ウィンドウ表示
            childform1.Show();

        }
        // すべて保存
        private void すべて保存ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each child saves through its own method; children that are neither TikFrm nor EneFrm
            // are skipped.
            foreach (Form form in this.MdiChildren)
            {
                // MDI子ウィンドウが地形データか
                if (form is TikFrm)
                {
                    TikFrm dataform = (TikFrm)form;
                    dataform.TikSave();
                }
                // MDI子ウィンドウが屈折データか
                else if (form is EneFrm)
                {
                    EneFrm dataform = (EneFrm)form;
                    dataform.EneSave();
                }
            }
        }
        // すべて閉じる
        private void すべて閉じるKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every child is asked first, and a single false from DataSaveConfirm cancels the
            // whole command before any window has closed.
            foreach (Form form in this.MdiChildren)
            {
                if (!DataSaveConfirm(form))
                {
                    return;
                }
            }

            // Because the questions were already answered above, DataFlag is cleared before each
            // Close, so any check of that flag while the child closes sees unmodified data.
            foreach (Form form in this.MdiChildren)
            {
                // MDI子ウィンドウが地形データか
                if (form is TikFrm)
                {
                    TikFrm dataform = (TikFrm)form;
                    if (dataform.DataFlag)
                    {
                        dataform.DataFlag = false;
                    }
                }
                // MDI子ウィンドウが屈折データか
                else if (form is EneFrm)
                {
                    EneFrm dataform = (EneFrm)form;
                    if (dataform.DataFlag)
                    {
                        dataform.DataFlag = false;
                    }
                }
                form.Close();
            }
        }
        // アプリケーションの終了
        private void アプリケーションの終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        // ツールバー
        private void ツールバーTToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Toolbar visibility simply follows the menu item's check state.
            if (ツールバーTToolStripMenuItem.Checked == true)
            {
                this.toolStrip1.Visible = true;
            }
            else
            {
                this.toolStrip1.Visible = false;
            }
        }
        // ステータスバー
        private void ステータスバーSToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (ステータスバーSToolStripMenuItem.Checked == true)
            {
                this.statusBar1.Visible = true;
            }
            else
            {
                this.statusBar1.Visible = false;
            }
        }
        // 重ねて表示
        private void 重ねて表示CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }
        // 並べて表示
        private void 並べて表示TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }
        // アイコンの整列
        private void アイコンの整列AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }
        // ヘルプメニューをクリックした時
        private void ヘルプHToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The license-page item is disabled when ProtectType is 0 or 1 and enabled for any
            // other value; it is rechecked each time the Help menu opens, so it follows the
            // current value.
            if ((ProtectValues.ProtectType == 0) ||
                (ProtectValues.ProtectType == 1))
            {
                ライセンス認証ユーザーページWToolStripMenuItem.Enabled = false;
            }
            else
            {
                ライセンス認証ユーザーページWToolStripMenuItem.Enabled = true;
            }

        }
        // 操作説明表示
        private void 操作説明HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual's path is gSysPath with a trailing backslash ensured, plus the file name;
            // the shell "Open" verb hands it to whatever program is associated with PDF files, and
            // any failure shows a message.
            string wstr = GlobalObjects.gSysPath;
            if (!wstr.EndsWith("\\"))
            {
                wstr = wstr + "\\";
            }
            wstr = wstr + "ene_win.pdf";

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                p.StartInfo.FileName = wstr;
                p.StartInfo.Verb = "Open";
                p.Start();
            }
            catch
            {
                MessageBox.Show("PDFファイルを開けません。", "PDF", MessageBoxButtons.OK);
            }
        }
        // 商品概説表示
        private void 商品概説GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string wstr = GlobalObjects.gSysPath;
            if (!wstr.EndsWith("\\"))
            {
                wstr = wstr + "\\";
            }
            wstr = wstr + "商品概説.pdf";

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                p.StartInfo.FileName = wstr;
                p.StartInfo.Verb = "Open";
                p.Start();
            }
            catch
            {
                MessageBox.Show("PDFファイルを開けません。", "PDF", MessageBoxButtons.OK);
            }
        }
        // よくある質問
        private void よくあるご質問QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same shell launch is used with a web address, so the default browser opens it;
            // failures are ignored without a message.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                p.StartInfo.FileName = @"https://www.vendor.example/public/s03/faq.htm";
                p.StartInfo.Verb = "Open";
                p.Start();
            }
            catch
            {
            }
        }
        // バージョン情報
        private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutDlg dlg = new AboutDlg
            {
                Owner = this
            };

            dlg.ShowDialog();
            dlg.Dispose();
        }
        // ライセンス認証ユーザーページ
        private void ライセンス認証ユーザーページWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url;
            // If either stored value is empty, the page opens with no query. A null value does not
            // equal "", so it reaches the else branch, where ?? "" keeps EscapeDataString from
            // receiving null.
            string str = ProtectValues.g_UserID;
            string str2 = ProtectValues.g_UserPass;
            if ((str == "") || (str2 == ""))
            {
                url = "";
            }
            else
            {
                url = "?imp_Login_ID=" + Uri.EscapeDataString(str ?? "") + "&imp_PassWord=" + Uri.EscapeDataString(str2 ?? "") + "&auto";
            }

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                p.StartInfo.FileName = @"https://license.vendor.example/user/login.jsp" + url;
                p.StartInfo.Verb = "Open";
                p.Start();
            }
            catch
            {
            }
        }
        // 更新履歴の確認
        private void 更新履歴の確認RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AutoVerUp.inf is read as Shift_JIS, its first six lines are skipped, and the seventh
            // holds the history page address.
            string wpg = "";
            string wstr = GlobalObjects.gSysPath;
            if (!wstr.EndsWith("\\"))
            {
                wstr = wstr + "\\";
            }
            wstr += "AutoVerUp.inf";

            try
            {
                using (StreamReader reader = new StreamReader(wstr, Encoding.GetEncoding("Shift_JIS")))
                {
                    wstr = reader.ReadLine();   // 製品名
                    wstr = reader.ReadLine();   // バージョン
                    wstr = reader.ReadLine();   // 配布サイトパス
                    wstr = reader.ReadLine();   // バージョン番号
                    wstr = reader.ReadLine();
                    wstr = reader.ReadLine();
                    // If the file has fewer than seven lines, ReadLine returns null and Trim
                    // throws; the catch then shows the message, and wpg stays "", so nothing is
                    // launched.
                    wpg = reader.ReadLine().Trim();	// 更新履歴URL
                }
            }
            catch
            {
                MessageBox.Show("AutoVerUp.infが読み込めませんでした。", "エラー", MessageBoxButtons.OK);
            }

            // The page opens only when a non-blank seventh line was read.
            if (wpg != "")
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                try
                {
                    p.StartInfo.FileName = wpg;
                    p.StartInfo.Verb = "Open";
                    p.Start();
                }
                catch
                {
                }
            }
        }
        // 最新バージョンの確認
        private void 最新バージョンの確認UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process wprocess;

            // As with close-all, the updater starts only after every child has passed
            // DataSaveConfirm.
            foreach (Form form in this.MdiChildren)
            {
                if (!DataSaveConfirm(form))
                {
                    return;
                }
            }

            // The working directory is switched to gSysPath so the relative name "AutoVerUp.exe"
            // resolves there, and it is restored after the try block even if the launch throws.
            string wfolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = GlobalObjects.gSysPath;

            wprocess = new System.Diagnostics.Process();
            try
            {
                wprocess.StartInfo.FileName = "AutoVerUp.exe";
                wprocess.StartInfo.Verb = "Open";
                wprocess.Start();
                // WaitForExit blocks the UI thread until the updater ends.
                wprocess.WaitForExit();
                // Exit code 3 is the only result that closes the main window, after each child's
                // DataFlag has been cleared; any other code leaves every window open.
                if ((wprocess.ExitCode != 0) && (wprocess.ExitCode == 3))
                {
                    foreach (Form form in this.MdiChildren)
                    {
                        // MDI子ウィンドウが地形データか
                        if (form is TikFrm)
                        {
                            TikFrm dataform = (TikFrm)form;
                            if (dataform.DataFlag)
                            {
                                dataform.DataFlag = false;
                            }
                        }
                        // MDI子ウィンドウが屈折データか
                        else if (form is EneFrm)
                        {
                            EneFrm dataform = (EneFrm)form;
                            if (dataform.DataFlag)
                            {
                                dataform.DataFlag = false;
                            }
                        }
                    }
                    this.Close();
                }
            }
            catch
            {
            }

            Environment.CurrentDirectory = wfolder;

        }

        // MDIメイン画面のサブ画面をアクティブにした処理
        private ToolStripItem[] m_FileItems;
        /// <summary>
        /// With no active child, the File menu is rebuilt from m_FileItems; while that field is
        /// null, nothing is restored.
        /// </summary>
        private void MainFrm_MdiChildActivate(object sender, EventArgs e)
        {
            // Mono's merge does not give back the ファイル items that a child's menu removed.
            if (ActiveMdiChild == null && m_FileItems != null)
            {
                ファイルFToolStripMenuItem.DropDownItems.Clear();
                ファイルFToolStripMenuItem.DropDownItems.AddRange(m_FileItems);
            }
            // Mono's merge matches by text only, so a child's Remove by MergeIndex misses the recent
            // entries once they show file paths.
            else if (ActiveMdiChild != null)
                foreach (ToolStripItem item in new ToolStripItem[] { toolStripSeparatorRecent, 最近使ったプロジェクト1ToolStripMenuItem,
                    最近使ったプロジェクト2ToolStripMenuItem, 最近使ったプロジェクト3ToolStripMenuItem, 最近使ったプロジェクト4ToolStripMenuItem })
                    ファイルFToolStripMenuItem.DropDownItems.Remove(item);
            // Each top-level menu may move to the overflow area when merged items no longer fit on
            // the menu strip.
            foreach (ToolStripItem menu in menuStrip1.Items)
            {
                menu.Overflow = ToolStripItemOverflow.AsNeeded;
            }

            // Menu_IniCheck runs on every activation change, including when the last child closes.
            Menu_IniCheck();
            // The previous child's buttons are removed first, or each activation would add another
            // set. A child must own a ToolStrip named "toolStrip1" to be merged.
            // Mono throws here while nothing is merged yet, where Windows does nothing.
            try { ToolStripManager.RevertMerge(toolStrip1); } catch (ArgumentNullException) { }
            if (this.ActiveMdiChild != null)
            {
                //サブ画面のツールバーと結合
                ToolStripManager.Merge((ToolStrip)this.ActiveMdiChild.Controls["toolStrip1"], toolStrip1);
            }
            // The main menu is restricted first, and then the active child applies its own
            // restrictions according to its type.
            if (this.ActiveMdiChild != null)
            {
                MainMenuProtect();

                if (ActiveMdiChild is TikFrm)
                {
                    TikFrm childform = (TikFrm)ActiveMdiChild;
                    childform.TikMenuProtect();
                }
                else if (ActiveMdiChild is EneFrm)
                {
                    EneFrm childform = (EneFrm)ActiveMdiChild;
                    childform.EneMenuProtect();
                }
            }

        }
        // 終了
        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The settings and the recent list are written when the main form closes; WndProc also
            // raises this event directly for the close that Mono sends.
            IniWrite();
            SaveRecent();
        }
        // アプリケーションの終了
        private bool m_Exiting;
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x0010;
            // A close message ends the whole application instead of only this form, and it is not
            // passed on to the base handler; the close that Application.Exit itself sends to this
            // form (Mono closes each form with WM_CLOSE) is.
            if (m.Msg == WM_CLOSE && !m_Exiting)
            {
                // m_Exiting is true only for the duration of Application.Exit. It is cleared again
                // because Exit can be cancelled by a closing form, and a later close message must
                // then take this route once more.
                m_Exiting = true;
                Application.Exit();
                m_Exiting = false;
                // A zero result, with no call to the base handler, means this form does not close
                // itself here; Application.Exit is what closes it.
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
                // That close under Mono raises no FormClosed, which writes the settings.
                if (m.Msg == WM_CLOSE) OnFormClosed(new FormClosedEventArgs(CloseReason.ApplicationExitCall));
            }
        }
        // MDIメイン画面を破棄した時
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalisation, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
