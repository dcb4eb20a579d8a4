using System;
using System.Data;
using GlobaleDefinitionen;

namespace ElvoNex.Datenzugriff
{
	/// <summary>
	/// Database access contract. The implementation owns its connections, and Dispose releases
	/// them.
	/// </summary>
	public interface IDbZugriff : IDisposable
	{
		DateTime MinDateTime { get; }
		DateTime MaxDateTime { get; }

		IDbConnection HoleConnection(ServerParameter serverParameter);

		IDataParameter ErzeugeParameter(string parameterString, object parameterWert);
		IDataParameter ErzeugeStringParameter(string parameterString, object parameterWert, DbType dbType, int size);

		IDbCommand HoleCommand(string selectCommand, IDbConnection connection);
		IDbCommand HoleCommand(ServerParameter serverParameter, string selectCommand);
		IDbCommand HoleCommand(ServerParameter serverParameter, string selectCommand, IDataParameter[] parameter);

		/// <summary>
		/// These two calls mark the start and end of a transaction and are expected to be called in
		/// pairs.
		/// </summary>
		void TransaktionStartet();
		void TransaktionBeendet();
		/// <summary>
		/// Tatsächliche Transaktion oder Testmodus
		/// </summary>
		bool IstInTransaktion { get; }

		string PasseStatementFuerListenverarbetungAn(string sqlStat);

		/// <summary>
		/// These are the upper limits for batching statements and parameters and the retry count,
		/// as set by the implementation.
		/// </summary>
		int MaxInsertStat { get; }
		int MaxUpdateStat { get; }
		int MaxParameter { get; }
		int MaxVersuche { get; }

		void SetzeCommandTimeout(int commandTimeoutInSekunden);

		/// <summary>
		/// Nur für die ASP-Techniken
		/// </summary>
		string StandardConnectionString { get; set; }

		/// <summary>
		/// Nur für den Qualedex-InfoServer
		/// Änderungen dürfen nicht an den TORNENEX_Client durchgereicht werden, da dieser die Transaktion
		/// startet und in den InfoServer repliziert
		/// </summary>
		bool NichtInTransaktionEinschliessen { get; set; }

		/// <summary>
		/// This returns the parameters ordered to match their use in the statement.
		/// </summary>
		IDataParameter[] SortiereParameterFuerStatement(string selectStatement, IDataParameter[] parameter);
	}
}
