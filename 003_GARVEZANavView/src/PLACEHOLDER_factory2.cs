// PLACEHOLDER (phase 1): to be written.
namespace GARVEZA.NavView
{
    public partial class AutoBiasDlg : System.Windows.Forms.Form { }
}
