// Plain stand-in for the navigation unit (a device), used to run and test the program without hardware.
// Simulated motion and the payloads of the data packets the stand-in streams, computed from time and state.
using System;
using System.Collections.Generic;

namespace UnitStandIn
{
    class Sensors
    {
        // Every data packet type this stand-in produces (GP and continuous output).
        public static readonly HashSet<string> Types = new HashSet<string> {
            "A0","A1","A2","A3","A4","A5","A6","A7","AU","N0","N1","S0","S1","S2","S3","SM",
            "F0","F1","F2","F3","F4","F5","F6","F7","FM","T0","T1","B1","B2","U1","U2" };

        // Magnetometer disturbances the mag alignment is supposed to find.
        public const double HardX = 0.031, HardY = -0.017, SoftAngleDeg = 15, SoftRatio = 0.93;

        readonly Random rng;
        public bool FastTurn;        // set during mag alignment: the "user" turns the unit 45 deg/s, nearly level
        public bool EepromUnlocked;  // reported in T0/T1
        public uint Ms;              // ms since start (time ITOW)
        double t, yaw = 30;
        ushort counter;
        public double Roll, Pitch, Yaw, P, Q, R, Ax, Ay, Az, Mx, My, Mz, TBoard, Alt;
        double[] tRate = new double[3], tAcc = new double[3];

        public Sensors(int seed) { rng = new Random(seed); }

        double N(double a) { return (rng.NextDouble() - 0.5) * 2 * a; }

        public void Update(long nowMs)
        {
            double nt = nowMs / 1000.0, dt = nt - t;
            t = nt; Ms = (uint)nowMs;
            double yawRate = FastTurn ? 45 : 6, amp = FastTurn ? 0.1 : 1;
            yaw += yawRate * dt;
            while (yaw > 180) yaw -= 360;
            double w1 = 2 * Math.PI / 20, w2 = 2 * Math.PI / 30;
            Roll = 0.7 + amp * 8 * Math.Sin(w1 * t);
            Pitch = -0.4 + amp * 4 * Math.Sin(w2 * t + 1);
            Yaw = yaw;
            P = amp * 8 * w1 * Math.Cos(w1 * t) + N(0.05);
            Q = amp * 4 * w2 * Math.Cos(w2 * t + 1) + N(0.05);
            R = yawRate + N(0.05);
            double f = Roll * Math.PI / 180, th = Pitch * Math.PI / 180, ps = Yaw * Math.PI / 180;
            double cf = Math.Cos(f), sf = Math.Sin(f), ct = Math.Cos(th), st = Math.Sin(th), cp = Math.Cos(ps), sp = Math.Sin(ps);
            // specific force in body axes (z down: -1 g when level)
            Ax = st + N(0.002); Ay = -sf * ct + N(0.002); Az = -cf * ct + N(0.002);
            // earth field (N 0.22 G, D 0.40 G) rotated into body axes, then soft and hard iron
            double mn = 0.22, md = 0.40;
            double bx = ct * cp * mn - st * md;
            double by = (sf * st * cp - cf * sp) * mn + sf * ct * md;
            double bz = (cf * st * cp + sf * sp) * mn + cf * ct * md;
            double a = SoftAngleDeg * Math.PI / 180, ca = Math.Cos(a), sa = Math.Sin(a);
            double u = ca * bx + sa * by, v = (-sa * bx + ca * by) * SoftRatio;
            Mx = ca * u - sa * v + HardX + N(0.0005);
            My = sa * u + ca * v + HardY + N(0.0005);
            Mz = bz + N(0.0005);
            TBoard = 25 + 0.4 * Math.Sin(t / 90);
            for (int i = 0; i < 3; i++) { tRate[i] = TBoard + 0.3 * i + N(0.02); tAcc[i] = TBoard - 0.2 * i + N(0.02); }
            Alt = 100 + 5 * Math.Sin(t / 40);
        }

