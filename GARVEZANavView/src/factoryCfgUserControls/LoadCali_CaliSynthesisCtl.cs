/*
 * Shows a WinForms grid of bias and scale-factor text boxes for eleven sensor rows (three accel,
 * three rate, three mag, two pressure), keeps typed values numeric and clamped to per-group
 * ranges, and builds a calibration table from them. Values enter the boxes through updateGUI or
 * updateAccelAndRateBias and leave through getUIData, which createCaliDataTable reads. All 22
 * boxes share three handlers: TextChanged filters the typed text, while Leave and Enter clamp
 * every box through checkAllBiasAndSF and report the overall result through anyTextBoxValidate.
 * The array txt_all, with biases first and scale factors after, sets the index layout that all the
 * numeric methods depend on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;

namespace GARVEZA.NavView.factoryCfgUserControls
{
    public class LoadCali_CaliSynthesisCtl : UserControl
    {

        #region Variable Declaration
        /// <summary>
        /// Raised with the box and false when a box holds only "", "." or "-", and with the
        /// combined result of checkAllBiasAndSF when a box loses focus or gets Enter. It is invoked
        /// without a null check, so a handler must be attached before any box is edited.
        /// </summary>
        public event allTextboxRangeDelegate anyTextBoxValidate;

        private Label[] lbls_tableHeader;
        private Label[] lbls_accel;
        private Label[] lbls_accelUnit;
        private Label[] lbls_rate;
        private Label[] lbls_rateUnit;
        private Label[] lbls_mag;
        private Label[] lbls_magUnit;
        private Label[] lbls_pres;
        private Label[] lbls_presUnit;
        /// <summary>
        /// Biases for the eleven sensors, in row order Accel X–Z, Rate X–Z, Mag X–Z, Static Pres,
        /// Dyn Pres; index i here matches index i in txt_sf.
        /// </summary>
        private TextBox[] txt_bias;
        private TextBox[] txt_sf;
        /// <summary>
        /// The accel, rate, mag and pres groups only decide which range pair fixCalDataInRange
        /// applies. Each box belongs to exactly one group.
        /// </summary>
        private TextBox[] txt_accel;
        private TextBox[] txt_rate;
        private TextBox[] txt_mag;
        private TextBox[] txt_pres;
        /// <summary>
        /// 22 boxes: txt_bias at indices 0–10, then txt_sf at 11–21, so scale factor k is at k +
        /// numSensors.
        /// </summary>
        private TextBox[] txt_all;
        /// <summary>
        /// Number of sensor rows; the loops and array sizes below assume it equals the lengths of
        /// txt_bias and txt_sf.
        /// </summary>
        public const int numSensors = 11;
        #endregion

        #region Contructor
        public LoadCali_CaliSynthesisCtl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the arrays it builds hold the
            // designer-created controls and would otherwise contain nulls.
            initSensorTable();
        }

        private void initSensorTable()
        {
            string[] tableHeader = new string[3] { "Sensor", "Bias(V)", "Scale Factor(V/Eng-Unit)" };
            string[] accel = new string[3] { "Accel X", "Accel Y", "Accel Z" };
            string[] rate = new string[3] { "Rate X", "Rate Y", "Rate Z" };
            string[] mag = new string[3] { "Mag X", "Mag Y", "Mag Z" };
            string[] pres = new string[2] { "Static Pres", "Dyn Pres" };

            lbls_tableHeader = new Label[3] { lblSensorName, lblBias, lblSF };
            lbls_accel = new Label[3] { lblAccelX, lblAccelY, lblAccelZ };
            lbls_accelUnit = new Label[3] { lblAccelXUnit, lblAccelYUnit, lblAccelZUnit };
            lbls_rate = new Label[3] { lblRateX, lblRateY, lblRateZ };
            lbls_rateUnit = new Label[3] { lblRateXUnit, lblRateYUnit, lblRateZUnit };
            lbls_mag = new Label[3] { lblMagX, lblMagY, lblMagZ };
            lbls_magUnit = new Label[3] { lblMagXUnit, lblMagYUnit, lblMagZUnit };
            lbls_pres = new Label[2] { lblSPres, lblDPres };
            lbls_presUnit = new Label[2] { lblSPresUnit, lblDPresUnit };

            // The order here must match the designer rows and txt_sf, because getUIData and
            // createCaliDataTable address sensors by position.
            txt_bias = new TextBox[11] { txtAccelXBias, txtAccelYBias, txtAccelZBias, txtRateXBias, txtRateYBias, 
                                        txtRateZBias, txtMagXBias, txtMagYBias, txtMagZBias, txtSPresBias, txtDPresBias };
            txt_sf = new TextBox[11] { txtAccelXSF, txtAccelYSF, txtAccelZSF, txtRateXSF, txtRateYSF, txtRateZSF, 
                                        txtMagXSF, txtMagYSF, txtMagZSF, txtSPresSF, txtDPresSF };
            txt_accel = new TextBox[6] { txtAccelXBias, txtAccelXSF, txtAccelYBias, txtAccelYSF, txtAccelZBias, txtAccelZSF };
            txt_rate = new TextBox[6] { txtRateXBias, txtRateXSF, txtRateYBias, txtRateYSF, txtRateZBias, txtRateZSF };
            txt_mag = new TextBox[6] {txtMagXBias, txtMagXSF, txtMagYBias, txtMagYSF, txtMagZBias, txtMagZSF };
            txt_pres = new TextBox[4] { txtSPresBias, txtDPresBias, txtSPresSF, txtDPresSF };
            txt_all = new TextBox[2 * numSensors];

            // Biases fill txt_all[0..10], then scale factors fill txt_all[11..21]. For example,
            // Rate X's scale factor lands at 3 + 11 = 14.
            txt_bias.CopyTo(txt_all, 0);
            txt_sf.CopyTo(txt_all, numSensors);

            lblMsg.Text = "Any input value will be bounded";

            // Header, accel, rate and mag each have three labels, so one loop sets them all.
            // Pressure has two and gets its own loop.
            for (int i = 0; i < 3; i++)
            {
                lbls_tableHeader[i].Dock = DockStyle.Fill;
                lbls_tableHeader[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_tableHeader[i].Text = tableHeader[i];

                lbls_accel[i].Dock = DockStyle.Fill;
                lbls_accel[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_accel[i].Text = accel[i];

                lbls_accelUnit[i].Dock = DockStyle.Fill;
                lbls_accelUnit[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_accelUnit[i].Text = "V/g";

                lbls_rate[i].Dock = DockStyle.Fill;
                lbls_rate[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_rate[i].Text = rate[i];

                lbls_rateUnit[i].Dock = DockStyle.Fill;
                lbls_rateUnit[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_rateUnit[i].Text = "V/deg/s";

                lbls_mag[i].Dock = DockStyle.Fill;
                lbls_mag[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_mag[i].Text = mag[i];

                lbls_magUnit[i].Dock = DockStyle.Fill;
                lbls_magUnit[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_magUnit[i].Text = "V/Gauss";
            }

            for (int i = 0; i < 2; i++)
            {
                lbls_pres[i].Dock = DockStyle.Fill;
                lbls_pres[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_pres[i].Text = pres[i];

                lbls_presUnit[i].Dock = DockStyle.Fill;
                lbls_presUnit[i].TextAlign = ContentAlignment.MiddleLeft;
                lbls_presUnit[i].Text = "V/kPa";
            }

            // Hooks the three shared handlers to every editable box. Adding a box to the grid
            // means adding it to txt_bias or txt_sf and to one group array, or it will not be
            // filtered or clamped.
            for (int i = 0; i < 2*numSensors; i++)
            {
                txt_all[i].BorderStyle = BorderStyle.FixedSingle;
                txt_all[i].TextChanged += LoadCali_CaliSynthesisCtl_AnyTextBoxChanged;
                txt_all[i].Leave += LoadCali_CaliSynthesisCtl_AnyTextBoxLeave;
                txt_all[i].KeyPress += LoadCali_CaliSynthesisCtl_AnyTextBoxKeyPress;
            }

        }

        #endregion

        /// <summary>
        /// Writes both arrays into the boxes with default ToString formatting. Arrays whose length
        /// is not numSensors are ignored without any change or error.
        /// </summary>
        public void updateGUI(double[] tmpBias, double[] tmpSf)
        {
            if (tmpBias.Length == numSensors && tmpSf.Length == numSensors)
            {
                for (int i = 0; i < tmpBias.Length; i++)
                {
                    txt_bias[i].Text = tmpBias[i].ToString();
                    txt_sf[i].Text = tmpSf[i].ToString();
                }
            }
        }

        public void clearGUI()
        {
            for (int i = 0; i < txt_all.Length; i++)
            {
                txt_all[i].Clear();
            }
        }

        /// <summary>
        /// The first six entries fill the accel and rate bias boxes and are shown to five decimals,
        /// so 1.234567 becomes "1.23457". tmpBias must therefore hold at least six values.
        /// </summary>
        public void updateAccelAndRateBias(double[] tmpBias)
        {
            for (int j = 0; j < 6; j++)
            {
                txt_bias[j].Text = tmpBias[j].ToString("0.00000");
            }
            // Only an 8-element array goes further: its entry 7 goes to txt_bias[10], the Dyn Pres
            // bias, and entry 6 is not used.
            if (tmpBias.Length == 8 && txt_bias.Length >= numSensors)
            {
                for (int j = 7; j < 8; j++)
                {
                    txt_bias[j + 3].Text = tmpBias[j].ToString("0.00000");
                }
            }
        }

        /// <summary>
        /// Clears the same bias boxes that updateAccelAndRateBias fills: indices 0–5 and index 10.
        /// </summary>
        public void clearBeforeAutobias()
        {
            for (int j = 0; j < 6; j++)
            {
                txt_bias[j].Clear();
            }
            for (int j = 10; j < numSensors; j++)
            {
                txt_bias[j].Clear();
            }
        }

        /// <summary>
        /// Returns 22 floats in txt_all order. Text that fails to parse under the current culture,
        /// including an empty box, becomes NaN instead of throwing, so callers must check for NaN
        /// themselves.
        /// </summary>
        public float[] getUIData()
        {
            float[] tmpData = new float[2 * numSensors];
            for (int i = 0; i < tmpData.Length; i++)
            {
                try
                {
                    tmpData[i] = float.Parse(txt_all[i].Text, NumberStyles.Float);
                }
                catch
                {
                    tmpData[i] = float.NaN;
                }
            }
            return tmpData;
        }

        /// <summary>
        /// Reads the boxes once and builds the table from that snapshot. Rate scale factors are
        /// converted first, because the accel loop below reads the same entries 14–16.
        /// </summary>
        public calTableInfo createCaliDataTable(productConfigFields myProductCfgField)
        {
            float[] tmpData = getUIData();

            calTableInfo calTable = new calTableInfo(myProductCfgField);

            // convert rate sensor's Scale factors from V/Deg/Sec to V/Rad/Sec
            float[] tmpRateScaleFactor = new float[3] { tmpData[3 + 11], tmpData[4 + 11], tmpData[5 + 11] };
            // Indices 14–16 are the Rate X–Z scale factors (3–5 plus numSensors). Their converted
            // values replace the raw ones in tmpData before any table entry is written.
            tmpRateScaleFactor = ConvertFactoryCts.VoltPerDegPerSecToVoltPerRadPerSec(tmpRateScaleFactor);
            tmpData[3 + 11] = tmpRateScaleFactor[0];
            tmpData[4 + 11] = tmpRateScaleFactor[1];
            tmpData[5 + 11] = tmpRateScaleFactor[2];
            // end convert

            ushort[] tableAInfo = new ushort[16] { 0, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30 };
            ushort[] tableBInfo = new ushort[8] { 0, 2, 4, 6, 8, 10, 12, 14 };
            calTable.setTableAInfo(tableAInfo);
            calTable.setTableBInfo(tableBInfo);
            // Both volt endpoints receive the same bias value, so each volt table is a flat line
            // at the bias between 0.1 and 4.9.
            float[] twoVoltsEndPts = { 0.1f, 4.9f };

            // Table A
            //           
            // Accelerometers
            for (int i = 0; i < 6; i++)
            {
                // With i from 0 to 5 this covers Accel X–Z and Rate X–Z: bias tmpData[i] and scale
                // factor tmpData[i + 11], the latter already converted for i = 3..5.
                calTable.setTempTableA_VoltsData(i, twoVoltsEndPts, new float[] { tmpData[i], tmpData[i] }, 2);
                createOneInertialOrMagTable(tmpData[i + numSensors], out float[] sensorCts, out float[] engUnits);
                calTable.setInertialTableAData(i + 6, sensorCts, engUnits, 2);    // + 6 are for the offset to 6 entries in the table
                // The first six entries are the volt table
            }
            //
            // Gyros
            for (int i = 0; i < 3; i++)
            {
                // For i = 0..2 this reads entries 17–19 (txt_sf[6..8]), and biasIndex reads
                // entries 6–8 (txt_bias[6..8]), the Mag X–Z rows in the designer order.
                int factorIndex = i + numSensors + 6;
                int biasIndex = i + 6;
                calTable.setTempTableB_VoltsData(i, twoVoltsEndPts, new float[] { tmpData[factorIndex], tmpData[factorIndex] }, 2);

                createOneInertialOrMagTable(tmpData[factorIndex], out float[] sensorCts, out float[] engUnits);
                // Add Bias to sensorCts
                sensorCts[0] += tmpData[biasIndex];
                // Both counts are shifted by the bias. A scale factor of 0.2 with bias 2.5 gives
                // counts {2.3, 2.7} against units {-1, 1}.
                sensorCts[1] += tmpData[biasIndex];
                calTable.setInertialTableAData(i + 12, sensorCts, engUnits, 2);  // +  12 to account for the 6 accels, 6 gyro volts
                // and the 2 terminating pts of the accells        
            }
            // Pressure sensors
            for (int i = 3; i < 5; i++)
            {   // start from item 3 because 0,1,2 are for the gyros
                // For i = 3 and 4, factorIndex is 9 or 10 (txt_bias[9..10]) and voltIndex is 20 or
                // 21 (txt_sf[9..10]), the Static and Dyn Pres rows. Note that the volt table
                // receives the first value and the count table the second.
                int factorIndex = i + 6;
                int voltIndex = i + 6 + 11;
                calTable.setTempTableB_VoltsData(i, twoVoltsEndPts, new float[] { tmpData[factorIndex], tmpData[factorIndex] }, 2);
                createOneInertialOrMagTable(tmpData[voltIndex], out float[] sensorCts, out float[] engUnits);
                calTable.setInertialTableBData(i + 2, sensorCts, engUnits, 2);     // + 2 to account for the Volts part of table B (ie the 1st 2 tables)        
            }
            return calTable;
        }

        /// <summary>
        /// Builds a misalignment record whose raw data is all zeros, sized from the record's own
        /// misalignRawData array, so its length follows that type.
        /// </summary>
        public misalign createMisalign()
        {
            misalign tmpMisalign = new misalign();
            ushort[] tmpMisalignData = new ushort[tmpMisalign.misalignRawData.Length];
            for (int i = 0; i < tmpMisalignData.Length; i++)
            {
                tmpMisalignData[i] = 0;
            }
            tmpMisalign.setMisalignData(tmpMisalignData);
            return tmpMisalign;
        }

        /// <summary>
        /// Create the cal table for one accel, gyro or mag. The numbers in the table are determined by the 
        /// scaleFactor parameter (scaleFactor includes the sign - afferwards which determines how resulting Cts are written and which Engineering units are paired
        /// with the Cts.
        /// </summary>
        private void createOneInertialOrMagTable(float scaleFactor, out float[] sensorCts, out float[] engUnits)
        {
            // Counts always come out in ascending order, and the sign goes into the unit pairing.
            // A scale factor of 0.5 gives {-0.5, 0.5} with {-1, 1}, while -0.5 gives {-0.5, 0.5}
            // with {1, -1}. Zero gives {-0, 0} with {-1, 1}.
            if (scaleFactor >= 0)
            {
                sensorCts = new float[2] { -scaleFactor, scaleFactor };
                engUnits = new float[2] { -1.0f, 1.0f };
            }
            else
            {
                sensorCts = new float[2] { scaleFactor, -scaleFactor };
                engUnits = new float[2] { 1.0f, -1.0f };
            }
        }

        /// <summary>
        /// Clamps every box and returns true only if all 22 hold a number. fixTextInRange is called
        /// before the &amp;&amp; test, so boxes after a failing one are still clamped.
        /// </summary>
        public bool checkAllBiasAndSF()
        {
            bool[] checkoutBiasAndSF = new bool[2 * numSensors];
            bool checkoutCurrentTab = true;

            for (int i = 0; i < checkoutBiasAndSF.Length; i++)
            {
                checkoutBiasAndSF[i] = fixTextInRange(txt_all[i]);
                checkoutCurrentTab = checkoutCurrentTab && checkoutBiasAndSF[i];
            }
            return checkoutCurrentTab;
        }

        #region INternal methods
        /// <summary>
        /// Checks the whole grid, not just the sender, so the result reflects every box each time
        /// focus leaves any of them.
        /// </summary>
        private void LoadCali_CaliSynthesisCtl_AnyTextBoxLeave(object sender, EventArgs e)
        {
            bool checkoutCurrentTab = checkAllBiasAndSF();
            anyTextBoxValidate(sender, checkoutCurrentTab);
        }

        private void LoadCali_CaliSynthesisCtl_AnyTextBoxChanged(object sender, EventArgs e)
        {
            TextBox stbox = (TextBox)sender;
            validCellDigitInput(stbox);
        }

        private void LoadCali_CaliSynthesisCtl_AnyTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, so pressing Enter runs the same check as leaving
            // the box.
            if (e.KeyChar == 13)
            {
                LoadCali_CaliSynthesisCtl_AnyTextBoxLeave(sender, e);
            }
        }

        /// <summary>
        /// Parses the text, clamps it to the range for its group and kind, then writes it back with
        /// the caret at the end. The text-only states "", "." and "-" count as not yet valid.
        /// </summary>
        private bool fixTextInRange(TextBox inTextBox)
        {
            string curText = inTextBox.Text;
            if (curText != "" && curText != "." && curText != "-")
            {
                float inPara = float.Parse(inTextBox.Text, NumberStyles.Float);

                calDataType paraType = getParaType(inTextBox);
                inPara = fixCalDataInRange(inPara, paraType, inTextBox);

                string fixedPara = inPara.ToString();
                // Assigning Text raises TextChanged, so the clamped string also goes through
                // validCellDigitInput.
                inTextBox.Text = fixedPara;
                inTextBox.SelectionStart = fixedPara.Length;

                return true;
            }
            else
            {
                return false;
            }
        }

        private float fixCalDataInRange(float inPara, calDataType paraType, TextBox inTextBox)
        {
            // Picks the range by group membership, then by bias or scale factor. Every box in
            // txt_all sits in one of the four groups, so the NaN result is reached only for a box
            // outside them.
            if (findTextBox(inTextBox, txt_accel))
            {
                if (paraType == calDataType.Sensor_Bias)
                {
                    return Range.fixInRange(inPara, calDataRange.AccelParaRange.biasRange);
                }
                else if (paraType == calDataType.Sensor_ScaleFactor)
                {
                    return Range.fixInRange(inPara, calDataRange.AccelParaRange.scaleFactorRange);
                }
            }
            else if (findTextBox(inTextBox, txt_rate))
            {
                if (paraType == calDataType.Sensor_Bias)
                {
                    return Range.fixInRange(inPara, calDataRange.RateParaRange.biasRange);
                }
                else if (paraType == calDataType.Sensor_ScaleFactor)
                {
                    return Range.fixInRange(inPara, calDataRange.RateParaRange.scaleFactorRange);
                }
            }
            else if (findTextBox(inTextBox, txt_mag))
            {
                if (paraType == calDataType.Sensor_Bias)
                {
                    return Range.fixInRange(inPara, calDataRange.MagParaRange.biasRange);
                }
                else if (paraType == calDataType.Sensor_ScaleFactor)
                {
                    return Range.fixInRange(inPara, calDataRange.MagParaRange.scaleFactorRange);
                }
            }
            else if (findTextBox(inTextBox, txt_pres))
            {
                if (paraType == calDataType.Sensor_Bias)
                {
                    return Range.fixInRange(inPara, calDataRange.PresParaRange.biasRange);
                }
                else if (paraType == calDataType.Sensor_ScaleFactor)
                {
                    return Range.fixInRange(inPara, calDataRange.PresParaRange.scaleFactorRange);
                }
            }
            return float.NaN;
        }

        private calDataType getParaType(TextBox inTextBox)
        {
            // Any box not found in txt_bias is treated as a scale factor.
            if (findTextBox(inTextBox, txt_bias))
            {
                return calDataType.Sensor_Bias;
            }
            else
            {
                return calDataType.Sensor_ScaleFactor;
            }
        }

        /// <summary>
        /// Replaces the text with the result of DecimalInput.validateDataDecimal and moves the
        /// caret to the end. If the result differs from the current text, the assignment raises
        /// TextChanged again for this box.
        /// </summary>
        private void validCellDigitInput(TextBox inTextBox)
        {
            if (inTextBox.Text != "")
            {
                string tmpInData = inTextBox.Text;
                string inDataDecimal = DecimalInput.validateDataDecimal(tmpInData);
                inTextBox.Text = inDataDecimal;
                inTextBox.SelectionStart = inDataDecimal.Length;
            }
            
            // An empty box or a lone "." or "-" is reported as invalid right away, without waiting
            // for focus to leave.
            if (inTextBox.Text == "" || inTextBox.Text == "." || inTextBox.Text == "-")
            {
                anyTextBoxValidate(inTextBox, false);
            }
        }

        /// <summary>
        /// Compares by Name rather than by reference, so it relies on each designer box having a
        /// unique Name.
        /// </summary>
        private bool findTextBox(TextBox inTextBox, TextBox[] inTextBoxArray)
        {
            foreach (TextBox tmpTextBox in inTextBoxArray)
            {
                if (inTextBox.Name == tmpTextBox.Name)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        private IContainer components;
        private TableLayoutPanel caliDataTable;
        private Label lblAccelX;
        private Label lblSF;
        private Label lblBias;
        private Label lblSensorName;
        private Label lblAccelY;
        private Label lblAccelZ;
        private Label lblRateX;
        private Label lblRateY;
        private Label lblRateZ;
        private Label lblMagX;
        private Label lblMagY;
        private Label lblMagZ;
        private Label lblAccelXUnit;
        private Label lblAccelYUnit;
        private Label lblAccelZUnit;
        private Label lblRateXUnit;
        private Label lblRateYUnit;
        private Label lblRateZUnit;
        private Label lblMagXUnit;
        private Label lblMagYUnit;
        private Label lblMagZUnit;
        private TextBox txtMagZSF;
        private TextBox txtMagYSF;
        private TextBox txtMagXSF;
        private TextBox txtRateZSF;
        private TextBox txtRateYSF;
        private TextBox txtRateXSF;
        private TextBox txtAccelZSF;
        private TextBox txtAccelYSF;
        private TextBox txtAccelXSF;
        private TextBox txtAccelXBias;
        private TextBox txtAccelYBias;
        private TextBox txtAccelZBias;
        private TextBox txtRateXBias;
        private TextBox txtRateYBias;
        private TextBox txtRateZBias;
        private TextBox txtMagXBias;
        private TextBox txtMagYBias;
        private TextBox txtMagZBias;
        private Label lblMsg;
        private TextBox txtDPresBias;
        private Label lblSPres;
        private TextBox txtSPresBias;
        private TextBox txtSPresSF;
        private TextBox txtDPresSF;
        private Label lblDPres;
        private Label lblSPresUnit;
        private Label lblDPresUnit;
        private ToolStrip toolStrip1;

        /// <summary>
        /// Disposes the designer component container when the control is disposed by code, then
        /// defers to the base class. The child controls are released through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.caliDataTable = new System.Windows.Forms.TableLayoutPanel();
            this.txtDPresBias = new System.Windows.Forms.TextBox();
            this.txtMagZSF = new System.Windows.Forms.TextBox();
            this.txtMagYSF = new System.Windows.Forms.TextBox();
            this.txtMagXSF = new System.Windows.Forms.TextBox();
            this.txtRateZSF = new System.Windows.Forms.TextBox();
            this.txtRateYSF = new System.Windows.Forms.TextBox();
            this.txtRateXSF = new System.Windows.Forms.TextBox();
            this.txtAccelZSF = new System.Windows.Forms.TextBox();
            this.txtAccelYSF = new System.Windows.Forms.TextBox();
            this.txtAccelXSF = new System.Windows.Forms.TextBox();
            this.lblAccelX = new System.Windows.Forms.Label();
            this.lblSF = new System.Windows.Forms.Label();
            this.lblBias = new System.Windows.Forms.Label();
            this.lblSensorName = new System.Windows.Forms.Label();
            this.lblAccelY = new System.Windows.Forms.Label();
            this.lblAccelZ = new System.Windows.Forms.Label();
            this.lblRateX = new System.Windows.Forms.Label();
            this.lblRateY = new System.Windows.Forms.Label();
            this.lblRateZ = new System.Windows.Forms.Label();
            this.lblMagX = new System.Windows.Forms.Label();
            this.lblMagY = new System.Windows.Forms.Label();
            this.lblMagZ = new System.Windows.Forms.Label();
            this.lblAccelXUnit = new System.Windows.Forms.Label();
            this.lblAccelYUnit = new System.Windows.Forms.Label();
            this.lblAccelZUnit = new System.Windows.Forms.Label();
            this.lblRateXUnit = new System.Windows.Forms.Label();
            this.lblRateYUnit = new System.Windows.Forms.Label();
            this.lblRateZUnit = new System.Windows.Forms.Label();
            this.lblMagXUnit = new System.Windows.Forms.Label();
            this.lblMagYUnit = new System.Windows.Forms.Label();
            this.lblMagZUnit = new System.Windows.Forms.Label();
            this.txtAccelXBias = new System.Windows.Forms.TextBox();
            this.txtAccelYBias = new System.Windows.Forms.TextBox();
            this.txtAccelZBias = new System.Windows.Forms.TextBox();
            this.txtRateXBias = new System.Windows.Forms.TextBox();
            this.txtRateYBias = new System.Windows.Forms.TextBox();
            this.txtRateZBias = new System.Windows.Forms.TextBox();
            this.txtMagXBias = new System.Windows.Forms.TextBox();
            this.txtMagYBias = new System.Windows.Forms.TextBox();
            this.txtMagZBias = new System.Windows.Forms.TextBox();
            this.lblSPres = new System.Windows.Forms.Label();
            this.txtSPresBias = new System.Windows.Forms.TextBox();
            this.txtSPresSF = new System.Windows.Forms.TextBox();
            this.txtDPresSF = new System.Windows.Forms.TextBox();
            this.lblDPres = new System.Windows.Forms.Label();
            this.lblSPresUnit = new System.Windows.Forms.Label();
            this.lblDPresUnit = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.caliDataTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // caliDataTable
            // 
            this.caliDataTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.caliDataTable.ColumnCount = 4;
            this.caliDataTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.caliDataTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.caliDataTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.caliDataTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.caliDataTable.Controls.Add(this.txtDPresBias, 0, 11);
            this.caliDataTable.Controls.Add(this.txtMagZSF, 2, 9);
            this.caliDataTable.Controls.Add(this.txtMagYSF, 2, 8);
            this.caliDataTable.Controls.Add(this.txtMagXSF, 2, 7);
            this.caliDataTable.Controls.Add(this.txtRateZSF, 2, 6);
            this.caliDataTable.Controls.Add(this.txtRateYSF, 2, 5);
            this.caliDataTable.Controls.Add(this.txtRateXSF, 2, 4);
            this.caliDataTable.Controls.Add(this.txtAccelZSF, 2, 3);
            this.caliDataTable.Controls.Add(this.txtAccelYSF, 2, 2);
            this.caliDataTable.Controls.Add(this.txtAccelXSF, 2, 1);
            this.caliDataTable.Controls.Add(this.lblAccelX, 0, 1);
            this.caliDataTable.Controls.Add(this.lblSF, 2, 0);
            this.caliDataTable.Controls.Add(this.lblBias, 1, 0);
            this.caliDataTable.Controls.Add(this.lblSensorName, 0, 0);
            this.caliDataTable.Controls.Add(this.lblAccelY, 0, 2);
            this.caliDataTable.Controls.Add(this.lblAccelZ, 0, 3);
            this.caliDataTable.Controls.Add(this.lblRateX, 0, 4);
            this.caliDataTable.Controls.Add(this.lblRateY, 0, 5);
            this.caliDataTable.Controls.Add(this.lblRateZ, 0, 6);
            this.caliDataTable.Controls.Add(this.lblMagX, 0, 7);
            this.caliDataTable.Controls.Add(this.lblMagY, 0, 8);
            this.caliDataTable.Controls.Add(this.lblMagZ, 0, 9);
            this.caliDataTable.Controls.Add(this.lblAccelXUnit, 3, 1);
            this.caliDataTable.Controls.Add(this.lblAccelYUnit, 3, 2);
            this.caliDataTable.Controls.Add(this.lblAccelZUnit, 3, 3);
            this.caliDataTable.Controls.Add(this.lblRateXUnit, 3, 4);
            this.caliDataTable.Controls.Add(this.lblRateYUnit, 3, 5);
            this.caliDataTable.Controls.Add(this.lblRateZUnit, 3, 6);
            this.caliDataTable.Controls.Add(this.lblMagXUnit, 3, 7);
            this.caliDataTable.Controls.Add(this.lblMagYUnit, 3, 8);
            this.caliDataTable.Controls.Add(this.lblMagZUnit, 3, 9);
            this.caliDataTable.Controls.Add(this.txtAccelXBias, 1, 1);
            this.caliDataTable.Controls.Add(this.txtAccelYBias, 1, 2);
            this.caliDataTable.Controls.Add(this.txtAccelZBias, 1, 3);
            this.caliDataTable.Controls.Add(this.txtRateXBias, 1, 4);
            this.caliDataTable.Controls.Add(this.txtRateYBias, 1, 5);
            this.caliDataTable.Controls.Add(this.txtRateZBias, 1, 6);
            this.caliDataTable.Controls.Add(this.txtMagXBias, 1, 7);
            this.caliDataTable.Controls.Add(this.txtMagYBias, 1, 8);
            this.caliDataTable.Controls.Add(this.txtMagZBias, 1, 9);
            this.caliDataTable.Controls.Add(this.lblSPres, 0, 10);
            this.caliDataTable.Controls.Add(this.txtSPresBias, 1, 10);
            this.caliDataTable.Controls.Add(this.txtSPresSF, 2, 10);
            this.caliDataTable.Controls.Add(this.txtDPresSF, 2, 11);
            this.caliDataTable.Controls.Add(this.lblDPres, 0, 11);
            this.caliDataTable.Controls.Add(this.lblSPresUnit, 3, 10);
            this.caliDataTable.Controls.Add(this.lblDPresUnit, 3, 11);
            this.caliDataTable.Location = new System.Drawing.Point(3, 28);
            this.caliDataTable.Name = "caliDataTable";
            this.caliDataTable.RowCount = 12;
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.caliDataTable.Size = new System.Drawing.Size(366, 298);
            this.caliDataTable.TabIndex = 0;
            // 
            // txtDPresBias
            // 
            this.txtDPresBias.Location = new System.Drawing.Point(77, 268);
            this.txtDPresBias.Name = "txtDPresBias";
            this.txtDPresBias.Size = new System.Drawing.Size(84, 20);
            this.txtDPresBias.TabIndex = 44;
            // 
            // txtMagZSF
            // 
            this.txtMagZSF.Location = new System.Drawing.Point(168, 220);
            this.txtMagZSF.Name = "txtMagZSF";
            this.txtMagZSF.Size = new System.Drawing.Size(84, 20);
            this.txtMagZSF.TabIndex = 39;
            // 
            // txtMagYSF
            // 
            this.txtMagYSF.Location = new System.Drawing.Point(168, 196);
            this.txtMagYSF.Name = "txtMagYSF";
            this.txtMagYSF.Size = new System.Drawing.Size(84, 20);
            this.txtMagYSF.TabIndex = 37;
            // 
            // txtMagXSF
            // 
            this.txtMagXSF.Location = new System.Drawing.Point(168, 172);
            this.txtMagXSF.Name = "txtMagXSF";
            this.txtMagXSF.Size = new System.Drawing.Size(84, 20);
            this.txtMagXSF.TabIndex = 35;
            // 
            // txtRateZSF
            // 
            this.txtRateZSF.Location = new System.Drawing.Point(168, 148);
            this.txtRateZSF.Name = "txtRateZSF";
            this.txtRateZSF.Size = new System.Drawing.Size(84, 20);
            this.txtRateZSF.TabIndex = 33;
            // 
            // txtRateYSF
            // 
            this.txtRateYSF.Location = new System.Drawing.Point(168, 124);
            this.txtRateYSF.Name = "txtRateYSF";
            this.txtRateYSF.Size = new System.Drawing.Size(84, 20);
            this.txtRateYSF.TabIndex = 31;
            // 
            // txtRateXSF
            // 
            this.txtRateXSF.Location = new System.Drawing.Point(168, 100);
            this.txtRateXSF.Name = "txtRateXSF";
            this.txtRateXSF.Size = new System.Drawing.Size(84, 20);
            this.txtRateXSF.TabIndex = 29;
            // 
            // txtAccelZSF
            // 
            this.txtAccelZSF.Location = new System.Drawing.Point(168, 76);
            this.txtAccelZSF.Name = "txtAccelZSF";
            this.txtAccelZSF.Size = new System.Drawing.Size(84, 20);
            this.txtAccelZSF.TabIndex = 27;
            // 
            // txtAccelYSF
            // 
            this.txtAccelYSF.Location = new System.Drawing.Point(168, 52);
            this.txtAccelYSF.Name = "txtAccelYSF";
            this.txtAccelYSF.Size = new System.Drawing.Size(84, 20);
            this.txtAccelYSF.TabIndex = 25;
            // 
            // txtAccelXSF
            // 
            this.txtAccelXSF.Location = new System.Drawing.Point(168, 28);
            this.txtAccelXSF.Name = "txtAccelXSF";
            this.txtAccelXSF.Size = new System.Drawing.Size(84, 20);
            this.txtAccelXSF.TabIndex = 23;
            // 
            // lblAccelX
            // 
            this.lblAccelX.AutoSize = true;
            this.lblAccelX.Location = new System.Drawing.Point(4, 25);
            this.lblAccelX.Name = "lblAccelX";
            this.lblAccelX.Size = new System.Drawing.Size(35, 13);
            this.lblAccelX.TabIndex = 4;
            this.lblAccelX.Text = "label5";
            // 
            // lblSF
            // 
            this.lblSF.AutoSize = true;
            this.caliDataTable.SetColumnSpan(this.lblSF, 2);
            this.lblSF.Location = new System.Drawing.Point(168, 1);
            this.lblSF.Name = "lblSF";
            this.lblSF.Size = new System.Drawing.Size(35, 13);
            this.lblSF.TabIndex = 2;
            this.lblSF.Text = "label3";
            // 
            // lblBias
            // 
            this.lblBias.AutoSize = true;
            this.lblBias.Location = new System.Drawing.Point(77, 1);
            this.lblBias.Name = "lblBias";
            this.lblBias.Size = new System.Drawing.Size(35, 13);
            this.lblBias.TabIndex = 1;
            this.lblBias.Text = "label2";
            // 
            // lblSensorName
            // 
            this.lblSensorName.AutoSize = true;
            this.lblSensorName.Location = new System.Drawing.Point(4, 1);
            this.lblSensorName.Name = "lblSensorName";
            this.lblSensorName.Size = new System.Drawing.Size(35, 13);
            this.lblSensorName.TabIndex = 0;
            this.lblSensorName.Text = "label1";
            // 
            // lblAccelY
            // 
            this.lblAccelY.AutoSize = true;
            this.lblAccelY.Location = new System.Drawing.Point(4, 49);
            this.lblAccelY.Name = "lblAccelY";
            this.lblAccelY.Size = new System.Drawing.Size(35, 13);
            this.lblAccelY.TabIndex = 5;
            this.lblAccelY.Text = "label6";
            // 
            // lblAccelZ
            // 
            this.lblAccelZ.AutoSize = true;
            this.lblAccelZ.Location = new System.Drawing.Point(4, 73);
            this.lblAccelZ.Name = "lblAccelZ";
            this.lblAccelZ.Size = new System.Drawing.Size(35, 13);
            this.lblAccelZ.TabIndex = 6;
            this.lblAccelZ.Text = "label7";
            // 
            // lblRateX
            // 
            this.lblRateX.AutoSize = true;
            this.lblRateX.Location = new System.Drawing.Point(4, 97);
            this.lblRateX.Name = "lblRateX";
            this.lblRateX.Size = new System.Drawing.Size(35, 13);
            this.lblRateX.TabIndex = 7;
            this.lblRateX.Text = "label8";
            // 
            // lblRateY
            // 
            this.lblRateY.AutoSize = true;
            this.lblRateY.Location = new System.Drawing.Point(4, 121);
            this.lblRateY.Name = "lblRateY";
            this.lblRateY.Size = new System.Drawing.Size(35, 13);
            this.lblRateY.TabIndex = 8;
            this.lblRateY.Text = "label9";
            // 
            // lblRateZ
            // 
            this.lblRateZ.AutoSize = true;
            this.lblRateZ.Location = new System.Drawing.Point(4, 145);
            this.lblRateZ.Name = "lblRateZ";
            this.lblRateZ.Size = new System.Drawing.Size(41, 13);
            this.lblRateZ.TabIndex = 9;
            this.lblRateZ.Text = "label10";
            // 
            // lblMagX
            // 
            this.lblMagX.AutoSize = true;
            this.lblMagX.Location = new System.Drawing.Point(4, 169);
            this.lblMagX.Name = "lblMagX";
            this.lblMagX.Size = new System.Drawing.Size(41, 13);
            this.lblMagX.TabIndex = 10;
            this.lblMagX.Text = "label11";
            // 
            // lblMagY
            // 
            this.lblMagY.AutoSize = true;
            this.lblMagY.Location = new System.Drawing.Point(4, 193);
            this.lblMagY.Name = "lblMagY";
            this.lblMagY.Size = new System.Drawing.Size(41, 13);
            this.lblMagY.TabIndex = 11;
            this.lblMagY.Text = "label12";
            // 
            // lblMagZ
            // 
            this.lblMagZ.AutoSize = true;
            this.lblMagZ.Location = new System.Drawing.Point(4, 217);
            this.lblMagZ.Name = "lblMagZ";
            this.lblMagZ.Size = new System.Drawing.Size(41, 13);
            this.lblMagZ.TabIndex = 12;
            this.lblMagZ.Text = "label13";
            // 
            // lblAccelXUnit
            // 
            this.lblAccelXUnit.AutoSize = true;
            this.lblAccelXUnit.Location = new System.Drawing.Point(259, 25);
            this.lblAccelXUnit.Name = "lblAccelXUnit";
            this.lblAccelXUnit.Size = new System.Drawing.Size(41, 13);
            this.lblAccelXUnit.TabIndex = 13;
            this.lblAccelXUnit.Text = "label14";
            // 
            // lblAccelYUnit
            // 
            this.lblAccelYUnit.AutoSize = true;
            this.lblAccelYUnit.Location = new System.Drawing.Point(259, 49);
            this.lblAccelYUnit.Name = "lblAccelYUnit";
            this.lblAccelYUnit.Size = new System.Drawing.Size(41, 13);
            this.lblAccelYUnit.TabIndex = 14;
            this.lblAccelYUnit.Text = "label15";
            // 
            // lblAccelZUnit
            // 
            this.lblAccelZUnit.AutoSize = true;
            this.lblAccelZUnit.Location = new System.Drawing.Point(259, 73);
            this.lblAccelZUnit.Name = "lblAccelZUnit";
            this.lblAccelZUnit.Size = new System.Drawing.Size(41, 13);
            this.lblAccelZUnit.TabIndex = 15;
            this.lblAccelZUnit.Text = "label16";
            // 
            // lblRateXUnit
            // 
            this.lblRateXUnit.AutoSize = true;
            this.lblRateXUnit.Location = new System.Drawing.Point(259, 97);
            this.lblRateXUnit.Name = "lblRateXUnit";
            this.lblRateXUnit.Size = new System.Drawing.Size(41, 13);
            this.lblRateXUnit.TabIndex = 16;
            this.lblRateXUnit.Text = "label17";
            // 
            // lblRateYUnit
            // 
            this.lblRateYUnit.AutoSize = true;
            this.lblRateYUnit.Location = new System.Drawing.Point(259, 121);
            this.lblRateYUnit.Name = "lblRateYUnit";
            this.lblRateYUnit.Size = new System.Drawing.Size(41, 13);
            this.lblRateYUnit.TabIndex = 17;
            this.lblRateYUnit.Text = "label18";
            // 
            // lblRateZUnit
            // 
            this.lblRateZUnit.AutoSize = true;
            this.lblRateZUnit.Location = new System.Drawing.Point(259, 145);
            this.lblRateZUnit.Name = "lblRateZUnit";
            this.lblRateZUnit.Size = new System.Drawing.Size(41, 13);
            this.lblRateZUnit.TabIndex = 18;
            this.lblRateZUnit.Text = "label19";
            // 
            // lblMagXUnit
            // 
            this.lblMagXUnit.AutoSize = true;
            this.lblMagXUnit.Location = new System.Drawing.Point(259, 169);
            this.lblMagXUnit.Name = "lblMagXUnit";
            this.lblMagXUnit.Size = new System.Drawing.Size(41, 13);
            this.lblMagXUnit.TabIndex = 19;
            this.lblMagXUnit.Text = "label20";
            // 
            // lblMagYUnit
            // 
            this.lblMagYUnit.AutoSize = true;
            this.lblMagYUnit.Location = new System.Drawing.Point(259, 193);
            this.lblMagYUnit.Name = "lblMagYUnit";
            this.lblMagYUnit.Size = new System.Drawing.Size(41, 13);
            this.lblMagYUnit.TabIndex = 20;
            this.lblMagYUnit.Text = "label21";
            // 
            // lblMagZUnit
            // 
            this.lblMagZUnit.AutoSize = true;
            this.lblMagZUnit.Location = new System.Drawing.Point(259, 217);
            this.lblMagZUnit.Name = "lblMagZUnit";
            this.lblMagZUnit.Size = new System.Drawing.Size(41, 13);
            this.lblMagZUnit.TabIndex = 21;
            this.lblMagZUnit.Text = "label22";
            // 
            // txtAccelXBias
            // 
            this.txtAccelXBias.Location = new System.Drawing.Point(77, 28);
            this.txtAccelXBias.Name = "txtAccelXBias";
            this.txtAccelXBias.Size = new System.Drawing.Size(84, 20);
            this.txtAccelXBias.TabIndex = 22;
            // 
            // txtAccelYBias
            // 
            this.txtAccelYBias.Location = new System.Drawing.Point(77, 52);
            this.txtAccelYBias.Name = "txtAccelYBias";
            this.txtAccelYBias.Size = new System.Drawing.Size(84, 20);
            this.txtAccelYBias.TabIndex = 24;
            // 
            // txtAccelZBias
            // 
            this.txtAccelZBias.Location = new System.Drawing.Point(77, 76);
            this.txtAccelZBias.Name = "txtAccelZBias";
            this.txtAccelZBias.Size = new System.Drawing.Size(84, 20);
            this.txtAccelZBias.TabIndex = 26;
            // 
            // txtRateXBias
            // 
            this.txtRateXBias.Location = new System.Drawing.Point(77, 100);
            this.txtRateXBias.Name = "txtRateXBias";
            this.txtRateXBias.Size = new System.Drawing.Size(84, 20);
            this.txtRateXBias.TabIndex = 28;
            // 
            // txtRateYBias
            // 
            this.txtRateYBias.Location = new System.Drawing.Point(77, 124);
            this.txtRateYBias.Name = "txtRateYBias";
            this.txtRateYBias.Size = new System.Drawing.Size(84, 20);
            this.txtRateYBias.TabIndex = 30;
            // 
            // txtRateZBias
            // 
            this.txtRateZBias.Location = new System.Drawing.Point(77, 148);
            this.txtRateZBias.Name = "txtRateZBias";
            this.txtRateZBias.Size = new System.Drawing.Size(84, 20);
            this.txtRateZBias.TabIndex = 32;
            // 
            // txtMagXBias
            // 
            this.txtMagXBias.Location = new System.Drawing.Point(77, 172);
            this.txtMagXBias.Name = "txtMagXBias";
            this.txtMagXBias.Size = new System.Drawing.Size(84, 20);
            this.txtMagXBias.TabIndex = 34;
            // 
            // txtMagYBias
            // 
            this.txtMagYBias.Location = new System.Drawing.Point(77, 196);
            this.txtMagYBias.Name = "txtMagYBias";
            this.txtMagYBias.Size = new System.Drawing.Size(84, 20);
            this.txtMagYBias.TabIndex = 36;
            // 
            // txtMagZBias
            // 
            this.txtMagZBias.Location = new System.Drawing.Point(77, 220);
            this.txtMagZBias.Name = "txtMagZBias";
            this.txtMagZBias.Size = new System.Drawing.Size(84, 20);
            this.txtMagZBias.TabIndex = 38;
            // 
            // lblSPres
            // 
            this.lblSPres.AutoSize = true;
            this.lblSPres.Location = new System.Drawing.Point(4, 241);
            this.lblSPres.Name = "lblSPres";
            this.lblSPres.Size = new System.Drawing.Size(41, 13);
            this.lblSPres.TabIndex = 40;
            this.lblSPres.Text = "label13";
            // 
            // txtSPresBias
            // 
            this.txtSPresBias.Location = new System.Drawing.Point(77, 244);
            this.txtSPresBias.Name = "txtSPresBias";
            this.txtSPresBias.Size = new System.Drawing.Size(84, 20);
            this.txtSPresBias.TabIndex = 42;
            // 
            // txtSPresSF
            // 
            this.txtSPresSF.Location = new System.Drawing.Point(168, 244);
            this.txtSPresSF.Name = "txtSPresSF";
            this.txtSPresSF.Size = new System.Drawing.Size(84, 20);
            this.txtSPresSF.TabIndex = 43;
            // 
            // txtDPresSF
            // 
            this.txtDPresSF.Location = new System.Drawing.Point(168, 268);
            this.txtDPresSF.Name = "txtDPresSF";
            this.txtDPresSF.Size = new System.Drawing.Size(84, 20);
            this.txtDPresSF.TabIndex = 45;
            // 
            // lblDPres
            // 
            this.lblDPres.AutoSize = true;
            this.lblDPres.Location = new System.Drawing.Point(4, 265);
            this.lblDPres.Name = "lblDPres";
            this.lblDPres.Size = new System.Drawing.Size(41, 13);
            this.lblDPres.TabIndex = 41;
            this.lblDPres.Text = "label13";
            // 
            // lblSPresUnit
            // 
            this.lblSPresUnit.AutoSize = true;
            this.lblSPresUnit.Location = new System.Drawing.Point(259, 241);
            this.lblSPresUnit.Name = "lblSPresUnit";
            this.lblSPresUnit.Size = new System.Drawing.Size(41, 13);
            this.lblSPresUnit.TabIndex = 46;
            this.lblSPresUnit.Text = "label22";
            // 
            // lblDPresUnit
            // 
            this.lblDPresUnit.AutoSize = true;
            this.lblDPresUnit.Location = new System.Drawing.Point(259, 265);
            this.lblDPresUnit.Name = "lblDPresUnit";
            this.lblDPresUnit.Size = new System.Drawing.Size(41, 13);
            this.lblDPresUnit.TabIndex = 47;
            this.lblDPresUnit.Text = "label22";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMsg.Location = new System.Drawing.Point(3, 3);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(50, 13);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "Message";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(372, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // LoadCali_CaliSynthesisCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.caliDataTable);
            this.Name = "LoadCali_CaliSynthesisCtl";
            this.Size = new System.Drawing.Size(372, 339);
            this.caliDataTable.ResumeLayout(false);
            this.caliDataTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
