/*
 * Opens Form_navView's configuration windows against a StandIn unit and acts as the user inside
 * them: unit configuration, magnetometer alignment and leveling, and reading and printing the
 * factory configuration. A window opened from a menu item is modal and runs its own message loop.
 * Tests that open one act from inside that loop, through a callback given to Gui.Answer or a 50 ms
 * WinForms timer, and close the window to return. Values seen along the way are kept in local
 * variables and asserted after the loop ends. Tests that call a dialog's methods directly wait
 * with Gui.Pump on a condition instead. Most tests connect through Gui.Connect, but the alignment
 * results and live display tests use no unit.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView;
using GARVEZA.NavView.Config;
using GARVEZA.NavView.factoryCfgUserControls;
using Xunit;

namespace Tests
{
    // Configuration screens as Form_navView creates and wires them: unit configuration, mag alignment, print configuration.
    public class ConfigurationTests
    {
        [Fact]
        public void UnitConfigShowsFieldsReplyAndSetsOnlyChangedField()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                unitConfigForm dlg = Priv.Get<unitConfigForm>(form, "unitConfigDialog");
                Gui.Connect(form, app, unit);
                // The packet type, rate and baud combo boxes sit on the powerup settings control
                // inside the dialog, so they are reached through that control.
                object power = Priv.Get<object>(dlg, "childUserCtl_PowerupSettings1");
                ComboBox rate = Priv.Get<ComboBox>(power, "cmbPacketRate");

                // Get: the unit's type A1, rate divider 20 (5 Hz), baud code 3 reach the displays.
                dlg.getAllFields();
                // txtStatus starts empty, so any text in it marks the end of the get, whether it
                // succeeded or not; the next assert tells which.
                Gui.Pump(form, () => Priv.Text(dlg, "txtStatus") != "");
                Assert.Equal("Success", Priv.Text(dlg, "txtStatus"));
                Assert.Equal(navViewLib.packetTypeEnumToString(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1), Priv.Text(power, "cmbPacketType"));
                Assert.Equal(navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_5Hz), rate.Text);
                // The menu test below expects the same default unit's baud box to show
                // baud_57600's string.
                Assert.Equal(navViewLib.baudRateEnumToString((baudRateEnum)3), Priv.Text(power, "cmbBaudRate"));

                // Set with no change sends nothing.
                Priv.Call(dlg, "btnSet_Click", dlg, EventArgs.Empty);
                Assert.Equal("No change", Priv.Text(dlg, "txtStatus"));

                // Set after choosing 10 Hz sends only the rate field, then the re-read shows the unit's new rate.
                rate.SelectedItem = navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_10Hz);
                Priv.Call(dlg, "btnSet_Click", dlg, EventArgs.Empty);
                // userInput is read back from the dialog to see exactly which fields Set put into
                // the command.
                navViewApp.fieldsUserInputData sent = Priv.Get<navViewApp.fieldsUserInputData>(dlg, "userInput");
                Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS, sent.cmdPacketType);
                Assert.Equal(1, sent.numFieldsUsed);
                Assert.Equal(configFieldsEnum.packetRateDivider, sent.fields[0].type);
                // The command carries the divider as the enum's numeric value cast to ushort.
                Assert.Equal((ushort)packetRateDividerEnum.divider_10Hz, sent.fields[0].data);
                // The dialog reuses userInput for the re-read. The wait ends once its command type
                // has turned into GET_FIELDS and that get reported Success, so the rate box then
                // shows what the unit now reports.
                Gui.Pump(form, () => sent.cmdPacketType == garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS && Priv.Text(dlg, "txtStatus") == "Success");
                Assert.Equal(navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_10Hz), rate.Text);
            }
        }

        [Fact]
        public void UnitConfigMenuSetsTypeRateBaudAndRefusesOutOfRangeBaud()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                object power = Priv.Get<object>(Priv.Get<unitConfigForm>(form, "unitConfigDialog"), "childUserCtl_PowerupSettings1");
                ComboBox type = Priv.Get<ComboBox>(power, "cmbPacketType"), rate = Priv.Get<ComboBox>(power, "cmbPacketRate"), baud = Priv.Get<ComboBox>(power, "cmbBaudRate");
                string ss1 = navViewLib.packetTypeEnumToString(garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1);
                string hz10 = navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_10Hz);
                string b38400 = navViewLib.baudRateEnumToString(baudRateEnum.baud_38400);
                // The callback runs on every pass of the window's loop. Each array stays null
                // until its step is reached, so a step that never ran fails its assert after the
                // window closes.
                string[] read = null, set = null, refused = null;
                // After 10 s the callback closes the window, so a stuck step ends the modal loop
                // instead of hanging the test.
                Stopwatch clock = Stopwatch.StartNew();

                // In the window's loop: the unit's fields shown on opening; type, rate and baud set; 115200 baud refused.
                using (Gui.Answer<unitConfigForm>(d =>
                {
                    // guiUpdateTimer_Tick is called on every pass, so whatever the form's GUI
                    // timer does also happens while the modal loop runs.
                    Priv.Call(form, "guiUpdateTimer_Tick", form, EventArgs.Empty);
                    if (clock.ElapsedMilliseconds > 10000) d.Close();
                    // A step acts only when the last command showed Success and fieldsCmdResp is
                    // idle again. This keeps Set from being pressed while a get or set is still
                    // under way.
                    if (Priv.Text(d, "txtStatus") != "Success" || app.fieldsCmdResp.state != navViewApp.cmdRespState.idle) return;
                    // First pass: record what the window showed on opening, choose the new type,
                    // rate and baud, and press Set.
                    if (read == null)
                    {
                        read = new[] { type.Text, rate.Text, baud.Text };
                        type.SelectedItem = ss1; rate.SelectedItem = hz10; baud.SelectedItem = b38400;
                        Priv.Get<Button>(d, "btnSet").PerformClick();
                        return;
                    }
                    // Second pass, reached only after the set and its re-read ended in Success:
                    // the boxes now show the unit's new values.
                    set = new[] { type.Text, rate.Text, baud.Text };
                    baud.SelectedItem = navViewLib.baudRateEnumToString(baudRateEnum.baud_115200);
                    Priv.Get<Button>(d, "btnSet").PerformClick();
                    // The status and state are read right after the click: Invalid setting with
                    // fieldsCmdResp still idle means no command was started for 115200.
                    refused = new[] { Priv.Text(d, "txtStatus"), app.fieldsCmdResp.state.ToString() };
                    // Closing the window ends the modal loop, so the menu click below returns.
                    d.Close();
                }))
                    Priv.Get<MenuItem>(form, "menuItem_unitConfig").PerformClick();

                // These are the unit's defaults shown on opening: ANGLE1, 5 Hz and 57600 baud.
                Assert.Equal(new[] { navViewLib.packetTypeEnumToString(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1),
                    navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_5Hz), navViewLib.baudRateEnumToString(baudRateEnum.baud_57600) }, read);
                Assert.Equal(new[] { ss1, hz10, b38400 }, set);
                Assert.Equal(new[] { "Invalid setting", navViewApp.cmdRespState.idle.ToString() }, refused);

                // The unit streams the new type, and the status bar shows the new rate.
                navViewData data = Priv.Get<navViewData>(form, "navData");
                // newPacketQueue is read only while mNewPackets is held. The finally block
                // releases the mutex even when a match returns early.
                Gui.Pump(form, () =>
                {
                    data.mNewPackets.WaitOne();
                    try { foreach (packet p in data.newPacketQueue) if (p.id == (int)garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1) return true; }
                    finally { data.mNewPackets.ReleaseMutex(); }
                    return false;
                });
                Gui.Pump(form, () => Priv.Get<StatusBarPanel>(form, "statusBarPanel_packetRate").Text == "Packet Rate: 10Hz");
            }
        }

        [Fact]
        public void MagAlignMenuRunsCancelManualAutoAndLevelingOnTheUnit()
        {
            using (StandIn unit = new StandIn("--model \"GZ425 5025-0131-05\""))   // a part number with external mag
            using (Form_navView form = new Form_navView())
            using (MagAlignFrm ma = Priv.Get<MagAlignFrm>(form, "magAlignWindow"))
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                // The external-mag part number enables the menu item; the unit without mags at the
                // end of this test leaves it disabled.
                Assert.True(Priv.Get<MenuItem>(form, "mnuMagAlign").Enabled);

                Func<string, Button> btn = n => Priv.Get<Button>(ma, n);
                // The window and its result dialog use the same box names, so values reads either
                // one.
                Func<object, string[]> values = f => new[] { Priv.Text(f, "txtHardIronX"), Priv.Text(f, "txtHardIronY"), Priv.Text(f, "txtSoftIron") };
                // Keeps only the text before the first space, so anything printed after the number
                // is dropped before parsing.
                Func<string, double> num = s => double.Parse(s.Split(' ')[0]);
                NationalInstruments.UI.ScatterPlot plot = Priv.Get<NationalInstruments.UI.ScatterPlot>(ma, "magPlot");
                CheckBox auto = Priv.Get<CheckBox>(ma, "chkAutoTerminate");
                string[] before = null, manual = null, afterManual = null, automatic = null, saved = null;
                double[] level = null, levelSaved = null;
                string yaw0 = null, yaw1 = null;
                // step marks the user's place in the script: 0 waiting for opening values, 1 auto
                // run started, 2 cancelled, 3 manual run running, 4 stopped, 5 auto run, 6
                // leveling, 7 last run to be closed.
                int step = 0, points = 0;
                // Set if an alignment result dialog turns up at any step other than 4 or 5, for
                // example after the cancel at step 1; the test expects none.
                bool dialogAfterCancel = false;
                // clock bounds the whole scripted run at 30 s; run times how long the manual run
                // has been going.
                Stopwatch clock = Stopwatch.StartNew(), run = new Stopwatch();
                // Most steps, and the final Gui.Pump, wait on this: Start is enabled and both the
                // calibration and the fields commands are idle.
                Func<bool> idle = () => btn("btnStartRotate").Enabled && app.calibCmdResp.state == navViewApp.cmdRespState.idle
                                        && app.fieldsCmdResp.state == navViewApp.cmdRespState.idle;

                // The window is modal: this timer plays the user inside its loop; the answer timer takes the result dialogs.
                using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 })
                using (Gui.Answer<Form>(f =>
                {
                    // The step decides the answer: the manual run's result (step 4) is cancelled,
                    // and the automatic run's result (step 5) is applied. The values each dialog
                    // shows are kept for the asserts.
                    if (f is MagAlignSettingsFrm && step == 4) { manual = values(f); Priv.Get<Button>(f, "btnCancel").PerformClick(); }
                    else if (f is MagAlignSettingsFrm && step == 5) { automatic = values(f); Priv.Get<Button>(f, "btnApply").PerformClick(); }
                    else if (f is LevelingSettingsFrm) { level = new[] { num(Priv.Text(f, "txtRollOff")), num(Priv.Text(f, "txtPitchOff")) }; Priv.Get<Button>(f, "btnApply").PerformClick(); }
                    else { dialogAfterCancel |= f is MagAlignSettingsFrm; f.Close(); }
                }))
                {
                    // The tick does nothing until the window is visible, so the script only starts
                    // inside the modal loop that the menu click below opens.
                    user.Tick += (s, e) =>
                    {
                        if (!ma.Visible) return;
                        Priv.Call(form, "guiUpdateTimer_Tick", form, EventArgs.Empty);
                        // After 30 s the window is closed, so a stuck step ends the loop. The step
                        // assert then fails.
                        if (clock.ElapsedMilliseconds > 30000) ma.Close();
                        // Text in txtHardIronX shows that the values read on opening have arrived.
                        if (step == 0 && idle() && Priv.Text(ma, "txtHardIronX") != "")
                        {   // current values read on opening; an auto-terminate run started and cancelled
                            before = values(ma);
                            btn("btnStartRotate").PerformClick(); step = 1;
                        }
                        else if (step == 1 && btn("btnCancel").Enabled) { btn("btnCancel").PerformClick(); step = 2; }
                        else if (step == 2 && idle())
                        {   // a manual run: the live plot and attitude move until Stop
                            // With auto-terminate unchecked, the run lasts until Stop; yaw0 is the
                            // attitude before it starts.
                            auto.Checked = false; yaw0 = Priv.Text(ma, "txtYaw");
                            btn("btnStartRotate").PerformClick(); run.Restart(); step = 3;
                        }
                        else if (step == 3 && btn("btnStop").Enabled && run.ElapsedMilliseconds > 1500)
                        {
                            // Read after more than 1.5 s of running: the plot's HistoryCount and a
                            // changed yaw show that the live display moved.
                            points = plot.HistoryCount; yaw1 = Priv.Text(ma, "txtYaw");
                            btn("btnStop").PerformClick(); step = 4;
                        }
                        else if (step == 4 && manual != null && idle())
                        {   // its result was cancelled; an auto-terminate run follows and its result is applied
                            // The asserts expect these to match the values read on opening, since
                            // the manual result was cancelled.
                            afterManual = values(ma);
                            auto.Checked = true; btn("btnStartRotate").PerformClick(); step = 5;
                        }
                        else if (step == 5 && automatic != null && idle() && values(ma)[0] == automatic[0])
                        {   // leveling of the external mag
                            // Reached once the window's hard iron X equals the applied result, so
                            // saved is what the window holds after Apply.
                            saved = values(ma);
                            // Leveling is run for the external mag; the answer callback applies
                            // the offsets its dialog shows.
                            Priv.Get<RadioButton>(ma, "radioButton_extMag").Checked = true;
                            btn("btnStartLevel").PerformClick(); step = 6;
                        }
                        else if (step == 6 && level != null && idle() && Math.Abs(num(Priv.Text(ma, "txtRollOffset")) - level[0]) < 0.01)
                        {
                            // The condition waits until the roll offset box is within 0.01 of the
                            // applied roll, so these are read after the applied offsets appear.
                            levelSaved = new[] { num(Priv.Text(ma, "txtRollOffset")), num(Priv.Text(ma, "txtPitchOffset")) };
                            // The last run goes back to the internal mag, and the window is then
                            // closed while that run is in progress.
                            Priv.Get<RadioButton>(ma, "radioButton_intMag").Checked = true;
                            btn("btnStartRotate").PerformClick(); step = 7;
                        }
                        else if (step == 7 && Priv.Get<System.Timers.Timer>(ma, "progressTimerRotate").Enabled) ma.Close();   // closing mid-run cancels the run
                    };
                    user.Start();
                    // PerformClick returns only when the modal window closes. Gui.Pump then waits
                    // until the commands touched by the closed run are idle before the next test
                    // block.
                    Priv.Get<MenuItem>(form, "mnuMagAlign").PerformClick();
                    Gui.Pump(form, idle);
                }

                // Reaching step 7 means every earlier step ran before the window closed.
                Assert.Equal(7, step);
                Assert.False(dialogAfterCancel);
                Assert.NotEqual(yaw0, yaw1);
                // More than 10 points plotted during the manual run of at least 1.5 s.
                Assert.True(points > 10);
                Assert.NotEqual(before, manual);
                Assert.Equal(before, afterManual);
                Assert.NotEqual(before, automatic);
                Assert.Equal(automatic, saved);
                // Compared to 2 decimal places because both pairs were parsed from displayed text.
                Assert.Equal(level[0], levelSaved[0], 2);
                Assert.Equal(level[1], levelSaved[1], 2);
            }

            // A unit without mags leaves the menu item disabled.
            using (StandIn unit = new StandIn("--prodcfg 0x0004"))
            using (Form_navView form = new Form_navView())
            {
                // Only the connection is needed; the menu item's state is checked right after it.
                Gui.Connect(form, Priv.Get<navViewApp>(form, "navApp"), unit);
                Assert.False(Priv.Get<MenuItem>(form, "mnuMagAlign").Enabled);
            }
        }

        [Fact]
        public void MagAlignResultsShownAndAppliedThroughSettingsDialogs()
        {
            using (Form_navView form = new Form_navView())
            using (MagAlignFrm ma = Priv.Get<MagAlignFrm>(form, "magAlignWindow"))   // disposed here: it owns the dialogs now, and Mono's finalizer would lay it out
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                // setUnitInfo is called with false, and no unit is connected: the results below
                // are fed straight to the window.
                ma.setUnitInfo(false);

                // Alignment result: values shown (NaN as "not available"), Apply gives Yes, which sends the save.
                string[] shown = null;
                DialogResult[] result = new DialogResult[1];
                using (Gui.Answer<MagAlignSettingsFrm>(d =>
                {
                    shown = new[] { Priv.Text(d, "txtHardIronX"), Priv.Text(d, "txtHardIronY"), Priv.Text(d, "txtSoftIron") };
                    Priv.Get<Button>(d, "btnApply").PerformClick();
                    result[0] = d.DialogResult;
                }))
                    ma.AlignmentStopped(true, false, 0.125, -0.5, double.NaN, 0);
                // Values are formatted with F5 in the current culture, and a NaN value shows as
                // not available.
                Assert.Equal(new[] { 0.125.ToString("F5"), (-0.5).ToString("F5"), "not available" }, shown);
                Assert.Equal(DialogResult.Yes, result[0]);
                // Apply in the dialog led the window to set the calibration command's state to
                // save.
                Assert.Equal(navViewApp.MagAlignStateEnum.save, app.calibCmdResp.userInput.state);

                // Leveling result: offsets shown, Apply gives Yes.
                using (Gui.Answer<LevelingSettingsFrm>(d =>
                {
                    shown = new[] { Priv.Text(d, "txtRollOff"), Priv.Text(d, "txtPitchOff") };
                    Priv.Get<Button>(d, "btnApply").PerformClick();
                    result[0] = d.DialogResult;
                }))
                    ma.LevelingStopped(true, false, 1.5, double.NaN);
                // Same formatting for leveling: roll 1.5 as F5, and the NaN pitch as not
                // available.
                Assert.Equal(new[] { 1.5.ToString("F5"), "not available" }, shown);
                Assert.Equal(DialogResult.Yes, result[0]);
            }
        }

        [Fact]
        public void MagAlignLiveDisplayShowsRollPitchYawInTheirBoxes()
        {
            using (Form_navView form = new Form_navView())
            {
                MagAlignFrm ma = Priv.Get<MagAlignFrm>(form, "magAlignWindow");
                // An ANGLE1 packet is built by hand with the size its class expects, so no unit is
                // needed.
                navPacket p = new navPacket();
                p.id = (int)garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
                p.dataBytes = garvezaPacket_angle1.expectedDataBytes;
                byte[] data = new byte[p.dataBytes];
                // Only the first byte of each field is set, which gives the three angles distinct
                // values.
                data[0] = 0x10; data[2] = 0x08; data[4] = 0xE0;     // roll, pitch, yaw
                p.setData(data, data.Length);
                garvezaPacket_angle1 a1 = new garvezaPacket_angle1(p);
                // Only a1Packet is set in the collection handed to the display update.
                navViewData.packetQueueCollection q = new navViewData.packetQueueCollection();
                q.a1Packet = a1;

                // Called directly, without a timer or a unit; the window's attitude boxes take
                // their values from the collection's a1Packet.
                form.navViewUpdateMagAlignDisplay(ma, q);

                // The expected text comes from the packet's own decoded fields with one decimal
                // (F1), so the check does not depend on how the raw bytes are scaled.
                Assert.Equal(((double)a1.getFieldValue(dataFieldEnum.GARVEZA_ROLL)).ToString("F1"), Priv.Text(ma, "txtRoll"));
                Assert.Equal(((double)a1.getFieldValue(dataFieldEnum.GARVEZA_PITCH)).ToString("F1"), Priv.Text(ma, "txtPitch"));
                Assert.Equal(((double)a1.getFieldValue(dataFieldEnum.GARVEZA_YAW)).ToString("F1"), Priv.Text(ma, "txtYaw"));
            }
        }

        [Fact]
        public void PrintConfigurationMenuReadsTheUnitAndPreviewsItsSheet()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                FactoryReadForm read = Priv.Get<FactoryReadForm>(form, "readConfigWindow");
                object para = Priv.Get<object>(read, "factoryPara");
                System.Windows.Forms.Timer gui = Priv.Get<System.Windows.Forms.Timer>(form, "guiUpdateTimer");
                string[] shown = null;
                // optionsShown starts true, so the assert fails if the step that reads it never
                // runs; morePages stays null until a preview page has been drawn.
                bool optionsShown = true;
                bool? morePages = null;
                int ink = 0, step = 0;
                Stopwatch clock = Stopwatch.StartNew();

                // The window is modal and the preview opens inside it (from the GUI timer, as in the program): this timer
                // plays the user, draws the page of the preview's document on a bitmap (Mono's preview needs a printer) and closes it.
                using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    user.Tick += (s, e) =>
                    {
                        // Any visible modal form other than the read window is treated as opened
                        // from it. A print preview has one page drawn first, and then that form is
                        // closed.
                        foreach (Form f in Application.OpenForms)
                        {
                            if (!f.Visible || !f.Modal || f == read) continue;
                            PrintPreviewDialog preview = f as PrintPreviewDialog;
                            if (preview != null && morePages == null)
                                using (Bitmap bmp = new Bitmap(850, 1100))
                                using (Graphics g = Graphics.FromImage(bmp))
                                {
                                    g.Clear(Color.White);
                                    // The page is drawn inside 100-pixel margins on an 850 x 1100
                                    // bitmap: margin bounds first, then page bounds.
                                    PrintPageEventArgs page = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                                    // OnPrintPage runs the document's page handlers on the
                                    // bitmap's Graphics, and the handlers set HasMorePages.
                                    Priv.Call(preview.Document, "OnPrintPage", page);
                                    morePages = page.HasMorePages;
                                    // Every fifth pixel in each direction is sampled, 170 x 220 =
                                    // 37,400 samples, and the assert wants more than 1000 of them
                                    // to be non-white.
                                    for (int x = 0; x < bmp.Width; x += 5)
                                        for (int y = 0; y < bmp.Height; y += 5)
                                            if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) ink++;
                                }
                            f.Close();
                            return;
                        }
                        if (!read.Visible) return;
                        if (clock.ElapsedMilliseconds > 10000) read.Close();
                        // The form's GUI timer is started only now, inside the modal loop, and
                        // stopped once the window closes.
                        if (step == 0) { gui.Start(); Priv.Get<Button>(read, "btnRead").PerformClick(); step = 1; }
                        else if (step == 1 && Priv.Text(read, "lblStatus") == "Success")
                        {
                            // The serial is expected zero-padded to eight digits: 1234567 shows as
                            // 01234567.
                            shown = new[] { Priv.Text(para, "txtModelVersion"), Priv.Text(para, "txtFirmware"), Priv.Text(para, "txtSerialNumber") };
                            // The asserts expect the print options panel to be hidden when Print
                            // Preview is pressed.
                            optionsShown = Priv.Get<Panel>(read, "panelPrintOption").Visible;
                            Priv.Get<Button>(read, "btnPrintPreview").PerformClick(); step = 2;
                        }
                        else if (step == 2 && morePages != null) read.Close();
                    };
                    user.Start();
                    Priv.Get<MenuItem>(form, "menuItem_printConfig").PerformClick();
                    // The GUI timer is stopped once the modal window has closed and the menu click
                    // has returned.
                    gui.Stop();
                }

                Assert.Equal(new[] { "GZ425", "5020-1234-01", "01234567" }, shown);
                Assert.False(optionsShown);
                Assert.False(morePages);
                Assert.True(ink > 1000);
            }
        }

        [Fact]
        public void ReadConfigurationPrintsInfoSheetInBothModes()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                FactoryReadForm read = Priv.Get<FactoryReadForm>(form, "readConfigWindow");
                Gui.Connect(form, app, unit);

                // Starts the read as the Read button would, without showing the window.
                read.readFacortyCfgCmdRespHandler(FactoryReadForm.readFactoryCmdRespSource.ReadButtonTrigger);
                // The status reads Reading... while the read runs; any other text ends the wait.
                Gui.Pump(form, () => Priv.Text(read, "lblStatus") != "Reading...");
                Assert.Equal("Success", Priv.Text(read, "lblStatus"));
                Nav42xConfig cfg = app.readFactoryCmdResp.myNavCfg;
                // Contains is used because the serial's stored form may differ from the bare
                // number, as the zero-padded display above shows.
                Assert.Contains("1234567", cfg.SerialNumber);

                foreach (PrintModeEnum mode in new[] { PrintModeEnum.customer, PrintModeEnum.engineering })
                {
                    // Mono's PrintDocument.Print needs an installed printer, so the document's page handler draws one page on a bitmap.
                    InfoSheet sheet = new InfoSheet(cfg, mode, read.myTestStatus);
                    PrintDocument doc = Priv.Get<PrintDocument>(sheet, "m_printDoc");
                    Rectangle page = new Rectangle(0, 0, 850, 1100);
                    using (Bitmap bmp = new Bitmap(page.Width, page.Height))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        // The page is drawn with 100-pixel margins on each side of the 850 x 1100
                        // page.
                        PrintPageEventArgs e = new PrintPageEventArgs(g, Rectangle.Inflate(page, -100, -100), page, null);
                        // The sheet's handler is called with its own PrintDocument as sender.
                        Priv.Call(sheet, "PrintPageHandler", doc, e);
                        // The info sheet is expected to fit on one page in both customer and
                        // engineering modes.
                        Assert.False(e.HasMorePages);
                    }
                }
            }
        }
    }
}
