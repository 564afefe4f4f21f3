/*
 * Indexes the seven B calibration tables as 0–6. FakeStartTableIdx takes the implicit value 7,
 * equal to the table count.
 */
namespace Garveza.packetLib
{
	public enum calTableBIndexEnum
	{
		xMagTempTable = 0,
		yMagTempTable = 1,
		zMagTempTable = 2,
		staticPresTempTable = 3,
		dynPresTempTable = 4,
		staticPresInertialTable = 5,
		dynPresInertialTable = 6,
		FakeStartTableIdx

	}

}
