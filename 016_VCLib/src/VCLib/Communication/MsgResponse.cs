using System.Runtime.Serialization;

namespace VCLib.Communication
{
    /// <summary>The message service's answer: its data as text.</summary>
    [DataContract]
    public class MsgResponse
    {
        [DataMember]
        public string Data { get; set; }
    }
}
