/*
 * Drives the Upgrade Firmware dialog end to end against a StandIn unit whose flash starts as
 * held.bin. A handler given to Gui.Answer is expected to run again and again while the dialog is
 * open: it fills in the read form, closes other modal boxes, and starts the next scripted step
 * once everything is idle. Each step saves what it produced into locals. The asserts then compare
 * the read-back files, the progress and status text, the jump replies and the missing-file result.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVEZA.NavView;
using IMU_View;
using navView;
using Xunit;

namespace Tests
{
    // Configuration > Upgrade Firmware (job #24): the Firmware Helper as Form_navView opens and wires it, against the stand-in's bootloader.
    public class FirmwareTests
    {
        [Fact]
        public void UpgradeReadBackResetAndForceBootloaderThroughFirmwareHelper()
        {
            // A new GUID-named directory keeps repeated runs apart; r1 and r2 receive the two
            // read-backs, and the finally block removes the whole tree.
            string dir = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "r1"));
            Directory.CreateDirectory(Path.Combine(dir, "r2"));
            byte[] held = new byte[2048], bin = new byte[1000];
            // Seed 7 gives the same bytes on each run; held's 2048 bytes cover the 0x100..0x3FF
            // read, and new.bin's 1000 bytes equal 0x3E8, the length of the second read.
            Random r = new Random(7);
            r.NextBytes(held);
            r.NextBytes(bin);
            File.WriteAllBytes(Path.Combine(dir, "held.bin"), held);
            File.WriteAllBytes(Path.Combine(dir, "new.bin"), bin);
            try
            {
                // The nested usings dispose the form before the unit.
                using (StandIn unit = new StandIn("--flash " + Path.Combine(dir, "held.bin")))
                using (Form_navView form = new Form_navView())
                {
                    navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                    FWUpgrade fw = Priv.Get<FWUpgrade>(form, "fwUpgrade");
                    Gui.Connect(form, app, unit);

                    // Read back 0x100..0x3FF; upgrade from new.bin; read back 0..0x3E7; Reset; Bootloader > Force Enter Bootloader; upgrade from a missing file.
                    string[] readDir = { "100", "300", Path.Combine(dir, "r1") };
                    // progress starts at -1, so the 100 check fails if the upgrade step never ran.
                    // running is 1 while a queued step is still executing, which keeps the handler
                    // from queuing another.
                    string[] outFile = new string[2];
                    int progress = -1, step = 0, running = 0;
                    string status = "", missingStatus = "";
                    // Both arrays are indexed by step number minus one, with one slot for each of
                    // the six steps.
                    int[] jiReplies = new int[6], boxes = new int[6];
                    Action[] steps =
                    {
                        () => { Priv.Get<ToolStripMenuItem>(fw, "readToolStripMenuItem").PerformClick(); outFile[0] = fw.outFileName; },
                        () =>
                        {
                            fw.m_strBinFilePath = Path.Combine(dir, "new.bin");
                            Priv.Call(fw, "btnUpgrade_Click", fw, EventArgs.Empty);
                            progress = Priv.Get<ProgressBar>(fw, "progressBar1").Value;
                            status = Priv.Get<RichTextBox>(fw, "richTextBoxUpgradeStatus").Text;
                            // Changing readDir after the upgrade makes the next read form use
                            // start 0 and length 0x3E8, written to r2.
                            readDir = new[] { "0", "3E8", Path.Combine(dir, "r2") };
                        },
                        () => { Priv.Get<ToolStripMenuItem>(fw, "readToolStripMenuItem").PerformClick(); outFile[1] = fw.outFileName; },
                        () => Priv.Call(fw, "btnRst_Click", fw, EventArgs.Empty),
                        () => Priv.Get<ToolStripMenuItem>(fw, "enterToolStripMenuItem").PerformClick(),
                        () =>
                        {
                            fw.m_strBinFilePath = Path.Combine(dir, "missing.bin");
                            Priv.Call(fw, "btnUpgrade_Click", fw, EventArgs.Empty);
                            missingStatus = Priv.Get<RichTextBox>(fw, "richTextBoxUpgradeStatus").Text;
                        },
                    };
                    // A step is over when its call has returned and, for Reset, its reply came, or, for Force Enter, both of its boxes were answered.
                    Func<bool>[] over = { () => true, () => true, () => true, () => jiReplies[3] > 0, () => boxes[4] >= 2, () => true };
                    Stopwatch sw = Stopwatch.StartNew();
                    using (Gui.Answer<FWUpgrade>(d =>
                    {
                        // step - 1 is the most recently started step, so the reply count is filed
                        // under it; the step > 0 test keeps the index from going to -1.
                        if (app.jumpIapCmdResp.state == navViewApp.cmdRespState.done && step > 0)
                            jiReplies[step - 1] = app.jumpIapCmdResp.receivedPackets.Count;
                        Priv.Call(form, "guiUpdateTimer_Tick", form, EventArgs.Empty);   // the GUI timer returns finished commands to idle
                        // Past 45 seconds, the handler clears the upgrading flag and moves step to
                        // the end so the dialog can close; the assert after it then fails.
                        bool late = sw.ElapsedMilliseconds > 45000;
                        if (late) { d.m_bIsUpgrading = false; step = steps.Length; }
                        // The last visible modal form found is the one waiting for input; if there
                        // is none, top stays the dialog.
                        Form top = d;
                        foreach (Form f in Application.OpenForms)
                            if (f.Visible && f.Modal) top = f;
                        if (top is FirmwareReadForm)
                        {
                            // Start and length are hex text, so "100" and "300" read 0x300 bytes
                            // from 0x100, matching the Skip/Take in the first assert.
                            Priv.Get<TextBox>(top, "textBox_startAddr").Text = readDir[0];
                            Priv.Get<TextBox>(top, "textBox_length").Text = readDir[1];
                            Priv.Get<TextBox>(top, "textBox_path").Text = readDir[2];
                            Priv.Get<Button>(top, "button1").PerformClick();
                        }
                        else if (top != d)
                        {
                            // A box stays open while a jump command is in progress, so its reply
                            // can be counted first; two closed boxes end the Force Enter step.
                            if (app.jumpIapCmdResp.state != navViewApp.cmdRespState.inProgress)
                            {
                                top.Close();   // "... Process Finished", "Please Power On", "Enter Bootloader Successfully"
                                boxes[step - 1]++;
                            }
                        }
                        else if (late && running == 0)
                            d.Close();
                        else if (running == 0 && !d.m_bIsUpgrading && (step == 0 || over[step - 1]()) && app.jumpIapCmdResp.state == navViewApp.cmdRespState.idle
                                 && app.readAppCmdResp.state == navViewApp.cmdRespState.idle && app.jumpAppCmdResp.state == navViewApp.cmdRespState.idle)
                        {
                            if (step < steps.Length)
                            {
                                // The step is queued with BeginInvoke rather than called here, so
                                // this handler returns and later calls can answer the boxes the
                                // step opens; running clears only when the step returns.
                                Action a = steps[step++];
                                running = 1;
                                d.BeginInvoke((MethodInvoker)(() => { a(); running = 0; }));
                            }
                            else
                                d.Close();
                        }
                    }))
                        Priv.Get<MenuItem>(form, "menuItem_upgradeFirmware").PerformClick();

                    // Checked first so a timeout is reported as such rather than as a byte
                    // mismatch.
                    Assert.True(sw.ElapsedMilliseconds < 45000, "firmware helper steps did not finish");
                    // The first read-back file holds what the stand-in's flash held.
                    Assert.Equal(held.Skip(0x100).Take(0x300).ToArray(), File.ReadAllBytes(outFile[0]));
                    Assert.Equal(100, progress);
                    Assert.Contains("1234567:\tPass", status);
                    // The second read-back holds the upgraded bytes.
                    Assert.Equal(bin, File.ReadAllBytes(outFile[1]));
                    Assert.True(jiReplies[3] > 0, "Reset got no jump-to-bootloader reply");
                    Assert.True(jiReplies[4] > 0, "Force Enter Bootloader got no jump-to-bootloader reply");
                    // An upgrade from a file that is not there ends and reports the failure, not Pass.
                    string result = missingStatus.Substring(missingStatus.LastIndexOf("Upgrade Result:"));
                    Assert.Contains("1234567:\t", result);
                    Assert.DoesNotContain("Pass", result);
                }
            }
            finally
            {
                // The recursive delete removes the read-back files too, even when an assert has
                // failed.
                Directory.Delete(dir, true);
            }
        }
    }
}
