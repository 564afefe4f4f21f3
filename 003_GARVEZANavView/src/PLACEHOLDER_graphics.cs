// PLACEHOLDER (phase 1): to be written.
namespace GARVEZA.NavView
{
    public partial class horizonViewForm : System.Windows.Forms.Form { }
    public partial class compassViewForm : System.Windows.Forms.Form { }
}
