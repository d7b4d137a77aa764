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

        protected ProcessException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
