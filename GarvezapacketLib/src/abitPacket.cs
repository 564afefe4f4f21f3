/*
 * Defines the ABIT packet. The constructor gives the base packet a preamble of 255, the
 * abit_checksum routine and a 28-byte data buffer. Two static helpers classify message ids:
 * validAbitMsgId accepts exactly the 32 ids listed in its switch, and msgId2msgMaskIdx maps the
 * same ids, in the same order, onto 0 through 31. Both a real digitalBITId and an unknown id map
 * to 0, so a caller must check validity first to tell them apart.
 */
using Garveza.crcLib;

namespace Garveza.packetLib
{
	public class abitPacket : packet
	{
        /// <summary>
        /// The byte-to-enum cast does not throw, so the switch alone decides; any byte outside the
        /// listed cases returns false.
        /// </summary>
        public static bool validAbitMsgId(byte mId)
        {
            try
            {
                switch ((abitMsgIdEnum)mId)
                {
                    case abitMsgIdEnum.digitalBITId:
                    case abitMsgIdEnum.dupVoltagesId:
                    case abitMsgIdEnum.gyroCurrentId:
                    case abitMsgIdEnum.accelCurrentId:
                    case abitMsgIdEnum.dupLimitMaxId:
                    case abitMsgIdEnum.dupLimitMinId:
                    case abitMsgIdEnum.currentLimitsId:
                    case abitMsgIdEnum.tempId:
                    case abitMsgIdEnum.isaCurrentId:
                    case abitMsgIdEnum.sensorVoltagesId:
                    case abitMsgIdEnum.dupVersionId:
                    case abitMsgIdEnum.serialNumId:
                    case abitMsgIdEnum.BITId:
                    case abitMsgIdEnum.ioupVersionId:
                    case abitMsgIdEnum.comportSettingsId:
                    case abitMsgIdEnum.modelNumId:
                    case abitMsgIdEnum.configFileVersionId:
                    case abitMsgIdEnum.scaledSensorsId:
                    case abitMsgIdEnum.pipVersionId:
                    case abitMsgIdEnum.pipVoltagesId:
                    case abitMsgIdEnum.pipLimitMaxId:
                    case abitMsgIdEnum.pipLimitMinId:
                    case abitMsgIdEnum.crmVersion1Id:
                    case abitMsgIdEnum.crmVersion2Id:
                    case abitMsgIdEnum.crmSerialNumId:
                    case abitMsgIdEnum.crmModelNumId:
                    case abitMsgIdEnum.crmAccelDataId:
                    case abitMsgIdEnum.crmBITId:
                    case abitMsgIdEnum.gpsDataId:
                    case abitMsgIdEnum.adcDataId:
                    case abitMsgIdEnum.dupAlg1DataId:
                    case abitMsgIdEnum.dupAlg2DataId:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The getter reports 28 whatever the setter allocated. The setter discards the current
        /// buffer for a new zeroed array of the given size, so setting it loses any stored bytes.
        /// </summary>
        public override int dataBytes
        {
            get
            {
                return 28;
            }
            set
            {
                this.data = new byte[value];
            }
        }

        public abitPacket() : base(1, 1, 1, 1)
        {
            this.preamble = 255;
            this.crcRoutineCall = new crcRoutineDelegate(crcRoutines.abit_checksum);
            // Runs through the overridden setter, so data becomes a fresh 28-byte array that
            // matches the fixed getter.
            this.dataBytes = 28;
        }

        /// <summary>
        /// The index follows the case order: digitalBITId gives 0, dupVoltagesId 1, and so on up to
        /// dupAlg2DataId 31.
        /// </summary>
        public static int msgId2msgMaskIdx(byte mId)
        {
            // Ids with no case fall through the switch and keep this 0.
            int result = 0;
            switch ((abitMsgIdEnum) mId)
            {
                case abitMsgIdEnum.digitalBITId:
                    result = 0;
                    break;
                case abitMsgIdEnum.dupVoltagesId:
                    result = 1;
                    break;
                case abitMsgIdEnum.gyroCurrentId:
                    result = 2;
                    break;
                case abitMsgIdEnum.accelCurrentId:
                    result = 3;
                    break;
                case abitMsgIdEnum.dupLimitMaxId:
                    result = 4;
                    break;
                case abitMsgIdEnum.dupLimitMinId:
                    result = 5;
                    break;
                case abitMsgIdEnum.currentLimitsId:
                    result = 6;
                    break;
                case abitMsgIdEnum.tempId:
                    result = 7;
                    break;
                case abitMsgIdEnum.isaCurrentId:
                    result = 8;
                    break;
                case abitMsgIdEnum.sensorVoltagesId:
                    result = 9;
                    break;
                case abitMsgIdEnum.dupVersionId:
                    result = 10;
                    break;
                case abitMsgIdEnum.serialNumId:
                    result = 11;
                    break;
                case abitMsgIdEnum.BITId:
                    result = 12;
                    break;
                case abitMsgIdEnum.ioupVersionId:
                    result = 13;
                    break;
                case abitMsgIdEnum.comportSettingsId:
                    result = 14;
                    break;
                case abitMsgIdEnum.modelNumId:
                    result = 15;
                    break;
                case abitMsgIdEnum.configFileVersionId:
                    result = 16;
                    break;
                case abitMsgIdEnum.scaledSensorsId:
                    result = 17;
                    break;
                case abitMsgIdEnum.pipVersionId:
                    result = 18;
                    break;
                case abitMsgIdEnum.pipVoltagesId:
                    result = 19;
                    break;
                case abitMsgIdEnum.pipLimitMaxId:
                    result = 20;
                    break;
                case abitMsgIdEnum.pipLimitMinId:
                    result = 21;
                    break;
                case abitMsgIdEnum.crmVersion1Id:
                    result = 22;
                    break;
                case abitMsgIdEnum.crmVersion2Id:
                    result = 23;
                    break;
                case abitMsgIdEnum.crmSerialNumId:
                    result = 24;
                    break;
                case abitMsgIdEnum.crmModelNumId:
                    result = 25;
                    break;
                case abitMsgIdEnum.crmAccelDataId:
                    result = 26;
                    break;
                case abitMsgIdEnum.crmBITId:
                    result = 27;
                    break;
                case abitMsgIdEnum.gpsDataId:
                    result = 28;
                    break;
                case abitMsgIdEnum.adcDataId:
                    result = 29;
                    break;
                case abitMsgIdEnum.dupAlg1DataId:
                    result = 30;
                    break;
                case abitMsgIdEnum.dupAlg2DataId:
                    result = 31;
                    break;
            }
            return result;
        }
	}
}
