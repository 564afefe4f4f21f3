using System;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
    /// <summary>
    /// A TrackBar hosted on a tool strip: the playback slider of the player tool bar.
    /// </summary>
    public class ToolStripTrackBar : ToolStripControlHost
    {
        /// <summary>
        /// Raised when the user moves the slider.
        /// </summary>
        public event EventHandler Scroll;

        public ToolStripTrackBar() : base(new TrackBar())
        {
            // sized by the tool strip item, not by the track bar itself
            TrackBar.AutoSize = false;
        }

        /// <summary>
        /// The hosted track bar.
        /// </summary>
        public TrackBar TrackBar
        {
            get { return (TrackBar)Control; }
        }

        public int Minimum
        {
            get { return TrackBar.Minimum; }
            set { TrackBar.Minimum = value; }
        }

        public int Maximum
        {
            get { return TrackBar.Maximum; }
            set { TrackBar.Maximum = value; }
        }

        public int Value
        {
            get { return TrackBar.Value; }
            set { TrackBar.Value = value; }
        }

        /// <summary>
        /// Distance between the tick marks.
        /// </summary>
        public int tickFrequency
        {
            get { return TrackBar.TickFrequency; }
            set { TrackBar.TickFrequency = value; }
        }

        protected override void OnSubscribeControlEvents(Control control)
        {
            base.OnSubscribeControlEvents(control);
            ((TrackBar)control).Scroll += new EventHandler(trackBar_Scroll);
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            base.OnUnsubscribeControlEvents(control);
            ((TrackBar)control).Scroll -= new EventHandler(trackBar_Scroll);
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            if (Scroll != null)
            {
                Scroll(this, e);
            }
        }
    }
}
