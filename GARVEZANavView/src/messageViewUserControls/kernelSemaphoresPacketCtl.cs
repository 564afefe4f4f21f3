/*
 * Lists the semaphores in a kernel semaphores packet, one list-view row per semaphore with seven
 * columns: id, type, count, max count, list count, mutex owner and mutex count.
 * UpdateEngUnitDisplay first clears the rows. It then wraps the packet in
 * garvezaPacket_kernelSemaphores and reads every field by index from 0 to numSems minus one. A
 * failure while decoding ends the update quietly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class kernelSemaphoresPacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblIdentify;
		private System.Windows.Forms.ListView listView_kernelSemaphores;
		private System.Windows.Forms.ColumnHeader columnHeader_type;
		private System.Windows.Forms.ColumnHeader columnHeader_count;
		private System.Windows.Forms.ColumnHeader columnHeader_maxCount;
		private System.Windows.Forms.ColumnHeader columnHeader_listCount;
		private System.Windows.Forms.ColumnHeader columnHeader_id;
		private System.Windows.Forms.ColumnHeader columnHeader_mutexOwner;
		private System.Windows.Forms.ColumnHeader columnHeader_mutexCount;

		public kernelSemaphoresPacketCtl()
		{
			InitializeComponent();
		}


		#region engUnitInterface Members

		public void ClearEngUnitDisplay()
		{
			listView_kernelSemaphores.Items.Clear();
	}

		public void UpdateEngUnitDisplay(packet rxPacket)
		{
			// Clearing comes before the null check, so a null packet blanks the list. The text-box
			// controls keep their old values instead.
			this.ClearEngUnitDisplay();

			if (rxPacket == null)
				return;
	
			try
			{
				string[] itemStr_ary = null;
				ListViewItem listViewItem = null;
				
				int i = 0;
				int itemNum = 0;
				
				garvezaPacket_kernelSemaphores pktKernelSems = new garvezaPacket_kernelSemaphores(rxPacket);

				int numSems = pktKernelSems.numSems;
				
				// A numSems of zero or less adds no rows, leaving the list empty after the clear
				// above.
				if (numSems > 0)
				{				
					// One array is refilled for every row. The order of the writes below must
					// match the column order set in InitializeComponent, or values land under the
					// wrong headers. With numSems of 3 the loop reads indices 0, 1 and 2 and adds
					// three rows.
					itemStr_ary = new string[7];

					//add items and subItems for each msg
					for (i = 0; i < numSems; i++)
					{
						itemNum = 0;
						
						itemStr_ary[itemNum++] = pktKernelSems.getId(i).ToString();
						itemStr_ary[itemNum++] = pktKernelSems.getType(i).ToString();
						itemStr_ary[itemNum++] = pktKernelSems.getCount(i).ToString();
						itemStr_ary[itemNum++] = pktKernelSems.getMaxCount(i).ToString();
						itemStr_ary[itemNum++] = pktKernelSems.getListCount(i).ToString();
						itemStr_ary[itemNum++] = pktKernelSems.getMutexOwner(i).ToString();
						itemStr_ary[itemNum++] = pktKernelSems.getMutexCount(i).ToString();
						listViewItem = new ListViewItem(itemStr_ary);
						
						listView_kernelSemaphores.Items.Add(listViewItem);
					}
				}//else,  no sems
			}
			catch (InvalidBasePacketException)
			{
				return ;
			}
			catch
			{
				return;
			}
		}

		#endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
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
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            this.lblIdentify = new System.Windows.Forms.Label();
            this.listView_kernelSemaphores = new System.Windows.Forms.ListView();
            this.columnHeader_id = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_type = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_count = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_maxCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_listCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_mutexOwner = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_mutexCount = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblIdentify
            // 
            this.lblIdentify.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdentify.Location = new System.Drawing.Point(20, 8);
            this.lblIdentify.Name = "lblIdentify";
            this.lblIdentify.Size = new System.Drawing.Size(244, 20);
            this.lblIdentify.TabIndex = 15;
            this.lblIdentify.Text = "Kernel Semaphores Packet";
            // 
            // listView_kernelSemaphores
            // 
            this.listView_kernelSemaphores.AllowColumnReorder = true;
            this.listView_kernelSemaphores.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_kernelSemaphores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_id,
            this.columnHeader_type,
            this.columnHeader_count,
            this.columnHeader_maxCount,
            this.columnHeader_listCount,
            this.columnHeader_mutexOwner,
            this.columnHeader_mutexCount});
            this.listView_kernelSemaphores.GridLines = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "ListViewGroup";
            listViewGroup2.Name = "listViewGroup2";
            this.listView_kernelSemaphores.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.listView_kernelSemaphores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_kernelSemaphores.Location = new System.Drawing.Point(23, 45);
            this.listView_kernelSemaphores.Name = "listView_kernelSemaphores";
            this.listView_kernelSemaphores.Size = new System.Drawing.Size(516, 185);
            this.listView_kernelSemaphores.TabIndex = 16;
            this.listView_kernelSemaphores.UseCompatibleStateImageBehavior = false;
            this.listView_kernelSemaphores.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_id
            // 
            this.columnHeader_id.Text = "Id";
            // 
            // columnHeader_type
            // 
            this.columnHeader_type.Text = "Type";
            this.columnHeader_type.Width = 75;
            // 
            // columnHeader_count
            // 
            this.columnHeader_count.Text = "Count";
            this.columnHeader_count.Width = 65;
            // 
            // columnHeader_maxCount
            // 
            this.columnHeader_maxCount.Text = "Max Count";
            this.columnHeader_maxCount.Width = 72;
            // 
            // columnHeader_listCount
            // 
            this.columnHeader_listCount.Text = "List Count";
            this.columnHeader_listCount.Width = 77;
            // 
            // columnHeader_mutexOwner
            // 
            this.columnHeader_mutexOwner.Text = "Mutex Owner";
            this.columnHeader_mutexOwner.Width = 83;
            // 
            // columnHeader_mutexCount
            // 
            this.columnHeader_mutexCount.Text = "Mutex Count";
            this.columnHeader_mutexCount.Width = 83;
            // 
            // kernelSemaphoresPacketCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView_kernelSemaphores);
            this.Controls.Add(this.lblIdentify);
            this.Name = "kernelSemaphoresPacketCtl";
            this.Size = new System.Drawing.Size(663, 429);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
