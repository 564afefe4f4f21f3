/*
 * Lets the user pick a word range, edit its hex values in a grid and send read, write, clear and
 * lock requests through delegates the host assigns. The two range spinners drive rebuildGrid,
 * which lays out one address row per word. A read reply rebuilds the grid to the words actually
 * returned and fills the data column, while a write takes the data column back out of the grid.
 * The form never talks to the device itself: each button builds a request and calls a handler, and
 * the host later reports the outcome through showStatus and one of the updateGUI overloads.
 * Between request and reply, disableDisplay greys out every control except Done.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Garveza.packetLib;

namespace GARVEZA.NavView
{
    /// <summary>
    /// "EEPROM Settings (Advanced)": reads and writes a range of EEPROM words, clears the whole
    /// EEPROM, and locks, unlocks or detects the lock state. Requests go to the three handlers,
    /// which the host points at its EEPROM command starts; the host shows progress through
    /// showStatus and disableDisplay, and the result through updateGUI and enableDisplay. The grid
    /// always lists the words of the chosen range. Closing only hides the form.
    /// </summary>
    public class eepromSettingsForm : System.Windows.Forms.Form
    {
        public delegate void eepromButtonDelegate(navViewApp.eepromUserInputData userInput);
        public delegate void eepromClearButtonDelegate();
        public delegate void eepromLockOrUnlockButtonDelegate(navViewApp.eepromLockOrUnlockEnum lockOrUnlock);
        /// <summary>
        /// The three handlers are called directly with no null check, so the host must assign all
        /// of them before any button is clicked; clicking a button whose handler is unassigned
        /// throws NullReferenceException.
        /// </summary>
        public eepromButtonDelegate eepromCmdRespHandler;
        public eepromClearButtonDelegate eepromClearCmdRespHandler;
        public eepromLockOrUnlockButtonDelegate eepromLockOrUnlockCmdRespHandler;

        /// <summary>
        /// A write goes out as one packet, which holds at most 126 words (as a read packet).
        /// </summary>
        private const int maxWriteWords = 126;
        /// <summary>
        /// Nothing in InitializeComponent creates this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public eepromSettingsForm()
        {
            InitializeComponent();
            // The designer sets the word count to 16 before it hooks ValueChanged, so no event
            // builds the first grid; this call lays out rows 000 to 00F for the default range.
            rebuildGrid((UInt32)numericStartAddr.Value, (UInt32)numericNumWords.Value);
        }

        #region Member Function
        public void showStatus(string inStr)
        {
            txtStatus.Text = inStr;
        }

        public void disableDisplay()
        {
            enableOrDisableItems(false);
        }

        public void enableDisplay()
        {
            enableOrDisableItems(true);
        }

        /// <summary>
        /// Read: fills the grid with the words read. Write: shows the result only.
        /// </summary>
        public void updateGUI(navViewApp.eepromCmdResponse dataStruct)
        {
            // Any command type other than a read is reported as a write result.
            if (dataStruct.userInput.eepromCmdType == garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM)
            {
                Int32 numWordsRead;
                // numWordsRead can be smaller than the requested length; the grid is rebuilt to
                // that size, so rows past what arrived are dropped rather than left blank.
                UInt16[] eepromData = dataStruct.getAllEepromData((UInt16)dataStruct.userInput.eepromStartAddr, (Int32)dataStruct.userInput.numReadlength, out numWordsRead);

                rebuildGrid(dataStruct.userInput.eepromStartAddr, (UInt32)numWordsRead);
                for (int i = 0; i < numWordsRead; i++)
                {
                    // Each word is shown as four uppercase hex digits, e.g. 10 becomes 000A, the
                    // same form btnWrite parses back.
                    dataGridViewEeprom.Rows[i].Cells[1].Value = eepromData[i].ToString("X4");
                }

                // A read that reports success but returns no words still counts as a failure.
                if (dataStruct.success && (numWordsRead > 0))
                {
                    showStatus("Read Success");
                }
                else
                {
                    showStatus("Read Fail");
                }
            }
            else
            {
                if (dataStruct.success)
                {
                    showStatus("Write Success");
                }
                else
                {
                    showStatus("Write Fail");
                }
            }
        }

        public void updateGUI(navViewApp.eepromClearCmdResponse dataStruct)
        {
            if (dataStruct.success)
            {
                showStatus("Clear Success");
            }
            else
            {
                showStatus("Clear Fail");
            }
        }

        public void updateGUI(navViewApp.eepromLockOrUnlockCmdResponse dataStruct)
        {
            // A lockOrUnlock value outside the three cases leaves the status text unchanged.
            switch (dataStruct.lockOrUnlock)
            {
                case navViewApp.eepromLockOrUnlockEnum.eepromLock:
                    showStatus(dataStruct.success ? "Lock Success" : "Lock Fail");
                    break;
                case navViewApp.eepromLockOrUnlockEnum.eepromUnlock:
                    showStatus(dataStruct.success ? "Unlock Success" : "Unlock Fail");
                    break;
                case navViewApp.eepromLockOrUnlockEnum.eepromDetectLockOrUnlock:
                    switch (dataStruct.detectIsLocked)
                    {
                        case navViewApp.eepromDetectLockOrUnlockResultEnnum.locked:
                            showStatus("EEPROM is locked");
                            break;
                        case navViewApp.eepromDetectLockOrUnlockResultEnnum.unlocked:
                            showStatus("EEPROM is unlocked");
                            break;
                        default:
                            // Any detect result other than locked or unlocked ends up here.
                            showStatus("Detect Fail");
                            break;
                    }
                    break;
            }
        }

        private void enableOrDisableItems(bool isEnabled)
        {
            // btnDone is left out, so the form can still be closed while a request is pending.
            grpRange.Enabled = isEnabled;
            dataGridViewEeprom.Enabled = isEnabled;
            btnRead.Enabled = isEnabled;
            btnWrite.Enabled = isEnabled;
            btnClear.Enabled = isEnabled;
            btnLock.Enabled = isEnabled;
            btnUnlock.Enabled = isEnabled;
            btnDetect.Enabled = isEnabled;
        }

        /// <summary>
        /// One row per word from startAddr, cut at the last EEPROM word; the data column is empty.
        /// </summary>
        private void rebuildGrid(UInt32 startAddr, UInt32 numWords)
        {
            dataGridViewEeprom.Rows.Clear();
            // Rows run from startAddr for numWords addresses but stop after eepromAddrMax, so a
            // range that passes the end of the EEPROM yields fewer rows than the spinner shows.
            for (UInt32 addr = startAddr; (addr < startAddr + numWords) && (addr <= navViewApp.eepromAddrRange.eepromAddrMax); addr++)
            {
                // Addresses are written as three hex digits (0x1A shows as 01A); btnWrite reads
                // the start address back from this text.
                dataGridViewEeprom.Rows.Add(addr.ToString("X3"), "");
            }
        }
        #endregion

        #region control event
        private void numericRange_ValueChanged(object sender, EventArgs e)
        {
            // Every change of start or count clears the data column, discarding read or typed
            // values.
            rebuildGrid((UInt32)numericStartAddr.Value, (UInt32)numericNumWords.Value);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            navViewApp.eepromUserInputData userInput = new navViewApp.eepromUserInputData();
            userInput.eepromCmdType = garvezaPacketEnum.GARVEZA_PACKET_READ_EEPROM;
            userInput.eepromStartAddr = (UInt32)numericStartAddr.Value;
            userInput.numReadlength = (UInt32)numericNumWords.Value;

            // The reply arrives later through updateGUI; this click does not wait for it.
            eepromCmdRespHandler(userInput);
        }

        /// <summary>
        /// Writes the data column of every row, from the first row's address. Every row must hold
        /// a hex word.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            int numWords = dataGridViewEeprom.Rows.Count;
            // The row count, not the spinner, decides the size, since rebuildGrid may have cut the
            // range short. A range of 200 words sends nothing and only shows the limit.
            if ((numWords == 0) || (numWords > maxWriteWords))
            {
                showStatus("Write 1 to " + maxWriteWords.ToString() + " words");
                return;
            }

            UInt16[] wordsToWrite = new UInt16[numWords];
            for (int i = 0; i < numWords; i++)
            {
                object cellValue = dataGridViewEeprom.Rows[i].Cells[1].Value;
                // Cells start as empty strings, which fail TryParse, so after any range change
                // every data cell must be filled before a write goes out. Upper or lower case hex
                // is accepted, and the first bad row stops the write without sending anything.
                if ((cellValue == null) ||
                    !UInt16.TryParse(cellValue.ToString().Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out wordsToWrite[i]))
                {
                    showStatus("Invalid data at address " + dataGridViewEeprom.Rows[i].Cells[0].Value);
                    return;
                }
            }

            navViewApp.eepromUserInputData userInput = new navViewApp.eepromUserInputData();
            userInput.eepromCmdType = garvezaPacketEnum.GARVEZA_PACKET_WRITE_EEPROM;
            // The first row's address text, e.g. 010, parses as hex to 16; the words follow from
            // there in row order.
            userInput.eepromStartAddr = UInt32.Parse(dataGridViewEeprom.Rows[0].Cells[0].Value.ToString(), NumberStyles.HexNumber);
            userInput.wordsToWriteEeprom = wordsToWrite;

            eepromCmdRespHandler(userInput);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only an explicit Yes sends the clear request.
            if (MessageBox.Show("Set every EEPROM word to FFFF?", "Clear EEPROM", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                eepromClearCmdRespHandler();
            }
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            eepromLockOrUnlockCmdRespHandler(navViewApp.eepromLockOrUnlockEnum.eepromLock);
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            eepromLockOrUnlockCmdRespHandler(navViewApp.eepromLockOrUnlockEnum.eepromUnlock);
        }

        private void btnDetect_Click(object sender, EventArgs e)
        {
            eepromLockOrUnlockCmdRespHandler(navViewApp.eepromLockOrUnlockEnum.eepromDetectLockOrUnlock);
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
        private void eepromSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes by the user are cancelled; other reasons, such as application shutdown
            // or the owner closing, still close the form for real.
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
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

        private void InitializeComponent()
        {
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.lblStartAddr = new System.Windows.Forms.Label();
            this.numericStartAddr = new System.Windows.Forms.NumericUpDown();
            this.lblNumWords = new System.Windows.Forms.Label();
            this.numericNumWords = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewEeprom = new System.Windows.Forms.DataGridView();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            this.btnUnlock = new System.Windows.Forms.Button();
            this.btnDetect = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.lblStatusTitle = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.grpRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStartAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumWords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEeprom)).BeginInit();
            this.SuspendLayout();
            // 
            // grpRange
            // 
            this.grpRange.Controls.Add(this.numericNumWords);
            this.grpRange.Controls.Add(this.lblNumWords);
            this.grpRange.Controls.Add(this.numericStartAddr);
            this.grpRange.Controls.Add(this.lblStartAddr);
            this.grpRange.Location = new System.Drawing.Point(12, 12);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(396, 52);
            this.grpRange.TabIndex = 0;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "Word Range";
            // 
            // lblStartAddr
            // 
            this.lblStartAddr.AutoSize = true;
            this.lblStartAddr.Location = new System.Drawing.Point(8, 22);
            this.lblStartAddr.Name = "lblStartAddr";
            this.lblStartAddr.Size = new System.Drawing.Size(101, 13);
            this.lblStartAddr.TabIndex = 0;
            this.lblStartAddr.Text = "Start Address (hex)";
            // 
            // numericStartAddr
            // 
            this.numericStartAddr.Hexadecimal = true;
            this.numericStartAddr.Location = new System.Drawing.Point(120, 20);
            this.numericStartAddr.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericStartAddr.Name = "numericStartAddr";
            this.numericStartAddr.Size = new System.Drawing.Size(70, 20);
            this.numericStartAddr.TabIndex = 1;
            this.numericStartAddr.ValueChanged += new System.EventHandler(this.numericRange_ValueChanged);
            // 
            // lblNumWords
            // 
            this.lblNumWords.AutoSize = true;
            this.lblNumWords.Location = new System.Drawing.Point(210, 22);
            this.lblNumWords.Name = "lblNumWords";
            this.lblNumWords.Size = new System.Drawing.Size(89, 13);
            this.lblNumWords.TabIndex = 2;
            this.lblNumWords.Text = "Number of Words";
            // 
            // numericNumWords
            // 
            this.numericNumWords.Location = new System.Drawing.Point(310, 20);
            this.numericNumWords.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numericNumWords.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericNumWords.Name = "numericNumWords";
            this.numericNumWords.Size = new System.Drawing.Size(70, 20);
            this.numericNumWords.TabIndex = 3;
            this.numericNumWords.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericNumWords.ValueChanged += new System.EventHandler(this.numericRange_ValueChanged);
            // 
            // dataGridViewEeprom
            // 
            this.dataGridViewEeprom.AllowUserToAddRows = false;
            this.dataGridViewEeprom.AllowUserToDeleteRows = false;
            this.dataGridViewEeprom.AllowUserToResizeRows = false;
            this.dataGridViewEeprom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEeprom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAddress,
            this.colData});
            this.dataGridViewEeprom.Location = new System.Drawing.Point(12, 72);
            this.dataGridViewEeprom.Name = "dataGridViewEeprom";
            this.dataGridViewEeprom.RowHeadersVisible = false;
            this.dataGridViewEeprom.Size = new System.Drawing.Size(260, 300);
            this.dataGridViewEeprom.TabIndex = 1;
            // 
            // colAddress
            // 
            this.colAddress.HeaderText = "Address (hex)";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAddress.Width = 110;
            // 
            // colData
            // 
            this.colData.HeaderText = "Data (hex)";
            this.colData.MaxInputLength = 4;
            this.colData.Name = "colData";
            this.colData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colData.Width = 110;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(290, 72);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(118, 27);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "&Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(290, 106);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(118, 27);
            this.btnWrite.TabIndex = 3;
            this.btnWrite.Text = "&Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(290, 150);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(118, 27);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "&Clear EEPROM";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnLock
            // 
            this.btnLock.Location = new System.Drawing.Point(290, 194);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(118, 27);
            this.btnLock.TabIndex = 5;
            this.btnLock.Text = "&Lock";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Location = new System.Drawing.Point(290, 228);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(118, 27);
            this.btnUnlock.TabIndex = 6;
            this.btnUnlock.Text = "&Unlock";
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // btnDetect
            // 
            this.btnDetect.Location = new System.Drawing.Point(290, 262);
            this.btnDetect.Name = "btnDetect";
            this.btnDetect.Size = new System.Drawing.Size(118, 27);
            this.btnDetect.TabIndex = 7;
            this.btnDetect.Text = "D&etect Lock";
            this.btnDetect.UseVisualStyleBackColor = true;
            this.btnDetect.Click += new System.EventHandler(this.btnDetect_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(290, 345);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(118, 27);
            this.btnDone.TabIndex = 8;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lblStatusTitle
            // 
            this.lblStatusTitle.AutoSize = true;
            this.lblStatusTitle.Location = new System.Drawing.Point(12, 388);
            this.lblStatusTitle.Name = "lblStatusTitle";
            this.lblStatusTitle.Size = new System.Drawing.Size(40, 13);
            this.lblStatusTitle.TabIndex = 9;
            this.lblStatusTitle.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtStatus.Location = new System.Drawing.Point(60, 385);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(348, 20);
            this.txtStatus.TabIndex = 10;
            this.txtStatus.TabStop = false;
            // 
            // eepromSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 417);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatusTitle);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnDetect);
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.dataGridViewEeprom);
            this.Controls.Add(this.grpRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "eepromSettingsForm";
            this.Text = "EEPROM Settings (Advanced)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.eepromSettingsForm_FormClosing);
            this.grpRange.ResumeLayout(false);
            this.grpRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStartAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumWords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEeprom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grpRange;
        private System.Windows.Forms.Label lblStartAddr;
        /// <summary>
        /// Hexadecimal spinner from 0 to 4095, so start addresses run from 000 to FFF.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericStartAddr;
        private System.Windows.Forms.Label lblNumWords;
        /// <summary>
        /// Word count from 1 to 4096, starting at 16; counts above 126 can be read but not written
        /// back in one request.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericNumWords;
        private System.Windows.Forms.DataGridView dataGridViewEeprom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.Button btnDetect;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Label lblStatusTitle;
        private System.Windows.Forms.TextBox txtStatus;
    }
}
