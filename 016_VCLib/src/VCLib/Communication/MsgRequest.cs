using System.Runtime.Serialization;

namespace VCLib.Communication
{
    /// <summary>A request to the message service (IES.MsgService): the name of the service asked.</summary>
    [DataContract]
    public class MsgRequest
    {
        [DataMember]
        public string Name { get; set; }
    }
}