        // ---- field encoders (big-endian unless noted) ----
        byte[] b;
        void I16(int o, double v) { Wire.U16(b, o, Wire.S16(v)); }
        void Ang(int o, double d) { while (d > 180) d -= 360; while (d < -180) d += 360; I16(o, d * 65536 / 360); }
        void Rt(int o, double dps) { I16(o, dps / 0.01922607421875); }
        void Ac(int o, double g) { I16(o, g * 32768 / 10); }
        void Mg(int o, double gauss) { I16(o, gauss * 32768); }
        void Tp(int o, double c) { I16(o, c * 32768 / 100); }
        void U16(int o, int v) { Wire.U16(b, o, v); }
        void U32(int o, long v) { Wire.U32(b, o, v); }
        void Att(int o) { Ang(o, Roll); Ang(o + 2, Pitch); Ang(o + 4, Yaw); }
        void Rates(int o) { Rt(o, P); Rt(o + 2, Q); Rt(o + 4, R); }
        void Accs(int o) { Ac(o, Ax); Ac(o + 2, Ay); Ac(o + 4, Az); }
        void Mags(int o) { Mg(o, Mx); Mg(o + 2, My); Mg(o + 4, Mz); }
        void RTemps(int o) { for (int i = 0; i < 3; i++) Tp(o + 2 * i, tRate[i]); }
        void ATemps(int o) { for (int i = 0; i < 3; i++) Tp(o + 2 * i, tAcc[i]); }
        double Aspd { get { return 50 + 2 * Math.Sin(t / 25); } }
        double DynP { get { return 0.5 * 1.225 * Aspd * Aspd / 1000; } }   // kPa
        void Sp(int o) { U16(o, (int)(101.2 * 512)); }
        void Dp(int o) { U16(o, (int)(DynP * 1024)); }
        void AltI32(int o, double m) { U32(o, Wire.S32(m * 8)); }
        void Vel(int o) { double ps = Yaw * Math.PI / 180; I16(o, 2 * Math.Cos(ps) * 128); I16(o + 2, 2 * Math.Sin(ps) * 128); I16(o + 4, N(0.05) * 128); }
        void LonLat(int o) { U32(o, Wire.S32((-122.68 + t * 1e-6) * 4294967296.0 / 360)); U32(o + 4, Wire.S32((45.52 + t * 1e-6) * 4294967296.0 / 360)); }
        // raw ADC-like counts
        uint CA(double g) { return (uint)(4194304 + g * 1048576 + N(40)); }
        uint CR(double dps) { return (uint)(4194304 + dps * 20000 + N(40)); }
        uint CM(double gauss) { return (uint)(4194304 + gauss * 4000000 + N(40)); }
        uint CT(double c) { return (uint)(2000000 + c * 40000 + N(20)); }
        uint CV(double volts) { return (uint)(volts * 1000000 + N(200)); }
        void Cnts(int o, params uint[] v) { for (int i = 0; i < v.Length; i++) U32(o + 4 * i, v[i]); }

