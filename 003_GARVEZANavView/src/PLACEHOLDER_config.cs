// PLACEHOLDER (phase 1): to be written.
namespace GARVEZA.NavView
{
    public partial class MagAlignSettingsFrm : System.Windows.Forms.Form { }
}
