namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_FilterClocks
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
            this.grpFilterClocks = new System.Windows.Forms.GroupBox();
            this.lblFilterClocksPresent = new System.Windows.Forms.Label();
            this.lblFilterClock1 = new System.Windows.Forms.Label();
            this.lblFilterClock3 = new System.Windows.Forms.Label();
            this.lblFilterClock2 = new System.Windows.Forms.Label();
            this.numericFilterClock3 = new System.Windows.Forms.NumericUpDown();
            this.numericFilterClock2 = new System.Windows.Forms.NumericUpDown();
            this.numericFilterClock1 = new System.Windows.Forms.NumericUpDown();
            this.grpFilterClocks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterClock3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterClock2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterClock1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFilterClocks
            // 
            this.grpFilterClocks.Controls.Add(this.lblFilterClocksPresent);
            this.grpFilterClocks.Controls.Add(this.lblFilterClock1);
            this.grpFilterClocks.Controls.Add(this.lblFilterClock3);
            this.grpFilterClocks.Controls.Add(this.lblFilterClock2);
            this.grpFilterClocks.Controls.Add(this.numericFilterClock3);
            this.grpFilterClocks.Controls.Add(this.numericFilterClock2);
            this.grpFilterClocks.Controls.Add(this.numericFilterClock1);
            this.grpFilterClocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFilterClocks.Location = new System.Drawing.Point(0, 0);
            this.grpFilterClocks.Name = "grpFilterClocks";
            this.grpFilterClocks.Size = new System.Drawing.Size(227, 113);
            this.grpFilterClocks.TabIndex = 173;
            this.grpFilterClocks.TabStop = false;
            this.grpFilterClocks.Text = "Filter Clocks";
            // 
            // lblFilterClocksPresent
            // 
            this.lblFilterClocksPresent.AutoSize = true;
            this.lblFilterClocksPresent.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterClocksPresent.ForeColor = System.Drawing.Color.Black;
            this.lblFilterClocksPresent.Location = new System.Drawing.Point(116, 11);
            this.lblFilterClocksPresent.Name = "lblFilterClocksPresent";
            this.lblFilterClocksPresent.Size = new System.Drawing.Size(99, 18);
            this.lblFilterClocksPresent.TabIndex = 172;
            this.lblFilterClocksPresent.Text = "No Filter Clocks";
            this.lblFilterClocksPresent.Visible = false;
            // 
            // lblFilterClock1
            // 
            this.lblFilterClock1.AutoSize = true;
            this.lblFilterClock1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterClock1.Location = new System.Drawing.Point(6, 37);
            this.lblFilterClock1.Name = "lblFilterClock1";
            this.lblFilterClock1.Size = new System.Drawing.Size(92, 16);
            this.lblFilterClock1.TabIndex = 115;
            this.lblFilterClock1.Text = "FilterClock1 (Hz)";
            // 
            // lblFilterClock3
            // 
            this.lblFilterClock3.AutoSize = true;
            this.lblFilterClock3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterClock3.Location = new System.Drawing.Point(6, 87);
            this.lblFilterClock3.Name = "lblFilterClock3";
            this.lblFilterClock3.Size = new System.Drawing.Size(92, 16);
            this.lblFilterClock3.TabIndex = 114;
            this.lblFilterClock3.Text = "FilterClock3 (Hz)";
            // 
            // lblFilterClock2
            // 
            this.lblFilterClock2.AutoSize = true;
            this.lblFilterClock2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterClock2.Location = new System.Drawing.Point(6, 61);
            this.lblFilterClock2.Name = "lblFilterClock2";
            this.lblFilterClock2.Size = new System.Drawing.Size(92, 16);
            this.lblFilterClock2.TabIndex = 113;
            this.lblFilterClock2.Text = "FilterClock2 (Hz)";
            // 
            // numericFilterClock3
            // 
            this.numericFilterClock3.DecimalPlaces = 1;
            this.numericFilterClock3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericFilterClock3.Location = new System.Drawing.Point(104, 85);
            this.numericFilterClock3.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericFilterClock3.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericFilterClock3.Name = "numericFilterClock3";
            this.numericFilterClock3.Size = new System.Drawing.Size(111, 20);
            this.numericFilterClock3.TabIndex = 118;
            this.numericFilterClock3.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericFilterClock3.ValueChanged += new System.EventHandler(this.numericFilterClock3_ValueChanged);
            // 
            // numericFilterClock2
            // 
            this.numericFilterClock2.DecimalPlaces = 1;
            this.numericFilterClock2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericFilterClock2.Location = new System.Drawing.Point(104, 59);
            this.numericFilterClock2.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericFilterClock2.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericFilterClock2.Name = "numericFilterClock2";
            this.numericFilterClock2.Size = new System.Drawing.Size(111, 20);
            this.numericFilterClock2.TabIndex = 117;
            this.numericFilterClock2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericFilterClock2.ValueChanged += new System.EventHandler(this.numericFilterClock2_ValueChanged);
            // 
            // numericFilterClock1
            // 
            this.numericFilterClock1.DecimalPlaces = 1;
            this.numericFilterClock1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericFilterClock1.Location = new System.Drawing.Point(104, 33);
            this.numericFilterClock1.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericFilterClock1.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericFilterClock1.Name = "numericFilterClock1";
            this.numericFilterClock1.Size = new System.Drawing.Size(111, 20);
            this.numericFilterClock1.TabIndex = 116;
            this.numericFilterClock1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericFilterClock1.ValueChanged += new System.EventHandler(this.numericFilterClock1_ValueChanged);
            // 
            // ChildUserCtl_FilterClocks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpFilterClocks);
            this.Name = "ChildUserCtl_FilterClocks";
            this.Size = new System.Drawing.Size(227, 113);
            this.grpFilterClocks.ResumeLayout(false);
            this.grpFilterClocks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterClock3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterClock2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterClock1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFilterClocks;
        private System.Windows.Forms.Label lblFilterClocksPresent;
        private System.Windows.Forms.Label lblFilterClock1;
        private System.Windows.Forms.Label lblFilterClock3;
        private System.Windows.Forms.Label lblFilterClock2;
        private System.Windows.Forms.NumericUpDown numericFilterClock3;
        private System.Windows.Forms.NumericUpDown numericFilterClock2;
        private System.Windows.Forms.NumericUpDown numericFilterClock1;
    }
}
