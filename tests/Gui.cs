using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ene_Win;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

/// <summary>
/// Starts Ene_Win's main window the way Program.Main does, in a folder of its own, and answers
/// the modal windows that a job opens.
/// </summary>
static class Gui
{
    /// <summary>
    /// Mono's Application.Exit posts its quit to the thread that first started Windows Forms:
    /// that is a thread of its own here, so the quit ends no later test's dialogs.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void StartFormsOnAThreadOfItsOwn() => OnOwnThread(() => Application.DoEvents());

    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "enewin-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>Program.Main's steps with dir as the program's folder; the licence check is the program's own.</summary>
    public static MainFrm Start(string dir)
    {
        ProtectValues.venvtype = 0;
        GlobalObjects.gSysPath = dir;
        Environment.CurrentDirectory = dir;
        GlobalObjects.AppVer = Application.ProductVersion;
        ProtectValues.g_WebLicense = new AECLicense2.Class1();
        ProtectCPP.GetRegistry();
        ProtectCPP.check_start();
        var frm = new MainFrm();
        frm.Show();
        Application.DoEvents();
        return frm;
    }

    /// <summary>プロジェクトの新規作成 through its menu item and ProjectDialog: project name in folder dir.</summary>
    public static void NewProject(MainFrm frm, string dir, string name = "site") =>
        Answer(() => Click(frm, "プロジェクトの新規作成MToolStripMenuItem"), f =>
        {
            ((ProjectDialog)f).txtPos.Text = dir;
            ((ProjectDialog)f).txtProName.Text = name;
            Ok(f);
        });

    /// <summary>Behind the licence check, for the tests of what it guards: only a test sets this.</summary>
    public static void Licensed()
    {
        ProtectValues.ProtectType = 99;
        ProtectValues.venvtype = 1;
    }

    public static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

    public static void Click(object form, string item) => Field<ToolStripItem>(form, item).PerformClick();

    /// <summary>Calls a private method (a handler, or a step behind a licence check) of o.</summary>
    public static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

    /// <summary>新規作成 of the document calc.ene in the open project, behind the licence check.</summary>
    public static void NewDocument(MainFrm frm)
    {
        Licensed();
        Answer(() => Click(frm, "新規作成NToolStripMenuItem"), f =>
        {
            ((NewFileDlg)f).txtName.Text = "calc";
            Ok(f);
        });
    }

    /// <summary>
    /// Runs job; each modal window that it opens goes in turn to the next answer (a window with
    /// no answer left is closed). Returns the captions of the windows seen.
    /// </summary>
    public static List<string> Answer(Action job, params Action<Form>[] answers)
    {
        var seen = new List<string>();
        var done = new HashSet<Form>();
        int next = 0;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (!f.Modal || !f.Visible || !done.Add(f)) continue;
                seen.Add(f.Text);
                if (next < answers.Length) answers[next++](f); else f.Close();
            }
        };
        timer.Start();
        try { job(); }
        finally { timer.Dispose(); }
        return seen;
    }

    static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form f in forms) yield return f;
    }

    public static void OnOwnThread(Action job)
    {
        Exception error = null;
        var thread = new System.Threading.Thread(() => { try { job(); } catch (Exception e) { error = e; } });
        thread.SetApartmentState(System.Threading.ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) throw new Exception("on its own thread", error);
    }

    /// <summary>Presses the button of that caption (Mono's message boxes: "Yes", "No", "Cancel").</summary>
    public static void Press(Form f, string text)
    {
        foreach (Control c in f.Controls)
            if (c is Button b && b.Text == text) { b.PerformClick(); return; }
    }

    /// <summary>Presses the window's OK (its AcceptButton).</summary>
    public static void Ok(Form f) => ((Button)f.AcceptButton).PerformClick();
}
