using System;
using System.Collections;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// Hex dump of packets, one line per packet: "Rx" for received, "Tx" for sent. The queues
	/// are only read, never emptied, because the callers go on to use them. The oldest lines are
	/// dropped past maxLines.
	/// </summary>
	public class rawDataCtl : UserControl
	{
		private System.Windows.Forms.Label label_title;
		private System.Windows.Forms.ListBox listBox_raw;
		private System.ComponentModel.Container components = null;

		private const int maxLines = 500;

		public rawDataCtl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds a line per received packet in the queue.
		/// </summary>
		public void rxRawAddPackets(Queue packetQueue)
		{
			addPackets("Rx", packetQueue);
		}

		/// <summary>
		/// Adds a line per sent packet in the queue.
		/// </summary>
		public void txRawAddPackets(Queue packetQueue)
		{
			addPackets("Tx", packetQueue);
		}

		private void addPackets(string direction, Queue packetQueue)
		{
			if (packetQueue == null || packetQueue.Count == 0)
				return;

			listBox_raw.BeginUpdate();
			// foreach reads the queue in order without dequeuing.
			foreach (object item in packetQueue)
			{
				packet p = item as packet;
				if (p == null)
					continue;

				byte[] bytes = p.buildPacket();
				string hex;
				try
				{
					// preamble, id, length, data and CRC as separate groups
					hex = hexInput.byteArrayToPacketSpacedString(bytes);
				}
				catch
				{
					hex = hexInput.byteArrayToString(bytes);
				}

				if (listBox_raw.Items.Count >= maxLines)
					listBox_raw.Items.RemoveAt(0);
				listBox_raw.Items.Add(direction + "  " + hex);
			}
			listBox_raw.TopIndex = listBox_raw.Items.Count - 1;
			listBox_raw.EndUpdate();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_title = new System.Windows.Forms.Label();
			this.listBox_raw = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// label_title
			// 
			this.label_title.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_title.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_title.Location = new System.Drawing.Point(0, 0);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(600, 18);
			this.label_title.TabIndex = 0;
			this.label_title.Text = "Raw Packets (hex)   Rx = received, Tx = sent";
			// 
			// listBox_raw
			// 
			this.listBox_raw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox_raw.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBox_raw.HorizontalScrollbar = true;
			this.listBox_raw.IntegralHeight = false;
			this.listBox_raw.Location = new System.Drawing.Point(0, 18);
			this.listBox_raw.Name = "listBox_raw";
			this.listBox_raw.Size = new System.Drawing.Size(600, 182);
			this.listBox_raw.TabIndex = 1;
			// 
			// rawDataCtl
			// 
			this.Controls.Add(this.listBox_raw);
			this.Controls.Add(this.label_title);
			this.Name = "rawDataCtl";
			this.Size = new System.Drawing.Size(600, 200);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
