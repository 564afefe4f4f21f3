using System;

namespace Garveza.packetLib
{
    /// <summary>
    /// Kernel CPU packet: one data byte holding the CPU load.
    /// </summary>
    public class garvezaPacket_kernelCpu : navPacket
    {
        ///<summary>
        /// Constructor: must be supplied a base packet (such as built by the packet processor class) 
        /// which is generic and which doesn't depend on the packet's actual contents.  Garveza packet
        /// classes are built "on top" of that basePacket to give the contents some context.
        ///</summary>
        public garvezaPacket_kernelCpu(packet basePacket)
        {
            // if basePacket data bytes incorrect, exception
            if (basePacket.dataBytes != expectedDataBytes)
            {
                // Exactly one data byte is required; any other length is rejected.
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");
            }

            // set the id that identifies this packet here
            id = 0x4B43;  // "KC"

            // now that we know our contents are consistent with this packet type,
            // copy the user-supplied generic parameters to our private instance
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }


        /// <summary>
        /// The raw byte (0..255) is returned with no scaling or range clamp.
        /// </summary>
        public byte cpuPercent
        {
            get
            {
                return data[0];
            }
            set
            {
                data[0] = value;
            }
        }

        public String getEngDataString()
        {
            try
            {
                return cpuPercent.ToString() + "\t";
            }
            catch
            {
                return "\t";
            }
        }
        public String getHexDataString()
        {
            try
            {
                // Always two hex digits, so the column width is fixed.
                return cpuPercent.ToString("x2") + "\t";
            }
            catch
            {
                return "\t";
            }
        }


        //
        // constants

        public const int expectedDataBytes = 1;
    }
}
