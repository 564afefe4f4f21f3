/*
 * Eight row controls are collected into fieldRows in display order, so the row at index i is
 * reported to the user as row i+1. Each button packs the checked rows into one fieldsUserInputData
 * and passes it to fieldsCmdRespHandler. The host sends back the outcome through UpdateDisplay,
 * which matches returned values to rows by field number. While a command is in progress the host
 * can lock the inputs with enableOrDisableAll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView.factoryCfgUserControls;

namespace GARVEZA.NavView
{
    /// <summary>
    /// "Field Settings (Advanced)": gets, reads (EEPROM), sets or writes (EEPROM) any configuration
    /// fields by number. Each checked row gives a hex field number and, for Set and Write, a hex
    /// value. Requests go to fieldsCmdRespHandler with source eFieldsSource_advancedFieldsCmdResp;
    /// the host shows progress through showStatus, ClearUsedReadText and enableOrDisableAll and
    /// the result through UpdateDisplay. Closing only hides the form.
    /// </summary>
    public class advancedFieldsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Called directly from sendFieldsRequest on the UI thread, so the host must assign
        /// fieldsCmdRespHandler before any button is pressed.
        /// </summary>
        public delegate void fieldsButtonDelegate(navViewApp.fieldsUserInputData userInput);
        public fieldsButtonDelegate fieldsCmdRespHandler;

        /// <summary>
        /// The array order sets both the row numbers shown in error messages and the order of
        /// fields in a request.
        /// </summary>
        private AdvancedFieldSettingCtl[] fieldRows;
        private System.ComponentModel.IContainer components = null;

        public advancedFieldsForm()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the row controls are created there.
            fieldRows = new AdvancedFieldSettingCtl[] { advancedFieldSettingCtl1, advancedFieldSettingCtl2, advancedFieldSettingCtl3, advancedFieldSettingCtl4, advancedFieldSettingCtl5, advancedFieldSettingCtl6, advancedFieldSettingCtl7, advancedFieldSettingCtl8 };
        }

        #region Member Function
        public void showStatus(string inStr)
        {
            txtStatus.Text = inStr;
        }

        public void enableOrDisableAll(bool isEnabled)
        {
            // Disabling the group disables every row inside it. Done stays enabled, so the form
            // can still be hidden while a command runs.
            grpFields.Enabled = isEnabled;
            btnGet.Enabled = isEnabled;
            btnRead.Enabled = isEnabled;
            btnSet.Enabled = isEnabled;
            btnWrite.Enabled = isEnabled;
        }

        /// <summary>
        /// Clears the read value of every checked row.
        /// </summary>
        public void ClearUsedReadText()
        {
            foreach (AdvancedFieldSettingCtl tmpRow in fieldRows)
            {
                // Unchecked rows keep their old read text.
                if (tmpRow.Used)
                {
                    tmpRow.clearReadText();
                }
            }
        }

        /// <summary>
        /// Shows Success or Fail, and puts each value of a get or read reply into every checked row
        /// with that field number.
        /// </summary>
        public void UpdateDisplay(navViewApp.fieldsCmdResponse dataStruct)
        {
            UInt16 tmpField;

            // The status is set first from the success flag; a parse failure below overwrites it
            // with Fail.
            if (dataStruct.success)
            {
                showStatus("Success");
            }
            else
            {
                showStatus("Fail");
            }

            foreach (packet tmpPacket in dataStruct.receivedPackets)
            {
                // Replies with any other id affect only the status and write nothing into the
                // rows.
                if ((tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS) ||
                    (tmpPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS))
                {
                    try
                    {
                        // Any exception while parsing or applying this packet shows Fail. Values
                        // already placed from this or earlier packets stay, and later packets are
                        // still processed.
                        fieldAndDataRxPacket tmpFieldDataPacket = new fieldAndDataRxPacket(tmpPacket);

                        // Each returned field goes to every checked row with that number, so
                        // duplicates are all filled. For example, if rows 1 and 4 both hold
                        // 0x0003, both show its value.
                        for (int i = 0; i < tmpFieldDataPacket.numFields; i++)
                        {
                            foreach (AdvancedFieldSettingCtl tmpRow in fieldRows)
                            {
                                // A checked row whose field text is not valid hex is skipped here
                                // rather than failing the reply.
                                if (tmpRow.Used && tmpRow.getFieldData(out tmpField) &&
                                    (tmpField == tmpFieldDataPacket.getFieldTypeRaw(i)))
                                {
                                    tmpRow.updateDisplay(tmpFieldDataPacket.getFieldValue(i));
                                }
                            }
                        }
                    }
                    catch
                    {
                        showStatus("Fail");
                    }
                }
            }
        }

        /// <summary>
        /// Builds the request from the checked rows, in row order, and sends it. Nothing is sent
        /// when no row is checked or a checked row has no valid hex field (or value, when
        /// withValues is set).
        /// </summary>
        private void sendFieldsRequest(garvezaPacketEnum cmdPacketType, bool withValues)
        {
            navViewApp.fieldsUserInputData userInput = new navViewApp.fieldsUserInputData();
            UInt16[] tmpData;
            UInt16 tmpField;
            // A byte is enough, since at most eight rows can be counted.
            byte fieldCount = 0;

            for (int i = 0; i < fieldRows.Length; i++)
            {
                if (!fieldRows[i].Used)
                {
                    continue;
                }
                if (withValues)
                {
                    // On success tmpData[0] holds the field number and tmpData[1] the value.
                    if (!fieldRows[i].getFieldsAndWritingData(out tmpData))
                    {
                        showStatus("Invalid field or value in row " + (i + 1).ToString());
                        // Nothing is sent: the fields already copied into userInput are discarded
                        // along with it.
                        return;
                    }
                    // Fields are indexed by fieldCount, not i, so checked rows are packed with no
                    // gaps. With rows 2 and 5 checked, they become fields[0] and fields[1], and
                    // numFieldsUsed is 2.
                    userInput.fields[fieldCount].type = (configFieldsEnum)tmpData[0];
                    userInput.fields[fieldCount].data = tmpData[1];
                }
                else
                {
                    if (!fieldRows[i].getFieldData(out tmpField))
                    {
                        showStatus("Invalid field in row " + (i + 1).ToString());
                        return;
                    }
                    // For Get and Read only the field number is filled, and data is left at its
                    // default.
                    userInput.fields[fieldCount].type = (configFieldsEnum)tmpField;
                }
                fieldCount++;
            }

            // This catches the case where every row is unchecked; invalid rows have already
            // returned above.
            if (fieldCount == 0)
            {
                showStatus("No field selected");
                return;
            }

            userInput.numFieldsUsed = fieldCount;
            userInput.cmdPacketType = cmdPacketType;
            // Marks the request as coming from this form rather than from another fields source.
            userInput.fieldsSource = navViewApp.fieldsSourceEnum.eFieldsSource_advancedFieldsCmdResp;

            fieldsCmdRespHandler(userInput);
        }
        #endregion

        #region control event
        private void btnGet_Click(object sender, EventArgs e)
        {
            sendFieldsRequest(garvezaPacketEnum.GARVEZA_PACKET_GET_FIELDS, false);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            sendFieldsRequest(garvezaPacketEnum.GARVEZA_PACKET_READ_FIELDS, false);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            sendFieldsRequest(garvezaPacketEnum.GARVEZA_PACKET_SET_FIELDS, true);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            sendFieldsRequest(garvezaPacketEnum.GARVEZA_PACKET_WRITE_FIELDS, true);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The host keeps one instance, so the close box and Done only hide the form. Shown modal,
        /// the close itself only hides it (under Mono a cancelled close of a modal form leaves its
        /// owner disabled).
        /// </summary>
        private void advancedFieldsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for any other reason, such as the application exiting, are allowed to go
            // ahead and dispose the form.
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                // Hiding after the cancel keeps this instance and the row contents for the next
                // Show.
                this.Visible = false;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rows are stacked 28 pixels apart, from y=40 to y=236, inside grpFields. Rows 2 to 8
        /// start unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFields = new System.Windows.Forms.GroupBox();
            this.lblUse = new System.Windows.Forms.Label();
            this.lblField = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.lblWrite = new System.Windows.Forms.Label();
            this.advancedFieldSettingCtl1 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.advancedFieldSettingCtl2 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.advancedFieldSettingCtl3 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.advancedFieldSettingCtl4 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.advancedFieldSettingCtl5 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.advancedFieldSettingCtl6 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.advancedFieldSettingCtl7 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.advancedFieldSettingCtl8 = new GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.lblStatusTitle = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.grpFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFields
            // 
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl8);
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl7);
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl6);
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl5);
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl4);
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl3);
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl2);
            this.grpFields.Controls.Add(this.advancedFieldSettingCtl1);
            this.grpFields.Controls.Add(this.lblWrite);
            this.grpFields.Controls.Add(this.lblRead);
            this.grpFields.Controls.Add(this.lblField);
            this.grpFields.Controls.Add(this.lblUse);
            this.grpFields.Location = new System.Drawing.Point(12, 12);
            this.grpFields.Name = "grpFields";
            this.grpFields.Size = new System.Drawing.Size(350, 268);
            this.grpFields.TabIndex = 0;
            this.grpFields.TabStop = false;
            this.grpFields.Text = "Fields";
            // 
            // lblUse
            // 
            this.lblUse.AutoSize = true;
            this.lblUse.Location = new System.Drawing.Point(4, 20);
            this.lblUse.Name = "lblUse";
            this.lblUse.Size = new System.Drawing.Size(26, 13);
            this.lblUse.TabIndex = 0;
            this.lblUse.Text = "Use";
            // 
            // lblField
            // 
            this.lblField.AutoSize = true;
            this.lblField.Location = new System.Drawing.Point(60, 20);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(57, 13);
            this.lblField.TabIndex = 1;
            this.lblField.Text = "Field (hex)";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(164, 20);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(59, 13);
            this.lblRead.TabIndex = 2;
            this.lblRead.Text = "Read (hex)";
            // 
            // lblWrite
            // 
            this.lblWrite.AutoSize = true;
            this.lblWrite.Location = new System.Drawing.Point(260, 20);
            this.lblWrite.Name = "lblWrite";
            this.lblWrite.Size = new System.Drawing.Size(58, 13);
            this.lblWrite.TabIndex = 3;
            this.lblWrite.Text = "Write (hex)";
            // 
            // advancedFieldSettingCtl1
            // 
            this.advancedFieldSettingCtl1.Location = new System.Drawing.Point(8, 40);
            this.advancedFieldSettingCtl1.Name = "advancedFieldSettingCtl1";
            this.advancedFieldSettingCtl1.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl1.TabIndex = 4;
            // 
            // advancedFieldSettingCtl2
            // 
            this.advancedFieldSettingCtl2.Location = new System.Drawing.Point(8, 68);
            this.advancedFieldSettingCtl2.Name = "advancedFieldSettingCtl2";
            this.advancedFieldSettingCtl2.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl2.TabIndex = 5;
            this.advancedFieldSettingCtl2.Used = false;
            // 
            // advancedFieldSettingCtl3
            // 
            this.advancedFieldSettingCtl3.Location = new System.Drawing.Point(8, 96);
            this.advancedFieldSettingCtl3.Name = "advancedFieldSettingCtl3";
            this.advancedFieldSettingCtl3.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl3.TabIndex = 6;
            this.advancedFieldSettingCtl3.Used = false;
            // 
            // advancedFieldSettingCtl4
            // 
            this.advancedFieldSettingCtl4.Location = new System.Drawing.Point(8, 124);
            this.advancedFieldSettingCtl4.Name = "advancedFieldSettingCtl4";
            this.advancedFieldSettingCtl4.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl4.TabIndex = 7;
            this.advancedFieldSettingCtl4.Used = false;
            // 
            // advancedFieldSettingCtl5
            // 
            this.advancedFieldSettingCtl5.Location = new System.Drawing.Point(8, 152);
            this.advancedFieldSettingCtl5.Name = "advancedFieldSettingCtl5";
            this.advancedFieldSettingCtl5.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl5.TabIndex = 8;
            this.advancedFieldSettingCtl5.Used = false;
            // 
            // advancedFieldSettingCtl6
            // 
            this.advancedFieldSettingCtl6.Location = new System.Drawing.Point(8, 180);
            this.advancedFieldSettingCtl6.Name = "advancedFieldSettingCtl6";
            this.advancedFieldSettingCtl6.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl6.TabIndex = 9;
            this.advancedFieldSettingCtl6.Used = false;
            // 
            // advancedFieldSettingCtl7
            // 
            this.advancedFieldSettingCtl7.Location = new System.Drawing.Point(8, 208);
            this.advancedFieldSettingCtl7.Name = "advancedFieldSettingCtl7";
            this.advancedFieldSettingCtl7.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl7.TabIndex = 10;
            this.advancedFieldSettingCtl7.Used = false;
            // 
            // advancedFieldSettingCtl8
            // 
            this.advancedFieldSettingCtl8.Location = new System.Drawing.Point(8, 236);
            this.advancedFieldSettingCtl8.Name = "advancedFieldSettingCtl8";
            this.advancedFieldSettingCtl8.Size = new System.Drawing.Size(332, 26);
            this.advancedFieldSettingCtl8.TabIndex = 11;
            this.advancedFieldSettingCtl8.Used = false;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(12, 290);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(65, 27);
            this.btnGet.TabIndex = 1;
            this.btnGet.Text = "&Get";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(83, 290);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(65, 27);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "&Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(154, 290);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(65, 27);
            this.btnSet.TabIndex = 3;
            this.btnSet.Text = "&Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(225, 290);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(65, 27);
            this.btnWrite.TabIndex = 4;
            this.btnWrite.Text = "&Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(297, 290);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(65, 27);
            this.btnDone.TabIndex = 5;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lblStatusTitle
            // 
            this.lblStatusTitle.AutoSize = true;
            this.lblStatusTitle.Location = new System.Drawing.Point(12, 333);
            this.lblStatusTitle.Name = "lblStatusTitle";
            this.lblStatusTitle.Size = new System.Drawing.Size(40, 13);
            this.lblStatusTitle.TabIndex = 6;
            this.lblStatusTitle.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtStatus.Location = new System.Drawing.Point(60, 330);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(302, 20);
            this.txtStatus.TabIndex = 7;
            this.txtStatus.TabStop = false;
            // 
            // advancedFieldsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 362);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatusTitle);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.grpFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "advancedFieldsForm";
            this.Text = "Field Settings (Advanced)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.advancedFieldsForm_FormClosing);
            this.grpFields.ResumeLayout(false);
            this.grpFields.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grpFields;
        private System.Windows.Forms.Label lblUse;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.Label lblWrite;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl1;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl2;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl3;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl4;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl5;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl6;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl7;
        private GARVEZA.NavView.factoryCfgUserControls.AdvancedFieldSettingCtl advancedFieldSettingCtl8;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Label lblStatusTitle;
        private System.Windows.Forms.TextBox txtStatus;
    }
}
