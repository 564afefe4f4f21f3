using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView;
using GARVEZA.NavView.messageViewUserControls;
using navView.dataPacketUserControls;
using Xunit;

namespace Tests
{
    // The message view and the raw data console as Form_navView creates, wires and feeds them.
    public class MessageViewTests
    {
        static navPacket frame(garvezaPacketEnum id, byte[] payload)
        {
            navPacket p = new navPacket();
            p.id = (int)id;
            p.dataBytes = payload.Length;
            p.setData(payload, payload.Length);
            return p;
        }

        // The receive path: the serial channel's handler, then the GUI tick's batch processing.
        static void receive(Form_navView form, navPacket p)
        {
            form.navViewHandleRxPacket(p);
            form.navViewProcessNewPackets(TimeSpan.Zero, DateTime.Now, DateTime.Now);
        }

        // What the form learns from a connected unit: its product configuration and streaming type.
        static navViewApp unitStreams(Form_navView form, garvezaPacketEnum type)
        {
            navViewApp app = Priv.Get<navViewApp>(form, "navApp");
            app.unitInfo.prodConfig.setProductConfigWord(0x0005);
            app.unitInfo.prodConfigChanged = true;
            app.unitInfo.contPacketType = type;
            app.unitInfo.contPacketTypeChanged = true;
            app.unitInfo.connected = true;
            return app;
        }

        static messageViewForm openMsgView(Form_navView form)
        {
            Priv.Get<MenuItem>(form, "menuItem_msgView").PerformClick();
            return Priv.Get<messageViewForm>(form, "msgView");
        }

        static void select(messageViewForm view, string nodeText)
        {
            TreeView tree = Priv.Get<TreeView>(view, "tvwSelector");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>()).First(n => n.Text == nodeText);
        }

        static string rawText(object ctl)
        {
            return string.Join("\n", Priv.Get<ListBox>(Priv.Get<rawDataCtl>(ctl, "rawDataCtl1"), "listBox_raw").Items.Cast<string>());
        }

        static string hex(navPacket p)
        {
            return hexInput.byteArrayToPacketSpacedString(p.buildPacket());
        }

