/*
 * Lists baud rate codes. No code is 0x04, so the list jumps from 57600 at 0x03 to 115200 at 0x05.
 */
namespace Garveza.packetLib
{
	public enum baudRateEnum
	{
		baud_9600 = 0x00,
		baud_19200 = 0x01,
		baud_38400 = 0x02,
		baud_57600 = 0x03,
        // test function, not product usage
        baud_115200 = 0x05,
        baud_230400 = 0x06,// 230400
        baud_460800 = 0x07,//460800
        baud_921600 = 0x08 // 921600
	}
}
