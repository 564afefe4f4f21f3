/*
 * Fills a generic data control of up to four values from a navigation packet, and converts the
 * values already shown in such a control between raw counts and volts when the display unit
 * changes. Both methods map each field id to its field description and turn each engineering value
 * into text using that field and the volts flag. They then push the strings to the control through
 * the setValues overload that matches the field count. The update path reads values from the
 * packet, while the units path reads them back from the control, converts them and writes them
 * again. Exceptions inside the try blocks are discarded, so a failure returns without showing new
 * values.
 */
using System;
using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
    class msgViewGeneralLib
    {
        /// <summary>
        /// Builds one display string per requested field. fieldId must hold at least numDataFields
        /// entries, or the resulting IndexOutOfRangeException is swallowed and nothing is shown.
        /// </summary>
        static public void msgViewGenericUpdate(packet newPacket, 
            navView.dataPacketUserControls.genericDataControlXYZ genericCtl, 
            int numDataFields, 
            dataFieldEnum[] fieldId, 
            productConfigFields prodConfig,
            bool inVolts)
        {
            int i;
            // The arrays are created before the try, so a negative numDataFields throws to the
            // caller.
            double[] engValue = new double[numDataFields];
            dataField[] field = new dataField[numDataFields];
            String[] engString = new String[numDataFields];
            navDataPacket dp = new navDataPacket();
            // The cast is outside the try, so a packet that is not a navDataPacket raises
            // InvalidCastException to the caller.
            dp = (navDataPacket)newPacket;

            try
            {
                for (i = 0; i < numDataFields; i++)
                {
                    field[i] = navDataPacket.dataFieldEnumToField(fieldId[i]);

                    engValue[i] = dp.getFieldValue(fieldId[i], inVolts, prodConfig);

                    engString[i] = navDataPacket.engValueToString(engValue[i], field[i], inVolts);
                }
                // Only counts 1 through 4 have a matching setValues call. With 5 fields the
                // strings are built but the control is left unchanged.
                if (numDataFields == 1)
                {
                    genericCtl.setValues(engString[0]);

                }
                else if (numDataFields == 2)
                {
                    genericCtl.setValues(engString[0], engString[1]);

                }
                else if (numDataFields == 3)
                {
                    genericCtl.setValues(engString[0], engString[1], engString[2]);

                }
                else if (numDataFields == 4)
                {
                    genericCtl.setValues(engString[0], engString[1], engString[2],engString[3]);

                }
            }
            catch
            {

            }
            return;
        }

        /// <summary>
        /// Reformats the control's current values into the other unit. inVolts names the target
        /// unit, so the values read back are taken to be in the opposite one.
        /// </summary>
        static public void msgViewGenericUpdateUnits(
            navView.dataPacketUserControls.genericDataControlXYZ genericCtl,
            int numDataFields,dataFieldEnum[] fieldId, productConfigFields prodConfig,
            bool inVolts)
        {
            int i;
            double[] engValue = new double[numDataFields];
            dataField[] field = new dataField[numDataFields];
            String[] engString = new String[numDataFields];
            
            try
            {
                for (i = 0; i < numDataFields; i++)
                {
                    field[i] = navDataPacket.dataFieldEnumToField(fieldId[i]);
                }
                //  Thisis what they are NOW
                if (numDataFields == 1)
                {
                    genericCtl.getValues(out engValue[0]);

                }
                else if (numDataFields == 2)
                {
                    genericCtl.getValues(out engValue[0],out engValue[1]);

                }
                else if (numDataFields == 3)
                {
                    genericCtl.getValues(out engValue[0], out engValue[1],out engValue[2]);

                }
                else if (numDataFields == 4)
                {
                    genericCtl.getValues(out engValue[0], out engValue[1], out engValue[2],out engValue[3]);

                }

                // With inVolts true the displayed numbers are treated as counts and become volts;
                // with false, volts go back to counts, with the field ids and prodConfig passed to
                // the conversion.
                if (inVolts)
                {
                    engValue = fieldFunctions.countsToVolts(engValue, fieldId, numDataFields, prodConfig);
                }
                else
                {
                    engValue = fieldFunctions.voltsToCounts(engValue, fieldId, numDataFields, prodConfig);
                }
            
                // Strings are formatted with the new unit flag, so each value follows its field's
                // format for that unit.
                for (i = 0; i < numDataFields; i++)
                {

                    engString[i] = navDataPacket.engValueToString(engValue[i], field[i], inVolts);
                }

                // Uses the same 1-to-4 dispatch as the reading step, so each value returns to the
                // position it was read from.
                if (numDataFields == 1)
                {
                    genericCtl.setValues(engString[0]);

                }
                else if (numDataFields == 2)
                {
                    genericCtl.setValues(engString[0], engString[1]);

                }
                else if (numDataFields == 3)
                {
                    genericCtl.setValues(engString[0], engString[1], engString[2]);

                }
                else if (numDataFields == 4)
                {
                    genericCtl.setValues(engString[0], engString[1], engString[2],engString[3]);

                }
            
            }
            catch
            {
            }
            return;

        }
    }
}
