/*
 * Drives the depth-calculation program end to end, and each test gets its own temporary folder,
 * which Dispose removes. Tests build project files with the ProjectFiles helpers. They then either
 * launch the built executable in that folder or call the calculation directly on an EneFrm.
 * Results are read back through a freshly initialised MainFrm and EneFrm. One test writes
 * older-format .tik and .ene files by hand with a BinaryWriter to check that they still load.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SyvaDex;
using Xunit;

public class SyvaDexTests : IDisposable
{
    /// <summary>
    /// The fresh GUID gives each test instance its own folder, so files from one run never reach
    /// another. Dispose deletes it recursively with everything the program wrote.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "syvadex_" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() => Directory.Delete(dir, true);
    string F(string name) => Path.Combine(dir, name);

    // The built SyvaDex.exe (copied beside Tests.dll by the project reference) started in dir, as the batch starts it.
    int Run()
    {
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyvaDex.exe");
        bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
        // On Unix the exe runs under mono, with its quoted path as the only argument. Elsewhere it
        // starts directly with no arguments. UseShellExecute must be false for the environment
        // variable below to reach the process.
        var psi = new ProcessStartInfo(unix ? "mono" : exe, unix ? "\"" + exe + "\"" : "") { WorkingDirectory = dir, UseShellExecute = false };
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(psi))
        {
            // A hung program fails the assertion after 120 seconds instead of blocking the test
            // run.
            Assert.True(p.WaitForExit(120000));
            return p.ExitCode;
        }
    }

    static EneFrm Read(string ene)
    {
        // DataInitial_T1 must run before the EneFrm opens, because the EneFrm is parented to this
        // MainFrm.
        var m = new MainFrm();
        m.DataInitial_T1();
        var e = new EneFrm { MdiParent = m };
        Assert.True(e.OpenDocument1(ene));
        return e;
    }

    [Fact]
    public void BatchRunSavesTheSlopeDepthsOfEveryArea()
    {
        var m = ProjectFiles.Slope();
        ProjectFiles.WriteTik(m, F("proj.tik"));
        Assert.True(ProjectFiles.Ene(m, (10, 0, 10, 9, 6), (20, 100, 5, 5, 4)).SaveDocument1(F("proj.ene")));
        ProjectFiles.WriteCmh(dir);

        Assert.Equal(0, Run());
        Assert.Equal("0", File.ReadAllLines(F("CALM.DAT"))[0]);
        var e = Read(F("proj.ene"));
        Assert.Equal(1, e.Ene_Inf.CalSw);
        for (int a = 0; a < 2; a++)
        {
            var dm = e.DigitalMap[a];
            double x0 = e.CalArea[a].GetPoint().x, p = e.CalArea[a].GetMeshPitch();
            Assert.Equal(e.CalArea[a].GetMeshCountX() * e.CalArea[a].GetMeshCountY(), dm.GetmsCount());
            for (int i = 0; i < dm.GetmyCount(); i++)
                for (int j = 0; j < dm.GetmxCount(); j++)
                    Assert.Equal(2 + (x0 + j * p) / 10, dm.GetValue(dm.GetLSsw(i, j)).GetH(), 3);
        }
    }

    [Fact]
    public void DepthRisesLinearlyToTheShoreAndLandHasNone()
    {
        // Shoreline (flag 1, elevation 0) at y = 40.5 with a land block behind it, depth line y = -5 at 6 m, view turned 30 degrees.
        var m = new MainFrm();
        m.DataInitial_T1();
        ProjectFiles.Chain(m, 1, 0, -60.3, 40.5, 50.2, 40.5, 160.4, 40.5);
        ProjectFiles.Chain(m, 2, -6, -400.3, -5, 400.7, -5);
        m.Block.AddBlock(50, 70);
        var e = ProjectFiles.Ene(m, (10, 0, 10, 9, 6));
        e.Data_FilePath = F("proj.ene");
        e.Gamen.SetAngle(30); e.Gamen.SetScale(2.5); e.Gamen.SetZxy(50, 25);

        Assert.Equal(0, e.水深計算());
        var dm = e.DigitalMap[0];
        for (int i = 0; i < 6; i++)
            for (int j = 0; j < 9; j++)
            {
                // The mesh is turned 30 degrees, so a cell's y mixes both indices. Depth falls
                // linearly from 6 at y = -5 to 0 at the shore y = 40.5, a span of 45.5. For i = 0
                // and j = 1, y = 5 and d = 6·35.5/45.5 ≈ 4.681. Cells at or past the shore must
                // have a negative index, meaning no value.
                double y = 10 * (j * Math.Sin(Math.PI / 6) + i * Math.Cos(Math.PI / 6)), d = 6 * (40.5 - y) / 45.5;
                int k = dm.GetLSsw(i, j);
                if (d < 0.01) Assert.True(k < 0);
                else Assert.Equal(d, dm.GetValue(k).GetH(), 3);
            }
    }

    [Fact]
    public void MissingOrShortCmhExitsZeroAndWritesNothing()
    {
        // The folder is still empty here, with no cmh file at all.
        Assert.Equal(0, Run());
        var m = ProjectFiles.Slope();
        ProjectFiles.WriteTik(m, F("proj.tik"));
        ProjectFiles.Ene(m, (10, 0, 10, 9, 6)).SaveDocument1(F("proj.ene"));
        ProjectFiles.WriteCmh(dir);
        // Only the first four lines of the cmh are kept, rewritten in the same Sjis encoding.
        File.WriteAllLines(F("SyvaDex.cmh"), File.ReadAllLines(F("SyvaDex.cmh")).Take(4), ProjectFiles.Sjis);
        // These bytes are captured so the test can prove the second run left the .ene untouched.
        var ene = File.ReadAllBytes(F("proj.ene"));

        Assert.Equal(0, Run());
        Assert.False(File.Exists(F("CALM.DAT")));
        Assert.Equal(ene, File.ReadAllBytes(F("proj.ene")));
    }

    static void Zeros(BinaryWriter w, string types)
    {
        // Each letter writes one zero: 'i' an int, 'd' a double, and any other letter a float. A
        // layout string therefore mirrors the field types it skips.
        foreach (var c in types)
            if (c == 'i') w.Write(0); else if (c == 'd') w.Write(0.0); else w.Write(0f);
    }

    [Fact]
    public void ReadsVersion8TikAndVersion12Ene()
    {
        var src = ProjectFiles.Slope();
        ProjectFiles.Chain(src, 4, -3, 30, 10, 60, 10);
        using (var w = new BinaryWriter(File.Create(F("old.tik"))))
        {
            // After the version, the fields are zeros except the 12.5 that is read back as
            // JihokuDeg. SLevel is never written, yet the assertion below expects 99.
            w.Write(8); w.Write(5); Zeros(w, "d" + new string('i', 17) + new string('d', 17) + "i"); w.Write(12.5); w.Write(0.0);
            Zeros(w, "dddiidddii");
            w.Write(src.Sokuten.GetCount()); w.Write(src.Sokuten.GetMaxCount()); w.Write(1000);
            for (int i = 0; i < src.Sokuten.GetCount(); i++)
            {
                var p = src.Sokuten.GetZokusei(i);
                w.Write(i); p.GetPoint().Write(w, 8); w.Write(0); w.Write(1); w.Write(7); w.Write(p.GetH());
            }
            w.Write(src.Line.GetCount()); w.Write(src.Line.GetMaxCount()); w.Write(1000);
            for (int i = 0; i < src.Line.GetCount(); i++)
            {
                var l = src.Line.GetZokusei(i);
                // A line record holds its index, start and end point numbers, two zero ints, then
                // height and flag.
                w.Write(i); w.Write(l.GetPnoSt()); w.Write(l.GetPnoEd()); w.Write(0); w.Write(0); w.Write(l.GetH()); w.Write(l.GetFlag());
            }
            src.Block.Write(w, 8); w.Write(0); w.Write(0); w.Write(0);
        }
        using (var w = new BinaryWriter(File.Create(F("old.ene"))))
        {
            // In this version-12 header, the 1.5 is read back as WLevel.
            w.Write(12); Zeros(w, "iid"); w.Write(1.5); Zeros(w, "ddidddiiiii");
            w.Write("old"); Zeros(w, "iiiiiiiiddidiiiiiiiiiiiiiiidddddiddddffddffddffddffdddddddddd");
            var e0 = new EneFrm();
            e0.HConPara.Write(w, 12); for (int i = 0; i < 4; i++) e0.ContPara[0, i].Write(w, 12);
            // The single area is at (10, 20) with pitch 5 and a 9 by 6 mesh, as checked at the
            // end.
            new CPointD(10, 20).Write(w, 12); w.Write(5.0); w.Write(9); w.Write(6);
            w.Write(0); w.Write(0);
        }

        var m = new MainFrm();
        m.DataInitial_T1();
        Assert.True(m.OpenDocument1(F("old.tik")));
        Assert.Equal(12.5, m.Tik_Inf.JihokuDeg);
        Assert.Equal(99.0, m.Tik_Inf.SLevel);
        Assert.Equal(src.Sokuten.GetCount(), m.Sokuten.GetCount());
        var line = m.Line.GetZokusei(1);
        Assert.Equal((2, 3, -12.0, 2, 100.0, 450.7), (line.GetPnoSt(), line.GetPnoEd(), line.GetH(), line.GetFlag(), line.GetPointEd().x, line.GetPointEd().y));
        Assert.Equal(0, m.Line.GetZokusei(2).GetFlag());   // a version-8 flag 4 is read as 0
        Assert.Equal(-3.0, m.Sokuten.GetZokusei(4).GetH());

        var e = new EneFrm { MdiParent = m };
        Assert.True(e.OpenDocument1(F("old.ene")));
        Assert.Equal((1.5, "old", 1), (e.Ene_Inf.WLevel, e.Zmn_Inf[0].Bikou, e.CalACnt));
        var a = e.CalArea[0];
        Assert.Equal((10.0, 20.0, 5.0, 9, 6), (a.GetPoint().x, a.GetPoint().y, a.GetMeshPitch(), a.GetMeshCountX(), a.GetMeshCountY()));
    }
}
