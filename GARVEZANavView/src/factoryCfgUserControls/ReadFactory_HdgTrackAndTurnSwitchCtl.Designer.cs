#region Using directives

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
    public partial class ReadFactory_HdgTrackAndTurnSwitchCtl : UserControl
    {
        public ReadFactory_HdgTrackAndTurnSwitchCtl()
        {
            InitializeComponent();
        }
        public void updateGUIs(float hdgTrackOffset, float turnSwitchThreshold)
        {
            txtHeadingTrackOffset.Text = hdgTrackOffset.ToString("f2");
            txtTurnSwitchThreshold.Text = turnSwitchThreshold.ToString("f2");
        }
        public void clearGUIs()
        {
            txtHeadingTrackOffset.Clear();
            txtTurnSwitchThreshold.Clear();
        }
        public void enableOrDisableDisplay(bool isEnable)
        {
            this.Enabled = isEnable;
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
            this.lblHeadingTrackOffset = new System.Windows.Forms.Label();
            this.txtHeadingTrackOffset = new System.Windows.Forms.TextBox();
            this.txtTurnSwitchThreshold = new System.Windows.Forms.TextBox();
            this.lblTurnSwitchThreshold = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeadingTrackOffset
            // 
            this.lblHeadingTrackOffset.AutoSize = true;
            this.lblHeadingTrackOffset.Location = new System.Drawing.Point(3, 4);
            this.lblHeadingTrackOffset.Name = "lblHeadingTrackOffset";
            this.lblHeadingTrackOffset.Size = new System.Drawing.Size(109, 13);
            this.lblHeadingTrackOffset.TabIndex = 0;
            this.lblHeadingTrackOffset.Text = "Heading Track Offset";
            // 
            // txtHeadingTrackOffset
            // 
            this.txtHeadingTrackOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeadingTrackOffset.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtHeadingTrackOffset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHeadingTrackOffset.Location = new System.Drawing.Point(130, 3);
            this.txtHeadingTrackOffset.Name = "txtHeadingTrackOffset";
            this.txtHeadingTrackOffset.ReadOnly = true;
            this.txtHeadingTrackOffset.Size = new System.Drawing.Size(67, 20);
            this.txtHeadingTrackOffset.TabIndex = 1;
            // 
            // txtTurnSwitchThreshold
            // 
            this.txtTurnSwitchThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTurnSwitchThreshold.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtTurnSwitchThreshold.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTurnSwitchThreshold.Location = new System.Drawing.Point(130, 26);
            this.txtTurnSwitchThreshold.Name = "txtTurnSwitchThreshold";
            this.txtTurnSwitchThreshold.ReadOnly = true;
            this.txtTurnSwitchThreshold.Size = new System.Drawing.Size(67, 20);
            this.txtTurnSwitchThreshold.TabIndex = 3;
            // 
            // lblTurnSwitchThreshold
            // 
            this.lblTurnSwitchThreshold.AutoSize = true;
            this.lblTurnSwitchThreshold.Location = new System.Drawing.Point(4, 28);
            this.lblTurnSwitchThreshold.Name = "lblTurnSwitchThreshold";
            this.lblTurnSwitchThreshold.Size = new System.Drawing.Size(114, 13);
            this.lblTurnSwitchThreshold.TabIndex = 2;
            this.lblTurnSwitchThreshold.Text = "Turn Switch Threshold";
            // 
            // ReadFactory_HdgTrackAndTurnSwitchCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtTurnSwitchThreshold);
            this.Controls.Add(this.lblTurnSwitchThreshold);
            this.Controls.Add(this.txtHeadingTrackOffset);
            this.Controls.Add(this.lblHeadingTrackOffset);
            this.Name = "ReadFactory_HdgTrackAndTurnSwitchCtl";
            this.Size = new System.Drawing.Size(200, 49);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHeadingTrackOffset;
        private System.Windows.Forms.TextBox txtHeadingTrackOffset;
        private System.Windows.Forms.TextBox txtTurnSwitchThreshold;
        private System.Windows.Forms.Label lblTurnSwitchThreshold;
    }
}
