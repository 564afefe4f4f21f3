/*
 * Drives the factory dialogs of Form_navView end to end as xUnit facts. Most facts connect the
 * form to a StandIn unit with Gui.Connect and reach private controls through Priv. They click
 * buttons and run the message loop with Gui.Pump until a status text settles, then check the
 * form's fields, the XML model file, the EEPROM grid or what the unit reads back. Modal windows
 * are driven from inside their own loop, either by inDialog through Gui.Answer or by RunDialog's
 * timer script. Meanwhile answerMessageBox, answerFileDialog and closeDialogs poll
 * Application.OpenForms on WinForms timers to answer or close the boxes those clicks open. Facts
 * that write model XML use a fresh temp file and delete it in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView;
using GARVEZA.NavView.Config;
using GARVEZA.NavView.factoryCfgUserControls;
using navView.dataPacketUserControls;
using Xunit;

namespace Tests
{
    // Factory screens (jobs #30-38): the XML model list, the calibration builder, the EEPROM grid and the BIT editors,
    // reached through the forms Form_navView creates.
    public class FactoryTests
    {
        /// <summary>
        /// Builds a model entry with only its name and packet rate set; everything else keeps the
        /// constructor's values, so facts that need a packet type or the mag flag set them
        /// afterwards.
        /// </summary>
        static ProductFactoryCfg model(string name, packetRateDividerEnum rate)
        {
            ProductFactoryCfg c = new ProductFactoryCfg();
            c.m_model = name;
            c.packetRate = rate;
            return c;
        }

        // Answers the next message box with the given button once the modal loop runs.
        static void answerMessageBox(DialogResult answer)
        {
            // A WinForms Timer ticks on the UI thread, so it keeps firing while a message box's
            // modal loop blocks the caller; every 100 ms it looks for a form whose type name
            // contains MessageBox.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Stopping first makes the timer answer a single box; setting DialogResult
                        // on the modal box ends its loop and hands that button back to the code
                        // that showed it.
                        t.Stop();
                        f.DialogResult = answer;
                        break;
                    }
            };
            t.Start();
        }

        // Runs job inside the modal loop of the window a Factory menu item opens (the menu stays hidden; PerformClick
        // runs the item's own Click), once no file dialog of its Load is open, then closes the window.
        static void inDialog<T>(Form_navView form, string menuItem, Action<T> job) where T : Form
        {
            // The job runs inside the dialog's modal loop, so an exception there is held in err
            // and rethrown after PerformClick returns instead of escaping into the message loop.
            Exception err = null;
            bool ran = false;
            using (Gui.Answer<T>(d =>
            {
                // The callback can fire more than once. ran keeps the job to one run, and the job
                // waits while any visible DialogForm is open, which is the window Mono shows file
                // dialogs in, so a browse dialog opened by the window's Load is answered first.
                if (ran || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "DialogForm")) return;
                ran = true;
                try { job(d); } catch (Exception e) { err = e; }
                // Closing the dialog ends its modal loop, which lets the PerformClick below
                // return.
                d.Close();
            }))
                Priv.Get<MenuItem>(form, menuItem).PerformClick();
            // ExceptionDispatchInfo rethrows the captured exception with its original stack trace,
            // so an assert that failed inside the job is reported where it failed.
            if (err != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(err).Throw();
            // Fails the fact if the dialog closed, or never showed, without the job having run.
            Assert.True(ran);
        }

        // Answers Mono's next file dialog (a DialogForm owned by the FileDialog) with the given file, as typed by the user.
        static Timer answerFileDialog(string path)
        {
            // fileNameComboBox and openSaveButton are private instance fields of Mono's
            // FileDialog, hence the non-public binding flags.
            BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && f.GetType().Name == "DialogForm" && Priv.Get<CommonDialog>(f, "owner") is FileDialog)
                    {
                        t.Stop();
                        FileDialog d = (FileDialog)Priv.Get<CommonDialog>(f, "owner");
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", bf).GetValue(d)).Text = path;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", bf).GetValue(d)).PerformClick();
                        return;
                    }
            };
            t.Start();
            // Returned so the caller can scope it with using; disposing a WinForms Timer stops it
            // even if no file dialog ever appeared.
            return t;
        }

        // Closes print windows (preview, print dialog) and message boxes as they show; keeps each in shown.
        static Timer closeDialogs(List<Form> shown)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // ToArray copies the collection first, because Close changes Application.OpenForms
                // while the loop runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Visible && (f is PrintPreviewDialog || f.GetType().Name.Contains("MessageBox") || f.GetType().Name == "DialogForm"))
                    {
                        // Each form is added before it closes, so callers can wait on shown and
                        // still inspect a closed form afterwards, such as the preview's Document.
                        shown.Add(f);
                        f.Close();
                    }
            };
            t.Start();
            return t;
        }

        // Job #30: Factory > Read Unit Configuration fills the four pages from the unit's EEPROM and fields; Print Preview
        // reads again and previews the sheet.
        [Fact]
        public void ReadUnitConfigurationFillsFourPagesAndPreviews()
        {
            // The unit reports serial 7654321 and product configuration 0x0007; the read below
            // expects the serial as eight digits, 07654321.
            using (StandIn unit = new StandIn("--serial 7654321 --prodcfg 0x0007"))
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                // Gui.Connect links the form's app to the unit; every command below travels over
                // that link.
                Gui.Connect(form, app, unit);
                // The unit's EEPROM fields first get the "Unlocked EEPROM" BIT enable and a heading track offset of 20 deg.
                navViewApp.fieldsUserInputData wf = new navViewApp.fieldsUserInputData();
                wf.cmdPacketType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS;
                wf.fieldsSource = navViewApp.fieldsSourceEnum.eFieldsSource_debug;
                // Two entries, matching the two fields filled below.
                wf.numFieldsUsed = 2;
                wf.fields[0].type = configFieldsEnum.hwStatusEnable;
                // The BIT page of the read later shows this as the first of its four enable words,
                // { 0x0008, 0, 0, 0 }.
                wf.fields[0].data = 0x0008;
                wf.fields[1].type = configFieldsEnum.headingTrackOffset;
                // The read page is expected to show this raw field value as 20.00 in its heading
                // track offset box.
                wf.fields[1].data = 3641;
                form.navViewFieldsCmdRespStart(wf);

                // Collects the windows closeDialogs closes, so the preview's document can be
                // printed by hand after the dialog is gone.
                List<Form> shown = new List<Form>();
                inDialog<FactoryReadForm>(form, "menuItem_readConfig", d =>
                {
                    // The read dialog opened from this menu item shows its print options panel.
                    Assert.True(Priv.Get<Panel>(d, "panelPrintOption").Visible);
                    Priv.Get<Button>(d, "btnRead").PerformClick();
                    // Gui.Pump keeps the message loop running until the status label reads
                    // Success, so the unit's replies are processed meanwhile.
                    Gui.Pump(form, () => Priv.Text(d, "lblStatus") == "Success");
                    // factoryPara and unitDefaultCfg are page controls inside the dialog; their
                    // text boxes are read by their private names.
                    object para = Priv.Get<object>(d, "factoryPara"), dflt = Priv.Get<object>(d, "unitDefaultCfg");
                    Assert.Equal(new[] { "GZ425", "5020-1234-01", "07654321" },
                                 new[] { Priv.Text(para, "txtModelVersion"), Priv.Text(para, "txtFirmware"), Priv.Text(para, "txtSerialNumber") });
                    // The expected rate and baud texts come from the same navViewLib converters
                    // the page uses, so their display strings aren't written out here.
                    Assert.Equal(new[] { "ANGLE1", navViewLib.packetRateEnumToString(packetRateDividerEnum.divider_5Hz), navViewLib.baudRateEnumToString((baudRateEnum)3) },
                                 new[] { Priv.Text(dflt, "txtPacketType"), Priv.Text(dflt, "txtPacketRate"), Priv.Text(dflt, "txtBaudRate") });
                    // Four BIT enable words: the first holds the 0x0008 written above, and the
                    // other three read zero.
                    Assert.Equal(new ushort[] { 0x0008, 0, 0, 0 }, Priv.Get<LoadFactory_BitCfgCtl>(d, "readBitCfgs").getUIData());
                    Assert.Equal("20.00", Priv.Text(Priv.Get<object>(d, "readFactory_HdgTrackAndTurnSwitchCtl1"), "txtHeadingTrackOffset"));

                    // Scoping closeDialogs to the click closes the preview as soon as it shows and
                    // stops the polling afterwards.
                    using (closeDialogs(shown))
                    {
                        // Print Preview reads the unit again before showing the sheet.
                        Priv.Get<Button>(d, "btnPrintPreview").PerformClick();
                        Gui.Pump(form, () => shown.Any(f => f is PrintPreviewDialog));
                    }
                });
                // The previewed document draws the sheet of the configuration read (Mono previews only with a printer installed).
                PrintDocument doc = ((PrintPreviewDialog)shown.First(f => f is PrintPreviewDialog)).Document;
                // An 850 x 1100 page; Rectangle.Inflate by -100 on each side gives the margin box
                // (100, 100, 650, 900).
                Rectangle page = new Rectangle(0, 0, 850, 1100);
                using (Bitmap bmp = new Bitmap(page.Width, page.Height))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    PrintPageEventArgs e = new PrintPageEventArgs(g, Rectangle.Inflate(page, -100, -100), page, null);
                    // Calls the protected OnPrintPage directly, which raises the document's
                    // PrintPage handler and draws the sheet onto the bitmap without a printer.
                    Priv.Call(doc, "OnPrintPage", e);
                    // The whole sheet fits on one page, so the handler leaves HasMorePages false.
                    Assert.False(e.HasMorePages);
                }
            }
        }

        // Job #31/#32: Factory > Load Unit Configuration lists the shipped XML's products, loads one browsed with
        // "Clear EEPROM and set serial number" and a mag bias, logs the load and reads it back for the Product Info Sheet.
        [Fact]
        public void LoadUnitConfigurationWritesBrowsedModelAndLogsIt()
        {
            // A GUID in the name gives each run its own model list file.
            string xml = Path.Combine(Path.GetTempPath(), "factory-" + Guid.NewGuid().ToString("N") + ".xml");
            ProductFactoryCfg m = model("T-LOAD-7", packetRateDividerEnum.divider_10Hz);
            // hasMags is read back from the unit at the end, so the load must carry it through.
            m.productCfgFields.hasMags = true;
            ProductFactoryCfg refused = model("T-LOAD-8", packetRateDividerEnum.divider_10Hz);
            // T-LOAD-8 differs from T-LOAD-7 only in this packet type, so its failed load isolates
            // that refusal.
            refused.packetType = garvezaPacketEnum.GARVEZA_PACKET_ID;   // a type the unit refuses to stream
            bool ok;
            new ProductsFactoryConfig().writeCfgToXml(xml, new[] { m, refused }, out ok);
            Directory.CreateDirectory("D:");          // the drive of D:\cfg_load_log.txt (MONO_IOMAP maps it to ./D:/)
            try
            {
                using (StandIn unit = new StandIn())
                using (Form_navView form = new Form_navView())
                {
                    navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                    Gui.Connect(form, app, unit);
                    // Captured before the load, because the log row records the firmware version
                    // and is compared with it below.
                    string version = app.unitInfo.versionString;
                    List<Form> shown = new List<Form>();
                    // The default file is on a network share, so the window opens the browse dialog at once.
                    using (answerFileDialog(Path.Combine(StandIn.Root, "GARVEZANavView/ProductFactoryCfg.xml")))
                        inDialog<FactoryLoadBasicForm>(form, "menuItem_loadConfig", d =>
                        {
                            // Before any browse, the product list holds the shipped XML's models,
                            // DMU-MAG-100 and VG-100.
                            ComboBox products = Priv.Get<ComboBox>(d, "cmbProduct");
                            Assert.Equal(new object[] { "DMU-MAG-100", "VG-100" }, products.Items.Cast<object>());
                            // Browsing to the temp XML replaces the list, and its first model,
                            // T-LOAD-7, becomes the selection.
                            using (answerFileDialog(xml))
                                Priv.Get<Button>(d, "btnBrowseCfgFile").PerformClick();
                            Assert.Equal("T-LOAD-7", products.Text);

                            // Writing the serial number is on by default in this dialog.
                            Assert.True(Priv.Get<CheckBox>(d, "checkBox_writeSerialNum").Checked);
                            // Ten-digit serial text; the log row keeps it as typed, and the unit's
                            // read-back only has to contain 7654321.
                            Priv.Get<TextBox>(Priv.Get<object>(d, "serialNumber"), "textBoxSerialNumber").Text = "0007654321";
                            // A load whose fields the unit refuses ends in failure and leaves the unit free for the next one.
                            products.SelectedItem = "T-LOAD-8";
                            Priv.Get<Button>(d, "btnLoad").PerformClick();
                            // Up to 30 s for the refused load to report Failure!; the next load
                            // depends on the unit having been released.
                            Gui.Pump(form, () => Priv.Text(d, "txtStatus") == "Failure!", 30000);
                            products.SelectedItem = "T-LOAD-7";
                            object bias = Priv.Get<object>(d, "magBias");
                            // Choosing Set Bias makes the load also write the mag X bias of 0.125,
                            // which comes back below as MagBias[0].
                            Priv.Get<RadioButton>(bias, "radioBtnSetBias").Checked = true;
                            Priv.Get<NumericUpDown>(Priv.Get<object>(bias, "childUserCtl_MagBiasCfg1"), "numericXMagBias").Value = 0.125m;
                            Priv.Get<Button>(d, "btnLoad").PerformClick();
                            Gui.Pump(form, () => Priv.Text(d, "txtStatus") == "Success!", 30000);

                            // The log is tab-separated; its last line is the row of the latest,
                            // successful load.
                            string[] row = File.ReadAllLines("D:\\cfg_load_log.txt").Last().Split('\t');
                            // Columns 2, 3, 4 and 6 hold the serial text, model, firmware version
                            // and True; the other columns aren't compared.
                            Assert.Equal(new[] { "0007654321", "T-LOAD-7", version, "True" }, new[] { row[2], row[3], row[4], row[6] });

                            using (closeDialogs(shown))
                            {
                                // The Product Info Sheet reads the unit again and then prints; the
                                // wait needs both the Finished status and at least one closed
                                // print window or box.
                                Priv.Get<Button>(d, "button_productInfoSheet").PerformClick();
                                Gui.Pump(form, () => Priv.Text(d, "txtStatus") == "Finished" && shown.Count > 0);
                            }
                        });
                    // The sheet's read shows what the load wrote into the unit's EEPROM and fields.
                    Nav42xConfig back = app.readFactoryCmdResp.myNavCfg;
                    Assert.Equal("T-LOAD-7", back.ModelVersion);
                    Assert.Contains("7654321", back.SerialNumber);
                    Assert.Equal(packetRateDividerEnum.divider_10Hz, back.PacketRateE);
                    Assert.True(back.ProductCfgField.hasMags);
                    // Compared to three decimals, so small rounding in the stored bias still
                    // passes.
                    Assert.Equal(0.125, back.MagBias[0], 3);
                    // No GPS baud is set anywhere in this fact; after the load the unit reports
                    // auto baud.
                    Assert.Equal(GPSPortBaudRateEnum.autoBaud, back.gpsBaud);
                }
            }
            finally
            {
                // Removes the temp XML and the D: directory holding the load log, even when an
                // assert has failed.
                File.Delete(xml);
                Directory.Delete("D:", true);
            }
        }

        // Job #33: Factory > Manage/Load Factory Configurations reads the unit into the five tabs, loads an edit, and in
        // manage mode saves the current model as a new one (refusing an invalid name), adds and deletes models.
        [Fact]
        public void ManageFactoryConfigurationsReadsLoadsAndEditsTheModelFile()
        {
            string xml = Path.Combine(Path.GetTempPath(), "factory-" + Guid.NewGuid().ToString("N") + ".xml");
            bool ok;
            // Two models with different packet rates; the manage steps below rename, add and
            // delete against this list.
            new ProductsFactoryConfig().writeCfgToXml(xml, new[] { model("A-1", packetRateDividerEnum.divider_10Hz), model("B-2", packetRateDividerEnum.divider_25Hz) }, out ok);
            try
            {
                using (StandIn unit = new StandIn())
                using (Form_navView form = new Form_navView())
                {
                    navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                    Gui.Connect(form, app, unit);
                    inDialog<FactoryLoadForm>(form, "menuItem_ManageFactoryCfgs", d =>
                    {
                        TabControl tabs = Priv.Get<TabControl>(d, "tabLoad");
                        Assert.Equal(new[] { "Factory Parameters", "Unit Default Configuration", "Bit Configuration", "Calibration", "Misalignment" },
                                     tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                        Priv.Get<Button>(d, "btnRead").PerformClick();
                        Gui.Pump(form, () => Priv.Text(d, "textBoxStatus") == "Success");
                        // The model version sits three user controls deep: the factory page, the
                        // model-and-serial control, then the model control.
                        Assert.Equal("GZ425", Priv.Text(Priv.Get<object>(Priv.Get<object>(Priv.Get<object>(d, "factoryPara"), "childUserCtl_ModelAndSN"), "childUserCtl_Model1"), "textBoxModelVersion"));
                        Assert.Equal("X Accel", Priv.Get<ListView>(Priv.Get<object>(d, "caliPara"), "listViewCaliTable").Items[0].Text);
                        // The same read fills the calibration list and the misalignment matrix;
                        // txt11 of the accel misalignment reads 1.
                        Assert.Equal("1", Priv.Text(Priv.Get<object>(Priv.Get<object>(d, "misalignPara"), "accelMisalign"), "txt11"));

                        // Edit the heading track offset and load; a second read shows it from the unit.
                        object hdg = Priv.Get<object>(Priv.Get<object>(d, "unitDefaultCfg"), "childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1");
                        // Once the offset is edited to 10, the Load button is expected to be
                        // enabled.
                        Priv.Get<NumericUpDown>(hdg, "numericUpDown_hdgTrackOffset").Value = 10;
                        Assert.True(Priv.Get<Button>(d, "btnLoad").Enabled);
                        Priv.Get<Button>(d, "btnLoad").PerformClick();
                        // Loading writes to the unit and is given up to 20 s.
                        Gui.Pump(form, () => Priv.Text(d, "textBoxStatus") == "Success", 20000);
                        // Zeroing the box before reading again makes the 10 that follows come from
                        // the unit, not from the edit.
                        Priv.Get<NumericUpDown>(hdg, "numericUpDown_hdgTrackOffset").Value = 0;
                        Priv.Get<Button>(d, "btnRead").PerformClick();
                        Gui.Pump(form, () => Priv.Text(d, "textBoxStatus") == "Success");
                        Assert.Equal(10, (double)Priv.Get<NumericUpDown>(hdg, "numericUpDown_hdgTrackOffset").Value, 1);

                        // Manage mode on the browsed file: Save Current Model As... refuses a name with a space, saves "C-3".
                        using (answerFileDialog(xml))
                            Priv.Get<Button>(d, "btnBrowseCfgFile").PerformClick();
                        // Manage mode lists the browsed file's models, A-1 and B-2, in
                        // lstViewModels.
                        Priv.Get<Button>(d, "button_manage").PerformClick();
                        ListView models = Priv.Get<ListView>(d, "lstViewModels");
                        Assert.Equal(new[] { "A-1", "B-2" }, models.Items.Cast<ListViewItem>().Select(i => i.Text));
                        // Records Save's Enabled state for the bad name and for the good name.
                        bool[] saveEnabled = new bool[2];
                        // btnManageSave opens SaveCfgDlg modally and blocks. BeginInvoke queues
                        // this delegate, so it runs inside that dialog's modal loop once the
                        // dialog is among OpenForms.
                        d.BeginInvoke((MethodInvoker)delegate
                        {
                            SaveCfgDlg dlg = Application.OpenForms.OfType<SaveCfgDlg>().First();
                            // C 3 contains a space, so the dialog disables Save; C-3 enables it
                            // again.
                            Priv.Get<TextBox>(dlg, "txtModel").Text = "C 3";
                            saveEnabled[0] = Priv.Get<Button>(dlg, "btnSave").Enabled;
                            Priv.Get<TextBox>(dlg, "txtModel").Text = "C-3";
                            saveEnabled[1] = Priv.Get<Button>(dlg, "btnSave").Enabled;
                            // Saving writes C-3 to the file and ends the dialog, which lets
                            // btnManageSave's click return.
                            Priv.Get<Button>(dlg, "btnSave").PerformClick();
                        });
                        Priv.Get<Button>(d, "btnManageSave").PerformClick();
                        Assert.Equal(new[] { false, true }, saveEnabled);
                        // C-3 is appended after the file's two models.
                        Assert.Equal(new[] { "A-1", "B-2", "C-3" }, models.Items.Cast<ListViewItem>().Select(i => i.Text));

                        // Delete A-1 (confirmed) from the list and the file; Add appends a new model.
                        models.Items[0].Selected = true;
                        // Delete asks for confirmation in a message box, and the timer answers it
                        // OK.
                        answerMessageBox(DialogResult.OK);
                        Priv.Get<Button>(d, "btnManageDelete").PerformClick();
                        // Add only appends NewModel1 to the list; the file read below still holds
                        // only B-2 and C-3.
                        Priv.Get<Button>(d, "btnManageAdd").PerformClick();
                        Assert.Equal(new[] { "B-2", "C-3", "NewModel1" }, models.Items.Cast<ListViewItem>().Select(i => i.Text));
                        ProductFactoryCfg[] file;
                        new ProductsFactoryConfig().readCfgFromXml(xml, out file, out ok);
                        Assert.Equal(new[] { "B-2", "C-3" }, file.Select(c => c.m_model));
                        // file[1] is C-3, saved from the dialog's current settings, so it carries
                        // the 10-degree offset that the second read showed.
                        Assert.Equal(10, file[1].headingTrackOffset, 1);
                        // Leaving manage mode: the new model's prompt is closed (not kept).
                        using (closeDialogs(new List<Form>()))
                            Priv.Get<Button>(d, "button_manage").PerformClick();
                        // The caption returns to Manage Configurations once manage mode is left.
                        Assert.Equal("Manage Configurations", Priv.Text(d, "button_manage"));

                        // The shipped file's first model is valid as it stands: picked, it shows its start-up settings and
                        // may be loaded (in manage mode the same check enables Save).
                        using (answerFileDialog(Path.Combine(StandIn.Root, "GARVEZANavView/ProductFactoryCfg.xml")))
                            Priv.Get<Button>(d, "btnBrowseCfgFile").PerformClick();
                        // Selecting the shipped file's first model fills the power-up page from
                        // it.
                        models.Items[0].Selected = true;
                        object powerup = Priv.Get<object>(Priv.Get<object>(d, "unitDefaultCfg"), "childUserCtl_PowerupSettings1");
                        // Each combo box is read by its private name: packet type, packet rate and
                        // baud rate.
                        Assert.Equal(new[] { "ANGLE2", "25 Hz", "38400 baud" }, new[] { "cmbPacketType", "cmbPacketRate", "cmbBaudRate" }.Select(c => Priv.Text(powerup, c)));
                        Assert.True(Priv.Get<Button>(d, "btnLoad").Enabled);
                    });
                }
            }
            finally
            {
                File.Delete(xml);
            }
        }

        /// <summary>
        /// Writes a two-model XML and reads it back. It then saves through SaveCfgDlg twice: B-2
        /// replaces its namesake after a Yes, and C-3 is appended. Finally it checks that a missing
        /// file reads as failure with a null list.
        /// </summary>
        [Fact]
        public void ModelListRoundTripsAndSaveReplacesNamesake()
        {
            string path = Path.Combine(Path.GetTempPath(), "factory-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                ProductsFactoryConfig xml = new ProductsFactoryConfig();
                bool ok;
                xml.writeCfgToXml(path, new[] { model("A-1", packetRateDividerEnum.divider_10Hz), model("B-2", packetRateDividerEnum.divider_25Hz) }, out ok);
                Assert.True(ok);
                ProductFactoryCfg[] back;
                xml.readCfgFromXml(path, out back, out ok);
                Assert.True(ok);
                // The models come back in the order they were written.
                Assert.Equal(new[] { "A-1", "B-2" }, Array.ConvertAll(back, c => c.m_model));
                Assert.Equal(packetRateDividerEnum.divider_25Hz, back[1].packetRate);

                // Same name: after the Yes the namesake is replaced in place; a new name is appended.
                SaveCfgDlg dlg = new SaveCfgDlg();
                // inModel is the model that saveOneModel is given; updateGUI gets the name to save
                // under and the file path.
                dlg.inModel = model("B-2", packetRateDividerEnum.divider_50Hz);
                dlg.updateGUI("B-2", path);
                // Saving under a name already in the file asks before replacing it, and the timer
                // answers Yes while saveOneModel waits.
                answerMessageBox(DialogResult.Yes);
                // saveOneModel returns true when it has written the model.
                Assert.True(dlg.saveOneModel(dlg.inModel, path));
                dlg.inModel = model("C-3", packetRateDividerEnum.divider_5Hz);
                dlg.updateGUI("C-3", path);
                // C-3 is new to the file, so no question is asked and nothing needs answering.
                Assert.True(dlg.saveOneModel(dlg.inModel, path));
                xml.readCfgFromXml(path, out back, out ok);
                Assert.Equal(new[] { "A-1", "B-2", "C-3" }, Array.ConvertAll(back, c => c.m_model));
                // B-2 stays second but now has the 50 Hz divider, so the replacement kept its
                // place in the list.
                Assert.Equal(packetRateDividerEnum.divider_50Hz, back[1].packetRate);

                // A missing file reads as no list.
                xml.readCfgFromXml(path + ".none", out back, out ok);
                Assert.False(ok);
                Assert.Null(back);
            }
            finally
            {
                File.Delete(path);
            }
        }
        /// <summary>
        /// Builds calibration tables from eleven bias and scale-factor pairs with no unit
        /// connected, then checks converted entries of the tables the load command received.
        /// </summary>
        [Fact]
        public void CalibrationLoadBuildsTablesFromBiasAndScaleFactors()
        {
            using (Form_navView form = new Form_navView())
            {
                CalibrationSynthesisForm cali = Priv.Get<CalibrationSynthesisForm>(form, "loadCaliWindow");
                productConfigFields cfg = new productConfigFields();
                cfg.architecture = productConfigFields.architectureEnum.DMU380;
                cfg.hasMags = true;
                // The form is given a DMU380 configuration with mags before any values are
                // entered.
                cali.updateProductCfgField(true, cfg);

                // bias (V) / SF: accel V/g, rate V/deg/s, mag V/Gauss, pressure V/kPa; out-of-range entries are bounded.
                double[] bias = { 2.5, 2.4, 2.3, 1.5, 1.6, 1.7, 2.0, 2.1, 2.2, 0.5, 0.25 };
                // sf[2] = -0.7 and sf[7] = -2.0 exercise negative scale factors.
                double[] sf = { 0.5, 0.6, -0.7, 0.01, 0.02, 0.9, 1.5, -2.0, 3.0, 0.25, 0.125 };
                LoadCali_CaliSynthesisCtl ctl = Priv.Get<LoadCali_CaliSynthesisCtl>(cali, "myCaliDataSynthesis");
                ctl.updateGUI(bias, sf);
                // Every bias and scale-factor entry passes the control's check before Load is
                // clicked.
                Assert.True(ctl.checkAllBiasAndSF());
                // Calling the click handler directly builds the tables and stores them as the
                // app's load-calibration user input, which is inspected below.
                Priv.Call(cali, "btnLoad_Click", cali, EventArgs.Empty);

                navViewApp.loadCaliDataUserInput input = Priv.Get<navViewApp>(form, "navApp").loadCaliDataCmdResp.userInput;
                Assert.Equal(loadCaliDataTrigger.btnLoadOnCaliSynthesisForm, input.cmdSource);
                calTableInfo t = input.myCalTable;
                calTableInfo.TempTableElementsStruct temp;
                calTableInfo.InetialTableElementsStruct inert;

                t.convertTempTableAData(0, out temp);                 // accel X bias, flat over temperature
                Assert.Equal(2.5, temp.sensorBiasVolts[0], 2);
                Assert.Equal(2.5, temp.sensorBiasVolts[1], 2);
                t.convertInertialTableAData(6, out inert);            // accel X: +-SF against +-1 g
                // With SF 0.5 the two points pair -0.5 V with -1 g and 0.5 V with 1 g; the 2.5 V
                // bias isn't added, unlike the mag table.
                Assert.Equal(new[] { -0.5, 0.5 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));
                Assert.Equal(new float[] { -1, 1 }, inert.sensorEngVaule);
                t.convertInertialTableAData(8, out inert);            // negative SF: ascending volts, units flipped
                // SF -0.7: the volts stay ascending, so -0.7 V pairs with +1 and 0.7 V with -1.
                Assert.Equal(new[] { -0.7, 0.7 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));
                Assert.Equal(new float[] { 1, -1 }, inert.sensorEngVaule);
                t.convertTempTableAData(3, out temp);                 // rate X bias
                Assert.Equal(1.5, temp.sensorBiasVolts[0], 2);
                t.convertInertialTableAData(9, out inert);            // rate X SF in V/rad/s
                // 0.01 V/deg/s becomes about 0.573 V/rad/s (0.01 x 180 / pi), checked to two
                // decimals.
                Assert.Equal(0.01 * 180 / Math.PI, inert.sensorVolts[1], 2);
                t.convertInertialTableAData(12, out inert);           // mag X: +-SF shifted by the bias
                // Bias 2.0 and SF 1.5 give 2.0 - 1.5 = 0.5 and 2.0 + 1.5 = 3.5.
                Assert.Equal(new[] { 0.5, 3.5 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));
                t.convertInertialTableBData(5, out inert);            // static pressure
                // The pressure points are plus and minus 0.25 V with no bias shift.
                Assert.Equal(new[] { -0.25, 0.25 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));

                // The misalignment is sent at its full word count, and every float is zero because
                // none was entered.
                Assert.Equal(misalign.misalignNumWords, input.myMisalign.misalignRawData.Length);
                Assert.All(input.myMisalign.misalignFloatData, v => Assert.Equal(0f, v));
            }
        }
        /// <summary>
        /// Reads 130 words from address 200 on a unit with serial 1234567, which needs two replies,
        /// then checks the grid rows.
        /// </summary>
        [Fact]
        public void EepromReadReplyFillsGrid()
        {
            using (StandIn unit = new StandIn("--serial 1234567"))
            using (Form_navView form = new Form_navView())
            {
                form.navViewSerialConnectAndUpdateStatus(unit.AppPort);
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                eepromSettingsForm ee = Priv.Get<eepromSettingsForm>(form, "eepromDialog");
                Priv.Get<NumericUpDown>(ee, "numericStartAddr").Value = 200;     // 126 + 4 words: two replies
                Priv.Get<NumericUpDown>(ee, "numericNumWords").Value = 130;
                Priv.Call(ee, "btnRead_Click", ee, EventArgs.Empty);
                // Polls for up to 5 s (50 x 100 ms) without running the message loop; the command
                // state reaches done while this thread only sleeps.
                for (int i = 0; i < 50 && app.eepromCmdResp.state != navViewApp.cmdRespState.done; i++)
                    System.Threading.Thread.Sleep(100);
                // Runs the form's completion step once by hand, which fills the grid and returns
                // the command to idle.
                Priv.Call(form, "navViewCheckCmdRespDone");

                DataGridView grid = Priv.Get<DataGridView>(ee, "dataGridViewEeprom");
                Assert.Equal(130, grid.Rows.Count);
                // Row 56 is address 200 + 56 = 256, shown in hex as 100.
                Assert.Equal("100", grid.Rows[56].Cells[0].Value);
                Assert.Equal("D687", grid.Rows[56].Cells[1].Value);     // serial 1234567 = 0x0012D687 at 256
                // The next word holds the high half of the serial, 0x0012.
                Assert.Equal("0012", grid.Rows[57].Cells[1].Value);
                Assert.Equal("149", grid.Rows[129].Cells[0].Value);     // table A indexes (2 x i) at 322..
                // Row 129 is address 200 + 129 = 329 (hex 149), which is 322 + 7, so it holds 2 x
                // 7 = 14 = 0x000E.
                Assert.Equal("000E", grid.Rows[129].Cells[1].Value);
                Assert.Equal("Read Success", Priv.Get<TextBox>(ee, "txtStatus").Text);
                Assert.Equal(navViewApp.cmdRespState.idle, app.eepromCmdResp.state);
            }
        }

        /// <summary>
        /// Words set from code raise no event; a user tick raises enableStatusChangedTrigger with
        /// all four words; clearGUI zeroes them.
        /// </summary>
        [Fact]
        public void BitEditorsGiveCheckedBits()
        {
            using (Form_navView form = new Form_navView())
            {
                LoadFactory_BitCfgCtl bits = Priv.Get<LoadFactory_BitCfgCtl>(Priv.Get<FactoryLoadForm>(form, "loadConfigWindow"), "bitCfg");
                ushort[] sent = null;
                // Records the words the control sends with its change event.
                bits.enableStatusChangedTrigger += (s, v) => sent = v;

                // Words shown by the program come back unchanged and raise no change event.
                bits.updateGUIs(new ushort[] { 0x0003, 0x8000, 0x0000, 0x0100 });
                Assert.Equal(new ushort[] { 0x0003, 0x8000, 0x0000, 0x0100 }, bits.getUIData());
                Assert.Null(sent);

                // A user tick sends all four words.
                Priv.Get<CheckBox>(Priv.Get<BITDataControl>(bits, "bitDataCtlSensor"), "checkBox_bit4").Checked = true;
                // checkBox_bit4 of the sensor control sets bit 4 (0x0010) in the third word, which
                // was zero.
                Assert.Equal(new ushort[] { 0x0003, 0x8000, 0x0010, 0x0100 }, sent);

                bits.clearGUI();
                // new ushort[4] is four zero words.
                Assert.Equal(new ushort[4], bits.getUIData());
            }
        }

        // Runs the dialog a Factory menu item opens (the menu stays hidden; PerformClick works on hidden items). In its
        // modal loop a timer runs the form's GUI tick and the script: each yielded wait must hold before the script goes
        // on; at its end the dialog is closed, after ms every modal box is. Clicks that open a nested modal box are posted.
        static void RunDialog(Form_navView form, string menuItem, Form dialog, System.Collections.Generic.IEnumerable<Func<bool>> script, int ms = 20000)
        {
            // The script is an iterator: each yielded condition is polled on later ticks until it
            // holds, then MoveNext runs the script's code up to its next yield.
            System.Collections.Generic.IEnumerator<Func<bool>> steps = script.GetEnumerator();
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            // busy keeps a tick from re-entering while a step runs, because a click can pump
            // messages and fire the timer again.
            bool busy = false, finished = false;
            Exception error = null;
            using (Timer t = new Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    // Ticks before the dialog shows, or after it hides, do nothing.
                    if (busy || !dialog.Visible) return;
                    busy = true;
                    try
                    {
                        // The form's GUI tick is called on every pass, so command results it
                        // handles reach the dialog while the dialog's own loop runs.
                        Priv.Call(form, "guiUpdateTimer_Tick", form, EventArgs.Empty);
                        // Current is null before the first MoveNext, so the first pass runs the
                        // script up to its first yield. Consecutive conditions that already hold
                        // are passed in the same tick.
                        while (!finished && (steps.Current == null || steps.Current()))
                            finished = !steps.MoveNext();
                    }
                    catch (Exception x) { error = x; }
                    // Closing the dialog ends its modal loop. On timeout, every visible modal form
                    // is cancelled instead, which also unwinds nested boxes.
                    if (finished || error != null)
                        dialog.Close();
                    else if (sw.ElapsedMilliseconds > ms)
                        foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                            if (f.Modal && f.Visible) f.DialogResult = DialogResult.Cancel;
                    busy = false;
                };
                t.Start();
                // Blocks in the dialog's modal loop until the timer closes it; the using then
                // disposes the timer.
                Priv.Get<MenuItem>(form, menuItem).PerformClick();
            }
            // A script exception is rethrown only after the modal loop has ended.
            if (error != null) throw error;
            // finished stays false when the timeout cancelled the dialog before the script ended.
            Assert.True(finished, "dialog script timed out");
        }

        // Reads n EEPROM words through the EEPROM form's Read (as the data grid shows them).
        static string[] readEeprom(Form_navView form, int addr, int n)
        {
            eepromSettingsForm ee = Priv.Get<eepromSettingsForm>(form, "eepromDialog");
            Priv.Get<NumericUpDown>(ee, "numericStartAddr").Value = addr;
            Priv.Get<NumericUpDown>(ee, "numericNumWords").Value = n;
            // Clearing the status first keeps a Read Success left from an earlier read from ending
            // the wait at once.
            ee.showStatus("");
            Priv.Call(ee, "btnRead_Click", ee, EventArgs.Empty);
            Gui.Pump(form, () => Priv.Get<TextBox>(ee, "txtStatus").Text == "Read Success");
            DataGridView grid = Priv.Get<DataGridView>(ee, "dataGridViewEeprom");
            string[] words = new string[n];
            for (int i = 0; i < n; i++)
                words[i] = (string)grid.Rows[i].Cells[1].Value;
            return words;
        }

        /// <summary>
        /// Inside the calibration dialog's loop, Auto Bias collects at least three packets and Stop
        /// averages them. Load then writes the tables and the misalignment, and the first table and
        /// the misalignment are read back from EEPROM.
        /// </summary>
        [Fact]
        public void LoadCalibrationAutoBiasFillsBiasesAndLoadWritesTables()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                CalibrationSynthesisForm cali = Priv.Get<CalibrationSynthesisForm>(form, "loadCaliWindow");
                // tmpAutoBiasDlg is the Auto Bias window the dialog opens; its Visible state marks
                // when it is open.
                AutoBiasDlg bias = cali.tmpAutoBiasDlg;
                TextBox[] biasBoxes = Priv.Get<TextBox[]>(Priv.Get<LoadCali_CaliSynthesisCtl>(cali, "myCaliDataSynthesis"), "txt_bias");
                Func<string> status = () => Priv.Get<Label>(cali, "lblStatus").Text;
                string[] biases = null;
                string loaded = null;

                System.Collections.Generic.IEnumerable<Func<bool>> script()
                {
                    // Auto Bias: Start collects the unit's F1 packets, Stop averages them into the accel and rate biases.
                    form.BeginInvoke((MethodInvoker)delegate { Priv.Get<Button>(cali, "btnAutoBias").PerformClick(); });
                    yield return () => bias.Visible;
                    Priv.Get<Button>(bias, "btnStart").PerformClick();
                    // At least three packets are collected before Stop, so the average has data.
                    yield return () => app.autoBiasCmdResp.receivedPackets.Count >= 3;
                    Priv.Get<Button>(bias, "btnStop").PerformClick();
                    // Stop has finished once the window is hidden, the calibration form is enabled
                    // again and the status reads Success.
                    yield return () => !bias.Visible && cali.Enabled && status() == "Success";
                    biases = Array.ConvertAll(biasBoxes, b => b.Text);
                    // Load: unlock, tables and misalignment written, lock.
                    Priv.Get<Button>(cali, "btnLoad").PerformClick();
                    // Waits until the status leaves Loading... and the form is enabled again; the
                    // final status is kept for the assert.
                    yield return () => status() != "Loading..." && cali.Enabled;
                    loaded = status();
                }
                RunDialog(form, "menuItem_loadCalibration", cali, script(), 30000);

                // The measured accel and rate biases replace the defaults (2.5); at rest they sit mid-scale (0-5 V).
                for (int i = 0; i < 6; i++)
                    Assert.NotEqual("2.5", biases[i]);
                // biases[0] and biases[3] are accel X and rate X, both expected between 2.3 and
                // 2.7 V at rest.
                Assert.InRange(double.Parse(biases[0]), 2.3, 2.7);
                Assert.InRange(double.Parse(biases[3]), 2.3, 2.7);
                Assert.Equal("Success", loaded);

                // The unit's EEPROM holds the loaded first table and misalignment.
                navViewApp.loadCaliDataUserInput input = app.loadCaliDataCmdResp.userInput;
                calTableInfo.tableInfo first = input.myCalTable.allCalTableAInfo[0];
                Assert.Equal(Array.ConvertAll(first.tableData, w => w.ToString("X4")), readEeprom(form, first.tableStartAddress, first.tableLength));
                // The misalignment is read back from address 1778 at its full word count.
                Assert.Equal(Array.ConvertAll(input.myMisalign.misalignRawData, w => w.ToString("X4")), readEeprom(form, 1778, misalign.misalignNumWords));
            }
        }

        [Fact]
        public void FieldSettingsGetReadSetWriteFieldsByNumber()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                advancedFieldsForm fields = Priv.Get<advancedFieldsForm>(form, "advancedFieldsWindow");
                // Only the first field row is used: field 1 is written as A, then read back
                // through the five buttons in turn.
                AdvancedFieldSettingCtl row = Priv.Get<AdvancedFieldSettingCtl[]>(fields, "fieldRows")[0];
                Func<string> status = () => Priv.Get<TextBox>(fields, "txtStatus").Text;
                System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();

                // Each button in turn; the row shows the value read back (field 1 = packet rate divider, 0x14 = 5 Hz).
                System.Collections.Generic.IEnumerable<Func<bool>> script()
                {
                    Priv.Get<CheckBox>(row, "chkUse").Checked = true;
                    Priv.Get<TextBox>(row, "txtField").Text = "1";
                    Priv.Get<TextBox>(row, "txtWrite").Text = "A";
                    foreach (string button in new[] { "btnSet", "btnGet", "btnRead", "btnWrite", "btnRead" })
                    {
                        fields.showStatus("");
                        Priv.Get<Button>(fields, button).PerformClick();
                        // A step ends when the status no longer ends in ... and the fields command
                        // has returned to idle.
                        yield return () => !status().EndsWith("...") && app.fieldsCmdResp.state == navViewApp.cmdRespState.idle;
                        seen.Add(button + " " + status() + " " + Priv.Get<TextBox>(row, "txtRead").Text);
                    }
                }
                RunDialog(form, "menuItem_fields", fields, script());

                // Set then Get gives 000A, while Read still shows 0014 until Write is done; the
                // final Read then shows 000A.
                Assert.Equal(new[] { "btnSet Success ", "btnGet Success 000A", "btnRead Success 0014", "btnWrite Success 0014", "btnRead Success 000A" }, seen);
            }
        }

        [Fact]
        public void EepromSettingsWriteReadUnlockDetectClearLock()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                eepromSettingsForm ee = Priv.Get<eepromSettingsForm>(form, "eepromDialog");
                DataGridView grid = Priv.Get<DataGridView>(ee, "dataGridViewEeprom");
                Func<string> status = () => Priv.Get<TextBox>(ee, "txtStatus").Text;
                System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();

                System.Collections.Generic.IEnumerable<Func<bool>> script()
                {
                    // Two words at 0xFF0, which read FFFF before anything is written.
                    Priv.Get<NumericUpDown>(ee, "numericStartAddr").Value = 0xFF0;
                    Priv.Get<NumericUpDown>(ee, "numericNumWords").Value = 2;
                    foreach (string button in new[] { "btnRead", "btnWrite", "btnRead", "btnUnlock", "btnDetect", "btnClear", "btnRead", "btnLock" })
                    {
                        if (button == "btnWrite")
                            grid.Rows[0].Cells[1].Value = "1234";
                        ee.showStatus("");
                        if (button == "btnClear")
                        {
                            // Clear asks for confirmation in a modal box. Its click is posted and
                            // the timer answers Yes, so this script step isn't blocked.
                            answerMessageBox(DialogResult.Yes);
                            form.BeginInvoke((MethodInvoker)delegate { Priv.Get<Button>(ee, button).PerformClick(); });
                        }
                        else
                            Priv.Get<Button>(ee, button).PerformClick();
                        // Waits for a non-empty status that doesn't end in ...; the grid value is
                        // recorded only after reads.
                        yield return () => status() != "" && !status().EndsWith("...");
                        seen.Add(status() + (button == "btnRead" ? " " + grid.Rows[0].Cells[1].Value : ""));
                    }
                }
                RunDialog(form, "menuItem_eeprom", ee, script(), 30000);

                // Detect after Unlock reports the EEPROM unlocked, and Clear returns the words to
                // FFFF.
                Assert.Equal(new[] { "Read Success FFFF", "Write Success", "Read Success 1234", "Unlock Success", "EEPROM is unlocked",
                                     "Clear Success", "Read Success FFFF", "Lock Success" }, seen);
            }
        }

        [Fact]
        public void DebugTerminalSendsCrcPacketAndSetFieldsThroughFieldsPath()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                Gui.Connect(form, app, unit);
                Priv.Get<MenuItem>(form, "menuItem_rawDataConsole").PerformClick();
                // The console list of the raw data window, the first MDI child, shows sent and
                // received frames as Tx and Rx lines.
                ListBox console = Priv.Get<ListBox>(((rawDataConsoleForm)form.MdiChildren[0]).rawDataCtl1, "listBox_raw");
                Priv.Get<MenuItem>(form, "menuItem_debug").PerformClick();
                DebugCtl debug = Priv.Get<DebugCtl>(form, "debugWindow");
                Assert.True(debug.Visible);

                // A ping typed without preamble and CRC: "Calculate CRC" frames it, shows the CRC; the console shows it sent and answered.
                navPacket ping = new navPacket();
                ping.id = (int)garvezaPacketEnum.GARVEZA_PACKET_PING;
                // buildPacket frames the ping; its hex text is what the console lines show, and
                // its last two bytes are the CRC.
                byte[] frame = ping.buildPacket();
                string hex = hexInput.byteArrayToPacketSpacedString(frame);
                Priv.Get<TextBox>(debug, "txtDebug").Text = "504B00";
                Priv.Get<CheckBox>(debug, "chkCalcCrc").Checked = true;
                Priv.Get<Button>(debug, "btnDebug").PerformClick();
                // The CRC box shows the frame's last two bytes as one lowercase hex number, high
                // byte first.
                Assert.Equal((frame[frame.Length - 2] << 8 | frame[frame.Length - 1]).ToString("x"), Priv.Get<TextBox>(debug, "textBox_CRC").Text);
                // The unit's reply shows as an Rx line with the same bytes, and the sent frame as
                // a Tx line.
                Gui.Pump(form, () => console.Items.Contains("Rx  " + hex));
                Assert.True(console.Items.Contains("Tx  " + hex));

                // A set-fields packet (field 1 = 0x000A, 10 Hz) goes through the fields path, which updates the unit info.
                Priv.Get<TextBox>(debug, "txtDebug").Text = "534605010001000A";
                Priv.Get<Button>(debug, "btnDebug").PerformClick();
                // The set reaches the unit info as a 100 ms packet period, which is 10 Hz.
                Gui.Pump(form, () => app.unitInfo.packetRatePeriod == 100 && app.fieldsCmdResp.state == navViewApp.cmdRespState.idle);
            }
        }

        [Fact]
        public void FactoryUnitsMenuSwitchesGraphsAndMGraphStartsInCounts()
        {
            using (StandIn unit = new StandIn())
            using (Form_navView form = new Form_navView())
            {
                navViewApp app = Priv.Get<navViewApp>(form, "navApp");
                using (Gui.Answer<Form>(f => f.Close()))          // no port listed: start-up's "No Serial Port found" boxes
                    Priv.Call(form, "Form_navView_Load", form, EventArgs.Empty);
                Gui.Connect(form, app, unit);
                // Reads yRangeDefaultMax of the first graph control of the named graph view.
                Func<string, double> yMax = g => Priv.Get<double>(Priv.Get<graphicsView>(form, g).garvezaGraphCtls[0], "yRangeDefaultMax");

                // The unit's product configuration reaches the graphs in the default volts; the M graph keeps counts.
                Gui.Pump(form, () => yMax("f1Graph") == 5);
                // The M graph stays at 2^21 - 1 = 2097151 counts.
                Assert.Equal(Math.Pow(2, 21) - 1, yMax("fmGraph"));

                Priv.Get<MenuItem>(form, "menuItem_factoryUnitsCounts").PerformClick();
                // Switching to counts sets the f1 graph to 2^23 = 8388608 and captions its axis
                // Accel Counts.
                Assert.Equal(Math.Pow(2, 23), yMax("f1Graph"));
                Assert.Equal("Accel Counts", Priv.Get<NationalInstruments.UI.YAxis>(Priv.Get<graphicsView>(form, "f1Graph").garvezaGraphCtls[0], "yAxis_all").Caption);

                Priv.Get<MenuItem>(form, "menuItem_factoryUnitsVolts").PerformClick();
                // Volts restores the f1 graph to 5 and leaves the M graph in counts.
                Assert.Equal(5, yMax("f1Graph"));
                Assert.Equal(Math.Pow(2, 21) - 1, yMax("fmGraph"));
            }
        }
    }
}
