using System;
using System.Text;

namespace Garveza.packetLib
{
    /// <summary>
    /// ID packet layout: a 4-byte big-endian serial number in data[0..3], then ASCII version text
    /// from data[4]. The final data byte is not part of the text.
    /// </summary>
    public class garvezaPacket_id : navPacket
    {
        ///<summary>
        /// Constructor: must be supplied a base packet (such as built by the packet processor class) 
        /// which is generic and which doesn't depend on the packet's actual contents.  Garveza packet
        /// classes are built "on top" of that basePacket to give the contents some context.
        ///</summary>
        public garvezaPacket_id(packet basePacket)
        {
            // if basePacket data bytes incorrect, exception
            if (basePacket.dataBytes < 5)
            {
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");
            }

            // The two ASCII characters of the packet type, packed high byte first.
            id = 0x4944;  // "ID"

            // now that we know our contents are consistent with this packet type,
            // copy the user-supplied generic parameters to our private instance
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;

            // Calculate string length;
            versionStringLen = dataBytes - 5;

            // pull out the dmu part number to the global nav packet settings
            try
            {
                // Split always returns at least one element, so index 0 exists. Failures can only
                // come from reading versionString itself. Text with no space becomes the whole
                // model string.
                String[] modelString = versionString.Split(' ');
                // DmuModel is static, so each ID packet that is built overwrites the shared model
                // for all packets.
                navPacket.DmuModel = modelString[0];
            }
            catch 
            {
                // do nothing
            }
        }

        public String versionString
        {
            get
            {
                // Text length is dataBytes - 5. For example, 20 data bytes give 4 serial bytes, 15
                // characters and 1 trailing byte.
                return ascii.GetString(data,4,versionStringLen);
            }
            set
            {
                // A value that does not fit is ignored without notice. The text field always keeps
                // its full dataBytes - 5 length.
                if(dataBytes>=(5+value.Length))
                {
                    versionStringLen = dataBytes - 5;
                    Array.Clear(data, 4, versionStringLen);
                    ascii.GetBytes(value,0,value.Length,data,4);
                    // Zeroes the last data byte, which the getter leaves out of the text.
                    data[dataBytes-1] = 0;
                }
            }
        }

        public UInt32 serialNum
        {
            get
            {
                // The serial number is stored big-endian at data[0..3].
                return endianByteConvert.BigEndToUInt32(data, 0);
            }
            set
            {
                endianByteConvert.ToBigEndianByteArray(value, data, 0);
            }
        }


        public String getEngDataString()
        {
            try
            {
                return serialNum.ToString() + "\t" + versionString + "\t";
            }
            catch
            {
                return "\t";
            }
        }
        public String getHexDataString()
        {
            int x;
            String version = "";
            String serialn = "";
            try
            {
                serialn = serialNum.ToString("x8");

                // Two hex digits per version byte, run together with no separator, so the column
                // is 2 * versionStringLen characters wide.
                for (x = 4; x < (4 + versionStringLen); x++)
                {
                    version += data[x].ToString("x2");
                }
                return serialn + "\t" + version + "\t";
            }
            catch
            {
                return "\t";
            }
        }

        //
        // instance data

        private ASCIIEncoding ascii = new System.Text.ASCIIEncoding();

        public int versionStringLen;
    }
}
