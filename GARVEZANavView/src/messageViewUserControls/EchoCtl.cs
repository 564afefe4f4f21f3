/*
 * Lets the user send an echo command and view the reply. Text typed in the send box is kept to hex
 * input. The button turns it into bytes in userInput, marks the control running and hands
 * userInput to echoCmdRespHandler. The owner later passes the result to UpdateDisplay, which shows
 * the reply payload as hex and adds all sent and received packets to the raw-data view.
 * EnableDisplay and DisableDisplay gate the send button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Garveza.packetLib;
using GARVEZA.NavView;
using static GARVEZA.NavView.navViewApp;

namespace GARVEZA.NavView.messageViewUserControls
{
	/// <summary>
	/// Summary description for EchoCtl.
	/// </summary>
    public class EchoCtl : cmdRespCtl
    {
        public delegate void echoButtonDelegate(echoCmdResponse.userInputData userInput);
        public echoCmdResponse.userInputData userInput;
        /// <summary>
        /// The owning code sets this before the first click; btnEcho_Click calls it directly with
        /// userInput.
        /// </summary>
        public EchoCtl.echoButtonDelegate echoCmdRespHandler;

        private System.Windows.Forms.Button btnEcho;
        private System.Windows.Forms.Label lblEcho;
        private System.Windows.Forms.TextBox txtEchoResponse;
        private System.Windows.Forms.Label lblEchoResp;
        private System.Windows.Forms.TextBox txtEchoSend;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private rawDataCtl rawDataCtl1;

        public EchoCtl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Created once here; each click replaces only its echoData array.
            userInput = new echoCmdResponse.userInputData();
            
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEchoResponse = new System.Windows.Forms.TextBox();
            this.btnEcho = new System.Windows.Forms.Button();
            this.lblEcho = new System.Windows.Forms.Label();
            this.lblEchoResp = new System.Windows.Forms.Label();
            this.txtEchoSend = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.rawDataCtl1 = new GARVEZA.NavView.messageViewUserControls.rawDataCtl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtEchoResponse
            // 
            this.txtEchoResponse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEchoResponse.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEchoResponse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEchoResponse.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEchoResponse.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEchoResponse.Location = new System.Drawing.Point(160, 100);
            this.txtEchoResponse.Name = "txtEchoResponse";
            this.txtEchoResponse.ReadOnly = true;
            this.txtEchoResponse.Size = new System.Drawing.Size(468, 20);
            this.txtEchoResponse.TabIndex = 5;
            // 
            // btnEcho
            // 
            this.btnEcho.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEcho.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEcho.Location = new System.Drawing.Point(20, 44);
            this.btnEcho.Name = "btnEcho";
            this.btnEcho.Size = new System.Drawing.Size(116, 28);
            this.btnEcho.TabIndex = 4;
            this.btnEcho.Text = "Send Echo Packet";
            this.btnEcho.Click += new System.EventHandler(this.btnEcho_Click);
            // 
            // lblEcho
            // 
            this.lblEcho.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEcho.Location = new System.Drawing.Point(16, 12);
            this.lblEcho.Name = "lblEcho";
            this.lblEcho.Size = new System.Drawing.Size(144, 20);
            this.lblEcho.TabIndex = 3;
            this.lblEcho.Text = "Echo Packet";
            // 
            // lblEchoResp
            // 
            this.lblEchoResp.AutoSize = true;
            this.lblEchoResp.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEchoResp.Location = new System.Drawing.Point(64, 104);
            this.lblEchoResp.Name = "lblEchoResp";
            this.lblEchoResp.Size = new System.Drawing.Size(81, 16);
            this.lblEchoResp.TabIndex = 12;
            this.lblEchoResp.Text = "Echo Response";
            this.lblEchoResp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEchoSend
            // 
            this.txtEchoSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEchoSend.BackColor = System.Drawing.SystemColors.Window;
            this.txtEchoSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEchoSend.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEchoSend.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEchoSend.HideSelection = false;
            this.txtEchoSend.Location = new System.Drawing.Point(160, 44);
            this.txtEchoSend.MaxLength = 256;
            this.txtEchoSend.Name = "txtEchoSend";
            this.txtEchoSend.Size = new System.Drawing.Size(468, 20);
            this.txtEchoSend.TabIndex = 13;
            this.txtEchoSend.TextChanged += new System.EventHandler(this.txtEchoSend_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtEchoResponse);
            this.panel1.Controls.Add(this.btnEcho);
            this.panel1.Controls.Add(this.lblEcho);
            this.panel1.Controls.Add(this.lblEchoResp);
            this.panel1.Controls.Add(this.txtEchoSend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 144);
            this.panel1.TabIndex = 14;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 144);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(656, 4);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // rawDataCtl1
            // 
            this.rawDataCtl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rawDataCtl1.Location = new System.Drawing.Point(0, 144);
            this.rawDataCtl1.Name = "rawDataCtl1";
            this.rawDataCtl1.Size = new System.Drawing.Size(656, 200);
            this.rawDataCtl1.TabIndex = 1;
            // 
            // EchoCtl
            // 
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.rawDataCtl1);
            this.Controls.Add(this.panel1);
            this.Name = "EchoCtl";
            this.Size = new System.Drawing.Size(656, 344);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public void ClearDisplay()
        {
            txtEchoResponse.Clear();
        }


        public void UpdateDisplay(navViewApp.echoCmdResponse dataStruct)
        {
           // A success with no received packets is also reported as a timeout.
           if (dataStruct.success == true && dataStruct.receivedPackets.Count > 0)
           {
              try
              {
                 // Peek reads one packet without removing it, so the raw view below still gets the
                 // whole collection. A packet that can't be read as an echo response shows "Fail".
                 garvezaPacket_echoResponse garvezaRespPacket = new Garveza.packetLib.garvezaPacket_echoResponse((packet)dataStruct.receivedPackets.Peek());
                 txtEchoResponse.Text = hexInput.byteArrayToString(garvezaRespPacket.data);
              }
              catch (InvalidBasePacketException)
              {
                 txtEchoResponse.Text = "Fail";
              }

           }
           else
           {
              txtEchoResponse.Text = "Fail - timeout";
           }

           // Raw packets are added on success, failure and timeout alike.
           rawDataCtl1.rxRawAddPackets(dataStruct.receivedPackets);
           rawDataCtl1.txRawAddPackets(dataStruct.transmittedPackets);
        }

        public void EnableDisplay()
        {
            btnEcho.Enabled = true;
        }

        public void DisableDisplay()
        {
            btnEcho.Enabled = false;
        }
        
        #region Event Handlers

        private void btnEcho_Click(object sender, System.EventArgs e)
        {

            int i = 0;
            string dataText = hexInput.validDataHex(txtEchoSend.Text);
            // The byte count rounds up for an odd number of hex digits: "ABC" has length 3, 3 / 2
            // = 1, and adding 1 gives 2 bytes.
            i = dataText.Length / 2;
            if ((dataText.Length % 2) == 1) // odd length
                i++;

            this.userInput.echoData = new byte[i];

            // The state is set and the handler called only if the conversion returns without
            // throwing; any exception is swallowed and nothing is sent.
            try
            {
                hexInput.hexStringToByteArray(dataText, this.userInput.echoData, 0);
                state = userCtlState.running;
                echoCmdRespHandler(this.userInput);
            }
            catch 
            {
            }
        }



        private void txtEchoSend_TextChanged(object sender, System.EventArgs e)
        {
            string oldString;
            int cursorpos;

            TextBox temp = (TextBox)sender;

            if (temp.Text.Length >= 1)
            {
                // this is used if the user enters an invalid character
                // it checks the hex text at the cursor, and replaces the previously entered character (that is invalid)
                // with the valid hex character entered.
                cursorpos = temp.SelectionStart;
                // The text and cursor are captured before checkTextBoxInput may rewrite the box.
                // If the text changed, the cursor moves back one place, for example from 5 to 4.
                oldString = temp.Text;
                hexInput.checkTextBoxInput(temp);
                if (temp.Text != oldString)
                {
                    temp.SelectionStart = cursorpos - 1;
                }
            }


        }
        #endregion

    }
}
