/*
 * Debug terminal window where the user types hex bytes, which hexInput checks as they are typed.
 * Sending turns the text into a byte array and passes it to sendDebugMsgHandler along with the CRC
 * checkbox state. The same hex-to-bytes conversion feeds computeAndDisplayCRC, which runs from the
 * checkbox, from the Compute button, and before a send when the box is ticked. Closing only hides
 * the form, so one instance keeps its text and settings between showings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;
using Garveza.crcLib;

namespace GARVEZA.NavView
{
	public class DebugCtl : System.Windows.Forms.Form
	{
      public messageViewForm.displayDelegate  txDisplayEvent;
      public messageViewForm.displayDelegate  txExceptionDisplayEvent;
      public sendDebugMsgDelegate sendDebugMsgHandler;
      private System.Windows.Forms.Label lblDebug;
      private System.Windows.Forms.TextBox txtDebug;
      private System.Windows.Forms.Button btnDebug;
      private System.Windows.Forms.CheckBox chkCalcCrc;
      private System.Windows.Forms.Button computeCRC;
   private System.Windows.Forms.TextBox textBox_CRC;
   private TextBox textBox1;
   private Label label1;
   private Label label2;
     

		// Required designer variable.
		private System.ComponentModel.Container components = null;

      /// <summary>
      /// Signature the host supplies: the message bytes, how many of them are valid, and whether a
      /// CRC is wanted.
      /// </summary>
      public delegate void sendDebugMsgDelegate(byte[] data, int dataLength, bool calcCRC);

		public DebugCtl()
		{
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
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugCtl));
			this.lblDebug = new System.Windows.Forms.Label();
			this.txtDebug = new System.Windows.Forms.TextBox();
			this.btnDebug = new System.Windows.Forms.Button();
			this.chkCalcCrc = new System.Windows.Forms.CheckBox();
			this.computeCRC = new System.Windows.Forms.Button();
			this.textBox_CRC = new System.Windows.Forms.TextBox();
         this.textBox1 = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // lblDebug
         // 
         this.lblDebug.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.lblDebug.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDebug.Location = new System.Drawing.Point(35, 25);
         this.lblDebug.Name = "lblDebug";
         this.lblDebug.Size = new System.Drawing.Size(399, 40);
         this.lblDebug.TabIndex = 0;
         this.lblDebug.Text = "Enter bytes (in hex) to send to the DMU:\r\n(white spaces will be ignored)";
         // 
         // txtDebug
         // 
         this.txtDebug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtDebug.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.txtDebug.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtDebug.Location = new System.Drawing.Point(38, 71);
         this.txtDebug.Multiline = true;
         this.txtDebug.Name = "txtDebug";
         this.txtDebug.Size = new System.Drawing.Size(396, 53);
         this.txtDebug.TabIndex = 1;
         this.txtDebug.Text = "5555504B00";
         this.txtDebug.TextChanged += new System.EventHandler(this.txtDebug_TextChanged);
         // 
         // btnDebug
         // 
         this.btnDebug.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.btnDebug.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnDebug.Location = new System.Drawing.Point(32, 188);
         this.btnDebug.Name = "btnDebug";
         this.btnDebug.Size = new System.Drawing.Size(101, 31);
         this.btnDebug.TabIndex = 2;
         this.btnDebug.Text = "Send Packet";
         this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
         // 
         // chkCalcCrc
         // 
         this.chkCalcCrc.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.chkCalcCrc.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.chkCalcCrc.Location = new System.Drawing.Point(319, 129);
         this.chkCalcCrc.Name = "chkCalcCrc";
         this.chkCalcCrc.Size = new System.Drawing.Size(115, 26);
         this.chkCalcCrc.TabIndex = 3;
         this.chkCalcCrc.Text = "Calculate CRC";
         this.chkCalcCrc.Click += new System.EventHandler(this.chkCalcChecksum_Click);
         // 
         // computeCRC
         // 
         this.computeCRC.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.computeCRC.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.computeCRC.Location = new System.Drawing.Point(412, 25);
         this.computeCRC.Name = "computeCRC";
         this.computeCRC.Size = new System.Drawing.Size(182, 30);
         this.computeCRC.TabIndex = 4;
         this.computeCRC.Text = "Compute CRC Now";
         this.computeCRC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         this.computeCRC.Click += new System.EventHandler(this.computeCRC_Click);
         // 
         // textBox_CRC
         // 
         this.textBox_CRC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.textBox_CRC.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.textBox_CRC.Location = new System.Drawing.Point(474, 82);
         this.textBox_CRC.Name = "textBox_CRC";
         this.textBox_CRC.ReadOnly = true;
         this.textBox_CRC.Size = new System.Drawing.Size(120, 21);
         this.textBox_CRC.TabIndex = 5;
         // 
         // textBox1
         // 
         this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.textBox1.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.textBox1.Location = new System.Drawing.Point(44, 129);
         this.textBox1.Name = "textBox1";
         this.textBox1.ReadOnly = true;
         this.textBox1.Size = new System.Drawing.Size(89, 21);
         this.textBox1.TabIndex = 6;
         this.textBox1.Text = "5555";
         // 
         // label1
         // 
         this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label1.Location = new System.Drawing.Point(44, 155);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(89, 30);
         this.label1.TabIndex = 7;
         this.label1.Text = "preamble";
         // 
         // label2
         // 
         this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label2.Location = new System.Drawing.Point(478, 112);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(97, 26);
         this.label2.TabIndex = 8;
         this.label2.Text = "crc";
         // 
         // DebugCtl
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
         this.ClientSize = new System.Drawing.Size(512, 252);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.textBox1);
         this.Controls.Add(this.textBox_CRC);
         this.Controls.Add(this.computeCRC);
         this.Controls.Add(this.chkCalcCrc);
         this.Controls.Add(this.btnDebug);
         this.Controls.Add(this.txtDebug);
         this.Controls.Add(this.lblDebug);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "DebugCtl";
         this.Text = "Debug Terminal";
         this.Load += new System.EventHandler(this.DebugCtl_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

		}
		#endregion

      private void btnDebug_Click(object sender, System.EventArgs e)
      {
         int msgLength = 0;

         if (chkCalcCrc.Checked)
         {
            computeAndDisplayCRC();
         }
  
         string hexOut = hexInput.validDataHex(txtDebug.Text);

         // An odd digit count rounds up: "555" has 3 digits, 3/2 gives 1, plus 1 gives 2 bytes.
         msgLength = hexOut.Length/ 2;
         if (hexOut.Length % 2 == 1) //odd
         {
            msgLength++;
         }

         // An empty hex string sends nothing.
         if (msgLength > 0)
         {
            byte[] g_msgBytes = new byte[msgLength];
            // A parse failure is swallowed, so any bytes not filled stay 0 and the message still
            // goes out at full length.
            try
            {
               hexInput.hexStringToByteArray(hexOut, g_msgBytes, 0);
            } 
            catch
            {
            }
            sendDebugMsgHandler(g_msgBytes, msgLength, chkCalcCrc.Checked);
         }
      }

      private void txtDebug_TextChanged(object sender, System.EventArgs e)
      {
         TextBox tempTxtBox = (TextBox)sender;
         if (tempTxtBox.Text.Length >= 1)
         {
            int tempSelect = tempTxtBox.SelectionStart;
            string testString = tempTxtBox.Text;

            hexInput.checkTextBoxInput(tempTxtBox);

            // When the check altered the text, the caret moves back one place so it stays where
            // the user was typing.
            if (tempTxtBox.Text != testString)
            {
               tempTxtBox.SelectionStart = tempSelect - 1;
            }
         }
      }

      private void chkCalcChecksum_Click(object sender, System.EventArgs e)
      {
         if (chkCalcCrc.Checked) 
         {
            computeAndDisplayCRC();
         }
      }

		/// <summary>
		/// Cancelling the close keeps the form alive; it is only hidden and can be shown again with
		/// its contents.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.Visible = false;
			base.OnClosing (e);
		}

      private void computeCRC_Click(object sender, System.EventArgs e)
      {
         computeAndDisplayCRC();
      }

      private void computeAndDisplayCRC()
      {
         int msgLength = 0;
         byte[] g_msgBytes;
         string hexOut;
         UInt32 crc = 0;
         //-------------
         hexOut = hexInput.validDataHex(this.txtDebug.Text);
         msgLength = hexOut.Length/2;
         if (hexOut.Length % 2 == 1) //odd
         {
            msgLength++;
         }

         // Empty input leaves the CRC box showing its previous value.
         if (msgLength > 0)
         {
            g_msgBytes = new byte[msgLength];
            try
            {
               hexInput.hexStringToByteArray(hexOut, g_msgBytes, 0);
            } 
            catch
            {
            }
            // The CRC covers every byte of the typed message and is shown in lowercase hex without
            // leading zeros.
            crc = crcRoutines.calcCRC(g_msgBytes, msgLength);
            this.textBox_CRC.Clear();
            this.textBox_CRC.Text = crc.ToString("x");
         }
      }

      private void DebugCtl_Load(object sender, EventArgs e)
      {

      }
  	}
}
