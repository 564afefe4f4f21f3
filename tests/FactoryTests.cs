using System;
using System.IO;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView;
using GARVEZA.NavView.factoryCfgUserControls;
using navView.dataPacketUserControls;
using Xunit;

namespace Tests
{
    // Factory screens (jobs #30-38): the XML model list, the calibration builder, the EEPROM grid and the BIT editors,
    // reached through the forms Form_navView creates.
    public class FactoryTests
    {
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
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        t.Stop();
                        f.DialogResult = answer;
                        break;
                    }
            };
            t.Start();
        }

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
                Assert.Equal(new[] { "A-1", "B-2" }, Array.ConvertAll(back, c => c.m_model));
                Assert.Equal(packetRateDividerEnum.divider_25Hz, back[1].packetRate);

                // Same name: after the Yes the namesake is replaced in place; a new name is appended.
                SaveCfgDlg dlg = new SaveCfgDlg();
                dlg.inModel = model("B-2", packetRateDividerEnum.divider_50Hz);
                dlg.updateGUI("B-2", path);
                answerMessageBox(DialogResult.Yes);
                Assert.True(dlg.saveOneModel(dlg.inModel, path));
                dlg.inModel = model("C-3", packetRateDividerEnum.divider_5Hz);
                dlg.updateGUI("C-3", path);
                Assert.True(dlg.saveOneModel(dlg.inModel, path));
                xml.readCfgFromXml(path, out back, out ok);
                Assert.Equal(new[] { "A-1", "B-2", "C-3" }, Array.ConvertAll(back, c => c.m_model));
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
        [Fact]
        public void CalibrationLoadBuildsTablesFromBiasAndScaleFactors()
        {
            using (Form_navView form = new Form_navView())
            {
                CalibrationSynthesisForm cali = Priv.Get<CalibrationSynthesisForm>(form, "loadCaliWindow");
                productConfigFields cfg = new productConfigFields();
                cfg.architecture = productConfigFields.architectureEnum.DMU380;
                cfg.hasMags = true;
                cali.updateProductCfgField(true, cfg);

                // bias (V) / SF: accel V/g, rate V/deg/s, mag V/Gauss, pressure V/kPa; out-of-range entries are bounded.
                double[] bias = { 2.5, 2.4, 2.3, 1.5, 1.6, 1.7, 2.0, 2.1, 2.2, 0.5, 0.25 };
                double[] sf = { 0.5, 0.6, -0.7, 0.01, 0.02, 0.9, 1.5, -2.0, 3.0, 0.25, 0.125 };
                LoadCali_CaliSynthesisCtl ctl = Priv.Get<LoadCali_CaliSynthesisCtl>(cali, "myCaliDataSynthesis");
                ctl.updateGUI(bias, sf);
                Assert.True(ctl.checkAllBiasAndSF());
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
                Assert.Equal(new[] { -0.5, 0.5 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));
                Assert.Equal(new float[] { -1, 1 }, inert.sensorEngVaule);
                t.convertInertialTableAData(8, out inert);            // negative SF: ascending volts, units flipped
                Assert.Equal(new[] { -0.7, 0.7 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));
                Assert.Equal(new float[] { 1, -1 }, inert.sensorEngVaule);
                t.convertTempTableAData(3, out temp);                 // rate X bias
                Assert.Equal(1.5, temp.sensorBiasVolts[0], 2);
                t.convertInertialTableAData(9, out inert);            // rate X SF in V/rad/s
                Assert.Equal(0.01 * 180 / Math.PI, inert.sensorVolts[1], 2);
                t.convertInertialTableAData(12, out inert);           // mag X: +-SF shifted by the bias
                Assert.Equal(new[] { 0.5, 3.5 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));
                t.convertInertialTableBData(5, out inert);            // static pressure
                Assert.Equal(new[] { -0.25, 0.25 }, Array.ConvertAll(inert.sensorVolts, v => Math.Round(v, 2)));

                Assert.Equal(misalign.misalignNumWords, input.myMisalign.misalignRawData.Length);
                Assert.All(input.myMisalign.misalignFloatData, v => Assert.Equal(0f, v));
            }
        }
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
                for (int i = 0; i < 50 && app.eepromCmdResp.state != navViewApp.cmdRespState.done; i++)
                    System.Threading.Thread.Sleep(100);
                Priv.Call(form, "navViewCheckCmdRespDone");

                DataGridView grid = Priv.Get<DataGridView>(ee, "dataGridViewEeprom");
                Assert.Equal(130, grid.Rows.Count);
                Assert.Equal("100", grid.Rows[56].Cells[0].Value);
                Assert.Equal("D687", grid.Rows[56].Cells[1].Value);     // serial 1234567 = 0x0012D687 at 256
                Assert.Equal("0012", grid.Rows[57].Cells[1].Value);
                Assert.Equal("149", grid.Rows[129].Cells[0].Value);     // table A indexes (2 x i) at 322..
                Assert.Equal("000E", grid.Rows[129].Cells[1].Value);
                Assert.Equal("Read Success", Priv.Get<TextBox>(ee, "txtStatus").Text);
                Assert.Equal(navViewApp.cmdRespState.idle, app.eepromCmdResp.state);
            }
        }

        [Fact]
        public void BitEditorsGiveCheckedBits()
        {
            using (Form_navView form = new Form_navView())
            {
                LoadFactory_BitCfgCtl bits = Priv.Get<LoadFactory_BitCfgCtl>(Priv.Get<FactoryLoadForm>(form, "loadConfigWindow"), "bitCfg");
                ushort[] sent = null;
                bits.enableStatusChangedTrigger += (s, v) => sent = v;

                // Words shown by the program come back unchanged and raise no change event.
                bits.updateGUIs(new ushort[] { 0x0003, 0x8000, 0x0000, 0x0100 });
                Assert.Equal(new ushort[] { 0x0003, 0x8000, 0x0000, 0x0100 }, bits.getUIData());
                Assert.Null(sent);

                // A user tick sends all four words.
                Priv.Get<CheckBox>(Priv.Get<BITDataControl>(bits, "bitDataCtlSensor"), "checkBox_bit4").Checked = true;
                Assert.Equal(new ushort[] { 0x0003, 0x8000, 0x0010, 0x0100 }, sent);

                bits.clearGUI();
                Assert.Equal(new ushort[4], bits.getUIData());
            }
        }
    }
}
