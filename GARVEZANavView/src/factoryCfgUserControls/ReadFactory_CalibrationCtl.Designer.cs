#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
using OpenTK;

using Garveza.packetLib;
using GARVEZA.NavView.Config;
#endregion
namespace GARVEZA.NavView.factoryCfgUserControls
{
    public partial class ReadFactory_CalibrationCtl : UserControl 
    {
        private string[] sensorsName = new string[] {"X Accel", "Y Accel", "Z Accel", "", 
                                                            "X Rate", "Y Rate", "Z Rate", "", 
                                                            "X Mag", "Y Mag", "Z Mag", "", 
                                                            "static Pres", "dynamic Pres" };
        public ReadFactory_CalibrationCtl()
        {
            InitializeComponent();

            this.initializeCaliTable();
        }

        ListViewItem[] caliTableItems = new ListViewItem[14];

        private void initializeCaliTable()
        {
            for (int i = 0; i < sensorsName.Length; i++)
            {
                this.addSensorItem(i, sensorsName[i]);
            }
        }

        private void addSensorItem(int itemIndex, string sensorName)
        {
            caliTableItems[itemIndex] = new ListViewItem(sensorName);
            listViewCaliTable.Items.Add(caliTableItems[itemIndex]);
        }

        public void updateCaliTable(Nav42xConfig tempNavCfg)
        {
            NavSensorCfg[] tempSensorCfgs = {tempNavCfg.X_Accel, tempNavCfg.Y_Accel, tempNavCfg.Z_Accel, 
                                                tempNavCfg.X_RateSensor, tempNavCfg.Y_RateSensor, tempNavCfg.Z_RateSensor,
                                                tempNavCfg.X_Mag, tempNavCfg.Y_Mag, tempNavCfg.Z_Mag,
                                                tempNavCfg.StaticPres, tempNavCfg.DynPres};
            mySensorCfgs = tempSensorCfgs;

            clearCaliTable();

            // update the table data from different sensor.
            foreach (NavSensorCfg tempItem in tempSensorCfgs)
            {
                switch (tempItem.Sensor)
                {
                    case navSensorEnum.xAccel:
                        updateSensorItem(0, tempItem);
                        break;
                    case navSensorEnum.yAccel:
                        updateSensorItem(1, tempItem);
                        break;
                    case navSensorEnum.zAccel:
                        updateSensorItem(2, tempItem);
                        break;

                    case navSensorEnum.xRateSensor:
                        updateSensorItem(4, tempItem);
                        break;
                    case navSensorEnum.yRateSensor:
                        updateSensorItem(5, tempItem);
                        break;
                    case navSensorEnum.zRateSensor:
                        updateSensorItem(6, tempItem);
                        break;

                    case navSensorEnum.xMag:
                        updateSensorItem(8, tempItem);
                        break;
                    case navSensorEnum.yMag:
                        updateSensorItem(9, tempItem);
                        break;
                    case navSensorEnum.zMag:
                        updateSensorItem(10, tempItem);
                        break;

                    case navSensorEnum.sPres:
                        updateSensorItem(12, tempItem);
                        break;
                    case navSensorEnum.dPres:
                        updateSensorItem(13, tempItem);
                        break;
                }

            }

            listViewCaliTable.Items[0].Selected = true;//default set x accel selected and bring up the table data
            radioBtnThermal.Checked = true;
        }

        private void updateSensorItem(int itemIndex, NavSensorCfg sensorCfg)
        {
            listViewCaliTable.Items[itemIndex] = new ListViewItem(new string[] { sensorCfg.SensorName, 
                                                                                 sensorCfg.FormattedRange, sensorCfg.FormattedScaleFactor, 
                                                                                 sensorCfg.SfOffset, sensorCfg.RootMeanSquaredError, sensorCfg.ThermalBias });
        }

