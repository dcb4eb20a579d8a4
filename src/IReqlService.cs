namespace GlobaleDefinitionen
{
  using System;
  using System.ServiceModel;

  /// <summary>
  /// ServiceDefinition Reql
  /// </summary>
  [ServiceContract]
  public interface IReqlService : IImplementation<Reql>
  {

    /// <summary>
    /// Methode zum Speichern der "Response Accepted"
    /// </summary>
    /// <param name="serverParameter">Servereinstellungen</param>
    /// <param name="reqlId">Der Schlüssel zum finden des aufrufenden Protokollteintrags</param>
    /// <param name="reqlException">Die Fehlermeldung</param>
    void UpdateRequestLogForAcceptedResponse(ServerParameter serverParameter, Guid reqlId, string reqlException = null);
  }
}
