using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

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

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, all, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args);
        }
    }
}
