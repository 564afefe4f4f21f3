namespace GARVEZA.NavView.factoryCfgUserControls
{
    partial class LoadFactory_FactoryParaCtl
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
            this.childUserCtl_ModelAndSN = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ModelAndSN();
            this.childUserCtl_ProductCfgField = new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ProductCfgField();
            this.checkBox_writeSerialNum = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // childUserCtl_ModelAndSN
            // 

            this.childUserCtl_ModelAndSN.Location = new System.Drawing.Point(3, 33);
            this.childUserCtl_ModelAndSN.Name = "childUserCtl_ModelAndSN";
            this.childUserCtl_ModelAndSN.Size = new System.Drawing.Size(332, 89);
            this.childUserCtl_ModelAndSN.TabIndex = 2;
            this.childUserCtl_ModelAndSN.modelOrSNChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateModelOrSNDelegate(this.childUserCtl_ModelAndSN_modelOrSNChanged);
            // 
            // childUserCtl_ProductCfgField
            // 
            this.childUserCtl_ProductCfgField.Location = new System.Drawing.Point(2, 123);
            this.childUserCtl_ProductCfgField.Name = "childUserCtl_ProductCfgField";
            this.childUserCtl_ProductCfgField.Size = new System.Drawing.Size(330, 136);
            this.childUserCtl_ProductCfgField.TabIndex = 1;
            this.childUserCtl_ProductCfgField.ProductCfgChanged += new GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ValidateProductCfgFieldDelegate(this.childUserCtl_ProductCfgField_ProductCfgChanged);
            // 
            // checkBox_writeSerialNum
            // 
            this.checkBox_writeSerialNum.AutoSize = true;
            this.checkBox_writeSerialNum.Location = new System.Drawing.Point(121, 13);
            this.checkBox_writeSerialNum.Name = "checkBox_writeSerialNum";
            this.checkBox_writeSerialNum.Size = new System.Drawing.Size(202, 17);
            this.checkBox_writeSerialNum.TabIndex = 205;
            this.checkBox_writeSerialNum.Text = "Clear EEPROM and set serial number";
            this.checkBox_writeSerialNum.UseVisualStyleBackColor = true;
            this.checkBox_writeSerialNum.CheckedChanged += new System.EventHandler(this.checkBox_writeSerialNum_CheckedChanged);
            // 
            // LoadFactory_FactoryParaCtl
            // 
            this.AccessibleName = "Factory Parameters";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_writeSerialNum);
            this.Controls.Add(this.childUserCtl_ModelAndSN);
            this.Controls.Add(this.childUserCtl_ProductCfgField);
            this.Name = "LoadFactory_FactoryParaCtl";
            this.Size = new System.Drawing.Size(337, 263);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ProductCfgField childUserCtl_ProductCfgField;
        private GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls.ChildUserCtl_ModelAndSN childUserCtl_ModelAndSN;
        private System.Windows.Forms.CheckBox checkBox_writeSerialNum;
    }
}
