using System;
using System.Runtime.Remoting.Messaging;

namespace VCLib.SDProcessing
{
    /// <summary>
    /// The object the client's session works with (its organisation, …). The client sets it; it
    /// travels with each call to the server in the call context.
    /// </summary>
    public static class SessionContext
    {
        [Serializable]
        private class Holder : ILogicalThreadAffinative
        {
            public object Value;
        }

        private const string Slot = "VCLib.SessionContext.CurrentObject";

        public static object GetCurrentObject()
        {
            var holder = CallContext.GetData(Slot) as Holder;
            return holder == null ? null : holder.Value;
        }

        public static void SetCurrentObject(object value)
        {
            CallContext.SetData(Slot, new Holder { Value = value });
        }
    }
}
