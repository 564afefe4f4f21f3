using System.Windows.Forms;

namespace GARVEZA.NavView.messageViewUserControls
{
    //
    //  this is the re-usable control for common commands
    //  like reset, startGyroCalibration, etc
    //
    public class cmdRespCtl : UserControl
    {
        /// <summary>
        /// Subclasses set this when a command starts. EchoCtl sets running just before calling its
        /// handler.
        /// </summary>
        public userCtlState state;

        public cmdRespCtl()
        {
        }
    }
}
