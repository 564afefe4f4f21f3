/*
 * Hosts ten child panels for a unit's default configuration and merges their per-section validity
 * into one result. Callers push values in through updateDisplay or updateDisplayExceptMag and read
 * them back through getUIData, and both paths store each child's returned validity in the flag
 * fields below. When a child raises its change event, the matching handler may update its flag,
 * and eventHandle forwards the AND of all nine flags through unitDfltCfgsChanged. Four flags start
 * false, so the combined result stays false until those sections have been loaded, read or have
 * reported valid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Garveza.packetLib;
using static Garveza.packetLib.productConfigFields;
using GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls;

namespace GARVEZA.NavView.factoryCfgUserControls
{
	/// <summary>
	/// Summary description for LoadFactory_UnitDefaultCfgCtl.
	/// </summary>
	public partial class LoadFactory_UnitDefaultCfgCtl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Raised with the sending child and the AND of every validity flag whenever any child
        /// reports a change.
        /// </summary>
        public event ValidateLoadUnitDfltCfgDelegate unitDfltCfgsChanged;
        /// <summary>
        /// Starts false, as do the orient, orientExt and GPS flags, so a freshly built control
        /// reports invalid; the other five flags start true.
        /// </summary>
        private bool powerupSettingsIsValid;
        private bool filterClocksIsValid = true;
        private bool userBehaviorIsValid = true;
        private bool orientIsValid;
        private bool orientExtIsValid;
        private bool magBiasIsValid = true;
        private bool gpsFieldsIsValid;
        private bool hdgTrackOffsetAndTurnSwitchThresholdIsValid = true;
        /// <summary>
        /// Holds the validity returned by the ADC and offset panel.
        /// </summary>
        private bool aValid = true;

		/// <summary>
		/// Sets up the two mag-bias panels differently: the main one hides offset fields and the
		/// external one shows them. The titles tell the two orientation panels apart.
		/// </summary>
		public LoadFactory_UnitDefaultCfgCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            //Main mag bias does not show offset
            childUserCtl_SetMagBias1.showOffsetsExt(false);
            
            //Ext mag bias shows offset
            childUserCtl_SetMagBiasExt1.showOffsetsExt(true);

            childUserCtl_Orient1.setTitle("Orientation");
            childUserCtl_OrientExt.setTitle("Orientation Ext");

		}

        public bool updateDisplay(
                    garvezaPacketEnum packetType,
                    packetRateDividerEnum packetRate,
                    baudRateEnum baudRate,
                    productConfigFields.architectureEnum arch,
                    FilterClocksValues filterClocks,
                    userBehaviorField userBehavior,
                    orientationField orient,
                    orientationField orientExt,
                    bool magsPresent,
                    float[] magBias,
                    bool useInternalGPS,
                    GPSPortBaudRateEnum gpsBaud,
                    GPSPortProtocolEnum gpsProtocol,
                    float hdgTrackOffset,
                    float turnSwitchThreshold,
                    float baroCorr,
                    float rollOffset,
                    float pitchOffset,
                    float yawOffset,
                    float[] extMagBias
            )
        {
            bool retVal;

            // The non-mag sections are loaded first. The mag panels' own results are not captured,
            // so the mag part of the return value rests on magBiasIsValid as it already stands.
            retVal = updateDisplayExceptMag(packetType, packetRate, baudRate,
                arch, filterClocks, userBehavior, orient, orientExt, useInternalGPS, gpsBaud,
                gpsProtocol, hdgTrackOffset, turnSwitchThreshold, baroCorr, rollOffset, pitchOffset, yawOffset);
            childUserCtl_SetMagBias1.updateDisplay(magsPresent, magBias);
            // The external panel is always told mags are present, whatever magsPresent says.
            childUserCtl_SetMagBiasExt1.updateDisplay(true, extMagBias);

            return (retVal && magBiasIsValid);
        }


        public bool updateDisplayExceptMag(garvezaPacketEnum packetType, packetRateDividerEnum packetRate, 
            baudRateEnum baudRate, productConfigFields.architectureEnum arch, FilterClocksValues filterClocks,
            userBehaviorField userBehavior, orientationField orient, orientationField orientExt, 
            bool useInternalGPS, GPSPortBaudRateEnum gpsBaud, GPSPortProtocolEnum gpsProtocol,
            float hdgTrackOffset, float turnSwitchThreshold, float baroCorr, float rollOffset, float pitchOffset, float yawOffset)
        {
            bool retVal;

            powerupSettingsIsValid = childUserCtl_PowerupSettings1.updateDisplay(packetType, packetRate, baudRate);
            // The filter clock fields are enabled or disabled according to whether arch has filter
            // clocks, then filled. Their validity is not taken from the child.
            childUserCtl_FilterClocks1.enableOrDisableItem(fieldFunctions.filterClockPresentPerArch(arch));
            childUserCtl_FilterClocks1.updateDisplay(arch, filterClocks);
            childUserCtl_UserBehavior1.updateDisplay(userBehavior);
            orientIsValid = childUserCtl_Orient1.updateDisplay(orient);
            orientExtIsValid = childUserCtl_OrientExt.updateDisplay(orientExt);
            gpsFieldsIsValid = childUserCtl_GPSFields1.updateGUI(useInternalGPS, gpsBaud, gpsProtocol);
            hdgTrackOffsetAndTurnSwitchThresholdIsValid = childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.updateDisplay(hdgTrackOffset, turnSwitchThreshold);
            aValid = childUserCtl_adcAndOffsetFields.updateDisplay(baroCorr, rollOffset, pitchOffset, yawOffset);
            
            // Unlike getUIData and eventHandle, this combination leaves out magBiasIsValid;
            // updateDisplay ANDs it in afterwards.
            retVal = (powerupSettingsIsValid && filterClocksIsValid && userBehaviorIsValid &&
                    orientIsValid && orientExtIsValid && gpsFieldsIsValid && hdgTrackOffsetAndTurnSwitchThresholdIsValid && aValid);
            return (retVal);
        }

        public bool getUIData(out garvezaPacketEnum packetType, out packetRateDividerEnum packetRate, 
            out baudRateEnum baudRate, bool filterClocksPresent, out float[] filterClocks, 
            out userBehaviorField userBehavior, out orientationField orient, out orientationField orientExt, 
            bool magsPresent, out float[] magBias, bool useInternalGPS, out GPSPortBaudRateEnum gpsBaud, 
            out GPSPortProtocolEnum gpsProtocol, out float hdgTrackOffset, out float turnSwitchThreshold,
            out float baroCorr, out float rollOffset, out float pitchOffset, out float yawOffset,
            out float[] magBiasExt)
        {
            bool retVal;

            powerupSettingsIsValid = childUserCtl_PowerupSettings1.getUIData(out packetType, out packetRate, out baudRate);
            // When the unit has no filter clocks, the child is not read and each of the three
            // values comes back as -1.
            if (filterClocksPresent)
            {
                childUserCtl_FilterClocks1.getUIData(filterClocksPresent, out filterClocks);
            }
            else
            {
                filterClocks = new float[] { -1, -1, -1 };
            }
            childUserCtl_UserBehavior1.getUIData(out userBehavior);
            orientIsValid = childUserCtl_Orient1.getUIData(out orient);
            orientExtIsValid = childUserCtl_OrientExt.getUIData(out orientExt);

            // Without mags the main panel is skipped and the caller gets three -1 values instead.
            if(magsPresent)
            {
                childUserCtl_SetMagBias1.getUIData(out magBias);
            }
            else
            {
                magBias = new float[]{-1, -1, -1};

            }
            // Any exception while reading the external mag panel is caught and replaced by three
            // -1 values, so a bad entry there does not lower the returned validity.
            try
            {
                childUserCtl_SetMagBiasExt1.getUIData(out magBiasExt);
            }
            catch (Exception)
            {
                magBiasExt = new float[] { -1, -1, -1 };
            }

            // The GPS panel is read according to useInternalGPS, and its return value refreshes
            // the GPS flag.
            gpsFieldsIsValid = childUserCtl_GPSFields1.getUIData(useInternalGPS, out gpsBaud, out gpsProtocol);
            hdgTrackOffsetAndTurnSwitchThresholdIsValid = childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.getUIData(out hdgTrackOffset, out turnSwitchThreshold);

            aValid = childUserCtl_adcAndOffsetFields.getUIData(out baroCorr, out rollOffset, out pitchOffset, out yawOffset);

            // All nine flags are combined here. The filter clock, user behavior and mag bias flags
            // keep their earlier values, because those children's results are not captured in this
            // method.
            retVal = (powerupSettingsIsValid && filterClocksIsValid && userBehaviorIsValid && orientIsValid && orientExtIsValid &&
                magBiasIsValid && gpsFieldsIsValid && hdgTrackOffsetAndTurnSwitchThresholdIsValid && aValid);
            return (retVal);
        }

        /// <summary>
        /// Empties every child panel, including both orientation and both mag-bias panels, without
        /// touching any validity flag.
        /// </summary>
        public void clearDisplay()
        {
            childUserCtl_PowerupSettings1.clearDisplay();
            childUserCtl_FilterClocks1.clearDisplay();
            childUserCtl_UserBehavior1.clearDisplay();
            childUserCtl_Orient1.clearDisplay();
            childUserCtl_OrientExt.clearDisplay();
            childUserCtl_SetMagBias1.clearDisplay();
            childUserCtl_SetMagBiasExt1.clearDisplay();
            childUserCtl_GPSFields1.clearGUIs();
            childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.clearDisplay();
            childUserCtl_adcAndOffsetFields.clearDisplay();
        }

        /// <summary>
        /// Some switches govern more than one panel: enableOrient drives both orientation panels,
        /// enableMagBias drives both mag-bias panels, and enableHdgAndTurnSwitch also drives the
        /// ADC and offset fields.
        /// </summary>
        public void enableOrDisableItems(bool enablePacketType, bool enablePacketRate, bool enableBaudRate,
            bool enableFilterClocks, bool enableUserBehavior, bool enableOrient, bool enableMagBias, 
            bool enableGPSFields, bool enableHdgAndTurnSwitch)
        {
            childUserCtl_PowerupSettings1.enableOrDisableItems(enablePacketType, enablePacketRate, enableBaudRate);
            childUserCtl_FilterClocks1.enableOrDisableItem(enableFilterClocks);
            childUserCtl_UserBehavior1.enableOrDisableItems(enableUserBehavior);
            childUserCtl_Orient1.enableOrDisableItems(enableOrient);
            childUserCtl_OrientExt.enableOrDisableItems(enableOrient);
            childUserCtl_SetMagBias1.enableOrDisableItems(enableMagBias);
            childUserCtl_SetMagBiasExt1.enableOrDisableItems(enableMagBias);
            childUserCtl_GPSFields1.enableOrDisableAllItems(enableGPSFields);
            childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1.enableOrDisableItems(enableHdgAndTurnSwitch);
            childUserCtl_adcAndOffsetFields.enableOrDisableItems(enableHdgAndTurnSwitch);
        }

        /// <summary>
        /// Shows or hides both mag-bias panels together.
        /// </summary>
        public void visibleMagBias(bool isVisible)
        {
            childUserCtl_SetMagBias1.Visible = isVisible;
                childUserCtl_SetMagBiasExt1.Visible = isVisible;

        }

        public void visibleGPSFields(bool isVisible)
        {
            childUserCtl_GPSFields1.Visible = isVisible;
        }

    /// <summary>
    /// Handlers whose event carries a validity argument store it in their flag before raising the
    /// combined event. The others forward the event with every flag unchanged.
    /// </summary>
    private void childUserCtl_PowerupSettings1_powerupSettingsChanged(object sender, bool isValid)
    {
        powerupSettingsIsValid = isValid;
        eventHandle(sender);

    }

    private void childUserCtl_Orient1_orientChanged(object sender, bool isValid)
    {
        orientIsValid = isValid;
        eventHandle(sender);
    }

    


    private void childUserCtl_SetMagBias1_magBiasSettingChanged(object sender)
        {
            eventHandle(sender);

        }


        private void childUserCtl_SetMagBiasExt1_magBiasSettingChanged(object sender)
        {
            eventHandle(sender);

        }

    private void childUserCtl_UserBehavior1_userBehaviorChanged(object sender)
    {
        eventHandle(sender);
    }

    private void childUserCtl_FilterClocks1_filterClocksChanged(object sender)
    {
        eventHandle(sender);
    }

    /// <summary>
    /// Passes productCfg straight to the power-up panel and returns that panel's result.
    /// </summary>
    public bool initPacketType(productConfigFields productCfg)
    {
        return (childUserCtl_PowerupSettings1.initPacketType(productCfg));
    }

    public void enableOrDisableFilterClocks(productConfigFields.architectureEnum arch)
    {
        childUserCtl_FilterClocks1.updateFilterClocksPerArch(arch);
    }

    /// <summary>
    /// Only the main mag-bias panel is updated; the external panel is left as it is.
    /// </summary>
    public void enableOrDisableMags(bool isEnabled)
    {
        childUserCtl_SetMagBias1.updateMagPresent(isEnabled);
    }

    /// <summary>
    /// Switches the GPS panel's mode, then re-reads the panel only to refresh gpsFieldsIsValid. The
    /// baud and protocol values read here are discarded.
    /// </summary>
    public bool enableOrDisableGPSFields(bool useInternalGPS)
    {
        GPSPortBaudRateEnum unusedBaud;
        GPSPortProtocolEnum unusedProtocol;

        childUserCtl_GPSFields1.internalGPS(useInternalGPS);
        gpsFieldsIsValid = childUserCtl_GPSFields1.getUIData(useInternalGPS, out unusedBaud, out unusedProtocol);

        return gpsFieldsIsValid;
    }

    private void childUserCtl_GPSFields1_gpsFieldsChanged(object sender, bool valid)
    {
        gpsFieldsIsValid = valid;
        
        eventHandle(sender);
    }

    private void childUserCtl_HdgTrackOffsetAndTurnSwitchThreshold1_hdgTrackOffsetOrTurnSwitchThresholdChanged(object sender)
    {
        // This child's event carries no validity, so the section is marked valid on every change.
        hdgTrackOffsetAndTurnSwitchThresholdIsValid = true;
        
        eventHandle(sender);
    }

    private void eventHandle(object sender)
    {
        // Nothing is raised when there is no subscriber. The argument is the AND of all nine
        // flags, so a single false section makes the whole configuration invalid.
        if (unitDfltCfgsChanged != null)
            unitDfltCfgsChanged(sender, powerupSettingsIsValid && filterClocksIsValid && userBehaviorIsValid &&
                orientIsValid && orientExtIsValid && magBiasIsValid && gpsFieldsIsValid && hdgTrackOffsetAndTurnSwitchThresholdIsValid && aValid);
    }

    private void childUserCtl_adcAndOffsetsChanged(object sender)
    {
        aValid = true;//always true, never invalid, on user enter don't override qnx from main panel

        eventHandle(sender);
    }

    /// <summary>
    /// Does for the external orientation panel's flag what the main orientation handler does for
    /// its own.
    /// </summary>
    private void childUserCtl_OrientExt_orientChanged(object sender, bool isValid)
    {
        orientExtIsValid = isValid;
        eventHandle(sender);
    }

    }
}
