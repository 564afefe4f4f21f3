// PLACEHOLDER (phase 1): written by other helpers; dropped on merge.
namespace GARVEZA.NavView
{
    public partial class unitConfigForm : System.Windows.Forms.Form { }
    public partial class eepromSettingsForm : System.Windows.Forms.Form { }
    public partial class advancedFieldsForm : System.Windows.Forms.Form { }
    public partial class playbackDialog : System.Windows.Forms.Form { }
    public partial class packetStatsForm : System.Windows.Forms.Form { }
    public partial class rawDataConsoleForm : System.Windows.Forms.Form { }
}
