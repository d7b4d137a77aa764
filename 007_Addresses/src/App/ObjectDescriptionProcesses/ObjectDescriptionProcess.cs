/*
 * Registers "GetIESObjectDescriptionProcess" without an object type. While that process is being
 * configured, it sends a "GetObjectDescriptionService" message through the "IES.MsgService"
 * channel endpoint and stores the reply data as the process output.
 */
using System.Collections.Generic;
using System.ServiceModel;
using VCLib.Common;
using VCLib.Communication;

namespace App.ObjectDescriptionProcesses
{
    internal sealed class ObjectDescriptionProcess : ProcessBase
    {
        public override List<ProcessDescriptor> GetProcesses()
        {
            var m = base.GetProcesses();
            m.Add(new ProcessDescriptor("GetIESObjectDescriptionProcess", null));
            return m;
        }

        public override void ConfigureProcess(Process process, ProcessOutput output)
        {
            if (process.Name == "GetIESObjectDescriptionProcess")
            {
                // If creating the channel or sending the message fails, the exception is swallowed
                // and nothing is written to the output.
                try
                {
                    var factory = new ChannelFactory<Messaging2.IMessageService>("IES.MsgService");
                    var factory_channel = factory.CreateChannel();
                    var msgRequest = new MsgRequest();
                    msgRequest.Name = "GetObjectDescriptionService";
                    var rs = factory_channel.SendMessage(msgRequest);
                    output[process] = rs.Data;
                }
                catch
                {
                }
            }
        }
    }
}
