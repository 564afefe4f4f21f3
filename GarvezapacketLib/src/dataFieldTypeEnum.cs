namespace Garveza.packetLib
{
	public enum dataFieldTypeEnum
	{
		/// <summary>
		/// Wire encodings. A field's byte size follows from its type: 2 for u2/i2, 4 for
		/// u4/i4/float.
		/// </summary>
		type_u2 = 0x00,				// unsigned 16 bit integer
		type_u2_spec = 0x01,		// specialized unsigned 16bit integer (int2Mag)
		type_i2 = 0x02,				// signed 16 bit integer
		type_u4 = 0x03,				// unsigned 32 it integer
		type_i4 = 0x04,				// signed 32 bit integer
		type_i4_spec = 0x05,		// specialized unsigned 32 bit integer (int4Mag)
		type_float = 0x06			// floating point value
	}
}
