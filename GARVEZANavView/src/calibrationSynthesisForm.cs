using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView.factoryCfgUserControls;

namespace GARVEZA.NavView
{
   /// <summary>
   /// Form that fills the bias and scale-factor fields from the product configuration and averages
   /// raw packets for auto bias. The result goes to btnLoadClicked_Handler. Load is enabled only
   /// while both allBiasAndSFValid and productCfgFieldValid are true.
   /// </summary>
   public class CalibrationSynthesisForm : System.Windows.Forms.Form
   {
      // Calibration and SF must be valid and product cfg field must be valid
      private int test = 0;
      public btnAutoBiasDelegate btnAutoBiasClicked_Handler;
      public btnLoadCaliDataSynthesisDelegate btnLoadClicked_Handler;
      public AutoBiasDlg tmpAutoBiasDlg;
      private LoadCali_CaliSynthesisCtl myCaliDataSynthesis;
      private productConfigFields curProductCfgField;
      private bool allBiasAndSFValid = false;
      private bool productCfgFieldValid = false;
      private System.ComponentModel.IContainer components = null;
      private Button btnLoad;
      private Label lblStatusTitle;
      private Label lblStatus;
      private System.Windows.Forms.Button tbnCancel;
      private System.Windows.Forms.Button btnAutoBias;
      public CalibrationSynthesisForm()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         // Must run after InitializeComponent. It creates myCaliDataSynthesis, which every later
         // method uses, and adds it to this form's Controls.
         loadCaliDataSynthesis();
      }

      #region Member Function
      private void loadCaliDataSynthesis()
      {
         myCaliDataSynthesis = new LoadCali_CaliSynthesisCtl();
         // passive event handler binding
         myCaliDataSynthesis.anyTextBoxValidate += new allTextboxRangeDelegate(myCaliDataSynthesis_anyTextBoxValidate);
         this.Controls.Add(myCaliDataSynthesis);
         myCaliDataSynthesis.Location = new System.Drawing.Point(12, 3);
         
         // The dialog is created once and reused for every Auto Bias run; showAutoBiasResult hides
         // it instead of disposing it.
         tmpAutoBiasDlg = new AutoBiasDlg();
      }

      public void updateDisplayAfterThread(navViewApp.loadCaliDataCmdResponse dataStruct)
      {
         if (!dataStruct.success)
         {
            showStatus("Fail");
         }
         else
         {
            showStatus("Success");
         }
      }
      public void showStatus(string inStr)
      {
         lblStatus.Text = inStr;
      }
      public void enableOrDisableAllItems(bool isEnabled)
      {
         this.Enabled = isEnabled;
      }

      /// <summary>
      /// Every architecture the packet library defines is accepted. Any other architecture, a null
      /// configuration or no connection clears the fields and disables Auto Bias and Load.
      /// </summary>
      public void updateProductCfgField(bool connected, productConfigFields tmpProdCfgField)
      {
         // update product cfg GUI
         if (connected && tmpProdCfgField != null)
         {
            // The configuration is stored only on this path, so on failure curProductCfgField
            // keeps the previous one while productCfgFieldValid is false.
            curProductCfgField = tmpProdCfgField;
            // assign the product cfg GUI here
            if (Enum.IsDefined(typeof(productConfigFields.architectureEnum), curProductCfgField.architecture))
            {
               productCfgFieldValid = true;
            }
            else
            {
               productCfgFieldValid = false;
            }
         }
         else
         {
            productCfgFieldValid = false;
         }

         if (!productCfgFieldValid)
         {
            showStatus("Unkown product config");
         }
         else
         {
            showStatus(productConfigFields.architectureEnumToString(curProductCfgField.architecture));
         }

         // auto fill the bias and sf
         autoFillBiasAndSF(curProductCfgField, productCfgFieldValid);
         // update the btnAutoBias state
         btnAutoBias.Enabled = productCfgFieldValid;
         // The & operator on two bools gives the same result as &&, but always evaluates both
         // sides.
         btnLoad.Enabled = (allBiasAndSFValid & productCfgFieldValid);
      }

