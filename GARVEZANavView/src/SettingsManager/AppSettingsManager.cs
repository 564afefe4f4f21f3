using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SettingsManager
{
    /// <summary>
    /// Key/value application settings kept in appSettings.xml beside the executable, in the
    /// appSettings form: &lt;appSettings&gt;&lt;add key="..." value="..." /&gt;&lt;/appSettings&gt;.
    /// The file is read once, by the first GetManager call; a missing file gives no settings.
    /// Changes reach the file only through Save.
    /// </summary>
    public class AppSettingsManager
    {
        private static AppSettingsManager manager;

        private string fileName;
        private Dictionary<string, string> values = new Dictionary<string, string>();

        private AppSettingsManager(string fileName)
        {
            this.fileName = fileName;
            if (File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                foreach (XmlElement add in doc.DocumentElement.GetElementsByTagName("add"))
                {
                    values[add.GetAttribute("key")] = add.GetAttribute("value");
                }
            }
        }

        public static AppSettingsManager GetManager()
        {
            if (manager == null)
            {
                manager = new AppSettingsManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appSettings.xml"));
            }
            return manager;
        }

        /// <summary>
        /// Returns null for a key that is not present.
        /// </summary>
        public string GetValue(string key)
        {
            string value;
            if (values.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        public bool KeyExists(string key)
        {
            return values.ContainsKey(key);
        }

        /// <summary>
        /// The value is stored as its ToString() text. Adding a key that is already present throws.
        /// </summary>
        public void AddValue(string key, object value)
        {
            values.Add(key, Convert.ToString(value));
        }

        public void Remove(string key)
        {
            values.Remove(key);
        }

        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("appSettings");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, string> pair in values)
            {
                XmlElement add = doc.CreateElement("add");
                add.SetAttribute("key", pair.Key);
                add.SetAttribute("value", pair.Value);
                root.AppendChild(add);
            }
            doc.Save(fileName);
        }
    }
}