        [Fact]
        public void ReceivedAngle1ShowsInMessageViewAndRawConsole()
        {
            byte[] payload = new byte[garvezaPacket_angle1.expectedDataBytes];
            payload[0] = 0x20;                      // roll 8192 = 45 deg
            payload[16] = 0x0C; payload[17] = 0xCD; // z accel 3277 = 1.0001 g
            payload[31] = 0x05;                     // BIT word: bits 0 and 2
            navPacket a1 = frame(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1, payload);

            using (Form_navView form = new Form_navView())
            {
                messageViewForm view = Priv.Get<messageViewForm>(form, "msgView");
                Angle1PacketCtl panel = view.a1EngData;
                TextBox roll = Priv.Get<angleMagDataControl>(panel, "angleMagDataControl1").textBox_roll;

                // A hidden message view is not updated.
                unitStreams(form, garvezaPacketEnum.GARVEZA_PACKET_ANGLE1);
                receive(form, a1);
                Assert.Equal("", roll.Text);

                view = openMsgView(form);
                Assert.True(view.Visible);
                select(view, "ANGLE1");
                Assert.Same(view.angle1Control, Priv.Get<Panel>(view, "PluginPanel").Controls[0]);
                Priv.Get<MenuItem>(form, "menuItem_rawDataConsole").PerformClick();
                rawDataConsoleForm console = form.MdiChildren.OfType<rawDataConsoleForm>().Single();

                receive(form, a1);
                Assert.Equal("45.000", roll.Text);
                Assert.Equal("1.0001", Priv.Get<accelDataControl>(panel, "accelDataControl1").textBox_z.Text);
                BITDataControl bits = Priv.Get<BITDataControl>(panel, "bitDataControl1");
                Label[] lights = Priv.Get<Label[]>(bits, "lights");
                Assert.Equal(new[] { Color.Red, Color.DarkGray, Color.Red, Color.DarkGray },
                    lights.Take(4).Select(l => l.BackColor).ToArray());
                Assert.Contains("Rx  " + hex(a1), rawText(view.angle1Control));
                Assert.Contains("Rx  " + hex(a1), rawText(console));

                // The tree, rebuilt from the unit's packet types, marks the streaming one.
                TreeNodeCollection types = Priv.Get<TreeView>(view, "tvwSelector").Nodes[0].Nodes;
                Assert.Equal(new[] { "ANGLE1" }, types.Cast<TreeNode>().Where(n => n.BackColor == Color.LightGreen).Select(n => n.Text).ToArray());
                Assert.Contains("FACTORY_RAWM", types.Cast<TreeNode>().Select(n => n.Text));
                Assert.DoesNotContain("ANGLE3", types.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void FactoryPanelShowsCountsOrVoltsAsChosen()
        {
            byte[] payload = new byte[garvezaPacket_factoryRaw1.expectedDataBytes];
            payload[1] = 0x40;                      // x accel 4194304 counts = 2.5 V
            navPacket f1 = frame(garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1, payload);

            using (Form_navView form = new Form_navView())
            {
                messageViewForm view = openMsgView(form);
                genericDataControlXYZ accel = Priv.Get<genericDataControlXYZ>(view.f1EngData, "accelCounts");
                TextBox x = Priv.Get<TextBox>(accel, "textBox_1");
                Label unit = Priv.Get<Label>(accel, "label_units1");

                // The Factory Units menu's choice, as the form applies it.
                Priv.Call(form, "navViewUpdateFactoryUnits", false);
                receive(form, f1);
                Assert.Equal(new[] { "4194304", "Counts" }, new[] { x.Text, unit.Text });

                // Switching converts the values already shown; the next packet comes in volts too.
                Priv.Call(form, "navViewUpdateFactoryUnits", true);
                Assert.Equal(new[] { "2.500000", "Volts" }, new[] { x.Text, unit.Text });
                x.Text = "";
                receive(form, f1);
                Assert.Equal("2.500000", x.Text);

                Priv.Call(form, "navViewUpdateFactoryUnits", false);
                Assert.Equal(new[] { "4194304", "Counts" }, new[] { x.Text, unit.Text });
            }
        }

        // Waits for the command thread the form started, then runs the tick's completion step.
        static void finish(Form_navView form, Func<navViewApp, navViewApp.cmdResponse> resp)
        {
            navViewApp app = Priv.Get<navViewApp>(form, "navApp");
            for (int i = 0; i < 60 && resp(app).state != navViewApp.cmdRespState.done; i++)
                Thread.Sleep(50);
            form.navViewCheckCmdRespDone();
        }

        [Fact]
        public void CommandPanelButtonsSendTheUsersInputThroughTheForm()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = unitStreams(form, garvezaPacketEnum.GARVEZA_PACKET_ANGLE1);
                form.navViewProcessNewPackets(TimeSpan.Zero, DateTime.Now, DateTime.Now);
                app.navComm.navViewCommSerialConnect(unit.AppPort, 57600);
                messageViewForm view = openMsgView(form);

                select(view, "Ping");
                Priv.Get<Button>(view.PingControl, "btnPing").PerformClick();
                finish(form, a => a.pingCmdResp);
                Assert.Equal("Success", Priv.Get<TextBox>(view.PingControl, "txtPing").Text);

                select(view, "Echo");
                Priv.Get<TextBox>(view.EchoControl, "txtEchoSend").Text = "A55A01";
                Priv.Get<Button>(view.EchoControl, "btnEcho").PerformClick();
                Assert.Equal(new byte[] { 0xA5, 0x5A, 0x01 }, app.echoCmdResp.userInput.echoData);
                finish(form, a => a.echoCmdResp);
                Assert.Equal("a55a01", Priv.Get<TextBox>(view.EchoControl, "txtEchoResponse").Text);

                select(view, "Get Packet");
                ComboBox types = Priv.Get<ComboBox>(view.GetPacketControl, "comboBox_packetType");
                types.SelectedItem = "ANGLE1";
                Priv.Get<Button>(view.GetPacketControl, "btnGetPacket").PerformClick();
                Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1, app.getPacketCmdResp.userInput.getPacketType);
                finish(form, a => a.getPacketCmdResp);
                Assert.Matches(@"^-?\d+\.\d{3}$", Priv.Get<angleMagDataControl>(view.GetPacketControl.angle1Control, "angleMagDataControl1").textBox_roll.Text);

                select(view, "Get/Set Fields");
                Priv.Get<CheckBox>(view.FieldControl, "chkUse1").Checked = true;
                Priv.Get<ComboBox>(view.FieldControl, "cmbField1").SelectedItem = "Baud rate";
                Priv.Get<Button>(view.FieldControl, "btnGet").PerformClick();
                Assert.Equal(1, app.fieldsCmdResp.userInput.numFieldsUsed);
                Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS, app.fieldsCmdResp.userInput.cmdPacketType);
                Assert.Equal(configFieldsEnum.baudRate, app.fieldsCmdResp.userInput.fields[0].type);
                finish(form, a => a.fieldsCmdResp);
                Assert.Equal(new[] { "57600 baud", "Success" }, new[] { Priv.Get<TextBox>(view.FieldControl, "txtRead1").Text, Priv.Get<TextBox>(view.FieldControl, "txtStatus").Text });
            }
        }
    }
}
