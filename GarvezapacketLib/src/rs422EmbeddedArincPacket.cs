/*
 * Packs ARINC labels as consecutive four-byte slots in an RS-422 packet's data. The constructor
 * sizes data to four bytes per label. setDataArrayFromLabelData and setLabelDataFromDataArray copy
 * between the label objects and data in slot order, and the set methods apply one parity, SDI or
 * SSM value to every label.
 */
using System;
using Garveza.crcLib;

namespace Garveza.packetLib
{
    public class rs422EmbeddedArincPacket : rs422Packet
    {

        public int numLabels;
        public arincLabel[] labels;

        public rs422EmbeddedArincPacket(int numL)
        {
            int i;

            numLabels = numL;
            // For example, 20 labels need 80 data bytes, so the length byte becomes 81.
            dataBytes = numLabels * 4;
            labels = new arincLabel[numL];
            for (i = 0; i < numL; i++)
            {
                labels[i] = new arincLabel();
            }

        }
        /// <summary>
        /// Label i fills data bytes 4i to 4i+3. Call this after changing labels and before
        /// buildPacket, or the changes do not reach the frame. An exception stops the copy partway
        /// through and is discarded.
        /// </summary>
        public void setDataArrayFromLabelData()
        {
            try
            {
                int i;
                int dataPosition = 0;
                for (i = 0; i < numLabels; i++)
                {
                    Array.Copy(labels[i].labelData, 0, data, dataPosition, 4);
                    dataPosition += 4;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The reverse copy, with no exception handling, so a data array shorter than 4·numLabels
        /// throws.
        /// </summary>
        public void setLabelDataFromDataArray()
        {
            int i;
            int dataPosition = 0;
            for (i = 0; i < numLabels; i++)
            {
                Array.Copy(data, dataPosition, labels[i].labelData, 0, 4);
                dataPosition += 4;
            }
        }
        /// <summary>
        /// This and the next two methods change only the label objects; data stays untouched until
        /// setDataArrayFromLabelData is called.
        /// </summary>
        public void setParity(arincLabel.parityEnum desiredParity)
        {
            int i = 0;
            try
            {
                for (i = 0; i < numLabels; i++)
                {
                    labels[i].parity = desiredParity;
                }

            }
            catch
            {
            }
        }
        public void setSdi(arincLabel.sdiEnum desiredSdi)
        {
            int i = 0;
            try
            {
                for (i = 0; i < numLabels; i++)
                {
                    labels[i].sdi = desiredSdi;
                }

            }
            catch
            {
            }
        }
        public void setSsm(arincLabel.SSMBnrEnum desiredSSM)
        {
            int i = 0;
            try
            {
                for (i = 0; i < numLabels; i++)
                {
                    labels[i].ssm = desiredSSM;
                }

            }
            catch
            {
            }
        }

    }
}
