/*
 * Tests the packet library along the path navViewComm2 uses. Frames are built with
 * navPacket.buildPacket and fed into an rxChannel whose receive buffer is a navPacket. Good frames
 * reach rxHandler and bad checksums reach crcFailHandler, and each handler stores a Copy of the
 * packet it is given. Separate tests decode an angle packet payload into engineering values and
 * check the least-squares line fit.
 */
using System;
using System.Collections.Generic;
using Garveza.packetLib;
using Xunit;

namespace Tests
{
    // The packet library as navViewComm2 joins it: a navPacket frame fed to an rxChannel whose buffer is a navPacket.
    public class PacketLibTests
    {
        /// <summary>
        /// dataBytes is set to the payload length before setData copies that many bytes in, and
        /// buildPacket then adds the framing and checksum.
        /// </summary>
        static byte[] frame(int id, byte[] payload)
        {
            navPacket p = new navPacket();
            p.id = id;
            p.dataBytes = payload.Length;
            p.setData(payload, payload.Length);
            return p.buildPacket();
        }

        static Garveza.rxChannel.rxChannel channel(List<packet> good, List<packet> bad)
        {
            Garveza.rxChannel.rxChannel rx = new Garveza.rxChannel.rxChannel();
            rx.rxPacket = new navPacket();
            rx.rxHandler = p => good.Add(p.Copy());
            rx.crcFailHandler = p => bad.Add(p.Copy());
            return rx;
        }

        [Fact]
        public void FrameFedByteByByteReachesRxHandler()
        {
            // An empty payload still gives a seven-byte frame, so every frame carries seven bytes
            // of overhead around its payload.
            Assert.Equal(new byte[] { 0x55, 0x55, 0x50, 0x4B, 0x00, 0x43, 0x64 }, frame(0x504B, new byte[0]));

            // The payload repeats the frame's first two bytes, yet the receiver still yields
            // exactly one packet with the payload intact.
            byte[] payload = { 1, 2, 3, 0x55, 0x55, 250 };
            byte[] f = frame(0x4348, payload);
            List<packet> good = new List<packet>(), bad = new List<packet>();
            Garveza.rxChannel.rxChannel rx = channel(good, bad);
            // Feeding one byte at a time checks that the parser keeps its state between calls; the
            // other tests pass the whole buffer to handleRxChars at once.
            foreach (byte b in f)
                rx.handleOneChar(this, b);

            Assert.Single(good);
            Assert.Empty(bad);
            Assert.Equal(0x4348, good[0].id);
            Assert.Equal(payload, good[0].data);
        }

        [Fact]
        public void CorruptedCrcGoesToCrcFailHandler()
        {
            byte[] f = frame(0x504B, new byte[] { 9 });
            // Flipping the lowest bit of the last byte breaks only the checksum. The frame then
            // goes to crcFailHandler, and crcErrors counts exactly 1.
            f[f.Length - 1] ^= 0x01;
            List<packet> good = new List<packet>(), bad = new List<packet>();
            Garveza.rxChannel.rxChannel rx = channel(good, bad);
            rx.handleRxChars(this, f, f.Length);

            Assert.Empty(good);
            Assert.Single(bad);
            Assert.Equal(1, rx.crcErrors);
        }

        [Fact]
        public void GarbageBeforePreambleIsSkipped()
        {
            byte[] f = frame(0x4944, new byte[] { 0, 0, 0, 7 });
            byte[] input = new byte[f.Length + 5];
            // The five leading bytes are discarded before the frame is found, and the id and
            // payload still come through unchanged.
            new byte[] { 0x00, 0x13, 0xFF, 0x42, 0xAA }.CopyTo(input, 0);
            f.CopyTo(input, 5);
            List<packet> good = new List<packet>(), bad = new List<packet>();
            Garveza.rxChannel.rxChannel rx = channel(good, bad);
            rx.handleRxChars(this, input, input.Length);

            Assert.Single(good);
            Assert.Equal(0x4944, good[0].id);
            Assert.Equal(7, good[0].data[3]);
        }

        [Fact]
        public void Angle1DecodesEngineeringValues()
        {
            // The payload is sized to expectedDataBytes, and every byte not set below stays zero.
            byte[] payload = new byte[garvezaPacket_angle1.expectedDataBytes];
            payload[0] = 0x20;                      // roll 8192 = 45 deg
            payload[16] = 0x0C; payload[17] = 0xCD; // z accel 3277 = 1.0001 g
            payload[24] = 0x20;                     // x rate temp 8192 = 25 C
            payload[29] = 100;                      // time 100 ms
            navPacket p = new navPacket();
            p.id = (int)garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
            p.dataBytes = payload.Length;
            p.setData(payload, payload.Length);

            garvezaPacket_angle1 a1 = new garvezaPacket_angle1(p);

            Assert.Equal(45.0, a1.getFieldValue(dataFieldEnum.GARVEZA_ROLL), 3);
            Assert.Equal(1.0001, a1.getFieldValue(dataFieldEnum.GARVEZA_Z_ACCEL), 4);
            Assert.Equal(25.0, a1.getFieldValue(dataFieldEnum.GARVEZA_X_RATE_TEMP), 3);
            // A default navPacket, with no id or data set, is rejected by the constructor with
            // InvalidBasePacketException.
            Assert.Throws<InvalidBasePacketException>(() => new garvezaPacket_angle1(new navPacket()));
        }

        [Fact]
        public void LeastSquareFitGivesSlopeOffsetAndRms()
        {
            // The result is slope, offset and RMS residual. For y = 2x + 1 the fit is exact, so
            // the RMS is 0.
            float[] fit = LinearFit.LeastSquareFit(new float[] { 0, 1, 2, 3 }, new float[] { 1, 3, 5, 7 });
            Assert.Equal(2.0, fit[0], 5);
            Assert.Equal(1.0, fit[1], 5);
            Assert.Equal(0.0, fit[2], 5);

            // With means 1.5 and 1, the slope is 2 / 5 = 0.4 and the offset is 1 − 0.4 × 1.5 =
            // 0.4. The residuals are −0.4, 1.2, −1.2 and 0.4, so the RMS is √(3.2 / 4) = √0.8.
            fit = LinearFit.LeastSquareFit(new float[] { 0, 1, 2, 3 }, new float[] { 0, 2, 0, 2 });
            Assert.Equal(0.4, fit[0], 5);
            Assert.Equal(0.4, fit[1], 5);
            Assert.Equal(Math.Sqrt(0.8), fit[2], 5);
            // Arrays of unequal length give NaN rather than an exception.
            Assert.True(float.IsNaN(LinearFit.LeastSquareFit(new float[] { 1 }, new float[0])[0]));
        }
    }
}
