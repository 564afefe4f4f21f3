/*
 * Designer half of the mag bias control: it creates and lays out the four spin boxes with their
 * caption and unit labels. It also wires ValueChanged for X, Y and soft iron to the handlers that
 * raise magBiasValuesChanged. Decimal values use the System.Decimal int-array form: 65536 in the
 * last element means one decimal place, giving increments of 0.1, and -2147483648 sets the sign
 * bit, giving minimums of -1 and -180. initMagsBias later replaces the limits set here.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_MagBiasCfg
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
            this.lblyIronUnit = new System.Windows.Forms.Label();
            this.lbl_xIronUnit = new System.Windows.Forms.Label();
            this.lblSoftIron = new System.Windows.Forms.Label();
            this.numericUpDownSoftIron = new System.Windows.Forms.NumericUpDown();
            this.numericYMagBias = new System.Windows.Forms.NumericUpDown();
            this.numericXMagBias = new System.Windows.Forms.NumericUpDown();
            this.lblYBias = new System.Windows.Forms.Label();
            this.lblXMagBias = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownSoftIronAngle = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoftIron)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYMagBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericXMagBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoftIronAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblyIronUnit
            // 
            this.lblyIronUnit.AutoSize = true;
            this.lblyIronUnit.Location = new System.Drawing.Point(196, 32);
            this.lblyIronUnit.Name = "lblyIronUnit";
            this.lblyIronUnit.Size = new System.Drawing.Size(35, 12);
            this.lblyIronUnit.TabIndex = 122;
            this.lblyIronUnit.Text = "Gauss";
            // 
            // lbl_xIronUnit
            // 
            this.lbl_xIronUnit.AutoSize = true;
            this.lbl_xIronUnit.Location = new System.Drawing.Point(196, 6);
            this.lbl_xIronUnit.Name = "lbl_xIronUnit";
            this.lbl_xIronUnit.Size = new System.Drawing.Size(35, 12);
            this.lbl_xIronUnit.TabIndex = 121;
            this.lbl_xIronUnit.Text = "Gauss";
            // 
            // lblSoftIron
            // 
            this.lblSoftIron.AutoSize = true;
            this.lblSoftIron.Location = new System.Drawing.Point(3, 58);
            this.lblSoftIron.Name = "lblSoftIron";
            this.lblSoftIron.Size = new System.Drawing.Size(101, 12);
            this.lblSoftIron.TabIndex = 120;
            this.lblSoftIron.Text = "Soft Iron Ratio:";
            this.lblSoftIron.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownSoftIron
            // 
            this.numericUpDownSoftIron.DecimalPlaces = 5;
            this.numericUpDownSoftIron.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownSoftIron.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSoftIron.Location = new System.Drawing.Point(106, 54);
            this.numericUpDownSoftIron.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownSoftIron.Name = "numericUpDownSoftIron";
            this.numericUpDownSoftIron.Size = new System.Drawing.Size(87, 20);
            this.numericUpDownSoftIron.TabIndex = 119;
            this.numericUpDownSoftIron.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSoftIron.ValueChanged += new System.EventHandler(this.numericUpDownSoftIron_ValueChanged);
            // 
            // numericYMagBias
            // 
            this.numericYMagBias.DecimalPlaces = 5;
            this.numericYMagBias.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericYMagBias.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericYMagBias.Location = new System.Drawing.Point(106, 29);
            this.numericYMagBias.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericYMagBias.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericYMagBias.Name = "numericYMagBias";
            this.numericYMagBias.Size = new System.Drawing.Size(87, 20);
            this.numericYMagBias.TabIndex = 118;
            this.numericYMagBias.ValueChanged += new System.EventHandler(this.numericYMagBias_ValueChanged);
            // 
            // numericXMagBias
            // 
            this.numericXMagBias.DecimalPlaces = 5;
            this.numericXMagBias.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericXMagBias.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericXMagBias.Location = new System.Drawing.Point(106, 3);
            this.numericXMagBias.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericXMagBias.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericXMagBias.Name = "numericXMagBias";
            this.numericXMagBias.Size = new System.Drawing.Size(87, 20);
            this.numericXMagBias.TabIndex = 117;
            this.numericXMagBias.ValueChanged += new System.EventHandler(this.numericXMagBias_ValueChanged);
            // 
            // lblYBias
            // 
            this.lblYBias.AutoSize = true;
            this.lblYBias.Location = new System.Drawing.Point(3, 32);
            this.lblYBias.Name = "lblYBias";
            this.lblYBias.Size = new System.Drawing.Size(77, 12);
            this.lblYBias.TabIndex = 5;
            this.lblYBias.Text = "Y Hard Iron:";
            this.lblYBias.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblXMagBias
            // 
            this.lblXMagBias.AutoSize = true;
            this.lblXMagBias.Location = new System.Drawing.Point(3, 6);
            this.lblXMagBias.Name = "lblXMagBias";
            this.lblXMagBias.Size = new System.Drawing.Size(77, 12);
            this.lblXMagBias.TabIndex = 4;
            this.lblXMagBias.Text = "X Hard Iron:";
            this.lblXMagBias.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 124;
            this.label1.Text = "Soft Iron Angle:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownSoftIronAngle
            // 
            this.numericUpDownSoftIronAngle.DecimalPlaces = 2;
            this.numericUpDownSoftIronAngle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownSoftIronAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSoftIronAngle.Location = new System.Drawing.Point(106, 76);
            this.numericUpDownSoftIronAngle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownSoftIronAngle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownSoftIronAngle.Name = "numericUpDownSoftIronAngle";
            this.numericUpDownSoftIronAngle.Size = new System.Drawing.Size(87, 20);
            this.numericUpDownSoftIronAngle.TabIndex = 123;
            this.numericUpDownSoftIronAngle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 125;
            this.label2.Text = "Deg";
            // 
            // ChildUserCtl_MagBiasCfg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownSoftIronAngle);
            this.Controls.Add(this.lblyIronUnit);
            this.Controls.Add(this.lbl_xIronUnit);
            this.Controls.Add(this.numericXMagBias);
            this.Controls.Add(this.lblSoftIron);
            this.Controls.Add(this.lblXMagBias);
            this.Controls.Add(this.numericUpDownSoftIron);
            this.Controls.Add(this.lblYBias);
            this.Controls.Add(this.numericYMagBias);
            this.Name = "ChildUserCtl_MagBiasCfg";
            this.Size = new System.Drawing.Size(240, 104);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoftIron)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYMagBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericXMagBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoftIronAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblyIronUnit;
        private System.Windows.Forms.Label lbl_xIronUnit;
        private System.Windows.Forms.Label lblSoftIron;
        private System.Windows.Forms.NumericUpDown numericUpDownSoftIron;
        private System.Windows.Forms.NumericUpDown numericYMagBias;
        private System.Windows.Forms.NumericUpDown numericXMagBias;
        private System.Windows.Forms.Label lblYBias;
        private System.Windows.Forms.Label lblXMagBias;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownSoftIronAngle;
        private System.Windows.Forms.Label label2;

    }
}
