namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    public partial class ChildUserCtl_SetMagBias
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpMags;
        private System.Windows.Forms.Label lblMagsPresent;
        private System.Windows.Forms.RadioButton radioBtnSetBias;
        private System.Windows.Forms.RadioButton radioBtnSetLargeBias;
        private System.Windows.Forms.RadioButton radioBtnSetZeroBias;
        private System.Windows.Forms.RadioButton radioBtnDonotChange;
        private ChildUserCtl_MagBiasCfg childUserCtl_MagBiasCfg1;
        private System.Windows.Forms.NumericUpDown numericUpDown_rollOffExt;
        private System.Windows.Forms.Label label_ro;
        private System.Windows.Forms.Label label_roUnits;
        private System.Windows.Forms.Label label_poUnits;
        private System.Windows.Forms.NumericUpDown numericUpDown_pitchOffExt;
        private System.Windows.Forms.Label label_po;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMags = new System.Windows.Forms.GroupBox();
            this.label_roUnits = new System.Windows.Forms.Label();
            this.label_poUnits = new System.Windows.Forms.Label();
            this.numericUpDown_pitchOffExt = new System.Windows.Forms.NumericUpDown();
            this.label_po = new System.Windows.Forms.Label();
            this.numericUpDown_rollOffExt = new System.Windows.Forms.NumericUpDown();
            this.label_ro = new System.Windows.Forms.Label();
            this.childUserCtl_MagBiasCfg1 = new ChildUserCtl_MagBiasCfg();
            this.lblMagsPresent = new System.Windows.Forms.Label();
            this.radioBtnSetBias = new System.Windows.Forms.RadioButton();
            this.radioBtnSetLargeBias = new System.Windows.Forms.RadioButton();
            this.radioBtnSetZeroBias = new System.Windows.Forms.RadioButton();
            this.radioBtnDonotChange = new System.Windows.Forms.RadioButton();
            this.grpMags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pitchOffExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rollOffExt)).BeginInit();
            this.SuspendLayout();
            //
            // grpMags
            //
            this.grpMags.Controls.Add(this.label_roUnits);
            this.grpMags.Controls.Add(this.label_poUnits);
            this.grpMags.Controls.Add(this.numericUpDown_pitchOffExt);
            this.grpMags.Controls.Add(this.label_po);
            this.grpMags.Controls.Add(this.numericUpDown_rollOffExt);
            this.grpMags.Controls.Add(this.label_ro);
            this.grpMags.Controls.Add(this.childUserCtl_MagBiasCfg1);
            this.grpMags.Controls.Add(this.lblMagsPresent);
            this.grpMags.Controls.Add(this.radioBtnSetBias);
            this.grpMags.Controls.Add(this.radioBtnSetLargeBias);
            this.grpMags.Controls.Add(this.radioBtnSetZeroBias);
            this.grpMags.Controls.Add(this.radioBtnDonotChange);
            this.grpMags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMags.Location = new System.Drawing.Point(0, 0);
            this.grpMags.Name = "grpMags";
            this.grpMags.Size = new System.Drawing.Size(254, 252);
            this.grpMags.TabIndex = 175;
            this.grpMags.TabStop = false;
            this.grpMags.Text = "Magnetometer Bias (Gauss)";
            //
            // label_roUnits
            //
            this.label_roUnits.AutoSize = true;
            this.label_roUnits.Location = new System.Drawing.Point(207, 199);
            this.label_roUnits.Name = "label_roUnits";
            this.label_roUnits.Size = new System.Drawing.Size(23, 12);
            this.label_roUnits.TabIndex = 178;
            this.label_roUnits.Text = "Deg";
            //
            // label_poUnits
            //
            this.label_poUnits.AutoSize = true;
            this.label_poUnits.Location = new System.Drawing.Point(208, 225);
            this.label_poUnits.Name = "label_poUnits";
            this.label_poUnits.Size = new System.Drawing.Size(23, 12);
            this.label_poUnits.TabIndex = 177;
            this.label_poUnits.Text = "Deg";
            //
            // numericUpDown_pitchOffExt
            //
            this.numericUpDown_pitchOffExt.DecimalPlaces = 2;
            this.numericUpDown_pitchOffExt.Location = new System.Drawing.Point(117, 222);
            this.numericUpDown_pitchOffExt.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_pitchOffExt.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_pitchOffExt.Name = "numericUpDown_pitchOffExt";
            this.numericUpDown_pitchOffExt.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_pitchOffExt.TabIndex = 176;
            //
            // label_po
            //
            this.label_po.AutoSize = true;
            this.label_po.Location = new System.Drawing.Point(14, 225);
            this.label_po.Name = "label_po";
            this.label_po.Size = new System.Drawing.Size(101, 12);
            this.label_po.TabIndex = 175;
            this.label_po.Text = "Pitch Offset Ext";
            //
            // numericUpDown_rollOffExt
            //
            this.numericUpDown_rollOffExt.DecimalPlaces = 2;
            this.numericUpDown_rollOffExt.Location = new System.Drawing.Point(116, 196);
            this.numericUpDown_rollOffExt.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_rollOffExt.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_rollOffExt.Name = "numericUpDown_rollOffExt";
            this.numericUpDown_rollOffExt.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_rollOffExt.TabIndex = 174;
            //
            // label_ro
            //
            this.label_ro.AutoSize = true;
            this.label_ro.Location = new System.Drawing.Point(14, 202);
            this.label_ro.Name = "label_ro";
            this.label_ro.Size = new System.Drawing.Size(95, 12);
            this.label_ro.TabIndex = 173;
            this.label_ro.Text = "Roll Offset Ext";
            //
            // childUserCtl_MagBiasCfg1
            //
            this.childUserCtl_MagBiasCfg1.Location = new System.Drawing.Point(11, 97);
            this.childUserCtl_MagBiasCfg1.Name = "childUserCtl_MagBiasCfg1";
            this.childUserCtl_MagBiasCfg1.Size = new System.Drawing.Size(227, 102);
            this.childUserCtl_MagBiasCfg1.TabIndex = 172;
            this.childUserCtl_MagBiasCfg1.magBiasValuesChanged += new changeMagBiasValuesDelegate(this.childUserCtl_MagBiasCfg1_magBiasValuesChanged);
            //
            // lblMagsPresent
            //
            this.lblMagsPresent.AutoSize = true;
            this.lblMagsPresent.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMagsPresent.ForeColor = System.Drawing.Color.Black;
            this.lblMagsPresent.Location = new System.Drawing.Point(141, 20);
            this.lblMagsPresent.Name = "lblMagsPresent";
            this.lblMagsPresent.Size = new System.Drawing.Size(57, 18);
            this.lblMagsPresent.TabIndex = 171;
            this.lblMagsPresent.Text = "No Mags";
            this.lblMagsPresent.Visible = false;
            //
            // radioBtnSetBias
            //
            this.radioBtnSetBias.AutoSize = true;
            this.radioBtnSetBias.Location = new System.Drawing.Point(11, 78);
            this.radioBtnSetBias.Name = "radioBtnSetBias";
            this.radioBtnSetBias.Size = new System.Drawing.Size(71, 16);
            this.radioBtnSetBias.TabIndex = 3;
            this.radioBtnSetBias.Text = "Set Bias";
            this.radioBtnSetBias.UseVisualStyleBackColor = true;
            this.radioBtnSetBias.CheckedChanged += new System.EventHandler(this.radioBtnSetBias_CheckedChanged);
            //
            // radioBtnSetLargeBias
            //
            this.radioBtnSetLargeBias.AutoSize = true;
            this.radioBtnSetLargeBias.Location = new System.Drawing.Point(11, 60);
            this.radioBtnSetLargeBias.Name = "radioBtnSetLargeBias";
            this.radioBtnSetLargeBias.Size = new System.Drawing.Size(107, 16);
            this.radioBtnSetLargeBias.TabIndex = 2;
            this.radioBtnSetLargeBias.Text = "Set Large Bias";
            this.radioBtnSetLargeBias.UseVisualStyleBackColor = true;
            this.radioBtnSetLargeBias.CheckedChanged += new System.EventHandler(this.radioBtnSetLargeBias_CheckedChanged);
            //
            // radioBtnSetZeroBias
            //
            this.radioBtnSetZeroBias.AutoSize = true;
            this.radioBtnSetZeroBias.Location = new System.Drawing.Point(11, 42);
            this.radioBtnSetZeroBias.Name = "radioBtnSetZeroBias";
            this.radioBtnSetZeroBias.Size = new System.Drawing.Size(101, 16);
            this.radioBtnSetZeroBias.TabIndex = 1;
            this.radioBtnSetZeroBias.Text = "Set Zero Bias";
            this.radioBtnSetZeroBias.UseVisualStyleBackColor = true;
            this.radioBtnSetZeroBias.CheckedChanged += new System.EventHandler(this.radioBtnSetZeroBias_CheckedChanged);
            //
            // radioBtnDonotChange
            //
            this.radioBtnDonotChange.AutoSize = true;
            this.radioBtnDonotChange.Checked = true;
            this.radioBtnDonotChange.Location = new System.Drawing.Point(11, 23);
            this.radioBtnDonotChange.Name = "radioBtnDonotChange";
            this.radioBtnDonotChange.Size = new System.Drawing.Size(101, 16);
            this.radioBtnDonotChange.TabIndex = 0;
            this.radioBtnDonotChange.TabStop = true;
            this.radioBtnDonotChange.Text = "Do Not Change";
            this.radioBtnDonotChange.UseVisualStyleBackColor = true;
            this.radioBtnDonotChange.CheckedChanged += new System.EventHandler(this.radioBtnDonotChange_CheckedChanged);
            //
            // ChildUserCtl_SetMagBias
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMags);
            this.Name = "ChildUserCtl_SetMagBias";
            this.Size = new System.Drawing.Size(254, 252);
            this.grpMags.ResumeLayout(false);
            this.grpMags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pitchOffExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rollOffExt)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
