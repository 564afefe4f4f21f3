/*
 * Shows the CPU percentage from a kernel CPU packet in one read-only text box.
 * UpdateEngUnitDisplay wraps the packet in garvezaPacket_kernelCpu and writes its cpuPercent, and
 * ClearEngUnitDisplay empties the box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class kernelCpuPacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_cpuLoad;
		private System.Windows.Forms.TextBox textBox_cpuLoad;
		private System.Windows.Forms.Label lblIdentify;

		public kernelCpuPacketCtl()
		{
			InitializeComponent();
		}


		#region Eng Unit Interface
		public void ClearEngUnitDisplay()
		{
			textBox_cpuLoad.Clear();
		}


		/// <summary>
		/// Nothing is cleared before decoding, so null input or an InvalidBasePacketException keeps
		/// the previous value shown. Other exception types are not caught here and reach the
		/// caller.
		/// </summary>
		public void UpdateEngUnitDisplay(packet rxPacket)
		{
			if (rxPacket == null)
				return;
	
			try
			{
				garvezaPacket_kernelCpu pktErr = new garvezaPacket_kernelCpu(rxPacket);

				textBox_cpuLoad.Text = pktErr.cpuPercent.ToString();
			}
			catch (InvalidBasePacketException)
			{
				return ;
			}
		}
		#endregion
		//******************

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on an explicit Dispose. The base call always runs so
			// child controls are released too.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_cpuLoad = new System.Windows.Forms.Label();
			this.textBox_cpuLoad = new System.Windows.Forms.TextBox();
			this.lblIdentify = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_cpuLoad
			// 
			this.label_cpuLoad.AutoSize = true;
			this.label_cpuLoad.Location = new System.Drawing.Point(47, 84);
			this.label_cpuLoad.Name = "label_cpuLoad";
			this.label_cpuLoad.Size = new System.Drawing.Size(69, 13);
			this.label_cpuLoad.TabIndex = 0;
			this.label_cpuLoad.Text = "CPU load (%)";
			// 
			// textBox_cpuLoad
			// 
			this.textBox_cpuLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_cpuLoad.Location = new System.Drawing.Point(124, 81);
			this.textBox_cpuLoad.Name = "textBox_cpuLoad";
			this.textBox_cpuLoad.ReadOnly = true;
			this.textBox_cpuLoad.Size = new System.Drawing.Size(100, 20);
			this.textBox_cpuLoad.TabIndex = 1;
			// 
			// lblIdentify
			// 
			this.lblIdentify.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblIdentify.Location = new System.Drawing.Point(20, 8);
			this.lblIdentify.Name = "lblIdentify";
			this.lblIdentify.Size = new System.Drawing.Size(244, 20);
			this.lblIdentify.TabIndex = 14;
			this.lblIdentify.Text = "Kernel CPU Packet";
			// 
			// kernelCpuPacketCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblIdentify);
			this.Controls.Add(this.textBox_cpuLoad);
			this.Controls.Add(this.label_cpuLoad);
			this.Name = "kernelCpuPacketCtl";
			this.Size = new System.Drawing.Size(484, 381);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
