/*
 * Interprets a payload of exactly five bytes as one version record: major, minor, patch, stage and
 * build at fixed offsets 0 to 4. The constructor rejects any other length, sets the packet id and
 * copies the base packet's preamble, payload, CRC bytes and computed CRC. Each byte property reads
 * or writes its slot in data directly. The two data-string methods format those five bytes either
 * as decimal numbers with a stage letter or as raw hex.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_versionData : navPacket
    {
        /// <summary>
        /// Byte offsets in the payload; getHexDataString also uses the last one as its loop limit.
        /// </summary>
        public enum versionDataEnum
        {
            versionData_major = 0,
            versionData_minor = 1,
            versionData_patch = 2,
            versionData_stage = 3,
            versionData_build = 4
        }
        public enum versionStageEnum
        {
            releaseCandidate = 0,
            development = 1,
            alpha = 2,
            beta = 3
        }
 
        /// <summary>
        /// Stage bytes outside 0 to 3 fall to the default and print as "d".
        /// </summary>
        public static String versionStageEnumToLetter(versionStageEnum enumVal)
        {
            switch(enumVal)
            {
                case versionStageEnum.releaseCandidate:
                    return "r";
                case versionStageEnum.development:
                    return "d";
                case versionStageEnum.alpha:
                    return "a";
                case versionStageEnum.beta:
                    return "b";
                default: 
                    return "d";
            }
        }

        /// <summary>
        /// Any string other than r, d, a or b, null included, returns beta; so "x" becomes beta,
        /// which then prints back as "b".
        /// </summary>
        public static versionStageEnum versionStageLetterToEnum(String letter)
        {
            switch(letter)
            {
                case "r":
                    return versionStageEnum.releaseCandidate;
                case "d":
                    return versionStageEnum.development;
                case "a":
                    return versionStageEnum.alpha;
                case "b":
                    return versionStageEnum.beta;
                default:
                    return versionStageEnum.beta;
            }
        }


        ///<summary>
        /// Constructor: must be supplied a base packet (such as built by the packet processor class) 
        /// which is generic and which doesn't depend on the packet's actual contents.  Garveza packet
        /// classes are built "on top" of that basePacket to give the contents some context.
        ///</summary>
        public garvezaPacket_versionData(packet basePacket)
        {

            // if basePacket data bytes incorrect, exception
            if (basePacket.dataBytes != expectedDataBytes)
            {
                // A 4- or 6-byte payload is rejected here before anything is copied.
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");
            }

            // set the id that identifies this packet here
            id = 0x5652;  // "VR"

            // now that we know our contents are consistent with this packet type,
            // copy the user-supplied generic parameters to our private instance
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            // Copies dataBytes bytes, which the previous line has just set to 5.
            Array.Copy(basePacket.data, 0, this.data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }


        public byte major
        {
            get
            {
                return data[(int)versionDataEnum.versionData_major];
            }
            set
            {
                data[(int)versionDataEnum.versionData_major] = value;
            }
        }

        public byte minor
        {
            get
            {
                return data[(int)versionDataEnum.versionData_minor];
            }
            set
            {
                data[(int)versionDataEnum.versionData_minor] = value;
            }
        }

        public byte patch
        {
            get
            {
                return data[(int)versionDataEnum.versionData_patch];
            }
            set
            {
                data[(int)versionDataEnum.versionData_patch] = value;
            }
        }

        public byte stage
        {
            get
            {
                return data[(int)versionDataEnum.versionData_stage];
            }
            set
            {
                data[(int)versionDataEnum.versionData_stage] = value;
            }
        }

        public byte build
        {
            get
            {
                return data[(int)versionDataEnum.versionData_build];
            }
            set
            {
                data[(int)versionDataEnum.versionData_build] = value;
            }
        }


        public String getEngDataString()
        {
            try
            {
                String retVal = "";
                // With bytes 1, 2, 3, 0, 45 the result is 1, 2, 3, r, 45, each followed by a tab.
                retVal = retVal + "" + major.ToString() + "\t";
                retVal = retVal + minor.ToString() + "\t";
                retVal = retVal + patch.ToString() + "\t";
                // The raw stage byte is cast without a range check; the letter lookup handles
                // values it does not name.
                versionStageEnum tempEnum = (versionStageEnum)stage;
                retVal = retVal + versionStageEnumToLetter(tempEnum) + "\t";
                retVal = retVal + build.ToString() + "\t";
                return retVal;
            }
            catch
            {
                // Any failure yields one tab in place of the five columns.
                return "\t";
            }
        }
        public String getHexDataString()
        {
            int x;
            String retVal = "";
            try
            {
                // The limit is versionData_build, 4, used inclusively, so exactly the five payload
                // bytes are printed.
                for (x = 0; x <= (int)versionDataEnum.versionData_build; x++)
                {
                    // Each byte becomes two lowercase hex digits and a tab, so 45 prints as 2d.
                    retVal = retVal + data[x].ToString("x2") + "\t";
                }
                return retVal;
            }
            catch
            {
                return "\t";
            }
        }

        //
        // constants

        public const int expectedDataBytes = 5;

    }
}
