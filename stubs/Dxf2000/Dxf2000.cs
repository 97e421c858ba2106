// Stand-in for Dxf2000.exe, the outside converter that Ene_Win's DXF出力 (EneFrm.Put_Dxf) starts
// by name, without arguments, in the program folder. It reads dxf_conv.tmp in its working folder
// (Shift_JIS, one value a line: origin X, origin Y (mm), font name, plot file, DXF file), turns
// the plot file that PltMakeFile(1) wrote (pdata000.plt: records LT line types, LY layers,
// DL lines, LL polylines, AP marks, GC arcs, AH arrows, VJ texts, values in 1/100000 mm from the
// sheet's origin) into a DXF 2000 (AC1015, Shift_JIS) drawing in paper millimetres, laid out as
// EneFrm.DrawFigure prints the same records, and exits with 0, or 1 when a file or a record
// cannot be read or the DXF cannot be written. Of the other lines (the title line, SC, EM, SZ)
// only EM and SZ are used, for the header's extents and limits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

static class Dxf2000
{
    static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

    class LType { public string Name; public double Dash, Gap; public int Kind; }
    class Layer { public string Name; public int LType, Width, Color; }

    static double ox, oy;
    static readonly List<LType> ltypes = new List<LType> { new LType { Name = "Continuous" } };
    static readonly List<Layer> layers = new List<Layer> { new Layer { Name = "0", Color = 7 } };
    static readonly StringBuilder ents = new StringBuilder();
    static int handle = 0x20;
    static int modelSpace;
    static string style;

    static int Main()
    {
        try
        {
            Convert();
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("Dxf2000: " + e.Message);
            return 1;
        }
    }

    static void Convert()
    {
        // Put_Dxf writes the origin with the machine's number format
        string[] tmp = File.ReadAllLines("dxf_conv.tmp", Sjis);
        ox = double.Parse(tmp[0], CultureInfo.CurrentCulture);
        oy = double.Parse(tmp[1], CultureInfo.CurrentCulture);
        style = tmp[2];
        string[] plt = File.ReadAllLines(tmp[3], Sjis);
        modelSpace = ++handle;
        double[] ext = { 0, 0, 0, 0 }, size = { 0, 0 };
        var poly = new List<double[]>();
        int polyLayer = 0;
        foreach (string line in plt)
        {
            if (line.Length < 2) continue;
            string id = line.Substring(0, 2);
            string[] f = line.Substring(2).Split(new[] { ',' }, id == "VJ" ? 8 : int.MaxValue);
            switch (id)
            {
                case "EM": ext = Values(f, 4); break;
                case "SZ": size = Values(f, 2); break;
                case "LT":
                    ltypes.Add(new LType { Dash = V(f[0]), Gap = V(f[1]), Kind = I(f[2]), Name = f[4] });
                    break;
                case "LY":
                    layers.Add(new Layer { LType = I(f[0]), Width = I(f[1]), Color = I(f[2]), Name = f[4] });
                    break;
                case "DL":
                    Line(V(f[0]) + ox, V(f[1]) + oy, V(f[2]) + ox, V(f[3]) + oy, I(f[4]));
                    break;
                case "LL":
                    // psw 0 starts a polyline, 1 adds a point, 2 ends it (closed when csw is 1)
                    int psw = I(f[2]);
                    if (psw == 0)
                    {
                        Polyline(poly, false, polyLayer);
                        polyLayer = I(f[4]);
                    }
                    poly.Add(new[] { V(f[0]) + ox, V(f[1]) + oy });
                    if (psw == 2) Polyline(poly, I(f[3]) == 1, polyLayer);
                    break;
                case "AP": Mark(V(f[0]) + ox, V(f[1]) + oy, V(f[2]), I(f[3]), I(f[4])); break;
                case "GC":
                    Arc(V(f[0]) + ox, V(f[1]) + oy, V(f[2]) + ox, V(f[3]) + oy, V(f[4]) + ox, V(f[5]) + oy, I(f[6]), I(f[7]));
                    break;
                case "AH":
                    Arrow(V(f[0]) + ox, V(f[1]) + oy, V(f[2]) + ox, V(f[3]) + oy, V(f[4]), V(f[5]), I(f[6]), I(f[7]));
                    break;
                case "VJ":
                    Text(V(f[0]) + ox, V(f[1]) + oy, V(f[2]), V(f[3]), V(f[4]), f[7], V(f[5]), I(f[6]));
                    break;
            }
        }
        Polyline(poly, false, polyLayer);
        using (var w = new StreamWriter(tmp[4], false, Sjis))
            Write(w, ext, size);
    }

