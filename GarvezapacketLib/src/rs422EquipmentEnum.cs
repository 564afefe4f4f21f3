/*
 * Source and destination codes from 0x81 to 0x86, a left and a right code each for AHRS, GPS and
 * ADC.
 */
namespace Garveza.packetLib
{
    public enum RS422EquipmentEnum
    {
        ahrsLeft = 0x81,
        ahrsRight = 0x82,
        gpsLeft = 0x83,
        gpsRight = 0x84,
        adcLeft = 0x85,
        adcRight = 0x86
    }
}
