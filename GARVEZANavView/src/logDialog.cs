/*
 * A Windows Forms dialog that collects logging settings (file path, log format, test duration and
 * sampling rate) and then writes a tab-separated text log. The owner sets loggingEnabled and
 * logStopFcn, then calls logStart. logStart fixes the file name, resets the log clock, turns the
 * chosen rate into packet counts between samples, writes a header block and starts a timer for the
 * test duration. For each packet batch, getNewPacketIntervalLog spreads the newly elapsed
 * connection time over the queued packets. updateLogCurTime advances the log clock, and logWrite
 * appends a line stamped with that clock. When the timer ticks it calls logStopFcn, and logStop
 * clears loggingEnabled so the write paths return early.
 */
#region using directives
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using Garveza.packetLib;
using System.Globalization;
using System.Threading;
#endregion

namespace GARVEZA.NavView
{
    public class LogDialog : System.Windows.Forms.Form
    {
        #region local defines

        /// <summary>
        /// Selects which rate control logStart reads; radioButton_logRate_CheckedChanged sets it
        /// from the three rate radio buttons.
        /// </summary>
        public enum logRateType 
        {
            logRate_fract = 0,
            logRate_samplesPerSec,
            logRate_secondsPerSample
        };

        //*******************************************
        // more local variables
        public delegate void logStopDelegate();

        int msPerInterval = 1;

        /// <summary>
        /// Copied from the text box only in logStart, so browsing to a new file during a run does
        /// not redirect the lines already being written; logWrite does nothing while it is empty.
        /// </summary>
        string logFileName = "";
        /// <summary>
        /// Wall-clock time of logStart, written into the header's start date and time lines.
        /// </summary>
        System.DateTime logStartTime = DateTime.Now;
        /// <summary>
        /// A clock driven by packet timing rather than wall time; logStart sets it to logStartTime
        /// and updateLogCurTime advances it.
        /// </summary>
        System.DateTime logCurrentTime = DateTime.Now;
        /// <summary>
        /// The unit's connect time; subtracting it from logCurrentTime gives each line's time
        /// column and the baseline in getNewPacketIntervalLog.
        /// </summary>
        System.DateTime logUnitStartTime = DateTime.Now;

        /// <summary>
        /// Divisor from the fractional-rate buttons (1, 2, 4, 10 or 100), used unchanged as the
        /// counts between samples when fractional mode is selected.
        /// </summary>
        public int fracRateInterval = 1;
        /// <summary>
        /// Recomputed only in the samples-per-second and seconds-per-sample modes; in fractional
        /// mode logStart leaves the previous value in place.
        /// </summary>
        public float secondsBetweenLogSamples = 1.0f;
        /// <summary>
        /// Packets per logged sample, kept as a float so rates that do not divide evenly survive;
        /// logStart clamps it to at least 1.
        /// </summary>
        float m_countsBetweenLogSamples = 1;

        public float countsBetweenLogSamples
        {
            get { return m_countsBetweenLogSamples; }
        }

        /// <summary>
        /// Recomputed from the radio buttons on every read: raw packet hex wins, then hex data, and
        /// anything else falls back to engineering data.
        /// </summary>
        public logTypeEnum logType
        {
            get 
            {
                if (radioButton_logTypeAllHex.Checked) return logTypeEnum.logType_packetHex;
                else if (radioButton_logTypeDataHex.Checked) return logTypeEnum.logType_dataHex;
                else return logTypeEnum.logType_dataEng;
            }
        }

        uint m_logPacketCnt = 0;
        /// <summary>
        /// Reset to zero by logStart.
        /// </summary>
        public uint logPacketCnt
        {
            get { return m_logPacketCnt; }
            set { m_logPacketCnt = value; }
        }
        /// <summary>
        /// Sits 200 below the largest uint, short of the point where a uint counter wraps to zero.
        /// </summary>
        public const uint LOG_PACKET_MAX_CNT = (0xFFFFFFFF) - 200;

        /// <summary>
        /// Starts as fractional to match the radio button that the designer checks by default.
        /// </summary>
        public logRateType logRateTypeSelection = logRateType.logRate_fract;

        #endregion

        #region form code

        #region form members

