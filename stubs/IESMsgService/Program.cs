// Stand-in for the outside message service "IES.MsgService" that the server's
// ObjectDescriptionProcess calls through WCF: a small SOAP service on 127.0.0.1 (appSettings
// "Address") whose one operation answers "GetObjectDescriptionService" with the object
// descriptions it holds (the file of appSettings "Descriptions"). It runs until it is stopped.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using VCLib.Communication;

namespace Messaging2
{
    [ServiceContract]
    public interface IMessageService
    {
        [OperationContract]
        MsgResponse SendMessage(MsgRequest request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class MessageService : IMessageService
    {
        public MsgResponse SendMessage(MsgRequest request)
        {
            if (request == null || request.Name != "GetObjectDescriptionService")
                throw new FaultException("Unknown request " + (request == null ? null : request.Name));
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Descriptions"]);
            return new MsgResponse { Data = File.Exists(file) ? File.ReadAllText(file) : null };
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var address = new Uri(ConfigurationManager.AppSettings["Address"]);
            using (var host = new ServiceHost(new MessageService(), address))
            {
                host.AddServiceEndpoint(typeof(IMessageService), new BasicHttpBinding(), "");
                host.Open();
                Console.WriteLine("IES.MsgService listening on " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
