/*
 * ErgebnisException whose Status is fixed to Fehler, built from a text or a FehlerObjekt.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class ErgebnisFehler
		: ErgebnisException
	{
		private const ErgebnisStatusEnum _Status = ErgebnisStatusEnum.Fehler;

		public ErgebnisFehler( string fehler )
			: base( _Status, fehler )
		{ }

		public ErgebnisFehler( FehlerObjekt fehler )
			: base( _Status, fehler )
		{ }
	}
}