      /// <summary>
      /// Fills 11 slots: 0–5 from dataFieldEnum 0–5, 6–8 for the magnetometer and 9–10 for
      /// temperature, which stay 0 (no architecture has an internal temperature sensor slot).
      /// When valid is false the GUI is cleared and allBiasAndSFValid keeps its last value.
      /// </summary>
      private void autoFillBiasAndSF(productConfigFields tmpProductCfg, bool valid)
      {
         int j = 0;
         if (valid) 
         {
            double[] dataFieldBias = new double[11];
            double[] dataFieldSF = new double[11];
            bool procFinished = false;

            // Every looked-up scale factor is multiplied by 0.001, including one left at zero by a
            // failed lookup. For example, 500 becomes 0.5.
            for (j = 0; j < 6; j++)
            {
               dataFieldEnum tmpDataField = (dataFieldEnum)j;
               try 
               {
                  fieldFunctions.voltsToEngParams_dataField(tmpDataField, tmpProductCfg, out dataFieldBias[j], out dataFieldSF[j]);
                  procFinished = true;
               }
               catch
               {
                  procFinished = false;
                  for (int i = 0; i < 6; i++)
                  {
                     dataFieldBias[i] = 0;
                     dataFieldSF[i] = 0;
                  }
               }   
               // NOTE: in UI, default SF for accels = 1.
               // NOTE: in navView, accel SF in vg700ca is in mg/volt, in vg700aa it's in g/volt.
               // therefore to make the SF consistent for accels, it must be converted from mg to g for vg700ca
               dataFieldSF[j] = dataFieldSF[j] * 0.001;
            }

            // Without magnetometers, slots 6–8 get a fixed bias of 2.5 and a scale of 1 and skip
            // the lookup and the 0.001 scaling.
            if (tmpProductCfg.hasMags)
            {
               // get the magnetometer SF & bias
               for (j = 6; j <= 8; j++)
               {
                  dataFieldEnum tmpDataField = (dataFieldEnum)j;
                  try 
                  {
                     fieldFunctions.voltsToEngParams_dataField(tmpDataField, tmpProductCfg, out dataFieldBias[j], out dataFieldSF[j]);
                     procFinished = true;
                  }
                  catch
                  {
                     procFinished = false;                 
                     for (int i = 6; i < 8; i++)
                     {
                        dataFieldBias[i] = 2.5;
                        dataFieldSF[i] = 0;
                     }
               
                  }
                  // NOTE: in navView, Mag SF  is x 1000 times bigger
                  // therefore to make the SF consistent with GUI, the SF must be converted from mg to g for vg700ca
                  dataFieldSF[j] = dataFieldSF[j] * 0.001;
               }
            }
            else
            {
               for (j = 6; j <= 8; j++)
               {
                  dataFieldBias[j] = 2.5;
                  dataFieldSF[j] = 1;                
               }
            }

            // procFinished holds only the outcome of the last lookup run, so the GUI update and
            // the Load check depend on that one.
            if (procFinished)
            {
               myCaliDataSynthesis.updateGUI(dataFieldBias, dataFieldSF);
               allBiasAndSFValid = myCaliDataSynthesis.checkAllBiasAndSF();
               btnLoad.Enabled = (allBiasAndSFValid & productCfgFieldValid);
            }
         }
         else
         {
            myCaliDataSynthesis.clearGUI();
         }
      }

      /// <summary>
      /// Hides the auto bias dialog first, then averages the voltages of every F1 and F7 packet
      /// received. With no packets the status shows "Fail". With packets but none of type F1 or F7,
      /// the status is left unchanged.
      /// </summary>
      public void showAutoBiasResult(navViewApp.autoBiasCmdResponse dataStruct)
      {
         tmpAutoBiasDlg.DialogResult = DialogResult.OK;

         if (dataStruct.receivedPackets.Count  > 0)
         {
            int packetCount = 0;
            ArrayList tmpVoltCollection = new ArrayList();

            foreach (packet tmpGenericPacket in dataStruct.receivedPackets)
            {
               // find any F1 packet
               if (tmpGenericPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1)
               {
                  packetCount++;
                  garvezaPacket_factoryRaw1 tmpF1packet = new garvezaPacket_factoryRaw1(tmpGenericPacket);
                  // F1 packets yield 6 voltages and F7 packets yield 8; both kinds go into the
                  // same collection.
                  double[] getVolts = getVoltFromF1Packet(tmpF1packet);
                  tmpVoltCollection.Add(getVolts);
               }
               // find any F7 packet
               if (tmpGenericPacket.id == (int)garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7)
               {
                  packetCount++;
                  garvezaPacket_factoryRaw7 tmpF7packet = new garvezaPacket_factoryRaw7(tmpGenericPacket);
                  double[] getVolts = getVoltFromF7Packet(tmpF7packet);
                  tmpVoltCollection.Add(getVolts);
               }
            }
            double[] averVolts;
            // calc. the average volts
            if (tmpVoltCollection.Count > 0)
            {
               
               if (calculateAverVolts(tmpVoltCollection, out averVolts))
               {
                  // NOTE: this must manipulated here because the GUI is showing nomial-g value, therefore
                  // the AutoBias calculated value must be converted to nomial-g value.
                  // convert the averVolts[2] from zAccel_Volt to nomial_bias
                  averVolts[2] = nomialBias_ZAccelVolt(averVolts[2]);
                  // update the GUI
                  myCaliDataSynthesis.updateAccelAndRateBias(averVolts);
                  allBiasAndSFValid = myCaliDataSynthesis.checkAllBiasAndSF();
                  btnLoad.Enabled = (allBiasAndSFValid & productCfgFieldValid);
                  showStatus("Success");
               }
            }
         }
         else
         {
            showStatus("Fail");
         }
      }

