#pragma warning disable 1591

namespace GARVEZA.NavView {
	partial class ComPortSettingsFrm {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.ComboBox cmbComPort;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbBaudRate;
		private System.Windows.Forms.GroupBox groupBox_baud;
		private System.Windows.Forms.RadioButton radioButton_baudAuto;
		private System.Windows.Forms.RadioButton radioButton_baudManual;
		private System.Windows.Forms.Button button_apply;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label_currentPort;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_currentPort;
		private System.Windows.Forms.TextBox textBox_currentBaud;
		private System.Windows.Forms.Button button_detectUnitBaud;
		private System.Windows.Forms.TextBox textBox_detectBaudResult;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Button button_disconnect;
		private System.Windows.Forms.Button button_connect;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComPortSettingsFrm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbComPort = new System.Windows.Forms.ComboBox();
			this.cmbBaudRate = new System.Windows.Forms.ComboBox();
			this.radioButton_baudAuto = new System.Windows.Forms.RadioButton();
			this.groupBox_baud = new System.Windows.Forms.GroupBox();
			this.button_disconnect = new System.Windows.Forms.Button();
			this.button_connect = new System.Windows.Forms.Button();
			this.radioButton_baudManual = new System.Windows.Forms.RadioButton();
			this.textBox_detectBaudResult = new System.Windows.Forms.TextBox();
			this.button_detectUnitBaud = new System.Windows.Forms.Button();
			this.button_apply = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label_currentPort = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_currentPort = new System.Windows.Forms.TextBox();
			this.textBox_currentBaud = new System.Windows.Forms.TextBox();
			this.button_ok = new System.Windows.Forms.Button();
			this.groupBox_baud.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnCancel.Location = new System.Drawing.Point(392, 328);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 28);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// cmbComPort
			// 
			this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbComPort.ItemHeight = 18;
			this.cmbComPort.Items.AddRange(new object[] {
            "COM1"});
			this.cmbComPort.Location = new System.Drawing.Point(120, 32);
			this.cmbComPort.Name = "cmbComPort";
			this.cmbComPort.Size = new System.Drawing.Size(100, 26);
			this.cmbComPort.Sorted = true;
			this.cmbComPort.TabIndex = 1;
			this.cmbComPort.SelectedIndexChanged += new System.EventHandler(this.cmbComPort_SelectedIndexChanged);
			// 
			// cmbBaudRate
			// 
			this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBaudRate.ItemHeight = 18;
			this.cmbBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800"});
			this.cmbBaudRate.Location = new System.Drawing.Point(164, 72);
			this.cmbBaudRate.Name = "cmbBaudRate";
			this.cmbBaudRate.Size = new System.Drawing.Size(100, 26);
			this.cmbBaudRate.TabIndex = 2;
			this.cmbBaudRate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudRate_SelectedIndexChanged);
			// 
			// radioButton_baudAuto
			// 
			this.radioButton_baudAuto.Checked = true;
			this.radioButton_baudAuto.Location = new System.Drawing.Point(24, 39);
			this.radioButton_baudAuto.Name = "radioButton_baudAuto";
			this.radioButton_baudAuto.Size = new System.Drawing.Size(300, 24);
			this.radioButton_baudAuto.TabIndex = 60;
			this.radioButton_baudAuto.TabStop = true;
			this.radioButton_baudAuto.Text = "Auto: match baud of currently connected unit";
			// 
			// groupBox_baud
			// 
			this.groupBox_baud.Controls.Add(this.button_disconnect);
			this.groupBox_baud.Controls.Add(this.button_connect);
			this.groupBox_baud.Controls.Add(this.radioButton_baudManual);
			this.groupBox_baud.Controls.Add(this.cmbBaudRate);
			this.groupBox_baud.Controls.Add(this.radioButton_baudAuto);
			this.groupBox_baud.Location = new System.Drawing.Point(24, 108);
			this.groupBox_baud.Name = "groupBox_baud";
			this.groupBox_baud.Size = new System.Drawing.Size(328, 144);
			this.groupBox_baud.TabIndex = 61;
			this.groupBox_baud.TabStop = false;
			this.groupBox_baud.Text = "Baud Rate";
			// 
			// button_disconnect
			// 
			this.button_disconnect.Enabled = false;
			this.button_disconnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_disconnect.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button_disconnect.Location = new System.Drawing.Point(88, 136);
			this.button_disconnect.Name = "button_disconnect";
			this.button_disconnect.Size = new System.Drawing.Size(115, 30);
			this.button_disconnect.TabIndex = 69;
			this.button_disconnect.Text = "Disconnect";
			this.button_disconnect.Click += new System.EventHandler(this.button_disconnect_Click);
			// 
			// button_connect
			// 
			this.button_connect.Enabled = false;
			this.button_connect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_connect.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button_connect.Location = new System.Drawing.Point(233, 136);
			this.button_connect.Name = "button_connect";
			this.button_connect.Size = new System.Drawing.Size(98, 30);
			this.button_connect.TabIndex = 68;
			this.button_connect.Text = "Connect";
			this.button_connect.Click += new System.EventHandler(this.button_connect_Click);
			// 
			// radioButton_baudManual
			// 
			this.radioButton_baudManual.Location = new System.Drawing.Point(24, 72);
			this.radioButton_baudManual.Name = "radioButton_baudManual";
			this.radioButton_baudManual.Size = new System.Drawing.Size(140, 24);
			this.radioButton_baudManual.TabIndex = 61;
			this.radioButton_baudManual.Text = "Manual: Select baud:";
			this.radioButton_baudManual.CheckedChanged += new System.EventHandler(this.radioButton_baudManual_CheckedChanged);
			// 
			// textBox_detectBaudResult
			// 
			this.textBox_detectBaudResult.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_detectBaudResult.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.textBox_detectBaudResult.Location = new System.Drawing.Point(204, 268);
			this.textBox_detectBaudResult.Name = "textBox_detectBaudResult";
			this.textBox_detectBaudResult.ReadOnly = true;
			this.textBox_detectBaudResult.Size = new System.Drawing.Size(104, 23);
			this.textBox_detectBaudResult.TabIndex = 71;
			// 
			// button_detectUnitBaud
			// 
			this.button_detectUnitBaud.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_detectUnitBaud.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button_detectUnitBaud.Location = new System.Drawing.Point(44, 268);
			this.button_detectUnitBaud.Name = "button_detectUnitBaud";
			this.button_detectUnitBaud.Size = new System.Drawing.Size(140, 24);
			this.button_detectUnitBaud.TabIndex = 67;
			this.button_detectUnitBaud.Text = "Detect Unit Baud Rate";
			this.button_detectUnitBaud.Click += new System.EventHandler(this.button_detectUnitBaud_Click);
			// 
			// button_apply
			// 
			this.button_apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_apply.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button_apply.Location = new System.Drawing.Point(172, 328);
			this.button_apply.Name = "button_apply";
			this.button_apply.Size = new System.Drawing.Size(100, 28);
			this.button_apply.TabIndex = 64;
			this.button_apply.Text = "Apply";
			this.button_apply.Click += new System.EventHandler(this.button_apply_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbComPort);
			this.groupBox1.Location = new System.Drawing.Point(24, 20);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 80);
			this.groupBox1.TabIndex = 66;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "COM Port";
			// 
			// label_currentPort
			// 
			this.label_currentPort.Location = new System.Drawing.Point(368, 32);
			this.label_currentPort.Name = "label_currentPort";
			this.label_currentPort.Size = new System.Drawing.Size(112, 23);
			this.label_currentPort.TabIndex = 67;
			this.label_currentPort.Text = "Current Port:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(364, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 23);
			this.label1.TabIndex = 68;
			this.label1.Text = "Current Baud Rate:";
			// 
			// textBox_currentPort
			// 
			this.textBox_currentPort.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_currentPort.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.textBox_currentPort.Location = new System.Drawing.Point(392, 56);
			this.textBox_currentPort.Name = "textBox_currentPort";
			this.textBox_currentPort.ReadOnly = true;
			this.textBox_currentPort.Size = new System.Drawing.Size(88, 23);
			this.textBox_currentPort.TabIndex = 69;
			// 
			// textBox_currentBaud
			// 
			this.textBox_currentBaud.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_currentBaud.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.textBox_currentBaud.Location = new System.Drawing.Point(392, 140);
			this.textBox_currentBaud.Name = "textBox_currentBaud";
			this.textBox_currentBaud.ReadOnly = true;
			this.textBox_currentBaud.Size = new System.Drawing.Size(88, 23);
			this.textBox_currentBaud.TabIndex = 70;
			// 
			// button_ok
			// 
			this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_ok.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button_ok.Location = new System.Drawing.Point(282, 328);
			this.button_ok.Name = "button_ok";
			this.button_ok.Size = new System.Drawing.Size(100, 28);
			this.button_ok.TabIndex = 72;
			this.button_ok.Text = "OK";
			this.button_ok.Click += new System.EventHandler(this.button_apply_Click);
			// 
			// ComPortSettingsFrm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(510, 375);
			this.Controls.Add(this.button_ok);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_apply);
			this.Controls.Add(this.groupBox_baud);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.textBox_currentPort);
			this.Controls.Add(this.textBox_currentBaud);
			this.Controls.Add(this.textBox_detectBaudResult);
			this.Controls.Add(this.label_currentPort);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_detectUnitBaud);
			this.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(302, 212);
			this.Name = "ComPortSettingsFrm";
			this.ShowInTaskbar = false;
			this.Text = "Configure Serial Port";
			this.Load += new System.EventHandler(this.ComPortSettingsFrm_Enter);
			this.groupBox_baud.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ComPortSettingsFrm_Enter(object sender, System.EventArgs e) {
		}



		public void displayComPortlistAndSetComPort(System.Collections.ArrayList validPorts, string requestedComPort) {
			cmbComPort.Items.Clear();
			if (requestedComPort == "") {
				System.Windows.Forms.MessageBox.Show("Invalid Com port.  Please connect a USB-Serial Port adapter prior to starting NAV-VIEW");
			}
			foreach (string port in validPorts) {
				try {
					cmbComPort.Items.Add(port);
				} catch {
				}
			}
			if (m_comPort != requestedComPort) {
				if (!DisplayCurrentComPort(cmbComPort, requestedComPort)) {

					System.Windows.Forms.MessageBox.Show("No Serial Port found.  Please connect a USB-Serial Port adapter prior to starting NAV-VIEW");
				} else {
					//	so that the newly detected port will get setup at the very startup
					portApplyNewAutoValues(m_comPort);


				}
			}
			DisplayCurrentBaudRate();
		}


		public void displayComPortlist(System.Collections.ArrayList validPorts) {

			string prevComPort = (string)cmbComPort.SelectedItem;
			cmbComPort.Items.Clear();
			foreach (string port in validPorts) {
				try {
					cmbComPort.Items.Add(port);
				} catch {
				}
			}


			if (!DisplayCurrentComPort(cmbComPort, prevComPort)) {
				System.Windows.Forms.MessageBox.Show("No Serial Port found.  Please connect a USB-Serial Port adapter prior to starting NAV-VIEW");

			}
			DisplayCurrentBaudRate();
		}

		private bool DisplayCurrentComPort(System.Windows.Forms.ComboBox box, string requestedComPort) {
			if (box.Items.Count == 0) {
				box.Text = "";
				return false;
			}
			if (requestedComPort == null) {
				box.SelectedIndex = 0;
				return true;
			}
			int index = box.Items.IndexOf(requestedComPort);
			if (index != -1) {
				box.SelectedIndex = index;

				return true;
			} else {
				box.SelectedIndex = 0;
				return true;
			}
		}
		private void DisplayCurrentBaudRate() {
			if (cmbBaudRate.Items.Count == 0) {
				cmbBaudRate.Text = "";
				return;
			}

			int index = cmbBaudRate.Items.IndexOf(m_baudRate.ToString());
			if (index != -1) {
				cmbBaudRate.SelectedIndex = index;
			} else {
				cmbBaudRate.SelectedIndex = 0;
			}
		}
		public void updateCurrentNavSettings(string navComPort, int navBaudRate) {
			textBox_currentPort.Text = navComPort;
			textBox_currentBaud.Text = navBaudRate.ToString();
		}
		public void updateDetectUnitBaud(string st) {
			textBox_detectBaudResult.Text = st;
		}

		private void cmbComPort_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Set the value of variables when they are selected from the combo box
			m_comPort = (string)cmbComPort.SelectedItem;
		}

		private void cmbBaudRate_SelectedIndexChanged(object sender, System.EventArgs e) {

			m_baudRate = int.Parse((string)cmbBaudRate.SelectedItem);
		}

		public delegate void portApplyManualDelegate(string comPort, int baud);
		public delegate void portApplyAutoDelegate(string comPort);
		public delegate void detectUnitBaudDelegate(bool setBaud);
		public delegate void portDetectBaudAndApplyDelegate(string comPort);
		//	yes connect disconnect is exclusive here, since the radio buttons control it.
		public delegate void ManualConnectDelegate(bool connectOrDisc, string comPort, int baud);

		public portApplyManualDelegate portApplyNewManualValues;
		public portApplyAutoDelegate portApplyNewAutoValues;
		public detectUnitBaudDelegate detectUnitBaud;
		public ManualConnectDelegate manualConnect;

		private void button_apply_Click(object sender, System.EventArgs e) {
			System.Windows.Forms.Button senderButton = (System.Windows.Forms.Button)sender;
			try {
				if (radioButton_baudManual.Checked) {
					portApplyNewManualValues(m_comPort, m_baudRate);
				} else {
					textBox_detectBaudResult.Clear();
					textBox_detectBaudResult.Refresh();
					portApplyNewAutoValues(m_comPort);
				}
				if (senderButton == button_ok) {
					Close();
				}
			} catch (System.NullReferenceException) {
			}
		}

		private void button_detectUnitBaud_Click(object sender, System.EventArgs e) {
			textBox_detectBaudResult.Clear();
			textBox_detectBaudResult.Refresh();

			if (sender != button_detectUnitBaud) {
				return;
			}

			try {
				detectUnitBaud(false);
			} catch(System.NullReferenceException) {

				textBox_detectBaudResult.Text = "error detecting";
			}
		}

		private void radioButton_baudManual_CheckedChanged(object sender, System.EventArgs e) {

			System.Windows.Forms.RadioButton senderButton = (System.Windows.Forms.RadioButton)sender;
			if (senderButton == radioButton_baudManual) {
				if (senderButton.Checked) {
					cmbBaudRate.Enabled = true;
					button_connect.Enabled = true;
					button_disconnect.Enabled = true;
				} else {
					cmbBaudRate.Enabled = false;
					button_connect.Enabled = false;
					button_disconnect.Enabled = false;
				}
			}
		}

		private void button_disconnect_Click(object sender, System.EventArgs e) {
			manualConnect(false, m_comPort, m_baudRate);
		}

		private void button_connect_Click(object sender, System.EventArgs e) {
			manualConnect(true, m_comPort, m_baudRate);
		}
	}
}
