/*
 * Shows the raw sensor values and bit status of a factory packet, in volts or in counts. Each of
 * the four field arrays pairs with one value panel, and UpdateEngUnitDisplay passes each pair, the
 * current product fields and the unit flag to msgViewGeneralLib. UpdateProductConfigFields only
 * records unit and product changes and sets flags. The display changes on the next
 * UpdateFactoryDisplayUnits call, which reformats the shown values, relabels the units and then
 * clears the flags. The bit panel is set up and filled as in the B1 control.
 */
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{

	/// <summary>
	/// Summary description for Factory0PacketCtl (Factory Raw 0 Packet)
	/// </summary>
   public class Factory0PacketCtl : System.Windows.Forms.UserControl, factoryEngUnitInterface, engUnitInerface
   {

      System.ComponentModel.IContainer components;

      /// <summary>
      /// Starts as a default instance and is replaced by the object passed to
      /// UpdateProductConfigFields; every helper call in this class receives it.
      /// </summary>
      productConfigFields m_productFields = new productConfigFields();


      /// <summary>
      /// Starts true, so the constructor labels every panel "Volts"; only UpdateProductConfigFields
      /// changes it.
      /// </summary>
      bool useUnitsInVolts = true; // monitor process telling us to use volts only.
      /// <summary>
      /// UpdateProductConfigFields sets these and UpdateFactoryDisplayUnits clears them; together
      /// they decide whether that method does any work.
      /// </summary>
      bool unitsHaveChanged = false;
      bool prodFieldsHaveChanged = false;

      /// <summary>
      /// In each call, the count passed with an array equals its length and the receiving panel's
      /// setNumValues (3, 3, 3 and 4).
      /// </summary>
      Garveza.packetLib.dataFieldEnum[] fields1 = new Garveza.packetLib.dataFieldEnum[]{ dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS };
      Garveza.packetLib.dataFieldEnum[] fields2 = new Garveza.packetLib.dataFieldEnum[]{ dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS };
      Garveza.packetLib.dataFieldEnum[] fields3 = new Garveza.packetLib.dataFieldEnum[]{ dataFieldEnum.GARVEZA_X_MAG_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Y_MAG_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Z_MAG_COUNTS };

      /// <summary>
      /// All four temperature fields, including the board one, go to the four-value tempCounts
      /// panel.
      /// </summary>
      Garveza.packetLib.dataFieldEnum[] fields4 = new Garveza.packetLib.dataFieldEnum[]{ dataFieldEnum.GARVEZA_X_TEMP_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Y_TEMP_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_Z_TEMP_COUNTS, 
                                                                                   dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS };

	  public Factory0PacketCtl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

         accelCounts.setNumValues(3);
         accelCounts.setTitle("Accel");

         rateCounts.setNumValues(3);
         rateCounts.setTitle("Rate");

         magCounts.setNumValues(3);
         magCounts.setTitle("Mags");

         tempCounts.setNumValues(4);
         tempCounts.setTitle("Temp");

         boardTempCounts.setNumValues(1);
         boardTempCounts.setTitle("Board Temp");


         // Unit labels start in the units of the initial flag value.
         setAllUnits(useUnitsInVolts);                                          

         bitDataControl1.setBitsInvisible();
         int i;
         string bitText;
         int j = 0;
         // Uses the same packing as the B1 control: non-reserved bits get consecutive label rows.
         for (i = 0; i < 16; i++)
         {
            bitText = navViewLib.masterBitStatusEnumToString(i);
            if (bitText != "reserved")
            {
               bitDataControl1.setLabel(i, bitText, j++);
            }
         }

		}

      private void setAllUnits(bool inVolts)
      {
         if (inVolts == true)
         {
            accelCounts.setUnits("Volts");
            rateCounts.setUnits("Volts");
            magCounts.setUnits("Volts");
            tempCounts.setUnits("Volts");
            boardTempCounts.setUnits("Volts");
         }
         else
         {
           accelCounts.setUnits("Counts");
            rateCounts.setUnits("Counts");
            magCounts.setUnits("Counts");
            tempCounts.setUnits("Counts");
            boardTempCounts.setUnits("Counts");
         }
      }

		#region engUnitInterface implementation
		public void ClearEngUnitDisplay() 
		{ 
         accelCounts.Clear();
         rateCounts.Clear();
         magCounts.Clear();
         tempCounts.Clear();
         boardTempCounts.Clear();
         bitDataControl1.Clear();
		}

		public void UpdateEngUnitDisplay(packet rxPacket)
		{
          if (rxPacket == null)
            return;

          // The cast throws InvalidCastException unless rxPacket is a navDataPacket.
          navDataPacket rxGarvezaPacket = new navDataPacket();
          rxGarvezaPacket = (navDataPacket)rxPacket;

          // The shared helper writes each group from this packet, the stored product fields and
          // the current volts-or-counts flag.
          msgViewGeneralLib.msgViewGenericUpdate(rxGarvezaPacket, accelCounts, 3, fields1, m_productFields, 
                                                 useUnitsInVolts);

          msgViewGeneralLib.msgViewGenericUpdate(rxGarvezaPacket, rateCounts, 3, fields2, m_productFields, 
                                                 useUnitsInVolts);

          msgViewGeneralLib.msgViewGenericUpdate(rxGarvezaPacket, magCounts, 3, fields3, m_productFields, 
                                                 useUnitsInVolts);

          msgViewGeneralLib.msgViewGenericUpdate(rxGarvezaPacket, tempCounts, 4, fields4, m_productFields, 
                                                 useUnitsInVolts);

          bitDataControl1.setBITS((ushort)rxGarvezaPacket.getFieldValue(Garveza.packetLib.dataFieldEnum.GARVEZA_BIT_STATUS));

		}
		#endregion 

      #region factoryEngUnitInterface implementation
      /// <summary>
      /// The parameter hides the field of the same name, and the helper uses the argument, not the
      /// field. No packet is needed, and the bit panel is not touched.
      /// </summary>
      public void UpdateFactoryDisplayCurrentValues(bool useUnitsInVolts)
      {

         msgViewGeneralLib.msgViewGenericUpdateUnits(accelCounts, 3, fields1, m_productFields, 
                                                     useUnitsInVolts);

         msgViewGeneralLib.msgViewGenericUpdateUnits(rateCounts, 3, fields2, m_productFields, 
                                                     useUnitsInVolts);

         msgViewGeneralLib.msgViewGenericUpdateUnits(magCounts, 3, fields3, m_productFields, 
                                                     useUnitsInVolts);

         msgViewGeneralLib.msgViewGenericUpdateUnits(tempCounts, 4, fields4, m_productFields, 
                                                     useUnitsInVolts);

      }

      /// <summary>
      /// Update the Engineering and Factory Packets to have the passed in units.
      /// If none of the flags are set, do nothing, else update the displays.
      /// </summary>
      public void UpdateFactoryDisplayUnits()
      {
         // if flags are not set, return, nothing to do.
         if ((unitsHaveChanged == false) && (prodFieldsHaveChanged == false))
            return;

         // Only a units change redraws; a product-field change alone just clears its flag. Every
         // non-null UpdateProductConfigFields call sets unitsHaveChanged, so any such call leads
         // to a redraw here. Values are redrawn before the unit labels change.
         if (unitsHaveChanged == true)
         {
            UpdateFactoryDisplayCurrentValues(this.useUnitsInVolts);
            setAllUnits(this.useUnitsInVolts);
         }

         if (unitsHaveChanged == true)
         {
            this.unitsHaveChanged = false;
         }

         if (prodFieldsHaveChanged == true)
         {
            prodFieldsHaveChanged = false;
         }

      }

      /// <summary>
      /// Changes only the unit choice; the stored product fields are passed back in, so the
      /// architecture comparison below finds no change.
      /// </summary>
      public void UpdateProductConfigFields(bool useUnitsVolts)
      {
         UpdateProductConfigFields(m_productFields, useUnitsVolts);
      }

      /// <summary>
      /// Changes only the product fields and keeps the current unit choice.
      /// </summary>
      public void UpdateProductConfigFields(productConfigFields prodValue)
      {
         UpdateProductConfigFields(prodValue, this.useUnitsInVolts);
      }

      void UpdateProductConfigFields(productConfigFields prodValue, bool useUnitsVolts)
      {
         // A null argument changes nothing and sets no flags.
         if (prodValue == null)
            return;

         unitsHaveChanged = true;
         
         // The comparison runs before the assignment below, which would otherwise make the two
         // equal. The flag is overwritten rather than added to, so a second call with an unchanged
         // architecture clears a flag set by the first.
         if (this.m_productFields.architecture != prodValue.architecture)
            prodFieldsHaveChanged = true;
         else
            prodFieldsHaveChanged = false;


         m_productFields = prodValue;
         this.useUnitsInVolts = useUnitsVolts;
         
      }
      #endregion factoryEngUnitInterface


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on explicit disposal; base disposal runs
			// either way.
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
            this.lblFact3 = new System.Windows.Forms.Label();
            this.boardTempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.bitDataControl1 = new navView.dataPacketUserControls.BITDataControl();
            this.magCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.tempCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.rateCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.accelCounts = new navView.dataPacketUserControls.genericDataControlXYZ();
            this.SuspendLayout();
            // 
            // lblFact3
            // 
            this.lblFact3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFact3.Location = new System.Drawing.Point(16, 8);
            this.lblFact3.Name = "lblFact3";
            this.lblFact3.Size = new System.Drawing.Size(160, 20);
            this.lblFact3.TabIndex = 11;
            this.lblFact3.Text = "Factory Raw 0 Packet";
            // 
            // boardTempCounts
            // 
            this.boardTempCounts.Location = new System.Drawing.Point(313, 232);
            this.boardTempCounts.Name = "boardTempCounts";
            this.boardTempCounts.Size = new System.Drawing.Size(271, 63);
            this.boardTempCounts.TabIndex = 17;
            // 
            // bitDataControl1
            // 
            this.bitDataControl1.Location = new System.Drawing.Point(313, 43);
            this.bitDataControl1.Name = "bitDataControl1";
            this.bitDataControl1.Size = new System.Drawing.Size(271, 183);
            this.bitDataControl1.TabIndex = 16;
            // 
            // magCounts
            // 
            this.magCounts.Location = new System.Drawing.Point(19, 301);
            this.magCounts.Name = "magCounts";
            this.magCounts.Size = new System.Drawing.Size(288, 123);
            this.magCounts.TabIndex = 15;
            // 
            // tempCounts
            // 
            this.tempCounts.Location = new System.Drawing.Point(313, 301);
            this.tempCounts.Name = "tempCounts";
            this.tempCounts.Size = new System.Drawing.Size(271, 124);
            this.tempCounts.TabIndex = 14;
            // 
            // rateCounts
            // 
            this.rateCounts.Location = new System.Drawing.Point(19, 172);
            this.rateCounts.Name = "rateCounts";
            this.rateCounts.Size = new System.Drawing.Size(288, 123);
            this.rateCounts.TabIndex = 13;
            // 
            // accelCounts
            // 
            this.accelCounts.Location = new System.Drawing.Point(19, 43);
            this.accelCounts.Name = "accelCounts";
            this.accelCounts.Size = new System.Drawing.Size(288, 123);
            this.accelCounts.TabIndex = 12;
            // 
            // Factory0PacketCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(595, 419);
            this.Controls.Add(this.boardTempCounts);
            this.Controls.Add(this.bitDataControl1);
            this.Controls.Add(this.magCounts);
            this.Controls.Add(this.tempCounts);
            this.Controls.Add(this.rateCounts);
            this.Controls.Add(this.accelCounts);
            this.Controls.Add(this.lblFact3);
            this.Name = "Factory0PacketCtl";
            this.Size = new System.Drawing.Size(601, 440);
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.Label lblFact3;
        private navView.dataPacketUserControls.genericDataControlXYZ boardTempCounts;
        private navView.dataPacketUserControls.BITDataControl bitDataControl1;
        private navView.dataPacketUserControls.genericDataControlXYZ magCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ tempCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ rateCounts;
        private navView.dataPacketUserControls.genericDataControlXYZ accelCounts;

	}
}
