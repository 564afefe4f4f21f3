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
    }
}
