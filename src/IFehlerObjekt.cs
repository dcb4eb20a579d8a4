/*
 * Contract for an error carrier that holds a list of messages and reports whether any errors
 * exist.
 */
using System.Collections.Generic;

namespace GlobaleDefinitionen
{
	public interface IFehlerObjekt
	{
		List<Fehler> Fehlermeldungen { get; set; }

		bool HatFehler();
	}
}
