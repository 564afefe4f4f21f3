#region using standard
using System;
using System.IO.Ports;
using System.Windows.Forms;
#endregion 

#region using GARVEZA defined
using Garveza.packetLib;
using GARVEZA.NavView.messageViewUserControls;
#endregion

namespace GARVEZA.NavView.factoryCfgUserControls
{
    /**
	 * Delegate for the all text box range callback
	 */
	public delegate void allTextboxRangeDelegate ( object sender, bool isValid );

    /**
     * Delegate for the validate model SN callback
     */
    public delegate void ValidateModelSNDelegate(object sender, bool modelSNValid);

    /**
     * Delegate for the validate load unit default callback
     */
    public delegate void ValidateLoadUnitDfltCfgDelegate(object sender, bool isValid);

    /**
     * Delegate for the product config validate callback
     */
    public delegate void ValidateProdCfgDelegate(object sender, bool isValid, productConfigFields productCfg);

    /**
     * Delegate enable status check box changed callback
     */
    public delegate void enableStatusChanged(object sender, ushort[] values);

    /// <summary>
    /// print mode
    /// </summary>
    public enum PrintModeEnum
    {
        /// <summary>
        /// customer is 0 and engineering is 1. Code that stores or compares the number relies on
        /// this order.
        /// </summary>
        customer = 0,
        engineering
    }
}
