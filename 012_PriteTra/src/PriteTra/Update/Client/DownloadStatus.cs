using System.Xml.Serialization;

namespace PriteTra.Update.Client
{
    /// <summary>
    /// Provides the current status of a packet download
    /// </summary>
	[XmlRoot("status")]
	public class DownloadStatus
    {
        [XmlAttribute("updateId")]
        /// <summary>
        /// Id of the update being downloaded.
        /// </summary>
        public string UpdateID;
        /// <summary>
        /// Stored as int, so sizes above 2,147,483,647 cannot be represented.
        /// </summary>
        [XmlAttribute("updateSize")]
        /// <summary>
        /// Total size of the files being updated.
        /// </summary>
        public int UpdateSize;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to read a saved status back;
        /// removing it makes deserialization fail.
        /// </summary>
        public DownloadStatus() { }

        public DownloadStatus(string updateID, int updateSize)
        {
            UpdateID = updateID;
            UpdateSize = updateSize;
        }
    }
}