    static double V(string s) => double.Parse(s, CultureInfo.InvariantCulture) / 100000.0;
    static int I(string s) => int.Parse(s, CultureInfo.InvariantCulture);
    static double[] Values(string[] f, int n)
    {
        var v = new double[n];
        for (int i = 0; i < n; i++) v[i] = V(f[i]);
        return v;
    }
    static string N(double d) => d.ToString("0.0#####", CultureInfo.InvariantCulture);

    // record layer numbers index the layers as DrawFigure does: 0 is layer "0", then the LY records
    static string LayerName(int pno) => layers[pno >= 0 && pno < layers.Count ? pno : 0].Name;

    static void Entity(string type, int pno, string subclass)
    {
        ents.Append("0\n").Append(type).Append("\n5\n").Append((++handle).ToString("X")).Append("\n330\n")
            .Append(modelSpace.ToString("X")).Append("\n100\nAcDbEntity\n8\n").Append(LayerName(pno))
            .Append("\n100\n").Append(subclass).Append('\n');
    }
    static void G(int code, string value) => ents.Append(code).Append('\n').Append(value).Append('\n');
    static void G(int code, double value) => G(code, N(value));

    static void Line(double xa, double ya, double xb, double yb, int pno)
    {
        Entity("LINE", pno, "AcDbLine");
        G(10, xa); G(20, ya); G(30, 0.0); G(11, xb); G(21, yb); G(31, 0.0);
    }

    static void Polyline(List<double[]> pts, bool closed, int pno)
    {
        if (pts.Count > 1)
        {
            Entity("LWPOLYLINE", pno, "AcDbPolyline");
            G(90, pts.Count.ToString()); G(70, closed ? "1" : "0"); G(43, 0.0);
            foreach (var p in pts) { G(10, p[0]); G(20, p[1]); }
        }
        pts.Clear();
    }

    static void Circle(double x, double y, double r, int pno)
    {
        Entity("CIRCLE", pno, "AcDbCircle");
        G(10, x); G(20, y); G(30, 0.0); G(40, r);
    }

    // GC: ic 1 runs counter-clockwise from start to end, any other value from end to start
    static void Arc(double xs, double ys, double xc, double yc, double xe, double ye, int ic, int pno)
    {
        if (ic != 1)
        {
            double x = xs, y = ys;
            xs = xe; ys = ye; xe = x; ye = y;
        }
        double r = (Math.Sqrt((xs - xc) * (xs - xc) + (ys - yc) * (ys - yc)) + Math.Sqrt((xe - xc) * (xe - xc) + (ye - yc) * (ye - yc))) / 2;
        if (Math.Abs(xs - xe) < 1e-6 && Math.Abs(ys - ye) < 1e-6)
        {
            Circle(xc, yc, r, pno);
            return;
        }
        double a = Math.Atan2(ys - yc, xs - xc) * 180 / Math.PI, b = Math.Atan2(ye - yc, xe - xc) * 180 / Math.PI;
        Entity("ARC", pno, "AcDbCircle");
        G(10, xc); G(20, yc); G(30, 0.0); G(40, r);
        G(100, "AcDbArc"); G(50, a < 0 ? a + 360 : a); G(51, b < 0 ? b + 360 : b);
    }

    // AP: d is the diameter; tens of pk: 1 circle, 2 double circle, 3 square, 4 triangle, 5+ nothing;
    // units: 2 dot, 3 plus, 4 cross, 5 vertical bar, 6 horizontal bar
    static void Mark(double x, double y, double d, int pk, int pno)
    {
        double r = d * 0.5, inner = r, corner = r;
        switch (pk / 10)
        {
            case 0: break;
            case 1: Circle(x, y, r, pno); break;
            case 2: Circle(x, y, r, pno); Circle(x, y, r * 0.5, pno); inner = corner = r * 0.5; break;
            case 3:
                Line(x - r, y - r, x - r, y + r, pno); Line(x - r, y + r, x + r, y + r, pno);
                Line(x + r, y + r, x + r, y - r, pno); Line(x + r, y - r, x - r, y - r, pno);
                corner = r * Math.Sqrt(2.0);
                break;
            case 4:
                double c = Math.Sqrt(3.0) / 2.0 * r, s = r / 2.0;
                Line(x - c, y - s, x, y + r, pno); Line(x, y + r, x + c, y - s, pno); Line(x + c, y - s, x - c, y - s, pno);
                inner = r * 0.5;
                corner = Math.Sqrt((r - c) * (r - c) + s * s);
                break;
            default: return;
        }
        double k = corner / Math.Sqrt(2.0);
        switch (pk % 10)
        {
            case 2: Circle(x, y, 0.1, pno); break;
            case 3: Line(x - inner, y, x + inner, y, pno); Line(x, y + inner, x, y - inner, pno); break;
            case 4: Line(x - k, y - k, x + k, y + k, pno); Line(x - k, y + k, x + k, y - k, pno); break;
            case 5: Line(x, y + inner, x, y - inner, pno); break;
            case 6: Line(x - inner, y, x + inner, y, pno); break;
        }
    }

