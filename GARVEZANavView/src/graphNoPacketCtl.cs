using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
	/// <summary>
	/// Placeholder shown where graphs would be. Until a setText method runs, the labels keep the
	/// designer text, whose instructions match neither message below.
	/// </summary>
	public class graphNoPacketCtl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label_mainText;
		private System.Windows.Forms.Label label_instructions;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public graphNoPacketCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public void setTextNotConnected()
		{
			label_mainText.Text = "Unit Not Connected";
			label_instructions.Text = "* Check Port Setup";
		}

		//if the port is connected, then they must not have a packet type set...
		public void setTextNotConnected(bool notConnected)
		{
			// True gives the same text as the parameterless overload; false assumes the port is
			// open but nothing graphable is output.
			if(notConnected)
			{
				setTextNotConnected();
				return;
			}
			label_mainText.Text = "No Graphable Packets Being Output";
			label_instructions.Text = "* Use Message View to see packet data\n* Use Unit Configuration to set Packet Type or Rate";
		}

	
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_mainText = new System.Windows.Forms.Label();
			this.label_instructions = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_mainText
			// 
			this.label_mainText.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_mainText.Location = new System.Drawing.Point(32, 88);
			this.label_mainText.Name = "label_mainText";
			this.label_mainText.Size = new System.Drawing.Size(264, 24);
			this.label_mainText.TabIndex = 0;
			this.label_mainText.Text = "No Graphable Packets Being Output";
			// 
			// label_instructions
			// 
			this.label_instructions.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_instructions.Location = new System.Drawing.Point(48, 112);
			this.label_instructions.Name = "label_instructions";
			this.label_instructions.Size = new System.Drawing.Size(275, 63);
			this.label_instructions.TabIndex = 1;
			this.label_instructions.Text = "* Make sure unit is connected\r\n* Use Unit Configuration to set Packet Type or Rat" +
				"e";
			// 
			// graphNoPacketCtl
			// 
			this.Controls.Add(this.label_instructions);
			this.Controls.Add(this.label_mainText);
			this.Name = "graphNoPacketCtl";
			this.Size = new System.Drawing.Size(336, 256);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
