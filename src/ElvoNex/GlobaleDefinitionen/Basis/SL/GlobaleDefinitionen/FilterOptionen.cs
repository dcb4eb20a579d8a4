// ReSharper disable once CheckNamespace

namespace ElvoNex.GlobaleDefinitionen.Basis.SL.GlobaleDefinitionen
{
	/// <summary>
	/// The values are explicit, and Unveraendert = 2 comes after Aktiv = 1 and NichtAktiv = 0.
	/// Changing the numbers changes the stored or transmitted meaning.
	/// </summary>
	public enum FilterOptionen
	{
		Unveraendert = 2,
		Aktiv = 1,
		NichtAktiv = 0
	}
}
