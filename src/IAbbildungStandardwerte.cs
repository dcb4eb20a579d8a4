namespace GlobaleDefinitionen
{
	/// <summary>
	/// Abbildung für Stammdatentabellen, die neben der eigentlichen Tabelle eine weitere Tabelle mit Standardwerten haben
	/// </summary>
	public interface IAbbildungStandardwerte<out T1> : IAbbildung where T1 : IAbbildung
	{
		/// <summary>
		/// The header record that holds the default values for this entry.
		/// </summary>
		T1 Kopf { get; }
	}
}
