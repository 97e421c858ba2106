using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ene_Win
{
	/// <summary>MDI parent layout; TikFrm and EneFrm merge into these menus and this toolbar by item text and position.</summary>
	public partial class MainFrm
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトの新規作成MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトを開くWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorNew = new System.Windows.Forms.ToolStripSeparator();
            this.新規作成NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorAll = new System.Windows.Forms.ToolStripSeparator();
            this.すべて保存ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべて閉じるKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorRecent = new System.Windows.Forms.ToolStripSeparator();
            this.最近使ったプロジェクト1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったプロジェクト2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったプロジェクト3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったプロジェクト4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorEnd = new System.Windows.Forms.ToolStripSeparator();
            this.アプリケーションの終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールバーTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ステータスバーSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ウィンドウWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重ねて表示CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.並べて表示TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.アイコンの整列AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作説明HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品概説GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.よくあるご質問QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ライセンス認証ユーザーページWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更新履歴の確認RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最新バージョンの確認UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.起動時に最新バージョンをチェックCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.プロジェクトの新規作成MToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.プロジェクトを開くWToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.新規作成NToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.開くOToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.すべて保存ZToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.操作説明HToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.ウィンドウWToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.ウィンドウWToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロジェクトの新規作成MToolStripMenuItem,
            this.プロジェクトを開くWToolStripMenuItem,
            this.toolStripSeparatorNew,
            this.新規作成NToolStripMenuItem,
            this.開くOToolStripMenuItem,
            this.toolStripSeparatorAll,
            this.すべて保存ZToolStripMenuItem,
            this.すべて閉じるKToolStripMenuItem,
            this.toolStripSeparatorRecent,
            this.最近使ったプロジェクト1ToolStripMenuItem,
            this.最近使ったプロジェクト2ToolStripMenuItem,
            this.最近使ったプロジェクト3ToolStripMenuItem,
            this.最近使ったプロジェクト4ToolStripMenuItem,
            this.toolStripSeparatorEnd,
            this.アプリケーションの終了XToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // プロジェクトの新規作成MToolStripMenuItem
            // 
            this.プロジェクトの新規作成MToolStripMenuItem.Name = "プロジェクトの新規作成MToolStripMenuItem";
            this.プロジェクトの新規作成MToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.プロジェクトの新規作成MToolStripMenuItem.Text = "プロジェクトの新規作成(&M)...";
            this.プロジェクトの新規作成MToolStripMenuItem.Click += new System.EventHandler(this.プロジェクトの新規作成MToolStripMenuItem_Click);
            // 
            // プロジェクトを開くWToolStripMenuItem
            // 
            this.プロジェクトを開くWToolStripMenuItem.Name = "プロジェクトを開くWToolStripMenuItem";
            this.プロジェクトを開くWToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.プロジェクトを開くWToolStripMenuItem.Text = "プロジェクトを開く(&W)...";
            this.プロジェクトを開くWToolStripMenuItem.Click += new System.EventHandler(this.プロジェクトを開くWToolStripMenuItem_Click);
            // 
            // toolStripSeparatorNew
            // 
            this.toolStripSeparatorNew.Name = "toolStripSeparatorNew";
            this.toolStripSeparatorNew.Size = new System.Drawing.Size(237, 6);
            // 
            // 新規作成NToolStripMenuItem
            // 
            this.新規作成NToolStripMenuItem.Name = "新規作成NToolStripMenuItem";
            this.新規作成NToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.新規作成NToolStripMenuItem.Text = "新規作成(&N)...";
            this.新規作成NToolStripMenuItem.Click += new System.EventHandler(this.新規作成NToolStripMenuItem_Click);
            // 
            // 開くOToolStripMenuItem
            // 
            this.開くOToolStripMenuItem.Name = "開くOToolStripMenuItem";
            this.開くOToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.開くOToolStripMenuItem.Text = "開く(&O)...";
            this.開くOToolStripMenuItem.Click += new System.EventHandler(this.開くOToolStripMenuItem_Click);
            // 
            // toolStripSeparatorAll
            // 
            this.toolStripSeparatorAll.Name = "toolStripSeparatorAll";
            this.toolStripSeparatorAll.Size = new System.Drawing.Size(237, 6);
            // 
            // すべて保存ZToolStripMenuItem
            // 
            this.すべて保存ZToolStripMenuItem.Name = "すべて保存ZToolStripMenuItem";
            this.すべて保存ZToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.すべて保存ZToolStripMenuItem.Text = "すべて保存(&Z)";
            this.すべて保存ZToolStripMenuItem.Click += new System.EventHandler(this.すべて保存ZToolStripMenuItem_Click);
            // 
            // すべて閉じるKToolStripMenuItem
            // 
            this.すべて閉じるKToolStripMenuItem.Name = "すべて閉じるKToolStripMenuItem";
            this.すべて閉じるKToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.すべて閉じるKToolStripMenuItem.Text = "すべて閉じる(&K)";
            this.すべて閉じるKToolStripMenuItem.Click += new System.EventHandler(this.すべて閉じるKToolStripMenuItem_Click);
            // 
            // toolStripSeparatorRecent
            // 
            this.toolStripSeparatorRecent.Name = "toolStripSeparatorRecent";
            this.toolStripSeparatorRecent.Size = new System.Drawing.Size(237, 6);
            // 
            // 最近使ったプロジェクト1ToolStripMenuItem
            // 
            this.最近使ったプロジェクト1ToolStripMenuItem.Name = "最近使ったプロジェクト1ToolStripMenuItem";
            this.最近使ったプロジェクト1ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト1ToolStripMenuItem.Text = "最近使ったプロジェクト1";
            this.最近使ったプロジェクト1ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったプロジェクトToolStripMenuItem_Click);
            // 
            // 最近使ったプロジェクト2ToolStripMenuItem
            // 
            this.最近使ったプロジェクト2ToolStripMenuItem.Name = "最近使ったプロジェクト2ToolStripMenuItem";
            this.最近使ったプロジェクト2ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト2ToolStripMenuItem.Text = "最近使ったプロジェクト2";
            this.最近使ったプロジェクト2ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったプロジェクトToolStripMenuItem_Click);
            // 
            // 最近使ったプロジェクト3ToolStripMenuItem
            // 
            this.最近使ったプロジェクト3ToolStripMenuItem.Name = "最近使ったプロジェクト3ToolStripMenuItem";
            this.最近使ったプロジェクト3ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト3ToolStripMenuItem.Text = "最近使ったプロジェクト3";
            this.最近使ったプロジェクト3ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったプロジェクトToolStripMenuItem_Click);
            // 
            // 最近使ったプロジェクト4ToolStripMenuItem
            // 
            this.最近使ったプロジェクト4ToolStripMenuItem.Name = "最近使ったプロジェクト4ToolStripMenuItem";
            this.最近使ったプロジェクト4ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト4ToolStripMenuItem.Text = "最近使ったプロジェクト4";
            this.最近使ったプロジェクト4ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったプロジェクトToolStripMenuItem_Click);
            // 
            // toolStripSeparatorEnd
            // 
            this.toolStripSeparatorEnd.Name = "toolStripSeparatorEnd";
            this.toolStripSeparatorEnd.Size = new System.Drawing.Size(237, 6);
            // 
            // アプリケーションの終了XToolStripMenuItem
            // 
            this.アプリケーションの終了XToolStripMenuItem.Name = "アプリケーションの終了XToolStripMenuItem";
            this.アプリケーションの終了XToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.アプリケーションの終了XToolStripMenuItem.Text = "アプリケーションの終了(&X)";
            this.アプリケーションの終了XToolStripMenuItem.Click += new System.EventHandler(this.アプリケーションの終了XToolStripMenuItem_Click);
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ツールバーTToolStripMenuItem,
            this.ステータスバーSToolStripMenuItem});
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            // 
            // ツールバーTToolStripMenuItem
            // 
            this.ツールバーTToolStripMenuItem.Checked = true;
            this.ツールバーTToolStripMenuItem.CheckOnClick = true;
            this.ツールバーTToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ツールバーTToolStripMenuItem.Name = "ツールバーTToolStripMenuItem";
            this.ツールバーTToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ツールバーTToolStripMenuItem.Text = "ツールバー(&T)";
            this.ツールバーTToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ツールバーTToolStripMenuItem_CheckedChanged);
            // 
            // ステータスバーSToolStripMenuItem
            // 
            this.ステータスバーSToolStripMenuItem.Checked = true;
            this.ステータスバーSToolStripMenuItem.CheckOnClick = true;
            this.ステータスバーSToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ステータスバーSToolStripMenuItem.Name = "ステータスバーSToolStripMenuItem";
            this.ステータスバーSToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ステータスバーSToolStripMenuItem.Text = "ステータスバー(&S)";
            this.ステータスバーSToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ステータスバーSToolStripMenuItem_CheckedChanged);
            // 
            // ウィンドウWToolStripMenuItem
            // 
            this.ウィンドウWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.重ねて表示CToolStripMenuItem,
            this.並べて表示TToolStripMenuItem,
            this.アイコンの整列AToolStripMenuItem});
            this.ウィンドウWToolStripMenuItem.Name = "ウィンドウWToolStripMenuItem";
            this.ウィンドウWToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.ウィンドウWToolStripMenuItem.Text = "ウィンドウ(&W)";
            // 
            // 重ねて表示CToolStripMenuItem
            // 
            this.重ねて表示CToolStripMenuItem.Name = "重ねて表示CToolStripMenuItem";
            this.重ねて表示CToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.重ねて表示CToolStripMenuItem.Text = "重ねて表示(&C)";
            this.重ねて表示CToolStripMenuItem.Click += new System.EventHandler(this.重ねて表示CToolStripMenuItem_Click);
            // 
            // 並べて表示TToolStripMenuItem
            // 
            this.並べて表示TToolStripMenuItem.Name = "並べて表示TToolStripMenuItem";
            this.並べて表示TToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.並べて表示TToolStripMenuItem.Text = "並べて表示(&T)";
            this.並べて表示TToolStripMenuItem.Click += new System.EventHandler(this.並べて表示TToolStripMenuItem_Click);
            // 
            // アイコンの整列AToolStripMenuItem
            // 
            this.アイコンの整列AToolStripMenuItem.Name = "アイコンの整列AToolStripMenuItem";
            this.アイコンの整列AToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.アイコンの整列AToolStripMenuItem.Text = "アイコンの整列(&A)";
            this.アイコンの整列AToolStripMenuItem.Click += new System.EventHandler(this.アイコンの整列AToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作説明HToolStripMenuItem,
            this.商品概説GToolStripMenuItem,
            this.よくあるご質問QToolStripMenuItem,
            this.toolStripSeparator1,
            this.ライセンス認証ユーザーページWToolStripMenuItem,
            this.更新履歴の確認RToolStripMenuItem,
            this.最新バージョンの確認UToolStripMenuItem,
            this.起動時に最新バージョンをチェックCToolStripMenuItem,
            this.toolStripSeparator4,
            this.バージョン情報AToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            this.ヘルプHToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ヘルプHToolStripMenuItem_DropDownOpening);
            // 
            // 操作説明HToolStripMenuItem
            // 
            this.操作説明HToolStripMenuItem.Name = "操作説明HToolStripMenuItem";
            this.操作説明HToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.操作説明HToolStripMenuItem.Text = "操作説明(&H)";
            this.操作説明HToolStripMenuItem.Click += new System.EventHandler(this.操作説明HToolStripMenuItem_Click);
            // 
            // 商品概説GToolStripMenuItem
            // 
            this.商品概説GToolStripMenuItem.Name = "商品概説GToolStripMenuItem";
            this.商品概説GToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.商品概説GToolStripMenuItem.Text = "商品概説(&G)";
            this.商品概説GToolStripMenuItem.Click += new System.EventHandler(this.商品概説GToolStripMenuItem_Click);
            // 
            // よくあるご質問QToolStripMenuItem
            // 
            this.よくあるご質問QToolStripMenuItem.Name = "よくあるご質問QToolStripMenuItem";
            this.よくあるご質問QToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.よくあるご質問QToolStripMenuItem.Text = "よくあるご質問(&Q)";
            this.よくあるご質問QToolStripMenuItem.Click += new System.EventHandler(this.よくあるご質問QToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(277, 6);
            // 
            // ライセンス認証ユーザーページWToolStripMenuItem
            // 
            this.ライセンス認証ユーザーページWToolStripMenuItem.Name = "ライセンス認証ユーザーページWToolStripMenuItem";
            this.ライセンス認証ユーザーページWToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.ライセンス認証ユーザーページWToolStripMenuItem.Text = "ライセンス認証ユーザーページ(&W)";
            this.ライセンス認証ユーザーページWToolStripMenuItem.Click += new System.EventHandler(this.ライセンス認証ユーザーページWToolStripMenuItem_Click);
            // 
            // 更新履歴の確認RToolStripMenuItem
            // 
            this.更新履歴の確認RToolStripMenuItem.Name = "更新履歴の確認RToolStripMenuItem";
            this.更新履歴の確認RToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.更新履歴の確認RToolStripMenuItem.Text = "更新履歴の確認(&R)";
            this.更新履歴の確認RToolStripMenuItem.Click += new System.EventHandler(this.更新履歴の確認RToolStripMenuItem_Click);
            // 
            // 最新バージョンの確認UToolStripMenuItem
            // 
            this.最新バージョンの確認UToolStripMenuItem.Name = "最新バージョンの確認UToolStripMenuItem";
            this.最新バージョンの確認UToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.最新バージョンの確認UToolStripMenuItem.Text = "最新バージョンの確認(&U)";
            this.最新バージョンの確認UToolStripMenuItem.Click += new System.EventHandler(this.最新バージョンの確認UToolStripMenuItem_Click);
            // 
            // 起動時に最新バージョンをチェックCToolStripMenuItem
            // 
            this.起動時に最新バージョンをチェックCToolStripMenuItem.CheckOnClick = true;
            this.起動時に最新バージョンをチェックCToolStripMenuItem.Name = "起動時に最新バージョンをチェックCToolStripMenuItem";
            this.起動時に最新バージョンをチェックCToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.起動時に最新バージョンをチェックCToolStripMenuItem.Text = "起動時に最新バージョンをチェック(&C)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(277, 6);
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロジェクトの新規作成MToolStripButton,
            this.プロジェクトを開くWToolStripButton,
            this.新規作成NToolStripButton,
            this.開くOToolStripButton,
            this.すべて保存ZToolStripButton,
            this.toolStripSeparator2,
            this.操作説明HToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // プロジェクトの新規作成MToolStripButton
            // 
            this.プロジェクトの新規作成MToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.プロジェクトの新規作成MToolStripButton.Name = "プロジェクトの新規作成MToolStripButton";
            this.プロジェクトの新規作成MToolStripButton.Size = new System.Drawing.Size(160, 22);
            this.プロジェクトの新規作成MToolStripButton.Text = "プロジェクトの新規作成(&M)";
            this.プロジェクトの新規作成MToolStripButton.Click += new System.EventHandler(this.プロジェクトの新規作成MToolStripMenuItem_Click);
            // 
            // プロジェクトを開くWToolStripButton
            // 
            this.プロジェクトを開くWToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.プロジェクトを開くWToolStripButton.Name = "プロジェクトを開くWToolStripButton";
            this.プロジェクトを開くWToolStripButton.Size = new System.Drawing.Size(136, 22);
            this.プロジェクトを開くWToolStripButton.Text = "プロジェクトを開く(&W)";
            this.プロジェクトを開くWToolStripButton.Click += new System.EventHandler(this.プロジェクトを開くWToolStripMenuItem_Click);
            // 
            // 新規作成NToolStripButton
            // 
            this.新規作成NToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.新規作成NToolStripButton.Name = "新規作成NToolStripButton";
            this.新規作成NToolStripButton.Size = new System.Drawing.Size(82, 22);
            this.新規作成NToolStripButton.Text = "新規作成(&N)";
            this.新規作成NToolStripButton.Click += new System.EventHandler(this.新規作成NToolStripMenuItem_Click);
            // 
            // 開くOToolStripButton
            // 
            this.開くOToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.開くOToolStripButton.Name = "開くOToolStripButton";
            this.開くOToolStripButton.Size = new System.Drawing.Size(58, 22);
            this.開くOToolStripButton.Text = "開く(&O)";
            this.開くOToolStripButton.Click += new System.EventHandler(this.開くOToolStripMenuItem_Click);
            // 
            // すべて保存ZToolStripButton
            // 
            this.すべて保存ZToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.すべて保存ZToolStripButton.Name = "すべて保存ZToolStripButton";
            this.すべて保存ZToolStripButton.Size = new System.Drawing.Size(94, 22);
            this.すべて保存ZToolStripButton.Text = "すべて保存(&Z)";
            this.すべて保存ZToolStripButton.Click += new System.EventHandler(this.すべて保存ZToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // 操作説明HToolStripButton
            // 
            this.操作説明HToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.操作説明HToolStripButton.Name = "操作説明HToolStripButton";
            this.操作説明HToolStripButton.Size = new System.Drawing.Size(82, 22);
            this.操作説明HToolStripButton.Text = "操作説明(&H)";
            this.操作説明HToolStripButton.Click += new System.EventHandler(this.操作説明HToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrm";
            this.Text = "Ene_Win";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrm_FormClosed);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.MdiChildActivate += new System.EventHandler(this.MainFrm_MdiChildActivate);
            this.Move += new System.EventHandler(this.MainFrm_Move);
            this.Resize += new System.EventHandler(this.MainFrm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
