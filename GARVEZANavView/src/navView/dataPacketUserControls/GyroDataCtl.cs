#region using standard
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Garveza.packetLib;
#endregion standard

#region using GARVEZA defined
using GARVEZA.NavView;
using GARVEZA.NavView.messageViewUserControls;
#endregion using GARVEZA defined

namespace navView.dataPacketUserControls
{
    /**
     * Delegate for when the user checks a box, passing back the state of the checked box
     */
    public delegate void checkBox_CheckChanged ( object sender, bool isChecked );
}
