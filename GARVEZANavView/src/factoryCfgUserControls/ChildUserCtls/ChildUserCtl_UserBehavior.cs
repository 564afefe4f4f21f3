/*
 * Edits a user behavior word as check boxes in a BITDataControl. At construction, each of the
 * sixteen bits whose name from navViewLib.userBehaviorEnumToString is not "reserved" gets a label,
 * and the control takes the bit control's resulting size. updateDisplay pushes a userBehaviorField
 * into the boxes, and getUIData builds a new field from them; both accept only words from 0 to 63.
 * Box changes are forwarded through userBehaviorChanged.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    using navView.dataPacketUserControls;
    using System.Windows.Forms;
    using Garveza.packetLib;

    public class ChildUserCtl_UserBehavior : UserControl
    {
        private bool userBehaviorIsValid;
        private System.ComponentModel.IContainer components;
        private BITDataControl bitDataCtlUserBehavior;

        public event ChangeUserBehaviorDelegate userBehaviorChanged;

        /// <summary>
        /// Label setup must run before the size copy, because the labels and height are set there.
        /// </summary>
        public ChildUserCtl_UserBehavior()
        {
            this.InitializeComponent();

            this.initUserBehaviorBitDataCtl();

            this.Size = this.bitDataCtlUserBehavior.Size;
        }

        /// <summary>
        /// Clears first, so a word above 63 leaves every box unchecked and the method returns
        /// false.
        /// </summary>
        public bool updateDisplay(userBehaviorField userBehavior)
        {
            this.clearDisplay();

            ushort tmpUserBehavior = userBehavior.getUserBehaviorValue();

            this.userBehaviorIsValid = this.validUserBehavior(tmpUserBehavior);

            if (this.userBehaviorIsValid)
            {
                this.bitDataCtlUserBehavior.setBITS(tmpUserBehavior);
            }

            return this.userBehaviorIsValid;
        }

        /// <summary>
        /// Reads the checked bits; for example boxes on bits 0 and 5 give 33, which is accepted,
        /// while any word of 64 or more yields a null field and false.
        /// </summary>
        public bool getUIData(out userBehaviorField o_userBehaviorSwitches)
        {
            ushort tmpUserBehavior = this.bitDataCtlUserBehavior.getCheckedBits();

            this.userBehaviorIsValid = this.validUserBehavior(tmpUserBehavior);

            if (this.userBehaviorIsValid)
            {
                o_userBehaviorSwitches = new userBehaviorField();
                o_userBehaviorSwitches.setUserBehaviorValue(tmpUserBehavior);
            }
            else
            {
                o_userBehaviorSwitches = null;
            }

            return this.userBehaviorIsValid;
        }

        public void clearDisplay()
        {
            this.bitDataCtlUserBehavior.Clear();
        }

        public void enableOrDisableItems(bool isEnabled)
        {
            this.bitDataCtlUserBehavior.Enabled = isEnabled;
        }

        private bool validUserBehavior(ushort userBehaviorWord)
        {
            // Accepts 0 through 63: 63 passes and 64 fails.
            if (userBehaviorWord >= 0 && userBehaviorWord <= 63)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void initUserBehaviorBitDataCtl()
        {
            int displayCnt = 0;

            this.bitDataCtlUserBehavior.enableCheckBoxesOnly(true);
            this.bitDataCtlUserBehavior.setBitsInvisible();
            this.bitDataCtlUserBehavior.enableCheckboxes(true);
            this.bitDataCtlUserBehavior.setTitle("User Behavior Switches");

            // displayCnt counts only the labelled bits, so the third argument has no gaps: if bit
            // 2 were reserved, bit 3 would get index 2.
            for (int iBit = 0; iBit < 16; iBit++)
            {
                string tmpLabel = navViewLib.userBehaviorEnumToString(iBit);
                if (tmpLabel != "reserved")
                {
                    this.bitDataCtlUserBehavior.setLabel(iBit, tmpLabel, displayCnt++);
                }
            }

            // Sizes the bit control for the number of labels actually added.
            this.bitDataCtlUserBehavior.autoSetHeight(displayCnt);
        }

        /// <summary>
        /// Forwards only the sender and drops the checked state; nothing is sent when no handler is
        /// attached.
        /// </summary>
        private void bitDataCtlUserBehavior_bitDataChanged(object sender, bool isChecked)
        {
            if (this.userBehaviorChanged != null)
            {
                this.userBehaviorChanged(sender);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bitDataCtlUserBehavior = new BITDataControl();
            this.SuspendLayout();
            // 
            // bitDataCtlUserBehavior
            // 
            this.bitDataCtlUserBehavior.Dock = DockStyle.Fill;
            this.bitDataCtlUserBehavior.Location = new System.Drawing.Point(0, 0);
            this.bitDataCtlUserBehavior.Name = "bitDataCtlUserBehavior";
            this.bitDataCtlUserBehavior.Size = new System.Drawing.Size(213, 227);
            this.bitDataCtlUserBehavior.TabIndex = 174;
            this.bitDataCtlUserBehavior.bitDataChanged += new checkBox_CheckChanged(this.bitDataCtlUserBehavior_bitDataChanged);
            // 
            // ChildUserCtl_UserBehavior
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.bitDataCtlUserBehavior);
            this.Name = "ChildUserCtl_UserBehavior";
            this.Size = new System.Drawing.Size(213, 227);
            this.ResumeLayout(false);
        }
    }
}
