/*
 * Shows up to three filter clock values in hertz for a board architecture, checks each against a 2
 * to 40 range, and hands them back for the RAM configuration. updateDisplay asks fieldFunctions
 * whether the architecture has filter clocks and relabels or hides the controls through
 * updateFilterClocksPerArch. It then loads and validates the values, while getUIData reads the
 * three spin boxes back. Every edit is forwarded to filterClocksChanged.
 */
using System;
using System.Windows.Forms;
using Garveza.packetLib;
using static Garveza.packetLib.productConfigFields;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
public partial class ChildUserCtl_FilterClocks : UserControl
{
    public ChildUserCtl_FilterClocks()
    {
        InitializeComponent();

        // Sets the 2 to 40 limits again after the designer code has built the controls; these
        // bounds must match the ones validFilterClocks checks, or a value the spin box accepts
        // could be reported invalid.
        initFilterClock();
    }

    // defined delegate and event for external form
    public event ChangeFilterClocksDelegate filterClocksChanged;

    // to record filterClock validation
    bool filterClockIsValid;

    #region  updateDispaly from network link configArch and configData
    /// <summary>
    /// Returns true when the architecture has no filter clocks, so an absent block counts as valid;
    /// otherwise returns whether all three incoming values lie in 2 to 40. The check runs on the
    /// floats passed in, not on what the spin boxes end up showing.
    /// </summary>
    public bool updateDisplay(architectureEnum arch, FilterClocksValues filterClocks)
    {
        // fisrst determine whether present based on arch
        bool isPresent = fieldFunctions.filterClockPresentPerArch(arch);

        //// arch determined the name of control!!!!
        this.updateFilterClocksPerArch(arch);

        // if present, show the clocks and validate them
        if (isPresent)
        {
            DealWithNumericUpDown.updateNumericUpDown(this.numericFilterClock1, filterClocks.filterClock1);
            DealWithNumericUpDown.updateNumericUpDown(this.numericFilterClock2, filterClocks.filterClock2);
            DealWithNumericUpDown.updateNumericUpDown(this.numericFilterClock3, filterClocks.filterClock3);

            float[] clockArray = new float[] { filterClocks.filterClock1, filterClocks.filterClock2, filterClocks.filterClock3 };
            filterClockIsValid = this.validFilterClocks(clockArray);
        }
        else
        {
            filterClockIsValid = true;      // if not present, returned ture==>green
        }

        return filterClockIsValid;
    }
    #endregion 

    #region for fill RAM cfg before download to Boards, return out filter clocks
    /// <summary>
    /// Always fills filterClocks with the current spin box values, even when filterClocksPresent is
    /// false; the return value only echoes filterClocksPresent, so callers must use it to decide
    /// whether the array counts.
    /// </summary>
    public bool getUIData(bool filterClocksPresent, out float[] filterClocks)
    {
        filterClocks = new float[] {
            System.Convert.ToSingle(numericFilterClock1.Value),
            System.Convert.ToSingle(numericFilterClock2.Value),
            System.Convert.ToSingle(numericFilterClock3.Value),
        };

        if (filterClocksPresent)
        {
            return true;
        }

        return false;
    }
    #endregion 

    #region  
    public void clearDisplay()
    {
        // Setting Value to Minimum (2) raises ValueChanged whenever the value differs, so a clear
        // also notifies filterClocksChanged subscribers.
        this.numericFilterClock1.Value = this.numericFilterClock1.Minimum;
        this.numericFilterClock2.Value = this.numericFilterClock2.Minimum;
        this.numericFilterClock3.Value = this.numericFilterClock3.Minimum;

        this.lblFilterClocksPresent.Visible = false;
    }

    public void enableOrDisableItem(bool isEnabled)
    {
        this.numericFilterClock1.Enabled = isEnabled;
        this.numericFilterClock2.Enabled = isEnabled;
        this.numericFilterClock3.Enabled = isEnabled;
    }

    public void updateFilterClocksPerArch(architectureEnum arch)
    {

        bool isPresent = fieldFunctions.filterClockPresentPerArch(arch);

        //update names of filterClockLables if present, no further, should be hided
        if (isPresent)
        {
            // Indexes 0 to 2 map to clocks 1 to 3 in order, so the returned array needs at least
            // three names.
            string[] LableNames = fieldFunctions.getFilterClockNameFromArch(arch);

            this.lblFilterClock1.Text = LableNames[0];
            this.lblFilterClock2.Text = LableNames[1];
            this.lblFilterClock3.Text = LableNames[2];
        }

        this.numericFilterClock1.Visible = isPresent;
        this.numericFilterClock2.Visible = isPresent;
        this.numericFilterClock3.Visible = isPresent;

        // Spin boxes are only enabled here when clocks are present; when the architecture has none
        // they are hidden and their Enabled state is left as it was.
        if (isPresent)
        {
            this.enableOrDisableItem(isPresent);
        }

        //if isPresent, show Labels, else hide them!!!        
        this.lblFilterClock1.Visible = isPresent;
        this.lblFilterClock2.Visible = isPresent;
        this.lblFilterClock3.Visible = isPresent;
        // and
        this.lblFilterClocksPresent.Visible = !isPresent;

    }
    #endregion

    #region  valid metheods
    /// <summary>
    /// Stops at the first value outside 2 to 40 and stores the result in filterClockIsValid as well
    /// as returning it; for example {2.0, 40.0, 40.5} fails on the third value, while {2, 20, 40}
    /// passes because both ends are inclusive.
    /// </summary>
    private bool validFilterClocks(float[] filterClocks)
    {
        foreach (float item in filterClocks)
        {
            if (item < 2 || item > 40)
            {
                this.filterClockIsValid = false;
                return false;
            }
        }
        this.filterClockIsValid = true;
        return true;
    }
    #endregion

    #region Initialize UI components

    private void initFilterClock()
    {
        this.numericFilterClock1.Minimum = new decimal(2);
        this.numericFilterClock1.Maximum = new decimal(40);

        this.numericFilterClock2.Minimum = new decimal(2);
        this.numericFilterClock2.Maximum = new decimal(40);

        this.numericFilterClock3.Minimum = new decimal(2);
        this.numericFilterClock3.Maximum = new decimal(40);
    }

    #endregion
    
    #region for changing event in components form

    #region 列表框事件
    /// <summary>
    /// All three handlers pass the changed NumericUpDown as sender, so a subscriber tells the
    /// clocks apart by sender.
    /// </summary>
    private void numericFilterClock1_ValueChanged(object sender, EventArgs e)
    {
        if (filterClocksChanged != null)
        {
            filterClocksChanged(sender);
        }
    }

    private void numericFilterClock2_ValueChanged(object sender, EventArgs e)
    {
        if (filterClocksChanged != null)
        {
            filterClocksChanged(sender);
        }
    }

    private void numericFilterClock3_ValueChanged(object sender, EventArgs e)
    {
        if (filterClocksChanged != null)
        {
            filterClocksChanged(sender);
        }
    }
    #endregion
    #endregion
}
}
