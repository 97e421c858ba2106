// Stand-in for the vendor's wave engine ENECAL.exe, which Ene_Win's 波浪計算 starts in the
// program folder. The real engine solves the energy balance equation over the grid: directional
// spreading of the spectrum, refraction, diffraction, reflection, breaking dissipation and the
// nesting of the calculation areas. This stand-in does none of that. It computes, for each wet
// cell on its own, the linear-theory shoaling of the offshore wave: from T0 and the cell's depth
// (the .cal depth is already measured below the water level on its fifth line: Ene_Win's 水深計算
// makes it water level minus ground height) it solves the dispersion relation
// w^2 = g k tanh(k h) for the wave number, takes the group velocity ratio and Ks = sqrt(Cg0 / Cg);
// the direction is the incident direction, unrefracted; where the .dec's breaker flag is on, the
// height is limited to 0.78 of the depth and the cell is marked as breaking in the .sai.
//
// Input: enecal.dec in the working folder (or the .dec named as the first argument), which names
// <file>; <file>.cal, as Make_CalData (EneFrm.WaveCalculation.cs) writes them. Output: <file>.kka
// and <file>.sai, one line per grid cell of the .cal in its order, which is the order CalDat_Read
// walks.
//   .kka: row, column, depth, H/H0, H0'/H0 (= H / (Ks H0)), Ks, wave length, direction
//   .sai: row, column, breaking (1) or not (0)
// Dry cells (depth 0 or less: land, unknown depth, boundary codes) get zero heights and no breaking.
// Exit code 0 when the files are written, 1 on any error (the callers' error code).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

static class ENECAL
{
    const double G = 9.8;
    const double BreakRatio = 0.78;

    static int Main(string[] args)
    {
        try
        {
            Run(args.Length > 0 ? args[0] : "enecal.dec");
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("ENECAL: " + e.Message);
            return 1;
        }
    }

    static string Local(string path) =>
        Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;

    static double Num(string s) => double.Parse(s.Trim(), CultureInfo.InvariantCulture);

    static void Run(string decPath)
    {
        Encoding sjis = Encoding.GetEncoding("Shift_JIS");
        string[] dec = File.ReadAllLines(Local(decPath), sjis);
        if (dec.Length < 5 || dec[0].Trim() != "V4")
            throw new InvalidDataException(decPath + " is not a V4 .dec");
        string file = Local(dec[1].Trim().Trim('"'));
        bool breaking = (int)Num(dec[4]) == 1;

        string[] cal = File.ReadAllLines(file + ".cal", sjis);
        int p = 0;
        string[] head = Tokens(cal[p++]);
        int rows = int.Parse(head[0]), perRow = int.Parse(head[1]);
        p += 2;                                     // mesh pitches, origin
        string[] wave = Tokens(cal[p++]);
        double t0 = Num(wave[0]), h0 = Num(wave[1]);
        double alpa = Num(Tokens(cal[p++])[0]);     // incident direction from the generating boundary's normal
        if (t0 <= 0 || h0 <= 0)
            throw new InvalidDataException("T0 and H0 must be positive");

        double w = 2 * Math.PI / t0;
        double cg0 = G / w / 2;                     // deep-water group velocity C0 / 2

        var kka = new StringBuilder();
        var sai = new StringBuilder();
        bool first = true;
        while (p < cal.Length)
        {
            for (int list = 0; list < 2; list++)    // the two boundary lists: a count, then its entries
                p += 1 + (int)Num(cal[p]);
            int start = p;
            while (p < cal.Length && cal[p].Contains("."))
                p++;
            int cells = p - start;
            if (first && cells != rows * perRow)
                throw new InvalidDataException("the grid has " + cells + " cells, not " + rows * perRow);
            if (!first)
                perRow = rows > 0 && cells % rows == 0 ? cells / rows : cells;
            for (int c = 0; c < cells; c++)
            {
                double h = Num(cal[start + c].Substring(0, 10));
                int i = c / perRow + 1, j = c % perRow + 1;
                double ratio = 0, kd = 0, ks = 0, len = 0, dir = 0;
                int broken = 0;
                if (h > 0)
                {
                    double k = WaveNumber(w, h);
                    double kh2 = 2 * k * h;
                    double n = kh2 > 50 ? 0.5 : 0.5 * (1 + kh2 / Math.Sinh(kh2));
                    ks = Math.Sqrt(cg0 / (n * w / k));
                    ratio = ks;
                    if (breaking && ks * h0 > BreakRatio * h)
                    {
                        ratio = BreakRatio * h / h0;
                        broken = 1;
                    }
                    kd = ratio / ks;
                    len = 2 * Math.PI / k;
                    dir = alpa;
                }
                kka.AppendLine(string.Format(CultureInfo.InvariantCulture,
                    "{0,5} {1,5} {2,10:F3} {3,8:F4} {4,8:F4} {5,8:F4} {6,10:F3} {7,8:F2}", i, j, h, ratio, kd, ks, len, dir));
                sai.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,5} {1,5} {2,2}", i, j, broken));
            }
            if (p >= cal.Length)
                break;
            p++;                                    // this area's place in the next one
            rows = (int)Num(cal[p++]);              // the next area's row count
            first = false;
        }
        File.WriteAllText(file + ".kka", kka.ToString(), sjis);
        File.WriteAllText(file + ".sai", sai.ToString(), sjis);
    }

    static string[] Tokens(string line) => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

    /// <summary>w^2 = g k tanh(k h) solved by Newton's method from Eckart's approximation.</summary>
    static double WaveNumber(double w, double h)
    {
        double k0 = w * w / G;
        double k = k0 / Math.Sqrt(Math.Tanh(k0 * h));
        for (int it = 0; it < 100; it++)
        {
            double th = Math.Tanh(k * h);
            double f = G * k * th - w * w;
            double df = G * th + G * k * h * (1 - th * th);
            double dk = f / df;
            k -= dk;
            if (Math.Abs(dk) < 1e-12 * k)
                break;
        }
        return k;
    }
}
