namespace navView
{
    partial class FirmwareReadForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareReadForm));
            this.button1 = new System.Windows.Forms.Button();
            this.textBox_startAddr = new System.Windows.Forms.TextBox();
            this.textBox_length = new System.Windows.Forms.TextBox();
            this.textBox_path = new System.Windows.Forms.TextBox();
            this.label_startAddr = new System.Windows.Forms.Label();
            this.label_length = new System.Windows.Forms.Label();
            this.label_path = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(192, 155);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 36);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox_startAddr
            // 
            this.textBox_startAddr.Location = new System.Drawing.Point(222, 27);
            this.textBox_startAddr.Name = "textBox_startAddr";
            this.textBox_startAddr.Size = new System.Drawing.Size(100, 21);
            this.textBox_startAddr.TabIndex = 1;
            // 
            // textBox_length
            // 
            this.textBox_length.Location = new System.Drawing.Point(222, 63);
            this.textBox_length.Name = "textBox_length";
            this.textBox_length.Size = new System.Drawing.Size(100, 21);
            this.textBox_length.TabIndex = 2;
            // 
            // textBox_path
            // 
            this.textBox_path.Location = new System.Drawing.Point(105, 101);
            this.textBox_path.Name = "textBox_path";
            this.textBox_path.Size = new System.Drawing.Size(273, 21);
            this.textBox_path.TabIndex = 3;
            // 
            // label_startAddr
            // 
            this.label_startAddr.AutoSize = true;
            this.label_startAddr.Location = new System.Drawing.Point(28, 30);
            this.label_startAddr.Name = "label_startAddr";
            this.label_startAddr.Size = new System.Drawing.Size(173, 12);
            this.label_startAddr.TabIndex = 4;
            this.label_startAddr.Text = "Start Address (hexadecimal):";
            // 
            // label_length
            // 
            this.label_length.AutoSize = true;
            this.label_length.Location = new System.Drawing.Point(28, 66);
            this.label_length.Name = "label_length";
            this.label_length.Size = new System.Drawing.Size(179, 12);
            this.label_length.TabIndex = 5;
            this.label_length.Text = "Segment Length (hexadecimal):";
            // 
            // label_path
            // 
            this.label_path.AutoSize = true;
            this.label_path.Location = new System.Drawing.Point(28, 104);
            this.label_path.Name = "label_path";
            this.label_path.Size = new System.Drawing.Size(71, 12);
            this.label_path.TabIndex = 6;
            this.label_path.Text = "Save Path: ";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(384, 99);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "browse";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FirmwareReadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 203);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label_path);
            this.Controls.Add(this.label_length);
            this.Controls.Add(this.label_startAddr);
            this.Controls.Add(this.textBox_path);
            this.Controls.Add(this.textBox_length);
            this.Controls.Add(this.textBox_startAddr);
            this.Controls.Add(this.button1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FirmwareReadForm";
            this.Text = "Firmware Reader";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox_startAddr;
        private System.Windows.Forms.TextBox textBox_length;
        private System.Windows.Forms.TextBox textBox_path;
        private System.Windows.Forms.Label label_startAddr;
        private System.Windows.Forms.Label label_length;
        private System.Windows.Forms.Label label_path;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
