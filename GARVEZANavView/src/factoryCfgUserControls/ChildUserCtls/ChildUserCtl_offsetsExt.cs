using System;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
public partial class ChildUserCtl_offsetsExt : UserControl
{
    public ChildUserCtl_offsetsExt()
    {
        InitializeComponent();
    }

    bool itemsValid = true;

    /// <summary>
    /// to update UI componnt when disk message ==> RAM cfg done
    /// </summary>
    /// <param name="rollOffset"></param>
    /// <param name="pitchOffset"></param>
    /// <returns></returns>
    public bool updateDisplay(float rollOffset, float pitchOffset)
    {
        DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_rollOffsetExt, rollOffset);
        DealWithNumericUpDown.updateNumericUpDown(this.numericUpDown_pitchOffsetExt, pitchOffset);

        // Validity is judged on the values passed in, not on what the spinners end up showing.
        this.itemsValid = validItems(rollOffset, pitchOffset);

        return this.itemsValid;
    }

    /// <summary>
    /// to update RAM cfg when messageList.add new cfgMessage before Download to NavBoard
    /// </summary>
    /// <param name="rollOffset"></param>
    /// <param name="pitchOffset"></param>
    /// <returns></returns>
    public bool getUIData(out float rollOffset, out float pitchOffset)
    {
        // Decimal goes to double and then to float, so the returned offsets carry float precision
        // only.
        rollOffset = System.Convert.ToSingle(System.Convert.ToDouble(this.numericUpDown_rollOffsetExt.Value));
        pitchOffset = System.Convert.ToSingle(System.Convert.ToDouble(this.numericUpDown_pitchOffsetExt.Value));

        this.itemsValid = validItems(rollOffset, pitchOffset);

        return this.itemsValid;
    }

    public void clearDisplay()
    {
        this.numericUpDown_rollOffsetExt.Value = 0;
        // Value must stay within Minimum and Maximum or the setter throws; roll and pitch both
        // clear to 0.
        this.numericUpDown_pitchOffsetExt.Value = 0;
    }

    public void enableOrDisableItems(bool isEnable)
    {
        this.numericUpDown_rollOffsetExt.Enabled = isEnable;
        this.numericUpDown_pitchOffsetExt.Enabled = isEnable;
    }
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// offset external: float Type, no 2048 value
    /// </summary>
    /// <param name="rollOffset"></param>
    /// <param name="pitchOffset"></param>
    /// <returns></returns>
    private bool validItems(float rollOffset, float pitchOffset)
    {
        // Both offsets use the inclusive -180 to 180 range that the two spinners also enforce.
        if ((rollOffset < -180) || (rollOffset > 180))
        {
            return (false);
        }
        if ((pitchOffset < -180) || (pitchOffset > 180))
        {
            return (false);
        }
        return (true);
    }

    //////////////////////////////////////////////////////////////////////////
    #region NumericUpDown事件

    private void numericUpDown_hdgTrackOffset_ValueChanged(object sender, EventArgs e)
    {
        
    }

    private void numericUpDown_turnSwitchThreshold_ValueChanged(object sender, EventArgs e)
    {

    }
    #endregion
}
}
