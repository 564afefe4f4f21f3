/*
 * Checks the main window end to end against a serial unit driven over a pseudo-terminal pair.
 * xUnit builds a new instance for each test, so every test gets its own unit process, its own
 * registry entry and a freshly shown form. Dispose undoes all of it: it closes the form, stops the
 * unit, removes the registry values and restores the settings file. It also clears the cached
 * settings manager. The tests drive the form from the test thread by pumping its message loop
 * until status bar panels or menu states show the expected result.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GARVEZA.NavView;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // The main window as Program.Main creates it, shown so Load runs, against the stand-in listed in
    // Mono's registry the way Windows lists a COM port.
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Key is opened under LocalMachine, and the unit's port is listed as Name. Decoy is
        /// written only by the exit test, but Dispose deletes it in every test.
        /// </summary>
        const string Key = @"Hardware\Devicemap\Serialcomm", Name = @"\Device\VSerialT9", Decoy = @"\Device\VSerialT9a";
        static readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appSettings.xml");
        /// <summary>
        /// Captured at field initialisation, before the constructor starts the form. Null means no
        /// settings file existed, so Dispose deletes any file the test created.
        /// </summary>
        readonly string savedSettings = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
        readonly StandIn unit = new StandIn();
        Form_navView form;

        public MainWindowTests()
        {
            // The port is listed before Start, so it is already present when Show raises Load.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Key))
                k.SetValue(Name, unit.AppPort);
            form = Start();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            unit.Dispose();
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Key))
            {
                // With false, a missing value is not an error, so deleting Decoy is harmless in
                // tests that never wrote it.
                k.DeleteValue(Name, false);
                k.DeleteValue(Decoy, false);
            }
            if (savedSettings == null)
                File.Delete(SettingsFile);
            else
                File.WriteAllText(SettingsFile, savedSettings);
            // Runs after the file is restored, so the next Start reads the restored file rather
            // than values cached during this test.
            ForgetSettings();
        }

        static Form_navView Start()
        {
            Form_navView f = new Form_navView();
            // the unit is searched for every 0.5 s instead of 3 s, so the tests wait less
            Priv.Get<System.Windows.Forms.Timer>(f, "autoBaudTimer").Interval = 500;
            // Show rather than ShowDialog leaves the test thread free to drive the message loop
            // itself through Pump.
            f.Show();
            return f;
        }

        // the settings are read once per process; a new start reads the file again
        static void ForgetSettings()
        {
            typeof(SettingsManager.AppSettingsManager).GetField("manager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Polls done between DoEvents calls so that timers and BeginInvoke callbacks run on this
        /// thread. On timeout it returns quietly and leaves the failure to the caller's asserts;
        /// with ms = 1500 it gives up after about 1.5 s.
        /// </summary>
        static void Pump(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        string Panel(string name)
        {
            // Panel("baud") reads the Text of the field statusBarPanel_baud.
            return Priv.Get<StatusBarPanel>(form, "statusBarPanel_" + name).Text;
        }

        T Get<T>(string field)
        {
            return Priv.Get<T>(form, field);
        }

        // Setup > Port: the dialog is modal, so its settings are made and OK pressed from inside its loop.
        void PortDialog(bool manual, string baud)
        {
            ComPortSettingsFrm dlg = Get<ComPortSettingsFrm>("comPortForm");
            // BeginInvoke only queues the delegate. It runs once the modal loop that PerformClick
            // below starts pumps messages, so the dialog is open when its controls are set.
            // Pressing OK ends that loop, and PerformClick then returns.
            form.BeginInvoke((MethodInvoker)delegate
            {
                Priv.Get<RadioButton>(dlg, manual ? "radioButton_baudManual" : "radioButton_baudAuto").Checked = true;
                Priv.Get<ComboBox>(dlg, "cmbBaudRate").SelectedItem = baud;
                Priv.Get<Button>(dlg, "button_ok").PerformClick();
            });
            Get<MenuItem>("menuItem_port").PerformClick();
        }

        [Fact]
        public void StartFindsTheUnitAndShowsItInTheStatusBar()
        {
            // The other panels are asserted only after the packet rate panel shows a rate.
            Pump(() => Panel("packetRate").EndsWith("Hz"));

            Assert.Equal(unit.AppPort, Panel("port"));
            Assert.Equal("Connected", Panel("unitStatus"));
            Assert.Equal("SN: 1234567", Panel("serialNum"));
            Assert.StartsWith("GZ425 5020-1234-01", Panel("versionSt"));
            Assert.Equal("Packet Rate: 5Hz", Panel("packetRate"));
        }

        [Fact]
        public void PortDialogManualBaudConnectsAndAutoFindsTheUnitAgain()
        {
            // Waiting for the serial number first lets the automatic search finish at 57600 before
            // the baud is changed.
            Pump(() => Panel("serialNum") != "");
            Assert.Equal("57600", Panel("baud"));

            PortDialog(true, "9600");
            // The comm object is checked right after the dialog returns, without pumping, so the
            // new baud must already be applied.
            navViewComm2 comm = Get<navViewApp>("navApp").navComm;
            Assert.True(comm.connected);
            Assert.Equal(9600, comm.baudRate);
            Assert.Equal("9600", Panel("baud"));
            Assert.Equal(unit.AppPort, Panel("port"));
            Assert.Equal("Connecting", Panel("unitStatus"));
            Assert.Equal("", Panel("serialNum"));
            // in manual mode the background search leaves the unit alone
            Pump(() => Panel("serialNum") != "", 1500);
            Assert.Equal("", Panel("serialNum"));

            // Auto mode is chosen while 9600 stays selected, and the baud panel still reads 9600
            // once the unit is found again.
            PortDialog(false, "9600");
            Pump(() => Panel("serialNum") != "");
            Assert.Equal("SN: 1234567", Panel("serialNum"));
            Assert.Equal("Connected", Panel("unitStatus"));
            Assert.Equal("9600", Panel("baud"));
        }

        [Fact]
        public void WindowMenuTilesAndClosesAllChildWindows()
        {
            MenuItem tile = Get<MenuItem>("menuItem_tileVert"), closeAll = Get<MenuItem>("menuItem_closeAll");
            Assert.False(closeAll.Enabled);
            // no packets: on a loaded machine the consoles' ticks could keep DoEvents from ever returning
            Get<System.Windows.Forms.Timer>("guiUpdateTimer").Stop();

            // Each click opens a separate console. DoEvents lets both register as MDI children
            // before they are counted.
            Get<MenuItem>("menuItem_rawDataConsole").PerformClick();
            Get<MenuItem>("menuItem_rawDataConsole").PerformClick();
            Application.DoEvents();
            Form[] children = form.MdiChildren;
            Assert.Equal(2, children.Length);
            Assert.True(tile.Enabled && closeAll.Enabled);

            // Vertical tiling puts the two children side by side: the same Top but different Left.
            tile.PerformClick();
            Assert.Equal(children[0].Top, children[1].Top);
            Assert.NotEqual(children[0].Left, children[1].Left);

            closeAll.PerformClick();
            Application.DoEvents();
            Assert.Empty(form.MdiChildren);
            Assert.True(children[0].IsDisposed && children[1].IsDisposed);
        }

        [Fact]
        public void ExitSavesThePortAndTheNextStartOpensIt()
        {
            // Exit must both dispose the form and write the open port into the settings file.
            Get<MenuItem>("menuItem_exit").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Contains("key=\"com_port\" value=\"" + unit.AppPort + "\"", File.ReadAllText(SettingsFile));

            // another port that comes first in the list: the saved one is opened all the same
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Key))
                k.SetValue(Decoy, "/dev/navview-none");
            // Without this, the next Start would use the cached manager instead of the file just
            // written.
            ForgetSettings();
            // The new form replaces the disposed one in the field, so Dispose closes this one.
            form = Start();
            Assert.Equal(unit.AppPort, Panel("port"));
            Assert.True(Get<navViewApp>("navApp").navComm.connected);
        }
    }
}
