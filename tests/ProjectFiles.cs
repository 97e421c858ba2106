using System.IO;
using System.Text;
using SyvaDex;

// Small SyvaDex projects, written with the classes' own Write methods in the order the readers take them.
static class ProjectFiles
{
    public static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

    // Lines of one flag and elevation through the points x0,y0,x1,y1,...; each point is a survey point at that elevation.
    public static void Chain(MainFrm m, int flag, double h, params double[] xy)
    {
        for (int i = 0, prev = -1; i < xy.Length; i += 2)
        {
            int p = m.Sokuten.Add3Sokuten(0, xy[i], xy[i + 1], h, 0);
            if (prev >= 0) m.Line.AddLine(xy[i - 2], xy[i - 1], xy[i], xy[i + 1], 0, 0, 0, h, flag, prev, p);
            prev = p;
        }
    }

    // Depth lines x = 0 at elevation -2 and x = 100 at -12: a uniform slope, depth 2 + x/10 between them.
    public static MainFrm Slope()
    {
        var m = new MainFrm();
        m.DataInitial_T1();
        Chain(m, 2, -2, 0, -400.3, 0, 450.7);
        Chain(m, 2, -12, 100, -400.3, 100, 450.7);
        return m;
    }

    // The .tik as Ene_Win's MainFrm.SaveDocument1 writes it.
    public static void WriteTik(MainFrm m, string path)
    {
        int v = GlobalObjects.VERSION_NUMBER;
        using (var w = new BinaryWriter(File.Create(path), Sjis))
        {
            w.Write(v);
            m.Tik_Inf.Write(w, v); m.Sokuten.Write(w, v); m.Line.Write(w, v); m.Block.Write(w, v);
            m.BlkSam.Write(w, v); m.Sansyutu.Write(w, v); m.LALine.Write(w, v);
        }
    }

    // Calculation areas as (origin x, y, mesh pitch, mesh count x, y); save the .ene with e.SaveDocument1.
    public static EneFrm Ene(MainFrm m, params (double x, double y, double p, int nx, int ny)[] areas)
    {
        var e = new EneFrm { MdiParent = m, CalACnt = areas.Length };
        for (int i = 0; i < areas.Length; i++)
        {
            var a = e.CalArea[i];
            a.SetPoint(new CPointD(areas[i].x, areas[i].y));
            a.SetMeshPitch(areas[i].p); a.SetMeshCountX(areas[i].nx); a.SetMeshCountY(areas[i].ny);
            a.NewMemLBnd1(areas[i].nx, areas[i].ny);
        }
        return e;
    }

    // SyvaDex.cmh for <dir>/proj.ene and proj.tik as Ene_Win's 水深連続計算用データ作成 lays it out (Windows path on line 2).
    public static void WriteCmh(string dir, string view = "0,1,67108864,67108864,0,0") =>
        File.WriteAllText(Path.Combine(dir, "SyvaDex.cmh"),
            $"1\r\n\"{dir.Replace('/', '\\')}\\proj\"\r\n\"表題\"\r\nproj.tik\r\n{view}\r\n", Sjis);
}