        #region form variables

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_days;
        private System.Windows.Forms.Label label_hours;
        private System.Windows.Forms.Label label_minutes;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_seconds;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_days;
        private System.Windows.Forms.NumericUpDown numericUpDown_minutes;
        private System.Windows.Forms.NumericUpDown numericUpDown_hours;
        private System.Windows.Forms.NumericUpDown numericUpDown_seconds;
        private System.Windows.Forms.GroupBox groupBox_logInterval;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_log;
        private System.Windows.Forms.RichTextBox richTextBox_logFile;
        private System.Windows.Forms.Button changeLogFile;
        /// <summary>
        /// Gate checked by logStart, logHeader, logWrite and getNewPacketIntervalLog; the owner
        /// must set it true before logStart or nothing is logged, and logStop clears it.
        /// </summary>
        public bool loggingEnabled = false;
        public int timeDeltaMs;
        /// <summary>
        /// Copied from the options in logStart.
        /// </summary>
        public bool factoryInVolts;
        private System.Windows.Forms.RadioButton radioButton_interval10;
        private System.Windows.Forms.RadioButton radioButton_interval4;
        private System.Windows.Forms.RadioButton radioButton_interval2;
        private System.Windows.Forms.RadioButton radioButton_interval1;
        private System.Windows.Forms.Timer timer_log;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.RadioButton radioButton_logRateFract;
        private System.Windows.Forms.GroupBox groupBox_fractionalRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_secondsPerSample;
        private System.Windows.Forms.NumericUpDown numericUpDown_samplePerSec;
        private System.Windows.Forms.RadioButton radioButton_logRateSecPerSample;
        private System.Windows.Forms.RadioButton radioButton_logRateSamplesPerSec;
        private System.Windows.Forms.RadioButton radioButton_interval100;
        private System.Windows.Forms.ToolTip toolTip_loggingRate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton_logTypeDataEng;
        private System.Windows.Forms.RadioButton radioButton_logTypeDataHex;
        private System.Windows.Forms.RadioButton radioButton_logTypeAllHex;

        #endregion

        #endregion


        #region constructor

        public LogDialog()
		{
			// The designer sets a default Interval of 1000 ms, so the timer is explicitly kept off
			// until logTimerStart sets the real duration.
			InitializeComponent();

            timer_log.Enabled = false;
		}

        #endregion

        #region Auxilary functions

        /// <summary>
        /// Converts the four duration spinners to seconds, e.g. 1 day, 2 hours, 0 minutes and 30
        /// seconds gives 86400 + 7200 + 30 = 93630. The 10-day maximum (864000 s) keeps this and
        /// the later millisecond conversion within int range.
        /// </summary>
        public int GetDurationSeconds()
        {
            return (int)numericUpDown_days.Value * 24 * 3600 +
                   (int)numericUpDown_hours.Value * 3600 +
                   (int)numericUpDown_minutes.Value * 60 +
                   (int)numericUpDown_seconds.Value;
        }

        public string GetLogFile()
        {
            // Returns the full path as chosen in the save dialog; it stays empty until Browse
            // succeeds.
            return richTextBox_logFile.Text;
        }

        /// <summary>
        /// Returns only the file name part of the chosen path. It returns empty when the directory
        /// does not exist, and also when FileInfo throws on an empty or malformed path.
        /// </summary>
        public string GetLogFileRelativeName()
        {
            try
            {
                // use file info to construct relative name
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(richTextBox_logFile.Text);
                if (!System.IO.Directory.Exists(fileInfo.DirectoryName))
                {
                    return "";
                }
                return fileInfo.Name;
            }
            catch
            {
                return "";
            }
        }

