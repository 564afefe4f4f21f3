#region using standard
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;
#endregion using standard

#region data bus messages
using Garveza.packetLib;
using GARVEZA.Serial;
using GARVEZA.NavView.Config;
using GARVEZA.NavView.factoryCfgUserControls;
using navView.dataPacketUserControls;

#endregion data bus messages

namespace GARVEZA.NavView
{
    /// <summary>
    /// return states for the auto-bias user control
    /// </summary>
    public enum AutoBiasStateEnum
    {
        /// <summary>
        /// Only start is pinned to 0. Stop, cancel and error follow as 1, 2 and 3, so inserting a
        /// member renumbers any later value that is stored or compared as a number.
        /// </summary>
        start = 0,
        stop,
        cancel,
        error
    };

    /// <summary>
    /// Trace log types
    /// logType_dataHex = 0 (dataHex);
    /// logType_dataEng = 1 (data parameters);
    /// logType_packetHex =2 (packetHex)
    /// </summary>
    public enum logTypeEnum
    {
        logType_dataHex = 0,
        logType_dataEng,
        logType_packetHex
    };

    /// <summary>
    /// Command response types.
    /// </summary>
    public enum cmdRespEnum
    {
        /// <summary>
        /// Values run from 0 for ping to 5 for reset in declaration order. Adding a member in the
        /// middle shifts every number after it.
        /// </summary>
        cmdResp_ping = 0,
        cmdResp_getPacket,
        cmdResp_echo,
        cmdResp_fields,
        cmdResp_autoBaud,
        cmdResp_reset
    }

    /// <summary>
    /// Trigger for loadCaliDataTrigger
    /// btnLoadOnCaliSynthesisForm = 0
    /// btnLoadOnAdvancedLoadFactoryForm = 1
    /// </summary>
    public enum loadCaliDataTrigger
    {
        /// <summary>
        /// The two triggers are 0 and 1. A handler that branches on the number depends on this
        /// order.
        /// </summary>
        btnLoadOnCaliSynthesisForm = 0,
        btnLoadOnAdvancedLoadFactoryForm
    };

    #region delegate definitions

    /// <summary>
    /// Delegate declaration for the auto bias function
    /// </summary>
    /// <param name="input"></param>
    public delegate void btnAutoBiasDelegate(AutoBiasStateEnum input);

    /// <summary>
    /// Delegate for the load calibration data request, passing the user's selections
    /// </summary>
    /// <param name="myUserInput"></param>
    public delegate void btnLoadCaliDataSynthesisDelegate(navViewApp.loadCaliDataUserInput myUserInput);

    #endregion delegate definitions

}
