/*
 * Designer half of the model control: a group box titled Unit ID holds the Model Version caption,
 * the text box whose TextChanged drives validation, and a red INVALID label. The label starts out
 * visible and clearDisplay shows it again. validModelVersion hands it to the helper together with
 * each validation result.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_Model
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
            this.grpID = new System.Windows.Forms.GroupBox();
            this.lbl_invalidModel = new System.Windows.Forms.Label();
            this.textBoxModelVersion = new System.Windows.Forms.TextBox();
            this.lblModelVersion = new System.Windows.Forms.Label();
            this.grpID.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpID
            // 
            this.grpID.Controls.Add(this.lbl_invalidModel);
            this.grpID.Controls.Add(this.textBoxModelVersion);
            this.grpID.Controls.Add(this.lblModelVersion);
            this.grpID.Location = new System.Drawing.Point(3, -1);
            this.grpID.Name = "grpID";
            this.grpID.Size = new System.Drawing.Size(324, 85);
            this.grpID.TabIndex = 3;
            this.grpID.TabStop = false;
            this.grpID.Text = "Unit ID";
            // 
            // lbl_invalidModel
            // 
            this.lbl_invalidModel.AutoSize = true;
            this.lbl_invalidModel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_invalidModel.ForeColor = System.Drawing.Color.Red;
            this.lbl_invalidModel.Location = new System.Drawing.Point(35, 60);
            this.lbl_invalidModel.Name = "lbl_invalidModel";
            this.lbl_invalidModel.Size = new System.Drawing.Size(54, 18);
            this.lbl_invalidModel.TabIndex = 173;
            this.lbl_invalidModel.Text = "INVALID";
            // 
            // textBoxModelVersion
            // 
            this.textBoxModelVersion.Location = new System.Drawing.Point(19, 37);
            this.textBoxModelVersion.Name = "textBoxModelVersion";
            this.textBoxModelVersion.Size = new System.Drawing.Size(158, 20);
            this.textBoxModelVersion.TabIndex = 11;
            this.textBoxModelVersion.TextChanged += new System.EventHandler(this.textBoxModelVersion_TextChanged);
            // 
            // lblModelVersion
            // 
            this.lblModelVersion.AutoSize = true;
            this.lblModelVersion.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModelVersion.Location = new System.Drawing.Point(16, 18);
            this.lblModelVersion.Name = "lblModelVersion";
            this.lblModelVersion.Size = new System.Drawing.Size(77, 16);
            this.lblModelVersion.TabIndex = 10;
            this.lblModelVersion.Text = "Model Version";
            // 
            // ChildUserCtl_Model
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpID);
            this.Name = "ChildUserCtl_Model";
            this.Size = new System.Drawing.Size(332, 89);
            this.grpID.ResumeLayout(false);
            this.grpID.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpID;
        private System.Windows.Forms.Label lbl_invalidModel;
        private System.Windows.Forms.TextBox textBoxModelVersion;
        private System.Windows.Forms.Label lblModelVersion;
    }
}
