using System;
using System.ComponentModel;

using System.Drawing;
using System.Drawing.Printing;
using System.Collections;     	//ArrayList, List, Queue, Stackの宣言で必要
using System.Collections.Generic;   //ArrayList, List, Queue, Stackの宣言で必要(Generic対応)
using System.Runtime.InteropServices; //構造体の固定長配列に必要
using System.Windows.Forms;

namespace Ene_Win
{
    public partial class EneFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both strips start hidden and set MergeAction/MergeIndex, so their items appear only
        /// after merging into the parent window's strips.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EneFrm));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.プロジェクトの新規作成MToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.プロジェクトを開くWToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.上書き保存SToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.印刷PToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.印刷プレビューVToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.拡大ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.縮小ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.移動ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.全体ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.再表示ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.基準画面ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.回転ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.計算格子ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.反射率EToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.透過率EToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.陸域ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.一定水深領域ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.波条件ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.図面条件ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.図面枠ToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.コンター作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.デジタルマップ作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.デジタルマップ波向作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.カラーコンター作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ベクトル作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.砕波位置図作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.水深コンター作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.水深デジタルマップ作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.水深カラーコンター作図ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.図面枠配置ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.計算領域追加ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.計算領域修正ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.計算領域削除ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.水深計算ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.水深連続計算用データ作成ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.線境界設定解除ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.波浪計算ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.連続計算用データ作成ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.コンター高さ確認ToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトの新規作成MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトを開くWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorNew = new System.Windows.Forms.ToolStripSeparator();
            this.閉じるCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorPlt = new System.Windows.Forms.ToolStripSeparator();
            this.印刷PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷プレビューVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プリンタの設定RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDxf = new System.Windows.Forms.ToolStripSeparator();
            this.作図データファイル出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dXFファイル出力DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.基準画面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.回転ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.設定情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域角度線EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.計算格子ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反射率EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.透過率EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陸域角度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.陸域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一定水深領域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.設定StoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.図面条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.図面枠配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.磁北ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.磁北設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.磁北消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入射方向ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入射方向設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入射方向消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算領域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算領域追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算領域修正ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算領域削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.作図文字ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図文字設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図文字編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図文字消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メッシュ作成MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深計算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深連続計算用データ作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不透過境界設定解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メッシュファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メッシュファイル入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メッシュファイル出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.チェック図作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深コンター図ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水深デジタルマップ図ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線境界設定解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反射率ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反射率単設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反射率連設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.透過率ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.透過率単設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.透過率連設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スロープToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スロープ設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スロープ解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.スロープ計算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波浪計算CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波浪計算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.連続計算用データ作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算結果ファイル出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算結果波高比ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算結果波向ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター編集KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター発生ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンターマウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター数値記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター連続線削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター領域内削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター領域内削除マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター領域内削除水深指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター高さ確認ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デジタルマップ編集DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デジタル波高比ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波高比全記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波高比全記入マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波高比全記入座標入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波高比記入消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波高比領域内削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波高比領域内削除マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波高比領域内削除水深指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デジタル浅水係数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浅水係数全記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浅水係数全記入マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浅水係数全記入座標入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浅水係数記入消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浅水係数領域内削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浅水係数領域内削除マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浅水係数領域内削除水深指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デジタル波向ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波向全記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波向全記入マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波向全記入座標入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波向記入消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波向領域内削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波向領域内削除マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波向領域内削除水深指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル編集BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル全記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル全記入マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル全記入座標入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル記入消去ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル領域内削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル領域内削除マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ベクトル領域内削除水深指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.砕波位置編集NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.砕波位置全記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.砕波位置全記入マウス指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.砕波位置全記入座標入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点諸元個別ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点諸元個別設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点諸元個別解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点諸元個別全解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点諸元一覧ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点諸元一覧設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点諸元一覧解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.算出点一覧表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hpanel = new System.Windows.Forms.Panel();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vpanel = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.picpanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.水深ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.準沖波繰り返し計算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.hpanel.SuspendLayout();
            this.vpanel.SuspendLayout();
            this.picpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.Visible = false;
            this.printPreviewDialog1.Load += new System.EventHandler(this.printPreviewDialog1_Load);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロジェクトの新規作成MToolStripButton,
            this.プロジェクトを開くWToolStripButton,
            this.上書き保存SToolStripButton,
            this.印刷PToolStripButton,
            this.印刷プレビューVToolStripButton,
            this.toolStripSeparator7,
            this.拡大ToolStripButton,
            this.縮小ToolStripButton,
            this.移動ToolStripButton,
            this.全体ToolStripButton,
            this.再表示ToolStripButton,
            this.基準画面ToolStripButton,
            this.回転ToolStripButton,
            this.計算格子ToolStripButton,
            this.反射率EToolStripButton,
            this.透過率EToolStripButton,
            this.陸域ToolStripButton,
            this.一定水深領域ToolStripButton,
            this.toolStripSeparator9,
            this.波条件ToolStripButton,
            this.図面条件ToolStripButton,
            this.図面枠ToolStripDropDownButton,
            this.コンター作図ToolStripButton,
            this.デジタルマップ作図ToolStripButton,
            this.デジタルマップ波向作図ToolStripButton,
            this.カラーコンター作図ToolStripButton,
            this.ベクトル作図ToolStripButton,
            this.砕波位置図作図ToolStripButton,
            this.水深コンター作図ToolStripButton,
            this.水深デジタルマップ作図ToolStripButton,
            this.水深カラーコンター作図ToolStripButton,
            this.図面枠配置ToolStripButton,
            this.toolStripSeparator5,
            this.計算領域追加ToolStripButton,
            this.計算領域修正ToolStripButton,
            this.計算領域削除ToolStripButton,
            this.toolStripSeparator10,
            this.水深計算ToolStripButton,
            this.水深連続計算用データ作成ToolStripButton,
            this.線境界設定解除ToolStripButton,
            this.toolStripSeparator11,
            this.波浪計算ToolStripButton,
            this.連続計算用データ作成ToolStripButton,
            this.toolStripSeparator2,
            this.コンター高さ確認ToolStripDropDownButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(512, 25);
            this.toolStrip1.TabIndex = 5;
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
            this.プロジェクトの新規作成MToolStripButton.Size = new System.Drawing.Size(23, 22);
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
            this.プロジェクトを開くWToolStripButton.Size = new System.Drawing.Size(23, 22);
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
            this.上書き保存SToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.上書き保存SToolStripButton.Text = "上書き保存(&S)";
            this.上書き保存SToolStripButton.Click += new System.EventHandler(this.上書き保存SToolStripMenuItem_Click);
            // 
            // 印刷PToolStripButton
            // 
            this.印刷PToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.印刷PToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("印刷PToolStripButton.Image")));
            this.印刷PToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.印刷PToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.印刷PToolStripButton.MergeIndex = 4;
            this.印刷PToolStripButton.Name = "印刷PToolStripButton";
            this.印刷PToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.印刷PToolStripButton.Text = "印刷(&P)";
            this.印刷PToolStripButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.印刷PToolStripButton_MouseDown);
            // 
            // 印刷プレビューVToolStripButton
            // 
            this.印刷プレビューVToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.印刷プレビューVToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("印刷プレビューVToolStripButton.Image")));
            this.印刷プレビューVToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.印刷プレビューVToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.印刷プレビューVToolStripButton.MergeIndex = 5;
            this.印刷プレビューVToolStripButton.Name = "印刷プレビューVToolStripButton";
            this.印刷プレビューVToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.印刷プレビューVToolStripButton.Text = "印刷プレビュー(&V)";
            this.印刷プレビューVToolStripButton.Click += new System.EventHandler(this.印刷プレビューVToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator7.MergeIndex = 6;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // 拡大ToolStripButton
            // 
            this.拡大ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.拡大ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("拡大ToolStripButton.Image")));
            this.拡大ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.拡大ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.拡大ToolStripButton.MergeIndex = 7;
            this.拡大ToolStripButton.Name = "拡大ToolStripButton";
            this.拡大ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.拡大ToolStripButton.Text = "拡大";
            this.拡大ToolStripButton.Click += new System.EventHandler(this.拡大ToolStripMenuItem_Click);
            // 
            // 縮小ToolStripButton
            // 
            this.縮小ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.縮小ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("縮小ToolStripButton.Image")));
            this.縮小ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.縮小ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.縮小ToolStripButton.MergeIndex = 8;
            this.縮小ToolStripButton.Name = "縮小ToolStripButton";
            this.縮小ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.縮小ToolStripButton.Text = "縮小";
            this.縮小ToolStripButton.Click += new System.EventHandler(this.縮小ToolStripMenuItem_Click);
            // 
            // 移動ToolStripButton
            // 
            this.移動ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.移動ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("移動ToolStripButton.Image")));
            this.移動ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.移動ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.移動ToolStripButton.MergeIndex = 9;
            this.移動ToolStripButton.Name = "移動ToolStripButton";
            this.移動ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.移動ToolStripButton.Text = "移動";
            this.移動ToolStripButton.Click += new System.EventHandler(this.移動ToolStripMenuItem_Click);
            // 
            // 全体ToolStripButton
            // 
            this.全体ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.全体ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("全体ToolStripButton.Image")));
            this.全体ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.全体ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.全体ToolStripButton.MergeIndex = 10;
            this.全体ToolStripButton.Name = "全体ToolStripButton";
            this.全体ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.全体ToolStripButton.Text = "全体";
            this.全体ToolStripButton.Click += new System.EventHandler(this.全体ToolStripMenuItem_Click);
            // 
            // 再表示ToolStripButton
            // 
            this.再表示ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.再表示ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("再表示ToolStripButton.Image")));
            this.再表示ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.再表示ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.再表示ToolStripButton.MergeIndex = 11;
            this.再表示ToolStripButton.Name = "再表示ToolStripButton";
            this.再表示ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.再表示ToolStripButton.Text = "再表示";
            this.再表示ToolStripButton.Click += new System.EventHandler(this.再表示ToolStripMenuItem_Click);
            // 
            // 基準画面ToolStripButton
            // 
            this.基準画面ToolStripButton.BackColor = System.Drawing.SystemColors.Control;
            this.基準画面ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.基準画面ToolStripButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.基準画面ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("基準画面ToolStripButton.Image")));
            this.基準画面ToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.基準画面ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.基準画面ToolStripButton.MergeIndex = 12;
            this.基準画面ToolStripButton.Name = "基準画面ToolStripButton";
            this.基準画面ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.基準画面ToolStripButton.Text = "基準画面";
            this.基準画面ToolStripButton.Click += new System.EventHandler(this.基準画面ToolStripMenuItem_Click);
            // 
            // 回転ToolStripButton
            // 
            this.回転ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.回転ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("回転ToolStripButton.Image")));
            this.回転ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.回転ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.回転ToolStripButton.MergeIndex = 13;
            this.回転ToolStripButton.Name = "回転ToolStripButton";
            this.回転ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.回転ToolStripButton.Text = "回転";
            this.回転ToolStripButton.Click += new System.EventHandler(this.回転ToolStripMenuItem_Click);
            // 
            // 計算格子ToolStripButton
            // 
            this.計算格子ToolStripButton.CheckOnClick = true;
            this.計算格子ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.計算格子ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("計算格子ToolStripButton.Image")));
            this.計算格子ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.計算格子ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.計算格子ToolStripButton.MergeIndex = 14;
            this.計算格子ToolStripButton.Name = "計算格子ToolStripButton";
            this.計算格子ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.計算格子ToolStripButton.Text = "計算格子";
            this.計算格子ToolStripButton.Click += new System.EventHandler(this.計算格子ToolStripButton_Click);
            // 
            // 反射率EToolStripButton
            // 
            this.反射率EToolStripButton.CheckOnClick = true;
            this.反射率EToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.反射率EToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("反射率EToolStripButton.Image")));
            this.反射率EToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.反射率EToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.反射率EToolStripButton.MergeIndex = 15;
            this.反射率EToolStripButton.Name = "反射率EToolStripButton";
            this.反射率EToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.反射率EToolStripButton.Text = "反射率表示";
            this.反射率EToolStripButton.Click += new System.EventHandler(this.反射率EToolStripButton_Click);
            // 
            // 透過率EToolStripButton
            // 
            this.透過率EToolStripButton.CheckOnClick = true;
            this.透過率EToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.透過率EToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("透過率EToolStripButton.Image")));
            this.透過率EToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.透過率EToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.透過率EToolStripButton.MergeIndex = 16;
            this.透過率EToolStripButton.Name = "透過率EToolStripButton";
            this.透過率EToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.透過率EToolStripButton.Text = "透過率表示";
            this.透過率EToolStripButton.Click += new System.EventHandler(this.透過率EToolStripButton_Click);
            // 
            // 陸域ToolStripButton
            // 
            this.陸域ToolStripButton.CheckOnClick = true;
            this.陸域ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.陸域ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("陸域ToolStripButton.Image")));
            this.陸域ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.陸域ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.陸域ToolStripButton.MergeIndex = 17;
            this.陸域ToolStripButton.Name = "陸域ToolStripButton";
            this.陸域ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.陸域ToolStripButton.Text = "陸域確認";
            this.陸域ToolStripButton.Click += new System.EventHandler(this.陸域ToolStripButton_Click);
            // 
            // 一定水深領域ToolStripButton
            // 
            this.一定水深領域ToolStripButton.CheckOnClick = true;
            this.一定水深領域ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.一定水深領域ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("一定水深領域ToolStripButton.Image")));
            this.一定水深領域ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.一定水深領域ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.一定水深領域ToolStripButton.MergeIndex = 18;
            this.一定水深領域ToolStripButton.Name = "一定水深領域ToolStripButton";
            this.一定水深領域ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.一定水深領域ToolStripButton.Text = "一定水深領域確認";
            this.一定水深領域ToolStripButton.Click += new System.EventHandler(this.一定水深領域ToolStripButton_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator9.MergeIndex = 19;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // 波条件ToolStripButton
            // 
            this.波条件ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.波条件ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("波条件ToolStripButton.Image")));
            this.波条件ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.波条件ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.波条件ToolStripButton.MergeIndex = 20;
            this.波条件ToolStripButton.Name = "波条件ToolStripButton";
            this.波条件ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.波条件ToolStripButton.Text = "波条件設定";
            this.波条件ToolStripButton.Click += new System.EventHandler(this.波条件ToolStripMenuItem_Click);
            // 
            // 図面条件ToolStripButton
            // 
            this.図面条件ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.図面条件ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("図面条件ToolStripButton.Image")));
            this.図面条件ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.図面条件ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.図面条件ToolStripButton.MergeIndex = 21;
            this.図面条件ToolStripButton.Name = "図面条件ToolStripButton";
            this.図面条件ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.図面条件ToolStripButton.Text = "図面条件設定";
            this.図面条件ToolStripButton.Click += new System.EventHandler(this.図面条件ToolStripMenuItem_Click);
            // 
            // 図面枠ToolStripDropDownButton
            // 
            this.図面枠ToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.図面枠ToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("図面枠ToolStripDropDownButton.Image")));
            this.図面枠ToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.図面枠ToolStripDropDownButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.図面枠ToolStripDropDownButton.MergeIndex = 22;
            this.図面枠ToolStripDropDownButton.Name = "図面枠ToolStripDropDownButton";
            this.図面枠ToolStripDropDownButton.Size = new System.Drawing.Size(68, 19);
            this.図面枠ToolStripDropDownButton.Text = "図面枠１";
            this.図面枠ToolStripDropDownButton.ToolTipText = "図面枠No";
            this.図面枠ToolStripDropDownButton.DropDownOpening += new System.EventHandler(this.図面枠ToolStripDropDownButton_DropDownOpening);
            this.図面枠ToolStripDropDownButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.図面枠ToolStripDropDownButton_DropDownItemClicked);
            // 
            // コンター作図ToolStripButton
            // 
            this.コンター作図ToolStripButton.CheckOnClick = true;
            this.コンター作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.コンター作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("コンター作図ToolStripButton.Image")));
            this.コンター作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.コンター作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.コンター作図ToolStripButton.MergeIndex = 23;
            this.コンター作図ToolStripButton.Name = "コンター作図ToolStripButton";
            this.コンター作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.コンター作図ToolStripButton.Text = "コンター作図";
            this.コンター作図ToolStripButton.Click += new System.EventHandler(this.コンター作図ToolStripButton_Click);
            // 
            // デジタルマップ作図ToolStripButton
            // 
            this.デジタルマップ作図ToolStripButton.CheckOnClick = true;
            this.デジタルマップ作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.デジタルマップ作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("デジタルマップ作図ToolStripButton.Image")));
            this.デジタルマップ作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.デジタルマップ作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.デジタルマップ作図ToolStripButton.MergeIndex = 24;
            this.デジタルマップ作図ToolStripButton.Name = "デジタルマップ作図ToolStripButton";
            this.デジタルマップ作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.デジタルマップ作図ToolStripButton.Text = "波高(比)デジタルマップ作図";
            this.デジタルマップ作図ToolStripButton.ToolTipText = "波高(比)デジタルマップ作図";
            this.デジタルマップ作図ToolStripButton.Click += new System.EventHandler(this.デジタルマップ作図ToolStripButton_Click);
            // 
            // デジタルマップ波向作図ToolStripButton
            // 
            this.デジタルマップ波向作図ToolStripButton.CheckOnClick = true;
            this.デジタルマップ波向作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.デジタルマップ波向作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("デジタルマップ波向作図ToolStripButton.Image")));
            this.デジタルマップ波向作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.デジタルマップ波向作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.デジタルマップ波向作図ToolStripButton.MergeIndex = 25;
            this.デジタルマップ波向作図ToolStripButton.Name = "デジタルマップ波向作図ToolStripButton";
            this.デジタルマップ波向作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.デジタルマップ波向作図ToolStripButton.Text = "波向デジタルマップ作図";
            this.デジタルマップ波向作図ToolStripButton.ToolTipText = "波向デジタルマップ作図";
            this.デジタルマップ波向作図ToolStripButton.Click += new System.EventHandler(this.デジタルマップ波向作図ToolStripButton_Click);
            // 
            // カラーコンター作図ToolStripButton
            // 
            this.カラーコンター作図ToolStripButton.CheckOnClick = true;
            this.カラーコンター作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.カラーコンター作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("カラーコンター作図ToolStripButton.Image")));
            this.カラーコンター作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.カラーコンター作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.カラーコンター作図ToolStripButton.MergeIndex = 26;
            this.カラーコンター作図ToolStripButton.Name = "カラーコンター作図ToolStripButton";
            this.カラーコンター作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.カラーコンター作図ToolStripButton.Text = "カラーコンター作図";
            this.カラーコンター作図ToolStripButton.Click += new System.EventHandler(this.カラーコンター作図ToolStripButton_Click);
            // 
            // ベクトル作図ToolStripButton
            // 
            this.ベクトル作図ToolStripButton.CheckOnClick = true;
            this.ベクトル作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ベクトル作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ベクトル作図ToolStripButton.Image")));
            this.ベクトル作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.ベクトル作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.ベクトル作図ToolStripButton.MergeIndex = 27;
            this.ベクトル作図ToolStripButton.Name = "ベクトル作図ToolStripButton";
            this.ベクトル作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.ベクトル作図ToolStripButton.Text = "ベクトル作図";
            this.ベクトル作図ToolStripButton.Click += new System.EventHandler(this.ベクトル作図ToolStripButton_Click);
            // 
            // 砕波位置図作図ToolStripButton
            // 
            this.砕波位置図作図ToolStripButton.CheckOnClick = true;
            this.砕波位置図作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.砕波位置図作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("砕波位置図作図ToolStripButton.Image")));
            this.砕波位置図作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.砕波位置図作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.砕波位置図作図ToolStripButton.MergeIndex = 28;
            this.砕波位置図作図ToolStripButton.Name = "砕波位置図作図ToolStripButton";
            this.砕波位置図作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.砕波位置図作図ToolStripButton.Text = "砕波位置図作図";
            this.砕波位置図作図ToolStripButton.Click += new System.EventHandler(this.砕波位置図作図ToolStripButton_Click);
            // 
            // 水深コンター作図ToolStripButton
            // 
            this.水深コンター作図ToolStripButton.CheckOnClick = true;
            this.水深コンター作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.水深コンター作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("水深コンター作図ToolStripButton.Image")));
            this.水深コンター作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.水深コンター作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.水深コンター作図ToolStripButton.MergeIndex = 29;
            this.水深コンター作図ToolStripButton.Name = "水深コンター作図ToolStripButton";
            this.水深コンター作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.水深コンター作図ToolStripButton.Text = "水深コンター作図";
            this.水深コンター作図ToolStripButton.Click += new System.EventHandler(this.水深コンター作図ToolStripButton_Click);
            // 
            // 水深デジタルマップ作図ToolStripButton
            // 
            this.水深デジタルマップ作図ToolStripButton.CheckOnClick = true;
            this.水深デジタルマップ作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.水深デジタルマップ作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("水深デジタルマップ作図ToolStripButton.Image")));
            this.水深デジタルマップ作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.水深デジタルマップ作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.水深デジタルマップ作図ToolStripButton.MergeIndex = 30;
            this.水深デジタルマップ作図ToolStripButton.Name = "水深デジタルマップ作図ToolStripButton";
            this.水深デジタルマップ作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.水深デジタルマップ作図ToolStripButton.Text = "水深デジタルマップ作図";
            this.水深デジタルマップ作図ToolStripButton.Click += new System.EventHandler(this.水深デジタルマップ作図ToolStripButton_Click);
            // 
            // 水深カラーコンター作図ToolStripButton
            // 
            this.水深カラーコンター作図ToolStripButton.CheckOnClick = true;
            this.水深カラーコンター作図ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.水深カラーコンター作図ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("水深カラーコンター作図ToolStripButton.Image")));
            this.水深カラーコンター作図ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.水深カラーコンター作図ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.水深カラーコンター作図ToolStripButton.MergeIndex = 31;
            this.水深カラーコンター作図ToolStripButton.Name = "水深カラーコンター作図ToolStripButton";
            this.水深カラーコンター作図ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.水深カラーコンター作図ToolStripButton.Text = "水深カラーコンター作図";
            this.水深カラーコンター作図ToolStripButton.ToolTipText = "水深カラーコンター作図";
            this.水深カラーコンター作図ToolStripButton.Click += new System.EventHandler(this.水深カラーコンター作図ToolStripButton_Click);
            // 
            // 図面枠配置ToolStripButton
            // 
            this.図面枠配置ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.図面枠配置ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("図面枠配置ToolStripButton.Image")));
            this.図面枠配置ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.図面枠配置ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.図面枠配置ToolStripButton.MergeIndex = 32;
            this.図面枠配置ToolStripButton.Name = "図面枠配置ToolStripButton";
            this.図面枠配置ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.図面枠配置ToolStripButton.Text = "図面枠配置";
            this.図面枠配置ToolStripButton.Click += new System.EventHandler(this.図面枠配置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator5.MergeIndex = 33;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 6);
            // 
            // 計算領域追加ToolStripButton
            // 
            this.計算領域追加ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.計算領域追加ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("計算領域追加ToolStripButton.Image")));
            this.計算領域追加ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.計算領域追加ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.計算領域追加ToolStripButton.MergeIndex = 34;
            this.計算領域追加ToolStripButton.Name = "計算領域追加ToolStripButton";
            this.計算領域追加ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.計算領域追加ToolStripButton.Text = "計算領域追加";
            this.計算領域追加ToolStripButton.Click += new System.EventHandler(this.計算領域追加ToolStripMenuItem_Click);
            // 
            // 計算領域修正ToolStripButton
            // 
            this.計算領域修正ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.計算領域修正ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("計算領域修正ToolStripButton.Image")));
            this.計算領域修正ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.計算領域修正ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.計算領域修正ToolStripButton.MergeIndex = 35;
            this.計算領域修正ToolStripButton.Name = "計算領域修正ToolStripButton";
            this.計算領域修正ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.計算領域修正ToolStripButton.Text = "計算領域修正";
            this.計算領域修正ToolStripButton.Click += new System.EventHandler(this.計算領域修正ToolStripMenuItem_Click);
            // 
            // 計算領域削除ToolStripButton
            // 
            this.計算領域削除ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.計算領域削除ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("計算領域削除ToolStripButton.Image")));
            this.計算領域削除ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.計算領域削除ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.計算領域削除ToolStripButton.MergeIndex = 36;
            this.計算領域削除ToolStripButton.Name = "計算領域削除ToolStripButton";
            this.計算領域削除ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.計算領域削除ToolStripButton.Text = "計算領域削除";
            this.計算領域削除ToolStripButton.Click += new System.EventHandler(this.計算領域削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator10.MergeIndex = 37;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 6);
            // 
            // 水深計算ToolStripButton
            // 
            this.水深計算ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.水深計算ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("水深計算ToolStripButton.Image")));
            this.水深計算ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.水深計算ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.水深計算ToolStripButton.MergeIndex = 38;
            this.水深計算ToolStripButton.Name = "水深計算ToolStripButton";
            this.水深計算ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.水深計算ToolStripButton.Text = "水深計算";
            this.水深計算ToolStripButton.ToolTipText = "水深計算";
            this.水深計算ToolStripButton.Click += new System.EventHandler(this.水深計算ToolStripMenuItem_Click);
            // 
            // 水深連続計算用データ作成ToolStripButton
            // 
            this.水深連続計算用データ作成ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.水深連続計算用データ作成ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("水深連続計算用データ作成ToolStripButton.Image")));
            this.水深連続計算用データ作成ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.水深連続計算用データ作成ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.水深連続計算用データ作成ToolStripButton.MergeIndex = 39;
            this.水深連続計算用データ作成ToolStripButton.Name = "水深連続計算用データ作成ToolStripButton";
            this.水深連続計算用データ作成ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.水深連続計算用データ作成ToolStripButton.Text = "連続計算用データ作成";
            this.水深連続計算用データ作成ToolStripButton.ToolTipText = "連続計算用データ作成";
            this.水深連続計算用データ作成ToolStripButton.Click += new System.EventHandler(this.水深連続計算用データ作成ToolStripMenuItem_Click);
            // 
            // 線境界設定解除ToolStripButton
            // 
            this.線境界設定解除ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.線境界設定解除ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("線境界設定解除ToolStripButton.Image")));
            this.線境界設定解除ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.線境界設定解除ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.線境界設定解除ToolStripButton.MergeIndex = 40;
            this.線境界設定解除ToolStripButton.Name = "線境界設定解除ToolStripButton";
            this.線境界設定解除ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.線境界設定解除ToolStripButton.Text = "線境界";
            this.線境界設定解除ToolStripButton.Click += new System.EventHandler(this.線境界設定解除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator11.MergeIndex = 41;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 6);
            // 
            // 波浪計算ToolStripButton
            // 
            this.波浪計算ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.波浪計算ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("波浪計算ToolStripButton.Image")));
            this.波浪計算ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.波浪計算ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.波浪計算ToolStripButton.MergeIndex = 42;
            this.波浪計算ToolStripButton.Name = "波浪計算ToolStripButton";
            this.波浪計算ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.波浪計算ToolStripButton.Text = "波浪計算";
            this.波浪計算ToolStripButton.Click += new System.EventHandler(this.波浪計算ToolStripMenuItem_Click);
            // 
            // 連続計算用データ作成ToolStripButton
            // 
            this.連続計算用データ作成ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.連続計算用データ作成ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("連続計算用データ作成ToolStripButton.Image")));
            this.連続計算用データ作成ToolStripButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.連続計算用データ作成ToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.連続計算用データ作成ToolStripButton.MergeIndex = 43;
            this.連続計算用データ作成ToolStripButton.Name = "連続計算用データ作成ToolStripButton";
            this.連続計算用データ作成ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.連続計算用データ作成ToolStripButton.Text = "連続計算用データ作成";
            this.連続計算用データ作成ToolStripButton.Click += new System.EventHandler(this.連続計算用データ作成ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator2.MergeIndex = 44;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // コンター高さ確認ToolStripDropDownButton
            // 
            this.コンター高さ確認ToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.コンター高さ確認ToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("コンター高さ確認ToolStripDropDownButton.Image")));
            this.コンター高さ確認ToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.コンター高さ確認ToolStripDropDownButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.コンター高さ確認ToolStripDropDownButton.MergeIndex = 45;
            this.コンター高さ確認ToolStripDropDownButton.Name = "コンター高さ確認ToolStripDropDownButton";
            this.コンター高さ確認ToolStripDropDownButton.Size = new System.Drawing.Size(56, 19);
            this.コンター高さ確認ToolStripDropDownButton.Text = "未選択";
            this.コンター高さ確認ToolStripDropDownButton.ToolTipText = "コンター高さ確認";
            this.コンター高さ確認ToolStripDropDownButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.コンター高さ確認ToolStripDropDownButton_DropDownItemClicked);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.設定StoolStripMenuItem,
            this.ツールTToolStripMenuItem,
            this.メッシュ作成MToolStripMenuItem,
            this.波浪計算CToolStripMenuItem,
            this.コンター編集KToolStripMenuItem,
            this.デジタルマップ編集DToolStripMenuItem,
            this.ベクトル編集BToolStripMenuItem,
            this.砕波位置編集NToolStripMenuItem,
            this.算出点PToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(512, 24);
            this.menuStrip1.TabIndex = 4;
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
            this.名前を付けて保存AToolStripMenuItem,
            this.toolStripSeparatorPlt,
            this.印刷PToolStripMenuItem,
            this.印刷プレビューVToolStripMenuItem,
            this.プリンタの設定RToolStripMenuItem,
            this.toolStripSeparatorDxf,
            this.作図データファイル出力ToolStripMenuItem,
            this.toolStripMenuItemRecent,
            this.最近使ったプロジェクト1ToolStripMenuItem,
            this.最近使ったプロジェクト2ToolStripMenuItem,
            this.最近使ったプロジェクト3ToolStripMenuItem,
            this.最近使ったプロジェクト4ToolStripMenuItem});
            this.ファイルFToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.ファイルFToolStripMenuItem.MergeIndex = 0;
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // プロジェクトの新規作成MToolStripMenuItem
            // 
            this.プロジェクトの新規作成MToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.プロジェクトの新規作成MToolStripMenuItem.MergeIndex = 0;
            this.プロジェクトの新規作成MToolStripMenuItem.Name = "プロジェクトの新規作成MToolStripMenuItem";
            this.プロジェクトの新規作成MToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.プロジェクトの新規作成MToolStripMenuItem.Text = "プロジェクトの新規作成(&M)...";
            // 
            // プロジェクトを開くWToolStripMenuItem
            // 
            this.プロジェクトを開くWToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.プロジェクトを開くWToolStripMenuItem.MergeIndex = 0;
            this.プロジェクトを開くWToolStripMenuItem.Name = "プロジェクトを開くWToolStripMenuItem";
            this.プロジェクトを開くWToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.プロジェクトを開くWToolStripMenuItem.Text = "プロジェクトを開く(&W)...";
            // 
            // toolStripSeparatorNew
            // 
            this.toolStripSeparatorNew.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.toolStripSeparatorNew.MergeIndex = 0;
            this.toolStripSeparatorNew.Name = "toolStripSeparatorNew";
            this.toolStripSeparatorNew.Size = new System.Drawing.Size(209, 6);
            // 
            // 閉じるCToolStripMenuItem
            // 
            this.閉じるCToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.閉じるCToolStripMenuItem.MergeIndex = 2;
            this.閉じるCToolStripMenuItem.Name = "閉じるCToolStripMenuItem";
            this.閉じるCToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.閉じるCToolStripMenuItem.Text = "閉じる(&C)";
            this.閉じるCToolStripMenuItem.Click += new System.EventHandler(this.閉じるCToolStripMenuItem_Click);
            // 
            // 上書き保存SToolStripMenuItem
            // 
            this.上書き保存SToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.上書き保存SToolStripMenuItem.MergeIndex = 3;
            this.上書き保存SToolStripMenuItem.Name = "上書き保存SToolStripMenuItem";
            this.上書き保存SToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.上書き保存SToolStripMenuItem.Text = "上書き保存(&S)";
            this.上書き保存SToolStripMenuItem.Click += new System.EventHandler(this.上書き保存SToolStripMenuItem_Click);
            // 
            // 名前を付けて保存AToolStripMenuItem
            // 
            this.名前を付けて保存AToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.名前を付けて保存AToolStripMenuItem.MergeIndex = 4;
            this.名前を付けて保存AToolStripMenuItem.Name = "名前を付けて保存AToolStripMenuItem";
            this.名前を付けて保存AToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.名前を付けて保存AToolStripMenuItem.Text = "名前を付けて保存(&A)...";
            this.名前を付けて保存AToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存AToolStripMenuItem_Click);
            // 
            // toolStripSeparatorPlt
            // 
            this.toolStripSeparatorPlt.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparatorPlt.MergeIndex = 8;
            this.toolStripSeparatorPlt.Name = "toolStripSeparatorPlt";
            this.toolStripSeparatorPlt.Size = new System.Drawing.Size(209, 6);
            // 
            // 印刷PToolStripMenuItem
            // 
            this.印刷PToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.印刷PToolStripMenuItem.MergeIndex = 9;
            this.印刷PToolStripMenuItem.Name = "印刷PToolStripMenuItem";
            this.印刷PToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.印刷PToolStripMenuItem.Text = "印刷(&P)...";
            this.印刷PToolStripMenuItem.Click += new System.EventHandler(this.印刷PToolStripMenuItem_Click);
            // 
            // 印刷プレビューVToolStripMenuItem
            // 
            this.印刷プレビューVToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.印刷プレビューVToolStripMenuItem.MergeIndex = 10;
            this.印刷プレビューVToolStripMenuItem.Name = "印刷プレビューVToolStripMenuItem";
            this.印刷プレビューVToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.印刷プレビューVToolStripMenuItem.Text = "印刷プレビュー(&V)";
            this.印刷プレビューVToolStripMenuItem.Click += new System.EventHandler(this.印刷プレビューVToolStripMenuItem_Click);
            // 
            // プリンタの設定RToolStripMenuItem
            // 
            this.プリンタの設定RToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.プリンタの設定RToolStripMenuItem.MergeIndex = 11;
            this.プリンタの設定RToolStripMenuItem.Name = "プリンタの設定RToolStripMenuItem";
            this.プリンタの設定RToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.プリンタの設定RToolStripMenuItem.Text = "プリンタの設定(&R)...";
            this.プリンタの設定RToolStripMenuItem.Click += new System.EventHandler(this.プリンタの設定RToolStripMenuItem_Click);
            // 
            // toolStripSeparatorDxf
            // 
            this.toolStripSeparatorDxf.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparatorDxf.MergeIndex = 12;
            this.toolStripSeparatorDxf.Name = "toolStripSeparatorDxf";
            this.toolStripSeparatorDxf.Size = new System.Drawing.Size(209, 6);
            // 
            // 作図データファイル出力ToolStripMenuItem
            // 
            this.作図データファイル出力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dXFファイル出力DToolStripMenuItem});
            this.作図データファイル出力ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.作図データファイル出力ToolStripMenuItem.MergeIndex = 13;
            this.作図データファイル出力ToolStripMenuItem.Name = "作図データファイル出力ToolStripMenuItem";
            this.作図データファイル出力ToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.作図データファイル出力ToolStripMenuItem.Text = "作図データファイル出力";
            // 
            // dXFファイル出力DToolStripMenuItem
            // 
            this.dXFファイル出力DToolStripMenuItem.Name = "dXFファイル出力DToolStripMenuItem";
            this.dXFファイル出力DToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.dXFファイル出力DToolStripMenuItem.Text = "DXFファイル出力(&D)";
            this.dXFファイル出力DToolStripMenuItem.Click += new System.EventHandler(this.dXFファイル出力DToolStripMenuItem_Click);
            // 
            // toolStripMenuItemRecent
            // 
            this.toolStripMenuItemRecent.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.toolStripMenuItemRecent.MergeIndex = 14;
            this.toolStripMenuItemRecent.Name = "toolStripMenuItemRecent";
            this.toolStripMenuItemRecent.Size = new System.Drawing.Size(212, 22);
            this.toolStripMenuItemRecent.Text = "セパレータ削除";
            // 
            // 最近使ったプロジェクト1ToolStripMenuItem
            // 
            this.最近使ったプロジェクト1ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト1ToolStripMenuItem.MergeIndex = 14;
            this.最近使ったプロジェクト1ToolStripMenuItem.Name = "最近使ったプロジェクト1ToolStripMenuItem";
            this.最近使ったプロジェクト1ToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.最近使ったプロジェクト1ToolStripMenuItem.Text = "最近使ったプロジェクト1";
            // 
            // 最近使ったプロジェクト2ToolStripMenuItem
            // 
            this.最近使ったプロジェクト2ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト2ToolStripMenuItem.MergeIndex = 14;
            this.最近使ったプロジェクト2ToolStripMenuItem.Name = "最近使ったプロジェクト2ToolStripMenuItem";
            this.最近使ったプロジェクト2ToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.最近使ったプロジェクト2ToolStripMenuItem.Text = "最近使ったプロジェクト2";
            // 
            // 最近使ったプロジェクト3ToolStripMenuItem
            // 
            this.最近使ったプロジェクト3ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト3ToolStripMenuItem.MergeIndex = 14;
            this.最近使ったプロジェクト3ToolStripMenuItem.Name = "最近使ったプロジェクト3ToolStripMenuItem";
            this.最近使ったプロジェクト3ToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.最近使ったプロジェクト3ToolStripMenuItem.Text = "最近使ったプロジェクト3";
            // 
            // 最近使ったプロジェクト4ToolStripMenuItem
            // 
            this.最近使ったプロジェクト4ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Remove;
            this.最近使ったプロジェクト4ToolStripMenuItem.MergeIndex = 14;
            this.最近使ったプロジェクト4ToolStripMenuItem.Name = "最近使ったプロジェクト4ToolStripMenuItem";
            this.最近使ったプロジェクト4ToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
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
            this.基準画面ToolStripMenuItem,
            this.回転ToolStripMenuItem,
            this.toolStripSeparator3,
            this.設定情報ToolStripMenuItem,
            this.toolStripSeparator4});
            this.表示VToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.表示VToolStripMenuItem.MergeIndex = 1;
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            // 
            // 拡大ToolStripMenuItem
            // 
            this.拡大ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.拡大ToolStripMenuItem.MergeIndex = 0;
            this.拡大ToolStripMenuItem.Name = "拡大ToolStripMenuItem";
            this.拡大ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.拡大ToolStripMenuItem.Text = "拡大";
            this.拡大ToolStripMenuItem.Click += new System.EventHandler(this.拡大ToolStripMenuItem_Click);
            // 
            // 縮小ToolStripMenuItem
            // 
            this.縮小ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.縮小ToolStripMenuItem.MergeIndex = 1;
            this.縮小ToolStripMenuItem.Name = "縮小ToolStripMenuItem";
            this.縮小ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.縮小ToolStripMenuItem.Text = "縮小";
            this.縮小ToolStripMenuItem.Click += new System.EventHandler(this.縮小ToolStripMenuItem_Click);
            // 
            // 移動ToolStripMenuItem
            // 
            this.移動ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.移動ToolStripMenuItem.MergeIndex = 2;
            this.移動ToolStripMenuItem.Name = "移動ToolStripMenuItem";
            this.移動ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.移動ToolStripMenuItem.Text = "移動";
            this.移動ToolStripMenuItem.Click += new System.EventHandler(this.移動ToolStripMenuItem_Click);
            // 
            // 全体ToolStripMenuItem
            // 
            this.全体ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.全体ToolStripMenuItem.MergeIndex = 3;
            this.全体ToolStripMenuItem.Name = "全体ToolStripMenuItem";
            this.全体ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.全体ToolStripMenuItem.Text = "全体";
            this.全体ToolStripMenuItem.Click += new System.EventHandler(this.全体ToolStripMenuItem_Click);
            // 
            // 再表示ToolStripMenuItem
            // 
            this.再表示ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.再表示ToolStripMenuItem.MergeIndex = 4;
            this.再表示ToolStripMenuItem.Name = "再表示ToolStripMenuItem";
            this.再表示ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.再表示ToolStripMenuItem.Text = "再表示";
            this.再表示ToolStripMenuItem.Click += new System.EventHandler(this.再表示ToolStripMenuItem_Click);
            // 
            // 基準画面ToolStripMenuItem
            // 
            this.基準画面ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.基準画面ToolStripMenuItem.MergeIndex = 5;
            this.基準画面ToolStripMenuItem.Name = "基準画面ToolStripMenuItem";
            this.基準画面ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.基準画面ToolStripMenuItem.Text = "基準画面";
            this.基準画面ToolStripMenuItem.Click += new System.EventHandler(this.基準画面ToolStripMenuItem_Click);
            // 
            // 回転ToolStripMenuItem
            // 
            this.回転ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.回転ToolStripMenuItem.MergeIndex = 6;
            this.回転ToolStripMenuItem.Name = "回転ToolStripMenuItem";
            this.回転ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.回転ToolStripMenuItem.Text = "回転";
            this.回転ToolStripMenuItem.Click += new System.EventHandler(this.回転ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator3.MergeIndex = 7;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(119, 6);
            // 
            // 設定情報ToolStripMenuItem
            // 
            this.設定情報ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.水深線ToolStripMenuItem,
            this.陸域角度線EToolStripMenuItem,
            this.toolStripSeparator8,
            this.計算格子ToolStripMenuItem,
            this.反射率EToolStripMenuItem,
            this.透過率EToolStripMenuItem,
            this.陸域角度ToolStripMenuItem,
            this.toolStripSeparator1,
            this.陸域ToolStripMenuItem,
            this.一定水深領域ToolStripMenuItem});
            this.設定情報ToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.設定情報ToolStripMenuItem.MergeIndex = 8;
            this.設定情報ToolStripMenuItem.Name = "設定情報ToolStripMenuItem";
            this.設定情報ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.設定情報ToolStripMenuItem.Text = "設定情報";
            this.設定情報ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.設定情報ToolStripMenuItem_DropDownOpening);
            // 
            // 水深線ToolStripMenuItem
            // 
            this.水深線ToolStripMenuItem.Checked = true;
            this.水深線ToolStripMenuItem.CheckOnClick = true;
            this.水深線ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.水深線ToolStripMenuItem.Name = "水深線ToolStripMenuItem";
            this.水深線ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.水深線ToolStripMenuItem.Text = "水深線";
            this.水深線ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.水深線ToolStripMenuItem_CheckedChanged);
            // 
            // 陸域角度線EToolStripMenuItem
            // 
            this.陸域角度線EToolStripMenuItem.CheckOnClick = true;
            this.陸域角度線EToolStripMenuItem.Name = "陸域角度線EToolStripMenuItem";
            this.陸域角度線EToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.陸域角度線EToolStripMenuItem.Text = "陸域角度線";
            this.陸域角度線EToolStripMenuItem.CheckedChanged += new System.EventHandler(this.陸域角度線EToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(143, 6);
            // 
            // 計算格子ToolStripMenuItem
            // 
            this.計算格子ToolStripMenuItem.CheckOnClick = true;
            this.計算格子ToolStripMenuItem.Name = "計算格子ToolStripMenuItem";
            this.計算格子ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.計算格子ToolStripMenuItem.Text = "計算格子";
            this.計算格子ToolStripMenuItem.Click += new System.EventHandler(this.計算格子ToolStripMenuItem_Click);
            // 
            // 反射率EToolStripMenuItem
            // 
            this.反射率EToolStripMenuItem.CheckOnClick = true;
            this.反射率EToolStripMenuItem.Name = "反射率EToolStripMenuItem";
            this.反射率EToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.反射率EToolStripMenuItem.Text = "反射率";
            this.反射率EToolStripMenuItem.Click += new System.EventHandler(this.反射率EToolStripMenuItem_Click);
            // 
            // 透過率EToolStripMenuItem
            // 
            this.透過率EToolStripMenuItem.CheckOnClick = true;
            this.透過率EToolStripMenuItem.Name = "透過率EToolStripMenuItem";
            this.透過率EToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.透過率EToolStripMenuItem.Text = "透過率";
            this.透過率EToolStripMenuItem.Click += new System.EventHandler(this.透過率EToolStripMenuItem_Click);
            // 
            // 陸域角度ToolStripMenuItem
            // 
            this.陸域角度ToolStripMenuItem.CheckOnClick = true;
            this.陸域角度ToolStripMenuItem.Name = "陸域角度ToolStripMenuItem";
            this.陸域角度ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.陸域角度ToolStripMenuItem.Text = "陸域角度";
            this.陸域角度ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.陸域角度ToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // 陸域ToolStripMenuItem
            // 
            this.陸域ToolStripMenuItem.Checked = true;
            this.陸域ToolStripMenuItem.CheckOnClick = true;
            this.陸域ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.陸域ToolStripMenuItem.Name = "陸域ToolStripMenuItem";
            this.陸域ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.陸域ToolStripMenuItem.Text = "陸域";
            this.陸域ToolStripMenuItem.Click += new System.EventHandler(this.陸域ToolStripMenuItem_Click);
            // 
            // 一定水深領域ToolStripMenuItem
            // 
            this.一定水深領域ToolStripMenuItem.Checked = true;
            this.一定水深領域ToolStripMenuItem.CheckOnClick = true;
            this.一定水深領域ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.一定水深領域ToolStripMenuItem.Name = "一定水深領域ToolStripMenuItem";
            this.一定水深領域ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.一定水深領域ToolStripMenuItem.Text = "一定水深領域";
            this.一定水深領域ToolStripMenuItem.Click += new System.EventHandler(this.一定水深領域ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator4.MergeIndex = 9;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(119, 6);
            // 
            // 設定StoolStripMenuItem
            // 
            this.設定StoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波条件ToolStripMenuItem,
            this.図面条件ToolStripMenuItem,
            this.図面枠配置ToolStripMenuItem,
            this.磁北ToolStripMenuItem1,
            this.入射方向ToolStripMenuItem});
            this.設定StoolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.設定StoolStripMenuItem.MergeIndex = 2;
            this.設定StoolStripMenuItem.Name = "設定StoolStripMenuItem";
            this.設定StoolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.設定StoolStripMenuItem.Text = "設定(&S)";
            // 
            // 波条件ToolStripMenuItem
            // 
            this.波条件ToolStripMenuItem.Name = "波条件ToolStripMenuItem";
            this.波条件ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.波条件ToolStripMenuItem.Text = "波条件";
            this.波条件ToolStripMenuItem.Click += new System.EventHandler(this.波条件ToolStripMenuItem_Click);
            // 
            // 図面条件ToolStripMenuItem
            // 
            this.図面条件ToolStripMenuItem.Name = "図面条件ToolStripMenuItem";
            this.図面条件ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.図面条件ToolStripMenuItem.Text = "図面条件";
            this.図面条件ToolStripMenuItem.Click += new System.EventHandler(this.図面条件ToolStripMenuItem_Click);
            // 
            // 図面枠配置ToolStripMenuItem
            // 
            this.図面枠配置ToolStripMenuItem.Name = "図面枠配置ToolStripMenuItem";
            this.図面枠配置ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.図面枠配置ToolStripMenuItem.Text = "図面枠配置";
            this.図面枠配置ToolStripMenuItem.Click += new System.EventHandler(this.図面枠配置ToolStripMenuItem_Click);
            // 
            // 磁北ToolStripMenuItem1
            // 
            this.磁北ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.磁北設定ToolStripMenuItem,
            this.磁北消去ToolStripMenuItem});
            this.磁北ToolStripMenuItem1.Name = "磁北ToolStripMenuItem1";
            this.磁北ToolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            this.磁北ToolStripMenuItem1.Text = "磁北";
            // 
            // 磁北設定ToolStripMenuItem
            // 
            this.磁北設定ToolStripMenuItem.Name = "磁北設定ToolStripMenuItem";
            this.磁北設定ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.磁北設定ToolStripMenuItem.Text = "設定";
            this.磁北設定ToolStripMenuItem.Click += new System.EventHandler(this.磁北設定ToolStripMenuItem_Click);
            // 
            // 磁北消去ToolStripMenuItem
            // 
            this.磁北消去ToolStripMenuItem.Name = "磁北消去ToolStripMenuItem";
            this.磁北消去ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.磁北消去ToolStripMenuItem.Text = "消去";
            this.磁北消去ToolStripMenuItem.Click += new System.EventHandler(this.磁北消去ToolStripMenuItem_Click);
            // 
            // 入射方向ToolStripMenuItem
            // 
            this.入射方向ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.入射方向設定ToolStripMenuItem,
            this.入射方向消去ToolStripMenuItem});
            this.入射方向ToolStripMenuItem.Name = "入射方向ToolStripMenuItem";
            this.入射方向ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.入射方向ToolStripMenuItem.Text = "入射方向";
            // 
            // 入射方向設定ToolStripMenuItem
            // 
            this.入射方向設定ToolStripMenuItem.Name = "入射方向設定ToolStripMenuItem";
            this.入射方向設定ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.入射方向設定ToolStripMenuItem.Text = "設定";
            this.入射方向設定ToolStripMenuItem.Click += new System.EventHandler(this.入射方向設定ToolStripMenuItem_Click);
            // 
            // 入射方向消去ToolStripMenuItem
            // 
            this.入射方向消去ToolStripMenuItem.Name = "入射方向消去ToolStripMenuItem";
            this.入射方向消去ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.入射方向消去ToolStripMenuItem.Text = "消去";
            this.入射方向消去ToolStripMenuItem.Click += new System.EventHandler(this.入射方向消去ToolStripMenuItem_Click);
            // 
            // ツールTToolStripMenuItem
            // 
            this.ツールTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.計算領域ToolStripMenuItem,
            this.toolStripSeparator6,
            this.作図文字ToolStripMenuItem});
            this.ツールTToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.ツールTToolStripMenuItem.MergeIndex = 3;
            this.ツールTToolStripMenuItem.Name = "ツールTToolStripMenuItem";
            this.ツールTToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.ツールTToolStripMenuItem.Text = "ツール(&T)";
            // 
            // 計算領域ToolStripMenuItem
            // 
            this.計算領域ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.計算領域追加ToolStripMenuItem,
            this.計算領域修正ToolStripMenuItem,
            this.計算領域削除ToolStripMenuItem});
            this.計算領域ToolStripMenuItem.Name = "計算領域ToolStripMenuItem";
            this.計算領域ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.計算領域ToolStripMenuItem.Text = "計算領域";
            // 
            // 計算領域追加ToolStripMenuItem
            // 
            this.計算領域追加ToolStripMenuItem.Name = "計算領域追加ToolStripMenuItem";
            this.計算領域追加ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.計算領域追加ToolStripMenuItem.Text = "追加";
            this.計算領域追加ToolStripMenuItem.Click += new System.EventHandler(this.計算領域追加ToolStripMenuItem_Click);
            // 
            // 計算領域修正ToolStripMenuItem
            // 
            this.計算領域修正ToolStripMenuItem.Name = "計算領域修正ToolStripMenuItem";
            this.計算領域修正ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.計算領域修正ToolStripMenuItem.Text = "修正";
            this.計算領域修正ToolStripMenuItem.Click += new System.EventHandler(this.計算領域修正ToolStripMenuItem_Click);
            // 
            // 計算領域削除ToolStripMenuItem
            // 
            this.計算領域削除ToolStripMenuItem.Name = "計算領域削除ToolStripMenuItem";
            this.計算領域削除ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.計算領域削除ToolStripMenuItem.Text = "削除";
            this.計算領域削除ToolStripMenuItem.Click += new System.EventHandler(this.計算領域削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(119, 6);
            // 
            // 作図文字ToolStripMenuItem
            // 
            this.作図文字ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.作図文字設定ToolStripMenuItem,
            this.作図文字編集ToolStripMenuItem,
            this.作図文字消去ToolStripMenuItem});
            this.作図文字ToolStripMenuItem.Name = "作図文字ToolStripMenuItem";
            this.作図文字ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.作図文字ToolStripMenuItem.Text = "作図文字";
            // 
            // 作図文字設定ToolStripMenuItem
            // 
            this.作図文字設定ToolStripMenuItem.Name = "作図文字設定ToolStripMenuItem";
            this.作図文字設定ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.作図文字設定ToolStripMenuItem.Text = "設定";
            this.作図文字設定ToolStripMenuItem.Click += new System.EventHandler(this.作図文字設定ToolStripMenuItem_Click);
            // 
            // 作図文字編集ToolStripMenuItem
            // 
            this.作図文字編集ToolStripMenuItem.Name = "作図文字編集ToolStripMenuItem";
            this.作図文字編集ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.作図文字編集ToolStripMenuItem.Text = "編集";
            this.作図文字編集ToolStripMenuItem.Click += new System.EventHandler(this.作図文字編集ToolStripMenuItem_Click);
            // 
            // 作図文字消去ToolStripMenuItem
            // 
            this.作図文字消去ToolStripMenuItem.Name = "作図文字消去ToolStripMenuItem";
            this.作図文字消去ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.作図文字消去ToolStripMenuItem.Text = "消去";
            this.作図文字消去ToolStripMenuItem.Click += new System.EventHandler(this.作図文字消去ToolStripMenuItem_Click);
            // 
            // メッシュ作成MToolStripMenuItem
            // 
            this.メッシュ作成MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.水深計算ToolStripMenuItem,
            this.水深連続計算用データ作成ToolStripMenuItem,
            this.不透過境界設定解除ToolStripMenuItem,
            this.メッシュファイルToolStripMenuItem,
            this.チェック図作成ToolStripMenuItem,
            this.線境界設定解除ToolStripMenuItem,
            this.反射率ToolStripMenuItem,
            this.透過率ToolStripMenuItem,
            this.スロープToolStripMenuItem});
            this.メッシュ作成MToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.メッシュ作成MToolStripMenuItem.MergeIndex = 4;
            this.メッシュ作成MToolStripMenuItem.Name = "メッシュ作成MToolStripMenuItem";
            this.メッシュ作成MToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.メッシュ作成MToolStripMenuItem.Text = "メッシュ作成(&M)";
            // 
            // 水深計算ToolStripMenuItem
            // 
            this.水深計算ToolStripMenuItem.Name = "水深計算ToolStripMenuItem";
            this.水深計算ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.水深計算ToolStripMenuItem.Text = "水深計算";
            this.水深計算ToolStripMenuItem.Click += new System.EventHandler(this.水深計算ToolStripMenuItem_Click);
            // 
            // 水深連続計算用データ作成ToolStripMenuItem
            // 
            this.水深連続計算用データ作成ToolStripMenuItem.Name = "水深連続計算用データ作成ToolStripMenuItem";
            this.水深連続計算用データ作成ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.水深連続計算用データ作成ToolStripMenuItem.Text = "連続計算用データ作成";
            this.水深連続計算用データ作成ToolStripMenuItem.Click += new System.EventHandler(this.水深連続計算用データ作成ToolStripMenuItem_Click);
            // 
            // 不透過境界設定解除ToolStripMenuItem
            // 
            this.不透過境界設定解除ToolStripMenuItem.Name = "不透過境界設定解除ToolStripMenuItem";
            this.不透過境界設定解除ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.不透過境界設定解除ToolStripMenuItem.Text = "不透過境界設定／解除";
            this.不透過境界設定解除ToolStripMenuItem.Click += new System.EventHandler(this.不透過境界設定解除ToolStripMenuItem_Click);
            // 
            // メッシュファイルToolStripMenuItem
            // 
            this.メッシュファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.メッシュファイル入力ToolStripMenuItem,
            this.メッシュファイル出力ToolStripMenuItem});
            this.メッシュファイルToolStripMenuItem.Name = "メッシュファイルToolStripMenuItem";
            this.メッシュファイルToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.メッシュファイルToolStripMenuItem.Text = "ファイル";
            // 
            // メッシュファイル入力ToolStripMenuItem
            // 
            this.メッシュファイル入力ToolStripMenuItem.Name = "メッシュファイル入力ToolStripMenuItem";
            this.メッシュファイル入力ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.メッシュファイル入力ToolStripMenuItem.Text = "入力";
            this.メッシュファイル入力ToolStripMenuItem.Click += new System.EventHandler(this.メッシュファイル入力ToolStripMenuItem_Click);
            // 
            // メッシュファイル出力ToolStripMenuItem
            // 
            this.メッシュファイル出力ToolStripMenuItem.Name = "メッシュファイル出力ToolStripMenuItem";
            this.メッシュファイル出力ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.メッシュファイル出力ToolStripMenuItem.Text = "出力";
            this.メッシュファイル出力ToolStripMenuItem.Click += new System.EventHandler(this.メッシュファイル出力ToolStripMenuItem_Click);
            // 
            // チェック図作成ToolStripMenuItem
            // 
            this.チェック図作成ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.水深コンター図ToolStripMenuItem,
            this.水深デジタルマップ図ToolStripMenuItem});
            this.チェック図作成ToolStripMenuItem.Name = "チェック図作成ToolStripMenuItem";
            this.チェック図作成ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.チェック図作成ToolStripMenuItem.Text = "チェック図作成";
            // 
            // 水深コンター図ToolStripMenuItem
            // 
            this.水深コンター図ToolStripMenuItem.Name = "水深コンター図ToolStripMenuItem";
            this.水深コンター図ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.水深コンター図ToolStripMenuItem.Text = "コンター図";
            this.水深コンター図ToolStripMenuItem.Click += new System.EventHandler(this.水深コンター図ToolStripMenuItem_Click);
            // 
            // 水深デジタルマップ図ToolStripMenuItem
            // 
            this.水深デジタルマップ図ToolStripMenuItem.Name = "水深デジタルマップ図ToolStripMenuItem";
            this.水深デジタルマップ図ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.水深デジタルマップ図ToolStripMenuItem.Text = "デジタルマップ図";
            this.水深デジタルマップ図ToolStripMenuItem.Click += new System.EventHandler(this.水深デジタルマップ図ToolStripMenuItem_Click);
            // 
            // 線境界設定解除ToolStripMenuItem
            // 
            this.線境界設定解除ToolStripMenuItem.Name = "線境界設定解除ToolStripMenuItem";
            this.線境界設定解除ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.線境界設定解除ToolStripMenuItem.Text = "線境界設定／解除";
            this.線境界設定解除ToolStripMenuItem.Click += new System.EventHandler(this.線境界設定解除ToolStripMenuItem_Click);
            // 
            // 反射率ToolStripMenuItem
            // 
            this.反射率ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.反射率単設定ToolStripMenuItem,
            this.反射率連設定ToolStripMenuItem});
            this.反射率ToolStripMenuItem.Name = "反射率ToolStripMenuItem";
            this.反射率ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.反射率ToolStripMenuItem.Text = "反射率（線境界）";
            // 
            // 反射率単設定ToolStripMenuItem
            // 
            this.反射率単設定ToolStripMenuItem.Name = "反射率単設定ToolStripMenuItem";
            this.反射率単設定ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.反射率単設定ToolStripMenuItem.Text = "単設定";
            this.反射率単設定ToolStripMenuItem.Click += new System.EventHandler(this.反射率単設定ToolStripMenuItem_Click);
            // 
            // 反射率連設定ToolStripMenuItem
            // 
            this.反射率連設定ToolStripMenuItem.Name = "反射率連設定ToolStripMenuItem";
            this.反射率連設定ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.反射率連設定ToolStripMenuItem.Text = "連設定";
            this.反射率連設定ToolStripMenuItem.Click += new System.EventHandler(this.反射率連設定ToolStripMenuItem_Click);
            // 
            // 透過率ToolStripMenuItem
            // 
            this.透過率ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.透過率単設定ToolStripMenuItem,
            this.透過率連設定ToolStripMenuItem});
            this.透過率ToolStripMenuItem.Name = "透過率ToolStripMenuItem";
            this.透過率ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.透過率ToolStripMenuItem.Text = "透過率（線境界）";
            // 
            // 透過率単設定ToolStripMenuItem
            // 
            this.透過率単設定ToolStripMenuItem.Name = "透過率単設定ToolStripMenuItem";
            this.透過率単設定ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.透過率単設定ToolStripMenuItem.Text = "単設定";
            this.透過率単設定ToolStripMenuItem.Click += new System.EventHandler(this.透過率単設定ToolStripMenuItem_Click);
            // 
            // 透過率連設定ToolStripMenuItem
            // 
            this.透過率連設定ToolStripMenuItem.Name = "透過率連設定ToolStripMenuItem";
            this.透過率連設定ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.透過率連設定ToolStripMenuItem.Text = "連設定";
            this.透過率連設定ToolStripMenuItem.Click += new System.EventHandler(this.透過率連設定ToolStripMenuItem_Click);
            // 
            // スロープToolStripMenuItem
            // 
            this.スロープToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.スロープ設定ToolStripMenuItem,
            this.スロープ解除ToolStripMenuItem,
            this.スロープ計算ToolStripMenuItem});
            this.スロープToolStripMenuItem.Name = "スロープToolStripMenuItem";
            this.スロープToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.スロープToolStripMenuItem.Text = "スロープ";
            // 
            // スロープ設定ToolStripMenuItem
            // 
            this.スロープ設定ToolStripMenuItem.Name = "スロープ設定ToolStripMenuItem";
            this.スロープ設定ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.スロープ設定ToolStripMenuItem.Text = "設定";
            this.スロープ設定ToolStripMenuItem.Click += new System.EventHandler(this.スロープ設定ToolStripMenuItem_Click);
            // 
            // スロープ解除ToolStripMenuItem
            // 
            this.スロープ解除ToolStripMenuItem.Name = "スロープ解除ToolStripMenuItem";
            this.スロープ解除ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.スロープ解除ToolStripMenuItem.Text = "解除";
            this.スロープ解除ToolStripMenuItem.Click += new System.EventHandler(this.スロープ解除ToolStripMenuItem_Click);
            // 
            // スロープ計算ToolStripMenuItem
            // 
            this.スロープ計算ToolStripMenuItem.Name = "スロープ計算ToolStripMenuItem";
            this.スロープ計算ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.スロープ計算ToolStripMenuItem.Text = "計算";
            this.スロープ計算ToolStripMenuItem.Click += new System.EventHandler(this.スロープ計算ToolStripMenuItem_Click);
            // 
            // 波浪計算CToolStripMenuItem
            // 
            this.波浪計算CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波浪計算ToolStripMenuItem,
            this.連続計算用データ作成ToolStripMenuItem,
            this.計算結果ファイル出力ToolStripMenuItem,
            this.準沖波繰り返し計算ToolStripMenuItem});
            this.波浪計算CToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.波浪計算CToolStripMenuItem.MergeIndex = 5;
            this.波浪計算CToolStripMenuItem.Name = "波浪計算CToolStripMenuItem";
            this.波浪計算CToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.波浪計算CToolStripMenuItem.Text = "波浪計算(&C)";
            // 
            // 波浪計算ToolStripMenuItem
            // 
            this.波浪計算ToolStripMenuItem.Name = "波浪計算ToolStripMenuItem";
            this.波浪計算ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.波浪計算ToolStripMenuItem.Text = "計算";
            this.波浪計算ToolStripMenuItem.Click += new System.EventHandler(this.波浪計算ToolStripMenuItem_Click);
            // 
            // 連続計算用データ作成ToolStripMenuItem
            // 
            this.連続計算用データ作成ToolStripMenuItem.Name = "連続計算用データ作成ToolStripMenuItem";
            this.連続計算用データ作成ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.連続計算用データ作成ToolStripMenuItem.Text = "連続計算用データ作成";
            this.連続計算用データ作成ToolStripMenuItem.Click += new System.EventHandler(this.連続計算用データ作成ToolStripMenuItem_Click);
            // 
            // 計算結果ファイル出力ToolStripMenuItem
            // 
            this.計算結果ファイル出力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.計算結果波高比ToolStripMenuItem,
            this.計算結果波向ToolStripMenuItem});
            this.計算結果ファイル出力ToolStripMenuItem.Name = "計算結果ファイル出力ToolStripMenuItem";
            this.計算結果ファイル出力ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.計算結果ファイル出力ToolStripMenuItem.Text = "計算結果ファイル出力";
            // 
            // 計算結果波高比ToolStripMenuItem
            // 
            this.計算結果波高比ToolStripMenuItem.Name = "計算結果波高比ToolStripMenuItem";
            this.計算結果波高比ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.計算結果波高比ToolStripMenuItem.Text = "波高（比）";
            this.計算結果波高比ToolStripMenuItem.Click += new System.EventHandler(this.計算結果ファイル出力ToolStripMenuItem_Click);
            // 
            // 計算結果波向ToolStripMenuItem
            // 
            this.計算結果波向ToolStripMenuItem.Name = "計算結果波向ToolStripMenuItem";
            this.計算結果波向ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.計算結果波向ToolStripMenuItem.Text = "波向";
            this.計算結果波向ToolStripMenuItem.Click += new System.EventHandler(this.計算結果ファイル出力ToolStripMenuItem_Click);
            // 
            // コンター編集KToolStripMenuItem
            // 
            this.コンター編集KToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.コンター発生ToolStripMenuItem,
            this.コンターマウス指定ToolStripMenuItem,
            this.コンター数値記入ToolStripMenuItem,
            this.コンター連続線削除ToolStripMenuItem,
            this.コンター領域内削除ToolStripMenuItem,
            this.コンター高さ確認ToolStripMenuItem});
            this.コンター編集KToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.コンター編集KToolStripMenuItem.MergeIndex = 6;
            this.コンター編集KToolStripMenuItem.Name = "コンター編集KToolStripMenuItem";
            this.コンター編集KToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.コンター編集KToolStripMenuItem.Text = "コンター編集(&K)";
            // 
            // コンター発生ToolStripMenuItem
            // 
            this.コンター発生ToolStripMenuItem.Name = "コンター発生ToolStripMenuItem";
            this.コンター発生ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.コンター発生ToolStripMenuItem.Text = "コンター発生";
            this.コンター発生ToolStripMenuItem.Click += new System.EventHandler(this.コンター発生ToolStripMenuItem_Click);
            // 
            // コンターマウス指定ToolStripMenuItem
            // 
            this.コンターマウス指定ToolStripMenuItem.Name = "コンターマウス指定ToolStripMenuItem";
            this.コンターマウス指定ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.コンターマウス指定ToolStripMenuItem.Text = "マウス指定";
            this.コンターマウス指定ToolStripMenuItem.Click += new System.EventHandler(this.コンターマウス指定ToolStripMenuItem_Click);
            // 
            // コンター数値記入ToolStripMenuItem
            // 
            this.コンター数値記入ToolStripMenuItem.Name = "コンター数値記入ToolStripMenuItem";
            this.コンター数値記入ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.コンター数値記入ToolStripMenuItem.Text = "数値記入";
            this.コンター数値記入ToolStripMenuItem.Click += new System.EventHandler(this.コンター数値記入ToolStripMenuItem_Click);
            // 
            // コンター連続線削除ToolStripMenuItem
            // 
            this.コンター連続線削除ToolStripMenuItem.Name = "コンター連続線削除ToolStripMenuItem";
            this.コンター連続線削除ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.コンター連続線削除ToolStripMenuItem.Text = "連続線削除";
            this.コンター連続線削除ToolStripMenuItem.Click += new System.EventHandler(this.コンター連続線削除ToolStripMenuItem_Click);
            // 
            // コンター領域内削除ToolStripMenuItem
            // 
            this.コンター領域内削除ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.コンター領域内削除マウス指定ToolStripMenuItem,
            this.コンター領域内削除水深指定ToolStripMenuItem});
            this.コンター領域内削除ToolStripMenuItem.Name = "コンター領域内削除ToolStripMenuItem";
            this.コンター領域内削除ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.コンター領域内削除ToolStripMenuItem.Text = "領域内削除";
            this.コンター領域内削除ToolStripMenuItem.Click += new System.EventHandler(this.コンター領域内削除マウス指定ToolStripMenuItem_Click);
            // 
            // コンター領域内削除マウス指定ToolStripMenuItem
            // 
            this.コンター領域内削除マウス指定ToolStripMenuItem.Name = "コンター領域内削除マウス指定ToolStripMenuItem";
            this.コンター領域内削除マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.コンター領域内削除マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.コンター領域内削除マウス指定ToolStripMenuItem.Visible = false;
            // 
            // コンター領域内削除水深指定ToolStripMenuItem
            // 
            this.コンター領域内削除水深指定ToolStripMenuItem.Name = "コンター領域内削除水深指定ToolStripMenuItem";
            this.コンター領域内削除水深指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.コンター領域内削除水深指定ToolStripMenuItem.Text = "水深指定";
            this.コンター領域内削除水深指定ToolStripMenuItem.Visible = false;
            // 
            // コンター高さ確認ToolStripMenuItem
            // 
            this.コンター高さ確認ToolStripMenuItem.Name = "コンター高さ確認ToolStripMenuItem";
            this.コンター高さ確認ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.コンター高さ確認ToolStripMenuItem.Text = "高さ確認";
            this.コンター高さ確認ToolStripMenuItem.Visible = false;
            // 
            // デジタルマップ編集DToolStripMenuItem
            // 
            this.デジタルマップ編集DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.デジタル波高比ToolStripMenuItem,
            this.デジタル浅水係数ToolStripMenuItem,
            this.デジタル波向ToolStripMenuItem});
            this.デジタルマップ編集DToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.デジタルマップ編集DToolStripMenuItem.MergeIndex = 7;
            this.デジタルマップ編集DToolStripMenuItem.Name = "デジタルマップ編集DToolStripMenuItem";
            this.デジタルマップ編集DToolStripMenuItem.Size = new System.Drawing.Size(123, 20);
            this.デジタルマップ編集DToolStripMenuItem.Text = "デジタルマップ編集(&D)";
            this.デジタルマップ編集DToolStripMenuItem.DropDownOpening += new System.EventHandler(this.デジタルマップ編集DToolStripMenuItem_DropDownOpening);
            // 
            // デジタル波高比ToolStripMenuItem
            // 
            this.デジタル波高比ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波高比全記入ToolStripMenuItem,
            this.波高比記入消去ToolStripMenuItem,
            this.波高比領域内削除ToolStripMenuItem});
            this.デジタル波高比ToolStripMenuItem.Name = "デジタル波高比ToolStripMenuItem";
            this.デジタル波高比ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.デジタル波高比ToolStripMenuItem.Text = "波高（比）";
            // 
            // 波高比全記入ToolStripMenuItem
            // 
            this.波高比全記入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波高比全記入マウス指定ToolStripMenuItem,
            this.波高比全記入座標入力ToolStripMenuItem});
            this.波高比全記入ToolStripMenuItem.Name = "波高比全記入ToolStripMenuItem";
            this.波高比全記入ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.波高比全記入ToolStripMenuItem.Text = "全記入";
            // 
            // 波高比全記入マウス指定ToolStripMenuItem
            // 
            this.波高比全記入マウス指定ToolStripMenuItem.Name = "波高比全記入マウス指定ToolStripMenuItem";
            this.波高比全記入マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波高比全記入マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.波高比全記入マウス指定ToolStripMenuItem.Click += new System.EventHandler(this.波高比全記入ToolStripMenuItem_Click);
            // 
            // 波高比全記入座標入力ToolStripMenuItem
            // 
            this.波高比全記入座標入力ToolStripMenuItem.Name = "波高比全記入座標入力ToolStripMenuItem";
            this.波高比全記入座標入力ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波高比全記入座標入力ToolStripMenuItem.Text = "座標入力";
            this.波高比全記入座標入力ToolStripMenuItem.Click += new System.EventHandler(this.波高比全記入ToolStripMenuItem_Click);
            // 
            // 波高比記入消去ToolStripMenuItem
            // 
            this.波高比記入消去ToolStripMenuItem.Name = "波高比記入消去ToolStripMenuItem";
            this.波高比記入消去ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.波高比記入消去ToolStripMenuItem.Text = "記入／消去";
            this.波高比記入消去ToolStripMenuItem.Click += new System.EventHandler(this.波高比記入消去ToolStripMenuItem_Click);
            // 
            // 波高比領域内削除ToolStripMenuItem
            // 
            this.波高比領域内削除ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波高比領域内削除マウス指定ToolStripMenuItem,
            this.波高比領域内削除水深指定ToolStripMenuItem});
            this.波高比領域内削除ToolStripMenuItem.Name = "波高比領域内削除ToolStripMenuItem";
            this.波高比領域内削除ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.波高比領域内削除ToolStripMenuItem.Text = "領域内削除";
            this.波高比領域内削除ToolStripMenuItem.Click += new System.EventHandler(this.波高比領域内削除ToolStripMenuItem_Click);
            // 
            // 波高比領域内削除マウス指定ToolStripMenuItem
            // 
            this.波高比領域内削除マウス指定ToolStripMenuItem.Name = "波高比領域内削除マウス指定ToolStripMenuItem";
            this.波高比領域内削除マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波高比領域内削除マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.波高比領域内削除マウス指定ToolStripMenuItem.Visible = false;
            // 
            // 波高比領域内削除水深指定ToolStripMenuItem
            // 
            this.波高比領域内削除水深指定ToolStripMenuItem.Name = "波高比領域内削除水深指定ToolStripMenuItem";
            this.波高比領域内削除水深指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波高比領域内削除水深指定ToolStripMenuItem.Text = "水深指定";
            this.波高比領域内削除水深指定ToolStripMenuItem.Visible = false;
            // 
            // デジタル浅水係数ToolStripMenuItem
            // 
            this.デジタル浅水係数ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.浅水係数全記入ToolStripMenuItem,
            this.浅水係数記入消去ToolStripMenuItem,
            this.浅水係数領域内削除ToolStripMenuItem});
            this.デジタル浅水係数ToolStripMenuItem.Name = "デジタル浅水係数ToolStripMenuItem";
            this.デジタル浅水係数ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.デジタル浅水係数ToolStripMenuItem.Text = "浅水係数";
            this.デジタル浅水係数ToolStripMenuItem.Visible = false;
            // 
            // 浅水係数全記入ToolStripMenuItem
            // 
            this.浅水係数全記入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.浅水係数全記入マウス指定ToolStripMenuItem,
            this.浅水係数全記入座標入力ToolStripMenuItem});
            this.浅水係数全記入ToolStripMenuItem.Name = "浅水係数全記入ToolStripMenuItem";
            this.浅水係数全記入ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.浅水係数全記入ToolStripMenuItem.Text = "全記入";
            // 
            // 浅水係数全記入マウス指定ToolStripMenuItem
            // 
            this.浅水係数全記入マウス指定ToolStripMenuItem.Name = "浅水係数全記入マウス指定ToolStripMenuItem";
            this.浅水係数全記入マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.浅水係数全記入マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.浅水係数全記入マウス指定ToolStripMenuItem.Click += new System.EventHandler(this.浅水係数全記入ToolStripMenuItem_Click);
            // 
            // 浅水係数全記入座標入力ToolStripMenuItem
            // 
            this.浅水係数全記入座標入力ToolStripMenuItem.Name = "浅水係数全記入座標入力ToolStripMenuItem";
            this.浅水係数全記入座標入力ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.浅水係数全記入座標入力ToolStripMenuItem.Text = "座標入力";
            this.浅水係数全記入座標入力ToolStripMenuItem.Click += new System.EventHandler(this.浅水係数全記入ToolStripMenuItem_Click);
            // 
            // 浅水係数記入消去ToolStripMenuItem
            // 
            this.浅水係数記入消去ToolStripMenuItem.Name = "浅水係数記入消去ToolStripMenuItem";
            this.浅水係数記入消去ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.浅水係数記入消去ToolStripMenuItem.Text = "記入／消去";
            this.浅水係数記入消去ToolStripMenuItem.Click += new System.EventHandler(this.浅水係数記入消去ToolStripMenuItem_Click);
            // 
            // 浅水係数領域内削除ToolStripMenuItem
            // 
            this.浅水係数領域内削除ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.浅水係数領域内削除マウス指定ToolStripMenuItem,
            this.浅水係数領域内削除水深指定ToolStripMenuItem});
            this.浅水係数領域内削除ToolStripMenuItem.Name = "浅水係数領域内削除ToolStripMenuItem";
            this.浅水係数領域内削除ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.浅水係数領域内削除ToolStripMenuItem.Text = "領域内削除";
            this.浅水係数領域内削除ToolStripMenuItem.Click += new System.EventHandler(this.浅水係数領域内削除ToolStripMenuItem_Click);
            // 
            // 浅水係数領域内削除マウス指定ToolStripMenuItem
            // 
            this.浅水係数領域内削除マウス指定ToolStripMenuItem.Name = "浅水係数領域内削除マウス指定ToolStripMenuItem";
            this.浅水係数領域内削除マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.浅水係数領域内削除マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.浅水係数領域内削除マウス指定ToolStripMenuItem.Visible = false;
            // 
            // 浅水係数領域内削除水深指定ToolStripMenuItem
            // 
            this.浅水係数領域内削除水深指定ToolStripMenuItem.Name = "浅水係数領域内削除水深指定ToolStripMenuItem";
            this.浅水係数領域内削除水深指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.浅水係数領域内削除水深指定ToolStripMenuItem.Text = "水深指定";
            this.浅水係数領域内削除水深指定ToolStripMenuItem.Visible = false;
            // 
            // デジタル波向ToolStripMenuItem
            // 
            this.デジタル波向ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波向全記入ToolStripMenuItem,
            this.波向記入消去ToolStripMenuItem,
            this.波向領域内削除ToolStripMenuItem});
            this.デジタル波向ToolStripMenuItem.Name = "デジタル波向ToolStripMenuItem";
            this.デジタル波向ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.デジタル波向ToolStripMenuItem.Text = "波向";
            // 
            // 波向全記入ToolStripMenuItem
            // 
            this.波向全記入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波向全記入マウス指定ToolStripMenuItem,
            this.波向全記入座標入力ToolStripMenuItem});
            this.波向全記入ToolStripMenuItem.Name = "波向全記入ToolStripMenuItem";
            this.波向全記入ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.波向全記入ToolStripMenuItem.Text = "全記入";
            // 
            // 波向全記入マウス指定ToolStripMenuItem
            // 
            this.波向全記入マウス指定ToolStripMenuItem.Name = "波向全記入マウス指定ToolStripMenuItem";
            this.波向全記入マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波向全記入マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.波向全記入マウス指定ToolStripMenuItem.Click += new System.EventHandler(this.波向全記入ToolStripMenuItem_Click);
            // 
            // 波向全記入座標入力ToolStripMenuItem
            // 
            this.波向全記入座標入力ToolStripMenuItem.Name = "波向全記入座標入力ToolStripMenuItem";
            this.波向全記入座標入力ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波向全記入座標入力ToolStripMenuItem.Text = "座標入力";
            this.波向全記入座標入力ToolStripMenuItem.Click += new System.EventHandler(this.波向全記入ToolStripMenuItem_Click);
            // 
            // 波向記入消去ToolStripMenuItem
            // 
            this.波向記入消去ToolStripMenuItem.Name = "波向記入消去ToolStripMenuItem";
            this.波向記入消去ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.波向記入消去ToolStripMenuItem.Text = "記入／消去";
            this.波向記入消去ToolStripMenuItem.Click += new System.EventHandler(this.波向記入消去ToolStripMenuItem_Click);
            // 
            // 波向領域内削除ToolStripMenuItem
            // 
            this.波向領域内削除ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.波向領域内削除マウス指定ToolStripMenuItem,
            this.波向領域内削除水深指定ToolStripMenuItem});
            this.波向領域内削除ToolStripMenuItem.Name = "波向領域内削除ToolStripMenuItem";
            this.波向領域内削除ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.波向領域内削除ToolStripMenuItem.Text = "領域内削除";
            this.波向領域内削除ToolStripMenuItem.Click += new System.EventHandler(this.波向領域内削除ToolStripMenuItem_Click);
            // 
            // 波向領域内削除マウス指定ToolStripMenuItem
            // 
            this.波向領域内削除マウス指定ToolStripMenuItem.Name = "波向領域内削除マウス指定ToolStripMenuItem";
            this.波向領域内削除マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波向領域内削除マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.波向領域内削除マウス指定ToolStripMenuItem.Visible = false;
            // 
            // 波向領域内削除水深指定ToolStripMenuItem
            // 
            this.波向領域内削除水深指定ToolStripMenuItem.Name = "波向領域内削除水深指定ToolStripMenuItem";
            this.波向領域内削除水深指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.波向領域内削除水深指定ToolStripMenuItem.Text = "水深指定";
            this.波向領域内削除水深指定ToolStripMenuItem.Visible = false;
            // 
            // ベクトル編集BToolStripMenuItem
            // 
            this.ベクトル編集BToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ベクトル全記入ToolStripMenuItem,
            this.ベクトル記入消去ToolStripMenuItem,
            this.ベクトル領域内削除ToolStripMenuItem});
            this.ベクトル編集BToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.ベクトル編集BToolStripMenuItem.MergeIndex = 8;
            this.ベクトル編集BToolStripMenuItem.Name = "ベクトル編集BToolStripMenuItem";
            this.ベクトル編集BToolStripMenuItem.Size = new System.Drawing.Size(95, 20);
            this.ベクトル編集BToolStripMenuItem.Text = "ベクトル編集(&B)";
            // 
            // ベクトル全記入ToolStripMenuItem
            // 
            this.ベクトル全記入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ベクトル全記入マウス指定ToolStripMenuItem,
            this.ベクトル全記入座標入力ToolStripMenuItem});
            this.ベクトル全記入ToolStripMenuItem.Name = "ベクトル全記入ToolStripMenuItem";
            this.ベクトル全記入ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.ベクトル全記入ToolStripMenuItem.Text = "全記入";
            // 
            // ベクトル全記入マウス指定ToolStripMenuItem
            // 
            this.ベクトル全記入マウス指定ToolStripMenuItem.Name = "ベクトル全記入マウス指定ToolStripMenuItem";
            this.ベクトル全記入マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.ベクトル全記入マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.ベクトル全記入マウス指定ToolStripMenuItem.Click += new System.EventHandler(this.ベクトル全記入ToolStripMenuItem_Click);
            // 
            // ベクトル全記入座標入力ToolStripMenuItem
            // 
            this.ベクトル全記入座標入力ToolStripMenuItem.Name = "ベクトル全記入座標入力ToolStripMenuItem";
            this.ベクトル全記入座標入力ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.ベクトル全記入座標入力ToolStripMenuItem.Text = "座標入力";
            this.ベクトル全記入座標入力ToolStripMenuItem.Click += new System.EventHandler(this.ベクトル全記入ToolStripMenuItem_Click);
            // 
            // ベクトル記入消去ToolStripMenuItem
            // 
            this.ベクトル記入消去ToolStripMenuItem.Name = "ベクトル記入消去ToolStripMenuItem";
            this.ベクトル記入消去ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.ベクトル記入消去ToolStripMenuItem.Text = "記入／消去";
            this.ベクトル記入消去ToolStripMenuItem.Click += new System.EventHandler(this.ベクトル記入消去ToolStripMenuItem_Click);
            // 
            // ベクトル領域内削除ToolStripMenuItem
            // 
            this.ベクトル領域内削除ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ベクトル領域内削除マウス指定ToolStripMenuItem,
            this.ベクトル領域内削除水深指定ToolStripMenuItem});
            this.ベクトル領域内削除ToolStripMenuItem.Name = "ベクトル領域内削除ToolStripMenuItem";
            this.ベクトル領域内削除ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.ベクトル領域内削除ToolStripMenuItem.Text = "領域内削除";
            this.ベクトル領域内削除ToolStripMenuItem.Click += new System.EventHandler(this.ベクトル領域内削除ToolStripMenuItem_Click);
            // 
            // ベクトル領域内削除マウス指定ToolStripMenuItem
            // 
            this.ベクトル領域内削除マウス指定ToolStripMenuItem.Name = "ベクトル領域内削除マウス指定ToolStripMenuItem";
            this.ベクトル領域内削除マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.ベクトル領域内削除マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.ベクトル領域内削除マウス指定ToolStripMenuItem.Visible = false;
            // 
            // ベクトル領域内削除水深指定ToolStripMenuItem
            // 
            this.ベクトル領域内削除水深指定ToolStripMenuItem.Name = "ベクトル領域内削除水深指定ToolStripMenuItem";
            this.ベクトル領域内削除水深指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.ベクトル領域内削除水深指定ToolStripMenuItem.Text = "水深指定";
            this.ベクトル領域内削除水深指定ToolStripMenuItem.Visible = false;
            // 
            // 砕波位置編集NToolStripMenuItem
            // 
            this.砕波位置編集NToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.砕波位置全記入ToolStripMenuItem});
            this.砕波位置編集NToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.砕波位置編集NToolStripMenuItem.MergeIndex = 9;
            this.砕波位置編集NToolStripMenuItem.Name = "砕波位置編集NToolStripMenuItem";
            this.砕波位置編集NToolStripMenuItem.Size = new System.Drawing.Size(108, 20);
            this.砕波位置編集NToolStripMenuItem.Text = "砕波位置編集(&N)";
            // 
            // 砕波位置全記入ToolStripMenuItem
            // 
            this.砕波位置全記入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.砕波位置全記入マウス指定ToolStripMenuItem,
            this.砕波位置全記入座標入力ToolStripMenuItem});
            this.砕波位置全記入ToolStripMenuItem.Name = "砕波位置全記入ToolStripMenuItem";
            this.砕波位置全記入ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.砕波位置全記入ToolStripMenuItem.Text = "全記入";
            // 
            // 砕波位置全記入マウス指定ToolStripMenuItem
            // 
            this.砕波位置全記入マウス指定ToolStripMenuItem.Name = "砕波位置全記入マウス指定ToolStripMenuItem";
            this.砕波位置全記入マウス指定ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.砕波位置全記入マウス指定ToolStripMenuItem.Text = "マウス指定";
            this.砕波位置全記入マウス指定ToolStripMenuItem.Click += new System.EventHandler(this.砕波位置全記入ToolStripMenuItem_Click);
            // 
            // 砕波位置全記入座標入力ToolStripMenuItem
            // 
            this.砕波位置全記入座標入力ToolStripMenuItem.Name = "砕波位置全記入座標入力ToolStripMenuItem";
            this.砕波位置全記入座標入力ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.砕波位置全記入座標入力ToolStripMenuItem.Text = "座標入力";
            this.砕波位置全記入座標入力ToolStripMenuItem.Click += new System.EventHandler(this.砕波位置全記入ToolStripMenuItem_Click);
            // 
            // 算出点PToolStripMenuItem
            // 
            this.算出点PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.算出点諸元個別ToolStripMenuItem,
            this.算出点諸元一覧ToolStripMenuItem,
            this.算出点一覧表示ToolStripMenuItem});
            this.算出点PToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.算出点PToolStripMenuItem.MergeIndex = 10;
            this.算出点PToolStripMenuItem.Name = "算出点PToolStripMenuItem";
            this.算出点PToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.算出点PToolStripMenuItem.Text = "算出点(&P)";
            // 
            // 算出点諸元個別ToolStripMenuItem
            // 
            this.算出点諸元個別ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.算出点諸元個別設定ToolStripMenuItem,
            this.算出点諸元個別解除ToolStripMenuItem,
            this.算出点諸元個別全解除ToolStripMenuItem});
            this.算出点諸元個別ToolStripMenuItem.Name = "算出点諸元個別ToolStripMenuItem";
            this.算出点諸元個別ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.算出点諸元個別ToolStripMenuItem.Text = "諸元作図";
            // 
            // 算出点諸元個別設定ToolStripMenuItem
            // 
            this.算出点諸元個別設定ToolStripMenuItem.Name = "算出点諸元個別設定ToolStripMenuItem";
            this.算出点諸元個別設定ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.算出点諸元個別設定ToolStripMenuItem.Text = "設定";
            this.算出点諸元個別設定ToolStripMenuItem.Click += new System.EventHandler(this.算出点諸元個別設定ToolStripMenuItem_Click);
            // 
            // 算出点諸元個別解除ToolStripMenuItem
            // 
            this.算出点諸元個別解除ToolStripMenuItem.Name = "算出点諸元個別解除ToolStripMenuItem";
            this.算出点諸元個別解除ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.算出点諸元個別解除ToolStripMenuItem.Text = "解除";
            this.算出点諸元個別解除ToolStripMenuItem.Click += new System.EventHandler(this.算出点諸元個別解除ToolStripMenuItem_Click);
            // 
            // 算出点諸元個別全解除ToolStripMenuItem
            // 
            this.算出点諸元個別全解除ToolStripMenuItem.Name = "算出点諸元個別全解除ToolStripMenuItem";
            this.算出点諸元個別全解除ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.算出点諸元個別全解除ToolStripMenuItem.Text = "全解除";
            this.算出点諸元個別全解除ToolStripMenuItem.Click += new System.EventHandler(this.算出点諸元個別全解除ToolStripMenuItem_Click);
            // 
            // 算出点諸元一覧ToolStripMenuItem
            // 
            this.算出点諸元一覧ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.算出点諸元一覧設定ToolStripMenuItem,
            this.算出点諸元一覧解除ToolStripMenuItem});
            this.算出点諸元一覧ToolStripMenuItem.Name = "算出点諸元一覧ToolStripMenuItem";
            this.算出点諸元一覧ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.算出点諸元一覧ToolStripMenuItem.Text = "諸元作図";
            // 
            // 算出点諸元一覧設定ToolStripMenuItem
            // 
            this.算出点諸元一覧設定ToolStripMenuItem.Name = "算出点諸元一覧設定ToolStripMenuItem";
            this.算出点諸元一覧設定ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.算出点諸元一覧設定ToolStripMenuItem.Text = "設定";
            this.算出点諸元一覧設定ToolStripMenuItem.Click += new System.EventHandler(this.算出点諸元一覧設定ToolStripMenuItem_Click);
            // 
            // 算出点諸元一覧解除ToolStripMenuItem
            // 
            this.算出点諸元一覧解除ToolStripMenuItem.Name = "算出点諸元一覧解除ToolStripMenuItem";
            this.算出点諸元一覧解除ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.算出点諸元一覧解除ToolStripMenuItem.Text = "解除";
            this.算出点諸元一覧解除ToolStripMenuItem.Click += new System.EventHandler(this.算出点諸元一覧解除ToolStripMenuItem_Click);
            // 
            // 算出点一覧表示ToolStripMenuItem
            // 
            this.算出点一覧表示ToolStripMenuItem.Name = "算出点一覧表示ToolStripMenuItem";
            this.算出点一覧表示ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.算出点一覧表示ToolStripMenuItem.Text = "一覧表示";
            this.算出点一覧表示ToolStripMenuItem.Click += new System.EventHandler(this.算出点一覧表示ToolStripMenuItem_Click);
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
            this.hpanel.TabIndex = 10;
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
            this.vpanel.Location = new System.Drawing.Point(492, 24);
            this.vpanel.Margin = new System.Windows.Forms.Padding(0);
            this.vpanel.Name = "vpanel";
            this.vpanel.Size = new System.Drawing.Size(20, 322);
            this.vpanel.TabIndex = 14;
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
            this.picpanel.Location = new System.Drawing.Point(0, 24);
            this.picpanel.Margin = new System.Windows.Forms.Padding(0);
            this.picpanel.Name = "picpanel";
            this.picpanel.Size = new System.Drawing.Size(492, 322);
            this.picpanel.TabIndex = 15;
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
            this.contextMenuStrip1.Size = new System.Drawing.Size(106, 26);
            // 
            // 水深ToolStripMenuItem
            // 
            this.水深ToolStripMenuItem.Name = "水深ToolStripMenuItem";
            this.水深ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.水深ToolStripMenuItem.Text = "10.0m";
            // 
            // 準沖波繰り返し計算ToolStripMenuItem
            // 
            this.準沖波繰り返し計算ToolStripMenuItem.Name = "準沖波繰り返し計算ToolStripMenuItem";
            this.準沖波繰り返し計算ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.準沖波繰り返し計算ToolStripMenuItem.Text = "準沖波繰り返し計算";
            this.準沖波繰り返し計算ToolStripMenuItem.Click += new System.EventHandler(this.準沖波繰り返し計算ToolStripMenuItem_Click);
            // 
            // EneFrm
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
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EneFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "EneFrm";
            this.Activated += new System.EventHandler(EneFrm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EneFrm_FormClosing);
            this.Load += new System.EventHandler(this.EneFrm_Load);
            this.Shown += new System.EventHandler(EneFrm_Shown);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EneFrm_MouseWheel);
            this.Resize += new System.EventHandler(EneFrm_Resize);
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
