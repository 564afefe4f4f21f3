/*
 * Enumerates serial ports by reading the Windows Serialcomm device map under HKEY_LOCAL_MACHINE
 * and pairing each value name with its string data in a serialPort.
 */
using System.IO.Ports;
using Microsoft.Win32;

namespace GARVEZA.Serial
{
    public class AvailableSerialPorts
    {
        public struct serialPort
        {
            private string m_registryName;
            private string m_resourceName;

            public serialPort(string registryName, string resourceName)
            {
                m_registryName = registryName;
                m_resourceName = resourceName;
            }

            public string RegistryName
            {
                get { return m_registryName; }
            }

            public string ResourceName
            {
                get { return m_resourceName; }
            }
        }

        // Lists the serial ports by reading the serial comm map directly from the registry.
        // Returns null when the registry key is not present.
        public static serialPort[] List()
        {
            // The key lists one value per port present, so an existing key with no values yields
            // an empty array rather than null.
            RegistryKey commKey = Registry.LocalMachine.OpenSubKey("Hardware\\Devicemap\\Serialcomm");
          if (commKey == null) return null;

          string[] resources = commKey.GetValueNames();
          serialPort[] array = new serialPort[resources.Length];

          for (int i = 0; i < resources.Length; ++i)
          {
              // The value name becomes RegistryName and the value data, the port name such as
              // COM1, becomes ResourceName.
              string rName = (string)commKey.GetValue(resources[i]);
              array[i] = new serialPort(resources[i], rName);
          }
          return array;
        }
    }
}
