using System;
using System.Windows.Forms;
using GARVEZA.NavView;
using Garveza.packetLib;
using Xunit;

namespace Tests
{
    // Graph, horizon, compass and packet statistics windows, fed through Form_navView's receive path and GUI-timer step.
    public class GraphicsTests
    {
        internal static byte[] angle1Frame(double roll, double pitch, double yaw)
        {
            navDataPacket p = navDataPacket.garvezaPacketEnumToNavDataPacket(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1);
            p.setFieldValue(dataFieldEnum.GARVEZA_ROLL, roll);
            p.setFieldValue(dataFieldEnum.GARVEZA_PITCH, pitch);
            p.setFieldValue(dataFieldEnum.GARVEZA_YAW, yaw);
            p.setDataArrayFromFieldData();
            return p.buildPacket();
        }

        // Hands frames to the program's serial receive channel, then runs one GUI-timer step at timeConnected.
        internal static void receive(Form_navView form, double timeConnectedSec, params byte[][] frames)
        {
            navViewApp app = Priv.Get<navViewApp>(form, "navApp");
            foreach (byte[] f in frames)
                app.navComm.rxChan.handleRxChars(form, f, f.Length);
            form.navViewProcessNewPackets(TimeSpan.FromSeconds(timeConnectedSec), DateTime.Now, DateTime.Now);
        }

        [Fact]
        public void AnglePacketsAppendPointsToTheirGraph()
        {
            using (Form_navView form = new Form_navView())
            {
                Priv.Get<navViewApp>(form, "navApp").unitInfo.contPacketType = garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
                NationalInstruments.UI.WaveformPlot rollPlot = Priv.Get<graphicsView>(form, "angle1Graph").garvezaGraphCtls[0].plot1;

                receive(form, 1.0, angle1Frame(1, 0, 0), angle1Frame(2, 0, 0), angle1Frame(3, 0, 0), angle1Frame(4, 0, 0), angle1Frame(5, 0, 0));
                Assert.Equal(5, rollPlot.HistoryCount);
                double x, y;
                rollPlot.GetDataPoint(4, out x, out y);
                Assert.Equal(5.0, y, 1);

                // No time has passed since the last point: the batch is not graphed.
                receive(form, x, angle1Frame(6, 0, 0));
                Assert.Equal(5, rollPlot.HistoryCount);

                // The next batch spreads the time since the last point over its packets.
                receive(form, x + 1.0, angle1Frame(7, 0, 0), angle1Frame(8, 0, 0));
                Assert.Equal(7, rollPlot.HistoryCount);
                double x2, y2;
                rollPlot.GetDataPoint(6, out x2, out y2);
                Assert.Equal(8.0, y2, 1);
                Assert.Equal(x + 1.0, x2, 3);
            }
        }

        [Fact]
        public void HorizonAndCompassGetRollPitchAndHeading()
        {
            using (Form_navView form = new Form_navView())
            {
                Priv.Call(form, "menuItem_horizon_Click", form, EventArgs.Empty);
                Priv.Call(form, "menuItem_compass_Click", form, EventArgs.Empty);

                receive(form, 1.0, angle1Frame(10, -20, 170));
                Assert.Equal(10f, NavGUI.HorizonView.Roll, 1);
                Assert.Equal(-20f, NavGUI.HorizonView.Pitch, 1);
                Assert.Equal(170f, NavGUI.CompassView.Heading, 1);

                // A negative yaw is shown as a heading in 0..360.
                receive(form, 2.0, angle1Frame(0, 0, -30));
                Assert.Equal(330f, NavGUI.CompassView.Heading, 1);
            }
        }

        [Fact]
        public void PacketStatsCountGoodAndCrcFailedPackets()
        {
            using (Form_navView form = new Form_navView())
            {
                byte[] bad = angle1Frame(0, 0, 0);
                bad[bad.Length - 1] ^= 1;
                receive(form, 1.0, angle1Frame(0, 0, 0), bad, angle1Frame(0, 0, 0));

                packetStatsForm stats = Priv.Get<packetStatsForm>(form, "packetStatsView");
                Assert.Equal("2", Priv.Get<Label>(stats, "label_goodRxCount").Text);
                Assert.Equal("1", Priv.Get<Label>(stats, "label_crcBadRxCount").Text);
            }
        }
    }
}
