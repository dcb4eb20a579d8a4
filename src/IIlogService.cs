/*
 * WCF contract with one operation that writes an error text to the log for the given server
 * parameters.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
	[ServiceContract]
	public interface IIlogService
	{
		[OperationContract]
		void SchreibeLogeintrag(ServerParameter parameter, string fehler);
	}
}
