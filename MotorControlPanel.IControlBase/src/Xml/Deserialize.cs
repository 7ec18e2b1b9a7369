using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace MotorControlPanel.IControlBase.Xml
{
    /// <summary>
    /// Class for deserializing the xml data to class instance
    /// </summary>
    public class Deserialize
    {
        /// <summary>
        /// To deserialize the xml file
        /// </summary>
        /// <param name="filePath">Path for source xml file</param>
        /// <param name="thisType">Type of the internal class</param>
        /// <returns>Deserialized class object</returns>
        public static object DeserializeData(string filePath, Type thisType)
        {
            XmlSerializer deSerializer = null;
            XmlTextReader reader = null;
            object data = null;
            try
            {
                deSerializer = new XmlSerializer(thisType);

                reader = new XmlTextReader(filePath);
                // Disabling the resolver keeps DTDs and external entities named in the file from
                // being fetched while reading.
                reader.XmlResolver = null;

                // Reads the data from xml file
                data = deSerializer.Deserialize(reader);

                // Frees all the resources allocated
                reader.Close();
            }
            catch
            {
                // Any failure, including a missing file or XML that does not match thisType,
                // yields null, so callers must check for null.
                data = null;
            }
            finally
            {
                if (null != reader)
                {
                    // Also closes the reader when Deserialize throws before the Close call above.
                    reader.Close();
                }
            }

            return data;
        }
    }
}
