/*
 * Saves and loads an array of ProductFactoryCfg as a single XML file using XmlSerializer. Both
 * methods catch every exception and report success through the out bool instead of throwing. They
 * share the file field, so the stream in use is whichever was opened last.
 */
using System;
using Garveza.packetLib;
using System.Xml.Serialization;
using System.IO;

namespace GARVEZA.NavView
{
    // Wrapper to combine all products into one XML.
    public class ProductsFactoryConfig
    {
        System.IO.FileStream file;  // where we store all XML
        public ProductFactoryCfg[] allModelCfgs = null;

        // ctor
        public ProductsFactoryConfig()
        {

        }

        public void writeCfgToXml(string filePath, ProductFactoryCfg[] myModels, out bool result)
        {
            try
            {
                // FileMode.Create makes a new file or truncates an existing one before writing.
                file = new System.IO.FileStream(filePath, System.IO.FileMode.Create);
                // The serializer is built from the runtime type of myModels, so a null array
                // throws here and ends with result false.
                var serializer = new System.Xml.Serialization.XmlSerializer(myModels.GetType());
                serializer.Serialize(file, myModels);
                file.Close();
                result = true;
            }
            catch
            {
                // Releases the file handle before reporting failure.
                if (file != null)
                { file.Close(); }
                result = false;
            }
        }

        public void readCfgFromXml(string filePath, out ProductFactoryCfg [] myModels, out bool result)
        {
            try
            {   // deserialize XML into array of ProductFactoryCfg
                file = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Uses the array type directly, so the XML root must match what writeCfgToXml
                // produces.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof( ProductFactoryCfg [] ));
                myModels = (ProductFactoryCfg[] )serializer.Deserialize(file);
                file.Close();
                result = true;
            }
            catch (Exception)
            {
                // On any failure the caller gets a null array along with false.
                myModels = null;
                if (file != null)
                { file.Close(); }
                result = false;
            }
        }
    }
}
