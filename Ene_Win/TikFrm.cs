/*
 * Child MDI window that shows a drawing in pictureBox1 and lets the user work on it with the
 * mouse; nearly all data and drawing routines live in the MainFrm parent, reached by casting
 * MdiParent on each use, so the form must be an MDI child of a MainFrm before Load runs. Paint
 * draws the parent's layers, then overlays chosen by the two Disp_Sw codes and the current
 * selection. MouseMove turns the cursor into drawing coordinates through Gamen, shows them in the
 * parent's status panel, and for some Disp_Sw[0] values draws rubber-band feedback with XOR pens
 * straight onto the picture box. Each XOR pass redraws the previous shape to remove it, draws the
 * new one, and stores its end in oldPnt, E_pnt or M_Move; Paint resets some of these because a
 * repaint wipes that overlay. The 表示計算領域 drop-down lists .ene files from the parent's
 * m_DefPathName and loads the chosen one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using AECLicense2;

namespace Ene_Win
{
    public partial class TikFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches the save menu item and its toolbar button together from ProtectValues.venvtype:
        /// the value 0 disables both and any other value enables both, so the two controls never
        /// disagree.
        /// </summary>
        public void TikMenuProtect()
        {
            if (ProtectValues.venvtype == 0)
            {
                上書き保存SToolStripMenuItem.Enabled = false;
                上書き保存SToolStripButton.Enabled = false;
            }
            else
            {
                上書き保存SToolStripMenuItem.Enabled = true;
                上書き保存SToolStripButton.Enabled = true;
            }
        }


        /// <summary>
        /// Rebuilds the drop-down list each time it opens, so files added to or removed from the
        /// folder since the last opening show up; "表示しない" is always added first and stays the only
        /// entry when the folder can't be read or is empty.
        /// </summary>
        private void 表示計算領域ToolStripDropDownButton_DropDownOpening(object sender, EventArgs e)
        {
            表示計算領域ToolStripDropDownButton.DropDownItems.Clear();
            表示計算領域ToolStripDropDownButton.DropDownItems.Add("表示しない");
            string[] files;
            try
            {
                // Separators are changed from '/' to '\\' so that the LastIndexOf('\\') below also
                // finds the file name in paths built with forward slashes. Any exception from the
                // folder listing, including a missing folder, lands in the catch and leaves the
                // list with just the first entry.
                files = Array.ConvertAll(System.IO.Directory.GetFiles(((MainFrm)MdiParent).m_DefPathName), f => f.Replace('/', '\\'));
            }
            catch
            {
                return;
            }
            if (files.Length == 0)
            {
                return;
            }
            // Sorting the full paths with the default string comparison orders the entries; since
            // all share the same folder part, this is in effect an order by file name.
            Array.Sort(files);
            string newstr;
            foreach (string str in files)
            {
                // The extension test ignores case, so "A.ENE" is listed as well as "a.ene"; every
                // other file is skipped.
                if (str.EndsWith(".ene", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // Keeps only the part after the last separator, e.g. "C:\\data\\b.ene" becomes
                    // "b.ene"; the click handler later joins this name back onto m_DefPathName.
                    newstr = str.Substring(str.LastIndexOf('\\') + 1);
                    ToolStripItem item1 = 表示計算領域ToolStripDropDownButton.DropDownItems.Add(newstr);
                }
            }
        }

        /// <summary>
        /// Shows the chosen name on the button, then clears the parent's area data: CalC_Tik goes
        /// to 0 and every one of the MAX_CALAREA entries of CalA_Tik is reset with Initial.
        /// Clearing comes before the read so nothing from a previously chosen file is left over,
        /// and picking "表示しない" leaves the areas cleared.
        /// </summary>
        private void 表示計算領域ToolStripDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            表示計算領域ToolStripDropDownButton.Text = e.ClickedItem.Text;
            ((MainFrm)MdiParent).CalC_Tik = 0;
            for (int i = 0; i < GlobalObjects.MAX_CALAREA; i++)
            {
                ((MainFrm)MdiParent).CalA_Tik[i].Initial();
            }
            // Only a real file name is passed on; the path is rebuilt as m_DefPathName + "\\" +
            // name, e.g. a folder "C:\\data" and item "b.ene" give "C:\\data\\b.ene".
            if (e.ClickedItem.Text != "表示しない")
            {
                ((MainFrm)MdiParent).CalArea_Read(((MainFrm)MdiParent).m_DefPathName + "\\" + e.ClickedItem.Text);
            }
            // Refresh forces an immediate repaint, so Paint's draw_calrect call shows the new area
            // data at once.
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Creates the objects Paint and MouseMove index without checking: Gamen for coordinate
        /// conversion, and Disp_Sw and Line_se with two slots each. The selection arrays Sels_Pno,
        /// Sels_Lno and Sels_LAno are not created here.
        /// </summary>
        public TikFrm()
        {
            InitializeComponent();
            this.Gamen = new CGamen();
            this.Disp_Sw = new int[2];
            this.Line_se = new int[2];
        }
        /// <summary>
        /// Converts between drawing coordinates and picture-box pixels through disp_xy and
        /// mouse_xy; Load sets its angle from the parent.
        /// </summary>
        public CGamen Gamen;
        public bool DataFlag;
        public string Data_FilePath;

        /// <summary>
        /// Two mode codes; Paint tests both slots, while MouseMove decides its rubber-band drawing
        /// from slot 0 only. Both are 0 after Load.
        /// </summary>
        public int[] Disp_Sw;
        public int Sels_Pcnt;
        public int[] Sels_Pno;
        public int Sels_Lcnt;
        public int[] Sels_Lno;
        public int Sels_LAcnt;
        public int[] Sels_LAno;

        /// <summary>
        /// Index of the selected point and line, or -1 for none; Paint highlights each only when it
        /// is 0 or more.
        /// </summary>
        public int Sel_Pno;
        public int Sel_Lno;
        public int Sel_Bno;
        public int Sel_Wno;
        public int Sansyutu_No;
        /// <summary>
        /// Slot 0 holds the Sokuten index used as the fixed end of the rubber line in modes 3, 201
        /// and 31; the whole array is handed to line_muki in modes 380, 383 and 351.
        /// </summary>
        public int[] Line_se;

        /// <summary>
        /// movePoint is the reference for the distance test in mode 16, startPoint is the fixed
        /// corner of the drag rectangle, and M_Move is the rectangle last drawn with XOR, kept so
        /// the next pass can remove it.
        /// </summary>
        private Point movePoint;
        private Rectangle M_Move;
        private Point startPoint;
        /// <summary>
        /// Ends of the rubber line last drawn: S_pnt is the fixed start, E_pnt the previous end in
        /// modes 33 and 156, and oldPnt the previous end in modes 3, 201 and 31.
        /// </summary>
        private CPointD S_pnt, E_pnt, oldPnt;
        private short dWheelFlag;
        private bool hScrollFlag, vScrollFlag;
        private int hScrollValue, vScrollValue;
        /// <summary>
        /// Cursor position in drawing coordinates, updated in MouseMove between the two
        /// DrawPolyLine calls.
        /// </summary>
        public double DeP_X, DeP_Y;
        private double Suisin_dl;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton 上書き保存SToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton 拡大ToolStripButton;
        private System.Windows.Forms.ToolStripButton 回転ToolStripButton;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プロジェクトの新規作成MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プロジェクトを開くWToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNew;
        private System.Windows.Forms.ToolStripMenuItem 閉じるCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書き保存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRecent;
        private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最近使ったプロジェクト4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 拡大ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 縮小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 再表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 回転ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 計測ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 設定情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 陸域角度線TToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem 反射率TToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 要素入力IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem マウスToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ＤＸＦファイル読込みToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ＤＸＦ2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ＤＸＦ3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ＪＢＩＲＤファイル読込みToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 要素編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ツールTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 水深線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 補助線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一定水深線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 地形ブロック認識ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形ブロック設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形ブロック解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 陸域線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一定水深ブロック認識ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 反射率ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反射率単設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反射率連設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 陸域角度線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 陸域角度線追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 陸域角度線削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 算出点ToolStripMenuItem;
        public System.Windows.Forms.HScrollBar hScrollBar1;
        public System.Windows.Forms.VScrollBar vScrollBar1;
        public System.Windows.Forms.Panel picpanel;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem 条件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使用反射率ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem 計算領域TToolStripMenuItem;
        public System.Windows.Forms.ToolStripComboBox 表示計算領域ToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem 座標指定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 算出点マウス追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 算出点マウス移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 算出点座標追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 算出点座標移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 算出点削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 算出点全削除ToolStripMenuItem;
        public System.Windows.Forms.Panel hpanel;
        public System.Windows.Forms.Panel vpanel;
        private System.Windows.Forms.ToolStripButton 移動ToolStripButton;
        private System.Windows.Forms.ToolStripButton 縮小ToolStripButton;
        private System.Windows.Forms.ToolStripButton 全体ToolStripButton;
        private System.Windows.Forms.ToolStripButton 再表示ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem 線分編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 線分結線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 線分分割ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 線分合成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 線分端点変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 線分削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 線分領域内削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点座標移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点マウス移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点伸縮移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点領域内削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 線追加ToolStripMenuItem;
        public System.Windows.Forms.ToolStripDropDownButton 表示計算領域ToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem 陸域線確認ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 陸域線消去ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一定水深ブロック設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一定水深ブロック編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一定水深ブロック解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一定水深線設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem 一定水深線解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一定水深線領域内解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 水深線設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem 水深線解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 水深線領域内解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形線単設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形線連設定1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形線連設定2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 地形線単解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形線連解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地形線領域内解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 補助線単設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 補助線連設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 補助線単解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 補助線連解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 補助線領域内解除ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ToolStripMenuItem 水深ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ＣＳＶファイル読込みToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ＣＳＶ点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ＣＳＶ連続線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 交点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 伸縮点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 垂直点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 角度距離指定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton 計測ToolStripButton;
        private System.Windows.Forms.ToolStripButton プロジェクトの新規作成MToolStripButton;
        private System.Windows.Forms.ToolStripButton プロジェクトを開くWToolStripButton;
        private System.Windows.Forms.ToolStripButton 反射率TToolStripButton;
        private System.Windows.Forms.ToolStripButton 条件ToolStripButton;
        private System.Windows.Forms.ToolStripButton 使用反射率ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton 水深線設定ToolStripButton;
        private System.Windows.Forms.ToolStripButton 地形線単設定ToolStripButton;
        private System.Windows.Forms.ToolStripButton 地形線連設定1ToolStripButton;
        private System.Windows.Forms.ToolStripButton 地形線連設定2ToolStripButton;
        private System.Windows.Forms.ToolStripButton 地形ブロック設定ToolStripButton;
        private System.Windows.Forms.ToolStripButton 地形ブロック解除ToolStripButton;

        /// <summary>
        /// Puts the per-form state into its starting values: both mode codes 0, no selection (-1),
        /// empty selection lists, the drop-down showing only "表示しない", and DataFlag false. It reads
        /// MdiParent, so it relies on the parent being set before the form loads.
        /// </summary>
        private void TikFrm_Load(object sender, EventArgs e)
        {
            // Replaces the icon with a new Icon built from the current one at the same size.
            Icon = new Icon(Icon, Icon.Size);
            Disp_Sw[0] = Disp_Sw[1] = 0;
            Sels_Pcnt = Sels_Lcnt = Sels_LAcnt = 0;
            Sels_LAno = null;
            Sels_Pno = Sels_Lno = null;
            Sel_Pno = Sel_Lno = Sel_Bno = Sel_Wno = -1;
            Sansyutu_No = -1;
            dWheelFlag = 0;
            Suisin_dl = 0d;
            陸域角度線TToolStripMenuItem.Checked = false;
            反射率TToolStripMenuItem.Checked = 反射率TToolStripButton.Checked = false;
            this.表示計算領域ToolStripDropDownButton.DropDownItems.Clear();
            this.表示計算領域ToolStripDropDownButton.DropDownItems.Add("表示しない");
            this.表示計算領域ToolStripDropDownButton.Text = "表示しない";
            // The view angle comes from the parent's Tik_Inf.TikAngle, so Gamen converts
            // coordinates with the angle before the first paint.
            Gamen.SetAngle(((MainFrm)MdiParent).Tik_Inf.TikAngle);
            ((MainFrm)MdiParent).StatusMessage(this, Disp_Sw[0]);
            DataFlag = false;
        }

        /// <summary>
        /// Runs the resize step first so the scroll bars and picture box already have their sizes
        /// when 全体ToolStripMenuItem_Click runs.
        /// </summary>
        private void TikFrm_Shown(object sender, EventArgs e)
        {
            TikFrm_Resize(sender, e);
            全体ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Scroll-bar values are the offset of the visible part within the full drawing, so each
        /// position from disp_xy has them subtracted before drawing. Layers are drawn in order,
        /// each over the previous, and any exception from them ends the paint, keeping what was
        /// drawn so far.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            int mt_xp = hScrollBar1.Value;
            int mt_yp = vScrollBar1.Value;

            try
            {
                ((MainFrm)MdiParent).Draw_Block(this, e.Graphics, mt_xp, mt_yp);
                ((MainFrm)MdiParent).Draw_BlkSam(this, e.Graphics, mt_xp, mt_yp);
                ((MainFrm)MdiParent).draw_calrect(this, e.Graphics, mt_xp, mt_yp);
                ((MainFrm)MdiParent).SansyutuDisp(this, Gamen, e.Graphics, mt_xp, mt_yp);
                ((MainFrm)MdiParent).draw_point(this, e.Graphics, mt_xp, mt_yp);
                ((MainFrm)MdiParent).draw_line(this, e.Graphics, mt_xp, mt_yp);
                // The two optional layers depend only on the checked state of their menu items,
                // which Load clears.
                if (陸域角度線TToolStripMenuItem.Checked == true)
                {
                    ((MainFrm)MdiParent).Draw_LALine(this, e.Graphics, mt_xp, mt_yp);
                }
                if (反射率TToolStripMenuItem.Checked == true)
                {
                    ((MainFrm)MdiParent).Draw_Hansya(this, Gamen, e.Graphics, mt_xp, mt_yp);
                }
                int stdx, stdy;
                // Fills a 3×3 yellow square centred on the selected point: with stdx 200 and a
                // horizontal scroll of 50 it covers x 149 to 151.
                if (this.Sel_Pno >= 0)
                {
                    CPointD tpt = ((MainFrm)MdiParent).Sokuten.GetZokusei(this.Sel_Pno).GetPoint();
                    this.Gamen.disp_xy(tpt.x, tpt.y, out stdx, out stdy);
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Yellow, new Rectangle(stdx - mt_xp - 1, stdy - mt_yp - 1, 3, 3));
                }
                int stst_x, stst_y, sted_x, sted_y;
                // Draws the selected line in yellow from its start point to its end point, both
                // mapped to the screen the same way.
                if (this.Sel_Lno >= 0)
                {
                    CPointD tst_pt = ((MainFrm)MdiParent).Line.GetZokusei(this.Sel_Lno).GetPointSt();
                    CPointD ted_pt = ((MainFrm)MdiParent).Line.GetZokusei(this.Sel_Lno).GetPointEd();
                    Gamen.disp_xy(tst_pt.x, tst_pt.y, out stst_x, out stst_y);
                    Gamen.disp_xy(ted_pt.x, ted_pt.y, out sted_x, out sted_y);
                    e.Graphics.DrawLine(System.Drawing.Pens.Yellow, stst_x - mt_xp, stst_y - mt_yp, sted_x - mt_xp, sted_y - mt_yp);
                }
                // In these modes the line ends held in Line_se are drawn through line_muki on top
                // of the other layers.
                if (Disp_Sw[0] == 380 || Disp_Sw[1] == 380 || Disp_Sw[0] == 383 || Disp_Sw[1] == 383 ||
                    Disp_Sw[0] == 351 || Disp_Sw[1] == 351)
                {
                    line_muki(e.Graphics, mt_xp, mt_yp, Line_se);
                }
                // A repaint wipes the XOR rubber line, so the stored previous end is reset to the
                // fixed point Line_se[0]; MouseMove's next removal pass then draws a line of no
                // length instead of putting a stray line back on screen.
                if (Disp_Sw[0] == 3 || Disp_Sw[1] == 3 || Disp_Sw[0] == 201 || Disp_Sw[1] == 201 ||
                    Disp_Sw[0] == 31 || Disp_Sw[1] == 31)
                {
                    oldPnt = ((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint();
                }
                // Same reset for modes 33 and 156: with E_pnt equal to S_pnt the next removal pass
                // in MouseMove collapses to the start point.
                if (Disp_Sw[0] == 33 || Disp_Sw[1] == 33 || Disp_Sw[0] == 156 || Disp_Sw[1] == 156)
                {
                    E_pnt = S_pnt;
                }
                if (Disp_Sw[0] == 48 || Disp_Sw[1] == 48 || Disp_Sw[0] == 49 || Disp_Sw[1] == 49 ||
                    Disp_Sw[0] == 42 || Disp_Sw[1] == 42 || Disp_Sw[0] == 52 || Disp_Sw[1] == 52 ||
                    Disp_Sw[0] == 132 || Disp_Sw[1] == 132 || Disp_Sw[0] == 72 || Disp_Sw[1] == 72)
                {
                    // Draws the parent's polyline only when m_pDelPLine holds at least one entry.
                    if (((MainFrm)MdiParent).m_pDelPLine.GetCount() > 0)
                    {
                        ((MainFrm)MdiParent).DrawPolyLine(this, Gamen, e.Graphics, mt_xp, mt_yp);
                    }
                }
                // In these modes point_se adds its markers last, over all other layers.
                if (Disp_Sw[0] == 50 || Disp_Sw[1] == 50 || Disp_Sw[0] == 58 || Disp_Sw[1] == 58 ||
                    Disp_Sw[0] == 55 || Disp_Sw[1] == 55 || Disp_Sw[0] == 133 || Disp_Sw[1] == 133 ||
                    Disp_Sw[0] == 130 || Disp_Sw[1] == 130)
                {
                    point_se(e.Graphics, mt_xp, mt_yp);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing goes ahead only when the parent's DataSaveConfirm returns true for this form;
        /// otherwise the close is cancelled.
        /// </summary>
        private void TikFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((MainFrm)MdiParent).DataSaveConfirm(this) != true)
            {
                e.Cancel = true;
                // Cancelling the close also sets the private closeReason field of Form back to
                // None by reflection. The field name belongs to the framework; Mono's Form has none.
                typeof(Form).GetField("closeReason", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(this, CloseReason.None);
            }
        }

        /// <summary>
        /// The scroll bars are resized before the picture box.
        /// </summary>
        private void TikFrm_Resize(object sender, EventArgs e)
        {
            // Mono scales the form to its font inside InitializeComponent, before MdiParent is set.
            if (MdiParent == null) return;
            ((MainFrm)MdiParent).ScrollBar_SizeChange(this);
            ((MainFrm)MdiParent).PictureBox_SizeChange(this);
        }

        private void TikFrm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tracks the cursor: it always updates the coordinate readout, then at most one branch,
        /// chosen by Disp_Sw[0], draws mode feedback straight onto a Graphics created for the
        /// picture box, which is disposed at the end.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            int px;
            int py;
            int mouse_xp;
            int mouse_yp;
            double dX;
            double dY;
            px = hScrollBar1.Value;
            py = vScrollBar1.Value;
            // Adding the scroll values gives the cursor position in the full drawing image, which
            // is what Gamen.mouse_xy and disp_xy work with; e.X and e.Y stay relative to the
            // visible picture box.
            mouse_xp = px + e.X;
            mouse_yp = py + e.Y;
            this.Gamen.mouse_xy(mouse_xp, mouse_yp, out dX, out dY);
            Graphics g = pictureBox1.CreateGraphics();
            ((MainFrm)MdiParent).s_panel2.Text = string.Format("{0,12:0.000/}{1:0.000}", dX, dY);
            // Mode 16 calls gmn_idou only after the cursor has moved from movePoint by more than
            // about 15.8 pixels, as the squared distance must pass 250: a move of (12, 10) gives
            // 244 and does nothing, while (12, 11) gives 265 and triggers it.
            if (Disp_Sw[0] == 16)
            {
                if (Math.Pow((double)(movePoint.X - mouse_xp), 2) + Math.Pow((double)(movePoint.Y - mouse_yp), 2) > 250)
                {
                    ((MainFrm)MdiParent).gmn_idou(this, ref dWheelFlag, movePoint.X - e.X, movePoint.Y - e.Y);
                }
            }
            else if (Disp_Sw[0] == 11 || Disp_Sw[0] == 21 || Disp_Sw[0] == 6 || Disp_Sw[0] == 45 || Disp_Sw[0] == 158)
            {
                // Positions outside picpanel leave the rectangle as last drawn.
                if (e.X < 0 || e.X > picpanel.Width || e.Y < 0 || e.Y > picpanel.Height)
                {
                    return;
                }
                IntPtr hdc = g.GetHdc();
                int Z;
                IntPtr T1;
                IntPtr T2;
                IntPtr hPen;
                IntPtr hBrush;
                int oldRop2;
                // With R2_XORPEN, drawing the same shape twice restores the pixels, so the first
                // Rectangle removes the one from the previous move and the second draws the new
                // one. The null stock brush keeps the inside unfilled, and with black as
                // background color the gaps of the dotted pen XOR with zero and leave pixels as
                // they are.
                oldRop2 = GDI.SetROP2(hdc, drawingMode.R2_XORPEN);
                hPen = GDI.CreatePen(PenStyles.PS_DOT, 1, GDI.RGB(255, 255, 255));
                hBrush = GDI.GetStockObject(BrushStyles.NULL_BRUSH);
                Z = GDI.SetBkColor(hdc, GDI.RGB(0, 0, 0));
                T1 = GDI.SelectObject(hdc, hPen);
                T2 = GDI.SelectObject(hdc, hBrush);
                // M_Move may have a negative width or height when dragged left or up, so Min and
                // Max rebuild the corners: start (100, 80) and cursor (60, 120) give width -40 and
                // the box from (60, 80) to (100, 120).
                GDI.Rectangle(hdc, Math.Min(M_Move.X, M_Move.X + M_Move.Width),
                                    Math.Min(M_Move.Y, M_Move.Y + M_Move.Height),
                                    Math.Max(M_Move.X, M_Move.X + M_Move.Width),
                                    Math.Max(M_Move.Y, M_Move.Y + M_Move.Height));
                Point pt = new Point(e.X, e.Y);
                M_Move = new Rectangle(startPoint.X, startPoint.Y, pt.X - startPoint.X, pt.Y - startPoint.Y);
                GDI.Rectangle(hdc, Math.Min(M_Move.X, M_Move.X + M_Move.Width),
                                    Math.Min(M_Move.Y, M_Move.Y + M_Move.Height),
                                    Math.Max(M_Move.X, M_Move.X + M_Move.Width),
                                    Math.Max(M_Move.Y, M_Move.Y + M_Move.Height));
                // GDI state is restored in reverse order: brush and pen selected back, only the
                // created pen deleted, as the brush is a stock object, then the old ROP2 and
                // background color, and the handle released before the Graphics is disposed.
                GDI.SelectObject(hdc, T2);
                GDI.SelectObject(hdc, T1);
                GDI.DeleteObject(hPen);
                // SetROP2 returned the old mode as an int, so it is turned back into a drawingMode
                // value before being restored.
                GDI.SetROP2(hdc, (drawingMode)Enum.ToObject(typeof(drawingMode), oldRop2));
                GDI.SetBkColor(hdc, Z);
                g.ReleaseHdc(hdc);
            }
            else if (Disp_Sw[0] == 3 || Disp_Sw[0] == 201 || Disp_Sw[0] == 31)
            {
                // Rubber line from the fixed Sokuten point Line_se[0] to the cursor: the old line
                // to oldPnt is XOR-drawn again to remove it, then the new line to the cursor is
                // drawn, and the cursor's drawing coordinates become oldPnt for the next move.
                int prex, prey, oldx, oldy;
                CPointD pt = ((MainFrm)MdiParent).Sokuten.GetZokusei(Line_se[0]).GetPoint();
                Gamen.disp_xy(pt.x, pt.y, out prex, out prey);
                Gamen.disp_xy(oldPnt.x, oldPnt.y, out oldx, out oldy);
                IntPtr hdc = g.GetHdc();
                int oldRop2 = GDI.SetROP2(hdc, drawingMode.R2_XORPEN);
                IntPtr hPen = GDI.CreatePen(PenStyles.PS_SOLID, 1, GDI.RGB(192, 192, 192));
                IntPtr oldPen = GDI.SelectObject(hdc, hPen);
                GDI.MoveToEx(hdc, prex - px, prey - py, 0);
                GDI.LineTo(hdc, oldx - px, oldy - py);
                GDI.MoveToEx(hdc, prex - px, prey - py, 0);
                GDI.LineTo(hdc, e.X, e.Y);
                GDI.SelectObject(hdc, oldPen);
                GDI.DeleteObject(hPen);
                GDI.SetROP2(hdc, (drawingMode)Enum.ToObject(typeof(drawingMode), oldRop2));
                g.ReleaseHdc(hdc);
                oldPnt = new CPointD(dX, dY);
            }
            else if (Disp_Sw[0] == 156)
            {
                IntPtr hPen;
                int spx, spy, epx, epy;
                CPointD pt = new CPointD(dX, dY);
                Gamen.disp_xy(S_pnt.x, S_pnt.y, out spx, out spy);
                Gamen.disp_xy(E_pnt.x, E_pnt.y, out epx, out epy);
                IntPtr hdc = g.GetHdc();
                int oldRop2 = GDI.SetROP2(hdc, drawingMode.R2_XORPEN);
                hPen = GDI.CreatePen(PenStyles.PS_SOLID, 1, GDI.RGB(192, 192, 192));
                IntPtr oldPen = GDI.SelectObject(hdc, hPen);
                GDI.MoveToEx(hdc, spx - px, spy - py, 0);
                GDI.LineTo(hdc, epx - px, epy - py);
                epx = mouse_xp;
                epy = mouse_yp;
                // Holding only Shift locks the line to the nearer axis: start (100, 100) and
                // cursor (110, 160) differ more in y, so x is set to 100 and the line is vertical;
                // the stored end is then recomputed from the locked pixel position.
                if (ModifierKeys == Keys.Shift)
                {
                    if (Math.Abs(spx - epx) < Math.Abs(spy - epy)) epx = spx;
                    else epy = spy;
                    Gamen.mouse_xy(epx, epy, out pt.x, out pt.y);
                }
                GDI.MoveToEx(hdc, spx - px, spy - py, 0);
                GDI.LineTo(hdc, epx - px, epy - py);
                GDI.SelectObject(hdc, oldPen);
                GDI.DeleteObject(hPen);
                GDI.SetROP2(hdc, (drawingMode)Enum.ToObject(typeof(drawingMode), oldRop2));
                g.ReleaseHdc(hdc);
                // E_pnt keeps the possibly locked end, so the next move removes exactly the line
                // just drawn.
                E_pnt = pt;
            }
            else if (Disp_Sw[0] == 33)
            {
                IntPtr hPen;
                int spx, spy, epx, epy;
                Gamen.disp_xy(S_pnt.x, S_pnt.y, out spx, out spy);
                Gamen.disp_xy(E_pnt.x, E_pnt.y, out epx, out epy);
                IntPtr hdc = g.GetHdc();
                int oldRop2 = GDI.SetROP2(hdc, drawingMode.R2_XORPEN);
                hPen = GDI.CreatePen(PenStyles.PS_SOLID, 1, GDI.RGB(255, 255, 0));
                IntPtr oldPen = GDI.SelectObject(hdc, hPen);
                GDI.MoveToEx(hdc, spx - px, spy - py, 0);
                GDI.LineTo(hdc, epx - px, epy - py);
                GDI.MoveToEx(hdc, spx - px, spy - py, 0);
                GDI.LineTo(hdc, e.X, e.Y);
                GDI.SelectObject(hdc, oldPen);
                GDI.DeleteObject(hPen);
                GDI.SetROP2(hdc, (drawingMode)Enum.ToObject(typeof(drawingMode), oldRop2));
                g.ReleaseHdc(hdc);
                E_pnt = new CPointD(dX, dY);
            }
            else if (Disp_Sw[0] == 48 || Disp_Sw[0] == 49 || Disp_Sw[0] == 42 || Disp_Sw[0] == 52 || Disp_Sw[0] == 132 || Disp_Sw[0] == 72)
            {
                // DrawPolyLine is called once while DeP_X and DeP_Y still hold the previous cursor
                // position and once after they take the new one, the same remove-then-draw order
                // as the branches above; nothing is drawn while m_pDelPLine is empty.
                if (((MainFrm)MdiParent).m_pDelPLine.GetCount() > 0)
                {
                    ((MainFrm)MdiParent).DrawPolyLine(this, Gamen, g, px, py);
                    DeP_X = dX;
                    DeP_Y = dY;
                    ((MainFrm)MdiParent).DrawPolyLine(this, Gamen, g, px, py);
                }
            }
            g.Dispose();
        }

    }
}
