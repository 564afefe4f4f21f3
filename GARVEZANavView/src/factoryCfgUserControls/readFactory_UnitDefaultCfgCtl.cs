/*
 * Shows a unit's stored factory default configuration in read-only form. A caller passes a
 * Nav42xConfig to one of the updateDisplay overloads, or calls clearDisplay. Each routine then
 * fills one area of the panel: power-up settings, filter clock cutoffs, internal and external
 * magnetometer values, the user behavior bits, the unit and external-magnetometer orientations,
 * baro and attitude offsets, and the external GPS port. Most list views are filled by row order
 * through setListViewDisplay, so each string array handed to it must match the rows built in
 * InitializeComponent, in the same order. The product-name overload changes the filter clock
 * labels and scales magnetometer hard-iron values for some models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Garveza.packetLib;
using GARVEZA.NavView.Config;
using navView.dataPacketUserControls;
using GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls;

namespace GARVEZA.NavView.factoryCfgUserControls
{
	/// <summary>
	/// This user control class displays the (default) unit factory configuration data: 	
	///  Power up settings: Packet type, Packet rate, Baud rate
	///  Filter clock settings
	///  Unit behavior settings:  UserBehavior switches
	///  Magnetometer bias settings
	///  Unit orientation
	/// </summary>
	public class ReadFactory_UnitDefaultCfgCtl : UserControl
	{
		/// <summary>
		/// Designer container released in Dispose; Dispose checks it for null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private TextBox txtPacketType;
		private TextBox txtBaudRate;
		private Label lblPacketType;
		private Label lblBaudRate;
		private Label lblPacketRate;
		private TextBox txtPacketRate;
		private GroupBox grpFilterClock;
		private GroupBox grpPwerupSettings;
		private GroupBox grpOrientation;
		private GroupBox grpMags;
		private ListView listViewOrientation;
		private ColumnHeader CustomerAxes;
		private ColumnHeader UnitRefAxes;
		private ListView listViewFilterClock;
		private ColumnHeader Sensors;
		private ColumnHeader FilterClock;
		private ListView listViewMags;
		private ColumnHeader MasParameters;
		private ColumnHeader MagsParaValue;
		/// <summary>
		/// Bit-display control for the 16-bit user behavior switch word. It is labelled once in
		/// InitializeUserBehaviorCtl, and only its bit states change afterwards.
		/// </summary>
		private BITDataControl userBehaviorCtl;
		/// <summary>
		/// Draws the unit orientation picture under listViewOrientation. Its Ext twin draws the
		/// external magnetometer orientation.
		/// </summary>
		private ChildUserCtl_OrientImageCtl childUserCtl_OrientImageCtl1;
		private GroupBox grpGPSFields;
		private TextBox txtGPSProtocol;
		private Label lblGPSProtocol;
		private TextBox txtGPSBaud;
		private Label lblGPSBaud;
        private GroupBox groupBox2;
        private ListView listViewMagsExt;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// Despite its name this is a GroupBox. It holds the external-magnetometer orientation
        /// image control and the listViewOrientationExt list.
        /// </summary>
        private GroupBox childUserCtl_OrientImageExt;
        private ChildUserCtl_OrientImageCtl childUserCtl_OrientImageCtlExt;
        private ListView listViewOrientationExt;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        /// <summary>
        /// Four rows in fixed order: baro correction, roll, pitch and yaw offset.
        /// updateAdcAndOffsetData and clearAdcAndExtMags pass arrays in that order.
        /// </summary>
        private ListView listView_adcAndOffsets;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private GroupBox groupBox1;
		#region Initialization
        /// <summary>
		/// constructor: initialize all controls, 
		/// 	set the default filter clock names and the user behavior control
		/// </summary>
		public ReadFactory_UnitDefaultCfgCtl()
		{		
			// Must run first, because the list view rows and the user behavior control used by the
			// next two calls are created here.
			InitializeComponent();

			// Puts placeholder names in the three filter clock rows until a configuration is
			// loaded. clearFilterClock restores the same names.
			updateFilterClockName(new string[]{"FilterClock1", "FilterClock2", "FilterClock3"});

			// Labels the user behavior control once; later updates only set bit states.
			InitializeUserBehaviorCtl();
		}
        #endregion
		
		#region update determinsitic memory data onto the user control
		/// <summary>
		/// Update configurationm memory data onto user control
		/// </summary>
		/// <param name="tempCfg">Nav42xConfig: Configuration memory data</param>
		public void updateDisplay(Nav42xConfig tempCfg)
		{
			// Every section is refreshed on each call, so no value from a previously displayed
			// configuration remains.
			updatePowerupSettings(tempCfg.PacketTypeE, tempCfg.PacketRateE, tempCfg.BaudRateE);
			// The filter clock row names come from the product architecture, so the labels can
			// change between units.
			updateFileterClock(tempCfg.FilterClocksPresent, tempCfg.FilterClockRates, tempCfg.ProductCfgField.architecture);
			// MagBias holds the internal magnetometer's hard-iron X, hard-iron Y, soft-iron ratio
			// and soft-iron angle, in the row order of listViewMags.
			updateMags(tempCfg.MagsPresent, tempCfg.MagBias[0], tempCfg.MagBias[1], tempCfg.MagBias[2], tempCfg.MagBias[3]);
            // ExtMagBias indexes 0 to 5 line up with the six rows of listViewMagsExt: two
            // hard-iron offsets, ratio, angle, roll offset and pitch offset.
            updateExtMags(tempCfg.ExtMagBias[0], tempCfg.ExtMagBias[1], tempCfg.ExtMagBias[2], tempCfg.ExtMagBias[3], tempCfg.ExtMagBias[4], tempCfg.ExtMagBias[5]);
            updateUserBehaviorSwitches(tempCfg.UserBehaviorSwitches);
			updateOrientations(tempCfg.Orientation);
            updateOrientationsExt(tempCfg.OrientationExt);
            updateAdcAndOffsetData(tempCfg.baroSetting, tempCfg.rollOffset, tempCfg.pitchOffset, tempCfg.yawOffset);
			// The hasGps flag decides whether the external GPS port fields show real values or
			// "Invalid".
			updateGPSFields(tempCfg.productCfgFields.hasGps, tempCfg.gpsBaud, tempCfg.gpsProtocol);
		}

        /// <summary>
        /// Update configuration memory data onto the user control
        /// </summary>
        /// <param name="tempCfg">Nav42xConfig: configuration memory data</param>
        /// <param name="modul">string: product name (ie. MTLT305, MTLT335, MT400, MT420, MT500, MT505)</param>
        public void updateDisplay(Nav42xConfig tempCfg, string modul)
        {
            updatePowerupSettings(tempCfg.PacketTypeE, tempCfg.PacketRateE, tempCfg.BaudRateE);
            // Substring test, so any product string containing "305", such as MTLT305, gets the
            // fixed MTLT305 filter labels instead of the architecture lookup. A null modul throws
            // here.
            if (modul.Contains("305"))
            {
                updateMtlt305FileterClock(tempCfg.FilterClocksPresent, tempCfg.FilterClockRates);                
            }
            else
            {
                updateFileterClock(tempCfg.FilterClocksPresent, tempCfg.FilterClockRates, tempCfg.ProductCfgField.architecture);
            }
            // The match is a plain substring search anywhere in the name, so any model string
            // containing "80", "81" or "300" takes the scaled branch.
            if (modul.IndexOf("80") != -1 || modul.IndexOf("81") != -1 || modul.IndexOf("300") != -1)
            {
                // Only the two hard-iron offsets are multiplied by 10; the ratio and angle pass
                // through unchanged. Example: a stored 0.0123 is shown as "0.12300 G".
                updateMags(tempCfg.MagsPresent, tempCfg.MagBias[0] * 10.0f, tempCfg.MagBias[1] * 10.0f, tempCfg.MagBias[2], tempCfg.MagBias[3]);
                updateExtMags(tempCfg.ExtMagBias[0] * 10.0f, tempCfg.ExtMagBias[1] * 10.0f, tempCfg.ExtMagBias[2], tempCfg.ExtMagBias[3], tempCfg.ExtMagBias[4], tempCfg.ExtMagBias[5]);
            }
            else
            {
                updateMags(tempCfg.MagsPresent, tempCfg.MagBias[0], tempCfg.MagBias[1], tempCfg.MagBias[2], tempCfg.MagBias[3]);
                updateExtMags(tempCfg.ExtMagBias[0], tempCfg.ExtMagBias[1], tempCfg.ExtMagBias[2], tempCfg.ExtMagBias[3], tempCfg.ExtMagBias[4], tempCfg.ExtMagBias[5]);
            }
            updateUserBehaviorSwitches(tempCfg.UserBehaviorSwitches);
            updateOrientations(tempCfg.Orientation);
            updateOrientationsExt(tempCfg.OrientationExt);
            updateAdcAndOffsetData(tempCfg.baroSetting, tempCfg.rollOffset, tempCfg.pitchOffset, tempCfg.yawOffset);
            updateGPSFields(tempCfg.productCfgFields.hasGps, tempCfg.gpsBaud, tempCfg.gpsProtocol);
        }

		/// <summary>
        /// clear all the data fields on user control
		/// </summary>
        public void clearDisplay()
		{
			clearPowerupSettings();
			clearFilterClock();
			clearMags();
            clearAdcAndExtMags();
			clearOrientations();
			clearUserBehaviorSwitches();
			clearGPSFields();
		}
		#endregion

		#region Power up settings
		/// <summary>
		/// udpate the Power up settings fields: packet type, packet rate, baud rate
		/// </summary>
		/// <param name="packetType"></param>
		/// <param name="packetRate"></param>
		/// <param name="baudRate"></param>
		private void updatePowerupSettings(garvezaPacketEnum packetType, packetRateDividerEnum packetRate, baudRateEnum baudRate)
		{
			// Each enum is turned into display text by a navViewLib helper; the boxes are
			// read-only and are only written here and in clearPowerupSettings.
			txtPacketType.Text = navViewLib.packetTypeEnumToString(packetType);
			txtPacketRate.Text = navViewLib.packetRateEnumToString(packetRate);
			txtBaudRate.Text = navViewLib.baudRateEnumToString(baudRate);
		}
		#endregion

		#region update filter clock data fields
		/// <summary>
		/// update the filter clock data fields
		/// </summary>
		/// <param name="hasFilterClocks"></param>
		/// <param name="filterClocks"></param>
		private void updateFileterClock(bool hasFilterClocks, FilterClocksValues filterClocks, productConfigFields.architectureEnum arch)
		{
			string[] tempStr;
			// The row names are set before the values, so labels and values always come from the
			// same configuration.
			tempStr = fieldFunctions.getFilterClockNameFromArch(arch);
			updateFilterClockName(tempStr);
			// When the configuration reports no filter clocks, all three rows show "Invalid"
			// whatever the stored rates are.
			if (hasFilterClocks)
			{
				setListViewDisplay(listViewFilterClock, new string[] { checkFloatData(filterClocks.filterClock1), 
                                                                    checkFloatData(filterClocks.filterClock2),
                                                                    checkFloatData(filterClocks.filterClock3) });
			}
			else
			{
				setListViewDisplay(listViewFilterClock, new string[] { "Invalid", "Invalid", "Invalid" });
			}
		}

        /// <summary>
        /// Update mtlt305 filter clock data fields
        /// </summary>
        /// <param name="hasFilterClocks">bool: has filter clocks?</param>
        /// <param name="filterClocks">FilterClocksValues: filter clock values</param>
        private void updateMtlt305FileterClock(bool hasFilterClocks, FilterClocksValues filterClocks)
        {
            // Fixed labels for this model, given in the same row order as filterClock1 to
            // filterClock3.
            string[] tempStr = {"Anti-Aliasing Filter", "Filter Acceleration", "Filter Rate Sensor"};
            updateFilterClockName(tempStr);
            if (hasFilterClocks)
            {
                setListViewDisplay(listViewFilterClock, new string[] { checkFloatData(filterClocks.filterClock1), 
                                                                    checkFloatData(filterClocks.filterClock2),
                                                                    checkFloatData(filterClocks.filterClock3) });
            }
            else
            {
                setListViewDisplay(listViewFilterClock, new string[] { "Invalid", "Invalid", "Invalid" });
            }
        }
		
        /// <summary>
		/// update the filter clock name
		/// </summary>
		/// <param name="filterClocksName"></param>
		private void updateFilterClockName(string[] filterClocksName)
		{
			// Renames column 0 of the first three rows. Both the list and the array need at least
			// three entries, or indexing throws.
			for (int i = 0; i < 3; i++)
			{
				// SubItems[0] is the row label. setListViewDisplay writes the value into
				// SubItems[1].
				listViewFilterClock.Items[i].SubItems[0].Text = filterClocksName[i];
			}
		}
		#endregion

		#region UserBehaviorSwitches controls
		/// <summary>
		/// instiatiate UserBehaviorSwitch User control Ctl and
		/// 	hide all 16 bits, clear title and labels
		/// </summary>
		private void InitializeUserBehaviorCtl()
		{
			string tempStr;
			int j = 0;

			// Checkboxes are disabled and every bit is hidden before labelling, so only bits that
			// get a name become visible below.
			userBehaviorCtl.enableCheckBoxesOnly(false);
			
			//hide all bit buttons
			userBehaviorCtl.setBitsInvisible();

			// The control is display-only; the switch bits cannot be edited from here.
			userBehaviorCtl.enableCheckboxes(false);
			
			//Update title
			userBehaviorCtl.setTitle("User Behavior Switch");

			//Update individual buttons and labeles
			for (int i = 0; i < 16; i++)
			{
				tempStr = navViewLib.userBehaviorEnumToString(i);
				// Reserved bits get no row. j counts only named bits, so named bits pack into
				// consecutive rows. Example: if bit 2 is reserved, bit 3 takes row 2.
				if (tempStr != "reserved")
				{
					// i is the bit number and j is the visible row position. After the loop, j
					// equals the number of labels and sets the control height.
					userBehaviorCtl.setLabel(i, tempStr, j++);
				}
			}
			//adjust the controlCtl height
			userBehaviorCtl.autoSetHeight(j);
		}
		#endregion

		#region update Magnetometer field
		/// <summary>
		/// update the magnetmeter field
		/// </summary>
		/// <param name="hasMags"></param>
		/// <param name="magXHardIron"></param>
		/// <param name="magYHardIron"></param>
		/// <param name="magSoftIron"></param>
		/// <param name="magSoftIronAngle"></param>
		private void updateMags(bool hasMags, float magXHardIron, float magYHardIron, float magSoftIron, float magSoftIronAngle)
		{
            // Stays empty when the angle is NaN, so the angle row shows blank rather than
            // "Invalid".
            string angle = "";
            try
            {
                if (!float.IsNaN(magSoftIronAngle))
                {
                    angle = magSoftIronAngle.ToString("F2") + " Deg";
                }
            }
            catch
            {
            }
            
        	// The hasMags flag controls only this list; the external magnetometer list below is
        	// always filled.
        	try
            {
                if (hasMags)
                {
                    // Hard-iron values get five decimals and a " G" suffix. Example: 0.01234f
                    // becomes "0.01234 G". The ratio gets five decimals with no unit.
                    setListViewDisplay(listViewMags, new string[] { magXHardIron.ToString("F5") + " G",
                                                                magYHardIron.ToString("F5") + " G",
                                                                magSoftIron.ToString("F5"), angle });
                }
                else
                {
                    setListViewDisplay(listViewMags, new string[] { "Invalid", "Invalid", "Invalid", "Invalid" });
                }
            }
            catch
            {
                setListViewDisplay(listViewMags, new string[] { "Invalid", "Invalid", "Invalid", "Invalid" });
            }
        }

        /// <summary>
        /// update the external magnetometer fields
        /// </summary>
        /// <param name="magXHardIron">float: mag X axis harde iron</param>
        /// <param name="magYHardIron">float: mag Y axis harde iron</param>
        /// <param name="magSoftIron">float: mag soft iron</param>
        /// <param name="magSoftIronAngleExt">float: mag soft iron angle</param>
        /// <param name="rollOff">float: roll offset</param>
        /// <param name="pitchOff">float: pitch offset</param>
        private void updateExtMags(float magXHardIron,float magYHardIron,float magSoftIron,float magSoftIronAngleExt,float rollOff,float pitchOff)
        {
            // Each of these three strings stays empty when its value is NaN, leaving that row
            // blank.
            string anglee = "";
            string rOff = "";
            string pOff = "";
            try
            {
                if (!float.IsNaN(magSoftIronAngleExt))
                {
                    anglee = magSoftIronAngleExt.ToString("F2") + " Deg";
                }
                if (!float.IsNaN(rollOff))
                {
                    rOff = rollOff.ToString("F2") + " Deg";
                }
                if (!float.IsNaN(pitchOff))
                {
                    pOff = pitchOff.ToString("F2") + " Deg";
                }
            }
            catch
            {
            }
            try
            {
                // Hard-iron and ratio values are formatted without a NaN check, unlike the angle
                // and offset rows.
                setListViewDisplay(listViewMagsExt, new string[] { magXHardIron.ToString("F5") + " G",
                    magYHardIron.ToString("F5") + " G",
                    magSoftIron.ToString("F5"),anglee,rOff,pOff});
            }
            catch
            {
                // Six entries, one per row of listViewMagsExt, in case formatting or the list
                // update throws.
                setListViewDisplay(listViewMagsExt, new string[] { "Invalid", "Invalid", "Invalid","Invalid","Invalid","Invalid" });
            }
        }

        private void updateAdcAndOffsetData(float baroC, float rollO, float pitchO, float yawO)
        {
            // Baro correction gets three decimals in inHg, and the three angles get two decimals
            // in degrees. Example: 29.92f becomes "29.920 inHg".
            setListViewDisplay(listView_adcAndOffsets, new string[] { baroC.ToString("F3") + " inHg", 
                    rollO.ToString("F2") + " deg",
                    pitchO.ToString("F2") + " deg",
                    yawO.ToString("F2") + " deg"
                    });
        }

		#endregion

		#region update UserBehaviorSwitch field
		/// <summary>
		/// update user behavior switches
		/// </summary>
		/// <param name="tempUserBehaviorSwitches"></param>
		private void updateUserBehaviorSwitches(userBehaviorField tempUserBehaviorSwitches)
		{			
			// Passes the raw switch word; the bit control shows each bit's state.
			// clearUserBehaviorSwitches passes 0 for an all-off display.
			userBehaviorCtl.setBITS(tempUserBehaviorSwitches.getUserBehaviorValue());
		}
		#endregion

		#region update orientation filed
		/// <summary>
		/// update the orientatioin fields
		/// 	orientation image and listview
		/// </summary>
		/// <param name="tempOrientation"></param>
		private void updateOrientations(orientationField tempOrientation)
		{
			// Rows X, Y and Z receive the forward, right and down axis text, in that order.
			setListViewDisplay(listViewOrientation, new string[] {navViewLib.forwardOrientationToString(tempOrientation.forwardAxis), 
                                                            navViewLib.rightOrientationToString(tempOrientation.rightAxis),
                                                            navViewLib.downOrientationToString(tempOrientation.downAxis) });
			// The image and the list are fed the same orientation value, so they always agree.
			childUserCtl_OrientImageCtl1.showOrientImg(tempOrientation);
		}

		private void updateOrientationsExt(orientationField tempOrientation)
		{
			setListViewDisplay(listViewOrientationExt, new string[] {navViewLib.forwardOrientationToString(tempOrientation.forwardAxis), 
                                                            navViewLib.rightOrientationToString(tempOrientation.rightAxis),
                                                            navViewLib.downOrientationToString(tempOrientation.downAxis) });
			// Uses the image control's external-image variant, unlike updateOrientations.
			childUserCtl_OrientImageCtlExt.showOrientExtImg(tempOrientation);
		}

		#endregion

		#region update GPS Fields
		/// <summary>
		/// update the GPS fields
		/// 	unit can apply either internal GPS or external GPS
		/// </summary>
		/// <param name="useInternalGPS"></param>
		/// <param name="gpsBaud"></param>
		/// <param name="gpsProtocol"></param>
		private void updateGPSFields(bool useInternalGPS, GPSPortBaudRateEnum gpsBaud, GPSPortProtocolEnum gpsProtocol)
		{
			// When the flag is set, the external port settings are marked "Invalid" and the stored
			// baud and protocol are not shown.
			if (useInternalGPS)
			{
				txtGPSBaud.Text = "Invalid";
				txtGPSProtocol.Text = "Invalid";
			}
			else
			{
				//Update the GPS Port fields					
				txtGPSBaud.Text = navViewLib.GPSPortBaudRateEnumToString(gpsBaud);
				// The enum values are shown only in the external GPS case.
				txtGPSProtocol.Text = navViewLib.GPSPortProtocolEnumToString(gpsProtocol);
			}				
		}
		#endregion
		
		#region clear display fields

		/// <summary>
		/// Clear the power up settings fields
		/// </summary>
		private void clearPowerupSettings()
		{
			// The user behavior labels are left in place; only the values in these boxes are
			// cleared.
			txtPacketType.Clear();
			txtPacketRate.Clear();
			txtBaudRate.Clear();
		}
		
		/// <summary>
		/// clear the Filter Clock fields
		/// </summary>
		private void clearFilterClock()
		{
			// Blanks the values first, then restores the placeholder row names that
			// architecture-specific labels may have replaced.
			setListViewDisplay(listViewFilterClock, new string[] { "", "", "" });
			updateFilterClockName(new string[] { "FilterClock1", "FilterClock2", "FilterClock3" });
		}

		/// <summary>
		/// clear the magnetmeter field
		/// </summary>
		private void clearMags()
		{
			setListViewDisplay(listViewMags, new string[] { "", "", "", "" });
		}

        private void clearAdcAndExtMags()
        {
            // Six blanks for the six external magnetometer rows, and four for the ADC and offset
            // rows.
            setListViewDisplay(listViewMagsExt, new string[] { "", "", "", "" , "", "" });
            setListViewDisplay(listView_adcAndOffsets, new string[] { "", "", "", ""});
        }

		/// <summary>
		/// clear the UserBehaviorSwtich fields
		/// </summary>
		private void clearUserBehaviorSwitches()
		{
			// Zero turns every bit off. The labels from InitializeUserBehaviorCtl remain.
			userBehaviorCtl.setBITS(0);
		}
		
		/// <summary>
		/// clear the orientation fieleds
		/// </summary>
		private void clearOrientations()
		{
			setListViewDisplay(listViewOrientation, new string[] { "", "", "" });
			setListViewDisplay(listViewOrientationExt, new string[] { "", "", "" });
			// Both orientation pictures are cleared along with their lists.
			childUserCtl_OrientImageCtl1.clearGUI();
			childUserCtl_OrientImageCtlExt.clearGUI();
		}

		/// <summary>
		/// clear the GPS fleids
		/// </summary>
		private void clearGPSFields()
		{
			txtGPSBaud.Clear();
			txtGPSProtocol.Clear();
		}

		#endregion
		
		#region Utilities

		/// <summary>
		/// Set all sub items in the list view control using the string array content.
		/// </summary>
		/// <param name="inListView"></param>
		/// <param name="inStr">The string array holds the contents for all sub items from the list view control</param>
		private void setListViewDisplay(ListView inListView, string[] inStr)
		{
			// Loops over the list's rows, not the array. The array must have at least as many
			// entries as the list has rows, or inStr[i] throws; extra entries are ignored.
			for (int i = 0; i < inListView.Items.Count; i++)
			{
				// Column 1 is the value column; column 0 keeps the row label.
				inListView.Items[i].SubItems[1].Text = inStr[i];
			}
		}

		/// <summary>
		/// Check the float data in the range of valid data. 
		/// 	The raw value 51724 is shown as "50.00".
		/// 	NaN is shown as "Invalid".
		/// 	Values outside 2 - 40 are shown as "Out Of Range".
		/// </summary>
		/// <param name="inFloat"></param>
		/// <returns></returns>
		private string checkFloatData(float inFloat)
		{
			// This exact value is tested first, because it lies outside 2 to 40 and would
			// otherwise be reported as "Out Of Range".
			if (inFloat == 51724f)
			{
				return "50.00";
			}
			else
			{
				// NaN fails every comparison, so it must be caught before the range test below.
				if (float.IsNaN(inFloat))
				{
					return "Invalid";
				}
				else
				{
					// Inclusive bounds: 2.0 and 40.0 are both accepted. Example: 1.5 gives "Out Of
					// Range".
					if (inFloat >= 2f && inFloat <= 40) //raw data is 2.00f - 40f for good float
					{
						// The "F" format gives two decimals by default. Example: 25.5f becomes
						// "25.50".
						return inFloat.ToString("F");
					}
					else
					{
						return "Out Of Range";
					}
				}
			}
		}
		#endregion

		#region Component Designer
		/// <summary> 
        /// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called, so the base control releases its own resources on either path.
			base.Dispose( disposing );
		}

		/// <summary> 
        /// Initialize all components, and add them to its parent
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Rate Sensors",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Z Accel",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "X & Y Accel",
            ""}, -1);
            this.txtPacketType = new System.Windows.Forms.TextBox();
            this.txtBaudRate = new System.Windows.Forms.TextBox();
            this.lblPacketType = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblPacketRate = new System.Windows.Forms.Label();
            this.txtPacketRate = new System.Windows.Forms.TextBox();
            this.grpFilterClock = new System.Windows.Forms.GroupBox();
            this.listViewFilterClock = new System.Windows.Forms.ListView();
            this.Sensors = new System.Windows.Forms.ColumnHeader();
            this.FilterClock = new System.Windows.Forms.ColumnHeader();
            this.grpPwerupSettings = new System.Windows.Forms.GroupBox();
            this.grpOrientation = new System.Windows.Forms.GroupBox();
            this.childUserCtl_OrientImageCtl1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_OrientImageCtl();
            this.listViewOrientation = new System.Windows.Forms.ListView();
            this.CustomerAxes = new System.Windows.Forms.ColumnHeader();
            this.UnitRefAxes = new System.Windows.Forms.ColumnHeader();
            this.grpMags = new System.Windows.Forms.GroupBox();
            this.listViewMags = new System.Windows.Forms.ListView();
            this.MasParameters = new System.Windows.Forms.ColumnHeader();
            this.MagsParaValue = new System.Windows.Forms.ColumnHeader();
            this.grpGPSFields = new System.Windows.Forms.GroupBox();
            this.txtGPSProtocol = new System.Windows.Forms.TextBox();
            this.lblGPSProtocol = new System.Windows.Forms.Label();
            this.txtGPSBaud = new System.Windows.Forms.TextBox();
            this.lblGPSBaud = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewMagsExt = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.childUserCtl_OrientImageExt = new System.Windows.Forms.GroupBox();
            this.childUserCtl_OrientImageCtlExt = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_OrientImageCtl();
            this.listViewOrientationExt = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.listView_adcAndOffsets = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.userBehaviorCtl = new navView.dataPacketUserControls.BITDataControl();
            this.grpFilterClock.SuspendLayout();
            this.grpPwerupSettings.SuspendLayout();
            this.grpOrientation.SuspendLayout();
            this.grpMags.SuspendLayout();
            this.grpGPSFields.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.childUserCtl_OrientImageExt.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPacketType
            // 
            this.txtPacketType.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtPacketType.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPacketType.Location = new System.Drawing.Point(79, 19);
            this.txtPacketType.Name = "txtPacketType";
            this.txtPacketType.ReadOnly = true;
            this.txtPacketType.Size = new System.Drawing.Size(100, 20);
            this.txtPacketType.TabIndex = 7;
            // 
            // txtBaudRate
            // 
            this.txtBaudRate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtBaudRate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBaudRate.Location = new System.Drawing.Point(79, 66);
            this.txtBaudRate.MaxLength = 8;
            this.txtBaudRate.Name = "txtBaudRate";
            this.txtBaudRate.ReadOnly = true;
            this.txtBaudRate.Size = new System.Drawing.Size(100, 20);
            this.txtBaudRate.TabIndex = 11;
            // 
            // lblPacketType
            // 
            this.lblPacketType.AutoSize = true;
            this.lblPacketType.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketType.Location = new System.Drawing.Point(5, 19);
            this.lblPacketType.Name = "lblPacketType";
            this.lblPacketType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPacketType.Size = new System.Drawing.Size(70, 16);
            this.lblPacketType.TabIndex = 10;
            this.lblPacketType.Text = "Packet Type";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaudRate.Location = new System.Drawing.Point(5, 66);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(58, 16);
            this.lblBaudRate.TabIndex = 9;
            this.lblBaudRate.Text = "Baud Rate";
            // 
            // lblPacketRate
            // 
            this.lblPacketRate.AutoSize = true;
            this.lblPacketRate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketRate.Location = new System.Drawing.Point(5, 42);
            this.lblPacketRate.Name = "lblPacketRate";
            this.lblPacketRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPacketRate.Size = new System.Drawing.Size(69, 16);
            this.lblPacketRate.TabIndex = 8;
            this.lblPacketRate.Text = "Packet Rate";
            // 
            // txtPacketRate
            // 
            this.txtPacketRate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtPacketRate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPacketRate.Location = new System.Drawing.Point(79, 42);
            this.txtPacketRate.Name = "txtPacketRate";
            this.txtPacketRate.ReadOnly = true;
            this.txtPacketRate.Size = new System.Drawing.Size(100, 20);
            this.txtPacketRate.TabIndex = 6;
            // 
            // grpFilterClock
            // 
            this.grpFilterClock.Controls.Add(this.listViewFilterClock);
            this.grpFilterClock.Location = new System.Drawing.Point(3, 274);
            this.grpFilterClock.Name = "grpFilterClock";
            this.grpFilterClock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpFilterClock.Size = new System.Drawing.Size(197, 94);
            this.grpFilterClock.TabIndex = 2;
            this.grpFilterClock.TabStop = false;
            this.grpFilterClock.Text = "Filter Clock Rate";
            // 
            // listViewFilterClock
            // 
            this.listViewFilterClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewFilterClock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Sensors,
            this.FilterClock});
            this.listViewFilterClock.FullRowSelect = true;
            this.listViewFilterClock.GridLines = true;
            this.listViewFilterClock.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFilterClock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.listViewFilterClock.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listViewFilterClock.Location = new System.Drawing.Point(6, 17);
            this.listViewFilterClock.Name = "listViewFilterClock";
            this.listViewFilterClock.Scrollable = false;
            this.listViewFilterClock.Size = new System.Drawing.Size(185, 74);
            this.listViewFilterClock.TabIndex = 3;
            this.listViewFilterClock.UseCompatibleStateImageBehavior = false;
            this.listViewFilterClock.View = System.Windows.Forms.View.Details;
            // 
            // Sensors
            // 
            this.Sensors.Text = "FilterClocks";
            this.Sensors.Width = 102;
            // 
            // FilterClock
            // 
            this.FilterClock.Text = "LP Cutoff(Hz)";
            this.FilterClock.Width = 109;
            // 
            // grpPwerupSettings
            // 
            this.grpPwerupSettings.Controls.Add(this.lblPacketType);
            this.grpPwerupSettings.Controls.Add(this.txtPacketType);
            this.grpPwerupSettings.Controls.Add(this.txtPacketRate);
            this.grpPwerupSettings.Controls.Add(this.lblBaudRate);
            this.grpPwerupSettings.Controls.Add(this.txtBaudRate);
            this.grpPwerupSettings.Controls.Add(this.lblPacketRate);
            this.grpPwerupSettings.Location = new System.Drawing.Point(2, 0);
            this.grpPwerupSettings.Name = "grpPwerupSettings";
            this.grpPwerupSettings.Size = new System.Drawing.Size(198, 90);
            this.grpPwerupSettings.TabIndex = 12;
            this.grpPwerupSettings.TabStop = false;
            this.grpPwerupSettings.Text = "Unit Default Settings";
            // 
            // grpOrientation
            // 
            this.grpOrientation.Controls.Add(this.childUserCtl_OrientImageCtl1);
            this.grpOrientation.Controls.Add(this.listViewOrientation);
            this.grpOrientation.Location = new System.Drawing.Point(206, 122);
            this.grpOrientation.Name = "grpOrientation";
            this.grpOrientation.Size = new System.Drawing.Size(215, 231);
            this.grpOrientation.TabIndex = 14;
            this.grpOrientation.TabStop = false;
            this.grpOrientation.Text = "Unit Orientation";
            // 
            // childUserCtl_OrientImageCtl1
            // 
            this.childUserCtl_OrientImageCtl1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.childUserCtl_OrientImageCtl1.Location = new System.Drawing.Point(23, 102);
            this.childUserCtl_OrientImageCtl1.Name = "childUserCtl_OrientImageCtl1";
            this.childUserCtl_OrientImageCtl1.Size = new System.Drawing.Size(141, 110);
            this.childUserCtl_OrientImageCtl1.TabIndex = 3;
            // 
            // listViewOrientation
            // 
            this.listViewOrientation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOrientation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CustomerAxes,
            this.UnitRefAxes});
            this.listViewOrientation.FullRowSelect = true;
            this.listViewOrientation.GridLines = true;
            this.listViewOrientation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewOrientation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewOrientation.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "X",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Y",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Z",
                        ""}, -1)});
            this.listViewOrientation.Location = new System.Drawing.Point(6, 21);
            this.listViewOrientation.Name = "listViewOrientation";
            this.listViewOrientation.Scrollable = false;
            this.listViewOrientation.Size = new System.Drawing.Size(203, 75);
            this.listViewOrientation.TabIndex = 2;
            this.listViewOrientation.UseCompatibleStateImageBehavior = false;
            this.listViewOrientation.View = System.Windows.Forms.View.Details;
            // 
            // CustomerAxes
            // 
            this.CustomerAxes.Text = "Customer Axes";
            this.CustomerAxes.Width = 87;
            // 
            // UnitRefAxes
            // 
            this.UnitRefAxes.Text = "Unit Reference Axes";
            this.UnitRefAxes.Width = 126;
            // 
            // grpMags
            // 
            this.grpMags.Controls.Add(this.listViewMags);
            this.grpMags.ImeMode = System.Windows.Forms.ImeMode.On;
            this.grpMags.Location = new System.Drawing.Point(206, 1);
            this.grpMags.Name = "grpMags";
            this.grpMags.Size = new System.Drawing.Size(215, 120);
            this.grpMags.TabIndex = 15;
            this.grpMags.TabStop = false;
            this.grpMags.Text = "Magnetometers";
            // 
            // listViewMags
            // 
            this.listViewMags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MasParameters,
            this.MagsParaValue});
            this.listViewMags.FullRowSelect = true;
            this.listViewMags.GridLines = true;
            this.listViewMags.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMags.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewMags.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "X hard iron offset",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Y hard iron offset",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Soft iron ratio",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Soft iron angle",
                        ""}, -1)});
            this.listViewMags.Location = new System.Drawing.Point(6, 16);
            this.listViewMags.Name = "listViewMags";
            this.listViewMags.Scrollable = false;
            this.listViewMags.Size = new System.Drawing.Size(203, 95);
            this.listViewMags.TabIndex = 4;
            this.listViewMags.UseCompatibleStateImageBehavior = false;
            this.listViewMags.View = System.Windows.Forms.View.Details;
            // 
            // MasParameters
            // 
            this.MasParameters.Text = "Parameters";
            this.MasParameters.Width = 118;
            // 
            // MagsParaValue
            // 
            this.MagsParaValue.Text = "Value";
            this.MagsParaValue.Width = 84;
            // 
            // grpGPSFields
            // 
            this.grpGPSFields.Controls.Add(this.txtGPSProtocol);
            this.grpGPSFields.Controls.Add(this.lblGPSProtocol);
            this.grpGPSFields.Controls.Add(this.txtGPSBaud);
            this.grpGPSFields.Controls.Add(this.lblGPSBaud);
            this.grpGPSFields.Location = new System.Drawing.Point(3, 92);
            this.grpGPSFields.Name = "grpGPSFields";
            this.grpGPSFields.Size = new System.Drawing.Size(197, 59);
            this.grpGPSFields.TabIndex = 4;
            this.grpGPSFields.TabStop = false;
            this.grpGPSFields.Text = "External GPS";
            // 
            // txtGPSProtocol
            // 
            this.txtGPSProtocol.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtGPSProtocol.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGPSProtocol.Location = new System.Drawing.Point(77, 35);
            this.txtGPSProtocol.Name = "txtGPSProtocol";
            this.txtGPSProtocol.ReadOnly = true;
            this.txtGPSProtocol.Size = new System.Drawing.Size(100, 20);
            this.txtGPSProtocol.TabIndex = 10;
            // 
            // lblGPSProtocol
            // 
            this.lblGPSProtocol.AutoSize = true;
            this.lblGPSProtocol.Location = new System.Drawing.Point(3, 39);
            this.lblGPSProtocol.Name = "lblGPSProtocol";
            this.lblGPSProtocol.Size = new System.Drawing.Size(71, 13);
            this.lblGPSProtocol.TabIndex = 9;
            this.lblGPSProtocol.Text = "GPS Protocol";
            // 
            // txtGPSBaud
            // 
            this.txtGPSBaud.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtGPSBaud.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGPSBaud.Location = new System.Drawing.Point(77, 12);
            this.txtGPSBaud.Name = "txtGPSBaud";
            this.txtGPSBaud.ReadOnly = true;
            this.txtGPSBaud.Size = new System.Drawing.Size(100, 20);
            this.txtGPSBaud.TabIndex = 8;
            // 
            // lblGPSBaud
            // 
            this.lblGPSBaud.AutoSize = true;
            this.lblGPSBaud.Location = new System.Drawing.Point(3, 16);
            this.lblGPSBaud.Name = "lblGPSBaud";
            this.lblGPSBaud.Size = new System.Drawing.Size(57, 13);
            this.lblGPSBaud.TabIndex = 4;
            this.lblGPSBaud.Text = "GPS Baud";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewMagsExt);
            this.groupBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupBox2.Location = new System.Drawing.Point(3, 371);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(197, 146);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "External Magnetometers";
            // 
            // listViewMagsExt
            // 
            this.listViewMagsExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMagsExt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewMagsExt.FullRowSelect = true;
            this.listViewMagsExt.GridLines = true;
            this.listViewMagsExt.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMagsExt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewMagsExt.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "X hard iron offset",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Y hard iron offset",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Soft iron ratio",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Soft iron angle ext",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Roll offset Ext Mag",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Pitch offset Ext Mag",
                        ""}, -1)});
            this.listViewMagsExt.Location = new System.Drawing.Point(6, 16);
            this.listViewMagsExt.Name = "listViewMagsExt";
            this.listViewMagsExt.Scrollable = false;
            this.listViewMagsExt.Size = new System.Drawing.Size(187, 124);
            this.listViewMagsExt.TabIndex = 4;
            this.listViewMagsExt.UseCompatibleStateImageBehavior = false;
            this.listViewMagsExt.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Parameters";
            this.columnHeader1.Width = 108;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 84;
            // 
            // childUserCtl_OrientImageExt
            // 
            this.childUserCtl_OrientImageExt.Controls.Add(this.childUserCtl_OrientImageCtlExt);
            this.childUserCtl_OrientImageExt.Controls.Add(this.listViewOrientationExt);
            this.childUserCtl_OrientImageExt.Location = new System.Drawing.Point(206, 354);
            this.childUserCtl_OrientImageExt.Name = "childUserCtl_OrientImageExt";
            this.childUserCtl_OrientImageExt.Size = new System.Drawing.Size(215, 231);
            this.childUserCtl_OrientImageExt.TabIndex = 15;
            this.childUserCtl_OrientImageExt.TabStop = false;
            this.childUserCtl_OrientImageExt.Text = "Ext Mag Orientation";
            // 
            // childUserCtl_OrientImageCtlExt
            // 
            this.childUserCtl_OrientImageCtlExt.BackColor = System.Drawing.SystemColors.ControlDark;
            this.childUserCtl_OrientImageCtlExt.Location = new System.Drawing.Point(23, 102);
            this.childUserCtl_OrientImageCtlExt.Name = "childUserCtl_OrientImageCtlExt";
            this.childUserCtl_OrientImageCtlExt.Size = new System.Drawing.Size(141, 110);
            this.childUserCtl_OrientImageCtlExt.TabIndex = 3;
            // 
            // listViewOrientationExt
            // 
            this.listViewOrientationExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOrientationExt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.listViewOrientationExt.FullRowSelect = true;
            this.listViewOrientationExt.GridLines = true;
            this.listViewOrientationExt.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewOrientationExt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewOrientationExt.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "X",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Y",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Z",
                        ""}, -1)});
            this.listViewOrientationExt.Location = new System.Drawing.Point(6, 21);
            this.listViewOrientationExt.Name = "listViewOrientationExt";
            this.listViewOrientationExt.Scrollable = false;
            this.listViewOrientationExt.Size = new System.Drawing.Size(203, 75);
            this.listViewOrientationExt.TabIndex = 2;
            this.listViewOrientationExt.UseCompatibleStateImageBehavior = false;
            this.listViewOrientationExt.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Customer Axes";
            this.columnHeader3.Width = 87;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Unit Reference Axes";
            this.columnHeader4.Width = 126;
            // 
            // listView_adcAndOffsets
            // 
            this.listView_adcAndOffsets.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_adcAndOffsets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.listView_adcAndOffsets.FullRowSelect = true;
            this.listView_adcAndOffsets.GridLines = true;
            this.listView_adcAndOffsets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_adcAndOffsets.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listView_adcAndOffsets.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Baro Correction",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Roll Offset",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Pitch Offset",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Yaw Offset",
                        ""}, -1)});
            this.listView_adcAndOffsets.Location = new System.Drawing.Point(6, 16);
            this.listView_adcAndOffsets.Name = "listView_adcAndOffsets";
            this.listView_adcAndOffsets.Scrollable = false;
            this.listView_adcAndOffsets.Size = new System.Drawing.Size(203, 95);
            this.listView_adcAndOffsets.TabIndex = 4;
            this.listView_adcAndOffsets.UseCompatibleStateImageBehavior = false;
            this.listView_adcAndOffsets.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Field";
            this.columnHeader5.Width = 98;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 126;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView_adcAndOffsets);
            this.groupBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupBox1.Location = new System.Drawing.Point(427, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(215, 120);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ADC Data and Offsets";
            // 
            // userBehaviorCtl
            // 
            this.userBehaviorCtl.Location = new System.Drawing.Point(3, 152);
            this.userBehaviorCtl.Name = "userBehaviorCtl";
            this.userBehaviorCtl.Size = new System.Drawing.Size(197, 121);
            this.userBehaviorCtl.TabIndex = 16;
            // 
            // ReadFactory_UnitDefaultCfgCtl
            // 
            this.AccessibleName = "Unit Default Configuration";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.childUserCtl_OrientImageExt);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpGPSFields);
            this.Controls.Add(this.userBehaviorCtl);
            this.Controls.Add(this.grpMags);
            this.Controls.Add(this.grpOrientation);
            this.Controls.Add(this.grpPwerupSettings);
            this.Controls.Add(this.grpFilterClock);
            this.Name = "ReadFactory_UnitDefaultCfgCtl";
            this.Size = new System.Drawing.Size(669, 589);
            this.grpFilterClock.ResumeLayout(false);
            this.grpPwerupSettings.ResumeLayout(false);
            this.grpPwerupSettings.PerformLayout();
            this.grpOrientation.ResumeLayout(false);
            this.grpMags.ResumeLayout(false);
            this.grpGPSFields.ResumeLayout(false);
            this.grpGPSFields.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.childUserCtl_OrientImageExt.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
      
	}
}
