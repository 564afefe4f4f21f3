using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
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
        static void logBatch(Form_navView form, bool hex, double timeConnectedSec, params int[] rolls)
        {
            Priv.Get<RadioButton>(Priv.Get<LogDialog>(form, "logDialog"), hex ? "radioButton_logTypeDataHex" : "radioButton_logTypeDataEng").Checked = true;
            form.navViewStartLog();
            GraphicsTests.receive(form, timeConnectedSec, Array.ConvertAll(rolls, r => GraphicsTests.angle1Frame(r, 0, 0)));
            form.navViewStopLog();
        }

        static List<double> play(playback playData, string path, int section)
        {
            List<double> rolls = new List<double>();
            playData.playbackHandleNewPacketsFcn = (t, q) => { foreach (navDataPacket p in q) rolls.Add(p.getFieldValue(dataFieldEnum.GARVEZA_ROLL)); };
            playData.selectedLogSection = section;
            playData.speedMulitplier = 16;
            playData.playbackStart(path, 0);
            Thread.Sleep(300);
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
                    navViewApp.unitInfoClass unit = Priv.Get<navViewApp>(form, "navApp").unitInfo;
                    unit.connected = true;
                    unit.contPacketType = garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
                    unit.packetRatePeriod = 100;
                    unit.serialNum = 1234567;
                    unit.versionString = "GZ425 5020-1234-01";
                    unit.unitConnectTime = DateTime.Now.AddSeconds(-10);
                    Priv.Get<RichTextBox>(Priv.Get<LogDialog>(form, "logDialog"), "richTextBox_logFile").Text = path;
                    typeof(Form_navView).GetField("logFileName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, Path.GetFileName(path));

                    logBatch(form, false, 10.5, 1, 2, 3, 4, 5);
                    logBatch(form, true, 11.5, 6, 7, 8);

                    string[] lines = File.ReadAllLines(path);
                    Assert.Equal("NAV-VIEW DMU Data Log: Eng Data", lines[1]);
                    Assert.Contains("Packet Rate (Hz): 10", lines);
                    Assert.Contains("Packet Type: ANGLE1", lines);
                    Assert.StartsWith("Time(s)\t", lines[14]);
                    Assert.Matches(@"^10\.\d{3}\t1\.0\d*\t", lines[15]);
                    Assert.Equal("NAV-VIEW DMU Data Log: Hex Data", lines[21]);
                    Assert.Equal(5 + 3, Array.FindAll(lines, l => l.Length > 0 && char.IsDigit(l[0])).Length);

                    // Set by the Data Source switch, which also opens the file dialog.
                    playback playData = Priv.Get<playback>(form, "playData");
                    playData.playbackEnabled = true;
                    Assert.True(playData.parseHeaders(path));
                    Assert.Equal(2, playData.numberLogSections);
                    playback.playbackSectionInfo eng = playData.selectedLogSectionInfo;
                    Assert.Equal(logTypeEnum.logType_dataEng, eng.playbackLogType);
                    Assert.Equal(garvezaPacketEnum.GARVEZA_PACKET_ANGLE1, eng.playbackUnitInfo.contPacketType);
                    Assert.Equal(100u, eng.playbackUnitInfo.packetRatePeriod);
                    Assert.InRange(eng.firstTimeStamp, 10.0, 10.3);
                    Assert.InRange(eng.lastTimeStamp - eng.firstTimeStamp, 0.35, 0.45);

                    Assert.Equal(new double[] { 1, 2, 3, 4, 5 }, play(playData, path, 0).ConvertAll(r => Math.Round(r)));
                    Assert.Equal(new double[] { 6, 7, 8 }, play(playData, path, 1).ConvertAll(r => Math.Round(r)));
                }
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
                Assert.False(playData.parseHeaders(path));
                File.WriteAllText(path, "Time\tRoll\n1.0\t2.0\t\n");
                Assert.False(playData.parseHeaders(path));
                Assert.Equal(0, playData.numberLogSections);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
