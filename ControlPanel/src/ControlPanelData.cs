/*
 * Defines the XML layout of the "RunTimeControlPanel" configuration: allowed and default baud
 * rates for downloading and for connecting, plus the name, class, DLL path and config file of a
 * memory tool program.
 */
using System.Xml.Serialization;

namespace ControlPanel
{
	[XmlRoot("RunTimeControlPanel")]
	public class ControlPanelData
	{
		[XmlElement("DownloadBaudRates")]
		public BaudRates DownloadBaudRates = null;

		[XmlElement("ConnectionBaudRates")]
		public BaudRates ConnectionBaudRates = null;

        [XmlElement("MemToolProgram")]
        public MemToolProgram MemTool = null;

	}

	public class BaudRates
	{
		[XmlAttribute("Operation")]
		public string Operation = null;

		[XmlElement("BaudRate")]
		public uint[] Baudrate = null;

        [XmlElement("DefaultBaudRate")]
        public uint DefaultBaudrate = 0;

		/// <summary>
		/// Scans the list in order and returns true only if currBaudRate equals one of the
		/// configured entries, otherwise false.
		/// </summary>
		public bool Validate(uint currBaudRate)
		{
			bool validationStatus = false;
			foreach(uint p in this.Baudrate)
			{
				if(p == currBaudRate)
				{
					validationStatus = true;
					break;
				}
			}
			return validationStatus;
		}

		public uint GetDefaultBaudRate()
		{
			return this.DefaultBaudrate;
		}
	}

    public class MemToolProgram
    {
        [XmlElement("Name")]
        public string Name = string.Empty;

        [XmlElement("ClassName")]
        public string ClassName = string.Empty;

        [XmlElement("DllPath")]
        public string DllPath = string.Empty;

        [XmlElement("ConfigFilePath")]
        public string ConfigFilePath = string.Empty;
    }
}
