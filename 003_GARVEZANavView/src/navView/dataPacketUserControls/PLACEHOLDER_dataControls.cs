// PLACEHOLDER (phase 1): to be written.
namespace navView.dataPacketUserControls
{
    public partial class accelDataControl : System.Windows.Forms.UserControl { }
    public partial class angRateDataControl : System.Windows.Forms.UserControl { }
    public partial class magDataControl : System.Windows.Forms.UserControl { }
    public partial class angleTrueDataControl : System.Windows.Forms.UserControl { }
    public partial class angleMagDataControl : System.Windows.Forms.UserControl { }
    public partial class boardTempDataControl : System.Windows.Forms.UserControl { }
    public partial class tempDataControl : System.Windows.Forms.UserControl { }
    public partial class timeDataControl : System.Windows.Forms.UserControl { }
    public partial class gpsDataControl : System.Windows.Forms.UserControl { }
    public partial class gpsItowDataControl : System.Windows.Forms.UserControl { }
    public partial class velocityDataControl : System.Windows.Forms.UserControl { }
    public partial class packetCountDataControl : System.Windows.Forms.UserControl { }
    public partial class tanAccelDataControl : System.Windows.Forms.UserControl { }
    public partial class tanAngRateDataControl : System.Windows.Forms.UserControl { }
    public partial class CompassHeadingControl : System.Windows.Forms.UserControl { }
    public partial class genericDataControlXYZ : System.Windows.Forms.UserControl { }
    public partial class BITDataControl : System.Windows.Forms.UserControl { }
}
