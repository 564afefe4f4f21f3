/*
 * Describes a two-byte signed field with a fixed scale factor and symmetric range, and allocates a
 * zero-filled value buffer.
 */
using System;

namespace Garveza.packetLib
{
	public class dataField_CMG : dataField
    {
        public dataField_CMG()
        {
            numBytes = 2;
            resolution = 0.0054914881933003845;
            minRange = -1 * Math.PI;
            maxRange = Math.PI;
            units = unitsEnum.deg;
            dataType = dataFieldTypeEnum.type_i2;
            fieldValue = new byte[numBytes];
        }
    }
}