      /// <summary>
      /// The first four bytes of each field are read as an unsigned 32-bit count in the machine's
      /// byte order. curProductCfgField then converts them to volts, so it must already be set.
      /// </summary>
      private double[] getVoltFromF1Packet(garvezaPacket_factoryRaw1 f1packet)
      {
         double[] tmpVolt = new double[6];
             for (int j = 0; j < 6; j++)
             {
                uint displayValue = BitConverter.ToUInt32(f1packet.fields[j].fieldValue, 0);
                dataFieldEnum tmpDataField = (dataFieldEnum)j;
                tmpVolt[j] = fieldFunctions.countsToVolts((double)displayValue, tmpDataField, curProductCfgField);
             }
            return tmpVolt;
      }
      private double[] getVoltFromF7Packet(garvezaPacket_factoryRaw7 f7packet)
      {
         double[] tmpVolt = new double[8];
             for (int j = 0; j < 8; j++)
             {
                uint displayValue = BitConverter.ToUInt32(f7packet.fields[j].fieldValue, 0);
                dataFieldEnum tmpDataField = (dataFieldEnum)j;
                tmpVolt[j] = fieldFunctions.countsToVolts((double)displayValue, tmpDataField, curProductCfgField);
             }
            return tmpVolt;
      }

      /// <summary>
      /// Averages element by element over all arrays, dividing each slot by the total array count.
      /// For example, {1,2} and {3,4} give {2,3}. Returns false only for an empty list, leaving
      /// averVolts all zero.
      /// </summary>
      private bool calculateAverVolts(ArrayList tmpVolts, out double[] averVolts)
      {
         // final return is the averVolts
          double[] sumVolts = new double[8];
          averVolts = new double[8];
          if (tmpVolts.Count > 0)
          {
             for (int j = 0; j < tmpVolts.Count; j++)
                {
                 double[] tmpDoubleArray = (double[])tmpVolts[j];
                   for (int i = 0; i < tmpDoubleArray.Length; i++)
                   {
                      sumVolts[i] = sumVolts[i] + tmpDoubleArray[i];
                   }
                }
             //calculate average
             for (int k = 0; k < sumVolts.Length; k++)
             {
                averVolts[k] = sumVolts[k] / (double)tmpVolts.Count;
             }
             return true;
          }
          else
          {
             return false;
          }
      }

      /// <summary>
      /// Returns the z-accel bias in g plus the averaged volts. A UI entry of 0.02 g becomes 20,
      /// then 20/1000 + 2.5 = 2.52.
      /// </summary>
      private double nomialBias_ZAccelVolt(double zAccelVolt)
      {
         // reference fieldFunction.volts2EngParams
         double zAccelBias=0, zAccelSF=0;
         fieldFunctions.voltsToEngParams_dataField(dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS, curProductCfgField, out zAccelSF, out zAccelBias);
         //-----------------------------------------
         // NOTE: getUIData() returns an array that is specially prepared for 
         // sending out loadCaliData command
         float[] tmpFloatArray = myCaliDataSynthesis.getUIData();
         // NaN at index 13 means there is no user entry, so the value from
         // voltsToEngParams_dataField is kept.
         if (!float.IsNaN(tmpFloatArray[13]))
         {
            // tmpFloatArray[13] is Zaccel bias that user input in UI(in g)
            // zAccelBias is the bias calculated by UI (in mg) 
            zAccelBias = tmpFloatArray[13]*1000;
         }

         return zAccelBias/1000 + zAccelVolt;
      }

      #endregion

      #region event handler
      /// <summary>
      /// Raised by the synthesis control after any text box validation, which keeps Load in step
      /// with user edits.
      /// </summary>
      void myCaliDataSynthesis_anyTextBoxValidate(object sender, bool isValid)
      {
         allBiasAndSFValid = isValid;
         btnLoad.Enabled = (allBiasAndSFValid & productCfgFieldValid);
      }

