/*
 * Edits a heading track offset and a turn switch threshold in degrees. updateDisplay loads them
 * from configuration and getUIData reads them back, and each runs validItems and stores the result
 * in itemsValid. A change to either spin box raises hdgTrackOffsetOrTurnSwitchThresholdChanged
 * with that control as sender.
 */
using System;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
public partial class ChildUserCtl_HdgTrackOffsetAndTurnSwitchThreshold : UserControl
{
    public ChildUserCtl_HdgTrackOffsetAndTurnSwitchThreshold()
    {
        InitializeComponent();
    }

    //for select items changed
    public event hdgTrackOffsetAndTurnSwitchThresholdDelegate hdgTrackOffsetOrTurnSwitchThresholdChanged;

    bool itemsValid = true;

    /// <summary>
    /// to update UI componnt when disk message ==> RAM cfg done
    /// </summary>
    /// <param name="headingTrackOffset"></param>
    /// <param name="turnSwitchThreshold"></param>
    /// <returns></returns>
    public bool updateDisplay(float headingTrackOffset, float turnSwitchThreshold)
    {
        DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_hdgTrackOffset, headingTrackOffset);
        DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_turnSwitchThreshold, turnSwitchThreshold);

        this.itemsValid = validItems(headingTrackOffset, turnSwitchThreshold);

        return this.itemsValid;
    }

    /// <summary>
    /// to update RAM cfg when messageList.add new cfgMessage before Download to NavBoard
    /// </summary>
    /// <param name="hdgTrackOffset"></param>
    /// <param name="turnSwitchOffset"></param>
    /// <returns></returns>
    public bool getUIData(out float hdgTrackOffset, out float turnSwitchOffset)
    {
        // The spin box values go to 16-bit counts and back to degrees, signed for the offset and
        // unsigned for the threshold, so the returned floats are what the counts carry, not the
        // raw decimals shown.
        short headOffsetCount = navViewLib.degToSignedCount16(this.numericUpDown_hdgTrackOffset.Value.ToString());
        ushort turnSwitchThresholdCount = navViewLib.degToUnsignedCount16(this.numericUpDown_turnSwitchThreshold.Value.ToString());

        hdgTrackOffset = navViewLib.countToDeg(headOffsetCount);
        turnSwitchOffset = navViewLib.turnSwitchCountToDegFloat(turnSwitchThresholdCount);

        this.itemsValid = validItems(hdgTrackOffset, turnSwitchOffset);

        return this.itemsValid;
    }

    public void clearDisplay()
    {
        this.numericUpDown_hdgTrackOffset.Value = 0;
        // The offset clears to 0, which lies inside its -180 to 180 range, but the threshold goes
        // to Minimum because 0 is below its lower bound and the Value setter would throw.
        this.numericUpDown_turnSwitchThreshold.Value = this.numericUpDown_turnSwitchThreshold.Minimum;
    }

    public void enableOrDisableItems(bool isEnable)
    {
        this.numericUpDown_hdgTrackOffset.Enabled = isEnable;
        this.numericUpDown_turnSwitchThreshold.Enabled = isEnable;
    }
    //////////////////////////////////////////////////////////////////////////

    private bool validItems(float headingTrackOffset, float turnSwitchThreshold)
    {
        // Bounds are inclusive and mirror the spin box limits: offset -180 to 180, threshold 0.4
        // to 360. For example, a threshold of 0.3 returns false and 0.4 returns true.
        if ((headingTrackOffset < -180) || (headingTrackOffset > 180))
        {
            return(false);
        }
        if ((turnSwitchThreshold < 0.4) || (turnSwitchThreshold > 360))
        {
            return(false);
        }
        return(true);
    }

    //////////////////////////////////////////////////////////////////////////
    #region NumericUpDown事件
    private void numericUpDown_hdgTrackOffset_ValueChanged(object sender, EventArgs e)
    {
        if(this.hdgTrackOffsetOrTurnSwitchThresholdChanged != null)
        {
            hdgTrackOffsetOrTurnSwitchThresholdChanged(sender);
        }
    }

    private void numericUpDown_turnSwitchThreshold_ValueChanged(object sender, EventArgs e)
    {
        if(this.hdgTrackOffsetOrTurnSwitchThresholdChanged != null)
        {
            hdgTrackOffsetOrTurnSwitchThresholdChanged(sender);
        }
    }
    #endregion
}
}