        // Returns the payload of data packet `name`, or null if this stand-in does not produce it.
        public byte[] Build(string name)
        {
            counter++;
            uint ms = Ms;
            switch (name)
            {
                case "A0": b = new byte[30]; Att(0); Rates(6); Accs(12); Mags(18); Tp(24, tRate[0]); U16(26, (int)(ms & 0xFFFF)); break;
                case "A1": b = new byte[32]; Att(0); Rates(6); Accs(12); Mags(18); Tp(24, tRate[0]); U32(26, ms); break;
                case "A2": b = new byte[30]; Att(0); Rates(6); Accs(12); RTemps(18); U32(24, ms); break;
                case "A3":
                    b = new byte[52]; Att(0); Rates(6); Rt(12, R); Accs(14);
                    U16(20, (int)(Aspd * 1.02 * 128)); U16(22, (int)(Aspd * 128));
                    AltI32(24, Alt); AltI32(28, Alt + 3); AltI32(32, Alt + 40);
                    I16(36, 5.0 / 40 * Math.Cos(t / 40) * 128); Ang(38, N(0.2)); Tp(40, 15 + N(0.05));
                    I16(42, 2.0 / 25 * Math.Cos(t / 25) * 65536 / 200); U16(44, 29920); U32(46, ms); break;
                case "A4": b = new byte[38]; Att(0); Rates(6); Accs(12); Mags(18); RTemps(24); Tp(30, TBoard + 0.5); U32(32, ms); break;
                case "A5":
                    b = new byte[62]; Att(0); Rates(6); Accs(12); Sp(18); Dp(20); AltI32(22, Alt + 3); U16(26, (int)(Aspd * 128));
                    Mags(28); RTemps(34); ATemps(40); Tp(46, TBoard + 1); Tp(48, TBoard + 1.2); Tp(50, 15); U32(52, ms); break;
                case "A6": b = new byte[10]; Ang(0, Roll); Ang(2, Pitch); U32(4, ms); break;
                case "A7": b = new byte[16]; Ang(0, Roll); Ang(2, Pitch); Accs(4); U32(10, ms); break;
                case "AU":
                    b = new byte[42]; Att(0); Rates(6); Accs(12); Rt(18, P * 0.5); Rt(20, Q * 0.5); Rt(22, 0); Ac(24, N(0.002)); Ac(26, R * 0.003); Ac(28, 0);
                    I16(30, Yaw / 0.0054914881933); U32(32, ms);
                    U32(38, Wire.Crc(b, 0, 38)); break;
                case "N0": b = new byte[32]; Att(0); Rates(6); Vel(12); LonLat(18); I16(26, Alt * 4); U16(28, (int)(ms & 0xFFFF)); break;
                case "N1": b = new byte[42]; Att(0); Rates(6); Accs(12); Vel(18); LonLat(24); I16(32, Alt * 4); Tp(34, tRate[0]); U32(36, ms); break;
                case "S0": b = new byte[30]; Accs(0); Rates(6); Mags(12); RTemps(18); Tp(24, TBoard); U16(26, (int)(ms & 0xFFFF)); break;
                case "S1": b = new byte[24]; Accs(0); Rates(6); RTemps(12); Tp(18, TBoard); U16(20, counter); break;
                case "S2":
                    {
                        b = new byte[28]; double dt = 0.01, g = 9.80665, k = Math.PI / 180 / 5.120213277435059e-9;
                        U32(0, Wire.S32(Ax * g * dt * 2147483648.0 / 100)); U32(4, Wire.S32(Ay * g * dt * 2147483648.0 / 100)); U32(8, Wire.S32(Az * g * dt * 2147483648.0 / 100));
                        U32(12, Wire.S32(P * dt * k)); U32(16, Wire.S32(Q * dt * k)); U32(20, Wire.S32(R * dt * k)); U16(24, counter); break;
                    }
                case "S3":
                    b = new byte[54]; Accs(0); Rates(6); Sp(12); Dp(14); AltI32(16, Alt + 3); U16(20, (int)(Aspd * 128));
                    Ac(22, Ax + N(0.003)); Ac(24, Ay + N(0.003)); Ac(26, Az + N(0.003)); Mags(28); Tp(34, TBoard + 0.5); RTemps(36); Tp(42, TBoard);
                    Tp(44, TBoard + 1); Tp(46, TBoard + 1.2); Tp(48, 15); U16(50, counter); break;
                case "SM":
                    b = new byte[62];
                    for (int k = 0; k < 4; k++)
                    {
                        int o = 14 * k;
                        Ac(o, Ax + N(0.003)); Ac(o + 2, Ay + N(0.003)); Ac(o + 4, Az + N(0.003));
                        Rt(o + 6, P + N(0.1)); Rt(o + 8, Q + N(0.1)); Rt(o + 10, R + N(0.1)); Tp(o + 12, TBoard + 0.1 * k);
                    }
                    Wire.L16(b, 56, 0x000F); U16(58, counter); break;
                case "F0": b = new byte[54]; Cnts(0, CA(Ax), CA(Ay), CA(Az), CR(P), CR(Q), CR(R), CM(Mx), CM(My), CM(Mz), CT(tRate[0]), CT(tRate[1]), CT(tRate[2]), CT(TBoard)); break;
                case "F1": b = new byte[54]; Cnts(0, CA(Ax), CA(Ay), CA(Az), CR(P), CR(Q), CR(R), CT(tAcc[0]), CT(tAcc[1]), CT(tAcc[2]), CT(tRate[0]), CT(tRate[1]), CT(tRate[2]), CT(TBoard)); break;
                case "F2": b = new byte[66]; Cnts(0, CA(Ax), CA(Ay), CA(Az), CR(P), CR(Q), CR(R), CM(Mx), CM(My), CM(Mz), CT(tAcc[0]), CT(tAcc[1]), CT(tAcc[2]), CT(tRate[0]), CT(tRate[1]), CT(tRate[2]), CT(TBoard)); break;
                case "F3": b = new byte[38]; Cnts(0, CT(TBoard), CV(0.12), CV(12.0), CV(5.0), CV(3.3), CV(2.0), CV(2.5), CV(6.0), CV(0.001)); break;
                case "F4": b = new byte[54]; Cnts(0, CA(Ax), CA(Ay), CA(Az), CM(Mx), CM(My), CM(Mz), CT(tAcc[0]), CT(tAcc[1]), CT(tAcc[2]), CT(TBoard + 0.5), CT(TBoard + 0.5), CT(TBoard + 0.5), CT(TBoard)); break;
                case "F5": b = new byte[70]; F5(0); break;
                case "F6": b = new byte[66]; F6(0); break;
                case "F7": b = new byte[134]; F5(0); F6(68); break;
                case "FM":
                    b = new byte[116];
                    for (int k = 0; k < 4; k++)
                    {
                        int o = 28 * k;
                        Wire.L32(b, o, (long)(Ax * 1048576 + N(40))); Wire.L32(b, o + 4, (long)(Ay * 1048576 + N(40))); Wire.L32(b, o + 8, (long)(Az * 1048576 + N(40)));
                        Wire.L32(b, o + 12, (long)(P * 20000 + N(40))); Wire.L32(b, o + 16, (long)(Q * 20000 + N(40))); Wire.L32(b, o + 20, (long)(R * 20000 + N(40)));
                        Wire.L32(b, o + 24, (long)(TBoard * 40000 + N(20)));
                    }
                    Wire.L16(b, 112, 0x000F); Wire.L16(b, 114, counter); return b;   // no BIT word in FM
                case "T0": b = new byte[28]; if (EepromUnlocked) { U16(2, 0x0008); U16(20, 0x0008); } return b;
                case "T1": b = new byte[32]; if (EepromUnlocked) { U16(2, 0x0008); U16(24, 0x0008); } return b;
                case "B1": b = new byte[18]; Att(0); Rt(6, R); Ac(8, Ax); Ac(10, Ay); U32(12, ms); break;
                case "B2": b = new byte[10]; Ang(0, Roll); Ang(2, Pitch); Rt(4, R); Ac(6, Ax); U16(8, (int)(ms & 0xFFFF)); return b;
                case "U1":
                case "U2": b = new byte[24]; Cnts(0, CA(Ax), CA(Ay), CR(P), CR(Q), ms, counter); return b;
                default: return null;
            }
            return b;   // BIT words are left 0 (no faults)
        }

        void F5(int o)
        {
            Cnts(o, CA(Ax), CA(Ay), CA(Az), CR(P), CR(Q), CR(R), CV(101.2 / 50), CV(DynP / 5), CT(15),
                 CT(tAcc[0]), CT(tAcc[1]), CT(tAcc[2]), CT(tRate[0]), CT(tRate[1]), CT(tRate[2]), CT(TBoard + 1), CT(TBoard + 1.2));
        }

        void F6(int o)
        {
            Cnts(o, CV(2.0), CV(2.0), CV(2.5), CV(3.3), CV(3.3), CV(4.0), CV(5.0), CV(6.0),
                 CV(0.010), CV(0.010), CV(0.010), CV(0.020), CV(0.020), CV(0.020), CV(0.005), CV(0.005));
        }
    }
}
