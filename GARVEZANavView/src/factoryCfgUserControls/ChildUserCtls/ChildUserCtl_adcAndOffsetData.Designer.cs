namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_adcAndOffsetData
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHdgTrackOffset = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_yawOffset = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_pitchOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_rollOffset = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_baroCorr = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yawOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pitchOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rollOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_baroCorr)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHdgTrackOffset
            // 
            this.lblHdgTrackOffset.AutoSize = true;
            this.lblHdgTrackOffset.Location = new System.Drawing.Point(6, 13);
            this.lblHdgTrackOffset.Name = "lblHdgTrackOffset";
            this.lblHdgTrackOffset.Size = new System.Drawing.Size(111, 13);
            this.lblHdgTrackOffset.TabIndex = 0;
            this.lblHdgTrackOffset.Text = "Baro Correction (inHg)";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.numericUpDown_yawOffset);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numericUpDown_pitchOffset);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDown_rollOffset);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDown_baroCorr);
            this.groupBox1.Controls.Add(this.lblHdgTrackOffset);
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 109);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // numericUpDown_yawOffset
            // 
            this.numericUpDown_yawOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_yawOffset.DecimalPlaces = 2;
            this.numericUpDown_yawOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_yawOffset.Location = new System.Drawing.Point(137, 78);
            this.numericUpDown_yawOffset.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_yawOffset.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDown_yawOffset.Name = "numericUpDown_yawOffset";
            this.numericUpDown_yawOffset.Size = new System.Drawing.Size(92, 20);
            this.numericUpDown_yawOffset.TabIndex = 11;
            this.numericUpDown_yawOffset.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Yaw Offset";
            // 
            // numericUpDown_pitchOffset
            // 
            this.numericUpDown_pitchOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_pitchOffset.DecimalPlaces = 2;
            this.numericUpDown_pitchOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_pitchOffset.Location = new System.Drawing.Point(137, 57);
            this.numericUpDown_pitchOffset.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_pitchOffset.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDown_pitchOffset.Name = "numericUpDown_pitchOffset";
            this.numericUpDown_pitchOffset.Size = new System.Drawing.Size(92, 20);
            this.numericUpDown_pitchOffset.TabIndex = 9;
            this.numericUpDown_pitchOffset.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Pitch Offset";
            // 
            // numericUpDown_rollOffset
            // 
            this.numericUpDown_rollOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_rollOffset.DecimalPlaces = 2;
            this.numericUpDown_rollOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_rollOffset.Location = new System.Drawing.Point(137, 37);
            this.numericUpDown_rollOffset.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_rollOffset.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDown_rollOffset.Name = "numericUpDown_rollOffset";
            this.numericUpDown_rollOffset.Size = new System.Drawing.Size(92, 20);
            this.numericUpDown_rollOffset.TabIndex = 7;
            this.numericUpDown_rollOffset.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Roll Offset";
            // 
            // numericUpDown_baroCorr
            // 
            this.numericUpDown_baroCorr.DecimalPlaces = 3;
            this.numericUpDown_baroCorr.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_baroCorr.Location = new System.Drawing.Point(137, 11);
            this.numericUpDown_baroCorr.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            65536});
            this.numericUpDown_baroCorr.Minimum = new decimal(new int[] {
            250,
            0,
            0,
            65536});
            this.numericUpDown_baroCorr.Name = "numericUpDown_baroCorr";
            this.numericUpDown_baroCorr.Size = new System.Drawing.Size(92, 20);
            this.numericUpDown_baroCorr.TabIndex = 2;
            this.numericUpDown_baroCorr.Value = new decimal(new int[] {
            250,
            0,
            0,
            65536});
            this.numericUpDown_baroCorr.ValueChanged += new System.EventHandler(this.numericUpDown_baroCorr_ValueChanged);
            // 
            // ChildUserCtl_adcAndOffsetData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChildUserCtl_adcAndOffsetData";
            this.Size = new System.Drawing.Size(239, 112);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yawOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pitchOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rollOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_baroCorr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblHdgTrackOffset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_baroCorr;
        private System.Windows.Forms.NumericUpDown numericUpDown_yawOffset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_pitchOffset;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_rollOffset;
        private System.Windows.Forms.Label label3;
    }
}
