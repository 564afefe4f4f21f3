/*
 * Shows a field name beside a small square that updateDisplay paints dark blue to highlight the
 * field; it takes no user input.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
public partial class ChildUserCtl_ReadOnlyBit : UserControl
{
    public ChildUserCtl_ReadOnlyBit()
    {
        InitializeComponent();
    }

    public string FieldName
    {
        get
        { return lblField.Text; }
        set
        { lblField.Text = value; }
    }

    /// <summary>
    /// Changes only the label's font; the square keeps its own look.
    /// </summary>
    public Font Font
    {
        get
        { return lblField.Font; }
        set
        { lblField.Font = value; }
    }

    public bool DisplayFlagBox
    {
        get
        { return flagPanel.Visible; }
        set
        { flagPanel.Visible = value; }
    }

    /// <summary>
    /// Does nothing while the square is hidden, so its colour stays as last painted until it is
    /// shown and updated again; unhighlighting restores the control's own BackColor.
    /// </summary>
    public void updateDisplay(bool shouldhighlight)
    {
        if (this.DisplayFlagBox)
        {
            if (shouldhighlight)
            {
                flagPanel.BackColor = Color.DarkBlue;
            }
            else
            {
                flagPanel.BackColor = this.BackColor;
            }
        }
    }
}
}
