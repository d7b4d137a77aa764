using System;
using System.Runtime.Serialization;

namespace VCLib.Common
{
    /// <summary>
    /// A process stopped with a message for the user (Process.Abort, a failed rule, a database
    /// error); it travels to the client over remoting.
    /// </summary>
    [Serializable]
    public class ProcessException : Exception
    {
        public ProcessException(string message) : base(message)
        {
        }

        public ProcessException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>A message the client shows under the caption, as the given kind of information.</summary>
        public ProcessException(string message, string caption, ClientInformationCode code) : base(message)
        {
            Caption = caption;
            Code = code;
        }

        public string Caption { get; private set; }
        public ClientInformationCode Code { get; private set; }

        protected ProcessException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Caption = info.GetString("Caption");
            Code = (ClientInformationCode)info.GetInt32("Code");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Caption", Caption);
            info.AddValue("Code", (int)Code);
        }
    }
}
