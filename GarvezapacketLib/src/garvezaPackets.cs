using System;
using System.Linq;

namespace Garveza.packetLib
{
    /// <summary>
    /// Calibrated Params Response Packet
    /// </summary>
    public class garvezaPacket_calibrateParamsResponse : calibratePacket
    {
        /// <summary>
        /// Enumeration for calibration parameters
        /// </summary>
        public enum calParamIdxEnum
        {
            /// <summary>
            /// The cal request.
            /// </summary>
            calRequest = 0,
            /// <summary>
            /// The x hard iron.
            /// </summary>
            xHardIron = 2,
            /// <summary>
            /// The y hard iron.
            /// </summary>
            yHardIron = 4,
            /// <summary>
            /// The soft iron scale ratio.
            /// </summary>
            softIronScaleRatio = 6
        };

        /// <summary>
        /// A single space rather than null, so the IndexOf tests in the hard-iron properties can
        /// run without a null check when no model was given.
        /// </summary>
        protected string m_model = " ";
        public string MODEL
        {
            get
            {
                return this.m_model;
            }
            set
            {
                this.m_model = value;
            }
        }

        /// <summary>
        /// Constructor - builds a calibrate params response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_calibrateParamsResponse(packet basePacket, string model)
        {
            // The model string chosen here decides the hard-iron scale below; this overload is the
            // only way to get the 10x scale, because the one-argument constructor leaves MODEL as
            // a single space, which matches none of the model substrings.
            this.id             = (int)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS; // Update types
            this.preamble       = basePacket.preamble;
            this.dataBytes      = basePacket.dataBytes;
            // Only the first dataBytes bytes of the base payload are copied, so the data array
            // built by the base class must be at least that long or Array.Copy throws; the CRC
            // bytes are copied as received, not recomputed.
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc    = basePacket.computedCrc; // Need this for OCE unit
            this.MODEL = model;
        }

        /// <summary>
        /// Constructor - builds a calibrate params response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_calibrateParamsResponse(packet basePacket)
        {
            this.id             = (int)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS; // Update types
            this.preamble       = basePacket.preamble;
            this.dataBytes      = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc; // Need this for OCE unit
        }

