namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_ReadOnlyBit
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
            this.lblField = new System.Windows.Forms.Label();
            this.flagPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblField
            // 
            this.lblField.AutoSize = true;
            this.lblField.Location = new System.Drawing.Point(19, 1);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(29, 13);
            this.lblField.TabIndex = 1;
            this.lblField.Text = "Field";
            // 
            // flagPanel
            // 
            this.flagPanel.BackColor = System.Drawing.SystemColors.Control;
            this.flagPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flagPanel.Location = new System.Drawing.Point(5, 3);
            this.flagPanel.Name = "flagPanel";
            this.flagPanel.Size = new System.Drawing.Size(10, 10);
            this.flagPanel.TabIndex = 89;
            // 
            // ChildUserCtl_ReadOnlyBit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flagPanel);
            this.Controls.Add(this.lblField);
            this.Name = "ChildUserCtl_ReadOnlyBit";
            this.Size = new System.Drawing.Size(114, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.Panel flagPanel;
    }
}
