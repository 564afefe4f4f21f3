/*
 * Two resistor states: closed as 0 and open as 1.
 */
namespace Garveza.packetLib
{
    public enum ecu120OhmEnum
    {
        Ohm_close = 0,
        Ohm_open = 1
    }
}
