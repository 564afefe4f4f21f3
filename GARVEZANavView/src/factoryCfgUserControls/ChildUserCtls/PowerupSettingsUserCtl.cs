#region using standard
using System;
using System.IO.Ports;
using System.Windows.Forms;
#endregion 

#region using GARVEZA defined
using Garveza.packetLib;
using GARVEZA.NavView.messageViewUserControls;
#endregion


namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    /**
     * Delegate for the model validate
     */
    public delegate void ValidateModelDelegate ( object sender, bool isValid );

    /**
     * Delegate for the model and serial number validate
     */
    public delegate void ValidateModelOrSNDelegate ( object sender, bool modelValid, bool snValid );

    /**
     * Delegate for the serial number validate
     */
    public delegate void ValidateSNDelegate ( object sender, bool isValid );

    /**
     * Delegate for the powerup setting validate
     */
    public delegate void ValidatePowerupSettingDelegate ( object sender, bool isValid );

    /**
     * Delegate for the GPS fields validate
     */
    public delegate void ValidateGPSFieldsDelegate ( object sender, bool valid );

    /**
     * Delegate for the product config validate
     */
    public delegate void ValidateProductCfgFieldDelegate ( object sender, bool isValid, productConfigFields productCfg );

    /**
	 * Delegate set MagBias values
	 */
	public delegate void setMagBiasDelegate(object sender);

    /**
    * Delegate change filter clocks
    */
    public delegate void ChangeFilterClocksDelegate(object sender);

    /**
     * Delegate change user behavior switches
     */
    public delegate void ChangeUserBehaviorDelegate( object sender );


    /**
     * Delegate change MagBias values
     */
    public delegate void changeMagBiasValuesDelegate( object sender );

    /**
     * delegate for the heading track offset and turn switch threshold
     */
    public delegate void hdgTrackOffsetAndTurnSwitchThresholdDelegate( object sender );

    /**
     * delegate for the text box that governs acceptable external mag field values
     */
    public delegate void offsetsExtThresholdDelegate( object sender );

    /**
     * delegate for the ADC / ext mag settings
     */
    public delegate void adcAndExtMagDelegate( object sender );

}
