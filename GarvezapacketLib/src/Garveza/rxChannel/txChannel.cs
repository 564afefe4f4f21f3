/*
 * Counts sent packets; the constructor and clear both zero the count.
 */
namespace Garveza.rxChannel
{
	public class txChannel
	{
		public long packetsSent;

		public txChannel()
		{
            this.packetsSent = 0L;
		}

		public void clear()
		{
            this.packetsSent = 0L;
		}
	}
}
