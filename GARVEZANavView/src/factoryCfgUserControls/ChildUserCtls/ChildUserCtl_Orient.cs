/*
 * A Windows Forms user control lets the user choose forward, right and down axis orientations
 * (labelled X, Y, Z) from three combo boxes, checks them and updates an INVALID label. Callers
 * fill it with updateDisplay, read it back with getUIData, and hear about user edits through
 * orientChanged. All three paths run through validateAllItem. validateAllItem checks each axis
 * string, then checks the combined orientation word, and stores the latest results in the flag
 * fields.
 */
using System;
using Garveza.packetLib;

namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
	/// <summary>
	/// Valid carries the value validateAllItem returned for the three current selections.
	/// </summary>
	public delegate void ValidateOrientDelegate(Object sender, Boolean Valid);

	public class ChildUserCtl_Orient : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Orientation properties
		/// </summary>
		bool orientForwardIsValid;
		/// <summary>
		/// Together with the forward flag, these hold only the outcome of the most recent
		/// validateAllItem call and are overwritten on every call.
		/// </summary>
		bool orientRightIsValid;
		bool orientDownIsValid;
		bool isGoodOrient;

        /// <summary>
        /// The three combo box handlers raise this without a null check, so a handler must be
        /// attached before any selection changes, including changes made by updateDisplay or
        /// clearDisplay.
        /// </summary>
        public event ValidateOrientDelegate orientChanged;

		private System.Windows.Forms.GroupBox grpOrientation;
		private System.Windows.Forms.Label lbl_orientRight;
		private System.Windows.Forms.Label lbl_invalidOrient;
		private System.Windows.Forms.ComboBox comboBox_orientationForward;
		private System.Windows.Forms.Label lbl_orientDown;
		private System.Windows.Forms.ComboBox comboBox_orientationRight;
		private System.Windows.Forms.ComboBox comboBox_orientationDown;
		private System.Windows.Forms.Label lbl_orientForward;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ChildUserCtl_Orient()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Must follow InitializeComponent, because the combo boxes it fills are created there.
            initOrientation();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpOrientation = new System.Windows.Forms.GroupBox();
            this.lbl_orientRight = new System.Windows.Forms.Label();
            this.lbl_invalidOrient = new System.Windows.Forms.Label();
            this.comboBox_orientationForward = new System.Windows.Forms.ComboBox();
            this.lbl_orientDown = new System.Windows.Forms.Label();
            this.comboBox_orientationRight = new System.Windows.Forms.ComboBox();
            this.comboBox_orientationDown = new System.Windows.Forms.ComboBox();
            this.lbl_orientForward = new System.Windows.Forms.Label();
            this.grpOrientation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOrientation
            // 
            this.grpOrientation.Controls.Add(this.lbl_orientRight);
            this.grpOrientation.Controls.Add(this.lbl_invalidOrient);
            this.grpOrientation.Controls.Add(this.comboBox_orientationForward);
            this.grpOrientation.Controls.Add(this.lbl_orientDown);
            this.grpOrientation.Controls.Add(this.comboBox_orientationRight);
            this.grpOrientation.Controls.Add(this.comboBox_orientationDown);
            this.grpOrientation.Controls.Add(this.lbl_orientForward);
            this.grpOrientation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOrientation.Location = new System.Drawing.Point(0, 0);
            this.grpOrientation.Name = "grpOrientation";
            this.grpOrientation.Size = new System.Drawing.Size(205, 60);
            this.grpOrientation.TabIndex = 172;
            this.grpOrientation.TabStop = false;
            this.grpOrientation.Text = "Orientation";
            // 
            // lbl_orientRight
            // 
            this.lbl_orientRight.Location = new System.Drawing.Point(54, 18);
            this.lbl_orientRight.Name = "lbl_orientRight";
            this.lbl_orientRight.Size = new System.Drawing.Size(37, 15);
            this.lbl_orientRight.TabIndex = 168;
            this.lbl_orientRight.Text = "Y";
            // 
            // lbl_invalidOrient
            // 
            this.lbl_invalidOrient.AutoSize = true;
            this.lbl_invalidOrient.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_invalidOrient.ForeColor = System.Drawing.Color.Red;
            this.lbl_invalidOrient.Location = new System.Drawing.Point(144, 33);
            this.lbl_invalidOrient.Name = "lbl_invalidOrient";
            this.lbl_invalidOrient.Size = new System.Drawing.Size(54, 18);
            this.lbl_invalidOrient.TabIndex = 170;
            this.lbl_invalidOrient.Text = "INVALID";
            // 
            // comboBox_orientationForward
            // 
            this.comboBox_orientationForward.FormattingEnabled = true;
            this.comboBox_orientationForward.Location = new System.Drawing.Point(5, 33);
            this.comboBox_orientationForward.Name = "comboBox_orientationForward";
            this.comboBox_orientationForward.Size = new System.Drawing.Size(47, 21);
            this.comboBox_orientationForward.TabIndex = 164;
            this.comboBox_orientationForward.SelectedIndexChanged += new System.EventHandler(this.comboBox_orientationForward_SelectedIndexChanged);
            // 
            // lbl_orientDown
            // 
            this.lbl_orientDown.Location = new System.Drawing.Point(97, 18);
            this.lbl_orientDown.Name = "lbl_orientDown";
            this.lbl_orientDown.Size = new System.Drawing.Size(42, 15);
            this.lbl_orientDown.TabIndex = 169;
            this.lbl_orientDown.Text = "Z";
            // 
            // comboBox_orientationRight
            // 
            this.comboBox_orientationRight.FormattingEnabled = true;
            this.comboBox_orientationRight.Location = new System.Drawing.Point(48, 33);
            this.comboBox_orientationRight.Name = "comboBox_orientationRight";
            this.comboBox_orientationRight.Size = new System.Drawing.Size(47, 21);
            this.comboBox_orientationRight.TabIndex = 165;
            this.comboBox_orientationRight.SelectedIndexChanged += new System.EventHandler(this.comboBox_orientationRight_SelectedIndexChanged);
            // 
            // comboBox_orientationDown
            // 
            this.comboBox_orientationDown.FormattingEnabled = true;
            this.comboBox_orientationDown.Location = new System.Drawing.Point(91, 33);
            this.comboBox_orientationDown.Name = "comboBox_orientationDown";
            this.comboBox_orientationDown.Size = new System.Drawing.Size(47, 21);
            this.comboBox_orientationDown.TabIndex = 166;
            this.comboBox_orientationDown.SelectedIndexChanged += new System.EventHandler(this.comboBox_orientationDown_SelectedIndexChanged);
            // 
            // lbl_orientForward
            // 
            this.lbl_orientForward.Location = new System.Drawing.Point(3, 19);
            this.lbl_orientForward.Name = "lbl_orientForward";
            this.lbl_orientForward.Size = new System.Drawing.Size(51, 13);
            this.lbl_orientForward.TabIndex = 167;
            this.lbl_orientForward.Text = "X";
            // 
            // ChildUserCtl_Orient
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpOrientation);
            this.Name = "ChildUserCtl_Orient";
            this.Size = new System.Drawing.Size(205, 60);
            this.grpOrientation.ResumeLayout(false);
            this.grpOrientation.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        #region public method
        /// <summary>
        /// Clears first, so a null orient leaves all three boxes unselected and returns false.
        /// Otherwise each axis enum is turned into its display string and pushed into its box along
        /// with that string's validity. The selection changes made here can raise orientChanged
        /// through the handlers below.
        /// </summary>
        public bool updateDisplay(orientationField orient)
        {
            clearDisplay();
            if (orient != null)
            {
                string orientationForwardStr = navViewLib.forwardOrientationToString(orient.forwardAxis);
                DealwithComboBox.updateComboBox(comboBox_orientationForward, orientationForwardStr, validOrientationStr(orientationForwardStr));
                string orientationRightStr = navViewLib.rightOrientationToString(orient.rightAxis);
                DealwithComboBox.updateComboBox(comboBox_orientationRight, orientationRightStr, validOrientationStr(orientationRightStr));
                string orientationDownStr = navViewLib.downOrientationToString(orient.downAxis);
                DealwithComboBox.updateComboBox(comboBox_orientationDown, orientationDownStr, validOrientationStr(orientationDownStr));
                // True only when all three strings are among the six accepted ones and the
                // combined word also passes.
                return validateAllItem(new string[] { orientationForwardStr, orientationRightStr,  orientationDownStr});
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The out parameter is assigned on both branches: a new orientationField when the current
        /// selections validate, otherwise null with a false return.
        /// </summary>
        public bool getUIData(out orientationField o_orientation)
        {
            string[] orientationStr = new string[] { DealwithComboBox.getStringFromComboBox(comboBox_orientationForward), 
                DealwithComboBox.getStringFromComboBox(comboBox_orientationRight), 
                DealwithComboBox.getStringFromComboBox(comboBox_orientationDown) };
            if (validateAllItem(orientationStr))
            {
                o_orientation = new orientationField();
                // Builds a separate object from the one validateAllItem builds internally, so the
                // caller gets its own instance.
                o_orientation.setOrientationWord(navViewLib.forwardOrientationStringToEnum(orientationStr[0]),
                                                navViewLib.rightOrientationStringToEnum(orientationStr[1]),
                                                navViewLib.downOrientationStringToEnum(orientationStr[2]));
                return true;
            }
            else
            {
                o_orientation = null;
                return false;
            }
        }

        /// <summary>
        /// Setting SelectedItem to null deselects each box; the label is made visible directly
        /// because with nothing selected the orientation cannot be valid.
        /// </summary>
        public void clearDisplay()
        {
            comboBox_orientationForward.SelectedItem = null;
            comboBox_orientationRight.SelectedItem = null;
            comboBox_orientationDown.SelectedItem = null;

            lbl_invalidOrient.Visible = true;
        }

        /// <summary>
        /// Only the combo boxes are toggled; labels and the group box keep their state.
        /// </summary>
        public void enableOrDisableItems(bool isEnabled)
        {
            comboBox_orientationForward.Enabled = isEnabled;
            comboBox_orientationRight.Enabled = isEnabled;
            comboBox_orientationDown.Enabled = isEnabled;
        }

        public void setTitle(string newTitle)
        {
            grpOrientation.Text = newTitle;
        }

        /// <summary>
        /// Expects at least three strings in the order forward, right, down; a shorter array throws
        /// IndexOutOfRangeException. A null entry simply fails the string check.
        /// </summary>
        public bool validateAllItem(string[] orientationStr)
        {
            // Each validOrientationStr call updates the label, so the last call wins. For "+Ux",
            // "bogus", "-Uz" the label is updated with true, false, true, leaving it in the valid
            // state.
            orientForwardIsValid = validOrientationStr(orientationStr[0]);
            orientRightIsValid = validOrientationStr(orientationStr[1]);
            orientDownIsValid = validOrientationStr(orientationStr[2]);
            if (orientForwardIsValid && orientRightIsValid && orientDownIsValid)
            {
                orientationField finalOrientation = new orientationField();
                finalOrientation.setOrientationWord(navViewLib.forwardOrientationStringToEnum(orientationStr[0]),
                                                navViewLib.rightOrientationStringToEnum(orientationStr[1]),
                                                navViewLib.downOrientationStringToEnum(orientationStr[2]));
                // When every string passes, validOrientation makes the final label update, so the
                // label follows the combined check.
                isGoodOrient = validOrientation(finalOrientation.getOrientationWord());
            }
            else
            {
                isGoodOrient = false;
                // Needed because the per-string calls above may have left the label valid even
                // though one axis failed, as in the "+Ux", "bogus", "-Uz" case.
                DealWithInvalidLabel.showInvalidLbl(lbl_invalidOrient, false);
            }
            // Since isGoodOrient is false whenever any string fails, this equals isGoodOrient.
            return (orientForwardIsValid && orientRightIsValid && orientDownIsValid && isGoodOrient);
        }
        #endregion

        #region private method
        /// <summary>
        /// Accepts exactly six strings by case-sensitive equality; null, empty or any other text
        /// gives false. It also passes the result to the label as a side effect.
        /// </summary>
        private bool validOrientationStr(string orientationStr)
        {
            bool validOrientation = true;
            if ((orientationStr == "+Ux") || (orientationStr == "-Ux") || (orientationStr == "+Uy") ||
                (orientationStr == "-Uy") || (orientationStr == "+Uz") || (orientationStr == "-Uz"))
            {
                validOrientation = true;
            }
            else
            {
                validOrientation = false;
            }
            // Calling this on every check is why validateAllItem has to set the label again after
            // its own checks.
            DealWithInvalidLabel.showInvalidLbl(lbl_invalidOrient, validOrientation);

            return validOrientation;
        }

        /// <summary>
        /// The decision rests entirely on orientationField.checkGoodOrientationWord; this wrapper
        /// only adds the label update.
        /// </summary>
        private bool validOrientation(ushort orientation)
        {
            bool returnValue = true;
            if (orientationField.checkGoodOrientationWord(orientation))
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            DealWithInvalidLabel.showInvalidLbl(lbl_invalidOrient, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Fills each box with six entries from the navViewLib converters. Those entries can pass
        /// validOrientationStr only if the converters return the six accepted strings.
        /// </summary>
        private void initOrientation()
        {
            // The order differs per box: forward lists X first, right lists Y first and down lists
            // Z first. itemPosition is reset before each box so inserts start at index 0.
            int itemPosition = 0;
            comboBox_orientationForward.Items.Clear();
            comboBox_orientationForward.Items.Insert(itemPosition++, navViewLib.forwardOrientationToString(orientationField.forwardOrientationEnum.posX));
            comboBox_orientationForward.Items.Insert(itemPosition++, navViewLib.forwardOrientationToString(orientationField.forwardOrientationEnum.negX));
            comboBox_orientationForward.Items.Insert(itemPosition++, navViewLib.forwardOrientationToString(orientationField.forwardOrientationEnum.posY));
            comboBox_orientationForward.Items.Insert(itemPosition++, navViewLib.forwardOrientationToString(orientationField.forwardOrientationEnum.negY));
            comboBox_orientationForward.Items.Insert(itemPosition++, navViewLib.forwardOrientationToString(orientationField.forwardOrientationEnum.posZ));
            comboBox_orientationForward.Items.Insert(itemPosition++, navViewLib.forwardOrientationToString(orientationField.forwardOrientationEnum.negZ));
            
            itemPosition = 0;
            comboBox_orientationRight.Items.Clear();
            comboBox_orientationRight.Items.Insert(itemPosition++, navViewLib.rightOrientationToString(orientationField.rightOrientationEnum.posY));
            comboBox_orientationRight.Items.Insert(itemPosition++, navViewLib.rightOrientationToString(orientationField.rightOrientationEnum.negY));
            comboBox_orientationRight.Items.Insert(itemPosition++, navViewLib.rightOrientationToString(orientationField.rightOrientationEnum.posX));
            comboBox_orientationRight.Items.Insert(itemPosition++, navViewLib.rightOrientationToString(orientationField.rightOrientationEnum.negX));
            comboBox_orientationRight.Items.Insert(itemPosition++, navViewLib.rightOrientationToString(orientationField.rightOrientationEnum.posZ));
            comboBox_orientationRight.Items.Insert(itemPosition++, navViewLib.rightOrientationToString(orientationField.rightOrientationEnum.negZ));

            itemPosition = 0;
            comboBox_orientationDown.Items.Clear();
            comboBox_orientationDown.Items.Insert(itemPosition++, navViewLib.downOrientationToString(orientationField.downOrientationEnum.posZ));
            comboBox_orientationDown.Items.Insert(itemPosition++, navViewLib.downOrientationToString(orientationField.downOrientationEnum.negZ));
            comboBox_orientationDown.Items.Insert(itemPosition++, navViewLib.downOrientationToString(orientationField.downOrientationEnum.posX));
            comboBox_orientationDown.Items.Insert(itemPosition++, navViewLib.downOrientationToString(orientationField.downOrientationEnum.negX));
            comboBox_orientationDown.Items.Insert(itemPosition++, navViewLib.downOrientationToString(orientationField.downOrientationEnum.posY));
            comboBox_orientationDown.Items.Insert(itemPosition++, navViewLib.downOrientationToString(orientationField.downOrientationEnum.negY));
        }
        #endregion

        /// <summary>
        /// Re-validates all three boxes, not just this one, because the combined orientation
        /// depends on every axis.
        /// </summary>
        private void comboBox_orientationForward_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Boolean retVal = validateAllItem(new string[] { DealwithComboBox.getStringFromComboBox(comboBox_orientationForward),
                                                            DealwithComboBox.getStringFromComboBox(comboBox_orientationRight),
                                                            DealwithComboBox.getStringFromComboBox(comboBox_orientationDown) });
            orientChanged(sender, retVal);
        }

        /// <summary>
        /// Same check and notification as the forward handler. sender identifies which box changed.
        /// </summary>
        private void comboBox_orientationRight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Boolean retVal = validateAllItem(new string[]{ DealwithComboBox.getStringFromComboBox(comboBox_orientationForward),
                                                            DealwithComboBox.getStringFromComboBox(comboBox_orientationRight),
                                                            DealwithComboBox.getStringFromComboBox(comboBox_orientationDown) });
            orientChanged(sender, retVal);
        }

        /// <summary>
        /// Same check and notification as the other two handlers, run when the down selection
        /// changes.
        /// </summary>
        private void comboBox_orientationDown_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Boolean retVal = validateAllItem(new string[] { DealwithComboBox.getStringFromComboBox(comboBox_orientationForward),
                                                            DealwithComboBox.getStringFromComboBox(comboBox_orientationRight),
                                                            DealwithComboBox.getStringFromComboBox(comboBox_orientationDown) });
            orientChanged(sender, retVal);
        }
    }
}
