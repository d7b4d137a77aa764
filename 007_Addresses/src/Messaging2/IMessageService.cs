/*
 * WCF contract with one operation that sends a message request and returns its response.
 */
namespace Messaging2
{
	using System.ServiceModel;

	[ServiceContract]
	public interface IMessageService
	{
		[OperationContract]
		VCLib.Communication.MsgResponse SendMessage(VCLib.Communication.MsgRequest request);
	}
}
