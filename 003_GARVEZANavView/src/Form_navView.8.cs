using System;
using System.IO.Ports;
using System.Windows.Forms;

using GARVEZA.Serial;


namespace GARVEZA.NavView
{
    /// <summary>
    /// Summary description for Form_navView.
    /// </summary>
    public partial class Form_navView : System.Windows.Forms.Form
    {
        #region Event Handlers

        /// <summary>
        /// Stores the index even when no log is loaded; the plots are redrawn only when sections
        /// exist. Any exception is swallowed.
        /// </summary>
        private void toolStripComboBox_LogSection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                playData.selectedLogSection = toolStripComboBox_LogSection.SelectedIndex;
                if (playData.numberLogSections > 0)
                {
                    // Update the plots to reflect the selected log section.
                    navViewDisplayPlaybackLogSection();
                }
            }
            catch { }
        }

        private void menuItem_playbackFile_Click(object sender, System.EventArgs e)
        {
            openPlaybackDlg();
        }

        private void toolStrip_main_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == toolStripButton_record)
            {
                navViewStartLog();
            }
            else if (e.ClickedItem == toolStripButton_stopRecord)
            {
                navViewStopLog();
            }
            else if (e.ClickedItem == toolStripButton_stop)
            {
                playData.playbackStop();
            }
            else if ((e.ClickedItem == toolStripButton_playOrPauseLive) &&
                !playData.playbackEnabled)
            {
                // Live play/pause is ignored while a recorded log is playing back.
                navViewPlayOrPauseLive(liveIsPaused);
            }
        }

        private void toolStripTrackBar_playback_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                // The slider runs 0 to 100 and maps to a fraction of the log, so a value of 25
                // asks for the time stamp a quarter of the way in.
                double selectedTimeStampSec =
                    playData.selectedLogSectionInfo.getTimeStampFromFractionIntoLog(toolStripTrackBar_playback.Value / 100.0);
                toolStripLabel_sliderValue.Text = selectedTimeStampSec.ToString("F3");
            }
            catch { }
        }

        private void menuItem_factoryUnits_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A sender that is not a MenuItem throws here, and the catch swallows it.
                MenuItem curMenuItem = (MenuItem)sender;

                // Any factory-units item other than the volts item selects non-volt units.
                bool newUnitsInVolts = false;
                if (curMenuItem == menuItem_factoryUnitsVolts)
                {
                    newUnitsInVolts = true;
                }

                // Updates only on a real change, so reselecting the current units does nothing.
                if (newUnitsInVolts != navApp.options.factoryUnitsInVolts)
                {
                    navViewUpdateFactoryUnits(newUnitsInVolts);
                }
            }
            catch { }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Show the specified form, restore it if minimized, and give it focus.
        /// </summary>
        private void showModalessWindow(Form curForm)
        {
            if (curForm == null)
            {
                return;
            }

            if (!curForm.Visible)
            {
                curForm.Show();
                // Set after the first Show, so a later Show after hiding keeps the window's
                // current Location.
                curForm.StartPosition = FormStartPosition.Manual;
            }

            if (curForm.WindowState == FormWindowState.Minimized)
            {
                curForm.WindowState = FormWindowState.Normal;
            }
            curForm.Focus();
        }

        private void toolStripButton_logFile_Click(object sender, System.EventArgs e)
        {
            openlogDlg();
        }

        private void toolStripButton_playbackFile_Click(object sender, System.EventArgs e)
        {
            openPlaybackDlg();
        }

        private void menuItem_msgView2_Click(object sender, System.EventArgs e)
        {
            showModalessWindow(this.mView2);
        }

        private void menuItem_upgradeFirmware_Click(object sender, System.EventArgs e)
        {
            // A zero baud rate means no unit details are available, so the dialog gets serial 0
            // and "Unknown" instead of the unitInfo values.
            if (navApp.unitInfo.baudRate == 0)
            {
                this.fwUpgrade.serialNum = 0;
                this.fwUpgrade.version = "Unknown";
                this.fwUpgrade.ShowDialog();
                return;
            }

            this.fwUpgrade.serialNum = navApp.unitInfo.serialNum;
            this.fwUpgrade.version = navApp.unitInfo.versionString;
            this.fwUpgrade.ShowDialog();
        }

        #endregion

    }
}