        /// <summary>
        /// X Hard Iron - Engineering Value
        /// </summary>
        public double xHardIronEngValue
        {
            get
            {
                // The match is by substring anywhere in the model text, so any model containing
                // "80", "81" or "300" (for example "1800" or "3005") takes the 10x branch. With
                // raw 16384 this branch gives 10 * 2^-15 * 16384 = 5.0, and the other branch gives
                // 0.5.
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10Guass scale factor
                    return (10.0 * Math.Pow(2.0, -15.0)) * endianByteConvert.BigEndToInt16(data, (int)calParamIdxEnum.xHardIron);
                }
                else
                {
                    // One count is 2^-15, so the signed range -32768..32767 maps to -1.0 up to
                    // just under +1.0.
                    return Math.Pow(2.0, -15.0) * endianByteConvert.BigEndToInt16(data, (int)calParamIdxEnum.xHardIron);
                }
            }
            set
            {
                // The setter has to use the same model test as the getter, or a value written and
                // then read back comes out 10x off. Example: 5.0 on a matching model gives 5.0 /
                // 2^-15 / 10 = 16384 counts.
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10 Gauss scale factor
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0) / 10.0, data, (int)calParamIdxEnum.xHardIron);
                }
                else
                {
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0), data, (int)calParamIdxEnum.xHardIron);
                }
            }
        }

        /// <summary>
        /// X Hard Iron - Raw Form
        /// </summary>
        public Int16 xHardIronRaw
        {
            // The raw accessors skip the model scaling, so they read and write the packet bytes
            // exactly as sent, big-endian at byte offset 2.
            get { return endianByteConvert.BigEndToInt16(data, (int)calParamIdxEnum.xHardIron); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParamIdxEnum.xHardIron); }
        }

        /// <summary>
        /// Y Hard Iron - Engineering Value
        /// </summary>
        public double yHardIronEngValue
        {
            get
            {
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10 Gauss scale factor
                    return (10.0 * Math.Pow(2.0, -15.0)) * endianByteConvert.BigEndToInt16(data, (int)calParamIdxEnum.yHardIron);
                }
                else
                {
                    return Math.Pow(2.0, -15.0) * endianByteConvert.BigEndToInt16(data, (int)calParamIdxEnum.yHardIron);
                }
            }
            set
            {
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10 Gauss scale factor
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0) / 10.0, data, (int)calParamIdxEnum.yHardIron);
                }
                else
                {
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0), data, (int)calParamIdxEnum.yHardIron);
                }
            }
        }

        /// <summary>
        /// Y Hard Iron - Raw Form
        /// </summary>
        public Int16 yHardIronRaw
        {
            get { return endianByteConvert.BigEndToInt16(data, (int)calParamIdxEnum.yHardIron); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParamIdxEnum.yHardIron); }
        }

        /// <summary>
        /// Soft Iron Scale Ratio - Raw Form
        /// </summary>
        public Int16 softIronScaleRatioRaw
        {
            // The field holds two bytes at offset 6, after the calibration request word and the
            // two hard-iron words.
            get { return endianByteConvert.BigEndToInt16(data, (int)calParamIdxEnum.softIronScaleRatio); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParamIdxEnum.softIronScaleRatio); }
        }

        /// <summary>
        /// Soft Iron Scale Ratio - Engineering Value
        /// </summary>
        public double softIronScaleRatioEngValue
        {
            // The engineering value reads the field as unsigned while softIronScaleRatioRaw reads
            // it as signed: 0x8000 is -32768 raw but 1.0 here, and 0xFFFF is just under 2.0.
            get { return Math.Pow(2.0, -15.0) * endianByteConvert.BigEndToUInt16(data, (int)calParamIdxEnum.softIronScaleRatio); }
            set { endianByteConvert.ToBigEndianByteArray((value) / Math.Pow(2.0, -15.0), data, (int)calParamIdxEnum.softIronScaleRatio); }
        }
    }

    /// <summary>
    /// Calibrated Params 1 Response Packets
    /// </summary>
    public class garvezaPacket_calibrateParams1Response : calibratePacket
    {
        public enum calParam1IdxEnum
        {
            /// <summary>
            /// The values are byte offsets into the payload, and each field is two bytes wide.
            /// </summary>
            rollOffset = 0,
            pitchOffset = 2,
        };

        /// <summary>
        /// Constructor - builds a calibrate params 1 response from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_calibrateParams1Response(packet basePacket)
        {
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS1; // Update types
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc; // Need this for OCE unit
        }

        /// <summary>
        /// Roll offset - in degrees
        /// </summary>
        public double rollOffset
        {
            get
            {
                // Each count is 360/65536 degrees, about 0.0055; the field is signed, so 16384
                // gives 90 degrees and -32768 gives -180 degrees.
                return (360.0 / Math.Pow(2.0, 16.0)) * endianByteConvert.BigEndToInt16(data, (int)calParam1IdxEnum.rollOffset);
            }
            set
            {
                double return_value = value / (360.0 / Math.Pow(2.0, 16.0));
                endianByteConvert.ToBigEndianByteArray((Int16)Math.Round(return_value), data, (int)calParam1IdxEnum.rollOffset);
            }
        }

        /// <summary>
        /// Pitch offset - in degrees
        /// </summary>
        public double pitchOffset
        {
            get
            {
                return (360.0 / Math.Pow(2.0, 16.0)) * endianByteConvert.BigEndToInt16(data, (int)calParam1IdxEnum.pitchOffset);
            }
            set
            {
                endianByteConvert.ToBigEndianByteArray((Int16)Math.Round(value / (360.0 / Math.Pow(2.0, 16.0))), data, (int)calParam1IdxEnum.pitchOffset);
            }
        }

        /// <summary>
        /// Roll offset in raw form
        /// </summary>
        public Int16 rollOffsetRaw
        {
            get { return endianByteConvert.BigEndToInt16(data, (int)calParam1IdxEnum.rollOffset); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParam1IdxEnum.rollOffset); }
        }

        /// <summary>
        /// Pitch offset in raw form
        /// </summary>
        public Int16 pitchOffsetRaw
        {
            get { return endianByteConvert.BigEndToInt16(data, (int)calParam1IdxEnum.pitchOffset); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParam1IdxEnum.pitchOffset); }
        }
    }

    /// <summary>
    /// Calibrated Params 3 Response Packet
    /// </summary>
    public class garvezaPacket_calibrateParams3Response : calibratePacket
    {
        /// <summary>
        /// Enumeration for calibration parameters
        /// </summary>
        public enum calParam3IdxEnum
        {
            /// <summary>
            /// The cal request.
            /// </summary>
            calRequest = 0,
            /// <summary>
            /// The x hard iron.
            /// </summary>
            xHardIron = 2,
            /// <summary>
            /// The y hard iron.
            /// </summary>
            yHardIron = 4,
            /// <summary>
            /// The soft iron scale ratio.
            /// </summary>
            softIronScaleRatio = 6,
            /// <summary>
            /// The soft iron angle.
            /// </summary>
            softIronAngle = 8
        };

        protected string m_model = " ";
        public string MODEL
        {
            get
            {
                return this.m_model;
            }
            set
            {
                this.m_model = value;
            }
        }

        /// <summary>
        /// Constructor - builds a calibrate params 3 response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_calibrateParams3Response(packet basePacket, string model)
        {
            // The two-argument constructor stores the model so the hard-iron properties can pick
            // their scale; the one-argument form keeps the default single-space model and always
            // uses the 2^-15 scale.
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS3; // Update types
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc; // Need this for OCE unit
            this.MODEL = model;
        }

        /// <summary>
        /// Constructor - builds a calibrate params 3 response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_calibrateParams3Response(packet basePacket)
        {
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_CALIBRATE_PARAMS3; // Update types
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc; // Need this for OCE unit
        }

        /// <summary>
        /// X Hard Iron - Engineering Value
        /// </summary>
        public double xHardIronEngValue
        {
            get
            {
                // Same substring test as the plain calibration response, so both packet types
                // scale a given model the same way.
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10 Gauss scale factor
                    return (10.0 * Math.Pow(2.0, -15.0)) * endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.xHardIron);
                }
                else
                {
                    return Math.Pow(2.0, -15.0) * endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.xHardIron);
                }
            }
            set
            {
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10 Gauss scale factor
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0) / 10.0, data, (int)calParam3IdxEnum.xHardIron);
                }
                else
                {
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0), data, (int)calParam3IdxEnum.xHardIron);

                }
            }

        }

        /// <summary>
        /// X Hard Iron - Raw Form
        /// </summary>
        public Int16 xHardIronRaw
        {
            get { return endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.xHardIron); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParam3IdxEnum.xHardIron); }
        }

        /// <summary>
        /// Y Hard Iron - Engineering Value
        /// </summary>
        public double yHardIronEngValue
        {
            get
            {
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10 Gauss scale factor
                    return (10.0 * Math.Pow(2.0, -15.0)) * endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.yHardIron);
                }
                else
                {
                    return Math.Pow(2.0, -15.0) * endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.yHardIron);
                }

            }
            set
            {
                if (MODEL.IndexOf("80") != -1 || MODEL.IndexOf("81") != -1 || MODEL.IndexOf("300") != -1)
                {
                    // Uses 10Gauss scale factor
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0) / 10.0, data, (int)calParam3IdxEnum.yHardIron);
                }
                else
                {
                    endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0), data, (int)calParam3IdxEnum.yHardIron);
                }
            }

        }

        /// <summary>
        /// Y Hard Iron - Raw Form
        /// </summary>
        public Int16 yHardIronRaw
        {
            get { return endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.yHardIron); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParam3IdxEnum.yHardIron); }
        }

        /// <summary>
        /// Soft Iron Scale Ratio - Raw Form
        /// </summary>
        public Int16 softIronScaleRatioRaw
        {
            get { return endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.softIronScaleRatio); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParam3IdxEnum.softIronScaleRatio); }
        }

        /// <summary>
        /// Soft Iron Scale Ratio - Engineering Value
        /// </summary>
        public double softIronScaleRatioEngValue
        {
            // The ratio is read unsigned while the raw accessor is signed, so the two views
            // disagree for any value with the top bit set.
            get { return Math.Pow(2.0, -15.0) * endianByteConvert.BigEndToUInt16(data, (int)calParam3IdxEnum.softIronScaleRatio); }
            set { endianByteConvert.ToBigEndianByteArray(value / Math.Pow(2.0, -15.0), data, (int)calParam3IdxEnum.softIronScaleRatio); }
        }

        /// <summary>
        /// Soft Iron Angle - Raw Form
        /// </summary>
        public Int16 softIronAngleRaw
        {
            get { return endianByteConvert.BigEndToInt16(data, (int)calParam3IdxEnum.softIronAngle); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, (int)calParam3IdxEnum.softIronAngle); }
        }

        /// <summary>
        /// Soft Iron Angle - Degrees
        /// </summary>
        public double softIronAngleValue
        {
            // The angle is read as unsigned, so it runs from 0 up to just under 360 degrees; raw
            // 0x8000 reads as 180 degrees here but as -32768 through softIronAngleRaw.
            get { return (360.0 / Math.Pow(2.0, 16.0)) * endianByteConvert.BigEndToUInt16(data, (int)calParam3IdxEnum.softIronAngle); }
            set { endianByteConvert.ToBigEndianByteArray((UInt16)Math.Round(value / (360.0 / Math.Pow(2.0, 16.0))), data, (int)calParam3IdxEnum.softIronAngle); }
        }
    }

    // **** NAV packets ******
    /// <summary>
    /// Software Reset Packet
    /// </summary>
    public class garvezaPacket_swReset : navPacket
    {
        /// <summary>
        /// Constructor - builds a reset packet
        /// Note - this does not send the packet.  Use serial packet write function
        /// </summary>
        public garvezaPacket_swReset()
        {
            // This is a command with no payload; only the id and a zero length are set, and the
            // packet is not sent here.
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_SW_RESET; // reset software
            this.dataBytes = 0;
        }

    }

    /// <summary>
    /// Reset Response Packet
    /// </summary>
    public class garvezaPacket_swResetResponse : navPacket
    {
        /// <summary>
        /// Constructor - builds a reset response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_swResetResponse(packet basePacket)
        {
            // The response keeps the same id as the reset command, so a caller tells request and
            // reply apart by type, not by id.
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_SW_RESET;
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    /// <summary>
    /// Algorithm Reset Packet
    /// </summary>
    public class garvezaPacket_algReset : navPacket
    {
        /// <summary>
        /// Constructor - builds a reset packet
        /// Note - this does not send the packet.  Use serial packet write function
        /// </summary>
        public garvezaPacket_algReset()
        {
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_ALG_RESET;
            this.dataBytes = 0;
        }

    }

    /// <summary>
    /// Algorithm Reset Response Packet
    /// </summary>
    public class garvezaPacket_algResetResponse : navPacket
    {
        /// <summary>
        /// Constructor - builds a reset response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_algResetResponse(packet basePacket)
        {
            // The algorithm reset reply also reuses the command id rather than a separate response
            // id.
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_ALG_RESET;
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    /// <summary>
    /// Unlock EEPROM Packet
    /// </summary>
    public class garvezaPacket_unlockEeprom : navPacket
    {
        /// <summary>
        /// Constructor - builds an unlock EEPROM packet
        /// </summary>
        public garvezaPacket_unlockEeprom()
        {
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_UNLOCK_EEPROM;
            // The payload is exactly the two bytes of unlockCrc, so the length must stay 2 while
            // that field is at offset 0.
            this.dataBytes = 2;
        }

        /// <summary>
        /// Raw form of unlock CRC
        /// </summary>
        public UInt16 unlockCrc
        {
            // The unlock value is a big-endian 16-bit word at offset 0 and is the whole payload.
            get { return endianByteConvert.BigEndToUInt16(data, 0); }
            set { endianByteConvert.ToBigEndianByteArray(value, data, 0); }
        }
    }

    /// <summary>
    /// Unlock EEPROM Response Packet
    /// </summary>
    public class garvezaPacket_unlockEepromResponse : navPacket
    {
        /// <summary>
        /// Constructor - builds an unlock EEPROM response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_unlockEepromResponse(packet basePacket)
        {
            // The reply reuses the unlock command id, and its payload is copied as received.
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_UNLOCK_EEPROM;
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }
    }

    // *********** NAV diagnostic packets **************
    /// <summary>
    /// Error Response Packet
    /// </summary>
    public class garvezaPacket_errorResponse : navPacket
    {
        /// <summary>
        /// Constructor - Builds an error response packet from a base packet
        /// </summary>
        /// <param name="basePacket"></param>
        public garvezaPacket_errorResponse(packet basePacket)
        {
            // The error reply is tagged with the error id whatever the base packet id was.
            this.id = (int)garvezaPacketEnum.GARVEZA_PACKET_ERROR;
            this.preamble = basePacket.preamble;
            this.dataBytes = basePacket.dataBytes;
            Array.Copy(basePacket.data, 0, data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }

        /// <summary>
        /// Failed Packet Type
        /// </summary>
        public garvezaPacketEnum failedPacketType
        {
            // The first two payload bytes hold the id of the packet that failed; a number outside
            // garvezaPacketEnum still casts without error and simply has no named member.
            get { return (garvezaPacketEnum)endianByteConvert.BigEndToUInt16(data, 0); }
            // The enum is narrowed to 16 bits before writing, so only ids that fit in a UInt16 go
            // on the wire intact.
            set { endianByteConvert.ToBigEndianByteArray((UInt16)value, data, 0); }
        }
    }


    /// <summary>
	/// orientationField
	/// 
	/// This class helps build a valid orientation field.
	/// 
	/// The orientation word holds the forward axis in bits 0-2,
	/// the right axis in bits 3-5 and the down axis in bits 6-8.
	/// Only the words in the allowed orientations table are accepted.
	/// </summary>
	public class orientationField
	{
        /// <summary>
        /// The orientation word
        /// </summary>
		UInt16 orientationWord = 0;
        /// <summary>
        /// The forward mask
        /// </summary>
        private const UInt32 forwardMask = 0x7;
        /// <summary>
        /// The forward shift
        /// </summary>
        private const Int32 forwardShift = 0;
        /// <summary>
        /// The right mask
        /// </summary>
        private const UInt32 rightMask = 0x38;
        /// <summary>
        /// The right shift
        /// </summary>
        private const Int32 rightShift = 3;
        /// <summary>
        /// The down mask
        /// </summary>
        private const UInt32 downMask = 0x1C0;
        /// <summary>
        /// The down shift
        /// </summary>
        private const Int32 downShift = 6;

		/// <summary>
		/// Define enums for forward, right, and down
		/// We will use these enums to build the orientation word
		/// </summary>
        /// <summary>
        /// Enum forwardOrientationEnum
        /// </summary>
		public enum forwardOrientationEnum
		{
			posX = 0,
			negX,
			posY,
			negY,
			posZ,
			negZ
		};
        /// <summary>
        /// Enum rightOrientationEnum
        /// </summary>
		public enum rightOrientationEnum
		{
			posY = 0,
			negY,
			posZ,
			negZ,
			posX,
			negX
		};
        /// <summary>
        /// Enum downOrientationEnum
        /// </summary>
        public enum downOrientationEnum
		{
			posZ = 0,
			negZ,
			posX,
			negX,
			posY,
			negY
		};
		
		/// <summary>
		/// Array of allowed orientation words
		/// </summary>
		private static UInt16[] allowedOrientations = new UInt16[]
		{
			0,
			9,


			35,
			42,


			65,
			72,


			98,
			107,


			133,
			140,


			146,
			155,


			196,
			205,
			211,
			218,
			273,
			280,
			292,
			301,
			336,
			345,
			357,
			364
		};			

		
		/// <summary>
		/// build word with enums
		/// </summary>
		/// <param name="forward"></param>
		/// <param name="right"></param>
		/// <param name="down"></param>
		/// <returns></returns>
	public static UInt16 buildOrientationWord( forwardOrientationEnum forward, rightOrientationEnum right, downOrientationEnum down )
		{
			// Built on a local word, so this static helper never touches an instance.
			UInt16 orientationWord;

			orientationWord = 0;

			// Each axis is shifted into place and then masked, so an enum value above 7 loses its
			// high bits instead of spilling into the next field. Example: forward negY (3), right
			// posX (4), down posZ (0) gives 3 | 4<<3 | 0<<6 = 35.
			orientationWord |= (UInt16)(((UInt32)forward << forwardShift) & forwardMask);
			orientationWord |= (UInt16)(((UInt32)right << rightShift) & rightMask);
			orientationWord |= (UInt16)(((UInt32)down << downShift) & downMask);

			return orientationWord;
		}
		
		
		/// <summary>
		/// Seta orientation word from enums
		/// </summary>
		/// <param name="forward"></param>
		/// <param name="right"></param>
		/// <param name="down"></param>
        public void setOrientationWord( forwardOrientationEnum forward, rightOrientationEnum right, downOrientationEnum down )
        {
			// No check against the allowed table is done here; pass the result to
			// checkGoodOrientationWord before sending it.
			orientationWord = buildOrientationWord ( forward, right, down );
			
			return;
        }

		/// <summary>
		///  Set orientation word from a uint16
		/// </summary>
		/// <param name="inOrientWord"></param>
		public void setOrientationWord(UInt16 inOrientWord)
		{
			// The word is stored as given, including bits above bit 8 and combinations not in the
			// allowed table.
			orientationWord = inOrientWord;

			return;
		}

		public UInt16 getOrientationWord()
		{
			return orientationWord;
		}

        /// <summary>
        /// Checks if a bitfield is allowed returns pass/fail.
        /// This is a static function
        /// </summary>
        /// <param name="orientWord"></param>
        /// <returns></returns>
		public static bool checkGoodOrientationWord(UInt16 orientWord)
		{
            // Each axis field is three bits but the enums only use 0 to 5, so a field value of 6
            // or 7 never appears in the allowed table.
            int index = 0;
			try 
			{
				// Array.IndexOf returns -1 when the word is not in the table, which the range test
				// below turns into false.
				index = Array.IndexOf ( allowedOrientations, orientWord );

				// Check for in range
				if ( index >= 0 && index <= allowedOrientations.Length )
				{		
					// found it
					return true;
				}
				else
				{
					return false;
				}
			} 
			catch 
			{
				return false;
			}
		}
		
		/// <summary>
		/// Forward axis (bits 0-2)
		/// </summary>
		public forwardOrientationEnum forwardAxis
		{
			get
			{
				// forwardShift is 0, so the mask alone isolates bits 0-2 and no shift is needed.
				return ( forwardOrientationEnum ) ( orientationWord & forwardMask );
			}
			// Clearing the field before OR-ing in the new value matters; without it the old and
			// new bits would merge, e.g. negX (1) over negY (3) would leave 3.
			set
			{
				// First clear out the forwardAxis field
				orientationWord &= Convert.ToUInt16( ~ forwardMask & 0xFFFF );
				// now or in the data
				orientationWord |= Convert.ToUInt16 ( (UInt32) value & forwardMask );
			}
		}

		/// <summary>
		/// Right axis (bits 3-5)
		/// </summary>
		public rightOrientationEnum rightAxis
		{
			get
			{
				// Mask first and then shift down by 3, so bits 6-8 of the down axis cannot leak
				// into the result.
				return ( rightOrientationEnum ) ( ( orientationWord & rightMask ) >> rightShift );
			}
			// The complement of the UInt32 mask is 0xFFFFFFC7; ANDing with 0xFFFF cuts it to
			// 0xFFC7 so Convert.ToUInt16 does not throw an OverflowException.
			set
			{
				// First clear out the rightAxis field
				orientationWord &= Convert.ToUInt16( ~ rightMask & 0xFFFF );
				// now or in the data
				orientationWord |= Convert.ToUInt16 ( ((UInt32) value << rightShift ) & rightMask );
			}
		}

		/// <summary>
		/// Down axis (bits 6-8)
		/// </summary>
		public downOrientationEnum downAxis
		{
			get
			{
				// Bits 6-8 shifted down by 6; bits above bit 8 are ignored.
				return ( downOrientationEnum ) ( ( orientationWord & downMask ) >> downShift );
			}
			// Only bits 6-8 change, so the forward and right fields set earlier keep their values.
			set
			{
				// First clear out the downAxis field
				orientationWord &= Convert.ToUInt16( ~ downMask & 0xFFFF );
				// now or in the data
				orientationWord |= Convert.ToUInt16 ( ((UInt32) value << downShift ) & downMask );
			}
		}

        /// <summary>
        /// A new field starts at word 0, which is forward posX, right posY, down posZ and is in the
        /// allowed table.
        /// </summary>
        public orientationField() { }


    }
	
    /// <summary>
    /// The 16 Bit Hardware Status Field
    /// obtained from the HARDWARE_STATUS_BITFIELD packet
    /// </summary>
    public class hwStatus
    {
        /// <summary>
        /// The hw status value
        /// </summary>
        private UInt16 hwStatusValue;
        /// <summary>
        /// The unlocked1 PPS mask
        /// </summary>
        private readonly UInt16 unlocked1PPSMask = 0x0001;
        /// <summary>
        /// The unlocked internal GPS mask
        /// </summary>
        private readonly UInt16 unlockedInternalGPSMask = 0x0002;
        /// <summary>
        /// The no DGPS mask
        /// </summary>
        private readonly UInt16 noDGPSMask = 0x0004;
        /// <summary>
        /// The unlocked eeprom mask
        /// </summary>
        private readonly UInt16 unlockedEepromMask = 0x0008;
        /// <summary>
        /// The oat fail mask
        /// </summary>
        private readonly UInt16 OATFailMask = 0x0020;
        /// <summary>
        /// The external mag fail mask
        /// </summary>
        private readonly UInt16 externalMagFailMask = 0x0040;
        /// <summary>
        /// The internal air data mask
        /// </summary>
        private readonly UInt16 internalAirDataMask = 0x0080;

        /// <summary>
        /// Gets the hw status value.
        /// </summary>
        /// <returns>UInt16.</returns>
        public UInt16 getHwStatusValue()
        {
            return this.hwStatusValue;
        }

        /// <summary>
        /// Sets the hw status value.
        /// </summary>
        /// <param name="inValue">The in value.</param>
        public void setHWStatusValue(UInt16 inValue)
        {
            // The whole word is stored as given, including bits that no property below maps to,
            // such as 0x0010.
            this.hwStatusValue = inValue;
        }

        /// <summary>
        /// Unlocked 1_ PPS
        /// </summary>
        public bool Unlocked1PPS
        {
            get
            {
                // Each flag is one bit; the property only reports whether that bit is set.
                if ((this.hwStatusValue & unlocked1PPSMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // The complement of a UInt16 mask is promoted to int, so the result has to be cast
                // back to UInt16; setting or clearing one flag leaves every other bit, mapped or
                // not, unchanged.
                if (value == true)
                    this.hwStatusValue = (UInt16)(this.hwStatusValue | unlocked1PPSMask);
                else
                	this.hwStatusValue = (UInt16)(this.hwStatusValue & ~unlocked1PPSMask);
            }
        }

        /// <summary>
        /// Unlocked internal GPS
        /// </summary>
        public bool UnlockedInternalGPS
        {
            get
            {
                if ((this.hwStatusValue & unlockedInternalGPSMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    hwStatusValue = (UInt16)(hwStatusValue | unlockedInternalGPSMask);
                else
                	hwStatusValue = (UInt16)(hwStatusValue & ~unlockedInternalGPSMask);
            }
        }

        /// <summary>
        /// No DGPS
        /// </summary>
        public bool NoDGPS
        {
            get
            {
                if ((this.hwStatusValue & noDGPSMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    hwStatusValue = (UInt16)(hwStatusValue | noDGPSMask);
                else
                	hwStatusValue = (UInt16)(hwStatusValue & ~noDGPSMask);
            }
        }

        /// <summary>
        /// Unlocked eeprom
        /// </summary>
        public bool UnlockedEeprom
        {
            get
            {
                if ((this.hwStatusValue & unlockedEepromMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    hwStatusValue = (UInt16)(hwStatusValue | unlockedEepromMask);
                else
                	hwStatusValue = (UInt16)(hwStatusValue & ~unlockedEepromMask);
            }
        }

        /// <summary>
        /// OAT fail
        /// </summary>
        public bool OATFail
        {
            get
            {
                if ((this.hwStatusValue & OATFailMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    hwStatusValue = (UInt16)(hwStatusValue | OATFailMask);
                else
                	hwStatusValue = (UInt16)(hwStatusValue & ~OATFailMask);
            }
        }

        /// <summary>
        /// External mag fail
        /// </summary>
        public bool ExternalMagFail
        {
            get
            {
                if ((this.hwStatusValue & externalMagFailMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    hwStatusValue = (UInt16)(hwStatusValue | externalMagFailMask);
                else
                	hwStatusValue = (UInt16)(hwStatusValue & ~externalMagFailMask);
            }
        }

        /// <summary>
        /// Internal air data
        /// </summary>
        public bool InternalAirData
        {
            get
            {
                if ((this.hwStatusValue & internalAirDataMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    hwStatusValue = (UInt16)(hwStatusValue | internalAirDataMask);
                else
                	hwStatusValue = (UInt16)(hwStatusValue & ~internalAirDataMask);
            }
        }

    }

    /// <summary>
    /// The 16-bit SW status field
    /// Obtained from the SOFTWARE_STATUS_BITFIELD
    /// </summary>
    public class swStatus
    {
        /// <summary>
        /// The sw status value
        /// </summary>
        private UInt16 swStatusValue;
        /// <summary>
        /// The algorithm init mask
        /// </summary>
        private readonly UInt16 algorithmInitMask = 0x0001;
        /// <summary>
        /// The high gain mask
        /// </summary>
        private readonly UInt16 highGainMask = 0x0002;
        /// <summary>
        /// The attitude only algorithm mask
        /// </summary>
        private readonly UInt16 attitudeOnlyAlgorithmMask = 0x0004;
        /// <summary>
        /// The turn switch mask
        /// </summary>
        private readonly UInt16 turnSwitchMask = 0x0008;
        /// <summary>
        /// The no mag heading reference mask
        /// </summary>
        private readonly UInt16 noMagHeadingRefMask = 0x0020;
        /// <summary>
        /// The vertical gyro force mask
        /// </summary>
        private readonly UInt16 verticalGyroForceMask = 0x0200;

        /// <summary>
        /// Gets the sw status value.
        /// </summary>
        /// <returns>UInt16.</returns>
        public UInt16 getSwStatusValue()
        {
            return this.swStatusValue;
        }

        /// <summary>
        /// Sets the sw status value.
        /// </summary>
        /// <param name="inValue">The in value.</param>
        public void setSwStatusValue(UInt16 inValue)
        {
            // Bits with no property here, such as 0x0010 and 0x0040 to 0x0100, are kept as
            // received.
            this.swStatusValue = inValue;
        }

        /// <summary>
        /// Is algorithm initialized?
        /// </summary>
        public bool AlgorithmInit
        {
            get
            {
                if ((this.swStatusValue & algorithmInitMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // Setting a flag changes only this object's copy of the word; the device is not
                // told anything here.
                if (value == true)
                    swStatusValue = (UInt16)(swStatusValue | algorithmInitMask);
                else
                	swStatusValue = (UInt16)(swStatusValue & ~algorithmInitMask);
            }
        }

        /// <summary>
        /// Is High Gain Kalman filter gain enabled?
        /// </summary>
        public bool HighGain
        {
            get
            {
                if ((this.swStatusValue & highGainMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    swStatusValue = (UInt16)(swStatusValue | highGainMask);
                else
                	swStatusValue = (UInt16)(swStatusValue & ~highGainMask);
            }
        }

        /// <summary>
        /// Is attitude only algorithm running?
        /// </summary>
        public bool AttitudeOnlyAlgorithm
        {
            get
            {
                if ((this.swStatusValue & attitudeOnlyAlgorithmMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    swStatusValue = (UInt16)(swStatusValue | attitudeOnlyAlgorithmMask);
                else
                	swStatusValue = (UInt16)(swStatusValue & ~attitudeOnlyAlgorithmMask);
            }
        }

        /// <summary>
        /// Turn switched?
        /// </summary>
        public bool TurnSwitch
        {
            get
            {
                if ((this.swStatusValue & turnSwitchMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    swStatusValue = (UInt16)(swStatusValue | turnSwitchMask);
                else
                	swStatusValue = (UInt16)(swStatusValue & ~turnSwitchMask);
            }
        }

        /// <summary>
        /// Mag updates disabled?/No mag heading reference?
        /// </summary>
        public bool NoMagHeadingRef
        {
            get
            {
                if ((this.swStatusValue & noMagHeadingRefMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    swStatusValue = (UInt16)(swStatusValue | noMagHeadingRefMask);
                else
                	swStatusValue = (UInt16)(swStatusValue & ~noMagHeadingRefMask);
            }
        }

        /// <summary>
        /// Is vertical gyro forced to upright? 
        /// </summary>
        public bool VerticalGyroForce
        {
            get
            {
                if ((this.swStatusValue & verticalGyroForceMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // verticalGyroForceMask is 0x0200, bit 9, well apart from the low flags above.
                if (value == true)
                    swStatusValue = (UInt16)(swStatusValue | verticalGyroForceMask);
                else
                	swStatusValue = (UInt16)(swStatusValue & ~verticalGyroForceMask);
            }
        }
    }

    /// <summary>
    /// 16-bit Communications Status Field
    /// Obtained from COMMUNICATION_STATUS_BITFIELD packet
    /// </summary>
    public class comStatus
    {
        /// <summary>
        /// The com status value
        /// </summary>
        private UInt16 comStatusValue;
        /// <summary>
        /// The no external GPS mask
        /// </summary>
        UInt16 noExternalGPSMask    = 0x0001;
        /// <summary>
        /// The no external mag mask
        /// </summary>
        UInt16 noExternalMagMask    = 0x0002;
        /// <summary>
        /// The no external air data mask
        /// </summary>
        UInt16 noExternalAirDataMask = 0x0004;

        /// <summary>
        /// Gets the com status value.
        /// </summary>
        /// <returns>UInt16.</returns>
        public UInt16 getComStatusValue()
        {
            return this.comStatusValue;
        }

        /// <summary>
        /// Sets the com status value.
        /// </summary>
        /// <param name="inValue">The in value.</param>
        public void setComStatusValue(UInt16 inValue)
        {
            // Only the low three bits have properties; the other bits are kept but not exposed.
            comStatusValue = inValue;
        }
        /// <summary>
        /// No external GPS data?
        /// </summary>
        public bool NoExternalGPS
        {
            get
            {
                if ((this.comStatusValue & noExternalGPSMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // The masks in this class are instance fields, not constants, but they are never
                // reassigned, so each object uses the same bit layout.
                if (value == true)
                    comStatusValue = (UInt16)(comStatusValue | noExternalGPSMask);
                else
                	comStatusValue = (UInt16)(comStatusValue & ~noExternalGPSMask);
            }
        }

        /// <summary>
        /// No external magnetometer data?
        /// </summary>
        public bool NoExternalMag
        {
            get
            {
                if ((this.comStatusValue & noExternalMagMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    comStatusValue = (UInt16)(comStatusValue | noExternalMagMask);
                else
                	comStatusValue = (UInt16)(comStatusValue & ~noExternalMagMask);
            }
        }

        /// <summary>
        /// No external air data?
        /// </summary>
        public bool NoExternalAirData
        {
            get
            {
                if ((this.comStatusValue & noExternalAirDataMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    comStatusValue = (UInt16)(comStatusValue | noExternalAirDataMask);
                else
                	comStatusValue = (UInt16)(comStatusValue & ~noExternalAirDataMask);
            }
        }
    }

    /// <summary>
    /// 16-bit Sensor Status Field
    /// Obtained from SENSOR_STATUS_BITFIELD packet
    /// </summary>
    public class sensorStatus
    {
        /// <summary>
        /// The sensor status value
        /// </summary>
        private UInt16 sensorStatusValue;

        /// <summary>
        /// The over range mask
        /// </summary>
        UInt16 overRangeMask = 0x0001;
        /// <summary>
        /// The mag align invalid mask
        /// </summary>
        UInt16 magAlignInvalidMask = 0x0004;
        /// <summary>
        /// The mag serial number match fail mask
        /// </summary>
        UInt16 magSerialNumMatchFailMask = 0x0010;
        /// <summary>
        /// The no air data aiding mask
        /// </summary>
        UInt16 noAirDataAidingMask = 0x0020;

        /// <summary>
        /// Gets the sesnor status value.
        /// </summary>
        /// <returns>UInt16.</returns>
        public UInt16 getSesnorStatusValue()
        {
            return this.sensorStatusValue;
        }

        /// <summary>
        /// Sets the sensor status value.
        /// </summary>
        /// <param name="inValue">The in value.</param>
        public void setSensorStatusValue(UInt16 inValue)
        {
            // Bits 0x0002 and 0x0008 have no property here and pass through unchanged.
            this.sensorStatusValue = inValue;
        }

        /// <summary>
        /// Sensor over ranged?
        /// </summary>
        public bool SensorOverRange
        {
            get
            {
                if ((this.sensorStatusValue & overRangeMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // Clearing and setting work on this object only; the caller must send the word
                // again for the change to take effect.
                if (value == true)
                	sensorStatusValue = (UInt16)(sensorStatusValue | overRangeMask);
                else
                	sensorStatusValue = (UInt16)(sensorStatusValue & ~overRangeMask);
            }
        }

        /// <summary>
        /// Mag-align invalid?
        /// </summary>
        public bool MagAlignInvalid
        {
            get
            {
                if ((this.sensorStatusValue & magAlignInvalidMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                	sensorStatusValue = (UInt16)(sensorStatusValue | magAlignInvalidMask);
                else
                	sensorStatusValue = (UInt16)(sensorStatusValue & ~magAlignInvalidMask);
            }
        }

        /// <summary>
        /// Mag installation matrix serial number mismatch?
        /// </summary>
        public bool MagSerialNumMatchFail
        {
            get
            {
                if ((this.sensorStatusValue & magSerialNumMatchFailMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                	sensorStatusValue = (UInt16)(sensorStatusValue | magSerialNumMatchFailMask);
                else
                	sensorStatusValue = (UInt16)(sensorStatusValue & ~magSerialNumMatchFailMask);
            }
        }

        /// <summary>
        /// No external air data received within 3 seconds of external air data aiding enable?
        /// </summary>
        public bool NoAirDataAiding
        {
            get
            {
                if ((this.sensorStatusValue & noAirDataAidingMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                	sensorStatusValue = (UInt16)(sensorStatusValue | noAirDataAidingMask);
                else
                	sensorStatusValue = (UInt16)(sensorStatusValue & ~noAirDataAidingMask);
            }
        }
    }

    /// <summary>
    /// The 16-bit User Behavior Bitfield
    /// These are set via the USER_BEHAVIOR_BITFIELD command packet (put into efpom stg)
    /// </summary>
    public class userBehaviorField
    {
        /// <summary>
        /// The user behavior values
        /// </summary>
        UInt16 userBehaviorValues;
        /// <summary>
        /// The free int mask
        /// </summary>
        private const UInt16 freeIntMask = 0x0001;
        /// <summary>
        /// The use mags mask
        /// </summary>
        private const UInt16 useMagsMask = 0x0002;
        /// <summary>
        /// The use GPS mask
        /// </summary>
        private const UInt16 useGpsMask = 0x0004;
        /// <summary>
        /// The stationary yaw lock mask
        /// </summary>
        private const UInt16 stationaryYawLockMask = 0x0008;
        /// <summary>
        /// The restart on over mask
        /// </summary>
        private const UInt16 restartOnOverMask = 0x0010;
        /// <summary>
        /// The dynamic motion mask
        /// </summary>
        private const UInt16 dynamicMotionMask = 0x0020;
        /// <summary>
        /// The use raw rates mask
        /// </summary>
        private const UInt16 useRawRatesMask    = 0x0040;
        /// <summary>
        /// The swap pitch and roll mask
        /// </summary>
        private const UInt16 swapPitchAndRollMask = 0x0080;
        /// <summary>
        /// The use NWU frame mask
        /// </summary>
        private const UInt16 useNWUFrameMask = 0x0100;
        /// <summary>
        /// The use raw acc to detect linear acceleration mask
        /// </summary>
        private const UInt16 useRawAccToDetectLinAccelMask = 0x0200;
        /// <summary>
        /// The use raw rate to pred acceleration mask
        /// </summary>
        private const UInt16 useRawRateToPredAccelMask = 0x0400;

        /// <summary>
        /// Sets the user behavior value.
        /// </summary>
        /// <param name="inUserBehaviorValue">The in user behavior value.</param>
        public void setUserBehaviorValue(UInt16 inUserBehaviorValue)
        {
            // The whole word replaces the current value, so call this before changing single
            // flags, or those changes are lost.
            userBehaviorValues = inUserBehaviorValue;
        }

        /// <summary>
        /// Gets the user behavior value.
        /// </summary>
        /// <returns>UInt16.</returns>
        public UInt16 getUserBehaviorValue()
        {
            // Returns the word with every flag set or cleared so far, ready to be written into a
            // command payload.
            return userBehaviorValues;
        }

        /// <summary>
        /// No automatic gyro integration
        /// </summary>
        public bool freeIntegrate
        {
            get
            {
                // Bit 0; the flags run through bit 10, and bits 11-15 are kept but have no
                // property.
                if ((userBehaviorValues & freeIntMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // Each setter changes only its own bit, so flags can be set in any order.
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | freeIntMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~freeIntMask);
            }
        }

        /// <summary>
        /// Use magnetometer heading reference?
        /// </summary>
        public bool useMags
        {
            get
            {
                if ((userBehaviorValues & useMagsMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | useMagsMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~useMagsMask);
            }
        }

        /// <summary>
        /// Use GPS heading reference?
        /// </summary>
        public bool useGps
        {
            get
            {
                if ((userBehaviorValues & useGpsMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | useGpsMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~useGpsMask);
            }
        }

        /// <summary>
        /// Lock out magnetometer updates when stationary?
        /// </summary>
        public bool stationaryYawLock
        {
            get
            {
                if ((userBehaviorValues & stationaryYawLockMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | stationaryYawLockMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~stationaryYawLockMask);
            }
        }

        /// <summary>
        /// Re-start adaptive Kalman filter tuning when state updates diverge?
        /// </summary>
        public bool restartOnOver
        {
            get
            {
                if ((userBehaviorValues & restartOnOverMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | restartOnOverMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~restartOnOverMask);
            }
        }

        /// <summary>
        /// Dynamic motion?
        /// </summary>
        public bool dynamicMotion
        {
            get
            {
                if ((userBehaviorValues & dynamicMotionMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | dynamicMotionMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~dynamicMotionMask);
            }
        }

        /// <summary>
        /// Use raw rate data?
        /// </summary>
        public bool useRawRates
        {
            get
            {
                if ((userBehaviorValues & useRawRatesMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | useRawRatesMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~useRawRatesMask);
            }
        }

        /// <summary>
        /// Use output pitch/roll in place of roll/pitch?
        /// </summary>
        public bool swapPitchAndRoll
        {
            get
            {
                if ((userBehaviorValues & swapPitchAndRollMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | swapPitchAndRollMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~swapPitchAndRollMask);
            }
        }

        /// <summary>
        /// Use NWU (North west up) Coordinate frame?
        /// </summary>
        public bool useNWUFrame
        {
            get
            {
                if ((userBehaviorValues & useNWUFrameMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // Bit 8 lies outside the low byte, so a word cut down to 8 bits would lose this
                // flag and the two after it.
                if (value == true)
                    userBehaviorValues = (UInt16)(userBehaviorValues | useNWUFrameMask);
                else
                    userBehaviorValues = (UInt16)(userBehaviorValues & ~useNWUFrameMask);
            }
        }

        /// <summary>
        /// Use raw accelerometer data to detect linear acceleration?
        /// </summary>
        public bool useRawAccToDetectLinAccel
        {
            get
            {
                if ((this.userBehaviorValues & useRawAccToDetectLinAccelMask) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.userBehaviorValues = (UInt16)(this.userBehaviorValues | useRawAccToDetectLinAccelMask);
                else
                    this.userBehaviorValues = (UInt16)(this.userBehaviorValues & ~useRawAccToDetectLinAccelMask);
            }
        }

        /// <summary>
        /// Use raw rate to predict acceleration?
        /// </summary>
        public bool useRawRateToPredAccel
        {
            get
            {
                // Bit 10 is the highest flag defined in this class.
                if ((this.userBehaviorValues & useRawRateToPredAccelMask) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            set
            {
                if (value == true)
                {
                    this.userBehaviorValues = (UInt16)(this.userBehaviorValues | useRawRateToPredAccelMask);
                }
                else
                {
                    this.userBehaviorValues = (UInt16)(this.userBehaviorValues & ~useRawRateToPredAccelMask);
                }
            }
        }
    }
}
