/*
 * Lists the tasks in a kernel tasks packet, one list-view row per task with seven columns: id,
 * stack pointer, stack top, stack size, priority, state and time slice. UpdateEngUnitDisplay
 * clears the rows, wraps the packet in garvezaPacket_kernelTasks and reads each field by index for
 * numTasks entries. Any exception ends the update, keeping whatever rows were already added.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
	public class kernelTasksPacketCtl : System.Windows.Forms.UserControl, engUnitInerface
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblIdentify;
		private System.Windows.Forms.ListView listView_kernelTasks;
		private System.Windows.Forms.ColumnHeader columnHeader_stackPtr;
		private System.Windows.Forms.ColumnHeader columnHeader_stackTop;
		private System.Windows.Forms.ColumnHeader columnHeader_stackSize;
		private System.Windows.Forms.ColumnHeader columnHeader_priority;
		private System.Windows.Forms.ColumnHeader columnHeader_id;
		private System.Windows.Forms.ColumnHeader columnHeader_state;
		private System.Windows.Forms.ColumnHeader columnHeader_timeSlice;

		public kernelTasksPacketCtl()
		{
			InitializeComponent();
		}


		#region engUnitInterface Members

		public void ClearEngUnitDisplay()
		{
			listView_kernelTasks.Items.Clear();
	}

		public void UpdateEngUnitDisplay(packet rxPacket)
		{
			// Clearing first means a null or undecodable packet leaves an empty list rather than
			// the previous packet's tasks.
			this.ClearEngUnitDisplay();

			if (rxPacket == null)
				return;
	
			try
			{
				string[] itemStr_ary = null;
				ListViewItem listViewItem = null;
				
				int i = 0;
				int itemNum = 0;
				
				garvezaPacket_kernelTasks pktKernelTask = new garvezaPacket_kernelTasks(rxPacket);

				int numTasks = pktKernelTask.numTasks;
				
				// Zero or a negative numTasks adds nothing.
				if (numTasks > 0)
				{				
					// The seven writes must follow the column order in InitializeComponent, which
					// is id first, then the two stack addresses, size, priority, state and time
					// slice.
					itemStr_ary = new string[7];

					//add items and subItems for each msg
					for (i = 0; i < numTasks; i++)
					{
						itemNum = 0;
						itemStr_ary[itemNum++] = pktKernelTask.getId(i).ToString();
						// Both stack addresses are shown as 0x plus eight upper-case hex digits,
						// so a value of 4096 appears as 0x00001000.
						itemStr_ary[itemNum++] = "0x"+pktKernelTask.getStackPtr(i).ToString("X8");
						itemStr_ary[itemNum++] = "0x"+pktKernelTask.getStackTop(i).ToString("X8");
						itemStr_ary[itemNum++] = pktKernelTask.getStackSize(i).ToString();
						itemStr_ary[itemNum++] = pktKernelTask.getPriority(i).ToString();
						itemStr_ary[itemNum++] = pktKernelTask.getState(i).ToString();
						itemStr_ary[itemNum++] = pktKernelTask.getTimeSlice(i).ToString();
						listViewItem = new ListViewItem(itemStr_ary);
						
						listView_kernelTasks.Items.Add(listViewItem);
					}
				}//else,  no tasks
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
			this.lblIdentify = new System.Windows.Forms.Label();
			this.listView_kernelTasks = new System.Windows.Forms.ListView();
			this.columnHeader_stackPtr = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_stackTop = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_stackSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_priority = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_id = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_state = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_timeSlice = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lblIdentify
			// 
			this.lblIdentify.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblIdentify.Location = new System.Drawing.Point(20, 8);
			this.lblIdentify.Name = "lblIdentify";
			this.lblIdentify.Size = new System.Drawing.Size(244, 20);
			this.lblIdentify.TabIndex = 14;
			this.lblIdentify.Text = "Kernel Tasks Packet";
			// 
			// listView_kernelTasks
			// 
			this.listView_kernelTasks.AllowColumnReorder = true;
			this.listView_kernelTasks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView_kernelTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeader_id,
																								   this.columnHeader_stackPtr,
																								   this.columnHeader_stackTop,
																								   this.columnHeader_stackSize,
																								   this.columnHeader_priority,
																								   this.columnHeader_state,
																								   this.columnHeader_timeSlice});
			this.listView_kernelTasks.GridLines = true;
			this.listView_kernelTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView_kernelTasks.Location = new System.Drawing.Point(23, 45);
			this.listView_kernelTasks.Name = "listView_kernelTasks";
			this.listView_kernelTasks.Size = new System.Drawing.Size(500, 186);
			this.listView_kernelTasks.TabIndex = 17;
			this.listView_kernelTasks.UseCompatibleStateImageBehavior = false;
			this.listView_kernelTasks.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_stackPtr
			// 
			this.columnHeader_stackPtr.Text = "Stack Pointer";
			this.columnHeader_stackPtr.Width = 84;
			// 
			// columnHeader_stackTop
			// 
			this.columnHeader_stackTop.Text = "Stack Top";
			this.columnHeader_stackTop.Width = 70;
			// 
			// columnHeader_stackSize
			// 
			this.columnHeader_stackSize.Text = "Stack Size";
			this.columnHeader_stackSize.Width = 76;
			// 
			// columnHeader_priority
			// 
			this.columnHeader_priority.Text = "Priority";
			this.columnHeader_priority.Width = 52;
			// 
			// columnHeader_id
			// 
			this.columnHeader_id.Text = "Id";
			this.columnHeader_id.Width = 58;
			// 
			// columnHeader_state
			// 
			this.columnHeader_state.Text = "State";
			// 
			// columnHeader_timeSlice
			// 
			this.columnHeader_timeSlice.Text = "Time Slice";
			this.columnHeader_timeSlice.Width = 76;
			// 
			// kernelTasksPacketCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listView_kernelTasks);
			this.Controls.Add(this.lblIdentify);
			this.Name = "kernelTasksPacketCtl";
			this.Size = new System.Drawing.Size(664, 431);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
