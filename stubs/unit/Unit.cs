// Plain stand-in for the navigation unit (a device), used to run and test the program without hardware.
// It opens its end of a socat pty pair, answers the program's commands (ping, echo, get packet, fields, EEPROM, resets, calibration, bootloader) and streams data packets.
//   mono unit-standin.exe <pty-path> [--model "GZ425 5020-1234-01"] [--serial N] [--prodcfg 0x0005] [--flash file]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace UnitStandIn
{
    class Unit
    {
        readonly object L = new object();        // unit state
        readonly object W = new object();        // writer
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly List<byte[]> outQ = new List<byte[]>();
        readonly List<KeyValuePair<long, Action>> timers = new List<KeyValuePair<long, Action>>();
        readonly List<byte> rx = new List<byte>();
        long lastRxMs;
        Stream wr;

        readonly Sensors sim;
        uint serial;
        string model;
        readonly ushort[] ee = new ushort[4096];
        readonly Dictionary<int, int> ram = new Dictionary<int, int>(), rom = new Dictionary<int, int>();
        bool lockedAtReset, ueUnlocked, boot;
        byte[] flash;
        long nextSend;

        // calibration: 0 none, 6 leveling, 9 mag align, 12 mag align with auto-terminate
        int cal;
        double levR, levP; int levN;
        double mnX, mxX, mnY, mxY, sX, sY, sXX, sYY, sXY; int magN;
        int[] magResult = { 0, 0, 32767, 0 };     // x, y hard iron (2^-15 G), ratio (2^-15), angle (360/65536)

        const int F_RATE = 1, F_BAUD = 2, F_TYPE = 3, F_PRODCFG = 1820;
        static readonly int[] LockBoundaries = { 1820, 2991, 3075 };

        Unit(uint sn, string mdl, int prodCfg, string flashFile)
        {
            serial = sn; model = mdl;
            sim = new Sensors((int)sn);
            foreach (var d in new[] { rom, ram }) { d[F_RATE] = 20; d[F_BAUD] = 3; d[F_TYPE] = Wire.T("A1"); }
            // EEPROM image: erased, then SN, model, calibration table indexes/data, misalignment, product config, lock key
            for (int i = 0; i < ee.Length; i++) ee[i] = 0xFFFF;
            ee[256] = (ushort)sn; ee[257] = (ushort)(sn >> 16);
            for (int i = 0; i < 63; i++) ee[258 + i] = (ushort)(i < mdl.Length ? mdl[i] : 0);
            var r = new Random((int)sn);
            for (int i = 0; i < 16; i++) ee[322 + i] = (ushort)(2 * i);        // table A: 15 tables of 8 words
            for (int i = 0; i < 120; i++) ee[338 + i] = (ushort)r.Next(65536);
            for (int i = 0; i < 8; i++) ee[2048 + i] = (ushort)(2 * i);        // table B: 7 tables of 8 words
            for (int i = 0; i < 56; i++) ee[2056 + i] = (ushort)r.Next(65536);
            for (int i = 0; i < 36; i++) ee[1778 + i] = (ushort)(i % 4 == 0 ? 32767 : r.Next(-300, 300));
            ee[F_PRODCFG] = (ushort)prodCfg;
            ee[0] = LockKey(1820);
            lockedAtReset = IsLockedImage();
            // flash image for the bootloader: a file, or pseudo-random from the serial number
            if (flashFile != null)
            {
                byte[] f = File.ReadAllBytes(flashFile);
                flash = new byte[Math.Max(1 << 20, f.Length)];
                for (int i = 0; i < flash.Length; i++) flash[i] = 0xFF;
                Array.Copy(f, flash, f.Length);
            }
            else { flash = new byte[1 << 20]; new Random((int)(sn ^ 0x5A5A5A5A)).NextBytes(flash); }
        }

        long Now { get { return clock.ElapsedMilliseconds; } }

        ushort LockKey(int boundary)
        {
            byte[] buf = new byte[(boundary - 256 + 1) * 2];
            for (int a = 256; a <= boundary; a++) Wire.U16(buf, (a - 256) * 2, ee[a]);
            return Wire.Crc(buf, 0, buf.Length);
        }

        bool IsLockedImage()
        {
            foreach (int bnd in LockBoundaries) if (ee[0] == LockKey(bnd)) return true;
            return false;
        }

        bool Locked { get { return lockedAtReset && !ueUnlocked; } }

        // ---------------------------------------------------------------- I/O
        void Send(string type, byte[] p) { outQ.Add(Wire.Frame(Wire.T(type), p)); }
        void Nak(int type) { byte[] p = new byte[2]; Wire.U16(p, 0, type); outQ.Add(Wire.Frame(0x1515, p)); }

        void Flush()
        {
            byte[][] frames;
            lock (L) { frames = outQ.ToArray(); outQ.Clear(); }
            if (frames.Length == 0) return;
            lock (W)
            {
                try { foreach (var f in frames) wr.Write(f, 0, f.Length); wr.Flush(); }
                catch (Exception e) { Console.Error.WriteLine("write failed: " + e.Message); }
            }
        }

        // Request parser: find 55 55, take the next 2 bytes as the type (no search inside the header),
        // check the CRC; on a mismatch drop one byte and resync. An incomplete frame that got no new
        // bytes for 200 ms is treated the same way.
        void Parse(bool stale)
        {
            while (true)
            {
                int i = 0;
                while (i + 1 < rx.Count && !(rx[i] == 0x55 && rx[i + 1] == 0x55)) i++;
                if (i > 0) rx.RemoveRange(0, i);
                if (rx.Count < 2) { if (rx.Count == 1 && (stale || rx[0] != 0x55)) rx.Clear(); return; }
                int len = rx.Count >= 5 ? rx[4] : 0;
                if (rx.Count < 5 || rx.Count < len + 7) { if (stale) { rx.RemoveAt(0); continue; } return; }
                byte[] f = rx.GetRange(0, len + 7).ToArray();
                if (Wire.Crc(f, 2, len + 3) != Wire.R16(f, len + 5)) { rx.RemoveAt(0); continue; }
                rx.RemoveRange(0, len + 7);
                byte[] p = new byte[len];
                Array.Copy(f, 5, p, 0, len);
                int n0 = outQ.Count;
                Handle(Wire.R16(f, 2), p);
                var sb = new StringBuilder();
                for (int k = n0; k < outQ.Count; k++) sb.Append(' ').Append(Wire.Name(Wire.R16(outQ[k], 2))).Append('/').Append(outQ[k][4]);
                Console.Error.WriteLine("{0,9:F3} rx {1} len {2}{3} ->{4}", Now / 1000.0, Wire.Name(Wire.R16(f, 2)), len,
                                        boot ? " [boot]" : "", sb.Length > 0 ? sb.ToString() : " (none)");
            }
        }

        void ReaderLoop(Stream rd)
        {
            byte[] buf = new byte[1024];
            while (true)
            {
                int n;
                try { n = rd.Read(buf, 0, buf.Length); }
                catch (Exception e) { Console.Error.WriteLine("read failed: " + e.Message); Environment.Exit(1); return; }
                if (n <= 0) { Thread.Sleep(10); continue; }
                lock (L)
                {
                    for (int i = 0; i < n; i++) rx.Add(buf[i]);
                    lastRxMs = Now;
                    Parse(false);
                }
                Flush();
            }
        }

        // Period of continuous output in ms (0 = quiet). N<=50: 100/N Hz; 200/500/1000/2000: that many Hz,
        // capped at 100 Hz.
        static int PeriodMs(int div)
        {
            if (div <= 0) return 0;
            if (div == 200 || div == 500 || div == 1000 || div == 2000) return 10;
            return 10 * div;
        }

        void TickLoop()
        {
            while (true)
            {
                long now = Now;
                lock (L)
                {
                    sim.Update(now);
                    sim.EepromUnlocked = !Locked;
                    if (rx.Count > 0 && now - lastRxMs > 200) Parse(true);
                    for (int i = 0; i < timers.Count; i++)
                        if (timers[i].Key <= now) { var a = timers[i].Value; timers.RemoveAt(i--); a(); }
                    if (cal == 6) { levR += sim.Roll; levP += sim.Pitch; levN++; }
                    if (cal == 9 || cal == 12) SampleMag();
                    int per = boot ? 0 : PeriodMs(Get(ram, F_RATE));
                    if (per == 0) nextSend = now;
                    else if (now >= nextSend)
                    {
                        byte[] p = sim.Build(Wire.Name(Get(ram, F_TYPE)));
                        if (p != null) outQ.Add(Wire.Frame(Get(ram, F_TYPE), p));
                        nextSend = Math.Max(nextSend + per, now - per);
                    }
                }
                Flush();
                long wait = Math.Min(10, nextSend - Now);
                Thread.Sleep((int)Math.Max(1, wait));
            }
        }

        static int Get(Dictionary<int, int> d, int id) { int v; return d.TryGetValue(id, out v) ? v : 0; }

        int Field(Dictionary<int, int> d, int id) { return id == F_PRODCFG ? ee[F_PRODCFG] : Get(d, id); }

        // ---------------------------------------------------------------- commands
        void Handle(int type, byte[] p)
        {
            string t = Wire.Name(type);
            if (boot)
            {
                switch (t)
                {
                    case "PK": case "GF": case "WA": case "RA": case "JA": case "JI": break;
                    case "GP":
                        if (p.Length == 2 && (Wire.R16(p, 0) == Wire.T("ID") || Wire.R16(p, 0) == Wire.T("VR"))) break;
                        Nak(type); return;
                    default: Nak(type); return;
                }
            }
            switch (t)
            {
                case "PK": Send("PK", new byte[0]); break;
                case "CH": Send("CH", p); break;
                case "GP":
                    {
                        if (p.Length != 2) { Nak(type); break; }
                        string want = Wire.Name(Wire.R16(p, 0));
                        int arch = ee[F_PRODCFG] >> 4 & 0xF;      // B1/B2 only on the VG325, VG327, VG350 architectures (2, 3, 7)
                        bool lacks = (want == "B1" || want == "B2") && arch != 2 && arch != 3 && arch != 7;
                        byte[] r = lacks ? null : Info(want) ?? (Sensors.Types.Contains(want) ? sim.Build(want) : null);
                        if (r == null) Nak(type); else Send(want, r);
                        break;
                    }
                case "GF": case "RF": FieldsRead(type, p, t == "GF" ? ram : rom); break;
                case "SF": case "WF": FieldsWrite(type, p, t == "SF" ? ram : rom); break;
                case "RE":
                    {
                        int a = p.Length == 3 ? Wire.R16(p, 0) : -1, n = p.Length == 3 ? p[2] : 0;
                        if (a < 0 || n > 126 || a + n > ee.Length) { Nak(type); break; }
                        byte[] r = new byte[3 + 2 * n];
                        Array.Copy(p, r, 3);
                        for (int i = 0; i < n; i++) Wire.U16(r, 3 + 2 * i, ee[a + i]);
                        Send("RE", r);
                        break;
                    }
                case "WE":
                    {
                        int a = p.Length >= 3 ? Wire.R16(p, 0) : -1, n = p.Length >= 3 ? p[2] : 0;
                        if (a < 0 || p.Length != 3 + 2 * n || a + n > ee.Length) { Nak(type); break; }
                        for (int i = 0; i < n; i++) ee[a + i] = (ushort)Wire.R16(p, 3 + 2 * i);
                        Send("WE", new byte[] { p[0], p[1], p[2] });
                        break;
                    }
                case "UE":
                    {
                        byte[] sn = new byte[4];
                        Wire.U16(sn, 0, ee[256]); Wire.U16(sn, 2, ee[257]);
                        if (p.Length != 2 || Wire.R16(p, 0) != Wire.Crc(sn, 0, 4)) { Nak(type); break; }
                        ueUnlocked = true;
                        Send("UE", new byte[0]);
                        break;
                    }
                case "SR": Send("SR", new byte[0]); Reset(); break;
                case "AR": Send("AR", new byte[0]); break;
                case "WC": Calibrate(type, p); break;
                case "JI": Send("JI", new byte[0]); boot = true; cal = 0; timers.Clear(); break;
                case "JA": Send("JA", new byte[0]); if (boot) { boot = false; Reset(); } break;
                case "WA":
                    {
                        if (!boot || p.Length < 5 || p.Length != 5 + p[4]) { Nak(type); break; }
                        long a = Wire.R32(p, 0);
                        if (!FlashFits(a + p[4])) { Nak(type); break; }
                        Array.Copy(p, 5, flash, a, p[4]);
                        Send("WA", new byte[] { p[0], p[1], p[2], p[3], p[4] });
                        break;
                    }
                case "RA":
                    {
                        if (!boot || p.Length != 5 || p[4] > 250) { Nak(type); break; }
                        long a = Wire.R32(p, 0);
                        if (!FlashFits(a + p[4])) { Nak(type); break; }
                        byte[] r = new byte[5 + p[4]];
                        Array.Copy(p, r, 5);
                        Array.Copy(flash, a, r, 5, p[4]);
                        Send("RA", r);
                        break;
                    }
                default: Nak(type); break;
            }
        }

        bool FlashFits(long end)
        {
            if (end > (16 << 20)) return false;
            if (end > flash.Length)
            {
                int size = flash.Length;
                while (size < end) size *= 2;
                byte[] nf = new byte[size];
                for (int i = flash.Length; i < size; i++) nf[i] = 0xFF;
                Array.Copy(flash, nf, flash.Length);
                flash = nf;
            }
            return true;
        }

        // ID, VR, VA, KC, KT, KS; null for anything else
        byte[] Info(string t)
        {
            switch (t)
            {
                case "ID":
                    {
                        byte[] m = Encoding.ASCII.GetBytes(model);
                        byte[] r = new byte[4 + m.Length + 1];
                        Wire.U32(r, 0, serial);
                        Array.Copy(m, 0, r, 4, m.Length);
                        return r;
                    }
                case "VR": return boot ? new byte[] { 0, 9, 1, 0, 3 } : new byte[] { 1, 2, 3, 0, 45 };
                case "VA": return new byte[] { 1, 2, 3, 0, 45, 1, 0, 7, 0, 12, 0, 9, 1, 0, 3 };
                case "KC": return new byte[] { (byte)(18 + sim.Ms / 1000 % 7) };
                case "KT":
                    {
                        byte[] r = new byte[3 * 18];
                        for (int k = 0; k < 3; k++)
                        {
                            int o = 18 * k;
                            Wire.U32(r, o, 0x20001000 + 0x400 * k + (sim.Ms / 100 % 16) * 4); Wire.U32(r, o + 4, 0x20001000 + 0x400 * k + 0x3FC);
                            Wire.U16(r, o + 8, 0x400); Wire.U16(r, o + 10, 10 - k); Wire.U16(r, o + 12, k + 1);
                            Wire.U16(r, o + 14, k == 0 ? 1 : 2); Wire.U16(r, o + 16, 10);
                        }
                        return r;
                    }
                case "KS":
                    {
                        byte[] r = new byte[2 * 14];
                        for (int k = 0; k < 2; k++)
                        {
                            int o = 14 * k;
                            Wire.U16(r, o, k + 1); Wire.U16(r, o + 2, k); Wire.U16(r, o + 4, (int)(sim.Ms / 10 % 1000));
                            Wire.U16(r, o + 6, 1000); Wire.U16(r, o + 8, 0); Wire.U16(r, o + 10, 0); Wire.U16(r, o + 12, 0);
                        }
                        return r;
                    }
            }
            return null;
        }

        void FieldsRead(int type, byte[] p, Dictionary<int, int> store)
        {
            int n = p.Length > 0 ? p[0] : 0;
            if (n == 0 || p.Length != 1 + 2 * n || 1 + 4 * n > 255) { Nak(type); return; }
            byte[] r = new byte[1 + 4 * n];
            r[0] = (byte)n;
            for (int i = 0; i < n; i++)
            {
                int id = Wire.R16(p, 1 + 2 * i);
                Wire.U16(r, 1 + 4 * i, id);
                Wire.U16(r, 3 + 4 * i, Field(store, id));
            }
            Send(Wire.Name(type), r);
        }

        void FieldsWrite(int type, byte[] p, Dictionary<int, int> store)
        {
            int n = p.Length > 0 ? p[0] : 0;
            if (n == 0 || p.Length != 1 + 4 * n) { Nak(type); return; }
            for (int i = 0; i < n; i++)       // reject an output type this unit cannot stream
                if (Wire.R16(p, 1 + 4 * i) == F_TYPE && !Sensors.Types.Contains(Wire.Name(Wire.R16(p, 3 + 4 * i)))) { Nak(type); return; }
            byte[] r = new byte[1 + 2 * n];
            r[0] = (byte)n;
            for (int i = 0; i < n; i++)
            {
                int id = Wire.R16(p, 1 + 4 * i), v = Wire.R16(p, 3 + 4 * i);
                if (id == F_PRODCFG) { if (store == rom) ee[F_PRODCFG] = (ushort)v; }
                else store[id] = v;
                Wire.U16(r, 1 + 2 * i, id);
            }
            Send(Wire.Name(type), r);
        }

        // Software reset: EEPROM fields become active, lock state re-evaluated, ID re-read from EEPROM.
        void Reset()
        {
            ram.Clear();
            foreach (var kv in rom) ram[kv.Key] = kv.Value;
            ueUnlocked = false;
            lockedAtReset = IsLockedImage();
            cal = 0; timers.Clear(); sim.FastTurn = false;
            uint sn = (uint)(ee[256] | ee[257] << 16);
            var m = new StringBuilder();
            for (int a = 258; a < 322 && ee[a] != 0; a++)
            {
                if (ee[a] < 0x20 || ee[a] > 0x7E) { m.Length = 0; break; }
                m.Append((char)ee[a]);
            }
            if (sn != 0xFFFFFFFF && m.Length > 0) { serial = sn; model = m.ToString(); }
        }

        // ---------------------------------------------------------------- calibration (WC)
        void Calibrate(int type, byte[] p)
        {
            int req = p.Length == 2 ? Wire.R16(p, 0) : -1;
            switch (req)
            {
                case 0x06:
                    Send("WC", p);
                    cal = 6; levR = levP = 0; levN = 0;
                    timers.Add(new KeyValuePair<long, Action>(Now + 3000, () =>
                    {
                        if (cal != 6) return;
                        cal = 0;
                        double r = levN > 0 ? levR / levN : 0, pt = levN > 0 ? levP / levN : 0;
                        byte[] cb = new byte[4];
                        Wire.U16(cb, 0, Wire.S16(r * 65536 / 360)); Wire.U16(cb, 2, Wire.S16(pt * 65536 / 360));
                        foreach (var d in new[] { ram, rom }) { d[23] = Wire.R16(cb, 0); d[24] = Wire.R16(cb, 2); }
                        Send("CB", cb);
                    }));
                    break;
                case 0x09:
                case 0x0C:
                    Send("WC", p);
                    cal = req; magN = 0; sim.FastTurn = true;
                    if (req == 0x0C)
                        timers.Add(new KeyValuePair<long, Action>(Now + 8000, () => { if (cal == 0x0C) EndMag(0x0C); }));
                    break;
                case 0x0B: EndMag(0x0B); break;
                case 0x0E:
                    Send("WC", p);
                    foreach (var d in new[] { ram, rom })
                    { d[9] = magResult[0] & 0xFFFF; d[10] = magResult[1] & 0xFFFF; d[11] = magResult[2]; d[14] = magResult[3]; }
                    break;
                default: Nak(type); break;
            }
        }

        void SampleMag()
        {
            double x = sim.Mx, y = sim.My;
            if (magN == 0) { mnX = mxX = x; mnY = mxY = y; sX = sY = sXX = sYY = sXY = 0; }
            mnX = Math.Min(mnX, x); mxX = Math.Max(mxX, x); mnY = Math.Min(mnY, y); mxY = Math.Max(mxY, y);
            sX += x; sY += y; sXX += x * x; sYY += y * y; sXY += x * y; magN++;
        }

        // Ends a mag alignment: hard iron = centre of the x/y samples, soft iron ratio and angle from
        // their covariance; replies CD (request, x, y, ratio, angle).
        void EndMag(int req)
        {
            if ((cal == 9 || cal == 12) && magN >= 10)
            {
                double cx = (mnX + mxX) / 2, cy = (mnY + mxY) / 2, n = magN;
                double vxx = sXX / n - 2 * cx * sX / n + cx * cx, vyy = sYY / n - 2 * cy * sY / n + cy * cy;
                double vxy = sXY / n - cx * sY / n - cy * sX / n + cx * cy;
                double mid = (vxx + vyy) / 2, dev = Math.Sqrt((vxx - vyy) * (vxx - vyy) / 4 + vxy * vxy);
                double ratio = Math.Sqrt(Math.Max(0, mid - dev) / Math.Max(1e-12, mid + dev));
                double ang = 0.5 * Math.Atan2(2 * vxy, vxx - vyy) * 180 / Math.PI;
                if (ang < 0) ang += 360;
                magResult = new[] { Wire.S16(cx * 32768), Wire.S16(cy * 32768), Math.Min(65535, (int)Math.Round(ratio * 32768)), (int)Math.Round(ang * 65536 / 360) & 0xFFFF };
            }
            cal = 0; sim.FastTurn = false;
            byte[] r = new byte[10];
            Wire.U16(r, 0, req);
            for (int i = 0; i < 4; i++) Wire.U16(r, 2 + 2 * i, magResult[i]);
            Send("CD", r);
        }

        // ---------------------------------------------------------------- main
        static int Main(string[] args)
        {
            string path = null, mdl = "GZ425 5020-1234-01", flashFile = null;
            uint sn = 1234567;
            int prod = 0x0005;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--model": mdl = args[++i]; break;
                        case "--serial": sn = (uint)Num(args[++i]); break;
                        case "--prodcfg": prod = (int)Num(args[++i]) & 0xFFFF; break;
                        case "--flash": flashFile = args[++i]; break;
                        default: if (path == null && !args[i].StartsWith("--")) path = args[i]; else throw new ArgumentException(args[i]); break;
                    }
                }
                if (path == null) throw new ArgumentException("pty path missing");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("bad arguments (" + e.Message + ")\nusage: mono unit-standin.exe <pty-path> [--model \"GZ425 5020-1234-01\"] [--serial N] [--prodcfg 0x0005] [--flash file]");
                return 2;
            }
            Unit u;
            Stream rd;
            try
            {
                u = new Unit(sn, mdl, prod, flashFile);
                rd = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1, false);
                u.wr = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1, false);
            }
            catch (Exception e) { Console.Error.WriteLine("cannot start: " + e.Message); return 1; }
            Console.Error.WriteLine("unit stand-in on {0}: serial {1}, model \"{2}\", product config 0x{3:X4}, {4}",
                                    path, sn, mdl, prod, u.Locked ? "EEPROM locked" : "EEPROM unlocked");
            new Thread(u.TickLoop) { IsBackground = true }.Start();
            u.ReaderLoop(rd);
            return 0;
        }

        static long Num(string s)
        {
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt64(s.Substring(2), 16) : long.Parse(s);
        }
    }
}
