/*
 * Warning 1591, missing XML comments on public members, is turned off for this file. The caller
 * fills the read-only boxes through ClearDisplay or UpdateDisplay, shows the form, and reads the
 * outcome from DialogResult. Neither button has a click handler; each closes the dialog through
 * its DialogResult property. AcceptButton makes Enter act as Apply and return Yes.
 */
#pragma warning disable 1591

using System;

namespace GARVEZA.NavView {
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Shows the new alignment values read-only; Apply closes with DialogResult.Yes and Cancel with
	/// DialogResult.Cancel, so the caller decides by the result.
	/// </summary>
	public class MagAlignSettingsFrm : System.Windows.Forms.Form {
		private System.Windows.Forms.Label lblHardIronX;
		private System.Windows.Forms.TextBox txtHardIronX;
		private System.Windows.Forms.Label lblHardIronY;
		private System.Windows.Forms.TextBox txtHardIronY;
		private System.Windows.Forms.Label lblSoftIron;
		private System.Windows.Forms.TextBox txtSoftIron;
		private System.Windows.Forms.Label lblSoftIronAngle;
		private System.Windows.Forms.TextBox txtSoftIronAngle;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpSeparator;
		private System.Windows.Forms.Label lblNewAlign;
		private System.ComponentModel.Container components = null;