      #endregion
      #region control event
      private void btnAutoBias_Click(object sender, EventArgs e)
      {
         test = 0;
         // Clears the fields before the modal dialog opens. ShowDialog returns only once the
         // dialog is hidden, which showAutoBiasResult does.
         myCaliDataSynthesis.clearBeforeAutobias();
         // The dialog's Start/Stop/Cancel reach the host through this form's handler.
         tmpAutoBiasDlg.btnAutoBiasClicked_Handler = btnAutoBiasClicked_Handler;
         tmpAutoBiasDlg.ShowDialog();
      }

      /// <summary>
      /// btnLoadClicked_Handler must be assigned before Load can be clicked; the table is built for
      /// curProductCfgField.
      /// </summary>
      private void btnLoad_Click(object sender, EventArgs e)
      {
         navViewApp.loadCaliDataUserInput tmpUserInput = new navViewApp.loadCaliDataUserInput();
         // this will get cali data from GUI
         tmpUserInput.myCalTable = myCaliDataSynthesis.createCaliDataTable(curProductCfgField);
         // this will get misalign data from GUI
         tmpUserInput.myMisalign = myCaliDataSynthesis.createMisalign();

         tmpUserInput.cmdSource = loadCaliDataTrigger.btnLoadOnCaliSynthesisForm;

         btnLoadClicked_Handler(tmpUserInput);
      }
      
      private void tbnCancel_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Cancelling the close keeps the form alive to be shown again, so Done and the close box
      /// only hide it. Shown modal, the close itself only hides it (under Mono a cancelled close
      /// of a modal form leaves its owner disabled).
      /// </summary>
      private void CalibrationSynthesisForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         if (Modal) return;
         e.Cancel = true;
         this.Visible = false;
         base.OnClosing(e);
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
      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationSynthesisForm));
         this.btnLoad = new System.Windows.Forms.Button();
         this.lblStatusTitle = new System.Windows.Forms.Label();
         this.lblStatus = new System.Windows.Forms.Label();
         this.tbnCancel = new System.Windows.Forms.Button();
         this.btnAutoBias = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // btnLoad
         // 
         this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnLoad.Enabled = false;
         this.btnLoad.Location = new System.Drawing.Point(151, 327);
         this.btnLoad.Name = "btnLoad";
         this.btnLoad.Size = new System.Drawing.Size(77, 27);
         this.btnLoad.TabIndex = 0;
         this.btnLoad.Text = "&Load";
         this.btnLoad.UseVisualStyleBackColor = true;
         this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
         // 
         // lblStatusTitle
         // 
         this.lblStatusTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.lblStatusTitle.AutoSize = true;
         this.lblStatusTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblStatusTitle.Location = new System.Drawing.Point(148, 370);
         this.lblStatusTitle.Name = "lblStatusTitle";
         this.lblStatusTitle.Size = new System.Drawing.Size(48, 16);
         this.lblStatusTitle.TabIndex = 1;
         this.lblStatusTitle.Text = "Status:";
         // 
         // lblStatus
         // 
         this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.lblStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblStatus.Location = new System.Drawing.Point(202, 370);
         this.lblStatus.Name = "lblStatus";
         this.lblStatus.Size = new System.Drawing.Size(167, 19);
         this.lblStatus.TabIndex = 9;
         // 
         // tbnCancel
         // 
         this.tbnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.tbnCancel.Location = new System.Drawing.Point(294, 327);
         this.tbnCancel.Name = "tbnCancel";
         this.tbnCancel.Size = new System.Drawing.Size(75, 27);
         this.tbnCancel.TabIndex = 10;
         this.tbnCancel.Text = "&Done";
         this.tbnCancel.UseVisualStyleBackColor = true;
         this.tbnCancel.Click += new System.EventHandler(this.tbnCancel_Click);
         // 
         // btnAutoBias
         // 
         this.btnAutoBias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnAutoBias.Enabled = false;
         this.btnAutoBias.Location = new System.Drawing.Point(12, 327);
         this.btnAutoBias.Name = "btnAutoBias";
         this.btnAutoBias.Size = new System.Drawing.Size(75, 27);
         this.btnAutoBias.TabIndex = 11;
         this.btnAutoBias.Text = "&Auto Bias";
         this.btnAutoBias.UseVisualStyleBackColor = true;
         this.btnAutoBias.Click += new System.EventHandler(this.btnAutoBias_Click);
         // 
         // CalibrationSynthesisForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(416, 400);
         this.Controls.Add(this.btnAutoBias);
         this.Controls.Add(this.tbnCancel);
         this.Controls.Add(this.lblStatus);
         this.Controls.Add(this.lblStatusTitle);
         this.Controls.Add(this.btnLoad);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "CalibrationSynthesisForm";
         this.Text = "Load Calibration Data";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrationSynthesisForm_FormClosing);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      #endregion
   }

}