        private void updateLookupTable(NavSensorCfg sensorCfg)
        {
            label_currentSensor.Text = sensorCfg.SensorName;
            this.clearLookupTable();

            this.updateLookupTableHeader(sensorCfg.Sensor);
            if (chkShowScaled.Checked)
            {
                if (radioBtnThermal.Checked)
                {
                    Garveza.packetLib.calTableInfo.TempTableElementsStruct tempLookupTable = sensorCfg.TempTable;
                    for (int i = 0; i < tempLookupTable.tempVolts.Length; i++)
                    {
                        listViewLookupTable.Items.Add(new ListViewItem(new string[] { tempLookupTable.tempVolts[i].ToString("F4"), tempLookupTable.sensorBiasVolts[i].ToString("F4") }));
                    }
                }
                else
                {
                    Garveza.packetLib.calTableInfo.InetialTableElementsStruct tempLookupTable = sensorCfg.InertialTable;
                    for (int i = 0; i < tempLookupTable.sensorVolts.Length; i++)
                    {
                        listViewLookupTable.Items.Add(new ListViewItem(new string[] { tempLookupTable.sensorVolts[i].ToString("F4"), tempLookupTable.sensorEngVaule[i].ToString("F4") }));
                    }
                }
            }
            else
            {
                if (radioBtnThermal.Checked)
                {
                    Garveza.packetLib.calTableInfo.TempTableElementsStruct tempLookupTable = sensorCfg.TempTable;
                    for (int i = 0; i < tempLookupTable.tempCts.Length; i++)
                    {
                        listViewLookupTable.Items.Add(new ListViewItem(new string[] { tempLookupTable.tempCts[i].ToString(), tempLookupTable.sensorBiasCts[i].ToString() }));
                    }
                }
                else
                {
                    Garveza.packetLib.calTableInfo.InetialTableElementsStruct tempLookupTable = sensorCfg.InertialTable;
                    for (int i = 0; i < tempLookupTable.sensorCts.Length; i++)
                    {
                        listViewLookupTable.Items.Add(new ListViewItem(new string[] { tempLookupTable.sensorCts[i].ToString(), tempLookupTable.senorEngCts[i].ToString()}));
                    }
                }
            }
        }

        private void updateLookupTableHeader(navSensorEnum tempSensor)
        {
            if (radioBtnThermal.Checked)
            {
                if (chkShowScaled.Checked)
                {
                    listViewLookupTable.Columns[0].Text = "Temp(V)";
                    listViewLookupTable.Columns[1].Text = "Sensor(V)";
                }
                else
                {
                    listViewLookupTable.Columns[0].Text = "Temp(Cts)";
                    listViewLookupTable.Columns[1].Text = "Sensor(Cts)";
                }
            }
            else
            {
                if (chkShowScaled.Checked)
                {
                    listViewLookupTable.Columns[0].Text = "Sensor(V)";
                    switch (tempSensor)
                    {
                        case navSensorEnum.xAccel:
                        case navSensorEnum.yAccel:
                        case navSensorEnum.zAccel:
                            listViewLookupTable.Columns[1].Text = "Accel(g)";
                            break;
                        case navSensorEnum.xRateSensor:
                        case navSensorEnum.yRateSensor:
                        case navSensorEnum.zRateSensor:
                            listViewLookupTable.Columns[1].Text = "Rate(deg/s)";
                            break;
                        case navSensorEnum.xMag:
                        case navSensorEnum.yMag:
                        case navSensorEnum.zMag:
                            listViewLookupTable.Columns[1].Text = "Mag(G)";
                            break;
                        case navSensorEnum.sPres:
                        case navSensorEnum.dPres:
                            listViewLookupTable.Columns[1].Text = "Pressure(kPa)";
                            break;
                        default:
                            listViewLookupTable.Columns[1].Text = "";
                            break;
                    }
                }
                else
                {
                    listViewLookupTable.Columns[0].Text = "Sensor(Cts)";
                    switch (tempSensor)
                    {
                        case navSensorEnum.xAccel:
                        case navSensorEnum.yAccel:
                        case navSensorEnum.zAccel:
                            listViewLookupTable.Columns[1].Text = "Accel(Cts)";
                            break;
                        case navSensorEnum.xRateSensor:
                        case navSensorEnum.yRateSensor:
                        case navSensorEnum.zRateSensor:
                            listViewLookupTable.Columns[1].Text = "Rate(Cts)";
                            break;
                        case navSensorEnum.xMag:
                        case navSensorEnum.yMag:
                        case navSensorEnum.zMag:
                            listViewLookupTable.Columns[1].Text = "Mag(Cts)";
                            break;
                        case navSensorEnum.sPres:
                        case navSensorEnum.dPres:
                            listViewLookupTable.Columns[1].Text = "Pressures(Cts)";
                            break;
                        default:
                            listViewLookupTable.Columns[1].Text = "";
                            break;
                    }
                }
            }
        }

        public void clearDisplay()
        {
            this.clearCaliTable();
            this.clearLookupTable();
            chkShowScaled.Checked = false;
        }

        private void clearCaliTable()
        {
            for (int i = 0; i < caliTableItems.Length; i++)
            {
                listViewCaliTable.Items[i].SubItems.Clear();
            }
        }

        private void clearLookupTable()
        {
            listViewLookupTable.Columns[0].Text = "";
            listViewLookupTable.Columns[1].Text = "";

            if (listViewLookupTable.Items.Count > 0)
            {
                listViewLookupTable.Items.Clear();
            }
        }

