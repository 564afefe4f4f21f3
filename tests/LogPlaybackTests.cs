/*
 * Drives logging through the form's LogDialog, start/stop calls and GUI-timer step, then reads the
 * written file back with the playback class. Packets enter through the serial receive path used by
 * GraphicsTests.receive, or come from a StandIn unit connected with Gui.Connect. Playback tests
 * either call the player's timer handler directly or work the Data Source combo box and player
 * toolbar while Gui.Pump runs the message loop. A test's file dialogs and message boxes are
 * answered through Gui.Answer callbacks that run when the window opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GARVEZA.NavView;
using Garveza.packetLib;
using Xunit;

namespace Tests
{
    // Logging (LogDialog through Form_navView's start/stop and GUI-timer step) and playback of the file it writes.
    public class LogPlaybackTests
    {
        /// <summary>
        /// Writes one log section: the log type is chosen on the dialog's radio buttons before
        /// navViewStartLog, then the batch is received and logging is stopped. Two calls append two
        /// sections to one file, which is why the Hex header is found further down at lines[21].
        /// </summary>
        static void logBatch(Form_navView form, bool hex, double timeConnectedSec, params int[] rolls)
        {
            Priv.Get<RadioButton>(Priv.Get<LogDialog>(form, "logDialog"), hex ? "radioButton_logTypeDataHex" : "radioButton_logTypeDataEng").Checked = true;
            form.navViewStartLog();
            // Each roll becomes one ANGLE1 frame with zero pitch and yaw; timeConnectedSec is the
            // connection time the GUI-timer step uses, so it sets the times written for the batch.
            GraphicsTests.receive(form, timeConnectedSec, Array.ConvertAll(rolls, r => GraphicsTests.angle1Frame(r, 0, 0)));
            form.navViewStopLog();
        }

        /// <summary>
        /// Replays one section of a log and returns the roll of every packet the player hands out.
        /// At x16, the 300 ms sleep covers 4.8 s of log time, far more than the roughly 0.4 s span
        /// of a logged section, so one tick delivers the whole section.
        /// </summary>
        static List<double> play(playback playData, string path, int section)
        {
            List<double> rolls = new List<double>();
            // The handler is assigned here so the replayed packets land in the local list instead
            // of any form view.
            playData.playbackHandleNewPacketsFcn = (t, q) => { foreach (navDataPacket p in q) rolls.Add(p.getFieldValue(dataFieldEnum.GARVEZA_ROLL)); };
            playData.selectedLogSection = section;
            playData.speedMulitplier = 16;
            playData.playbackStart(path, 0);
            Thread.Sleep(300);
            // The timer handler is called directly, so play also works on a thread with no message
            // loop, as in RowWithAnEmptyFirstFieldPlaysOn.
            Priv.Call(playData, "playbackTimer_Tick", playData, EventArgs.Empty);
            return rolls;
        }

        [Fact]
        public void LoggedAnglePacketsPlayBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (Form_navView form = new Form_navView())
                {
                    // With no StandIn connected, the unit info the log header reads is filled in
                    // by hand; packetRatePeriod 100 is what the header turns into "Packet Rate
                    // (Hz): 10".
                    navViewApp.unitInfoClass unit = Priv.Get<navViewApp>(form, "navApp").unitInfo;
                    unit.connected = true;
                    unit.contPacketType = garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
                    unit.packetRatePeriod = 100;
                    unit.serialNum = 1234567;
                    unit.versionString = "GZ425 5020-1234-01";
                    unit.unitConnectTime = DateTime.Now.AddSeconds(-10);
                    Priv.Get<RichTextBox>(Priv.Get<LogDialog>(form, "logDialog"), "richTextBox_logFile").Text = path;
                    // The form's own file name field is set to match the path typed into the
                    // dialog's file box.
                    typeof(Form_navView).GetField("logFileName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, Path.GetFileName(path));

                    // An Eng batch at 10.5 s, then a Hex batch at 11.5 s, give sections 0 and 1 of
                    // the file.
                    logBatch(form, false, 10.5, 1, 2, 3, 4, 5);
                    logBatch(form, true, 11.5, 6, 7, 8);

                    string[] lines = File.ReadAllLines(path);
                    Assert.Equal("NAV-VIEW DMU Data Log: Eng Data", lines[1]);
                    Assert.Contains("Packet Rate (Hz): 10", lines);
                    Assert.Contains("Packet Type: ANGLE1", lines);
                    // The header is a fixed block: the column heading sits at lines[14] and the
                    // first data row at lines[15], holding the time and then roll 1.0.
                    Assert.StartsWith("Time(s)\t", lines[14]);
                    Assert.Matches(@"^10\.\d{3}\t1\.0\d*\t", lines[15]);
                    Assert.Equal("NAV-VIEW DMU Data Log: Hex Data", lines[21]);
                    // Data rows are the only lines starting with a digit, so both sections
                    // together give 5 + 3 rows.
                    Assert.Equal(5 + 3, Array.FindAll(lines, l => l.Length > 0 && char.IsDigit(l[0])).Length);

                    // Set by the Data Source switch, which also opens the file dialog.
                    playback playData = Priv.Get<playback>(form, "playData");
                    playData.playbackEnabled = true;
                    // parseHeaders returns true for a readable log and leaves the first section
                    // selected, whose info is checked below.
                    Assert.True(playData.parseHeaders(path));
                    Assert.Equal(2, playData.numberLogSections);
                    playback.playbackSectionInfo eng = playData.selectedLogSectionInfo;
                    Assert.Equal(logTypeEnum.logType_dataEng, eng.playbackLogType);
                    Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1, eng.playbackUnitInfo.contPacketType);
                    Assert.Equal(100u, eng.playbackUnitInfo.packetRatePeriod);
                    // The asserted bounds fit five packets 100 ms apart ending near 10.5 s, for
                    // example 10.1 s to 10.5 s, a span of 0.4 s.
                    Assert.InRange(eng.firstTimeStamp, 10.0, 10.3);
                    Assert.InRange(eng.lastTimeStamp - eng.firstTimeStamp, 0.35, 0.45);

                    // Rolls are rounded because the Eng text and the Hex words need not give the
                    // exact values back; section 1 returns only the Hex batch.
                    Assert.Equal(new double[] { 1, 2, 3, 4, 5 }, play(playData, path, 0).ConvertAll(r => Math.Round(r)));
                    Assert.Equal(new double[] { 6, 7, 8 }, play(playData, path, 1).ConvertAll(r => Math.Round(r)));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        static void click(Form_navView form, string button)
        {
            // Under Mono a ToolStripButton's PerformClick does not raise its strip's ItemClicked.
            ToolStripButton b = Priv.Get<ToolStripButton>(form, button);
            // The handler is chosen by the name of the strip that owns the button, so player and
            // main toolbar buttons both reach their own handler.
            Priv.Call(form, b.Owner.Name == "toolStrip_player" ? "toolStrip_player_ItemClicked" : "toolStrip_main_ItemClicked", b.Owner, new ToolStripItemClickedEventArgs(b));
        }

        /// <summary>
        /// Counts data rows, the lines starting with a digit; header lines and blank lines are left
        /// out.
        /// </summary>
        static int rows(string path)
        {
            return Array.FindAll(File.ReadAllLines(path), l => l.Length > 0 && char.IsDigit(l[0])).Length;
        }

        [Fact]
        public void LogMenuAndToolbarWriteEachTypeAndStopAfterTheDuration()
        {
            // A fresh directory per run keeps the three log files apart from other runs and lets
            // the finally block remove them all.
            string dir = Path.Combine(Path.GetTempPath(), "navlog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (StandIn unit = new StandIn())
                using (Form_navView form = new Form_navView())
                {
                    navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                    Gui.Connect(form, app, unit);
                    LogDialog logDialog = Priv.Get<LogDialog>(form, "logDialog");
                    // Each entry holds the radio button to check, the header text that also names
                    // the file, and the pattern every data row must match; Raw Packets rows hold
                    // the whole packet in hex instead of columns.
                    string[][] types = {
                        new[] { "radioButton_logTypeDataEng", "Eng Data", @"^\d+\.\d{3}\t-?\d+\.\d{3}\t-?\d+\.\d{3}\t" },
                        new[] { "radioButton_logTypeDataHex", "Hex Data", @"^\d+\.\d{3}\t[0-9a-f]{4}\t[0-9a-f]{4}\t" },
                        new[] { "radioButton_logTypeAllHex", "Raw Packets", @"^\d+\.\d{3}\t5555 4131 20 [0-9a-f]{64} [0-9a-f]{4}$" } };
                    foreach (string[] type in types)
                    {
                        string path = Path.Combine(dir, type[1] + ".txt");
                        // File > Log To File...: the file box is filled by Browse (a save dialog), the rest as a user sets it.
                        using (Gui.Answer<LogDialog>(d =>
                        {
                            Priv.Get<RichTextBox>(d, "richTextBox_logFile").Text = path;
                            Priv.Get<RadioButton>(d, type[0]).Checked = true;
                            Priv.Get<NumericUpDown>(d, "numericUpDown_days").Value = 0;
                            Priv.Get<NumericUpDown>(d, "numericUpDown_seconds").Value = 1;
                            d.DialogResult = DialogResult.OK;
                        }))
                            Priv.Get<MenuItem>(form, "menuItem_logFile").PerformClick();
                        Assert.Equal("Log File: " + type[1] + ".txt", Priv.Get<ToolStripLabel>(form, "toolStripLabel_logFileName").Text);

                        Stopwatch sw = Stopwatch.StartNew();
                        // Hex Data starts and stops from the toolbar, the others from the menu, so
                        // both routes are covered.
                        if (type[1] == "Hex Data")
                            click(form, "toolStripButton_record");
                        else
                            Priv.Get<MenuItem>(form, "menuItem_startLogging").PerformClick();
                        Assert.True(logDialog.loggingEnabled);
                        if (type[1] == "Eng Data")
                        {
                            // stops by itself after the set second
                            Gui.Pump(form, () => !logDialog.loggingEnabled);
                            // The log was set to last 1 s; 900 ms leaves room for the timer's
                            // granularity while proving it did not stop at once.
                            Assert.True(sw.ElapsedMilliseconds >= 900);
                        }
                        else
                        {
                            // Logs with no duration reached yet are stopped by hand once three
                            // rows are on disk.
                            Gui.Pump(form, () => rows(path) >= 3);
                            if (type[1] == "Hex Data")
                                click(form, "toolStripButton_stopRecord");
                            else
                                Priv.Get<MenuItem>(form, "menuItem_stopLogging").PerformClick();
                            Assert.False(logDialog.loggingEnabled);
                        }
                        Assert.True(Priv.Get<MenuItem>(form, "menuItem_startLogging").Enabled);
                        int n = rows(path);
                        // After stopping, 400 ms of idle message loop must add no rows to the
                        // file.
                        Stopwatch idle = Stopwatch.StartNew();
                        Gui.Pump(form, () => idle.ElapsedMilliseconds > 400);
                        Assert.Equal(n, rows(path));

                        string[] lines = File.ReadAllLines(path);
                        Assert.Equal("NAV-VIEW DMU Data Log: " + type[1], lines[1]);
                        // The serial number and the 5 Hz rate come from the connected StandIn
                        // unit, not from values set in the test.
                        Assert.Equal("DMU Serial Number: 1234567", lines[3]);
                        Assert.Contains("Packet Rate (Hz): 5", lines);
                        Assert.Contains("Packet Type: ANGLE1", lines);
                        // Raw Packets has a single packet column; the other two types start with
                        // the roll column.
                        Assert.StartsWith("Time(s)\t" + (type[1] == "Raw Packets" ? "Packet (Hex)" : "ZA_ROLL(deg)\t"), lines[14]);
                        Assert.True(n >= 3);
                        Assert.All(Array.FindAll(lines, l => l.Length > 0 && char.IsDigit(l[0])), l => Assert.Matches(type[2], l));
                    }
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Depth-first search of the control tree, returning the first control of type T that
        /// matches, or null.
        /// </summary>
        static T find<T>(Control c, Predicate<T> match) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T && match((T)child)) return (T)child;
                T found = find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        // Answers the playback file dialog as a user does: types the file name and presses Open. Other boxes are noted by caption and closed.
        static Action<Form> openFile(string path, List<string> boxes)
        {
            return f =>
            {
                // Any other window, such as an error box, is recorded by its caption and closed so
                // the test goes on.
                if (f.Text != "Open a playback file") { boxes.Add(f.Text); f.Close(); return; }
                // The exact-type check with DropDown style picks the editable combo box where a
                // file name is typed.
                find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                find<Button>(f, b => b.Text.Contains("Open")).PerformClick();
            };
        }

        [Fact]
        public void DataSourcePlaybackReplaysALogInEveryViewAndLivePauseFreezes()
        {
            // The bad file has tab-separated rows but no log header, so parseHeaders turns it
            // down.
            string bad = Path.GetTempFileName(), log = Path.Combine(StandIn.Root, "tests/data/angle6-eng.log");
            File.WriteAllText(bad, "Time\tRoll\n1.0\t2.0\t\n");
            List<string> boxes = new List<string>();
            try
            {
                using (StandIn unit = new StandIn())
                using (Form_navView form = new Form_navView())
                {
                    navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                    playback playData = Priv.Get<playback>(form, "playData");
                    Gui.Connect(form, app, unit);
                    foreach (string view in new[] { "menuItem_msgView", "menuItem_horizon", "menuItem_rawDataConsole" })
                        Priv.Get<MenuItem>(form, view).PerformClick();
                    messageViewForm msgView = Priv.Get<messageViewForm>(form, "msgView");
                    ListBox console = Priv.Get<ListBox>(form.MdiChildren.OfType<rawDataConsoleForm>().Single().rawDataCtl1, "listBox_raw");
                    NationalInstruments.UI.WaveformPlot roll = Priv.Get<graphicsView>(form, "angle6Graph").garvezaGraphCtls[0].plot1;
                    ToolStripLabel sliderLabel = Priv.Get<ToolStripLabel>(form, "toolStripLabel_sliderValue");
                    ToolStripButton stop = Priv.Get<ToolStripButton>(form, "toolStripButton_stop");

                    // Data Source > Playback with no file loaded opens the file dialog; a file that is not a log is reported.
                    using (Gui.Answer<Form>(openFile(bad, boxes)))
                        Priv.Get<ToolStripComboBox>(form, "toolStripComboBox_mode").SelectedIndex = 1;
                    // Playback mode stays on after the bad file is turned down, but with no log
                    // loaded Play stays disabled.
                    Assert.True(playData.playbackEnabled);
                    Assert.Equal(new[] { "Error: Bad File" }, boxes.ToArray());
                    Assert.False(Priv.Get<ToolStripButton>(form, "toolStripButton_playOrPause").Enabled);

                    // File > Playback File...: the log
                    using (Gui.Answer<Form>(openFile(log, boxes)))
                        Priv.Get<MenuItem>(form, "menuItem_playbackFile").PerformClick();
                    Assert.Equal("Playback File: angle6-eng.log", Priv.Get<ToolStripLabel>(form, "toolStripLabel_playbackFileName").Text);
                    Assert.Equal(new object[] { "Log Section 1" }, Priv.Get<ToolStripComboBox>(form, "toolStripComboBox_LogSection").Items.Cast<object>().ToArray());
                    // Before any seek, the slider label shows 10.000, the log's first time stamp.
                    Assert.Equal("10.000", sliderLabel.Text);

                    // slider halfway, fast forward x16, play: the second half of the log replays in every view and stops at its end
                    Priv.Get<ToolStripTrackBar>(form, "toolStripTrackBar_playback").Value = 50;
                    // The Scroll handler is called after setting Value so the label and seek
                    // follow the slider, as a drag would.
                    Priv.Call(form, "toolStripTrackBar_playback_Scroll", form, EventArgs.Empty);
                    Assert.Equal("12.450", sliderLabel.Text);
                    for (int i = 0; i < 3; i++)
                        click(form, "toolStripButton_fastForward");
                    Assert.Equal("x16", Priv.Get<ToolStripLabel>(form, "toolStripLabel_ffSpeed").Text);
                    click(form, "toolStripButton_playOrPause");
                    Assert.True(stop.Enabled);
                    // The Stop button turns disabled when the replay reaches the end of the log.
                    Gui.Pump(form, () => !stop.Enabled);
                    // rows after the one the seek to 12.450 s stops on
                    string[][] secondHalf = File.ReadAllLines(log).Where(l => l.Length > 0 && char.IsDigit(l[0]) && string.Compare(l, "12.45") > 0).Skip(1).Select(l => l.Split('\t')).ToArray();
                    // Up to two fewer graph points than replayed rows are allowed.
                    Assert.InRange(roll.HistoryCount, secondHalf.Length - 2, secondHalf.Length);
                    // The horizon is left with the roll of the log's last row.
                    Assert.Equal(-3.15f, NavGUI.HorizonView.Roll, 2);
                    double shown = double.Parse(Priv.Get<navView.dataPacketUserControls.angleTrueDataControl>(msgView.a6EngData, "angleTrueDataControl1").textBox_roll.Text);
                    Assert.Contains(secondHalf, r => Math.Abs(double.Parse(r[1]) - shown) < 0.01);
                    // The raw console gets one line per replayed packet, each with the received
                    // ANGLE6 packet header.
                    Assert.Equal(secondHalf.Length, console.Items.Count);
                    Assert.All(console.Items.Cast<string>(), l => Assert.StartsWith("Rx  5555 4136 ", l));

                    // from the start at x1: pause holds the views, play resumes them, stop ends the replay
                    click(form, "toolStripButton_fastForward");
                    Priv.Get<ToolStripTrackBar>(form, "toolStripTrackBar_playback").Value = 0;
                    click(form, "toolStripButton_playOrPause");
                    // Starting again from slider 0 clears the graph history before any packet is
                    // replayed.
                    Assert.Equal(0, roll.HistoryCount);
                    Gui.Pump(form, () => roll.HistoryCount >= 3);
                    click(form, "toolStripButton_playOrPause");
                    int held = roll.HistoryCount;
                    Stopwatch paused = Stopwatch.StartNew();
                    Gui.Pump(form, () => paused.ElapsedMilliseconds > 400);
                    Assert.Equal(held, roll.HistoryCount);
                    click(form, "toolStripButton_playOrPause");
                    Gui.Pump(form, () => roll.HistoryCount > held);
                    // After Stop, 400 ms more of message loop must add nothing to the graph.
                    click(form, "toolStripButton_stop");
                    Assert.False(stop.Enabled);
                    held = roll.HistoryCount;
                    paused.Restart();
                    Gui.Pump(form, () => paused.ElapsedMilliseconds > 400);
                    Assert.Equal(held, roll.HistoryCount);

                    // back to live: the unit reconnects; pause holds the views, play resumes them
                    Priv.Get<ToolStripComboBox>(form, "toolStripComboBox_mode").SelectedIndex = 0;
                    // Switching back to live reconnects the unit; the status bar must show the
                    // StandIn's 5 Hz rate before pause is tried.
                    Gui.Pump(form, () => app.unitInfo.connected && Priv.Get<StatusBarPanel>(form, "statusBarPanel_packetRate").Text == "Packet Rate: 5Hz");
                    click(form, "toolStripButton_playOrPauseLive");
                    // The live pause button holds the horizon: its roll must not change for 600
                    // ms, then changes again after play.
                    float frozen = NavGUI.HorizonView.Roll;
                    paused.Restart();
                    Gui.Pump(form, () => paused.ElapsedMilliseconds > 600);
                    Assert.Equal(frozen, NavGUI.HorizonView.Roll);
                    click(form, "toolStripButton_playOrPauseLive");
                    Gui.Pump(form, () => NavGUI.HorizonView.Roll != frozen);
                }
            }
            finally
            {
                // Only the bad file is deleted; the log is a test data file that is reused.
                File.Delete(bad);
            }
        }

        [Fact]
        public void RowWithAnEmptyFirstFieldPlaysOn()
        {
            // The text after that row's time starts with a tab.
            string path = Path.GetTempFileName();
            try
            {
                // The roll field of the 10.100 s row is emptied, so the text after its time begins
                // with a tab.
                File.WriteAllText(path, File.ReadAllText(Path.Combine(StandIn.Root, "tests/data/angle6-eng.log")).Replace("10.100\t2.49\t", "10.100\t\t"));
                playback playData = new playback();
                playData.playbackEnabled = true;
                Assert.True(playData.parseHeaders(path));
                // An empty start callback is given since no form is attached to this player.
                playData.playbackStartFcn = resumed => { };
                List<double> rolls = null;
                // Play runs on a background thread with a 20 s join, so a hang on the altered row
                // fails the test instead of blocking it.
                Thread player = new Thread(() => rolls = play(playData, path, 0)) { IsBackground = true };
                player.Start();
                Assert.True(player.Join(20000));
                // A roll rounding to 5 is among those played, so rows after the altered one are
                // still replayed.
                Assert.Contains(5.0, rolls.ConvertAll(r => Math.Round(r)));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FileThatIsNotALogIsInvalid()
        {
            string path = Path.GetTempFileName();
            try
            {
                playback playData = new playback();
                playData.playbackEnabled = true;
                string log = File.ReadAllText(Path.Combine(StandIn.Root, "tests/data/angle6-eng.log"));
                File.WriteAllText(path, log);
                Assert.True(playData.parseHeaders(path));

                File.WriteAllText(path, log.Replace("Packet Type: ANGLE6", "Packet Type: NOPE"));
                // An unknown packet type is enough for parseHeaders to return false, even with the
                // rest of the log intact.
                Assert.False(playData.parseHeaders(path));
                File.WriteAllText(path, "Time\tRoll\n1.0\t2.0\t\n");
                Assert.False(playData.parseHeaders(path));
                // After a failed parse the section count is 0, even though the earlier valid parse
                // had found sections.
                Assert.Equal(0, playData.numberLogSections);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
