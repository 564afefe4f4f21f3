using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections;

using SettingsManager;
using System.Collections.Generic;
using GARVEZA.Serial;

namespace GARVEZA.NavView
{
	/// <summary>
	/// Summary description for userSettings.
	/// </summary>
	public class userSettings
	{
        public string comPort;
        public bool comUsed;

        public SettingsManager.AppSettingsManager settingsMgr;

		private System.Collections.ArrayList m_validPorts;
        private GARVEZA.Serial.AvailableSerialPorts.serialPort[] m_registryPorts;

		public userSettings()
		{
			try
			{
                // If the manager cannot be obtained it stays null; every reader checks for that
                // except replaceKey.
                this.settingsMgr = SettingsManager.AppSettingsManager.GetManager();
			}
			catch
			{
				this.settingsMgr = null;
			}

            m_validPorts = new ArrayList();
            this.comPort = "";
		}

        /// <summary>
        /// returns the list of available com ports
        /// </summary>
        /// <returns> -arraylist of com port strings </returns>
        public ArrayList GeneratePortList()
        {
            // The same list instance is cleared and refilled on every call, so a list returned
            // earlier changes too.
            m_validPorts.Clear();
            m_registryPorts = AvailableSerialPorts.List();
            // Update the UI port drop-down list.
            if (m_registryPorts == null)
            {
                // No ports found gives an empty list, not null.
                return m_validPorts;
            }

            for (int kk = 0; kk < m_registryPorts.Length; kk++)
            {
                // Only entries whose registry name starts with \Device are offered.
                if (m_registryPorts[kk].RegistryName.StartsWith(@"\Device"))
                { 
                    m_validPorts.Add(m_registryPorts[kk].ResourceName);
                }
            }
            // Sorted as strings, so "COM10" comes before "COM2".
            m_validPorts.Sort();
            return m_validPorts;
        }

		public string getComPortFromAppConfig(System.Collections.ArrayList validPorts)
		{
			// What port are we set to use (if actually set in the user config)?
			int cnt = 0; //default

			// Cleared first so that a call that finds no usable port leaves comPort empty.
			this.comPort = "";

            if (validPorts == null)
            {
                return "";
            }

			if (settingsMgr != null)
			{
				try
				{
                    string targetPortStr = settingsMgr.GetValue("com_port");
                    // The saved port is used only if it is still in the list of valid ports;
                    // otherwise the first valid port is chosen.
                    if ((targetPortStr != null) && (validPorts.Contains(targetPortStr)))
                    {
                        comPort = targetPortStr;
                        return (comPort);
                    }
                    else 
                    {
                        if (validPorts.Count > (cnt))
                        {
                            comPort = (string)validPorts[cnt++];
                            return (comPort);
                        }
                    }
				}
				catch  // No settings there yet
				{
                    // A failing settings read falls back to the first valid port.
                    return setDefaultAvailPorts(validPorts);
				}
			}

            return setDefaultAvailPorts(validPorts);
		}

        public string setDefaultAvailPorts(System.Collections.ArrayList validPorts)
        {
            int cnt = 0; //default
            if (validPorts.Count > (cnt))
			{
                comPort = (string)validPorts[cnt++];
                return (comPort);
			}
            else
                return "";

        }

		/// <summary>
		/// Reads the tilt model value from the app config settings.
		/// </summary>
		/// <returns> -val as a string </returns>
		public string getTiltModelFromAppConfig()
		{
			// Read value out of the app config file.
			if (this.settingsMgr == null)
			{
				return "";
			}

			string tiltModel = "";
			try
			{
				// A missing manager, an exception or a null value all give "", never null.
				tiltModel = this.settingsMgr.GetValue("Tilt_Model");
			}
			catch  // No settings there yet
			{
				return "";
			}

			if (tiltModel != null)
			{
				return tiltModel;
			}

			return "";
		}

		public void replaceKey(string keyString, object val)
		{
			// Requires a non-null settingsMgr. An existing key is removed and re-added, because
			// AddValue is only called for keys that are not present.
			if (!this.settingsMgr.KeyExists(keyString))
			{
				this.settingsMgr.AddValue(keyString, val);
			}
			else
			{
				this.settingsMgr.Remove(keyString);
				this.settingsMgr.AddValue(keyString, val);
			}
		}

		/// <summary>
		/// Method to save the app configuration settings.
		/// </summary>
		public void savePortSettings()
		{
			// Without a settings manager nothing is saved.
			if (this.settingsMgr == null)
			{
				return;
			}

			this.replaceKey("com_port", this.comPort);
			this.replaceKey("com_used", this.comUsed);
			this.settingsMgr.Save();
		}


	}
}
