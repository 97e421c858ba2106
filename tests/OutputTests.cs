/*
 * Tests of the calculation window's output jobs: print preview, printing, printer setup and DXF
 * export, plus the plot file pdata000.plt that the sheet is drawn from. Each test creates a
 * project with a new document, which leaves the program in evaluation mode. Gui.Licensed then
 * switches to licensed mode where the job needs it. The window's private counters and arrays are
 * read through Gui.Field and Gui.Call and compared with counts of plot records, grouped by their
 * two-letter prefix. The printing checks depend on a CUPS printer named PDF that writes PDF files
 * to disk.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

/// <summary>EneFrm's output jobs: 印刷, 印刷プレビュー, プリンタの設定, DXF出力, on a new document.</summary>
public class OutputTests
{
    static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

    /// <summary>A project with a new calculation document (made behind the licence check); back in evaluation mode.</summary>
    static EneFrm NewDocument(string dir, out MainFrm frm)
    {
        frm = Gui.Start(dir);
        Gui.NewProject(frm, dir);
        Gui.NewDocument(frm);
        ProtectValues.ProtectType = 3;
        // These are the evaluation values that a start without a key sets.
        ProtectValues.venvtype = 0;
        return (EneFrm)frm.ActiveMdiChild;
    }

    /// <summary>
    /// Returns the plot-file lines in dir whose record starts with id, such as VJ or DL.
    /// </summary>
    static string[] PltRecords(string dir, string id) =>
        File.ReadAllLines(Path.Combine(dir, "pdata000.plt"), Sjis).Where(l => l.StartsWith(id)).ToArray();

    [Fact]
    public void PreviewDrawsTheSheetWithItsPrintButtonOffInEvaluation()
    {
        string dir = Gui.NewFolder();
        var ene = NewDocument(dir, out var frm);
        var doc = Gui.Field<PrintDocument>(ene, "printDocument1");
        var controller = doc.PrintController;
        // Seeded with the opposite of the expected values, so each pass must overwrite its own
        // slot.
        var buttons = new bool[] { true, false };
        for (int licensed = 0; licensed < 2; licensed++)
        {
            if (licensed == 1) Gui.Licensed();
            Gui.Answer(() => Gui.Click(ene, "印刷プレビューVToolStripMenuItem"), f =>
            {
                // Lets the preview lay out its toolbar, so that the print button gets a non-empty
                // rectangle.
                Application.DoEvents();
                var print = ((ToolBar)f.Controls[0]).Buttons[0];
                buttons[licensed] = print.Enabled && !print.Rectangle.IsEmpty;
                f.Close();
            });
        }
        // its print button is there, off in evaluation
        Assert.Equal(new[] { false, true }, buttons);
        // the pages were drawn from the plot file, and printing goes to the printer again
        Assert.True(File.Exists(Path.Combine(dir, "pdata000.plt")));
        Assert.Equal(PltRecords(dir, "VJ").Length, Gui.Field<int>(ene, "Vkanjicnt"));
        // After the preview, the document has its own print controller back.
        Assert.Same(controller, doc.PrintController);
        frm.Dispose();
    }

    [Fact]
    public void PrintBehindLicenceCheckWritesTheSheetToThePrinter()
    {
        string dir = Gui.NewFolder();
        var ene = NewDocument(dir, out var frm);
        Assert.Equal(new[] { "評価版メッセージ" }, Gui.Answer(() => Gui.Click(ene, "印刷PToolStripMenuItem")));

        // behind the check: its print dialog, then the document is printed
        Gui.Licensed();
        var doc = Gui.Field<PrintDocument>(ene, "printDocument1");
        // Set one second back, so a PDF stamped with a coarser file time still counts as new.
        DateTime start = DateTime.Now.AddSeconds(-1);
        Assert.Equal(DialogResult.OK, Gui.Field<PrintDialog>(ene, "printDialog1").ShowDialogAnswered());
        // Sets the private print action, so that Print goes the printer's way rather than the
        // preview's.
        typeof(EneFrm).GetField("PAction", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ene, PrintAction.PrintToPrinter);
        doc.Print();
        // the sheet's paper (A3 across) and the page in mm; cups-pdf writes the PDF
        Assert.Equal(new System.Drawing.SizeF(420, 297), Gui.Field<System.Drawing.RectangleF>(ene, "ScreenRecF").Size, new SizeClose());
        string pdf = null;
        // Polls up to 100 times, 300 ms apart (about 30 s), in both spool folders for a non-empty
        // PDF written since start.
        for (int i = 0; i < 100 && pdf == null; i++, System.Threading.Thread.Sleep(300))
            pdf = new[] { Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/PDF", "/var/spool/cups-pdf" }.Where(Directory.Exists)
                .SelectMany(d => Directory.GetFiles(d, "*.pdf", SearchOption.AllDirectories))
                .FirstOrDefault(f => File.GetLastWriteTime(f) >= start && new FileInfo(f).Length > 0);
        Assert.NotNull(pdf);
        // 420 × 297 mm at 72 points to the inch is 1190.55 × 841.89 points, which is A3 landscape.
        Assert.Matches(@"/MediaBox \[\s*0 0 1190(\.\d+)? 841(\.\d+)?\s*\]", File.ReadAllText(pdf, Encoding.ASCII));
        frm.Dispose();
    }

    [Fact]
    public void PrinterSettingGoesToTheMainWindowAndIsKeptInParaini()
    {
        string dir = Gui.NewFolder();
        // Its own thread, because the exit ends that thread's message loop.
        Gui.OnOwnThread(() =>
        {
            var ene = NewDocument(dir, out var frm);
            // (CUPS here has the one printer)
            Assert.Equal(new[] { "Print" }, Gui.Answer(() => Gui.Click(ene, "プリンタの設定RToolStripMenuItem"), Gui.Ok));
            Assert.Equal("PDF", frm.printDocument1.PrinterSettings.PrinterName);
            Gui.Answer(() => Gui.Click(frm, "アプリケーションの終了XToolStripMenuItem"), f => Gui.Press(f, "No"));
        });
        // The fourth line of PARAINI.DAT begins with the printer name and a comma.
        Assert.StartsWith("PDF,", File.ReadAllLines(Path.Combine(dir, "PARAINI.DAT"), Sjis)[3]);
        var next = Gui.Start(dir);
        Assert.Equal("PDF", next.printDocument1.PrinterSettings.PrinterName);
        next.Dispose();
    }

    [Fact]
    public void DxfOutputBehindLicenceCheckIsReadBackByTheDxfImport()
    {
        string dir = Gui.NewFolder();
        var ene = NewDocument(dir, out var frm);
        Assert.Equal(new[] { "評価版メッセージ" }, Gui.Answer(() => Gui.Click(ene, "dXFファイル出力DToolStripMenuItem")));

        // behind the check: the plot file, then the converter beside the program writes the file chosen
        Gui.Licensed();
        // The converter is copied into the project folder before the export is run.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dxf2000.exe"), Path.Combine(dir, "Dxf2000.exe"));
        Assert.True((bool)Gui.Call(ene, "PltMakeFile", 1));
        string dxf = Path.Combine(dir, "calc.dxf");
        Assert.True((bool)Gui.Call(ene, "Put_Dxf", dxf));
        // After the export, the current directory is the project folder.
        Assert.Equal(dir, Environment.CurrentDirectory.TrimEnd('/'));
        string text = File.ReadAllText(dxf, Sjis);
        Assert.Contains("$ACADVER\r\n1\r\nAC1015", text);
        Assert.Contains("地形図", text);

        // the sheet's frame (a closed polyline) and its title line come back as 5 lines
        var seen = Gui.Answer(() => Assert.True(frm.DxfRead2(dxf)), Gui.Ok);
        Assert.Equal(new[] { "DXFファイルの読込み（レイヤ指定）" }, seen);
        Assert.Equal(PltRecords(dir, "LL").Length + PltRecords(dir, "DL").Length, frm.Line.GetCount());
        Assert.Equal(6, frm.Sokuten.GetCount());
        frm.Dispose();
    }

    [Fact]
    public void PlotFileIsReadBackRecordForRecord()
    {
        string dir = Gui.NewFolder();
        var ene = NewDocument(dir, out var frm);
        Assert.True((bool)Gui.Call(ene, "PltMakeFile", 0));
        // One layer more than there are LY records.
        Assert.Equal(1 + PltRecords(dir, "LY").Length, Gui.Field<int>(ene, "Layercnt"));
        Assert.Equal(PltRecords(dir, "DL").Length, Gui.Field<int>(ene, "Dlinecnt"));
        Assert.Equal(PltRecords(dir, "LL").Length, Gui.Field<int>(ene, "Pllinecnt"));
        string[] vj = PltRecords(dir, "VJ");
        Assert.Equal(vj.Length, Gui.Field<int>(ene, "Vkanjicnt"));
        // the drawing order keeps every record: the two defaults, then one entry a record
        Assert.Equal(2 + File.ReadAllLines(Path.Combine(dir, "pdata000.plt"), Sjis).Count(l => "LY DL LL AP GC AH VJ LT".Contains(l.Substring(0, 2))),
            Gui.Field<int>(ene, "Juncnt"));
        // A limit of 8 keeps any commas in the text inside the eighth field.
        Assert.Equal(vj[0].Split(new[] { ',' }, 8)[7], Gui.Field<CVkanji[]>(ene, "Vkanji")[0].moji);
        // The third field is an integer in units of 1/100000, so 1234567 becomes 12.34567.
        Assert.Equal(int.Parse(PltRecords(dir, "DL")[0].Substring(2).Split(',')[2]) / 100000.0, Gui.Field<CDline[]>(ene, "Dline")[0].xb);
        frm.Dispose();
    }
}

static class OutputTestsHelp
{
    /// <summary>Shows the print dialog and presses its OK.</summary>
    public static DialogResult ShowDialogAnswered(this PrintDialog dlg)
    {
        // Stays None unless the dialog returns.
        var result = DialogResult.None;
        Gui.Answer(() => result = dlg.ShowDialog(), Gui.Ok);
        return result;
    }
}

/// <summary>
/// Treats two sizes as equal when each side differs by less than 0.5; GetHashCode returns a fixed
/// 0, so every pair reaches Equals.
/// </summary>
class SizeClose : System.Collections.Generic.IEqualityComparer<System.Drawing.SizeF>
{
    public bool Equals(System.Drawing.SizeF a, System.Drawing.SizeF b) => Math.Abs(a.Width - b.Width) < 0.5 && Math.Abs(a.Height - b.Height) < 0.5;
    public int GetHashCode(System.Drawing.SizeF s) => 0;
}