    // AH: al/aw length and width of a head; ic 20+ heads at both ends with the shaft, 10+ the shaft
    // and the head at the end, else the head alone
    static void Arrow(double xa, double ya, double xb, double yb, double al, double aw, int ic, int pno)
    {
        double len = Math.Sqrt((xb - xa) * (xb - xa) + (yb - ya) * (yb - ya));
        if (len == 0) return;
        double ux = (xb - xa) / len, uy = (yb - ya) / len;
        if (ic > 19)
        {
            Line(xa + ux * al + uy * aw / 2, ya + uy * al - ux * aw / 2, xa, ya, pno);
            Line(xa + ux * al - uy * aw / 2, ya + uy * al + ux * aw / 2, xa, ya, pno);
        }
        if (ic > 9) Line(xa, ya, xb, yb, pno);
        Line(xb - ux * al + uy * aw / 2, yb - uy * al - ux * aw / 2, xb, yb, pno);
        Line(xb - ux * al - uy * aw / 2, yb - uy * al + ux * aw / 2, xb, yb, pno);
    }

    // VJ: \M, \U, \D switch to main, superscript and subscript runs (half size); each run is a TEXT
    // placed as EneFrm.p_vkanji places it: a run advances by half the width a Shift_JIS byte and
    // the space a character
    static void Text(double x, double y, double h, double w, double space, string s, double rad, int pno)
    {
        double tc = Math.Cos(rad * Math.PI / 180), ts = Math.Sin(rad * Math.PI / 180);
        double bc = Math.Cos((rad + 90) * Math.PI / 180), bs = Math.Sin((rad + 90) * Math.PI / 180);
        double mx = x, my = y, ux = x, uy = y, dx = x, dy = y;
        int mode = 0, start = 0;
        for (int i = 0; i <= s.Length; i++)
        {
            int next = -1;
            if (i < s.Length - 1 && s[i] == '\\')
                next = "MUDmud".IndexOf(s[i + 1]) % 3;
            if (i < s.Length && next < 0) continue;
            string run = s.Substring(start, i - start);
            start = i + 2;
            double cw = mode == 0 ? w : w * 0.5, ch = mode == 0 ? h : h * 0.5, sp = mode == 0 ? space : space * 0.5;
            double adv = Sjis.GetByteCount(run) * cw * 0.5, px, py;
            if (run.Length > 0)
            {
                if (mode == 0)
                {
                    px = mx; py = my;
                    mx += (adv + run.Length * sp) * tc; my += (adv + run.Length * sp) * ts;
                    ux = dx = mx; uy = dy = my;
                }
                else if (mode == 1)
                {
                    px = ux + ch * bc; py = uy + ch * bs;
                    ux += (adv + run.Length * sp) * tc; uy += (adv + run.Length * sp) * ts;
                    if (Dist(ux, uy, x, y) > Dist(dx, dy, x, y)) { mx = ux; my = uy; }
                }
                else
                {
                    px = dx; py = dy;
                    dx += (adv + run.Length * sp) * tc; dy += (adv + run.Length * sp) * ts;
                    if (Dist(dx, dy, x, y) > Dist(ux, uy, x, y)) { mx = dx; my = dy; }
                }
                if (ch > 0.1)
                {
                    Entity("TEXT", pno, "AcDbText");
                    G(10, px); G(20, py); G(30, 0.0); G(40, ch); G(1, run);
                    if (rad != 0) G(50, rad);
                    if (ch != cw) G(41, cw / ch);
                    G(7, "Standard"); G(100, "AcDbText");
                }
            }
            if (next >= 0) { mode = next; i++; }
        }
    }
    static double Dist(double x, double y, double x0, double y0) => (x - x0) * (x - x0) + (y - y0) * (y - y0);

