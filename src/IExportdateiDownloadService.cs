/*
 * WCF contract for fetching, deleting and sizing export files by name. Download pins its SOAP
 * action and reply action to the shared Constants values.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
	[ServiceContract(Namespace = "http://tempuri.org/")]
	public interface IExportdateiDownloadService
	{
		[OperationContract(Action = Constants.DownloadAction, ReplyAction = Constants.DownloadReplyAction)]
		byte[] Download(string message);

		[OperationContract]
		FehlerObjekt DateiLoeschen(string dateiname);

		[OperationContract]
		long ErmittleDateigroesse(string dateiname);
	}
}
