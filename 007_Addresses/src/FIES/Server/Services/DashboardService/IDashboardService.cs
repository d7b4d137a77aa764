/*
 * WCF dashboard contract taking a JSON request string and returning a string.
 */
namespace FIES.Server.Services.DashboardService
{
	using System.ServiceModel;

	[ServiceContract]
	public interface IDashboardService
	{
		[OperationContract]
		string ProcessRequest(string jsonRequest);
	}
}
