// PLACEHOLDER (phase 1): to be written.
namespace GARVEZA.NavView.factoryCfgUserControls
{
    public partial class MisalignmentMathShowCtl : System.Windows.Forms.UserControl { }
}
