namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_HdgTrackOffsetAndTurnSwitchThreshold
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblHdgTrackOffset = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_turnSwitchThreshold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_hdgTrackOffset = new System.Windows.Forms.NumericUpDown();
            this.lblTurnSwitchThreshold = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turnSwitchThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hdgTrackOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHdgTrackOffset
            // 
            this.lblHdgTrackOffset.AutoSize = true;
            this.lblHdgTrackOffset.Location = new System.Drawing.Point(6, 13);
            this.lblHdgTrackOffset.Name = "lblHdgTrackOffset";
            this.lblHdgTrackOffset.Size = new System.Drawing.Size(109, 13);
            this.lblHdgTrackOffset.TabIndex = 0;
            this.lblHdgTrackOffset.Text = "Heading Track Offset";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.numericUpDown_turnSwitchThreshold);
            this.groupBox1.Controls.Add(this.numericUpDown_hdgTrackOffset);
            this.groupBox1.Controls.Add(this.lblTurnSwitchThreshold);
            this.groupBox1.Controls.Add(this.lblHdgTrackOffset);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 56);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // numericUpDown_turnSwitchThreshold
            // 
            this.numericUpDown_turnSwitchThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_turnSwitchThreshold.DecimalPlaces = 2;
            this.numericUpDown_turnSwitchThreshold.Location = new System.Drawing.Point(137, 30);
            this.numericUpDown_turnSwitchThreshold.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_turnSwitchThreshold.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.numericUpDown_turnSwitchThreshold.Name = "numericUpDown_turnSwitchThreshold";
            this.numericUpDown_turnSwitchThreshold.Size = new System.Drawing.Size(79, 20);
            this.numericUpDown_turnSwitchThreshold.TabIndex = 3;
            this.numericUpDown_turnSwitchThreshold.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.numericUpDown_turnSwitchThreshold.ValueChanged += new System.EventHandler(this.numericUpDown_turnSwitchThreshold_ValueChanged);
            // 
            // numericUpDown_hdgTrackOffset
            // 
            this.numericUpDown_hdgTrackOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_hdgTrackOffset.DecimalPlaces = 2;
            this.numericUpDown_hdgTrackOffset.Location = new System.Drawing.Point(137, 11);
            this.numericUpDown_hdgTrackOffset.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_hdgTrackOffset.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDown_hdgTrackOffset.Name = "numericUpDown_hdgTrackOffset";
            this.numericUpDown_hdgTrackOffset.Size = new System.Drawing.Size(79, 20);
            this.numericUpDown_hdgTrackOffset.TabIndex = 2;
            this.numericUpDown_hdgTrackOffset.ValueChanged += new System.EventHandler(this.numericUpDown_hdgTrackOffset_ValueChanged);
            // 
            // lblTurnSwitchThreshold
            // 
            this.lblTurnSwitchThreshold.AutoSize = true;
            this.lblTurnSwitchThreshold.Location = new System.Drawing.Point(6, 35);
            this.lblTurnSwitchThreshold.Name = "lblTurnSwitchThreshold";
            this.lblTurnSwitchThreshold.Size = new System.Drawing.Size(114, 13);
            this.lblTurnSwitchThreshold.TabIndex = 1;
            this.lblTurnSwitchThreshold.Text = "Turn Switch Threshold";
            // 
            // ChildUserCtl_HdgTrackOffsetAndTurnSwitchThreshold
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChildUserCtl_HdgTrackOffsetAndTurnSwitchThreshold";
            this.Size = new System.Drawing.Size(226, 59);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turnSwitchThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hdgTrackOffset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblHdgTrackOffset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_hdgTrackOffset;
        private System.Windows.Forms.Label lblTurnSwitchThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDown_turnSwitchThreshold;
    }
}
