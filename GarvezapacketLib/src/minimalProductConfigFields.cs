/*
 * Preset configuration with GPS set, architecture international and the other flags clear, so the
 * word starts as 0x0012.
 */
namespace Garveza.packetLib
{
	public class minimalProductConfigFields : productConfigFields
	{
		public minimalProductConfigFields()
		{
            this.algorithm = false;
            this.architecture = productConfigFields.architectureEnum.international;
            this.extAiding = false;
            this.hasGps = true;
            this.hasMags = false;
		}
	}
}
