/*
 * ErgebnisException whose Status is fixed to UnerwarteterFehler; the exception constructor lets
 * the base turn the exception into a FehlerObjekt including the inner messages.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class ErgebnisUnerwarteterFehler
		: ErgebnisException
	{
		private const ErgebnisStatusEnum _Status = ErgebnisStatusEnum.UnerwarteterFehler;

		public ErgebnisUnerwarteterFehler( string fehler )
			: base( _Status, fehler )
		{ }

		public ErgebnisUnerwarteterFehler( FehlerObjekt fehler )
			: base( _Status, fehler )
		{ }

		public ErgebnisUnerwarteterFehler( Exception exception )
			: base( _Status, exception )
		{ }
	}
}
