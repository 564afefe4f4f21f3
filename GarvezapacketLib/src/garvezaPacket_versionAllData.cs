/*
 * Reads and writes a payload of consecutive 5-byte version records, each holding major, minor,
 * patch, stage and build bytes. The constructor accepts any length that is a multiple of 5, sets
 * the packet id and copies the base packet's preamble, payload, CRC bytes and computed CRC. The
 * shared iType field, exposed as versionAllType, chooses which record the five byte properties
 * touch, so callers set it before reading or writing fields. getEngDataString steps iType over
 * every record and sets it back to 0 when it finishes; getHexDataString dumps the raw payload.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_versionAllData : navPacket
    {
        /// <summary>
        /// Byte offset of each field inside one record, added to 5*iType by the properties.
        /// </summary>
        public enum versionAllDataEnum
        {
            versionData_major = 0,
            versionData_minor = 1,
            versionData_patch = 2,
            versionData_stage = 3,
            versionData_build = 4
        }
        public enum versionAllStageEnum
        {
            releaseCandidate = 0,
            development = 1,
            alpha = 2,
            beta = 3
        }
        /// <summary>
        /// Names for record indexes 0 to 2; versionAllType takes a plain int, so nothing ties it to
        /// these values.
        /// </summary>
        public enum versionAllTypeEnum
        {
            MainVersion =0,
            SubVersion1 = 1,
            SubVersion2 = 2
        }
        /// <summary>
        /// Stage values other than 0 to 3 print as "d", the same letter as development.
        /// </summary>
        public static String versionAllStageEnumToLetter(versionAllStageEnum enumVal)
        {
            switch(enumVal)
            {
                case versionAllStageEnum.releaseCandidate:
                    return "r";
                case versionAllStageEnum.development:
                    return "d";
                case versionAllStageEnum.alpha:
                    return "a";
                case versionAllStageEnum.beta:
                    return "b";
                default: 
                    return "d";
            }
        }

        /// <summary>
        /// Unknown letters map to beta, while unknown stages map to "d", so the two conversions do
        /// not invert each other outside the four known values.
        /// </summary>
        public static versionAllStageEnum versionAllStageLetterToEnum(String letter)
        {
            switch(letter)
            {
                case "r":
                    return versionAllStageEnum.releaseCandidate;
                case "d":
                    return versionAllStageEnum.development;
                case "a":
                    return versionAllStageEnum.alpha;
                case "b":
                    return versionAllStageEnum.beta;
                default:
                    return versionAllStageEnum.beta;
            }
        }
        
        ///<summary>
        /// Constructor: must be supplied a base packet (such as built by the packet processor class) 
        /// which is generic and which doesn't depend on the packet's actual contents.  Garveza packet
        /// classes are built "on top" of that basePacket to give the contents some context.
        ///</summary>
        public garvezaPacket_versionAllData(packet basePacket)
        {
            // if basePacket data bytes incorrect, exception
            if (((basePacket.dataBytes % 5)) != 0)
            {
                // An empty payload passes this check and yields no records.
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");
            }

            // set the id that identifies this packet here
            id = 0x5641;  // "VA"

            // now that we know our contents are consistent with this packet type,
            // copy the user-supplied generic parameters to our private instance
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            Array.Copy(basePacket.data, 0, this.data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
        
        /// <summary>
        /// Stored without checks; every byte property below indexes data by field offset plus
        /// 5*iType.
        /// </summary>
        public int versionAllType
        {
            get
            {
                return iType;
            }
            set
            {
                iType = value;
            }
        }

        public byte major
        {
            
            get
            {
                return data[(int)versionAllDataEnum.versionData_major + (5*iType)];
            }
            set
            {
                data[(int)versionAllDataEnum.versionData_major + (5*iType)] = value;
            }
        }

        public byte minor
        {
            get
            {
                return data[(int)versionAllDataEnum.versionData_minor + (5*iType)];
            }
            set
            {
                data[(int)versionAllDataEnum.versionData_minor + (5*iType)] = value;
            }
        }

        public byte patch
        {
            get
            {
                return data[(int)versionAllDataEnum.versionData_patch + (5*iType)];
            }
            set
            {
                data[(int)versionAllDataEnum.versionData_patch + (5*iType)] = value;
            }
        }

        public byte stage
        {
            get
            {
                return data[(int)versionAllDataEnum.versionData_stage + (5*iType)];
            }
            set
            {
                data[(int)versionAllDataEnum.versionData_stage + (5*iType)] = value;
            }
        }

        public byte build
        {
            get
            {
                // With iType 2 the build byte is data[4 + 10] = data[14].
                return data[(int)versionAllDataEnum.versionData_build + (5*iType)];
            }
            set
            {
                data[(int)versionAllDataEnum.versionData_build + (5*iType)] = value;
            }
        }

        public String getEngDataString()
        {
            try
            {
                // 15 payload bytes give 3 records, each printed as five tab-terminated columns.
                int numTypes = dataBytes/5;

                String retVal = "";
                for (int x = 0; x < numTypes; x++)
                {
                    // Moves the shared record selector so the property reads below hit record x.
                    versionAllType = x;
                    retVal = retVal  + major.ToString() + "\t";
                    retVal = retVal + minor.ToString() + "\t";
                    retVal = retVal + patch.ToString() + "\t";
                    // A byte above 3 is not a named stage and prints through the default branch as
                    // "d".
                    versionAllStageEnum tempEnum = (versionAllStageEnum)stage;
                    retVal = retVal + versionAllStageEnumToLetter(tempEnum) + "\t";
                    retVal = retVal + build.ToString() + "\t";
                }
                // Leaves the selector on record 0 whatever it held before the call; an exception
                // in the loop skips this step.
                versionAllType = 0;

                return retVal;
            }
            catch
            {
                return "\t";
            }
        }
        public String getHexDataString()
        {
            int x;
            String retVal = "";
            try
            {
                // Dumps every payload byte as two hex digits plus a tab, with no grouping by
                // record.
                for (x = 0; x < dataBytes; x++)
                {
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

        //
        // instance data
        public int iType;
    }
}
