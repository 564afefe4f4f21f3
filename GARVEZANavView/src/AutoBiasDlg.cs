/*
 * Drives a small modal dialog through start, stop, cancel and error states for one auto-bias run.
 * Each button first updates the display through updateMyState and then passes the same state to
 * btnAutoBiasClicked_Handler. The isRunning flag is shared between the buttons and updateMyState,
 * and it decides whether Cancel sends anything. The owner can also call updateMyState directly,
 * for example with error. Every time the dialog becomes visible it returns to the idle display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
   /// <summary>
   /// Modal "Auto Bias" dialog of the calibration synthesis form. Start asks the unit for the
   /// auto-bias packets, Stop ends the collection (the result comes back through
   /// CalibrationSynthesisForm.showAutoBiasResult, which hides this dialog), Cancel abandons the
   /// run and hides the dialog (Esc does the same; there is no close box, because hiding the
   /// dialog for the result must not send a cancel). The requests go to btnAutoBiasClicked_Handler,
   /// which the owner sets before ShowDialog.
   /// </summary>
   public class AutoBiasDlg : System.Windows.Forms.Form
   {
      /// <summary>
      /// Called from this class only with start, stop or cancel, synchronously on the UI thread,
      /// and always after the display has been updated.
      /// </summary>
      public btnAutoBiasDelegate btnAutoBiasClicked_Handler;
      /// <summary>
      /// True from Start until the run ends, so a cancel is sent only for a run that was started.
      /// </summary>
      private bool isRunning = false;
      private System.ComponentModel.IContainer components = null;
      private Label lblInstruction;
      private Label lblStatusTitle;
      private Label lblStatus;
      private Button btnStart;
      private Button btnStop;
      private Button btnCancel;

      public AutoBiasDlg()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      #region Member Function
      /// <summary>
      /// Shows the given state: start and stop follow the buttons, cancel and error end the run
      /// and allow a new Start.
      /// </summary>
      public void updateMyState(AutoBiasStateEnum state)
      {
         // Only the button state and the status text change here; isRunning is set to true by
         // btnStart_Click, not by the start case. Any enum value not listed leaves the display as
         // it is.
         switch (state)
         {
            case AutoBiasStateEnum.start:
               lblStatus.Text = "Collecting data...";
               btnStart.Enabled = false;
               btnStop.Enabled = true;
               break;
            case AutoBiasStateEnum.stop:
               // Both buttons are off while calculating, so only Cancel, a later cancel or error
               // state from the owner, or a new showing enables Start again.
               lblStatus.Text = "Calculating...";
               btnStart.Enabled = false;
               btnStop.Enabled = false;
               break;
            case AutoBiasStateEnum.cancel:
               // Clearing the flag here stops a later Cancel click from sending a second cancel
               // for a run that is already over.
               isRunning = false;
               lblStatus.Text = "Cancelled";
               btnStart.Enabled = true;
               btnStop.Enabled = false;
               break;
            case AutoBiasStateEnum.error:
               isRunning = false;
               lblStatus.Text = "Fail";
               btnStart.Enabled = true;
               btnStop.Enabled = false;
               break;
         }
      }

      private void cancelAutoBias()
      {
         // With no run started, Cancel only closes the dialog and the handler is not called.
         if (isRunning)
         {
            updateMyState(AutoBiasStateEnum.cancel);
            btnAutoBiasClicked_Handler(AutoBiasStateEnum.cancel);
         }
      }
      #endregion

      #region control event
      private void btnStart_Click(object sender, EventArgs e)
      {
         // The flag is set before calling out, so an error reported synchronously from the handler
         // through updateMyState(error) clears it and is not overwritten.
         isRunning = true;
         updateMyState(AutoBiasStateEnum.start);
         btnAutoBiasClicked_Handler(AutoBiasStateEnum.start);
      }

      private void btnStop_Click(object sender, EventArgs e)
      {
         updateMyState(AutoBiasStateEnum.stop);
         btnAutoBiasClicked_Handler(AutoBiasStateEnum.stop);
      }

      private void btnCancel_Click(object sender, EventArgs e)
      {
         cancelAutoBias();
         // Setting DialogResult on a modal form hides it and makes ShowDialog return Cancel; Esc
         // reaches this same handler through CancelButton.
         this.DialogResult = DialogResult.Cancel;
      }

      /// <summary>
      /// The dialog is reused, so every showing starts from the idle state.
      /// </summary>
      private void AutoBiasDlg_VisibleChanged(object sender, EventArgs e)
      {
         // Only the change to visible resets; hiding leaves the state untouched, and the next
         // showing starts idle even after a stop that left Start disabled.
         if (this.Visible)
         {
            isRunning = false;
            lblStatus.Text = "";
            btnStart.Enabled = true;
            btnStop.Enabled = false;
         }
      }

      #endregion

      #region Windows Form Designer generated code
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

      /// <summary>
      /// Stop begins disabled, ControlBox is false, and CancelButton routes Esc to btnCancel_Click.
      /// </summary>
      private void InitializeComponent()
      {
         this.lblInstruction = new System.Windows.Forms.Label();
         this.lblStatusTitle = new System.Windows.Forms.Label();
         this.lblStatus = new System.Windows.Forms.Label();
         this.btnStart = new System.Windows.Forms.Button();
         this.btnStop = new System.Windows.Forms.Button();
         this.btnCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // lblInstruction
         // 
         this.lblInstruction.Location = new System.Drawing.Point(12, 12);
         this.lblInstruction.Name = "lblInstruction";
         this.lblInstruction.Size = new System.Drawing.Size(300, 48);
         this.lblInstruction.TabIndex = 0;
         this.lblInstruction.Text = "Place the unit level and keep it still. Press Start to collect data, then Stop to " +
             "compute the biases.";
         // 
         // lblStatusTitle
         // 
         this.lblStatusTitle.AutoSize = true;
         this.lblStatusTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblStatusTitle.Location = new System.Drawing.Point(12, 70);
         this.lblStatusTitle.Name = "lblStatusTitle";
         this.lblStatusTitle.Size = new System.Drawing.Size(48, 16);
         this.lblStatusTitle.TabIndex = 1;
         this.lblStatusTitle.Text = "Status:";
         // 
         // lblStatus
         // 
         this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.lblStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblStatus.Location = new System.Drawing.Point(66, 70);
         this.lblStatus.Name = "lblStatus";
         this.lblStatus.Size = new System.Drawing.Size(246, 19);
         this.lblStatus.TabIndex = 2;
         // 
         // btnStart
         // 
         this.btnStart.Location = new System.Drawing.Point(12, 104);
         this.btnStart.Name = "btnStart";
         this.btnStart.Size = new System.Drawing.Size(77, 27);
         this.btnStart.TabIndex = 3;
         this.btnStart.Text = "&Start";
         this.btnStart.UseVisualStyleBackColor = true;
         this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
         // 
         // btnStop
         // 
         this.btnStop.Enabled = false;
         this.btnStop.Location = new System.Drawing.Point(124, 104);
         this.btnStop.Name = "btnStop";
         this.btnStop.Size = new System.Drawing.Size(77, 27);
         this.btnStop.TabIndex = 4;
         this.btnStop.Text = "S&top";
         this.btnStop.UseVisualStyleBackColor = true;
         this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
         // 
         // btnCancel
         // 
         this.btnCancel.Location = new System.Drawing.Point(235, 104);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(77, 27);
         this.btnCancel.TabIndex = 5;
         this.btnCancel.Text = "&Cancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
         // 
         // AutoBiasDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(324, 143);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnStop);
         this.Controls.Add(this.btnStart);
         this.Controls.Add(this.lblStatus);
         this.Controls.Add(this.lblStatusTitle);
         this.Controls.Add(this.lblInstruction);
         this.ControlBox = false;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AutoBiasDlg";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Auto Bias";
         this.VisibleChanged += new System.EventHandler(this.AutoBiasDlg_VisibleChanged);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
