/*
 * A fixed-size About dialog showing the program name and the abbreviated version string set at
 * construction; the OK button, also the accept button so Enter presses it, closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
    /// <summary>
    /// The "About NavView" window: the program name and its version.
    /// </summary>
    public class navViewAbout : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public navViewAbout()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent, which puts the placeholder "Version" in this label,
            // so this text replaces it.
            this.label_version.Text = "Version " + appVersion.AbbreviatedVersionString;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only an explicit Dispose frees the designer's components; on the finalizer path
            // disposing is false and managed objects are left alone.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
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
            this.label_name = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(16, 16);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(264, 24);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "NAV-VIEW";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_version
            // 
            this.label_version.Location = new System.Drawing.Point(16, 48);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(264, 20);
            this.label_version.TabIndex = 1;
            this.label_version.Text = "Version";
            this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(108, 84);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 26);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "OK";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // navViewAbout
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(296, 124);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_name);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "navViewAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About NavView";
            this.ResumeLayout(false);

        }
        #endregion

        private void button_ok_Click(object sender, System.EventArgs e)
        {
            // Shown with ShowDialog, the button's DialogResult already ends the dialog; Close also
            // ends it when the form is shown modeless.
            this.Close();
        }
    }
}
