// PLACEHOLDER (phase 1): to be written.
namespace GARVEZA.NavView.messageViewUserControls
{
    public partial class rawDataCtl : System.Windows.Forms.UserControl { }
    public partial class VersionAllDataPacketCtl : System.Windows.Forms.UserControl { }
}
