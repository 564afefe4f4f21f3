/*
 * Gives names to message ids 16 through 50. Every value is set explicitly, so reordering the
 * members changes nothing, but editing a number changes the id it maps to.
 */
namespace Garveza.packetLib
{
    public enum abitMsgIdEnum
    {
        digitalBITId = 16,
        dupVoltagesId = 17,
        gyroCurrentId = 18,
        accelCurrentId = 19,
        dupLimitMaxId = 20,
        dupLimitMinId = 21,
        currentLimitsId = 22,
        tempId = 23,
        isaCurrentId = 24,
        sensorVoltagesId = 25,
        /// <summary>
        /// Values jump from 25 to 29 here, so 26, 27 and 28 have no name and a cast from them gives
        /// an unnamed value.
        /// </summary>
        dupVersionId = 29,
        serialNumId = 30,
        BITId = 31,
        ioupVersionId = 32,
        comportSettingsId = 33,
        modelNumId = 34,
        configFileVersionId = 35,
        scaledSensorsId = 36,
        pipVersionId = 37,
        pipVoltagesId = 38,
        pipLimitMaxId = 39,
        pipLimitMinId = 40,
        crmVersion1Id = 41,
        crmVersion2Id = 42,
        crmSerialNumId = 43,
        crmModelNumId = 44,
        crmAccelDataId = 45,
        crmBITId = 46,
        gpsDataId = 47,
        adcDataId = 48,
        dupAlg1DataId = 49,
        dupAlg2DataId = 50
    }
}
