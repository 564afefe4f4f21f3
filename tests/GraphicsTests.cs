using System;
using System.IO;
using System.Windows.Forms;
using GARVEZA.NavView;
using Garveza.packetLib;
using Xunit;

namespace Tests
{
    // Graph, horizon, compass and packet statistics windows opened from the View menu, fed through Form_navView's receive path
    // (frames handed to it, or the stand-in) and GUI-timer step.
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

        // The factory graphs' units switch rescales each graph's history from its old default range to the new one.
        [Fact]
        public void GraphHistoryFollowsARangeChangeAndAClickLeavesTheYAxis()
        {
            using (Form_navView form = new Form_navView())
            {
                NavGUI.garvezaGraphCtl g = Priv.Get<graphicsView>(form, "angle1Graph").garvezaGraphCtls[0];
                g.setYAxisDefaultRange(10, 20);
                g.graphPointsAdd(1, new[] { 15.0 }, new[] { 15.0 }, new[] { 15.0 }, new[] { 15.0 });
                g.textPointAdd(15, 15, 15, 15);
                // 15 is halfway up 10..20, so it is halfway up 0..100 after the change.
                g.remapHistory(0, 100);
                double x, y;
                g.plot1.GetDataPoint(0, out x, out y);
                Assert.Equal(50.0, y, 3);
                Assert.Equal("50.000", Priv.Get<TextBox>(g, "textBox_value1").Text);

                // A left click without a drag leaves the Y axis as it was.
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 100, 60, 0);
                Priv.Call(g, "graph_MouseDown", g, click);
                Priv.Call(g, "graph_MouseUp", g, click);
                NationalInstruments.UI.Range r = Priv.Get<NationalInstruments.UI.YAxis>(g, "yAxis_all").Range;
                Assert.Equal(new[] { 0.0, 100.0 }, new[] { r.Minimum, r.Maximum });
            }
        }

        [Fact]
        public void HorizonAndCompassGetRollPitchAndHeading()
        {
            using (Form_navView form = new Form_navView())
            {
                Priv.Get<MenuItem>(form, "menuItem_horizon").PerformClick();
                Priv.Get<MenuItem>(form, "menuItem_compass").PerformClick();

                receive(form, 1.0, angle1Frame(10, -20, 170));
                Assert.Equal(10f, NavGUI.HorizonView.Roll, 1);
                Assert.Equal(-20f, NavGUI.HorizonView.Pitch, 1);
                Assert.Equal(170f, NavGUI.CompassView.Heading, 1);

                // A negative yaw is shown as a heading in 0..360.
                receive(form, 2.0, angle1Frame(0, 0, -30));
                Assert.Equal(330f, NavGUI.CompassView.Heading, 1);
            }
        }

        // View > Graph (default packet): "Unit Not Connected" until the stand-in is found, then the streamed
        // ANGLE1's strip charts; Zoom In narrows the time range to 5 s and 2 s and the chart scrolls on;
        // closing the port brings the notice back and finding the unit again the graph.
        [Fact]
        public void DefaultGraphShowsTheStreamedPacketOrNotConnected()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                defaultGraphForm window = Priv.Get<defaultGraphForm>(form, "defaultGraphWindow");
                graphNoPacketCtl notice = Priv.Get<graphNoPacketCtl>(form, "noPacketGraph");
                graphicsView graph = Priv.Get<graphicsView>(form, "angle1Graph");
                NationalInstruments.UI.WaveformPlot roll = graph.garvezaGraphCtls[0].plot1;

                Priv.Get<MenuItem>(form, "menuItem_graphViews").PerformClick();
                Assert.True(window.Visible);
                Assert.True(window.Contains(notice));
                Assert.Equal("Unit Not Connected", Priv.Get<Label>(notice, "label_mainText").Text);

                Gui.Connect(form, app, unit);
                Gui.Pump(form, () => window.Contains(graph) && roll.HistoryCount >= 2);
                Button zoomIn = Priv.Get<Button>(graph, "button_zoomIn");
                zoomIn.PerformClick();
                Assert.Equal(5.0, roll.XAxis.Range.Maximum - roll.XAxis.Range.Minimum, 3);
                zoomIn.PerformClick();
                Assert.Equal(2.0, roll.XAxis.Range.Maximum - roll.XAxis.Range.Minimum, 3);
                Gui.Pump(form, () => roll.XAxis.Range.Minimum > 0);

                Priv.Call(form, "navViewSerialDisconnectAndUpdateStatus");
                Gui.Pump(form, () => window.Contains(notice));
                Priv.Call(form, "navViewSerialConnectAndUpdateStatus", unit.AppPort);
                Priv.Call(form, "navViewBackgroundAutoBaud");
                Gui.Pump(form, () => window.Contains(graph));
            }
        }

        // View > Packet Statistics counts the stand-in's stream and a frame with a bad CRC written into the
        // line; the hidden View > Data Statistics item opens its window.
        [Fact]
        public void PacketStatsCountGoodAndCrcFailedPackets()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                packetStatsForm stats = Priv.Get<packetStatsForm>(form, "packetStatsView");
                Label good = Priv.Get<Label>(stats, "label_goodRxCount"), bad = Priv.Get<Label>(stats, "label_crcBadRxCount");
                Priv.Get<MenuItem>(form, "menuItem_packetStatistics").PerformClick();
                Assert.True(stats.Visible);

                Gui.Connect(form, app, unit);
                Gui.Pump(form, () => int.Parse(good.Text) >= 6);
                int goodCount = int.Parse(good.Text), badCount = int.Parse(bad.Text);
                byte[] frame = angle1Frame(0, 0, 0);
                frame[frame.Length - 1] ^= 1;
                using (FileStream line = new FileStream(Path.Combine(Path.GetDirectoryName(unit.AppPort), "unit"), FileMode.Open, FileAccess.Write))
                    line.Write(frame, 0, frame.Length);
                Gui.Pump(form, () => int.Parse(bad.Text) == badCount + 1 && int.Parse(good.Text) > goodCount);

                Priv.Get<MenuItem>(form, "menuItem_dataStats").PerformClick();
                Assert.True(Priv.Get<dataStatsForm>(form, "dataStatsWindow").Visible);
            }
        }
    }
}
