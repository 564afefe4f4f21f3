/*
 * Lists two alarm modes: independent as 0 and cone angle as 1.
 */
namespace Garveza.packetLib
{
    public enum alarmType
    {
        ALARM_INDEPENDENT = 0,
        ALARM_CONE_ANGLE = 1
    }
}
