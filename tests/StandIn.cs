using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GARVEZA.NavView;
using GARVEZA.NavView.Config;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Test helper: a socat pseudo-terminal pair with the unit stand-in on one end; AppPort is the program's end.
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string AppPort;
        readonly string dir;
        readonly Process socat, unit;

        public StandIn(string args = "")
        {
            dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AppPort = Path.Combine(dir, "app");
            string unitPort = Path.Combine(dir, "unit");
            socat = Start("socat", "pty,raw,echo=0,link=" + AppPort + " pty,raw,echo=0,link=" + unitPort);
            for (int i = 0; i < 100 && !(File.Exists(AppPort) && File.Exists(unitPort)); i++)
                Thread.Sleep(50);
            unit = Start("mono", Path.Combine(Root, "stubs/unit/bin/Debug/net48/unit-standin.exe") + " " + unitPort + " " + args);
            Thread.Sleep(500);
        }

        static Process Start(string file, string args)
        {
            ProcessStartInfo si = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true };
            Process p = Process.Start(si);
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            return p;
        }

        static string FindRoot()
        {
            string d = Path.GetDirectoryName(typeof(StandIn).Assembly.Location);
            while (!File.Exists(Path.Combine(d, "NavView.sln")))
                d = Path.GetDirectoryName(d);
            return d;
        }

        public void Dispose()
        {
            foreach (Process p in new[] { unit, socat })
                try { p.Kill(); p.WaitForExit(2000); } catch { }
            try { Directory.Delete(dir, true); } catch { }
        }
    }

    // Test helper: reads a private field or calls a private method of the program's classes.
    public static class Priv
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, all).GetValue(o);
        }

        public static string Text(object o, string field)
        {
            return Get<System.Windows.Forms.Control>(o, field).Text;
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, all, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args);
        }
    }

    // Test helper: drives Form_navView as its timers and dialogs would.
    public static class Gui
    {
        // Runs the form's GUI timer tick (response dispatcher, state-change updates) until done() holds.
        public static void Pump(Form_navView form, Func<bool> done, int ms = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Priv.Call(form, "guiUpdateTimer_Tick", form, EventArgs.Empty);
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        // Connects as the auto port setting does and waits for the unit to be found.
        public static void Connect(Form_navView form, navViewApp app, StandIn unit)
        {
            Priv.Call(form, "navViewHandleAutoPortSettings", unit.AppPort);
            Priv.Call(form, "navViewBackgroundAutoBaud");
            Pump(form, () => app.unitInfo.connected && app.autoBaudCmdResp.state == navViewApp.cmdRespState.idle, 20000);
        }

        // While a modal dialog runs, answers it: onDialog gets each shown modal form of type T; other modal boxes are closed.
        public static System.Windows.Forms.Timer Answer<T>(Action<T> onDialog) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Visible || !f.Modal || f is MagAlignFrm) continue;
                    if (f is T) onDialog((T)f);
                    else f.Close();
                    return;
                }
            };
            t.Start();
            return t;
        }
    }
}