        NavSensorCfg[] mySensorCfgs;
        int selectedSensorCfgIndex;
        private void listViewCaliTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewCaliTable.SelectedItems.Count != 0)
            {
                if (listViewCaliTable.SelectedItems[0].SubItems[0].Text != "")
                {
                    if (mySensorCfgs != null)
                    {
                        if (mySensorCfgs.Length != 0)
                        {
                            for (int i = 0; i < mySensorCfgs.Length; i++)
                            {
                                if (listViewCaliTable.SelectedItems[0].SubItems[0].Text == mySensorCfgs[i].SensorName)
                                {
                                    selectedSensorCfgIndex = i;
                                    //update the inertial names
                                    if (listViewCaliTable.SelectedItems[0].Index < 8)
                                    {
                                        radioBtnInertialOrSensor.Text = "Inertial";
                                        radioBtnThermal.Enabled = true;
                                    }
                                    else if (listViewCaliTable.SelectedItems[0].Index < 11)
                                    {
                                        radioBtnInertialOrSensor.Text = "Sensor";
                                        radioBtnThermal.Enabled = true;
                                    }
                                    else
                                    {
                                        radioBtnInertialOrSensor.Text = "Inertial";
                                        radioBtnThermal.Enabled = true;
                                    }
                                    this.updateLookupTable(mySensorCfgs[selectedSensorCfgIndex]);

                                    break;
                                }
                            }
                        }
                    }
                    
                }
            }
        }

        private void radioBtnThermal_CheckedChanged(object sender, EventArgs e)
        {
            if (mySensorCfgs != null)
            {
                if (mySensorCfgs.Length != 0)
                {
                    this.updateLookupTable(mySensorCfgs[selectedSensorCfgIndex]);
                }
            }
        }

        private void chkShowScaled_CheckedChanged(object sender, EventArgs e)
        {
            if (mySensorCfgs != null)
            {
                if (mySensorCfgs.Length != 0)
                {
                    this.updateLookupTable(mySensorCfgs[selectedSensorCfgIndex]);
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.ColumnHeader columnHeaderRange;
            this.listViewCaliTable = new System.Windows.Forms.ListView();
            this.Sensors = new System.Windows.Forms.ColumnHeader();
            this.ScaleFactor = new System.Windows.Forms.ColumnHeader();
            this.SFOffset = new System.Windows.Forms.ColumnHeader();
            this.SFError = new System.Windows.Forms.ColumnHeader();
            this.ThermalBias = new System.Windows.Forms.ColumnHeader();
            this.listViewLookupTable = new System.Windows.Forms.ListView();
            this.TempCts = new System.Windows.Forms.ColumnHeader();
            this.SensorCts = new System.Windows.Forms.ColumnHeader();
            this.radioBtnThermal = new System.Windows.Forms.RadioButton();
            this.radioBtnInertialOrSensor = new System.Windows.Forms.RadioButton();
            this.chkShowScaled = new System.Windows.Forms.CheckBox();
            this.label_currentSensor = new System.Windows.Forms.Label();
            columnHeaderRange = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // columnHeaderRange
            // 
            columnHeaderRange.Text = "Range";
            columnHeaderRange.Width = 63;
            // 
            // listViewCaliTable
            // 
            this.listViewCaliTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCaliTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewCaliTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Sensors,
            columnHeaderRange,
            this.ScaleFactor,
            this.SFOffset,
            this.SFError,
            this.ThermalBias});
            this.listViewCaliTable.FullRowSelect = true;
            this.listViewCaliTable.GridLines = true;
            this.listViewCaliTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewCaliTable.HideSelection = false;
            this.listViewCaliTable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewCaliTable.Location = new System.Drawing.Point(9, 3);
            this.listViewCaliTable.Name = "listViewCaliTable";
            this.listViewCaliTable.Size = new System.Drawing.Size(494, 248);
            this.listViewCaliTable.TabIndex = 4;
            this.listViewCaliTable.UseCompatibleStateImageBehavior = false;
            this.listViewCaliTable.View = System.Windows.Forms.View.Details;
            this.listViewCaliTable.SelectedIndexChanged += new System.EventHandler(this.listViewCaliTable_SelectedIndexChanged);
            // 
            // Sensors
            // 
            this.Sensors.Text = "Sensors";
            this.Sensors.Width = 59;
            // 
            // ScaleFactor
            // 
            this.ScaleFactor.Text = "S.F.";
            this.ScaleFactor.Width = 77;
            // 
            // SFOffset
            // 
            this.SFOffset.Text = "S.F. Offset";
            this.SFOffset.Width = 79;
            // 
            // SFError
            // 
            this.SFError.Text = "S.F. Error";
            this.SFError.Width = 77;
            // 
            // ThermalBias
            // 
            this.ThermalBias.Text = "Thermal Bias";
            this.ThermalBias.Width = 120;
            // 
            // listViewLookupTable
            // 
            this.listViewLookupTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLookupTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewLookupTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TempCts,
            this.SensorCts});
            this.listViewLookupTable.FullRowSelect = true;
            this.listViewLookupTable.GridLines = true;
            this.listViewLookupTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewLookupTable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewLookupTable.Location = new System.Drawing.Point(508, 20);
            this.listViewLookupTable.Name = "listViewLookupTable";
            this.listViewLookupTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listViewLookupTable.RightToLeftLayout = true;
            this.listViewLookupTable.Size = new System.Drawing.Size(179, 231);
            this.listViewLookupTable.TabIndex = 5;
            this.listViewLookupTable.UseCompatibleStateImageBehavior = false;
            this.listViewLookupTable.View = System.Windows.Forms.View.Details;
            // 
            // TempCts
            // 
            this.TempCts.Text = "Temp Cts";
            this.TempCts.Width = 73;
            // 
            // SensorCts
            // 
            this.SensorCts.Text = "Sensor Cts";
            this.SensorCts.Width = 76;
            // 
            // radioBtnThermal
            // 
            this.radioBtnThermal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioBtnThermal.AutoSize = true;
            this.radioBtnThermal.Location = new System.Drawing.Point(511, 257);
            this.radioBtnThermal.Name = "radioBtnThermal";
            this.radioBtnThermal.Size = new System.Drawing.Size(63, 17);
            this.radioBtnThermal.TabIndex = 6;
            this.radioBtnThermal.TabStop = true;
            this.radioBtnThermal.Text = "Thermal";
            this.radioBtnThermal.UseVisualStyleBackColor = true;
            this.radioBtnThermal.CheckedChanged += new System.EventHandler(this.radioBtnThermal_CheckedChanged);
            // 
            // radioBtnInertialOrSensor
            // 
            this.radioBtnInertialOrSensor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioBtnInertialOrSensor.AutoSize = true;
            this.radioBtnInertialOrSensor.Location = new System.Drawing.Point(601, 257);
            this.radioBtnInertialOrSensor.Name = "radioBtnInertialOrSensor";
            this.radioBtnInertialOrSensor.Size = new System.Drawing.Size(56, 17);
            this.radioBtnInertialOrSensor.TabIndex = 7;
            this.radioBtnInertialOrSensor.TabStop = true;
            this.radioBtnInertialOrSensor.Text = "Inertial";
            this.radioBtnInertialOrSensor.UseVisualStyleBackColor = true;
            // 
            // chkShowScaled
            // 
            this.chkShowScaled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowScaled.AutoSize = true;
            this.chkShowScaled.Location = new System.Drawing.Point(511, 280);
            this.chkShowScaled.Name = "chkShowScaled";
            this.chkShowScaled.Size = new System.Drawing.Size(112, 17);
            this.chkShowScaled.TabIndex = 8;
            this.chkShowScaled.Text = "Show scaled units";
            this.chkShowScaled.UseVisualStyleBackColor = true;
            this.chkShowScaled.CheckedChanged += new System.EventHandler(this.chkShowScaled_CheckedChanged);
            // 
            // label_currentSensor
            // 
            this.label_currentSensor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_currentSensor.AutoSize = true;
            this.label_currentSensor.Location = new System.Drawing.Point(509, 4);
            this.label_currentSensor.Name = "label_currentSensor";
            this.label_currentSensor.Size = new System.Drawing.Size(71, 13);
            this.label_currentSensor.TabIndex = 9;
            this.label_currentSensor.Text = "Sensor Name";
            // 
            // ReadFactory_CalibrationCtl
            // 
            this.AccessibleName = "Calibration";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.label_currentSensor);
            this.Controls.Add(this.chkShowScaled);
            this.Controls.Add(this.radioBtnInertialOrSensor);
            this.Controls.Add(this.radioBtnThermal);
            this.Controls.Add(this.listViewLookupTable);
            this.Controls.Add(this.listViewCaliTable);
            this.Name = "ReadFactory_CalibrationCtl";
            this.Size = new System.Drawing.Size(696, 313);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewCaliTable;
        private System.Windows.Forms.ColumnHeader Sensors;
        private System.Windows.Forms.ColumnHeader ScaleFactor;
        private System.Windows.Forms.ColumnHeader SFOffset;
        private System.Windows.Forms.ColumnHeader ThermalBias;
        private System.Windows.Forms.ColumnHeader SFError;
        private System.Windows.Forms.ListView listViewLookupTable;
        private System.Windows.Forms.ColumnHeader TempCts;
        private System.Windows.Forms.ColumnHeader SensorCts;
        private System.Windows.Forms.RadioButton radioBtnThermal;
        private System.Windows.Forms.RadioButton radioBtnInertialOrSensor;
        private System.Windows.Forms.CheckBox chkShowScaled;
        private System.Windows.Forms.Label label_currentSensor;
    }
}
