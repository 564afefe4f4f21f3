/*
 * Drives Form_navView's message view, raw data console and command panels the way a user would,
 * reaching private members through Priv. Packets enter in one of two ways: handed straight to
 * navViewHandleRxPacket and then applied by one navViewProcessNewPackets batch, or streamed from a
 * StandIn process over a serial port while Gui.Pump runs the form. Command tests follow a fixed
 * order: a button puts the user's input into a navViewApp cmdResponse, a background command runs
 * until its state is done, and navViewCheckCmdRespDone or a pumped tick writes the result into the
 * panel. Helpers turn the shown controls into strings, so assertions compare text rather than
 * layout.
 */
using System;
using System.Diagnostics;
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
        /// <summary>
        /// Builds a navPacket from an id and a raw payload with no field encoding. dataBytes and
        /// setData are both given payload.Length, so the packet carries exactly the bytes passed
        /// in.
        /// </summary>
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
            // Both steps run for each packet, so any assertion after receive sees the panels as
            // one GUI tick would leave them.
            form.navViewHandleRxPacket(p);
            form.navViewProcessNewPackets(TimeSpan.Zero, DateTime.Now, DateTime.Now);
        }

        // What the form learns from a connected unit: its product configuration and streaming type.
        static navViewApp unitStreams(Form_navView form, garvezaPacketEnum type)
        {
            navViewApp app = Priv.Get<navViewApp>(form, "navApp");
            // Each value is set together with its Changed flag, so the next
            // navViewProcessNewPackets call applies the new configuration and streaming type. The
            // caller gets the same navViewApp back to make further changes.
            app.unitInfo.prodConfig.setProductConfigWord(0x0005);
            app.unitInfo.prodConfigChanged = true;
            app.unitInfo.contPacketType = type;
            app.unitInfo.contPacketTypeChanged = true;
            app.unitInfo.connected = true;
            return app;
        }

        static messageViewForm openMsgView(Form_navView form)
        {
            // The form field is read after the click, so the caller gets whatever instance the
            // form holds once the view is shown.
            Priv.Get<MenuItem>(form, "menuItem_msgView").PerformClick();
            return Priv.Get<messageViewForm>(form, "msgView");
        }

        static void select(messageViewForm view, string nodeText)
        {
            TreeView tree = Priv.Get<TreeView>(view, "tvwSelector");
            // Searches only the second level of the tree, the children of each root, and takes the
            // first node with exactly that text. First throws when nothing matches, so a missing
            // type fails the test at this call.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>()).First(n => n.Text == nodeText);
        }

        static string rawText(object ctl)
        {
            // Works for any panel or console that has a rawDataCtl1 child. The list rows are
            // joined with newlines, so Contains and StartsWith can match the start of a single
            // row.
            return string.Join("\n", Priv.Get<ListBox>(Priv.Get<rawDataCtl>(ctl, "rawDataCtl1"), "listBox_raw").Items.Cast<string>());
        }

        static string hex(navPacket p)
        {
            // Expected raw rows are derived from the packet itself instead of from a written-out
            // literal.
            return hexInput.byteArrayToPacketSpacedString(p.buildPacket());
        }

        [Fact]
        public void ReceivedAngle1ShowsInMessageViewAndRawConsole()
        {
            // The payload is zero-filled to the ANGLE1 length, so only the bytes set below carry
            // values.
            byte[] payload = new byte[garvezaPacket_angle1.expectedDataBytes];
            payload[0] = 0x20;                      // roll 8192 = 45 deg
            payload[16] = 0x0C; payload[17] = 0xCD; // z accel 3277 = 1.0001 g
            payload[31] = 0x05;                     // BIT word: bits 0 and 2
            navPacket a1 = frame(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1, payload);

            using (Form_navView form = new Form_navView())
            {
                // The message view exists before it is shown, so its panel controls can be
                // captured now and checked again after the view opens.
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
                // Selecting a tree node places that type's control first in PluginPanel.
                Assert.Same(view.angle1Control, Priv.Get<Panel>(view, "PluginPanel").Controls[0]);
                Priv.Get<MenuItem>(form, "menuItem_rawDataConsole").PerformClick();
                // Single requires exactly one rawDataConsoleForm among the MDI children, so a
                // second console opened by the click would fail here.
                rawDataConsoleForm console = form.MdiChildren.OfType<rawDataConsoleForm>().Single();

                receive(form, a1);
                Assert.Equal("45.000", roll.Text);
                Assert.Equal("1.0001", Priv.Get<accelDataControl>(panel, "accelDataControl1").textBox_z.Text);
                BITDataControl bits = Priv.Get<BITDataControl>(panel, "bitDataControl1");
                Label[] lights = Priv.Get<Label[]>(bits, "lights");
                // With the BIT word at 0x05, lights 0 and 2 are red and lights 1 and 3 stay dark
                // gray, checked in order.
                Assert.Equal(new[] { Color.Red, Color.DarkGray, Color.Red, Color.DarkGray },
                    lights.Take(4).Select(l => l.BackColor).ToArray());
                // One received frame shows as an Rx row both in the selected panel's own raw list
                // and in the console.
                Assert.Contains("Rx  " + hex(a1), rawText(view.angle1Control));
                Assert.Contains("Rx  " + hex(a1), rawText(console));

                // The tree, rebuilt from the unit's packet types, marks the streaming one.
                TreeNodeCollection types = Priv.Get<TreeView>(view, "tvwSelector").Nodes[0].Nodes;
                // Only the streaming type is LightGreen. FACTORY_RAWM being listed and ANGLE3
                // being absent check that the list follows the product configuration set in
                // unitStreams.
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
                // With counts chosen, the raw value is shown unchanged and the unit label reads
                // Counts.
                receive(form, f1);
                Assert.Equal(new[] { "4194304", "Counts" }, new[] { x.Text, unit.Text });

                // Switching converts the values already shown; the next packet comes in volts too.
                Priv.Call(form, "navViewUpdateFactoryUnits", true);
                // The switch converts the text already in the box: 4194304 counts become 2.500000
                // with the label Volts.
                Assert.Equal(new[] { "2.500000", "Volts" }, new[] { x.Text, unit.Text });
                // Clearing the box first proves that the volts value after the next packet comes
                // from that packet and not from the earlier conversion.
                x.Text = "";
                receive(form, f1);
                Assert.Equal("2.500000", x.Text);

                Priv.Call(form, "navViewUpdateFactoryUnits", false);
                // Switching back restores both the counts text and the label, so the conversion of
                // shown values works in both directions.
                Assert.Equal(new[] { "4194304", "Counts" }, new[] { x.Text, unit.Text });

                // The FACTORY_RAW4 panel shows the board temperature in the row labelled for it.
                navDataPacket p4 = navDataPacket.garvezaPacketEnumToNavDataPacket(garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4);
                p4.setFieldValue(dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS, 1234);
                p4.setDataArrayFromFieldData();
                // Take(dataBytes) cuts the encoded data array to the payload length before frame
                // copies it.
                receive(form, frame(garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4, p4.data.Take(p4.dataBytes).ToArray()));
                Assert.Equal("1234", Priv.Get<TextBox>(Priv.Get<genericDataControlXYZ>(view.f4EngData, "magTempCounts"), "textBox_4").Text);

                // The packet panel sits above the splitter and the raw view, none hiding another.
                select(view, "FACTORY_RAW1");
                Control shown = Priv.Get<Panel>(view, "PluginPanel").Controls[0];
                Control[] parts = new[] { "panel_engDisplay", "splitter1", "rawDataCtl1" }.Select(n => Priv.Get<Control>(shown, n)).ToArray();
                // Each part's Bottom equals the next part's Top, so the engineering panel, the
                // splitter and the raw list touch edge to edge in that vertical order.
                Assert.Equal(parts[0].Bottom, parts[1].Top);
                Assert.Equal(parts[1].Bottom, parts[2].Top);
            }
        }

        // Waits for the command thread the form started, then runs the tick's completion step.
        static void finish(Form_navView form, Func<navViewApp, navViewApp.cmdResponse> resp)
        {
            navViewApp app = Priv.Get<navViewApp>(form, "navApp");
            // Polls up to 60 times at 50 ms, about three seconds, for the command to reach done.
            // If it never does, the loop still ends and the completion step runs anyway, so the
            // following assertion reports the failure.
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
                // unitStreams marks the unit connected without auto-baud, and one batch step
                // applies the flagged changes before the port is opened directly.
                navViewApp app = unitStreams(form, garvezaPacketEnum.GARVEZA_PACKET_ANGLE1);
                form.navViewProcessNewPackets(TimeSpan.Zero, DateTime.Now, DateTime.Now);
                // The baud rate read back later in this test is expected to be 57600, matching
                // this connect rate.
                app.navComm.navViewCommSerialConnect(unit.AppPort, 57600);
                messageViewForm view = openMsgView(form);

                select(view, "Ping");
                Priv.Get<Button>(view.PingControl, "btnPing").PerformClick();
                finish(form, a => a.pingCmdResp);
                Assert.Equal("Success", Priv.Get<TextBox>(view.PingControl, "txtPing").Text);

                select(view, "Echo");
                Priv.Get<TextBox>(view.EchoControl, "txtEchoSend").Text = "A55A01";
                Priv.Get<Button>(view.EchoControl, "btnEcho").PerformClick();
                // The hex text is parsed into bytes when the button is pressed, before the command
                // runs. The response box then shows the same bytes in lower-case hex.
                Assert.Equal(new byte[] { 0xA5, 0x5A, 0x01 }, app.echoCmdResp.userInput.echoData);
                finish(form, a => a.echoCmdResp);
                Assert.Equal("a55a01", Priv.Get<TextBox>(view.EchoControl, "txtEchoResponse").Text);

                select(view, "Get Packet");
                ComboBox types = Priv.Get<ComboBox>(view.GetPacketControl, "comboBox_packetType");
                types.SelectedItem = "ANGLE1";
                Priv.Get<Button>(view.GetPacketControl, "btnGetPacket").PerformClick();
                Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1, app.getPacketCmdResp.userInput.getPacketType);
                finish(form, a => a.getPacketCmdResp);
                // The reply is decoded into the Get Packet panel's own ANGLE1 control. The pattern
                // only requires a number with three decimals, since the test does not fix the
                // unit's roll.
                Assert.Matches(@"^-?\d+\.\d{3}$", Priv.Get<angleMagDataControl>(view.GetPacketControl.angle1Control, "angleMagDataControl1").textBox_roll.Text);

                select(view, "Get/Set Fields");
                Priv.Get<CheckBox>(view.FieldControl, "chkUse1").Checked = true;
                Priv.Get<ComboBox>(view.FieldControl, "cmbField1").SelectedItem = "Baud rate";
                Priv.Get<Button>(view.FieldControl, "btnGet").PerformClick();
                // One checked row gives one used field, and Get without the EEPROM box sends
                // GET_FIELDS.
                Assert.Equal(1, app.fieldsCmdResp.userInput.numFieldsUsed);
                Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS, app.fieldsCmdResp.userInput.cmdPacketType);
                Assert.Equal(configFieldsEnum.baudRate, app.fieldsCmdResp.userInput.fields[0].type);
                finish(form, a => a.fieldsCmdResp);
                Assert.Equal(new[] { "57600 baud", "Success" }, new[] { Priv.Get<TextBox>(view.FieldControl, "txtRead1").Text, Priv.Get<TextBox>(view.FieldControl, "txtStatus").Text });
            }
        }

        // What a panel shows: its non-empty text boxes and list rows, the raw hex list left out.
        static string[] shown(Control c)
        {
            // rawDataCtl is skipped as a whole, because its hex rows would make a panel look
            // filled as soon as anything passed over the link.
            if (c is rawDataCtl) return new string[0];
            if (c is TextBox) return c.Text == "" ? new string[0] : new[] { c.Text };
            if (c is ListView) return ((ListView)c).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            // Other controls are searched recursively, so text nested in user controls counts. A
            // ListView contributes only each item's Text, not its subitems.
            return c.Controls.Cast<Control>().SelectMany(shown).ToArray();
        }

        static TreeNode node(messageViewForm view, string text)
        {
            // Looks only at the children of the first root and returns null when the type is
            // absent, which lets Pump wait for a node to appear.
            return Priv.Get<TreeView>(view, "tvwSelector").Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
        }

        [Fact]
        public void TreeListsTheUnitsTypesAndADoubleClickFetchesAndDecodesEachFamily()
        {
            using (StandIn unit = new StandIn("--prodcfg 0x0025"))   // VG325 with mags and algorithm: B1/B2, no ANGLE3
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                messageViewForm view = openMsgView(form);
                // Waits for both the tree rebuild from the unit's configuration and the streaming
                // mark before checking the absent type.
                Gui.Pump(form, () => node(view, "B1") != null && node(view, "ANGLE1").BackColor == Color.LightGreen);
                Assert.Null(node(view, "ANGLE3"));

                // The streamed type updates live.
                select(view, "ANGLE1");
                TextBox roll = Priv.Get<angleMagDataControl>(view.a1EngData, "angleMagDataControl1").textBox_roll;
                Gui.Pump(form, () => roll.Text != "");
                string first = roll.Text;
                // A second change shows that the panel is refreshed packet after packet, not
                // filled once.
                Gui.Pump(form, () => roll.Text != first);

                // Every other family is fetched once by a double-click on its node and shown decoded.
                foreach (string type in new[] { "NAV0", "SCALED_SENSOR0", "FACTORY_RAW1", "B1", "B2", "ID", "VERSION_DATA", "VERSION_ALLDATA", "KERNEL_CPU", "KERNEL_TASKS", "KERNEL_SEMAPHORES" })
                {
                    select(view, type);
                    Control panel = Priv.Get<Panel>(view, "PluginPanel").Controls[0];
                    // Each panel must start empty, so the non-empty check afterwards can only be
                    // met by this double-click's reply.
                    Assert.Empty(shown(panel));
                    Priv.Call(view, "tvwSelector_DoubleClick", view, EventArgs.Empty);
                    // the reply reaches the panel through the stream too; the next request waits until this one is over
                    Gui.Pump(form, () => shown(panel).Length > 0 && app.getPacketCmdResp.state == navViewApp.cmdRespState.idle);
                }
                select(view, "ID");
                // The ID panel keeps its decoded values after the loop has moved on to other
                // types.
                Assert.Equal(new[] { "1234567", "GZ425 5020-1234-01" }, shown(view.idControl));

                // TEST0 from this unit has no bit set: its lights stay off, the packet shows in hex.
                select(view, "TEST0");
                Priv.Call(view, "tvwSelector_DoubleClick", view, EventArgs.Empty);
                // The check uses the panel's own raw list, because the lights stay off and give
                // nothing to wait on.
                Gui.Pump(form, () => rawText(view.t0Control).StartsWith("Rx  5555 5430 1c "));
            }
        }

        [Fact]
        public void CommandPanelsSetTheStreamUseEepromResetAndReportNakAndTimeout()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                messageViewForm view = openMsgView(form);

                // Ping with the unit stopped, then running again.
                int pid = Priv.Get<Process>(unit, "unit").Id;
                // SIGSTOP freezes the StandIn process so the ping gets no answer. SIGCONT is sent
                // only after the panel text appears, so the timeout fills it rather than a late
                // reply.
                Process.Start("kill", "-STOP " + pid).WaitForExit();
                select(view, "Ping");
                Priv.Get<Button>(view.PingControl, "btnPing").PerformClick();
                Gui.Pump(form, () => Priv.Get<TextBox>(view.PingControl, "txtPing").Text != "");
                Process.Start("kill", "-CONT " + pid).WaitForExit();
                Assert.Equal("Fail - timeout", Priv.Get<TextBox>(view.PingControl, "txtPing").Text);

                // Echo: a key that is not hex is refused by the input filter.
                select(view, "Echo");
                TextBox send = Priv.Get<TextBox>(view.EchoControl, "txtEchoSend");
                send.AppendText("A5");
                send.AppendText("G");
                send.AppendText("5A");
                Assert.Equal("A55A", send.Text);

                // Set Fields in RAM: a new packet type and rate change the stream, the tree's mark and the status bar.
                select(view, "Get/Set Fields");
                FieldCtl fields = view.FieldControl;
                TextBox status = Priv.Get<TextBox>(fields, "txtStatus");
                Priv.Get<CheckBox>(fields, "chkUse2").Checked = true;
                Priv.Get<CheckBox>(fields, "chkUse3").Checked = true;
                Priv.Get<ComboBox>(fields, "cmbFieldData2").SelectedItem = "SCALED_SENSOR1";
                Priv.Get<ComboBox>(fields, "cmbFieldData3").SelectedItem = "10 Hz";
                // Set without the EEPROM box changes the running stream. The Pump waits for the
                // unit info, the status bar and the tree mark together, since the form updates
                // each of them separately.
                Priv.Get<Button>(fields, "btnSet").PerformClick();
                Gui.Pump(form, () => app.unitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1
                    && Priv.Get<StatusBarPanel>(form, "statusBarPanel_packetRate").Text == "Packet Rate: 10Hz"
                    && node(view, "SCALED_SENSOR1").BackColor == Color.LightGreen);
                Assert.Equal("Success", status.Text);

                // Write and read back in EEPROM: the EEPROM rate differs from the running one.
                Priv.Get<CheckBox>(fields, "chkWriteEeprom").Checked = true;
                Priv.Get<ComboBox>(fields, "cmbFieldData3").SelectedItem = "2 Hz";
                Priv.Get<Button>(fields, "btnSet").PerformClick();
                // With chkWriteEeprom checked, Set sends WRITE_FIELDS and Get sends READ_FIELDS
                // instead of the RAM commands.
                Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS, app.fieldsCmdResp.userInput.cmdPacketType);
                // Waiting for the enabled state lets each command finish before the next button is
                // pressed.
                Gui.Pump(form, () => fields.state == userCtlState.enabled);
                Assert.Equal("Success", status.Text);
                Priv.Get<Button>(fields, "btnGet").PerformClick();
                Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS, app.fieldsCmdResp.userInput.cmdPacketType);
                Gui.Pump(form, () => fields.state == userCtlState.enabled);
                Assert.Equal(new[] { "SCALED_SENSOR1", "2 Hz", "Success" }, new[] { "txtRead2", "txtRead3", "txtStatus" }.Select(t => Priv.Get<TextBox>(fields, t).Text).ToArray());
                // The status bar still shows 10Hz, because the 2 Hz rate went only to EEPROM.
                Assert.Equal("Packet Rate: 10Hz", Priv.Get<StatusBarPanel>(form, "statusBarPanel_packetRate").Text);

                // Get Packet of a type the unit lacks: the unit answers with a NAK.
                app.unitInfo.prodConfig.setProductConfigWord(0x0025);   // as if the unit said VG325: B1 is listed
                // The flag makes the next tick rebuild the tree from the changed word.
                app.unitInfo.prodConfigChanged = true;
                Gui.Pump(form, () => node(view, "B1") != null);
                select(view, "B1");
                Priv.Call(view, "tvwSelector_DoubleClick", view, EventArgs.Empty);
                TextBox getStatus = Priv.Get<TextBox>(view.GetPacketControl, "txtStatus");
                Gui.Pump(form, () => getStatus.Text != "");
                // The panel reports a timeout while the raw list holds the unit's reply row, so
                // both are checked.
                Assert.Equal("fail - timeout", getStatus.Text);
                Assert.Contains("Rx  5555 1515 02 4750", rawText(view.GetPacketControl));

                // Algorithm reset, then software reset.
                select(view, "Reset");
                Priv.Get<Button>(view.ResetControl, "btnAlgReset").PerformClick();
                Gui.Pump(form, () => Priv.Get<TextBox>(view.ResetControl, "txtAlgReset").Text == "Success");
                Priv.Get<Button>(view.ResetControl, "btnSwReset").PerformClick();
                Gui.Pump(form, () => Priv.Get<TextBox>(view.ResetControl, "txtSwReset").Text == "Success");
                // The reset panel's raw list records the reset frame that was sent.
                Assert.Contains("Tx  5555 5352 00", rawText(view.ResetControl));
                // The unit is found again after its restart (nothing is left running on the link).
                Gui.Pump(form, () => app.unitInfo.connected && app.autoBaudCmdResp.state == navViewApp.cmdRespState.idle);

            }
        }

        [Fact]
        public void RawConsoleListsSentAndReceivedPacketsInHex()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                Priv.Get<MenuItem>(form, "menuItem_rawDataConsole").PerformClick();
                // As above, exactly one console form must exist among the MDI children.
                rawDataConsoleForm console = form.MdiChildren.OfType<rawDataConsoleForm>().Single();
                messageViewForm view = openMsgView(form);
                select(view, "Ping");
                Priv.Get<Button>(view.PingControl, "btnPing").PerformClick();
                // Waits for the ping reply row and for another received row with the given prefix.
                // The sent row is checked afterwards, because it is listed before either reply.
                Gui.Pump(form, () => rawText(console).Contains("Rx  5555 504b 00  4364") && rawText(console).Contains("Rx  5555 4131 20 "));
                Assert.Contains("Tx  5555 504b 00  4364", rawText(console));
            }
        }
    }
}