		public MagAlignSettingsFrm() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The four text boxes are ReadOnly, and the tab order puts Cancel (10) before Apply (11).
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MagAlignSettingsFrm));
			this.lblNewAlign = new System.Windows.Forms.Label();
			this.lblHardIronX = new System.Windows.Forms.Label();
			this.txtHardIronX = new System.Windows.Forms.TextBox();
			this.lblHardIronY = new System.Windows.Forms.Label();
			this.txtHardIronY = new System.Windows.Forms.TextBox();
			this.lblSoftIron = new System.Windows.Forms.Label();
			this.txtSoftIron = new System.Windows.Forms.TextBox();
			this.lblSoftIronAngle = new System.Windows.Forms.Label();
			this.txtSoftIronAngle = new System.Windows.Forms.TextBox();
			this.grpSeparator = new System.Windows.Forms.GroupBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblNewAlign
			// 
			this.lblNewAlign.AutoSize = true;
			this.lblNewAlign.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblNewAlign.Location = new System.Drawing.Point(34, 17);
			this.lblNewAlign.Name = "lblNewAlign";
			this.lblNewAlign.Size = new System.Drawing.Size(84, 18);
			this.lblNewAlign.TabIndex = 0;
			this.lblNewAlign.Text = "New Settings";
			this.lblNewAlign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHardIronX
			// 
			this.lblHardIronX.AutoSize = true;
			this.lblHardIronX.Location = new System.Drawing.Point(34, 56);
			this.lblHardIronX.Name = "lblHardIronX";
			this.lblHardIronX.Size = new System.Drawing.Size(71, 12);
			this.lblHardIronX.TabIndex = 1;
			this.lblHardIronX.Text = "Hard Iron X";
			// 
			// txtHardIronX
			// 
			this.txtHardIronX.BackColor = System.Drawing.SystemColors.Window;
			this.txtHardIronX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHardIronX.Location = new System.Drawing.Point(34, 82);
			this.txtHardIronX.Name = "txtHardIronX";
			this.txtHardIronX.ReadOnly = true;
			this.txtHardIronX.Size = new System.Drawing.Size(100, 21);
			this.txtHardIronX.TabIndex = 2;
			this.txtHardIronX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHardIronY
			// 
			this.lblHardIronY.AutoSize = true;
			this.lblHardIronY.Location = new System.Drawing.Point(144, 56);
			this.lblHardIronY.Name = "lblHardIronY";
			this.lblHardIronY.Size = new System.Drawing.Size(71, 12);
			this.lblHardIronY.TabIndex = 3;
			this.lblHardIronY.Text = "Hard Iron Y";
			// 
			// txtHardIronY
			// 
			this.txtHardIronY.BackColor = System.Drawing.SystemColors.Window;
			this.txtHardIronY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHardIronY.Location = new System.Drawing.Point(144, 82);
			this.txtHardIronY.Name = "txtHardIronY";
			this.txtHardIronY.ReadOnly = true;
			this.txtHardIronY.Size = new System.Drawing.Size(100, 21);
			this.txtHardIronY.TabIndex = 4;
			this.txtHardIronY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSoftIron
			// 
			this.lblSoftIron.AutoSize = true;
			this.lblSoftIron.Location = new System.Drawing.Point(254, 56);
			this.lblSoftIron.Name = "lblSoftIron";
			this.lblSoftIron.Size = new System.Drawing.Size(95, 12);
			this.lblSoftIron.TabIndex = 5;
			this.lblSoftIron.Text = "Soft Iron Ratio";
			// 
			// txtSoftIron
			// 
			this.txtSoftIron.BackColor = System.Drawing.SystemColors.Window;
			this.txtSoftIron.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSoftIron.Location = new System.Drawing.Point(254, 82);
			this.txtSoftIron.Name = "txtSoftIron";
			this.txtSoftIron.ReadOnly = true;
			this.txtSoftIron.Size = new System.Drawing.Size(100, 21);
			this.txtSoftIron.TabIndex = 6;
			this.txtSoftIron.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSoftIronAngle
			// 
			this.lblSoftIronAngle.AutoSize = true;
			this.lblSoftIronAngle.Location = new System.Drawing.Point(364, 56);
			this.lblSoftIronAngle.Name = "lblSoftIronAngle";
			this.lblSoftIronAngle.Size = new System.Drawing.Size(95, 12);
			this.lblSoftIronAngle.TabIndex = 7;
			this.lblSoftIronAngle.Text = "Soft Iron Angle";
			// 
			// txtSoftIronAngle
			// 
			this.txtSoftIronAngle.BackColor = System.Drawing.SystemColors.Window;
			this.txtSoftIronAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSoftIronAngle.Location = new System.Drawing.Point(364, 82);
			this.txtSoftIronAngle.Name = "txtSoftIronAngle";
			this.txtSoftIronAngle.ReadOnly = true;
			this.txtSoftIronAngle.Size = new System.Drawing.Size(100, 21);
			this.txtSoftIronAngle.TabIndex = 8;
			this.txtSoftIronAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpSeparator
			// 
			this.grpSeparator.Location = new System.Drawing.Point(34, 126);
			this.grpSeparator.Name = "grpSeparator";
			this.grpSeparator.Size = new System.Drawing.Size(432, 4);
			this.grpSeparator.TabIndex = 9;
			this.grpSeparator.TabStop = false;
			// 
			// btnApply
			// 
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(397, 150);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(87, 30);
			this.btnApply.TabIndex = 11;
			this.btnApply.Text = "Apply";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(292, 150);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(86, 30);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			// 
			// MagAlignSettingsFrm
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(491, 190);
			this.Controls.Add(this.grpSeparator);
			this.Controls.Add(this.lblNewAlign);
			this.Controls.Add(this.lblHardIronX);
			this.Controls.Add(this.txtHardIronX);
			this.Controls.Add(this.lblHardIronY);
			this.Controls.Add(this.txtHardIronY);
			this.Controls.Add(this.lblSoftIron);
			this.Controls.Add(this.txtSoftIron);
			this.Controls.Add(this.lblSoftIronAngle);
			this.Controls.Add(this.txtSoftIronAngle);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MagAlignSettingsFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Mag Alignment";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Only the texts are emptied; the angle box keeps whatever visibility the last
		/// UpdateDisplay gave it.
		/// </summary>
		public void ClearDisplay() {
			this.txtHardIronX.Clear();
			this.txtHardIronY.Clear();
			this.txtSoftIron.Clear();
			this.txtSoftIronAngle.Clear();
		}


		/// <summary>
		/// NaN for any value shows "not available"; other values show five decimals in the
		/// current culture. The soft-iron angle is shown only for units with an external mag, the
		/// same units whose current angle the alignment form reads.
		/// </summary>
		public void UpdateDisplay(bool extMagSupported, double hardIronX, double hardIronY, double softIron, double softAngle) {

			this.txtHardIronX.Text = ValueText(hardIronX);
			this.txtHardIronY.Text = ValueText(hardIronY);
			this.txtSoftIron.Text = ValueText(softIron);
			this.txtSoftIronAngle.Text = ValueText(softAngle);

			// Visibility is set on every call, so a hidden angle stays hidden only until a call
			// passes true. The angle text is filled even when it is hidden.
			this.lblSoftIronAngle.Visible = extMagSupported;
			this.txtSoftIronAngle.Visible = extMagSupported;

		}

		private static string ValueText(double value) {
			if(double.IsNaN(value)) {
				return "not available";
			}
			// For example, 1.5 shows as 1.50000, and -0.123456 rounds to -0.12346, using the
			// current culture's decimal separator.
			return value.ToString("F5");
		}
	}
}