    // lineweights that DXF allows (1/100 mm)
    static readonly int[] Weights = { 0, 5, 9, 13, 15, 18, 20, 25, 30, 35, 40, 50, 53, 60, 70, 80, 90, 100, 106, 120, 140, 158, 200, 211 };

    static void Write(TextWriter w, double[] ext, double[] size)
    {
        var o = new StringBuilder();
        Action<int, string> g = (c, v) => o.Append(c).Append('\n').Append(v).Append('\n');
        Func<string> h = () => (++handle).ToString("X");
        Func<string, int, string> table = (name, count) =>
        {
            string t = h();
            g(0, "TABLE"); g(2, name); g(5, t); g(330, "0"); g(100, "AcDbSymbolTable"); g(70, count.ToString());
            return t;
        };
        Action<string, string, string> record = (type, owner, subclass) =>
        {
            g(0, type); g(type == "DIMSTYLE" ? 105 : 5, h()); g(330, owner);
            g(100, "AcDbSymbolTableRecord"); g(100, subclass);
        };
        string ms = modelSpace.ToString("X");

        g(0, "SECTION"); g(2, "TABLES");
        string t = table("VPORT", 1);
        record("VPORT", t, "AcDbViewportTableRecord");
        g(2, "*Active"); g(70, "0"); g(10, "0.0"); g(20, "0.0"); g(11, "1.0"); g(21, "1.0");
        g(12, N(ox + (ext[0] + ext[2]) / 2)); g(22, N(oy + (ext[1] + ext[3]) / 2)); g(40, N(Math.Max(ext[3] - ext[1], 1) * 1.1)); g(41, N(Math.Max(ext[2] - ext[0], 1) / Math.Max(ext[3] - ext[1], 1)));
        g(0, "ENDTAB");

        var ltNames = new List<string>();
        foreach (var lt in ltypes)
            if (!ltNames.Exists(n => string.Equals(n, lt.Name, StringComparison.OrdinalIgnoreCase))) ltNames.Add(lt.Name);
        t = table("LTYPE", ltNames.Count + 2);
        foreach (string n in new[] { "ByBlock", "ByLayer" })
        {
            record("LTYPE", t, "AcDbLinetypeTableRecord");
            g(2, n); g(70, "0"); g(3, ""); g(72, "65"); g(73, "0"); g(40, "0.0");
        }
        var written = new List<string>();
        foreach (var lt in ltypes)
        {
            if (written.Exists(n => string.Equals(n, lt.Name, StringComparison.OrdinalIgnoreCase))) continue;
            written.Add(lt.Name);
            record("LTYPE", t, "AcDbLinetypeTableRecord");
            g(2, lt.Name); g(70, "0"); g(3, ""); g(72, "65");
            // as EneFrm.Dsp_Dline draws a dashed line: a dash, a gap, then kind - 2 dots each with a gap
            int kind = lt.Kind < 1 || lt.Kind > 4 || lt.Dash <= 0 ? 0 : Math.Max(lt.Kind, 2);
            if (kind == 0) { g(73, "0"); g(40, "0.0"); continue; }
            g(73, (2 * (kind - 1)).ToString()); g(40, N(lt.Dash + lt.Gap * (2 * kind - 3)));
            g(49, N(lt.Dash)); g(74, "0"); g(49, N(-lt.Gap)); g(74, "0");
            for (int i = 2; i < kind; i++) { g(49, N(lt.Gap)); g(74, "0"); g(49, N(-lt.Gap)); g(74, "0"); }
        }
        g(0, "ENDTAB");

        var lyNames = new List<string>();
        foreach (var ly in layers) if (!lyNames.Contains(ly.Name)) lyNames.Add(ly.Name);
        t = table("LAYER", lyNames.Count);
        written.Clear();
        foreach (var ly in layers)
        {
            if (written.Contains(ly.Name)) continue;
            written.Add(ly.Name);
            record("LAYER", t, "AcDbLayerTableRecord");
            g(2, ly.Name); g(70, "0"); g(62, (ly.Color >= 1 && ly.Color <= 255 ? ly.Color : 7).ToString());
            g(6, ltypes[ly.LType >= 0 && ly.LType < ltypes.Count ? ly.LType : 0].Name);
            int lw = 0;
            foreach (int x in Weights) if (x <= ly.Width) lw = x;
            g(370, lw.ToString());
        }
        g(0, "ENDTAB");

        t = table("STYLE", 1);
        record("STYLE", t, "AcDbTextStyleTableRecord");
        g(2, "Standard"); g(70, "0"); g(40, "0.0"); g(41, "1.0"); g(50, "0.0"); g(71, "0"); g(42, "2.5"); g(3, style); g(4, "");
        g(1001, "ACAD"); g(1000, style); g(1071, "0");
        g(0, "ENDTAB");
        table("VIEW", 0); g(0, "ENDTAB");
        table("UCS", 0); g(0, "ENDTAB");
        t = table("APPID", 1);
        record("APPID", t, "AcDbRegAppTableRecord");
        g(2, "ACAD"); g(70, "0");
        g(0, "ENDTAB");
        t = table("DIMSTYLE", 1);
        g(100, "AcDbDimStyleTable");
        record("DIMSTYLE", t, "AcDbDimStyleTableRecord");
        g(2, "Standard"); g(70, "0");
        g(0, "ENDTAB");
        t = table("BLOCK_RECORD", 2);
        g(0, "BLOCK_RECORD"); g(5, ms); g(330, t); g(100, "AcDbSymbolTableRecord"); g(100, "AcDbBlockTableRecord"); g(2, "*Model_Space");
        string ps = h();
        g(0, "BLOCK_RECORD"); g(5, ps); g(330, t); g(100, "AcDbSymbolTableRecord"); g(100, "AcDbBlockTableRecord"); g(2, "*Paper_Space");
        g(0, "ENDTAB");
        g(0, "ENDSEC");

        g(0, "SECTION"); g(2, "BLOCKS");
        foreach (var b in new[] { new[] { ms, "*Model_Space" }, new[] { ps, "*Paper_Space" } })
        {
            g(0, "BLOCK"); g(5, h()); g(330, b[0]); g(100, "AcDbEntity");
            if (b[1] == "*Paper_Space") g(67, "1");
            g(8, "0"); g(100, "AcDbBlockBegin"); g(2, b[1]); g(70, "0"); g(10, "0.0"); g(20, "0.0"); g(30, "0.0"); g(3, b[1]); g(1, "");
            g(0, "ENDBLK"); g(5, h()); g(330, b[0]); g(100, "AcDbEntity");
            if (b[1] == "*Paper_Space") g(67, "1");
            g(8, "0"); g(100, "AcDbBlockEnd");
        }
        g(0, "ENDSEC");

        g(0, "SECTION"); g(2, "ENTITIES");
        o.Append(ents);
        g(0, "ENDSEC");

        string root = h(), group = h();
        g(0, "SECTION"); g(2, "OBJECTS");
        g(0, "DICTIONARY"); g(5, root); g(330, "0"); g(100, "AcDbDictionary"); g(281, "1"); g(3, "ACAD_GROUP"); g(350, group);
        g(0, "DICTIONARY"); g(5, group); g(330, root); g(100, "AcDbDictionary"); g(281, "1");
        g(0, "ENDSEC");
        g(0, "EOF");

        // the header comes first but needs the last handle
        var hd = new StringBuilder();
        Action<int, string> hg = (c, v) => hd.Append(c).Append('\n').Append(v).Append('\n');
        hg(0, "SECTION"); hg(2, "HEADER");
        hg(9, "$ACADVER"); hg(1, "AC1015");
        hg(9, "$DWGCODEPAGE"); hg(3, "ANSI_932");
        hg(9, "$INSBASE"); hg(10, "0.0"); hg(20, "0.0"); hg(30, "0.0");
        hg(9, "$EXTMIN"); hg(10, N(ext[0] + ox)); hg(20, N(ext[1] + oy)); hg(30, "0.0");
        hg(9, "$EXTMAX"); hg(10, N(ext[2] + ox)); hg(20, N(ext[3] + oy)); hg(30, "0.0");
        hg(9, "$LIMMIN"); hg(10, "0.0"); hg(20, "0.0");
        hg(9, "$LIMMAX"); hg(10, N(size[0])); hg(20, N(size[1]));
        hg(9, "$TEXTSTYLE"); hg(7, "Standard");
        hg(9, "$CLAYER"); hg(8, "0");
        hg(9, "$INSUNITS"); hg(70, "4");
        hg(9, "$MEASUREMENT"); hg(70, "1");
        hg(9, "$HANDSEED"); hg(5, (handle + 1).ToString("X"));
        hg(0, "ENDSEC");
        hg(0, "SECTION"); hg(2, "CLASSES"); hg(0, "ENDSEC");
        w.Write(hd.ToString().Replace("\n", "\r\n"));
        w.Write(o.ToString().Replace("\n", "\r\n"));
    }
}
