/*
 * Carries a FehlerObjekt and a list of integer keys; the class never creates the list itself.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class ErgebnisListe
	{
		[ DataMember ] public FehlerObjekt Fehler { get; set; }
		[ DataMember ] public IList<int> SchluesselListe { get; set; }

		public void Add ( int wert )
		{
			// Does nothing while SchluesselListe is null.
			SchluesselListe?.Add ( wert );
		}
	}
}
