using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Ene_Win
{
	public partial class TikFrm : System.Windows.Forms.Form
	{
	
		/// <summary>
		/// Designer-generated layout; MergeAction/MergeIndex values place these items into the
		/// parent form's menus and toolbar.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TikFrm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.プロジェクトの新規作成MToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.プロジェクトを開くWToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.上書き保存SToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.拡大ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.縮小ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.移動ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.全体ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.再表示ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.回転ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.計測ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.反射率TToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.表示計算領域ToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.条件ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.使用反射率ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.水深線設定ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.地形線単設定ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.地形線連設定1ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.地形線連設定2ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.地形ブロック設定ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.地形ブロック解除ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.表示計算領域ToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトの新規作成MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトを開くWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorNew = new System.Windows.Forms.ToolStripSeparator();
            this.閉じるCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったプロジェクト1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったプロジェクト2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったプロジェクト3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったプロジェクト4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拡大ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.縮小ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.再表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.回転ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.計測ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.設定情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域角度線TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.反射率TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.計算領域TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用反射率ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.要素入力IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.マウスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ＤＸＦファイル読込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ＤＸＦ2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ＤＸＦ3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ＣＳＶファイル読込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ＣＳＶ点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ＣＳＶ連続線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ＪＢＩＲＤファイル読込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.座標指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.交点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.伸縮点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.角度距離指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.要素編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分結線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分分割ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分合成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分端点変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分領域内削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点座標移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点マウス移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点伸縮移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点領域内削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深線設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.水深線解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深線領域内解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形線単設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形線連設定1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形線連設定2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.地形線単解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形線連解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形線領域内解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.補助線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.補助線単設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.補助線連設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.補助線単解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.補助線連解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.補助線領域内解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深線設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.一定水深線解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深線領域内解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.地形ブロック認識ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形ブロック設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形ブロック解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.陸域線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域線確認ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域線消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深ブロック認識ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深ブロック設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深ブロック編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深ブロック解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.反射率ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反射率単設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反射率連設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域角度線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域角度線追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域角度線削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点マウス追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点マウス移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点座標追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点座標移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点全削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hpanel = new System.Windows.Forms.Panel();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vpanel = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.picpanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.水深ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.hpanel.SuspendLayout();
            this.vpanel.SuspendLayout();
            this.picpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロジェクトの新規作成MToolStripButton,
            this.プロジェクトを開くWToolStripButton,
            this.上書き保存SToolStripButton,
            this.toolStripSeparator6,
            this.拡大ToolStripButton,
            this.縮小ToolStripButton,
            this.移動ToolStripButton,
            this.全体ToolStripButton,
            this.再表示ToolStripButton,
            this.回転ToolStripButton,
            this.計測ToolStripButton,
            this.反射率TToolStripButton,
            this.表示計算領域ToolStripDropDownButton,
            this.toolStripSeparator11,
            this.条件ToolStripButton,
            this.使用反射率ToolStripButton,
            this.toolStripSeparator16,
            this.水深線設定ToolStripButton,
            this.地形線単設定ToolStripButton,
            this.地形線連設定1ToolStripButton,
            this.地形線連設定2ToolStripButton,
            this.地形ブロック設定ToolStripButton,
            this.地形ブロック解除ToolStripButton,
            this.表示計算領域ToolStripComboBox});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(512, 30);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // プロジェクトの新規作成MToolStripButton
            // 
            this.プロジェクトの新規作成MToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.プロジェクトの新規作成MToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("プロジェクトの新規作成MToolStripButton.Image")));
            this.プロジェクトの新規作成MToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.プロジェクトの新規作成MToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.プロジェクトの新規作成MToolStripButton.MergeIndex = 0;
            this.プロジェクトの新規作成MToolStripButton.Name = "プロジェクトの新規作成MToolStripButton";
            this.プロジェクトの新規作成MToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.プロジェクトの新規作成MToolStripButton.Text = "プロジェクトの新規作成(&M)";
            // 
            // プロジェクトを開くWToolStripButton
            // 
            this.プロジェクトを開くWToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.プロジェクトを開くWToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("プロジェクトを開くWToolStripButton.Image")));
            this.プロジェクトを開くWToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.プロジェクトを開くWToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.プロジェクトを開くWToolStripButton.MergeIndex = 0;
            this.プロジェクトを開くWToolStripButton.Name = "プロジェクトを開くWToolStripButton";
            this.プロジェクトを開くWToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.プロジェクトを開くWToolStripButton.Text = "プロジェクトを開く(&W)";
            // 
            // 上書き保存SToolStripButton
            // 
            this.上書き保存SToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.上書き保存SToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("上書き保存SToolStripButton.Image")));
            this.上書き保存SToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.上書き保存SToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.上書き保存SToolStripButton.MergeIndex = 2;
            this.上書き保存SToolStripButton.Name = "上書き保存SToolStripButton";
            this.上書き保存SToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.上書き保存SToolStripButton.Text = "上書き保存(&S)";
            this.上書き保存SToolStripButton.Click += new System.EventHandler(this.上書き保存SToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator6.MergeIndex = 4;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 30);
            // 
            // 拡大ToolStripButton
            // 
            this.拡大ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.拡大ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("拡大ToolStripButton.Image")));
            this.拡大ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.拡大ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.拡大ToolStripButton.MergeIndex = 5;
            this.拡大ToolStripButton.Name = "拡大ToolStripButton";
            this.拡大ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.拡大ToolStripButton.Text = "拡大";
            this.拡大ToolStripButton.Click += new System.EventHandler(this.拡大ToolStripMenuItem_Click);
            // 
            // 縮小ToolStripButton
            // 
            this.縮小ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.縮小ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("縮小ToolStripButton.Image")));
            this.縮小ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.縮小ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.縮小ToolStripButton.MergeIndex = 6;
            this.縮小ToolStripButton.Name = "縮小ToolStripButton";
            this.縮小ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.縮小ToolStripButton.Text = "縮小";
            this.縮小ToolStripButton.Click += new System.EventHandler(this.縮小ToolStripMenuItem_Click);
            // 
            // 移動ToolStripButton
            // 
            this.移動ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.移動ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("移動ToolStripButton.Image")));
            this.移動ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.移動ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.移動ToolStripButton.MergeIndex = 7;
            this.移動ToolStripButton.Name = "移動ToolStripButton";
            this.移動ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.移動ToolStripButton.Text = "移動";
            this.移動ToolStripButton.Click += new System.EventHandler(this.移動ToolStripMenuItem_Click);
            // 
            // 全体ToolStripButton
            // 
            this.全体ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.全体ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("全体ToolStripButton.Image")));
            this.全体ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.全体ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.全体ToolStripButton.MergeIndex = 8;
            this.全体ToolStripButton.Name = "全体ToolStripButton";
            this.全体ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.全体ToolStripButton.Text = "全体";
            this.全体ToolStripButton.Click += new System.EventHandler(this.全体ToolStripMenuItem_Click);
            // 
            // 再表示ToolStripButton
            // 
            this.再表示ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.再表示ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("再表示ToolStripButton.Image")));
            this.再表示ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.再表示ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.再表示ToolStripButton.MergeIndex = 9;
            this.再表示ToolStripButton.Name = "再表示ToolStripButton";
            this.再表示ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.再表示ToolStripButton.Text = "再表示";
            this.再表示ToolStripButton.Click += new System.EventHandler(this.再表示ToolStripMenuItem_Click);
            // 
            // 回転ToolStripButton
            // 
            this.回転ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.回転ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("回転ToolStripButton.Image")));
            this.回転ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.回転ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.回転ToolStripButton.MergeIndex = 10;
            this.回転ToolStripButton.Name = "回転ToolStripButton";
            this.回転ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.回転ToolStripButton.Text = "回転";
            this.回転ToolStripButton.Click += new System.EventHandler(this.回転ToolStripMenuItem_Click);
            // 
            // 計測ToolStripButton
            // 
            this.計測ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.計測ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("計測ToolStripButton.Image")));
            this.計測ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.計測ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.計測ToolStripButton.MergeIndex = 11;
            this.計測ToolStripButton.Name = "計測ToolStripButton";
            this.計測ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.計測ToolStripButton.Text = "計測";
            this.計測ToolStripButton.Click += new System.EventHandler(this.計測ToolStripMenuItem_Click);
            // 
            // 反射率TToolStripButton
            // 
            this.反射率TToolStripButton.CheckOnClick = true;
            this.反射率TToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.反射率TToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("反射率TToolStripButton.Image")));
            this.反射率TToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.反射率TToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.反射率TToolStripButton.MergeIndex = 12;
            this.反射率TToolStripButton.Name = "反射率TToolStripButton";
            this.反射率TToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.反射率TToolStripButton.Text = "反射率表示";
            this.反射率TToolStripButton.Click += new System.EventHandler(this.反射率TToolStripButton_Click);
            // 
            // 表示計算領域ToolStripDropDownButton
            // 
            this.表示計算領域ToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.表示計算領域ToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("表示計算領域ToolStripDropDownButton.Image")));
            this.表示計算領域ToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.表示計算領域ToolStripDropDownButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.表示計算領域ToolStripDropDownButton.MergeIndex = 13;
            this.表示計算領域ToolStripDropDownButton.Name = "表示計算領域ToolStripDropDownButton";
            this.表示計算領域ToolStripDropDownButton.Size = new System.Drawing.Size(81, 27);
            this.表示計算領域ToolStripDropDownButton.Text = "表示しない";
            this.表示計算領域ToolStripDropDownButton.ToolTipText = "表示計算領域";
            this.表示計算領域ToolStripDropDownButton.DropDownOpening += new System.EventHandler(this.表示計算領域ToolStripDropDownButton_DropDownOpening);
            this.表示計算領域ToolStripDropDownButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.表示計算領域ToolStripDropDownButton_DropDownItemClicked);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator11.MergeIndex = 14;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 30);
            // 
            // 条件ToolStripButton
            // 
            this.条件ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.条件ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("条件ToolStripButton.Image")));
            this.条件ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.条件ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.条件ToolStripButton.MergeIndex = 15;
            this.条件ToolStripButton.Name = "条件ToolStripButton";
            this.条件ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.条件ToolStripButton.Text = "条件設定";
            this.条件ToolStripButton.Click += new System.EventHandler(this.条件ToolStripMenuItem_Click);
            // 
            // 使用反射率ToolStripButton
            // 
            this.使用反射率ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.使用反射率ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("使用反射率ToolStripButton.Image")));
            this.使用反射率ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.使用反射率ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.使用反射率ToolStripButton.MergeIndex = 16;
            this.使用反射率ToolStripButton.Name = "使用反射率ToolStripButton";
            this.使用反射率ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.使用反射率ToolStripButton.Text = "使用反射率設定";
            this.使用反射率ToolStripButton.Click += new System.EventHandler(this.使用反射率ToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator16.MergeIndex = 17;
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 30);
            // 
            // 水深線設定ToolStripButton
            // 
            this.水深線設定ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.水深線設定ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("水深線設定ToolStripButton.Image")));
            this.水深線設定ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.水深線設定ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.水深線設定ToolStripButton.MergeIndex = 18;
            this.水深線設定ToolStripButton.Name = "水深線設定ToolStripButton";
            this.水深線設定ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.水深線設定ToolStripButton.Text = "水深線設定";
            this.水深線設定ToolStripButton.Click += new System.EventHandler(this.水深線設定ToolStripMenuItem_Click);
            // 
            // 地形線単設定ToolStripButton
            // 
            this.地形線単設定ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.地形線単設定ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("地形線単設定ToolStripButton.Image")));
            this.地形線単設定ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.地形線単設定ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.地形線単設定ToolStripButton.MergeIndex = 19;
            this.地形線単設定ToolStripButton.Name = "地形線単設定ToolStripButton";
            this.地形線単設定ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.地形線単設定ToolStripButton.Text = "地形線単設定";
            this.地形線単設定ToolStripButton.Click += new System.EventHandler(this.地形線単設定ToolStripMenuItem_Click);
            // 
            // 地形線連設定1ToolStripButton
            // 
            this.地形線連設定1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.地形線連設定1ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("地形線連設定1ToolStripButton.Image")));
            this.地形線連設定1ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.地形線連設定1ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.地形線連設定1ToolStripButton.MergeIndex = 20;
            this.地形線連設定1ToolStripButton.Name = "地形線連設定1ToolStripButton";
            this.地形線連設定1ToolStripButton.Size = new System.Drawing.Size(23, 27);
            this.地形線連設定1ToolStripButton.Text = "地形線連設定（有効／無効）";
            this.地形線連設定1ToolStripButton.Click += new System.EventHandler(this.地形線連設定1ToolStripMenuItem_Click);
            // 
            // 地形線連設定2ToolStripButton
            // 
            this.地形線連設定2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.地形線連設定2ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("地形線連設定2ToolStripButton.Image")));
            this.地形線連設定2ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.地形線連設定2ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.地形線連設定2ToolStripButton.MergeIndex = 21;
            this.地形線連設定2ToolStripButton.Name = "地形線連設定2ToolStripButton";
            this.地形線連設定2ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.地形線連設定2ToolStripButton.Text = "地形線連設定（地盤高）";
            this.地形線連設定2ToolStripButton.Click += new System.EventHandler(this.地形線連設定2ToolStripMenuItem_Click);
            // 
            // 地形ブロック設定ToolStripButton
            // 
            this.地形ブロック設定ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.地形ブロック設定ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("地形ブロック設定ToolStripButton.Image")));
            this.地形ブロック設定ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.地形ブロック設定ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.地形ブロック設定ToolStripButton.MergeIndex = 22;
            this.地形ブロック設定ToolStripButton.Name = "地形ブロック設定ToolStripButton";
            this.地形ブロック設定ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.地形ブロック設定ToolStripButton.Text = "地形ブロック設定";
            this.地形ブロック設定ToolStripButton.Click += new System.EventHandler(this.地形ブロック設定ToolStripMenuItem_Click);
            // 
            // 地形ブロック解除ToolStripButton
            // 
            this.地形ブロック解除ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.地形ブロック解除ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("地形ブロック解除ToolStripButton.Image")));
            this.地形ブロック解除ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.地形ブロック解除ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.地形ブロック解除ToolStripButton.MergeIndex = 23;
            this.地形ブロック解除ToolStripButton.Name = "地形ブロック解除ToolStripButton";
            this.地形ブロック解除ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.地形ブロック解除ToolStripButton.Text = "地形ブロック解除";
            this.地形ブロック解除ToolStripButton.Click += new System.EventHandler(this.地形ブロック解除ToolStripMenuItem_Click);
            // 
            // 表示計算領域ToolStripComboBox
            // 
            this.表示計算領域ToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.表示計算領域ToolStripComboBox.Name = "表示計算領域ToolStripComboBox";
            this.表示計算領域ToolStripComboBox.Size = new System.Drawing.Size(150, 26);
            this.表示計算領域ToolStripComboBox.ToolTipText = "表示計算領域";
            this.表示計算領域ToolStripComboBox.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.要素入力IToolStripMenuItem,
            this.要素編集ToolStripMenuItem,
            this.ツールTToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(512, 26);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロジェクトの新規作成MToolStripMenuItem,
            this.プロジェクトを開くWToolStripMenuItem,
            this.toolStripSeparatorNew,
            this.閉じるCToolStripMenuItem,
            this.上書き保存SToolStripMenuItem,
            this.toolStripMenuItemRecent,
            this.最近使ったプロジェクト1ToolStripMenuItem,
            this.最近使ったプロジェクト2ToolStripMenuItem,
            this.最近使ったプロジェクト3ToolStripMenuItem,
            this.最近使ったプロジェクト4ToolStripMenuItem});
            this.ファイルFToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.ファイルFToolStripMenuItem.MergeIndex = 0;
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // プロジェクトの新規作成MToolStripMenuItem
            // 
            this.プロジェクトの新規作成MToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.プロジェクトの新規作成MToolStripMenuItem.MergeIndex = 0;
            this.プロジェクトの新規作成MToolStripMenuItem.Name = "プロジェクトの新規作成MToolStripMenuItem";
            this.プロジェクトの新規作成MToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.プロジェクトの新規作成MToolStripMenuItem.Text = "プロジェクトの新規作成(&M)...";
            // 
            // プロジェクトを開くWToolStripMenuItem
            // 
            this.プロジェクトを開くWToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.プロジェクトを開くWToolStripMenuItem.MergeIndex = 0;
            this.プロジェクトを開くWToolStripMenuItem.Name = "プロジェクトを開くWToolStripMenuItem";
            this.プロジェクトを開くWToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.プロジェクトを開くWToolStripMenuItem.Text = "プロジェクトを開く(&W)...";
            // 
            // toolStripSeparatorNew
            // 
            this.toolStripSeparatorNew.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.toolStripSeparatorNew.MergeIndex = 0;
            this.toolStripSeparatorNew.Name = "toolStripSeparatorNew";
            this.toolStripSeparatorNew.Size = new System.Drawing.Size(237, 6);
            // 
            // 閉じるCToolStripMenuItem
            // 
            this.閉じるCToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.閉じるCToolStripMenuItem.MergeIndex = 2;
            this.閉じるCToolStripMenuItem.Name = "閉じるCToolStripMenuItem";
            this.閉じるCToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.閉じるCToolStripMenuItem.Text = "閉じる(&C)";
            this.閉じるCToolStripMenuItem.Click += new System.EventHandler(this.閉じるCToolStripMenuItem_Click);
            // 
            // 上書き保存SToolStripMenuItem
            // 
            this.上書き保存SToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.上書き保存SToolStripMenuItem.MergeIndex = 3;
            this.上書き保存SToolStripMenuItem.Name = "上書き保存SToolStripMenuItem";
            this.上書き保存SToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.上書き保存SToolStripMenuItem.Text = "上書き保存(&S)";
            this.上書き保存SToolStripMenuItem.Click += new System.EventHandler(this.上書き保存SToolStripMenuItem_Click);
            // 
            // toolStripMenuItemRecent
            // 
            this.toolStripMenuItemRecent.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.toolStripMenuItemRecent.MergeIndex = 7;
            this.toolStripMenuItemRecent.Name = "toolStripMenuItemRecent";
            this.toolStripMenuItemRecent.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItemRecent.Text = "セパレータ削除";
            // 
            // 最近使ったプロジェクト1ToolStripMenuItem
            // 
            this.最近使ったプロジェクト1ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト1ToolStripMenuItem.MergeIndex = 7;
            this.最近使ったプロジェクト1ToolStripMenuItem.Name = "最近使ったプロジェクト1ToolStripMenuItem";
            this.最近使ったプロジェクト1ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト1ToolStripMenuItem.Text = "最近使ったプロジェクト1";
            // 
            // 最近使ったプロジェクト2ToolStripMenuItem
            // 
            this.最近使ったプロジェクト2ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト2ToolStripMenuItem.MergeIndex = 7;
            this.最近使ったプロジェクト2ToolStripMenuItem.Name = "最近使ったプロジェクト2ToolStripMenuItem";
            this.最近使ったプロジェクト2ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト2ToolStripMenuItem.Text = "最近使ったプロジェクト2";
            // 
            // 最近使ったプロジェクト3ToolStripMenuItem
            // 
            this.最近使ったプロジェクト3ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト3ToolStripMenuItem.MergeIndex = 7;
            this.最近使ったプロジェクト3ToolStripMenuItem.Name = "最近使ったプロジェクト3ToolStripMenuItem";
            this.最近使ったプロジェクト3ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト3ToolStripMenuItem.Text = "最近使ったプロジェクト3";
            // 
            // 最近使ったプロジェクト4ToolStripMenuItem
            // 
            this.最近使ったプロジェクト4ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト4ToolStripMenuItem.MergeIndex = 7;
            this.最近使ったプロジェクト4ToolStripMenuItem.Name = "最近使ったプロジェクト4ToolStripMenuItem";
            this.最近使ったプロジェクト4ToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.最近使ったプロジェクト4ToolStripMenuItem.Text = "最近使ったプロジェクト4";
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.拡大ToolStripMenuItem,
            this.縮小ToolStripMenuItem,
            this.移動ToolStripMenuItem,
            this.全体ToolStripMenuItem,
            this.再表示ToolStripMenuItem,
            this.回転ToolStripMenuItem,
            this.toolStripSeparator1,
            this.計測ToolStripMenuItem,
            this.toolStripSeparator2,
            this.設定情報ToolStripMenuItem,
            this.toolStripSeparator7});
            this.表示VToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.表示VToolStripMenuItem.MergeIndex = 1;
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            // 
            // 拡大ToolStripMenuItem
            // 
            this.拡大ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.拡大ToolStripMenuItem.MergeIndex = 0;
            this.拡大ToolStripMenuItem.Name = "拡大ToolStripMenuItem";
            this.拡大ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.拡大ToolStripMenuItem.Text = "拡大";
            this.拡大ToolStripMenuItem.Click += new System.EventHandler(this.拡大ToolStripMenuItem_Click);
            // 
            // 縮小ToolStripMenuItem
            // 
            this.縮小ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.縮小ToolStripMenuItem.MergeIndex = 1;
            this.縮小ToolStripMenuItem.Name = "縮小ToolStripMenuItem";
            this.縮小ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.縮小ToolStripMenuItem.Text = "縮小";
            this.縮小ToolStripMenuItem.Click += new System.EventHandler(this.縮小ToolStripMenuItem_Click);
            // 
            // 移動ToolStripMenuItem
            // 
            this.移動ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.移動ToolStripMenuItem.MergeIndex = 2;
            this.移動ToolStripMenuItem.Name = "移動ToolStripMenuItem";
            this.移動ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.移動ToolStripMenuItem.Text = "移動";
            this.移動ToolStripMenuItem.Click += new System.EventHandler(this.移動ToolStripMenuItem_Click);
            // 
            // 全体ToolStripMenuItem
            // 
            this.全体ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.全体ToolStripMenuItem.MergeIndex = 3;
            this.全体ToolStripMenuItem.Name = "全体ToolStripMenuItem";
            this.全体ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全体ToolStripMenuItem.Text = "全体";
            this.全体ToolStripMenuItem.Click += new System.EventHandler(this.全体ToolStripMenuItem_Click);
            // 
            // 再表示ToolStripMenuItem
            // 
            this.再表示ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.再表示ToolStripMenuItem.MergeIndex = 4;
            this.再表示ToolStripMenuItem.Name = "再表示ToolStripMenuItem";
            this.再表示ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.再表示ToolStripMenuItem.Text = "再表示";
            this.再表示ToolStripMenuItem.Click += new System.EventHandler(this.再表示ToolStripMenuItem_Click);
            // 
            // 回転ToolStripMenuItem
            // 
            this.回転ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.回転ToolStripMenuItem.MergeIndex = 5;
            this.回転ToolStripMenuItem.Name = "回転ToolStripMenuItem";
            this.回転ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.回転ToolStripMenuItem.Text = "回転";
            this.回転ToolStripMenuItem.Click += new System.EventHandler(this.回転ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator1.MergeIndex = 6;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // 計測ToolStripMenuItem
            // 
            this.計測ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.計測ToolStripMenuItem.MergeIndex = 7;
            this.計測ToolStripMenuItem.Name = "計測ToolStripMenuItem";
            this.計測ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.計測ToolStripMenuItem.Text = "計測";
            this.計測ToolStripMenuItem.Click += new System.EventHandler(this.計測ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator2.MergeIndex = 8;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            // 
            // 設定情報ToolStripMenuItem
            // 
            this.設定情報ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.陸域角度線TToolStripMenuItem,
            this.toolStripSeparator8,
            this.反射率TToolStripMenuItem,
            this.toolStripSeparator9,
            this.計算領域TToolStripMenuItem});
            this.設定情報ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.設定情報ToolStripMenuItem.MergeIndex = 9;
            this.設定情報ToolStripMenuItem.Name = "設定情報ToolStripMenuItem";
            this.設定情報ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.設定情報ToolStripMenuItem.Text = "設定情報";
            // 
            // 陸域角度線TToolStripMenuItem
            // 
            this.陸域角度線TToolStripMenuItem.Checked = true;
            this.陸域角度線TToolStripMenuItem.CheckOnClick = true;
            this.陸域角度線TToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.陸域角度線TToolStripMenuItem.Name = "陸域角度線TToolStripMenuItem";
            this.陸域角度線TToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.陸域角度線TToolStripMenuItem.Text = "陸域角度線";
            this.陸域角度線TToolStripMenuItem.CheckedChanged += new System.EventHandler(this.陸域角度線TToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(133, 6);
            // 
            // 反射率TToolStripMenuItem
            // 
            this.反射率TToolStripMenuItem.CheckOnClick = true;
            this.反射率TToolStripMenuItem.Name = "反射率TToolStripMenuItem";
            this.反射率TToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反射率TToolStripMenuItem.Text = "反射率";
            this.反射率TToolStripMenuItem.Click += new System.EventHandler(this.反射率TToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(133, 6);
            this.toolStripSeparator9.Visible = false;
            // 
            // 計算領域TToolStripMenuItem
            // 
            this.計算領域TToolStripMenuItem.Name = "計算領域TToolStripMenuItem";
            this.計算領域TToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.計算領域TToolStripMenuItem.Text = "計算領域";
            this.計算領域TToolStripMenuItem.Visible = false;
            this.計算領域TToolStripMenuItem.Click += new System.EventHandler(this.計算領域TToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator7.MergeIndex = 10;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(121, 6);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.条件ToolStripMenuItem,
            this.使用反射率ToolStripMenuItem});
            this.設定SToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.設定SToolStripMenuItem.MergeIndex = 2;
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.設定SToolStripMenuItem.Text = "設定(&S)";
            // 
            // 条件ToolStripMenuItem
            // 
            this.条件ToolStripMenuItem.Name = "条件ToolStripMenuItem";
            this.条件ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.条件ToolStripMenuItem.Text = "条件";
            this.条件ToolStripMenuItem.Click += new System.EventHandler(this.条件ToolStripMenuItem_Click);
            // 
            // 使用反射率ToolStripMenuItem
            // 
            this.使用反射率ToolStripMenuItem.Name = "使用反射率ToolStripMenuItem";
            this.使用反射率ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.使用反射率ToolStripMenuItem.Text = "使用反射率";
            this.使用反射率ToolStripMenuItem.Click += new System.EventHandler(this.使用反射率ToolStripMenuItem_Click);
            // 
            // 要素入力IToolStripMenuItem
            // 
            this.要素入力IToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.マウスToolStripMenuItem,
            this.ファイルToolStripMenuItem,
            this.toolStripSeparator10,
            this.座標指定ToolStripMenuItem,
            this.交点ToolStripMenuItem,
            this.伸縮点ToolStripMenuItem,
            this.垂直点ToolStripMenuItem,
            this.角度距離指定ToolStripMenuItem});
            this.要素入力IToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.要素入力IToolStripMenuItem.MergeIndex = 3;
            this.要素入力IToolStripMenuItem.Name = "要素入力IToolStripMenuItem";
            this.要素入力IToolStripMenuItem.Size = new System.Drawing.Size(83, 22);
            this.要素入力IToolStripMenuItem.Text = "要素入力(&I)";
            // 
            // マウスToolStripMenuItem
            // 
            this.マウスToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.点追加ToolStripMenuItem,
            this.線追加ToolStripMenuItem});
            this.マウスToolStripMenuItem.Name = "マウスToolStripMenuItem";
            this.マウスToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.マウスToolStripMenuItem.Text = "マウス";
            // 
            // 点追加ToolStripMenuItem
            // 
            this.点追加ToolStripMenuItem.Name = "点追加ToolStripMenuItem";
            this.点追加ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.点追加ToolStripMenuItem.Text = "点追加";
            this.点追加ToolStripMenuItem.Click += new System.EventHandler(this.点追加ToolStripMenuItem_Click);
            // 
            // 線追加ToolStripMenuItem
            // 
            this.線追加ToolStripMenuItem.Name = "線追加ToolStripMenuItem";
            this.線追加ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.線追加ToolStripMenuItem.Text = "線追加";
            this.線追加ToolStripMenuItem.Click += new System.EventHandler(this.線追加ToolStripMenuItem_Click);
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ＤＸＦファイル読込みToolStripMenuItem,
            this.ＣＳＶファイル読込みToolStripMenuItem,
            this.ＪＢＩＲＤファイル読込みToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // ＤＸＦファイル読込みToolStripMenuItem
            // 
            this.ＤＸＦファイル読込みToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ＤＸＦ2ToolStripMenuItem,
            this.ＤＸＦ3ToolStripMenuItem});
            this.ＤＸＦファイル読込みToolStripMenuItem.Name = "ＤＸＦファイル読込みToolStripMenuItem";
            this.ＤＸＦファイル読込みToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.ＤＸＦファイル読込みToolStripMenuItem.Text = "ＤＸＦファイル読込み";
            // 
            // ＤＸＦ2ToolStripMenuItem
            // 
            this.ＤＸＦ2ToolStripMenuItem.Name = "ＤＸＦ2ToolStripMenuItem";
            this.ＤＸＦ2ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.ＤＸＦ2ToolStripMenuItem.Text = "２Ｄ\u3000ＤＸＦ";
            this.ＤＸＦ2ToolStripMenuItem.Click += new System.EventHandler(this.ＤＸＦ2ToolStripMenuItem_Click);
            // 
            // ＤＸＦ3ToolStripMenuItem
            // 
            this.ＤＸＦ3ToolStripMenuItem.Name = "ＤＸＦ3ToolStripMenuItem";
            this.ＤＸＦ3ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.ＤＸＦ3ToolStripMenuItem.Text = "３Ｄ\u3000ＤＸＦ";
            this.ＤＸＦ3ToolStripMenuItem.Click += new System.EventHandler(this.ＤＸＦ3ToolStripMenuItem_Click);
            // 
            // ＣＳＶファイル読込みToolStripMenuItem
            // 
            this.ＣＳＶファイル読込みToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ＣＳＶ点ToolStripMenuItem,
            this.ＣＳＶ連続線ToolStripMenuItem});
            this.ＣＳＶファイル読込みToolStripMenuItem.Name = "ＣＳＶファイル読込みToolStripMenuItem";
            this.ＣＳＶファイル読込みToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.ＣＳＶファイル読込みToolStripMenuItem.Text = "ＣＳＶファイル読込み";
            // 
            // ＣＳＶ点ToolStripMenuItem
            // 
            this.ＣＳＶ点ToolStripMenuItem.Name = "ＣＳＶ点ToolStripMenuItem";
            this.ＣＳＶ点ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ＣＳＶ点ToolStripMenuItem.Text = "点";
            this.ＣＳＶ点ToolStripMenuItem.Click += new System.EventHandler(this.ＣＳＶ点ToolStripMenuItem_Click);
            // 
            // ＣＳＶ連続線ToolStripMenuItem
            // 
            this.ＣＳＶ連続線ToolStripMenuItem.Name = "ＣＳＶ連続線ToolStripMenuItem";
            this.ＣＳＶ連続線ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ＣＳＶ連続線ToolStripMenuItem.Text = "連続線";
            this.ＣＳＶ連続線ToolStripMenuItem.Click += new System.EventHandler(this.ＣＳＶ連続線ToolStripMenuItem_Click);
            // 
            // ＪＢＩＲＤファイル読込みToolStripMenuItem
            // 
            this.ＪＢＩＲＤファイル読込みToolStripMenuItem.Name = "ＪＢＩＲＤファイル読込みToolStripMenuItem";
            this.ＪＢＩＲＤファイル読込みToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.ＪＢＩＲＤファイル読込みToolStripMenuItem.Text = "Ｊ－ＢＩＲＤファイル読込み";
            this.ＪＢＩＲＤファイル読込みToolStripMenuItem.Click += new System.EventHandler(this.ＪＢＩＲＤファイル読込みToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(157, 6);
            // 
            // 座標指定ToolStripMenuItem
            // 
            this.座標指定ToolStripMenuItem.Name = "座標指定ToolStripMenuItem";
            this.座標指定ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.座標指定ToolStripMenuItem.Text = "座標指定";
            this.座標指定ToolStripMenuItem.Click += new System.EventHandler(this.座標指定ToolStripMenuItem_Click);
            // 
            // 交点ToolStripMenuItem
            // 
            this.交点ToolStripMenuItem.Name = "交点ToolStripMenuItem";
            this.交点ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.交点ToolStripMenuItem.Text = "交点";
            this.交点ToolStripMenuItem.Click += new System.EventHandler(this.交点ToolStripMenuItem_Click);
            // 
            // 伸縮点ToolStripMenuItem
            // 
            this.伸縮点ToolStripMenuItem.Name = "伸縮点ToolStripMenuItem";
            this.伸縮点ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.伸縮点ToolStripMenuItem.Text = "伸縮点";
            this.伸縮点ToolStripMenuItem.Click += new System.EventHandler(this.伸縮点ToolStripMenuItem_Click);
            // 
            // 垂直点ToolStripMenuItem
            // 
            this.垂直点ToolStripMenuItem.Name = "垂直点ToolStripMenuItem";
            this.垂直点ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.垂直点ToolStripMenuItem.Text = "垂直点";
            this.垂直点ToolStripMenuItem.Click += new System.EventHandler(this.垂直点ToolStripMenuItem_Click);
            // 
            // 角度距離指定ToolStripMenuItem
            // 
            this.角度距離指定ToolStripMenuItem.Name = "角度距離指定ToolStripMenuItem";
            this.角度距離指定ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.角度距離指定ToolStripMenuItem.Text = "角度・距離指定";
            this.角度距離指定ToolStripMenuItem.Click += new System.EventHandler(this.角度距離指定ToolStripMenuItem_Click);
            // 
            // 要素編集ToolStripMenuItem
            // 
            this.要素編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.線分編集ToolStripMenuItem,
            this.点編集ToolStripMenuItem});
            this.要素編集ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.要素編集ToolStripMenuItem.MergeIndex = 4;
            this.要素編集ToolStripMenuItem.Name = "要素編集ToolStripMenuItem";
            this.要素編集ToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.要素編集ToolStripMenuItem.Text = "要素編集(&Y)";
            // 
            // 線分編集ToolStripMenuItem
            // 
            this.線分編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.線分結線ToolStripMenuItem,
            this.線分分割ToolStripMenuItem,
            this.線分合成ToolStripMenuItem,
            this.線分端点変更ToolStripMenuItem,
            this.線分削除ToolStripMenuItem,
            this.線分領域内削除ToolStripMenuItem});
            this.線分編集ToolStripMenuItem.Name = "線分編集ToolStripMenuItem";
            this.線分編集ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.線分編集ToolStripMenuItem.Text = "線分編集";
            // 
            // 線分結線ToolStripMenuItem
            // 
            this.線分結線ToolStripMenuItem.Name = "線分結線ToolStripMenuItem";
            this.線分結線ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.線分結線ToolStripMenuItem.Text = "結線";
            this.線分結線ToolStripMenuItem.Click += new System.EventHandler(this.線分結線ToolStripMenuItem_Click);
            // 
            // 線分分割ToolStripMenuItem
            // 
            this.線分分割ToolStripMenuItem.Name = "線分分割ToolStripMenuItem";
            this.線分分割ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.線分分割ToolStripMenuItem.Text = "分割";
            this.線分分割ToolStripMenuItem.Click += new System.EventHandler(this.線分分割ToolStripMenuItem_Click);
            // 
            // 線分合成ToolStripMenuItem
            // 
            this.線分合成ToolStripMenuItem.Name = "線分合成ToolStripMenuItem";
            this.線分合成ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.線分合成ToolStripMenuItem.Text = "合成";
            this.線分合成ToolStripMenuItem.Click += new System.EventHandler(this.線分合成ToolStripMenuItem_Click);
            // 
            // 線分端点変更ToolStripMenuItem
            // 
            this.線分端点変更ToolStripMenuItem.Name = "線分端点変更ToolStripMenuItem";
            this.線分端点変更ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.線分端点変更ToolStripMenuItem.Text = "端点変更";
            this.線分端点変更ToolStripMenuItem.Click += new System.EventHandler(this.線分端点変更ToolStripMenuItem_Click);
            // 
            // 線分削除ToolStripMenuItem
            // 
            this.線分削除ToolStripMenuItem.Name = "線分削除ToolStripMenuItem";
            this.線分削除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.線分削除ToolStripMenuItem.Text = "削除";
            this.線分削除ToolStripMenuItem.Click += new System.EventHandler(this.線分削除ToolStripMenuItem_Click);
            // 
            // 線分領域内削除ToolStripMenuItem
            // 
            this.線分領域内削除ToolStripMenuItem.Name = "線分領域内削除ToolStripMenuItem";
            this.線分領域内削除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.線分領域内削除ToolStripMenuItem.Text = "領域内削除";
            this.線分領域内削除ToolStripMenuItem.Click += new System.EventHandler(this.線分領域内削除ToolStripMenuItem_Click);
            // 
            // 点編集ToolStripMenuItem
            // 
            this.点編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.点座標移動ToolStripMenuItem,
            this.点マウス移動ToolStripMenuItem,
            this.点伸縮移動ToolStripMenuItem,
            this.点削除ToolStripMenuItem,
            this.点領域内削除ToolStripMenuItem});
            this.点編集ToolStripMenuItem.Name = "点編集ToolStripMenuItem";
            this.点編集ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.点編集ToolStripMenuItem.Text = "点編集";
            // 
            // 点座標移動ToolStripMenuItem
            // 
            this.点座標移動ToolStripMenuItem.Name = "点座標移動ToolStripMenuItem";
            this.点座標移動ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.点座標移動ToolStripMenuItem.Text = "座標移動";
            this.点座標移動ToolStripMenuItem.Click += new System.EventHandler(this.点座標移動ToolStripMenuItem_Click);
            // 
            // 点マウス移動ToolStripMenuItem
            // 
            this.点マウス移動ToolStripMenuItem.Name = "点マウス移動ToolStripMenuItem";
            this.点マウス移動ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.点マウス移動ToolStripMenuItem.Text = "マウス移動";
            this.点マウス移動ToolStripMenuItem.Click += new System.EventHandler(this.点マウス移動ToolStripMenuItem_Click);
            // 
            // 点伸縮移動ToolStripMenuItem
            // 
            this.点伸縮移動ToolStripMenuItem.Name = "点伸縮移動ToolStripMenuItem";
            this.点伸縮移動ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.点伸縮移動ToolStripMenuItem.Text = "伸縮移動";
            this.点伸縮移動ToolStripMenuItem.Click += new System.EventHandler(this.点伸縮移動ToolStripMenuItem_Click);
            // 
            // 点削除ToolStripMenuItem
            // 
            this.点削除ToolStripMenuItem.Name = "点削除ToolStripMenuItem";
            this.点削除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.点削除ToolStripMenuItem.Text = "削除";
            this.点削除ToolStripMenuItem.Click += new System.EventHandler(this.点削除ToolStripMenuItem_Click);
            // 
            // 点領域内削除ToolStripMenuItem
            // 
            this.点領域内削除ToolStripMenuItem.Name = "点領域内削除ToolStripMenuItem";
            this.点領域内削除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.点領域内削除ToolStripMenuItem.Text = "領域内削除";
            this.点領域内削除ToolStripMenuItem.Click += new System.EventHandler(this.点領域内削除ToolStripMenuItem_Click);
            // 
            // ツールTToolStripMenuItem
            // 
            this.ツールTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.水深線ToolStripMenuItem,
            this.地形線ToolStripMenuItem,
            this.補助線ToolStripMenuItem,
            this.一定水深線ToolStripMenuItem,
            this.toolStripSeparator3,
            this.地形ブロック認識ToolStripMenuItem,
            this.一定水深ブロック認識ToolStripMenuItem,
            this.toolStripSeparator5,
            this.反射率ToolStripMenuItem,
            this.陸域角度線ToolStripMenuItem,
            this.算出点ToolStripMenuItem});
            this.ツールTToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.ツールTToolStripMenuItem.MergeIndex = 5;
            this.ツールTToolStripMenuItem.Name = "ツールTToolStripMenuItem";
            this.ツールTToolStripMenuItem.Size = new System.Drawing.Size(74, 22);
            this.ツールTToolStripMenuItem.Text = "ツール(&T)";
            // 
            // 水深線ToolStripMenuItem
            // 
            this.水深線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.水深線設定ToolStripMenuItem,
            this.toolStripSeparator13,
            this.水深線解除ToolStripMenuItem,
            this.水深線領域内解除ToolStripMenuItem});
            this.水深線ToolStripMenuItem.Name = "水深線ToolStripMenuItem";
            this.水深線ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.水深線ToolStripMenuItem.Text = "水深線";
            // 
            // 水深線設定ToolStripMenuItem
            // 
            this.水深線設定ToolStripMenuItem.Name = "水深線設定ToolStripMenuItem";
            this.水深線設定ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.水深線設定ToolStripMenuItem.Text = "設定";
            this.水深線設定ToolStripMenuItem.Click += new System.EventHandler(this.水深線設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(133, 6);
            // 
            // 水深線解除ToolStripMenuItem
            // 
            this.水深線解除ToolStripMenuItem.Name = "水深線解除ToolStripMenuItem";
            this.水深線解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.水深線解除ToolStripMenuItem.Text = "解除";
            this.水深線解除ToolStripMenuItem.Click += new System.EventHandler(this.水深線解除ToolStripMenuItem_Click);
            // 
            // 水深線領域内解除ToolStripMenuItem
            // 
            this.水深線領域内解除ToolStripMenuItem.Name = "水深線領域内解除ToolStripMenuItem";
            this.水深線領域内解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.水深線領域内解除ToolStripMenuItem.Text = "領域内解除";
            this.水深線領域内解除ToolStripMenuItem.Click += new System.EventHandler(this.水深線領域内解除ToolStripMenuItem_Click);
            // 
            // 地形線ToolStripMenuItem
            // 
            this.地形線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.地形線単設定ToolStripMenuItem,
            this.地形線連設定1ToolStripMenuItem,
            this.地形線連設定2ToolStripMenuItem,
            this.toolStripSeparator14,
            this.地形線単解除ToolStripMenuItem,
            this.地形線連解除ToolStripMenuItem,
            this.地形線領域内解除ToolStripMenuItem});
            this.地形線ToolStripMenuItem.Name = "地形線ToolStripMenuItem";
            this.地形線ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形線ToolStripMenuItem.Text = "地形線";
            // 
            // 地形線単設定ToolStripMenuItem
            // 
            this.地形線単設定ToolStripMenuItem.Name = "地形線単設定ToolStripMenuItem";
            this.地形線単設定ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形線単設定ToolStripMenuItem.Text = "単設定";
            this.地形線単設定ToolStripMenuItem.Click += new System.EventHandler(this.地形線単設定ToolStripMenuItem_Click);
            // 
            // 地形線連設定1ToolStripMenuItem
            // 
            this.地形線連設定1ToolStripMenuItem.Name = "地形線連設定1ToolStripMenuItem";
            this.地形線連設定1ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形線連設定1ToolStripMenuItem.Text = "連設定（有効／無効）";
            this.地形線連設定1ToolStripMenuItem.Click += new System.EventHandler(this.地形線連設定1ToolStripMenuItem_Click);
            // 
            // 地形線連設定2ToolStripMenuItem
            // 
            this.地形線連設定2ToolStripMenuItem.Name = "地形線連設定2ToolStripMenuItem";
            this.地形線連設定2ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形線連設定2ToolStripMenuItem.Text = "連設定（地盤高）";
            this.地形線連設定2ToolStripMenuItem.Click += new System.EventHandler(this.地形線連設定2ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(193, 6);
            // 
            // 地形線単解除ToolStripMenuItem
            // 
            this.地形線単解除ToolStripMenuItem.Name = "地形線単解除ToolStripMenuItem";
            this.地形線単解除ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形線単解除ToolStripMenuItem.Text = "単解除";
            this.地形線単解除ToolStripMenuItem.Click += new System.EventHandler(this.地形線単解除ToolStripMenuItem_Click);
            // 
            // 地形線連解除ToolStripMenuItem
            // 
            this.地形線連解除ToolStripMenuItem.Name = "地形線連解除ToolStripMenuItem";
            this.地形線連解除ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形線連解除ToolStripMenuItem.Text = "連解除";
            this.地形線連解除ToolStripMenuItem.Click += new System.EventHandler(this.地形線連解除ToolStripMenuItem_Click);
            // 
            // 地形線領域内解除ToolStripMenuItem
            // 
            this.地形線領域内解除ToolStripMenuItem.Name = "地形線領域内解除ToolStripMenuItem";
            this.地形線領域内解除ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形線領域内解除ToolStripMenuItem.Text = "領域内解除";
            this.地形線領域内解除ToolStripMenuItem.Click += new System.EventHandler(this.地形線領域内解除ToolStripMenuItem_Click);
            // 
            // 補助線ToolStripMenuItem
            // 
            this.補助線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.補助線単設定ToolStripMenuItem,
            this.補助線連設定ToolStripMenuItem,
            this.toolStripSeparator15,
            this.補助線単解除ToolStripMenuItem,
            this.補助線連解除ToolStripMenuItem,
            this.補助線領域内解除ToolStripMenuItem});
            this.補助線ToolStripMenuItem.Name = "補助線ToolStripMenuItem";
            this.補助線ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.補助線ToolStripMenuItem.Text = "補助線";
            // 
            // 補助線単設定ToolStripMenuItem
            // 
            this.補助線単設定ToolStripMenuItem.Name = "補助線単設定ToolStripMenuItem";
            this.補助線単設定ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.補助線単設定ToolStripMenuItem.Text = "単設定";
            this.補助線単設定ToolStripMenuItem.Click += new System.EventHandler(this.補助線単設定ToolStripMenuItem_Click);
            // 
            // 補助線連設定ToolStripMenuItem
            // 
            this.補助線連設定ToolStripMenuItem.Name = "補助線連設定ToolStripMenuItem";
            this.補助線連設定ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.補助線連設定ToolStripMenuItem.Text = "連設定";
            this.補助線連設定ToolStripMenuItem.Click += new System.EventHandler(this.補助線連設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(133, 6);
            // 
            // 補助線単解除ToolStripMenuItem
            // 
            this.補助線単解除ToolStripMenuItem.Name = "補助線単解除ToolStripMenuItem";
            this.補助線単解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.補助線単解除ToolStripMenuItem.Text = "単解除";
            this.補助線単解除ToolStripMenuItem.Click += new System.EventHandler(this.補助線単解除ToolStripMenuItem_Click);
            // 
            // 補助線連解除ToolStripMenuItem
            // 
            this.補助線連解除ToolStripMenuItem.Name = "補助線連解除ToolStripMenuItem";
            this.補助線連解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.補助線連解除ToolStripMenuItem.Text = "連解除";
            this.補助線連解除ToolStripMenuItem.Click += new System.EventHandler(this.補助線連解除ToolStripMenuItem_Click);
            // 
            // 補助線領域内解除ToolStripMenuItem
            // 
            this.補助線領域内解除ToolStripMenuItem.Name = "補助線領域内解除ToolStripMenuItem";
            this.補助線領域内解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.補助線領域内解除ToolStripMenuItem.Text = "領域内解除";
            this.補助線領域内解除ToolStripMenuItem.Click += new System.EventHandler(this.補助線領域内解除ToolStripMenuItem_Click);
            // 
            // 一定水深線ToolStripMenuItem
            // 
            this.一定水深線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一定水深線設定ToolStripMenuItem,
            this.toolStripSeparator12,
            this.一定水深線解除ToolStripMenuItem,
            this.一定水深線領域内解除ToolStripMenuItem});
            this.一定水深線ToolStripMenuItem.Name = "一定水深線ToolStripMenuItem";
            this.一定水深線ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.一定水深線ToolStripMenuItem.Text = "一定水深線";
            // 
            // 一定水深線設定ToolStripMenuItem
            // 
            this.一定水深線設定ToolStripMenuItem.Name = "一定水深線設定ToolStripMenuItem";
            this.一定水深線設定ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.一定水深線設定ToolStripMenuItem.Text = "設定";
            this.一定水深線設定ToolStripMenuItem.Click += new System.EventHandler(this.一定水深線設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(133, 6);
            // 
            // 一定水深線解除ToolStripMenuItem
            // 
            this.一定水深線解除ToolStripMenuItem.Name = "一定水深線解除ToolStripMenuItem";
            this.一定水深線解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.一定水深線解除ToolStripMenuItem.Text = "解除";
            this.一定水深線解除ToolStripMenuItem.Click += new System.EventHandler(this.一定水深線解除ToolStripMenuItem_Click);
            // 
            // 一定水深線領域内解除ToolStripMenuItem
            // 
            this.一定水深線領域内解除ToolStripMenuItem.Name = "一定水深線領域内解除ToolStripMenuItem";
            this.一定水深線領域内解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.一定水深線領域内解除ToolStripMenuItem.Text = "領域内解除";
            this.一定水深線領域内解除ToolStripMenuItem.Click += new System.EventHandler(this.一定水深線領域内解除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
            // 
            // 地形ブロック認識ToolStripMenuItem
            // 
            this.地形ブロック認識ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.地形ブロック設定ToolStripMenuItem,
            this.地形ブロック解除ToolStripMenuItem,
            this.toolStripSeparator4,
            this.陸域線ToolStripMenuItem});
            this.地形ブロック認識ToolStripMenuItem.Name = "地形ブロック認識ToolStripMenuItem";
            this.地形ブロック認識ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.地形ブロック認識ToolStripMenuItem.Text = "地形ブロック認識";
            // 
            // 地形ブロック設定ToolStripMenuItem
            // 
            this.地形ブロック設定ToolStripMenuItem.Name = "地形ブロック設定ToolStripMenuItem";
            this.地形ブロック設定ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.地形ブロック設定ToolStripMenuItem.Text = "設定";
            this.地形ブロック設定ToolStripMenuItem.Click += new System.EventHandler(this.地形ブロック設定ToolStripMenuItem_Click);
            // 
            // 地形ブロック解除ToolStripMenuItem
            // 
            this.地形ブロック解除ToolStripMenuItem.Name = "地形ブロック解除ToolStripMenuItem";
            this.地形ブロック解除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.地形ブロック解除ToolStripMenuItem.Text = "解除";
            this.地形ブロック解除ToolStripMenuItem.Click += new System.EventHandler(this.地形ブロック解除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // 陸域線ToolStripMenuItem
            // 
            this.陸域線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.陸域線確認ToolStripMenuItem,
            this.陸域線消去ToolStripMenuItem});
            this.陸域線ToolStripMenuItem.Name = "陸域線ToolStripMenuItem";
            this.陸域線ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.陸域線ToolStripMenuItem.Text = "陸域線確認";
            // 
            // 陸域線確認ToolStripMenuItem
            // 
            this.陸域線確認ToolStripMenuItem.Name = "陸域線確認ToolStripMenuItem";
            this.陸域線確認ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.陸域線確認ToolStripMenuItem.Text = "確認";
            this.陸域線確認ToolStripMenuItem.Click += new System.EventHandler(this.陸域線確認ToolStripMenuItem_Click);
            // 
            // 陸域線消去ToolStripMenuItem
            // 
            this.陸域線消去ToolStripMenuItem.Name = "陸域線消去ToolStripMenuItem";
            this.陸域線消去ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.陸域線消去ToolStripMenuItem.Text = "マーク消去";
            this.陸域線消去ToolStripMenuItem.Click += new System.EventHandler(this.陸域線消去ToolStripMenuItem_Click);
            // 
            // 一定水深ブロック認識ToolStripMenuItem
            // 
            this.一定水深ブロック認識ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一定水深ブロック設定ToolStripMenuItem,
            this.一定水深ブロック編集ToolStripMenuItem,
            this.一定水深ブロック解除ToolStripMenuItem});
            this.一定水深ブロック認識ToolStripMenuItem.Name = "一定水深ブロック認識ToolStripMenuItem";
            this.一定水深ブロック認識ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.一定水深ブロック認識ToolStripMenuItem.Text = "一定水深ブロック認識";
            // 
            // 一定水深ブロック設定ToolStripMenuItem
            // 
            this.一定水深ブロック設定ToolStripMenuItem.Name = "一定水深ブロック設定ToolStripMenuItem";
            this.一定水深ブロック設定ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.一定水深ブロック設定ToolStripMenuItem.Text = "設定";
            this.一定水深ブロック設定ToolStripMenuItem.Click += new System.EventHandler(this.一定水深ブロック設定ToolStripMenuItem_Click);
            // 
            // 一定水深ブロック編集ToolStripMenuItem
            // 
            this.一定水深ブロック編集ToolStripMenuItem.Name = "一定水深ブロック編集ToolStripMenuItem";
            this.一定水深ブロック編集ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.一定水深ブロック編集ToolStripMenuItem.Text = "編集";
            this.一定水深ブロック編集ToolStripMenuItem.Click += new System.EventHandler(this.一定水深ブロック編集ToolStripMenuItem_Click);
            // 
            // 一定水深ブロック解除ToolStripMenuItem
            // 
            this.一定水深ブロック解除ToolStripMenuItem.Name = "一定水深ブロック解除ToolStripMenuItem";
            this.一定水深ブロック解除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.一定水深ブロック解除ToolStripMenuItem.Text = "解除";
            this.一定水深ブロック解除ToolStripMenuItem.Click += new System.EventHandler(this.一定水深ブロック解除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // 反射率ToolStripMenuItem
            // 
            this.反射率ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.反射率単設定ToolStripMenuItem,
            this.反射率連設定ToolStripMenuItem});
            this.反射率ToolStripMenuItem.Name = "反射率ToolStripMenuItem";
            this.反射率ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.反射率ToolStripMenuItem.Text = "反射率（地形線）";
            // 
            // 反射率単設定ToolStripMenuItem
            // 
            this.反射率単設定ToolStripMenuItem.Name = "反射率単設定ToolStripMenuItem";
            this.反射率単設定ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.反射率単設定ToolStripMenuItem.Text = "単設定";
            this.反射率単設定ToolStripMenuItem.Click += new System.EventHandler(this.反射率単設定ToolStripMenuItem_Click);
            // 
            // 反射率連設定ToolStripMenuItem
            // 
            this.反射率連設定ToolStripMenuItem.Name = "反射率連設定ToolStripMenuItem";
            this.反射率連設定ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.反射率連設定ToolStripMenuItem.Text = "連設定";
            this.反射率連設定ToolStripMenuItem.Click += new System.EventHandler(this.反射率連設定ToolStripMenuItem_Click);
            // 
            // 陸域角度線ToolStripMenuItem
            // 
            this.陸域角度線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.陸域角度線追加ToolStripMenuItem,
            this.陸域角度線削除ToolStripMenuItem});
            this.陸域角度線ToolStripMenuItem.Name = "陸域角度線ToolStripMenuItem";
            this.陸域角度線ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.陸域角度線ToolStripMenuItem.Text = "陸域角度線";
            // 
            // 陸域角度線追加ToolStripMenuItem
            // 
            this.陸域角度線追加ToolStripMenuItem.Name = "陸域角度線追加ToolStripMenuItem";
            this.陸域角度線追加ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.陸域角度線追加ToolStripMenuItem.Text = "追加";
            this.陸域角度線追加ToolStripMenuItem.Click += new System.EventHandler(this.陸域角度線追加ToolStripMenuItem_Click);
            // 
            // 陸域角度線削除ToolStripMenuItem
            // 
            this.陸域角度線削除ToolStripMenuItem.Name = "陸域角度線削除ToolStripMenuItem";
            this.陸域角度線削除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.陸域角度線削除ToolStripMenuItem.Text = "削除";
            this.陸域角度線削除ToolStripMenuItem.Click += new System.EventHandler(this.陸域角度線削除ToolStripMenuItem_Click);
            // 
            // 算出点ToolStripMenuItem
            // 
            this.算出点ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.算出点マウス追加ToolStripMenuItem,
            this.算出点マウス移動ToolStripMenuItem,
            this.算出点座標追加ToolStripMenuItem,
            this.算出点座標移動ToolStripMenuItem,
            this.算出点削除ToolStripMenuItem,
            this.算出点全削除ToolStripMenuItem});
            this.算出点ToolStripMenuItem.Name = "算出点ToolStripMenuItem";
            this.算出点ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.算出点ToolStripMenuItem.Text = "算出点";
            // 
            // 算出点マウス追加ToolStripMenuItem
            // 
            this.算出点マウス追加ToolStripMenuItem.Name = "算出点マウス追加ToolStripMenuItem";
            this.算出点マウス追加ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.算出点マウス追加ToolStripMenuItem.Text = "マウス追加";
            this.算出点マウス追加ToolStripMenuItem.Click += new System.EventHandler(this.算出点マウス追加ToolStripMenuItem_Click);
            // 
            // 算出点マウス移動ToolStripMenuItem
            // 
            this.算出点マウス移動ToolStripMenuItem.Name = "算出点マウス移動ToolStripMenuItem";
            this.算出点マウス移動ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.算出点マウス移動ToolStripMenuItem.Text = "マウス移動";
            this.算出点マウス移動ToolStripMenuItem.Click += new System.EventHandler(this.算出点マウス移動ToolStripMenuItem_Click);
            // 
            // 算出点座標追加ToolStripMenuItem
            // 
            this.算出点座標追加ToolStripMenuItem.Name = "算出点座標追加ToolStripMenuItem";
            this.算出点座標追加ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.算出点座標追加ToolStripMenuItem.Text = "座標追加";
            this.算出点座標追加ToolStripMenuItem.Click += new System.EventHandler(this.算出点座標追加ToolStripMenuItem_Click);
            // 
            // 算出点座標移動ToolStripMenuItem
            // 
            this.算出点座標移動ToolStripMenuItem.Name = "算出点座標移動ToolStripMenuItem";
            this.算出点座標移動ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.算出点座標移動ToolStripMenuItem.Text = "座標移動";
            this.算出点座標移動ToolStripMenuItem.Click += new System.EventHandler(this.算出点座標移動ToolStripMenuItem_Click);
            // 
            // 算出点削除ToolStripMenuItem
            // 
            this.算出点削除ToolStripMenuItem.Name = "算出点削除ToolStripMenuItem";
            this.算出点削除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.算出点削除ToolStripMenuItem.Text = "削除";
            this.算出点削除ToolStripMenuItem.Click += new System.EventHandler(this.算出点削除ToolStripMenuItem_Click);
            // 
            // 算出点全削除ToolStripMenuItem
            // 
            this.算出点全削除ToolStripMenuItem.Name = "算出点全削除ToolStripMenuItem";
            this.算出点全削除ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.算出点全削除ToolStripMenuItem.Text = "全削除";
            this.算出点全削除ToolStripMenuItem.Click += new System.EventHandler(this.算出点全削除ToolStripMenuItem_Click);
            // 
            // hpanel
            // 
            this.hpanel.BackColor = System.Drawing.SystemColors.Control;
            this.hpanel.Controls.Add(this.hScrollBar1);
            this.hpanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hpanel.Location = new System.Drawing.Point(0, 346);
            this.hpanel.Margin = new System.Windows.Forms.Padding(0);
            this.hpanel.Name = "hpanel";
            this.hpanel.Size = new System.Drawing.Size(512, 20);
            this.hpanel.TabIndex = 11;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 200;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 0);
            this.hScrollBar1.Maximum = 134217728;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(492, 20);
            this.hScrollBar1.SmallChange = 50;
            this.hScrollBar1.TabIndex = 3;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // vpanel
            // 
            this.vpanel.BackColor = System.Drawing.SystemColors.Control;
            this.vpanel.Controls.Add(this.vScrollBar1);
            this.vpanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.vpanel.Location = new System.Drawing.Point(492, 30);
            this.vpanel.Margin = new System.Windows.Forms.Padding(0);
            this.vpanel.Name = "vpanel";
            this.vpanel.Size = new System.Drawing.Size(20, 316);
            this.vpanel.TabIndex = 15;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 200;
            this.vScrollBar1.Location = new System.Drawing.Point(0, 0);
            this.vScrollBar1.Maximum = 134217728;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(20, 346);
            this.vScrollBar1.SmallChange = 50;
            this.vScrollBar1.TabIndex = 10;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // picpanel
            // 
            this.picpanel.BackColor = System.Drawing.SystemColors.Control;
            this.picpanel.Controls.Add(this.pictureBox1);
            this.picpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picpanel.Location = new System.Drawing.Point(0, 30);
            this.picpanel.Margin = new System.Windows.Forms.Padding(0);
            this.picpanel.Name = "picpanel";
            this.picpanel.Size = new System.Drawing.Size(492, 316);
            this.picpanel.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(492, 346);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.水深ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(114, 26);
            // 
            // 水深ToolStripMenuItem
            // 
            this.水深ToolStripMenuItem.Name = "水深ToolStripMenuItem";
            this.水深ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.水深ToolStripMenuItem.Text = "10.0m";
            // 
            // TikFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(512, 366);
            this.Controls.Add(this.picpanel);
            this.Controls.Add(this.vpanel);
            this.Controls.Add(this.hpanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TikFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "TikFrm";
            this.Activated += new System.EventHandler(this.TikFrm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TikFrm_FormClosing);
            this.Load += new System.EventHandler(this.TikFrm_Load);
            this.Shown += new System.EventHandler(this.TikFrm_Shown);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TikFrm_MouseWheel);
            this.Resize += new System.EventHandler(this.TikFrm_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.hpanel.ResumeLayout(false);
            this.vpanel.ResumeLayout(false);
            this.picpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
