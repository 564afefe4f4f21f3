/*
 * Designer half of the combined control: it places the model control at the origin and the serial
 * number control over its right side. It hooks both change events to the handlers that update the
 * validity flags. snCtl is added to Controls first, which puts it in front in the z-order, so it
 * draws over the overlapping model control.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    partial class ChildUserCtl_ModelAndSN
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
            this.snCtl = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_SN();
            this.childUserCtl_Model1 = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_Model();
            this.SuspendLayout();
            // 
            // snCtl
            // 
            this.snCtl.Location = new System.Drawing.Point(196, 18);
            this.snCtl.Name = "snCtl";
            this.snCtl.Size = new System.Drawing.Size(117, 60);
            this.snCtl.TabIndex = 184;
            this.snCtl.serialNumberChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateSNDelegate(this.snCtl_serialNumberChanged);
            // 
            // childUserCtl_Model1
            // 
            this.childUserCtl_Model1.Location = new System.Drawing.Point(0, 0);
            this.childUserCtl_Model1.Name = "childUserCtl_Model1";
            this.childUserCtl_Model1.Size = new System.Drawing.Size(329, 89);
            this.childUserCtl_Model1.TabIndex = 180;
            this.childUserCtl_Model1.modelStringChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateModelDelegate(this.childUserCtl_Model1_modelStringChanged);
            // 
            // ChildUserCtl_ModelAndSN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.snCtl);
            this.Controls.Add(this.childUserCtl_Model1);
            this.Name = "ChildUserCtl_ModelAndSN";
            this.Size = new System.Drawing.Size(332, 89);
            this.ResumeLayout(false);

        }

        #endregion

        private ChildUserCtl_Model childUserCtl_Model1;
        private ChildUserCtl_SN snCtl;
    }
}