        public void SetIntervalInfo(int intervalMult, int msPerInt)
        {
            msPerInterval = msPerInt;
        }

        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.changeLogFile = new System.Windows.Forms.Button();
            this.label_days = new System.Windows.Forms.Label();
            this.label_hours = new System.Windows.Forms.Label();
            this.label_minutes = new System.Windows.Forms.Label();
            this.numericUpDown_days = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.numericUpDown_minutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_hours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_seconds = new System.Windows.Forms.NumericUpDown();
            this.label_seconds = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_logInterval = new System.Windows.Forms.GroupBox();
            this.radioButton_logRateSecPerSample = new System.Windows.Forms.RadioButton();
            this.radioButton_logRateSamplesPerSec = new System.Windows.Forms.RadioButton();
            this.numericUpDown_secondsPerSample = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_samplePerSec = new System.Windows.Forms.NumericUpDown();
            this.radioButton_logRateFract = new System.Windows.Forms.RadioButton();
            this.groupBox_fractionalRate = new System.Windows.Forms.GroupBox();
            this.radioButton_interval100 = new System.Windows.Forms.RadioButton();
            this.radioButton_interval1 = new System.Windows.Forms.RadioButton();
            this.radioButton_interval10 = new System.Windows.Forms.RadioButton();
            this.radioButton_interval2 = new System.Windows.Forms.RadioButton();
            this.radioButton_interval4 = new System.Windows.Forms.RadioButton();
            this.richTextBox_logFile = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog_log = new System.Windows.Forms.SaveFileDialog();
            this.timer_log = new System.Windows.Forms.Timer(this.components);
            this.button_cancel = new System.Windows.Forms.Button();
            this.toolTip_loggingRate = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_logTypeAllHex = new System.Windows.Forms.RadioButton();
            this.radioButton_logTypeDataHex = new System.Windows.Forms.RadioButton();
            this.radioButton_logTypeDataEng = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_days)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_seconds)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_logInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_secondsPerSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_samplePerSec)).BeginInit();
            this.groupBox_fractionalRate.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Log File:";
            // 
            // changeLogFile
            // 
            this.changeLogFile.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.changeLogFile.Location = new System.Drawing.Point(316, 36);
            this.changeLogFile.Name = "changeLogFile";
            this.changeLogFile.Size = new System.Drawing.Size(75, 24);
            this.changeLogFile.TabIndex = 2;
            this.changeLogFile.Text = "Browse ...";
            this.changeLogFile.Click += new System.EventHandler(this.changeLogFile_Click);
            // 
            // label_days
            // 
            this.label_days.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_days.Location = new System.Drawing.Point(24, 36);
            this.label_days.Name = "label_days";
            this.label_days.Size = new System.Drawing.Size(56, 21);
            this.label_days.TabIndex = 6;
            this.label_days.Text = "Days";
            this.label_days.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_hours
            // 
            this.label_hours.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_hours.Location = new System.Drawing.Point(32, 62);
            this.label_hours.Name = "label_hours";
            this.label_hours.Size = new System.Drawing.Size(48, 16);
            this.label_hours.TabIndex = 8;
            this.label_hours.Text = "Hours";
            this.label_hours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_minutes
            // 
            this.label_minutes.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_minutes.Location = new System.Drawing.Point(32, 86);
            this.label_minutes.Name = "label_minutes";
            this.label_minutes.Size = new System.Drawing.Size(48, 16);
            this.label_minutes.TabIndex = 10;
            this.label_minutes.Text = "Minutes";
            this.label_minutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_days
            // 
            this.numericUpDown_days.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_days.Location = new System.Drawing.Point(86, 36);
            this.numericUpDown_days.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_days.Name = "numericUpDown_days";
            this.numericUpDown_days.Size = new System.Drawing.Size(72, 20);
            this.numericUpDown_days.TabIndex = 11;
            this.numericUpDown_days.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.Location = new System.Drawing.Point(423, 354);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(88, 28);
            this.button_OK.TabIndex = 12;
            this.button_OK.Text = "OK";
            // 
            // numericUpDown_minutes
            // 
            this.numericUpDown_minutes.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_minutes.Location = new System.Drawing.Point(86, 84);
            this.numericUpDown_minutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_minutes.Name = "numericUpDown_minutes";
            this.numericUpDown_minutes.Size = new System.Drawing.Size(72, 20);
            this.numericUpDown_minutes.TabIndex = 14;
            // 
            // numericUpDown_hours
            // 
            this.numericUpDown_hours.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_hours.Location = new System.Drawing.Point(86, 60);
            this.numericUpDown_hours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDown_hours.Name = "numericUpDown_hours";
            this.numericUpDown_hours.Size = new System.Drawing.Size(72, 20);
            this.numericUpDown_hours.TabIndex = 15;
            // 
            // numericUpDown_seconds
            // 
            this.numericUpDown_seconds.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_seconds.Location = new System.Drawing.Point(86, 108);
            this.numericUpDown_seconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_seconds.Name = "numericUpDown_seconds";
            this.numericUpDown_seconds.Size = new System.Drawing.Size(72, 20);
            this.numericUpDown_seconds.TabIndex = 16;
            // 
            // label_seconds
            // 
            this.label_seconds.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_seconds.Location = new System.Drawing.Point(32, 110);
            this.label_seconds.Name = "label_seconds";
            this.label_seconds.Size = new System.Drawing.Size(48, 16);
            this.label_seconds.TabIndex = 17;
            this.label_seconds.Text = "Seconds";
            this.label_seconds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_days);
            this.groupBox1.Controls.Add(this.numericUpDown_hours);
            this.groupBox1.Controls.Add(this.numericUpDown_minutes);
            this.groupBox1.Controls.Add(this.numericUpDown_days);
            this.groupBox1.Controls.Add(this.label_seconds);
            this.groupBox1.Controls.Add(this.numericUpDown_seconds);
            this.groupBox1.Controls.Add(this.label_hours);
            this.groupBox1.Controls.Add(this.label_minutes);
            this.groupBox1.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(20, 187);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 148);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Test Duration";
            // 
            // groupBox_logInterval
            // 
            this.groupBox_logInterval.Controls.Add(this.radioButton_logRateSecPerSample);
            this.groupBox_logInterval.Controls.Add(this.radioButton_logRateSamplesPerSec);
            this.groupBox_logInterval.Controls.Add(this.numericUpDown_secondsPerSample);
            this.groupBox_logInterval.Controls.Add(this.numericUpDown_samplePerSec);
            this.groupBox_logInterval.Controls.Add(this.radioButton_logRateFract);
            this.groupBox_logInterval.Controls.Add(this.groupBox_fractionalRate);
            this.groupBox_logInterval.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_logInterval.Location = new System.Drawing.Point(231, 76);
            this.groupBox_logInterval.Name = "groupBox_logInterval";
            this.groupBox_logInterval.Size = new System.Drawing.Size(280, 259);
            this.groupBox_logInterval.TabIndex = 19;
            this.groupBox_logInterval.TabStop = false;
            this.groupBox_logInterval.Text = "Logging Rate";
            // 
            // radioButton_logRateSecPerSample
            // 
            this.radioButton_logRateSecPerSample.AutoSize = true;
            this.radioButton_logRateSecPerSample.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_logRateSecPerSample.Location = new System.Drawing.Point(17, 194);
            this.radioButton_logRateSecPerSample.Name = "radioButton_logRateSecPerSample";
            this.radioButton_logRateSecPerSample.Size = new System.Drawing.Size(105, 20);
            this.radioButton_logRateSecPerSample.TabIndex = 27;
            this.radioButton_logRateSecPerSample.Text = "Seconds/Sample";
            this.radioButton_logRateSecPerSample.UseVisualStyleBackColor = true;
            this.radioButton_logRateSecPerSample.CheckedChanged += new System.EventHandler(this.radioButton_logRate_CheckedChanged);
            // 
            // radioButton_logRateSamplesPerSec
            // 
            this.radioButton_logRateSamplesPerSec.AutoSize = true;
            this.radioButton_logRateSamplesPerSec.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_logRateSamplesPerSec.Location = new System.Drawing.Point(17, 165);
            this.radioButton_logRateSamplesPerSec.Name = "radioButton_logRateSamplesPerSec";
            this.radioButton_logRateSamplesPerSec.Size = new System.Drawing.Size(105, 20);
            this.radioButton_logRateSamplesPerSec.TabIndex = 26;
            this.radioButton_logRateSamplesPerSec.Text = "Samples/Second";
            this.radioButton_logRateSamplesPerSec.UseVisualStyleBackColor = true;
            this.radioButton_logRateSamplesPerSec.CheckedChanged += new System.EventHandler(this.radioButton_logRate_CheckedChanged);
            // 
            // numericUpDown_secondsPerSample
            // 
            this.numericUpDown_secondsPerSample.Location = new System.Drawing.Point(126, 194);
            this.numericUpDown_secondsPerSample.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_secondsPerSample.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_secondsPerSample.Name = "numericUpDown_secondsPerSample";
            this.numericUpDown_secondsPerSample.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_secondsPerSample.TabIndex = 25;
            this.numericUpDown_secondsPerSample.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_samplePerSec
            // 
            this.numericUpDown_samplePerSec.Location = new System.Drawing.Point(126, 164);
            this.numericUpDown_samplePerSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_samplePerSec.Name = "numericUpDown_samplePerSec";
            this.numericUpDown_samplePerSec.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_samplePerSec.TabIndex = 22;
            this.numericUpDown_samplePerSec.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButton_logRateFract
            // 
            this.radioButton_logRateFract.AutoSize = true;
            this.radioButton_logRateFract.Checked = true;
            this.radioButton_logRateFract.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_logRateFract.Location = new System.Drawing.Point(17, 29);
            this.radioButton_logRateFract.Name = "radioButton_logRateFract";
            this.radioButton_logRateFract.Size = new System.Drawing.Size(103, 20);
            this.radioButton_logRateFract.TabIndex = 21;
            this.radioButton_logRateFract.TabStop = true;
            this.radioButton_logRateFract.Text = "Fractional Rate";
            this.radioButton_logRateFract.UseVisualStyleBackColor = true;
            this.radioButton_logRateFract.CheckedChanged += new System.EventHandler(this.radioButton_logRate_CheckedChanged);
            // 
            // groupBox_fractionalRate
            // 
            this.groupBox_fractionalRate.Controls.Add(this.radioButton_interval100);
            this.groupBox_fractionalRate.Controls.Add(this.radioButton_interval1);
            this.groupBox_fractionalRate.Controls.Add(this.radioButton_interval10);
            this.groupBox_fractionalRate.Controls.Add(this.radioButton_interval2);
            this.groupBox_fractionalRate.Controls.Add(this.radioButton_interval4);
            this.groupBox_fractionalRate.Location = new System.Drawing.Point(126, 20);
            this.groupBox_fractionalRate.Name = "groupBox_fractionalRate";
            this.groupBox_fractionalRate.Size = new System.Drawing.Size(141, 129);
            this.groupBox_fractionalRate.TabIndex = 20;
            this.groupBox_fractionalRate.TabStop = false;
            // 
            // radioButton_interval100
            // 
            this.radioButton_interval100.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_interval100.Location = new System.Drawing.Point(14, 96);
            this.radioButton_interval100.Name = "radioButton_interval100";
            this.radioButton_interval100.Size = new System.Drawing.Size(125, 19);
            this.radioButton_interval100.TabIndex = 20;
            this.radioButton_interval100.Text = "1/100 Sample Rate";
            this.radioButton_interval100.CheckedChanged += new System.EventHandler(this.radioButton_interval_CheckedChanged);
            // 
            // radioButton_interval1
            // 
            this.radioButton_interval1.Checked = true;
            this.radioButton_interval1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_interval1.Location = new System.Drawing.Point(14, 14);
            this.radioButton_interval1.Name = "radioButton_interval1";
            this.radioButton_interval1.Size = new System.Drawing.Size(109, 22);
            this.radioButton_interval1.TabIndex = 16;
            this.radioButton_interval1.TabStop = true;
            this.radioButton_interval1.Text = "Full Sample Rate";
            this.radioButton_interval1.CheckedChanged += new System.EventHandler(this.radioButton_interval_CheckedChanged);
            // 
            // radioButton_interval10
            // 
            this.radioButton_interval10.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_interval10.Location = new System.Drawing.Point(14, 76);
            this.radioButton_interval10.Name = "radioButton_interval10";
            this.radioButton_interval10.Size = new System.Drawing.Size(116, 19);
            this.radioButton_interval10.TabIndex = 19;
            this.radioButton_interval10.Text = "1/10 Sample Rate";
            this.radioButton_interval10.CheckedChanged += new System.EventHandler(this.radioButton_interval_CheckedChanged);
            // 
            // radioButton_interval2
            // 
            this.radioButton_interval2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_interval2.Location = new System.Drawing.Point(14, 31);
            this.radioButton_interval2.Name = "radioButton_interval2";
            this.radioButton_interval2.Size = new System.Drawing.Size(110, 28);
            this.radioButton_interval2.TabIndex = 17;
            this.radioButton_interval2.Text = "1/2 Sample Rate";
            this.radioButton_interval2.CheckedChanged += new System.EventHandler(this.radioButton_interval_CheckedChanged);
            // 
            // radioButton_interval4
            // 
            this.radioButton_interval4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_interval4.Location = new System.Drawing.Point(14, 54);
            this.radioButton_interval4.Name = "radioButton_interval4";
            this.radioButton_interval4.Size = new System.Drawing.Size(109, 23);
            this.radioButton_interval4.TabIndex = 18;
            this.radioButton_interval4.Text = "1/4 Sample Rate";
            this.radioButton_interval4.CheckedChanged += new System.EventHandler(this.radioButton_interval_CheckedChanged);
            // 
            // richTextBox_logFile
            // 
            this.richTextBox_logFile.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_logFile.Location = new System.Drawing.Point(20, 36);
            this.richTextBox_logFile.Name = "richTextBox_logFile";
            this.richTextBox_logFile.ReadOnly = true;
            this.richTextBox_logFile.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox_logFile.Size = new System.Drawing.Size(288, 24);
            this.richTextBox_logFile.TabIndex = 4;
            this.richTextBox_logFile.Text = "";
            this.richTextBox_logFile.WordWrap = false;
            // 
            // saveFileDialog_log
            // 
            this.saveFileDialog_log.DefaultExt = "txt";
            // 
            // timer_log
            // 
            this.timer_log.Interval = 1000;
            this.timer_log.Tick += new System.EventHandler(this.timer_log_Tick);
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_cancel.Location = new System.Drawing.Point(326, 354);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(88, 28);
            this.button_cancel.TabIndex = 13;
            this.button_cancel.Text = "Cancel";
            // 
            // toolTip_loggingRate
            // 
            this.toolTip_loggingRate.IsBalloon = true;
            this.toolTip_loggingRate.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_loggingRate.ToolTipTitle = "Logging Rate Info";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_logTypeDataEng);
            this.groupBox2.Controls.Add(this.radioButton_logTypeDataHex);
            this.groupBox2.Controls.Add(this.radioButton_logTypeAllHex);
            this.groupBox2.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(20, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 105);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Log Type";
            // 
            // radioButton_logTypeAllHex
            // 
            this.radioButton_logTypeAllHex.AutoSize = true;
            this.radioButton_logTypeAllHex.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_logTypeAllHex.Location = new System.Drawing.Point(27, 71);
            this.radioButton_logTypeAllHex.Name = "radioButton_logTypeAllHex";
            this.radioButton_logTypeAllHex.Size = new System.Drawing.Size(119, 20);
            this.radioButton_logTypeAllHex.TabIndex = 22;
            this.radioButton_logTypeAllHex.Text = "Raw Packets (Hex)";
            this.radioButton_logTypeAllHex.UseVisualStyleBackColor = true;
            // 
            // radioButton_logTypeDataHex
            // 
            this.radioButton_logTypeDataHex.AutoSize = true;
            this.radioButton_logTypeDataHex.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_logTypeDataHex.Location = new System.Drawing.Point(27, 50);
            this.radioButton_logTypeDataHex.Name = "radioButton_logTypeDataHex";
            this.radioButton_logTypeDataHex.Size = new System.Drawing.Size(72, 20);
            this.radioButton_logTypeDataHex.TabIndex = 23;
            this.radioButton_logTypeDataHex.Text = "Hex Data";
            this.radioButton_logTypeDataHex.UseVisualStyleBackColor = true;
            // 
            // radioButton_logTypeDataEng
            // 
            this.radioButton_logTypeDataEng.AutoSize = true;
            this.radioButton_logTypeDataEng.Checked = true;
            this.radioButton_logTypeDataEng.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_logTypeDataEng.Location = new System.Drawing.Point(27, 29);
            this.radioButton_logTypeDataEng.Name = "radioButton_logTypeDataEng";
            this.radioButton_logTypeDataEng.Size = new System.Drawing.Size(112, 20);
            this.radioButton_logTypeDataEng.TabIndex = 24;
            this.radioButton_logTypeDataEng.TabStop = true;
            this.radioButton_logTypeDataEng.Text = "Engineering Data";
            this.radioButton_logTypeDataEng.UseVisualStyleBackColor = true;
            // 
            // LogDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(523, 394);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox_logInterval);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.richTextBox_logFile);
            this.Controls.Add(this.changeLogFile);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log to File";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_days)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_seconds)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox_logInterval.ResumeLayout(false);
            this.groupBox_logInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_secondsPerSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_samplePerSec)).EndInit();
            this.groupBox_fractionalRate.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        #endregion

        #region Logging Methods

        public void logStart(navViewApp.unitInfoClass newUnitInfo, navViewApp.navViewOptions options)
        {
            if (!loggingEnabled)
                return;

            // Everything below happens only after the enabled check, in this order, because
            // logHeader uses the file name, start time and counts set here.
            logFileName = GetLogFile();
            logStartTime = DateTime.Now;
            logCurrentTime = logStartTime;
            // The time column is measured from the unit's connect time, not from when logging
            // began.
            logUnitStartTime = newUnitInfo.unitConnectTime;
            logPacketCnt = 0;
            factoryInVolts = options.factoryUnitsInVolts;

            // calculate the log packet interval count
            if (logRateTypeSelection == logRateType.logRate_samplesPerSec)
            {
                // Example: 10 samples/s gives 0.1 s; with a 100 Hz unit (period 0.01 s) that is
                // 0.1 / 0.01 = 10 packets between samples.
                secondsBetweenLogSamples = 1.0f / (float)numericUpDown_samplePerSec.Value;
                m_countsBetweenLogSamples = (secondsBetweenLogSamples / newUnitInfo.packetRatePeriodInSeconds);
            }
            else if (logRateTypeSelection == logRateType.logRate_secondsPerSample)
            {
                // Example: 5 s/sample on a 100 Hz unit gives 5 / 0.01 = 500 packets between
                // samples.
                secondsBetweenLogSamples = (float)numericUpDown_secondsPerSample.Value;
                m_countsBetweenLogSamples = (secondsBetweenLogSamples / newUnitInfo.packetRatePeriodInSeconds);
            }
            else
            {
                // Fractional mode ignores the packet period, e.g. 1/4 rate means every 4th packet.
                m_countsBetweenLogSamples = fracRateInterval;
            }

            // A rate faster than the unit produces, e.g. 200 samples/s on a 100 Hz unit giving
            // 0.5, is clamped to every packet.
            if (m_countsBetweenLogSamples < 1)
                m_countsBetweenLogSamples = 1;

            try
            {
                // logHeader reports its own failures with a message box; anything escaping it is
                // swallowed here so the duration timer still starts.
                logHeader(newUnitInfo, options.factoryUnitsInVolts);
            }
            catch { }

            logTimerStart(GetDurationSeconds());
        }

        private void logTimerStart(int durationSeconds)
        {
            // set up timer
            timer_log.Interval = durationSeconds * 1000;
            // Interval is in milliseconds, so the timer fires once the whole test duration has
            // elapsed; the tick handler hands control to logStopFcn.
            timer_log.Start();
        }

        public void logStop()
        {
            try
            {
                // The flag is cleared before stopping the timer so writes stop even if Stop
                // throws.
                loggingEnabled = false;
                timer_log.Stop();
            }
            catch { }
        }

        private string DmuModel(string versionString)
        {
            // Takes the text before the first space, e.g. "ABC 1.2" yields "ABC".
            string[] tokens = versionString.Split(' ');
            if (tokens.Length >= 1)
                return tokens[0];
            else
                return "";
        }

        private void logHeader(navViewApp.unitInfoClass newUnitInfo, bool isVolts)
        {
            string headerLine = "";
            if (!loggingEnabled)
                return;

            float pktPeriodSec = newUnitInfo.packetRatePeriodInSeconds;

            try
            {
                System.IO.FileInfo fileInfo = new FileInfo(logFileName);
                // AppendText creates the file if it is missing and otherwise appends, so repeated
                // runs to one file stack header-plus-data sections, each starting with a blank
                // line.
                System.IO.StreamWriter logWriter = fileInfo.AppendText();
                switch (logType)
                {
                    case logTypeEnum.logType_dataHex:
                        headerLine = "NAV-VIEW DMU Data Log: Hex Data";
                        break;
                    case logTypeEnum.logType_packetHex:
                        headerLine = "NAV-VIEW DMU Data Log: Raw Packets";
                        break;
                    default:
                        headerLine = "NAV-VIEW DMU Data Log: Eng Data";
                        break;
                }

                
                CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
                // Forces en-US formatting so dates, times and decimal points in the header read
                // the same on any machine locale; the caller's culture is restored after the
                // metadata block.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                logWriter.WriteLine("");
                logWriter.WriteLine(headerLine);
                logWriter.WriteLine("NAV-VIEW Version: " + appVersion.AbbreviatedVersionString);
                logWriter.WriteLine("DMU Serial Number: " + newUnitInfo.serialNum.ToString());
                logWriter.WriteLine("DMU Firmware: " + newUnitInfo.versionString);

                logWriter.WriteLine("Log Start Date: " + logStartTime.ToShortDateString());
                logWriter.WriteLine("Log Start Time: " + logStartTime.ToLongTimeString());
                logWriter.WriteLine("DMU Connect Time: " + newUnitInfo.unitConnectTime.ToLongTimeString());
                // The rate is the inverse of the packet period, e.g. 0.01 s gives "100".
                logWriter.WriteLine("Packet Rate (Hz): " + (1.0f / pktPeriodSec).ToString("f0"));
                logWriter.WriteLine("Packet Type: " + navViewLib.packetTypeEnumToString(newUnitInfo.contPacketType));
                // Shown with two decimals, e.g. 2.5 counts prints as "2.50".
                logWriter.WriteLine("Log Interval(counts between samples): " + countsBetweenLogSamples.ToString("f2"));
                logWriter.WriteLine("Product Config: " + newUnitInfo.prodConfig.getProductConfigWord());
                logWriter.WriteLine("Factory Units In Volts: " + isVolts);
                logWriter.WriteLine("");

                Thread.CurrentThread.CurrentCulture = oldCulture;

                // Column header line: a time column, then one tab-separated name per value that
                // logWrite lines are expected to carry for the chosen format.
                string dataHeaderLine1 = "Time(s)\t";

                switch (logType)
                {
                    case logTypeEnum.logType_packetHex:
                        dataHeaderLine1 += "Packet (Hex)";
                        break;
                    default:
                        {
                            // Navigation data packets get one column per field, labelled
                            // description(units); 32-bit count fields are relabelled Volts when
                            // the volts option is on.
                            if (navDataPacket.garvezaPacketEnumIsNavDataPacket(newUnitInfo.contPacketType))
                            {
                                navDataPacket tmpNavPkt = new navDataPacket();

                                tmpNavPkt = navDataPacket.garvezaPacketEnumToNavDataPacket(newUnitInfo.contPacketType, newUnitInfo.multiPacketTypeIdx);
                                for (int i = 0; i < tmpNavPkt.numDataFields; i++)
                                {
                                    string unitsString = tmpNavPkt.fields[i].units.ToString();

                                    // change counts to volts if option is set
                                    if (tmpNavPkt.fields[i] is dataField_count_32bit)
                                    {
                                        if (isVolts)
                                            unitsString = "Volts";
                                    }

                                    dataHeaderLine1 += tmpNavPkt.fields[i].description + "(" + unitsString + ")\t";
                                }
                            }
                            else if (newUnitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_ID)
                            {
                                // The remaining packet types get fixed column names; any type not
                                // listed gets only the time column.
                                dataHeaderLine1 += "Serial Number\tVersion String\t";
                            }
                            else if (newUnitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_VERSION)
                            {
                                dataHeaderLine1 += "Major\tMinor\tPatch\tStage\tBuild\t";
                            }
                            else if (newUnitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL)
                            {
                                dataHeaderLine1 += "Major\tMinor\tPatch\tStage\tBuild\t...";
                            }
                            else if (newUnitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU)
                            {
                                dataHeaderLine1 += "CPU usage\t";
                            }
                            else if (newUnitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS)
                            {
                                dataHeaderLine1 += "Stack Ptr\tStack Top\tStack Size\tPriority\tId\tState\tTime Slice\t";
                            }
                            else if (newUnitInfo.contPacketType == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES)
                            {
                                dataHeaderLine1 += "Id\tType\tCount\tMax Count\tList Count\tMutex Owner\tMutex Count\t";
                            }
                        }
                        break;
                }
                logWriter.WriteLine(dataHeaderLine1);
                logWriter.Close();
            }
            catch
            {
                // Any failure to open or write the file lands here and is shown to the user;
                // logStart still goes on to start the timer.
                MessageBox.Show("Cannot open log file: '"+logFileName+"'");
            }
        }

        private void changeLogFile_Click(object sender, System.EventArgs e)
        {
            // Starts the dialog at the current path text; the text box changes only when the user
            // confirms with OK.
            saveFileDialog_log.InitialDirectory = richTextBox_logFile.Text;
            if (saveFileDialog_log.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    richTextBox_logFile.Text = (saveFileDialog_log.FileName).ToString();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Returns false with a zero step when logging is off, when the log clock has already
        /// caught up with timeConnected, when the queue is empty, or on any exception. Otherwise it
        /// returns true with the seconds to assign to each queued packet. Example: the log clock is
        /// 10.0 s past connect, timeConnected is 10.5 s and 5 packets are queued, giving 0.5 / 5 =
        /// 0.1 s each.
        /// </summary>
        public bool getNewPacketIntervalLog(Queue curQueue, TimeSpan timeConnected, out double currentDeltaTimeSec)
        {
            // make sure there is values
            currentDeltaTimeSec = 0;

            if (!loggingEnabled)
            {
                return false;
            }

            int newPacketsNum;
            double newPacketDeltaSec;
            try
            {
                // How far the log clock has already advanced past the connect time.
                TimeSpan logDelta = logCurrentTime - logUnitStartTime;
                newPacketDeltaSec = timeConnected.TotalSeconds - logDelta.TotalSeconds;
                if (newPacketDeltaSec <= 0)
                    return false;

                newPacketsNum = curQueue.Count;
            }
            catch
            {
                return false;
            }

            if (newPacketsNum <= 0)
                return false;

            // newPacketsNum is positive here, so the division is always defined.
            currentDeltaTimeSec = newPacketDeltaSec / newPacketsNum;
            return true;
        }

        /// <summary>
        /// Advancing by the step from getNewPacketIntervalLog once per packet keeps line stamps
        /// evenly spaced; the advanced clock also becomes the baseline for the next
        /// getNewPacketIntervalLog.
        /// </summary>
        public void updateLogCurTime(double timeDeltaSec)
        {
            logCurrentTime = logCurrentTime.AddSeconds(timeDeltaSec);
        }

        public void logWrite(string outString)
        {
            // Skips writing when logging is off or before logStart has captured a file name.
            if (!loggingEnabled || logFileName=="")
                return;

            try
            {
                System.IO.FileInfo fileInfo = new FileInfo(logFileName);
                // The file is opened, appended to and closed on every call, so each line is on
                // disk before the next packet; any failure silently drops that line.
                System.IO.StreamWriter logWriter = fileInfo.AppendText();
                // The time column is the seconds of the packet-driven log clock since the unit's
                // connect time, which is what the "Time(s)" header names and playback reads back.
                logWriter.WriteLine((logCurrentTime - logUnitStartTime).TotalSeconds.ToString("f3")+"\t"+outString);

                logWriter.Close();
            }
            catch { }
            
        }

        private void radioButton_interval_CheckedChanged(object sender, System.EventArgs e)
        {
            // The event fires for both the button being unchecked and the one being checked; only
            // the newly checked button changes fracRateInterval.
            if (sender is RadioButton)
            {
                if (!((RadioButton)sender).Checked)
                    return;

                if (sender == radioButton_interval1)
                    fracRateInterval = 1;
                else if (sender == radioButton_interval2)
                    fracRateInterval = 2;
                else if (sender == radioButton_interval4)
                    fracRateInterval = 4;
                else if (sender == radioButton_interval10)
                    fracRateInterval = 10;
                else if (sender == radioButton_interval100)
                    fracRateInterval = 100;
            }
        }

        private void timer_log_Tick(object sender, System.EventArgs e)
        {
            // The tick invokes the delegate directly, so logStopFcn must be assigned before
            // logStart starts the timer.
            logStopFcn();
        }

        /// <summary>
        /// Assigned by the owner; called when the test duration expires.
        /// </summary>
        public logStopDelegate logStopFcn;

        private void radioButton_logRate_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the three rate buttons; only the newly checked sender acts, recording the
            // mode and enabling just the controls that mode reads.
            RadioButton rb = (RadioButton)sender;
            if (!(rb).Checked)
                return;

            if (rb == radioButton_logRateSamplesPerSec)
            {
                logRateTypeSelection = logRateType.logRate_samplesPerSec;
                numericUpDown_samplePerSec.Enabled = true;
                groupBox_fractionalRate.Enabled = false;
                numericUpDown_secondsPerSample.Enabled = false;
            }
            else if (rb == radioButton_logRateSecPerSample)
            {
                logRateTypeSelection = logRateType.logRate_secondsPerSample;
                numericUpDown_secondsPerSample.Enabled = true;
                groupBox_fractionalRate.Enabled = false;
                numericUpDown_samplePerSec.Enabled = false;
            }
            else
            {
                // Any sender other than the two spinner-based modes selects fractional mode and
                // enables its divisor buttons.
                logRateTypeSelection = logRateType.logRate_fract;
                groupBox_fractionalRate.Enabled = true;
                numericUpDown_samplePerSec.Enabled = false;
                numericUpDown_secondsPerSample.Enabled = false;
            }
        }

        #endregion
 
    }
}
