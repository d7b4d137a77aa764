/*
 * Holds an update's id and size, serialized as attributes of a status element; XmlSerializer needs
 * the parameterless constructor.
 */
using System.Xml.Serialization;

namespace UpdateModel
{
	// patch information model
	[XmlRoot("status")]
    public class StatusReport
	{	
		[XmlAttribute("updateId")]
		public string UpdateId;
		[XmlAttribute("updateSize")]
		public int UpdateSize;

		public StatusReport(){}
		
		public StatusReport(string updateId, int updateSize)
		{
			UpdateId = updateId;
			UpdateSize = updateSize;
		}
	}
}
