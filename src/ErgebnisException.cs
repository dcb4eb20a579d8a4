/*
 * Exception that carries the same Status and FehlerObjekt as Ergebnis, so a failure can travel by
 * throw with its error data; constructors take a text, a FehlerObjekt or an exception and store
 * them through _WirfFehler.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class ErgebnisException
		: Exception
	{
		[ DataMember ] public ErgebnisStatusEnum Status { get; set; }
		[ DataMember ] public FehlerObjekt Fehler { get; set; }

		public ErgebnisException( ErgebnisStatusEnum status, string fehler )
			: base( fehler )
		{
			_WirfFehler( status, new FehlerObjekt( fehler, fehler ) );
		}

		public ErgebnisException( ErgebnisStatusEnum status, FehlerObjekt fehler )
			: base( fehler.ToString() )
		{
			_WirfFehler( status, fehler );
		}

		/// <summary>
		/// The FehlerObjekt is built twice, once for the base message and once for Fehler; the
		/// message is ex.ToString plus a trailing CRLF, and for null ex it is just CRLF. ex is kept
		/// only as text, not as InnerException.
		/// </summary>
		public ErgebnisException( ErgebnisStatusEnum status, Exception ex )
			: base( _FehlerObjektFuer( ex ).ToString() )
		{
			_WirfFehler( status, _FehlerObjektFuer( ex ) );
		}

		public bool Fehlerhaft()
		{
			return Status == ErgebnisStatusEnum.Fehler;
		}

		public bool FatalFehlerhaft()
		{
			return Status == ErgebnisStatusEnum.UnerwarteterFehler;
		}

		/// <summary>
		/// Only assigns Status and Fehler; nothing is thrown here.
		/// </summary>
		protected void _WirfFehler( ErgebnisStatusEnum status, FehlerObjekt fehler )
		{
			Status = status;
			Fehler = fehler;
		}

		/// <summary>
		/// Same conversion as Ergebnis._FehlerObjektFuer, repeated because this class derives from
		/// Exception, not Ergebnis.
		/// </summary>
		protected static FehlerObjekt _FehlerObjektFuer( Exception exception )
		{
			var fehlermeldung = exception == null ? string.Empty : exception.ToString();

			var anzeigetext = string.Empty;
			while( exception != null )
			{
				anzeigetext = anzeigetext + exception.Message;
				exception = exception.InnerException;
			}

			return new FehlerObjekt( fehlermeldung, anzeigetext );
		}
	}
}
