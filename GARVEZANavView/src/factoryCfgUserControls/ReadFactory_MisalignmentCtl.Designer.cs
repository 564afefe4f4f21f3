#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using OpenTK.Graphics.OpenGL;
using OpenTK;

using Garveza.packetLib;
using GARVEZA.NavView.Config;
#endregion
namespace GARVEZA.NavView.factoryCfgUserControls
{
    public partial class ReadFactory_MisalignmentCtl : UserControl 
    {
        private MisalignmentMathShowCtl accelMisalign;
        private MisalignmentMathShowCtl rateMisalign;
        private MisalignmentMathShowCtl magMisalign;
        public ReadFactory_MisalignmentCtl()
        {
            InitializeComponent();

            accelMisalign = new MisalignmentMathShowCtl("Accel");
            rateMisalign = new MisalignmentMathShowCtl("Rate");
            magMisalign = new MisalignmentMathShowCtl("Mag");

            this.Controls.Add(accelMisalign);
            this.Controls.Add(rateMisalign);
            this.Controls.Add(magMisalign);

            int tempHeight = 60;

            accelMisalign.Height = tempHeight;
            rateMisalign.Height = tempHeight;
            magMisalign.Height = tempHeight;

            accelMisalign.Location = new Point(0, 20);
            rateMisalign.Location = new Point(0, accelMisalign.Height + 20);
            magMisalign.Location = new Point(0, rateMisalign.Location.Y + rateMisalign.Height);
        }

        public void updateDisplay(float[] misalign)
        {
            if (misalign.Length == 18)
            {
                float[] tempMisalign = new float[6];
                Array.Copy(misalign, 0,tempMisalign, 0, 6);
                accelMisalign.updateDisplay(tempMisalign);

                Array.Copy(misalign, 6, tempMisalign, 0, 6);
                rateMisalign.updateDisplay(tempMisalign);

                Array.Copy(misalign, 12, tempMisalign, 0, 6);
                magMisalign.updateDisplay(tempMisalign);
            }
        }

        public void clearDisplay()
        {
            accelMisalign.clearDisplay();
            rateMisalign.clearDisplay();
            magMisalign.clearDisplay();
        }

        private System.ComponentModel.IContainer components = null;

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
            this.labelTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTitle.Location = new System.Drawing.Point(6, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(134, 18);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Sensor Misalignment:";
            // 
            // ReadFactory_MisalignmentCtl
            // 
            this.AccessibleName = "Misalignment";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelTitle);
            this.Name = "ReadFactory_MisalignmentCtl";
            this.Size = new System.Drawing.Size(643, 207);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
    }
}
