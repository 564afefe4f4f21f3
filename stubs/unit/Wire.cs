// Plain stand-in for the navigation unit (a device), used to run and test the program without hardware.
// Wire helpers: CRC-16 (poly 0x1021, init 0xFFFF, no reflection, xorout 0), framing, big-endian packing.
using System;

namespace UnitStandIn
{
    static class Wire
    {
        public static ushort Crc(byte[] d, int off, int n)
        {
            uint c = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                c ^= (uint)d[off + i] << 8;
                for (int b = 0; b < 8; b++)
                    c = ((c & 0x8000) != 0) ? ((c << 1) ^ 0x1021) & 0xFFFF : (c << 1) & 0xFFFF;
            }
            return (ushort)c;
        }

        // 55 55 | type(2) | len(1) | payload | crc(2) over type+len+payload, high byte first
        public static byte[] Frame(int type, byte[] p)
        {
            byte[] f = new byte[p.Length + 7];
            f[0] = 0x55; f[1] = 0x55;
            U16(f, 2, type);
            f[4] = (byte)p.Length;
            Array.Copy(p, 0, f, 5, p.Length);
            U16(f, 5 + p.Length, Crc(f, 2, 3 + p.Length));
            return f;
        }

        public static int T(string s) { return (s[0] << 8) | s[1]; }

        public static string Name(int t)
        {
            char a = (char)(t >> 8), b = (char)(t & 0xFF);
            if (a >= 0x20 && a < 0x7F && b >= 0x20 && b < 0x7F) return "" + a + b;
            return "0x" + t.ToString("X4");
        }

        public static void U16(byte[] b, int o, int v) { b[o] = (byte)(v >> 8); b[o + 1] = (byte)v; }
        public static void U32(byte[] b, int o, long v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
        public static void L16(byte[] b, int o, int v) { b[o] = (byte)v; b[o + 1] = (byte)(v >> 8); }
        public static void L32(byte[] b, int o, long v) { b[o] = (byte)v; b[o + 1] = (byte)(v >> 8); b[o + 2] = (byte)(v >> 16); b[o + 3] = (byte)(v >> 24); }
        public static void F32(byte[] b, int o, double v) { byte[] x = BitConverter.GetBytes((float)v); if (!BitConverter.IsLittleEndian) Array.Reverse(x); Array.Copy(x, 0, b, o, 4); }
        public static int R16(byte[] b, int o) { return (b[o] << 8) | b[o + 1]; }
        public static uint R32(byte[] b, int o) { return ((uint)b[o] << 24) | ((uint)b[o + 1] << 16) | ((uint)b[o + 2] << 8) | b[o + 3]; }

        // clamp and round to a signed 16-bit count
        public static int S16(double v) { v = Math.Round(v); return v > 32767 ? 32767 : v < -32768 ? -32768 : (int)v; }
        public static long S32(double v) { v = Math.Round(v); return v > int.MaxValue ? int.MaxValue : v < int.MinValue ? int.MinValue : (long)v; }
    }
}
