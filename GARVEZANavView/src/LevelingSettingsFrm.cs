/*
 * Shows roll and pitch offsets in two read-only boxes. Apply sets the dialog result to Yes and
 * Cancel sets it to Cancel. Callers fill the boxes with UpdateDisplay or empty them with
 * ClearDisplay.
 */
#pragma warning disable 1591

using System;

namespace GARVEZA.NavView {
	using System.Windows.Forms;
	using System.ComponentModel;

	public class LevelingSettingsFrm : System.Windows.Forms.Form {
		private System.Windows.Forms.Label lblRollOffset;
		private System.Windows.Forms.TextBox txtRollOff;
		private System.Windows.Forms.TextBox txtPitchOff;
		private System.Windows.Forms.Label lblPitchOffset;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpSeparator;
		private System.Windows.Forms.Label lblNewAlign;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public LevelingSettingsFrm() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelingSettingsFrm));
			this.lblRollOffset = new System.Windows.Forms.Label();
			this.txtRollOff = new System.Windows.Forms.TextBox();
			this.lblNewAlign = new System.Windows.Forms.Label();
			this.txtPitchOff = new System.Windows.Forms.TextBox();
			this.lblPitchOffset = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpSeparator = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblRollOffset
			// 
			this.lblRollOffset.AutoSize = true;
			this.lblRollOffset.Location = new System.Drawing.Point(40, 56);
			this.lblRollOffset.Name = "lblRollOffset";
			this.lblRollOffset.Size = new System.Drawing.Size(71, 12);
			this.lblRollOffset.TabIndex = 9;
			this.lblRollOffset.Text = "Roll Offset";
			// 
			// txtRollOff
			// 
			this.txtRollOff.BackColor = System.Drawing.SystemColors.Window;
			this.txtRollOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRollOff.Location = new System.Drawing.Point(34, 82);
			this.txtRollOff.Name = "txtRollOff";
			this.txtRollOff.ReadOnly = true;
			this.txtRollOff.Size = new System.Drawing.Size(126, 21);
			this.txtRollOff.TabIndex = 7;
			this.txtRollOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNewAlign
			// 
			this.lblNewAlign.AutoSize = true;
			this.lblNewAlign.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblNewAlign.Location = new System.Drawing.Point(34, 17);
			this.lblNewAlign.Name = "lblNewAlign";
			this.lblNewAlign.Size = new System.Drawing.Size(84, 18);
			this.lblNewAlign.TabIndex = 4;
			this.lblNewAlign.Text = "New Settings";
			this.lblNewAlign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPitchOff
			// 
			this.txtPitchOff.BackColor = System.Drawing.SystemColors.Window;
			this.txtPitchOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPitchOff.Location = new System.Drawing.Point(186, 82);
			this.txtPitchOff.Name = "txtPitchOff";
			this.txtPitchOff.ReadOnly = true;
			this.txtPitchOff.Size = new System.Drawing.Size(126, 21);
			this.txtPitchOff.TabIndex = 5;
			this.txtPitchOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPitchOffset
			// 
			this.lblPitchOffset.AutoSize = true;
			this.lblPitchOffset.Location = new System.Drawing.Point(192, 56);
			this.lblPitchOffset.Name = "lblPitchOffset";
			this.lblPitchOffset.Size = new System.Drawing.Size(77, 12);
			this.lblPitchOffset.TabIndex = 10;
			this.lblPitchOffset.Text = "Ptich Offset";
			// 
			// btnApply
			// 
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(397, 213);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(87, 30);
			this.btnApply.TabIndex = 12;
			this.btnApply.Text = "Apply";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(292, 213);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(86, 30);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpSeparator
			// 
			this.grpSeparator.Location = new System.Drawing.Point(34, 126);
			this.grpSeparator.Name = "grpSeparator";
			this.grpSeparator.Size = new System.Drawing.Size(432, 4);
			this.grpSeparator.TabIndex = 13;
			this.grpSeparator.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(34, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(331, 54);
			this.label1.TabIndex = 14;
			this.label1.Text = "Before Applying new settings, you must disconnect \r\ncommunication to the external" +
    " mag (NAV-VIEW must \r\nbe able to communicate with the DMU bi-directionally).";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LevelingSettingsFrm
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(491, 247);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grpSeparator);
			this.Controls.Add(this.lblRollOffset);
			this.Controls.Add(this.txtRollOff);
			this.Controls.Add(this.lblNewAlign);
			this.Controls.Add(this.txtPitchOff);
			this.Controls.Add(this.lblPitchOffset);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LevelingSettingsFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Leveling";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public void ClearDisplay() {
			this.txtRollOff.Clear();
			this.txtPitchOff.Clear();
		}


		public void UpdateDisplay(double rollO, double pitchO) {


			// NaN stands for a missing offset, so it shows as text instead of a formatted number.
			if(double.IsNaN(rollO)) {
				this.txtRollOff.Text = "not available";
			} else {
				// F5 keeps five decimals, for example 1.234567 becomes "1.23457".
				this.txtRollOff.Text = rollO.ToString("F5");
			}

			// Pitch is checked on its own, so one offset can be missing while the other still
			// shows.
			if(double.IsNaN(pitchO)) {
				this.txtPitchOff.Text = "not available";
			} else {
				this.txtPitchOff.Text = pitchO.ToString("F5");
			}

		}

		private void btnCancel_Click(object sender, EventArgs e) {

		}
	}
}
