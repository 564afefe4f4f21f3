/*
 * Provides a Windows Forms dialog that writes new firmware to a device or reads a flash range back
 * to a file, while showing progress and a status log. The device work is done by delegate handlers
 * that the owner assigns; this form only starts them and watches shared fields. An upgrade or read
 * first builds a one-entry status list from serialNum, sets m_bIsUpgrading, and calls the write or
 * read handler. It then pumps UI messages in a loop, feeding percent to the progress bar, until
 * m_bIsUpgrading is cleared. A read first asks FirmwareReadForm for the address, length and
 * folder, and closing the form is refused while a job is running.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace IMU_View
{
    public class FWUpgrade : System.Windows.Forms.Form
    {
        //--------------------------handler region--------------------
        public delegate void JumpIapDelegate();
        /// <summary>
        /// Called without a null check by the Reset button and by Jump2Iap, so the owner must
        /// assign it before either can run.
        /// </summary>
        public JumpIapDelegate jumpIapCmdHandler;
        public delegate void JumpAppDelegate();
        public JumpAppDelegate jumpAppCmdHandler;
        public delegate void WriteAppHandler();
        /// <summary>
        /// Called once by firmwareUpgrade. The form then waits for m_bIsUpgrading to be cleared, so
        /// the handler may return before the transfer has finished.
        /// </summary>
        public WriteAppHandler writeAppCmdHandler;
        public delegate void ReadAppHandler();
        /// <summary>
        /// Called by firmwareReadout only after start_addr, seg_length and outFileName have been
        /// filled from the read dialog.
        /// </summary>
        public ReadAppHandler readAppCmdHandler;

        public delegate void JumpBLHandler();
        /// <summary>
        /// Called without a null check by the hidden Enter BL button and by the Force Enter
        /// Bootloader menu item.
        /// </summary>
        public JumpBLHandler jumpBLCmdHandler;
        //------------------------------------------------------------

        //--------------------------Data region-----------------------
        public uint serialNum;
        /// <summary>
        /// Reset to "Pass" at the start of each upgrade and to "OK" at the start of each read.
        /// UpgradeResult prints this value against every serial number, not the entry's
        /// ERROR_STATUS.
        /// </summary>
        public string errorMessage = "Pass";
        //------------------------------------------------------------

        //--------------------------upgrade status-------------------
        public string version;
        /// <summary>
        /// Read by the wait loops and handed to the progress bar, so it must stay within the bar's
        /// default 0–100 range; for example, 57.9 is shown as 57.
        /// </summary>
        public double percent;
        /// <summary>
        /// Holds the outcome for one serial number. SN is fixed at construction, while RESULT and
        /// ERROR_STATUS can be changed so that a failed block can mark the shared entry.
        /// </summary>
        public class UpgradeStatus
        {
            string m_strSN;
            string m_strErrorStatus;
            bool m_bResult;

            public string SN
            {
                get
                {
                    return m_strSN;
                }
            }
            public string ERROR_STATUS
            {
                get
                {
                    return m_strErrorStatus;
                }
                set
                {
                    m_strErrorStatus = value;
                }
            }
            public bool RESULT
            {
                get
                {
                    return m_bResult;
                }
                set
                {
                    m_bResult = value;
                }
            }
            public UpgradeStatus(string sn, string status, bool result)
            {
                m_strSN = sn;
                m_strErrorStatus = status;
                m_bResult = result;
            }
        }

        //DMU380 extension
        //Flash 0x08000000 -  0x0807FFFF (512k), one page = 128k, so start address in page1 is 0x08020000
        //here we use 65536 (one half page, 128k/2) as the offset of the second part firmware upgrade
        public int start_addr = 0;
        /// <summary>
        /// Set from the read dialog's segLength when the user confirms it; that dialog's default is
        /// 0x80000 bytes.
        /// </summary>
        public int seg_length = 0; //unit: byte
        /// <summary>
        /// Full path of the read-back file, rebuilt on each confirmed read, so every run gets a new
        /// time-stamped name.
        /// </summary>
        public string outFileName = "";
        private const int second_part_start_offset = 65536;
        private const int max_data_len = 240; //uint: byte
        //DMU380 extension

        public ArrayList m_upgradeStatus;
        public string m_strBinFilePath;
        
        protected Thread m_UpgradeThread;
        /// <summary>
        /// Marks a job as running. It is set true just before the write or read handler is called,
        /// and outside code clears it to end the wait loop. Form closing also checks it.
        /// </summary>
        public bool m_bIsUpgrading;
        public delegate void UpdateProcessDelegate(double percent);
        /// <summary>
        /// Defaults to UpdateProcessControl. Outside code may replace it, and each start button
        /// restores the default if it has become null.
        /// </summary>
        public UpdateProcessDelegate m_delegateUpdateProcess;
        public delegate void UpdateStatusDelegate(string status);
        public UpdateStatusDelegate m_delegateUpdateStatus;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnRst;
        private System.Windows.Forms.OpenFileDialog openFileDialogUpgrade;
        private System.Windows.Forms.RichTextBox richTextBoxUpgradeStatus;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bootloaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;

        public FWUpgrade()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These checks run before any outside code can assign the delegates, so both start out
            // pointing at this form's own control-updating methods.
            if (m_delegateUpdateProcess == null)
            {
                m_delegateUpdateProcess = new UpdateProcessDelegate(UpdateProcessControl);
            }
            if (m_delegateUpdateStatus == null)
            {
                m_delegateUpdateStatus = new UpdateStatusDelegate(UpdateStatusControl);
            }
        }

        /// <summary>
        /// For callers off the UI thread. Invoke marshals the call onto the form's thread and
        /// blocks until the progress bar is updated.
        /// </summary>
        public void UpdateUpgradeProcess(double percent)
        {
            if (m_delegateUpdateProcess != null)
            {
                this.Invoke(m_delegateUpdateProcess,
                                    new object[] { percent });
            }
        }

        /// <summary>
        /// Adds a line break before marshalling, so each call appears as its own line in the status
        /// box.
        /// </summary>
        public void UpdateUpgradeStatus(string status)
        {
            string temp = status + "\r\n";
            if (m_delegateUpdateStatus != null)
            {
                this.Invoke(m_delegateUpdateStatus, new object[] { temp });
            }
        }

        public void UpdateProcessControl(double percent)
        {
            // A value outside 0–100 makes ProgressBar throw, and the cast drops the fraction
            // rather than rounding.
            progressBar1.Value = (int)percent;
        }

        /// <summary>
        /// function for update the status flow box control
        /// </summary>
        /// <param name="status"></param>
        public void UpdateStatusControl(string status)
        {
            // Appends rather than replaces, so text builds up across calls until
            // ClearStatusControl or form closing empties it.
            richTextBoxUpgradeStatus.Text = richTextBoxUpgradeStatus.Text + status;
        }

        public void ClearStatusControl()
        {
            richTextBoxUpgradeStatus.Text = "";
        }

        /// <summary>
        /// Always returns one entry, keyed by serialNum and starting as passed. Jump2Iap, Jump2App
        /// and UpgradeDMUSBlocks read index 0, so one of the start handlers must have run first, or
        /// m_upgradeStatus is null.
        /// </summary>
        public ArrayList BuildUpgradeStatus()
        {
            ArrayList arr = new ArrayList();
            UpgradeStatus status = new UpgradeStatus(serialNum.ToString(), "Pass", true);
            arr.Add(status);
            return arr;
        }

        private void btnRst_Click(object sender, System.EventArgs e)
        {
            jumpIapCmdHandler();
        }

        private void btnSelectFile_Click(object sender, System.EventArgs e)
        {
            // The stored path changes only when the user confirms with OK, and the text box is
            // then refreshed from the stored path.
            if (openFileDialogUpgrade.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialogUpgrade.FileName != null)
                {
                    m_strBinFilePath = openFileDialogUpgrade.FileName;
                }

                textBoxFilePath.Text = m_strBinFilePath;
            }
        }

        private void btnUpgrade_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both buttons stay disabled for the whole job; every exit path of firmwareUpgrade
                // turns them back on.
                btnUpgrade.Enabled = false;
                btnSelectFile.Enabled = false;

                m_upgradeStatus = BuildUpgradeStatus();

                UpdateProcessControl(0);
                UpdateStatusControl("");

                if (m_delegateUpdateProcess == null)
                {
                    m_delegateUpdateProcess = new UpdateProcessDelegate(UpdateProcessControl);
                }
                if (m_delegateUpdateStatus == null)
                {
                    m_delegateUpdateStatus = new UpdateStatusDelegate(UpdateStatusControl);
                }
                // Runs on the UI thread and returns only after the job ends, so the trace line
                // below is written after the upgrade has finished.
                firmwareUpgrade();
                Trace.WriteLine("Upgrade Thread Starts");
            }
            catch (Exception exp)
            {

                Trace.WriteLine("Create Upgrade Thread Error: " + exp.Message);
            }
        }

        public bool Jump2Iap()
        {
            // The jump is sent only while the shared entry is still marked as passed. The 100 ms
            // pause follows the command, and the method returns true either way.
            if (((UpgradeStatus)m_upgradeStatus[0]).RESULT == true)
            {
                //jump to IAP if firmware succcess,
                Trace.WriteLine("Jump 2 IAP");
                jumpIapCmdHandler();
                Thread.Sleep(100);
            }
            return true;
        }

        public bool Jump2App()
        {
            if (((UpgradeStatus)m_upgradeStatus[0]).RESULT == true)
            {
                //jump to APP if firmware succcess,
                Trace.WriteLine("Jump 2 APP");
                jumpAppCmdHandler();
                Thread.Sleep(100);
            }
            return true;
        }

        public void UpgradeResult()
        {
            int i;
            string useStatus;

            useStatus = "";
            // Writes one line per entry in the form "serial:<tab>errorMessage". For example,
            // serial 1234 with "Pass" appears as "1234:\tPass".
            for (i = 0; i < m_upgradeStatus.Count; i++)
            {
                useStatus = ((UpgradeStatus)m_upgradeStatus[i]).SN + ":" + '\t' + errorMessage;
                UpdateUpgradeStatus(useStatus);
            }
        }

        public bool UpgradeDMUSBlocks(byte[] buf, byte len, int addr)
        {
            bool rtn_val = false;

            Trace.WriteLine("Upgrade block:addr: " + addr.ToString() + "len:" + len.ToString());
            // Does nothing once the shared entry has been marked failed, so after the first failed
            // block later calls only write their trace line.
            if (((UpgradeStatus)m_upgradeStatus[0]).RESULT == true)
            {
                for (int k = 0; k < 3; k++)
                {
                    Trace.WriteLine("Begin to update");
                    if (rtn_val)
                    {
                        Trace.WriteLine("Write Block OK");
                        break;
                    }
                    Thread.Sleep(100);
                    Trace.WriteLine("Retry");
                }
                // Records the failing address on the shared entry and clears RESULT, which stops
                // later jumps made through Jump2Iap or Jump2App.
                if (!rtn_val)
                {
                    ((UpgradeStatus)m_upgradeStatus[0]).RESULT = false;
                    ((UpgradeStatus)m_upgradeStatus[0]).ERROR_STATUS = "Update fail at address " + addr.ToString();
                    Trace.WriteLine(((UpgradeStatus)m_upgradeStatus[0]).ERROR_STATUS);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Called on the UI thread from btnUpgrade_Click. m_bIsUpgrading is set before the write
        /// handler is called, so a handler that finishes at once and clears the flag does not leave
        /// the loop waiting forever.
        /// </summary>
        public void firmwareUpgrade()
        {
            try
            {
                errorMessage = "Pass";
                percent = 0;
                m_delegateUpdateStatus("Start To Upgrade Firmware...\r\n");
                m_bIsUpgrading = true;
                // Called directly with no null check. If the owner never assigned it, the
                // exception is caught below, which clears the busy flag and enables both buttons.
                writeAppCmdHandler();

                // Loops until m_bIsUpgrading is cleared, which only outside code does while the
                // loop runs. Application.DoEvents keeps the form repainting and lets Invoke calls
                // from worker threads run, so percent and the log stay current.
                while (m_bIsUpgrading)
                {
                    m_delegateUpdateProcess(percent);
                    Application.DoEvents();
                }
                // Pushes the last percent once more, because the final value may be set after the
                // last pass of the loop.
                m_delegateUpdateProcess(percent);
                UpdateUpgradeStatus("\r\nUpgrade Result:");
                UpgradeResult();

                // The message box is modal, so the buttons are turned back on only after the user
                // dismisses it.
                MessageBox.Show("Upgrade Process Finished");
                btnUpgrade.Enabled = true;
                btnSelectFile.Enabled = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Upgrade Error:" + e.Message);
                // Clearing the flag here lets the form close again after a failure.
                m_bIsUpgrading = false;
                btnUpgrade.Enabled = true;
                btnSelectFile.Enabled = true;
            }
        }

        public void firmwareReadout()
        {
            try
            {
                // Collects the start address, length and target folder. The values are copied only
                // when the user presses OK, because that dialog sets DialogResult only after its
                // checks pass.
                navView.FirmwareReadForm frf = new navView.FirmwareReadForm();
                DialogResult result=frf.ShowDialog();
                if (result == DialogResult.OK)
                {
                    start_addr = frf.startAddr;
                    seg_length = frf.segLength;
                    // The file is named SN<serial>_yyyy-MM-dd HH.mm.ss.bin inside the chosen
                    // folder. Dots replace colons because Windows file names cannot contain
                    // colons. With an empty folder the file lands in the current directory.
                    outFileName =  System.IO.Path.Combine(frf.filePath, "SN" + serialNum.ToString() + DateTime.Now.ToString("_yyyy-MM-dd HH.mm.ss") + ".bin");                  
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancelling also comes from closing the dialog's window, and it undoes the
                    // button disabling done by the caller.
                    btnUpgrade.Enabled = true;
                    btnSelectFile.Enabled = true;
                    return;
                }
                errorMessage = "OK";
                percent = 0;
                m_delegateUpdateStatus("Start To Read Firmware...\r\n");
                m_bIsUpgrading = true;
               
                readAppCmdHandler();

               
                // Same wait as in firmwareUpgrade: outside code must clear m_bIsUpgrading when the
                // read finishes.
                while (m_bIsUpgrading)
                {
                    m_delegateUpdateProcess(percent);
                    Application.DoEvents();
                }
                m_delegateUpdateProcess(percent);
                UpdateUpgradeStatus("\r\nReading Finished.");

                MessageBox.Show("Reading Process Finished");
                btnUpgrade.Enabled = true;
                btnSelectFile.Enabled = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Read Error:" + e.Message);
                m_bIsUpgrading = false;
                btnUpgrade.Enabled = true;
                btnSelectFile.Enabled = true;
            }
        }
        
        private void FWUpgrade_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form, and the wait loop running inside it, alive
            // until the job clears the flag.
            if (m_bIsUpgrading == true)
            {
                MessageBox.Show("Upgrading...,Please Wait For A Moment");
                e.Cancel = true;
            }
            else
            {
                // Resets the progress bar, log and path box so the next time the form is shown it
                // starts empty.
                m_delegateUpdateProcess(0);
                ClearStatusControl();
                textBoxFilePath.Text = "";
                m_delegateUpdateProcess -= new UpdateProcessDelegate(UpdateUpgradeProcess);
                m_delegateUpdateStatus -= new UpdateStatusDelegate(UpdateUpgradeStatus);
            }
        }

        private void FWUpgrade_Load(object sender, System.EventArgs e)
        {
            // Clears any flag left from an earlier showing so that closing is allowed and both
            // buttons are usable.
            m_bIsUpgrading = false;
            btnUpgrade.Enabled = true;
            btnSelectFile.Enabled = true;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {

            // Appended directly without Invoke, since a click handler already runs on the UI
            // thread.
            this.UpdateStatusControl("Please Wait for Operation Message.\r\n");
            this.jumpBLCmdHandler();

        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                btnUpgrade.Enabled = false;
                btnSelectFile.Enabled = false;

                m_upgradeStatus = BuildUpgradeStatus();

                UpdateProcessControl(0);
                UpdateStatusControl("");

                if (m_delegateUpdateProcess == null)
                {
                    m_delegateUpdateProcess = new UpdateProcessDelegate(UpdateProcessControl);
                }
                if (m_delegateUpdateStatus == null)
                {
                    m_delegateUpdateStatus = new UpdateStatusDelegate(UpdateStatusControl);
                }
                firmwareReadout();
                Trace.WriteLine("Upgrade Thread Starts");
            }
            catch (Exception exp)
            {

                Trace.WriteLine("Create Upgrade Thread Error: " + exp.Message);
            }
        }

        private void enterToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.UpdateStatusControl("Please Wait for Operation Message...\r\n");
            this.jumpBLCmdHandler();
        }

        private void readToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                btnUpgrade.Enabled = false;
                btnSelectFile.Enabled = false;

                m_upgradeStatus = BuildUpgradeStatus();

                UpdateProcessControl(0);
                UpdateStatusControl("");

                if (m_delegateUpdateProcess == null)
                {
                    m_delegateUpdateProcess = new UpdateProcessDelegate(UpdateProcessControl);
                }
                if (m_delegateUpdateStatus == null)
                {
                    m_delegateUpdateStatus = new UpdateStatusDelegate(UpdateStatusControl);
                }
                firmwareReadout();
                Trace.WriteLine("Upgrade Thread Starts");
            }
            catch (Exception exp)
            {

                Trace.WriteLine("Create Upgrade Thread Error: " + exp.Message);
            }
        }

        public void enableFactoryMenu(bool status)
        {
            // The menu strip is hidden by the designer. Showing it exposes the bootloader entry
            // and read-back items, whose buttons are also hidden.
            this.menuStrip1.Visible = status;

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWUpgrade));
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnRst = new System.Windows.Forms.Button();
            this.openFileDialogUpgrade = new System.Windows.Forms.OpenFileDialog();
            this.richTextBoxUpgradeStatus = new System.Windows.Forms.RichTextBox();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.bootloaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.Location = new System.Drawing.Point(12, 35);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.Size = new System.Drawing.Size(495, 21);
            this.textBoxFilePath.TabIndex = 0;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(532, 28);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(86, 33);
            this.btnSelectFile.TabIndex = 1;
            this.btnSelectFile.Text = "Select Binary File";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(532, 72);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(86, 33);
            this.btnUpgrade.TabIndex = 2;
            this.btnUpgrade.Text = "Upgrade Firmware";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 339);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(606, 27);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 3;
            // 
            // btnRst
            // 
            this.btnRst.Location = new System.Drawing.Point(638, 35);
            this.btnRst.Name = "btnRst";
            this.btnRst.Size = new System.Drawing.Size(71, 19);
            this.btnRst.TabIndex = 4;
            this.btnRst.Text = "Reset";
            this.btnRst.UseVisualStyleBackColor = true;
            this.btnRst.Visible = false;
            this.btnRst.Click += new System.EventHandler(this.btnRst_Click);
            // 
            // openFileDialogUpgrade
            // 
            this.openFileDialogUpgrade.FileName = "openFileDialog1";
            this.openFileDialogUpgrade.Filter = "\"Bin File|*.bin|All Files|*.*\"";
            // 
            // richTextBoxUpgradeStatus
            // 
            this.richTextBoxUpgradeStatus.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.richTextBoxUpgradeStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxUpgradeStatus.Location = new System.Drawing.Point(12, 111);
            this.richTextBoxUpgradeStatus.Name = "richTextBoxUpgradeStatus";
            this.richTextBoxUpgradeStatus.ReadOnly = true;
            this.richTextBoxUpgradeStatus.Size = new System.Drawing.Size(606, 221);
            this.richTextBoxUpgradeStatus.TabIndex = 5;
            this.richTextBoxUpgradeStatus.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(638, 85);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(71, 19);
            this.btnEnter.TabIndex = 6;
            this.btnEnter.Text = "Enter BL";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Visible = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(638, 60);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(71, 19);
            this.btnRead.TabIndex = 7;
            this.btnRead.Text = "Read Out";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Visible = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bootloaderToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(628, 25);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // bootloaderToolStripMenuItem
            // 
            this.bootloaderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enterToolStripMenuItem,
            this.readToolStripMenuItem});
            this.bootloaderToolStripMenuItem.Name = "bootloaderToolStripMenuItem";
            this.bootloaderToolStripMenuItem.Size = new System.Drawing.Size(86, 21);
            this.bootloaderToolStripMenuItem.Text = "Bootloader";
            // 
            // enterToolStripMenuItem
            // 
            this.enterToolStripMenuItem.Name = "enterToolStripMenuItem";
            this.enterToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.enterToolStripMenuItem.Text = "Force Enter Bootloader";
            this.enterToolStripMenuItem.Click += new System.EventHandler(this.enterToolStripMenuItem_Click);
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.readToolStripMenuItem.Text = "Read Back Flash";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // FWUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 373);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.richTextBoxUpgradeStatus);
            this.Controls.Add(this.btnRst);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.textBoxFilePath);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FWUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Helper";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FWUpgrade_FormClosing);
            this.Load += new System.EventHandler(this.FWUpgrade_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
