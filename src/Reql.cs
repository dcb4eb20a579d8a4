/*
 * Maps a logged request record onto AbbildungBasis. The record holds a Guid id, a timestamp,
 * serialized server parameters, the HTTP method and status code, controller and action names, a
 * device id, request and response text, and exception text. Setters pass their backing field and
 * value by reference to CheckPropertyChanged, and several carry a StringLaenge attribute. Identity
 * for the ID dictionary is the Guid alone. Value equality and hashing, by contrast, cover all
 * eleven fields, and Status plays no part in either. Validation goes through one static
 * ReqlPruefung.
 */
#region Using

using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

#endregion

namespace GlobaleDefinitionen
{
	public class Reql : AbbildungBasis, IEquatable<Reql>, IAbbildung
	{
		private Guid _reql_id;
		private DateTime? _reql_datum;
		private string _reql_serverparameter;
		private string _reql_method;
		private short? _reql_statuscode;
		private string _reql_controller;
		private string _reql_action;
		private string _reql_device_id;
		private string _reql_request;
		private string _reql_response;
		private string _reql_exception;


		#region Properties

		#region reql_id

		/// <summary>
		/// A Guid is a value type, so a new instance starts with Guid.Empty until an id is
		/// assigned.
		/// </summary>
		public Guid reql_id
		{
			get { return _reql_id; }
			set { CheckPropertyChanged("reql_id", ref _reql_id, ref value);}
		}

		#endregion

		/// <summary>
		/// These members return string.Empty and are left out of data contract serialization.
		/// </summary>
		[IgnoreDataMember]
		public override IComparable Kennzeichen
		{
			get { return string.Empty; }
		}

		[IgnoreDataMember]
		public override object Schluessel
		{
			get { return string.Empty; }
		}

		[IgnoreDataMember]
		public override string Bezeichnung
		{
			get { return string.Empty; }
		}

		#endregion

        /// <summary>
        /// Compares all eleven fields, with strings compared ordinally. Status is not compared, so
        /// a changed and an unchanged copy with the same data are equal.
        /// </summary>
        public bool Equals(Reql other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The Nullable comparisons treat two missing values as equal. A missing value never
            // equals a present one, so statuscode null against 200 gives false.
            return _reql_id.Equals(other._reql_id) && _reql_datum.Equals(other._reql_datum) && string.Equals(_reql_serverparameter, other._reql_serverparameter) && string.Equals(_reql_method, other._reql_method) && _reql_statuscode == other._reql_statuscode && string.Equals(_reql_controller, other._reql_controller) && string.Equals(_reql_action, other._reql_action) && string.Equals(_reql_device_id, other._reql_device_id) && string.Equals(_reql_request, other._reql_request) && string.Equals(_reql_response, other._reql_response) && string.Equals(_reql_exception, other._reql_exception);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact runtime type, so a derived type's instance never equals a Reql.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Reql) obj);
        }

        /// <summary>
        /// Folds the same eleven fields as Equals into one hash, using multiply by 397 then XOR, so
        /// equal records always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked makes overflow in the multiply wrap silently. Null strings and empty
            // nullables each contribute 0.
            unchecked
            {
                var hashCode = _reql_id.GetHashCode();
                hashCode = (hashCode * 397) ^ _reql_datum.GetHashCode();
                hashCode = (hashCode * 397) ^ (_reql_serverparameter != null ? _reql_serverparameter.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_reql_method != null ? _reql_method.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _reql_statuscode.GetHashCode();
                hashCode = (hashCode * 397) ^ (_reql_controller != null ? _reql_controller.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_reql_action != null ? _reql_action.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_reql_device_id != null ? _reql_device_id.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_reql_request != null ? _reql_request.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_reql_response != null ? _reql_response.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_reql_exception != null ? _reql_exception.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// The ID is the single pair reql_id and its Guid, so two entries that differ in every
        /// other field still share one ID if the Guid matches.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID("reql_id", reql_id);
		}

		#region Mandant

		/// <summary>
		/// Always reports client 0, and assignments have no effect.
		/// </summary>
		public byte Mandant
		{
			get { return 0; }
			set { }
		}

		#endregion

		#region reql_datum

		/// <summary>
		/// Nullable, so a record can exist without a timestamp, and equality and hashing handle the
		/// missing case.
		/// </summary>
		public DateTime? reql_datum
		{
			get { return _reql_datum; }
			set { CheckPropertyChanged("reql_datum", ref _reql_datum, ref value);}
		}

		#endregion

		#region reql_serverparameter

		/// <summary>
		/// The StringLaenge attributes carry different values per column: 600 here, 10 for the
		/// method, 100 for controller, action, device id and request, and 2000 for the exception
		/// text.
		/// </summary>
		[StringLaenge(600)]
		public string reql_serverparameter
		{
			get { return _reql_serverparameter; }
			set { CheckPropertyChanged("reql_serverparameter", ref _reql_serverparameter, ref value);}
		}

		#endregion

		#region reql_method

		[StringLaenge(10)]
		public string reql_method
		{
			get { return _reql_method; }
			set { CheckPropertyChanged("reql_method", ref _reql_method, ref value);}
		}

		#endregion

		#region reql_statuscode

		/// <summary>
		/// Nullable short, so a request logged before any response can leave the status code empty.
		/// </summary>
		public short? reql_statuscode
		{
			get { return _reql_statuscode; }
			set { CheckPropertyChanged("reql_statuscode", ref _reql_statuscode, ref value);}
		}

		#endregion

		#region reql_controller

		[StringLaenge(100)]
		public string reql_controller
		{
			get { return _reql_controller; }
			set { CheckPropertyChanged("reql_controller", ref _reql_controller, ref value);}
		}

		#endregion

		#region reql_action

		[StringLaenge(100)]
		public string reql_action
		{
			get { return _reql_action; }
			set { CheckPropertyChanged("reql_action", ref _reql_action, ref value);}
		}

		#endregion

		#region reql_device_id

		[StringLaenge(100)]
		public string reql_device_id
		{
			get { return _reql_device_id; }
			set { CheckPropertyChanged("reql_device_id", ref _reql_device_id, ref value);}
		}

		#endregion

		#region reql_request

		[StringLaenge(100)]
		public string reql_request
		{
			get { return _reql_request; }
			set { CheckPropertyChanged("reql_request", ref _reql_request, ref value);}
		}

		#endregion

		#region reql_response

		/// <summary>
		/// The only text column here without a StringLaenge attribute.
		/// </summary>
		public string reql_response
		{
			get { return _reql_response; }
			set { CheckPropertyChanged("reql_response", ref _reql_response, ref value);}
		}

		#endregion

		#region reql_exception

		[StringLaenge(2000)]
		public string reql_exception
		{
			get { return _reql_exception; }
			set { CheckPropertyChanged("reql_exception", ref _reql_exception, ref value);}
		}

		#endregion

		/// <summary>
		/// Static readonly, so all Reql instances share this one validator.
		/// </summary>
		private static readonly IPruefung _Pruefung = new ReqlPruefung();

		/// <summary>
		/// IDataErrorInfo entry point for the whole record. It passes string.Empty, where the
		/// indexer passes a column name.
		/// </summary>
		public string Error
		{
			get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
		}

		#region this[]

		public string this[string columnName]
		{
			get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
		}

		#endregion
	}

	public class ReqlPruefung : PruefungBasis<Reql>
	{
		#region Overrides of PruefungBasis<Reql>

		/// <summary>
		/// Creates a new FehlerObjekt for each call and returns it.
		/// </summary>
		public override FehlerObjekt FuehrePruefungenDurch(Reql element, string propertyName)
		{
			var fehlerObjekt = new FehlerObjekt();

			if (propertyName == "FeldName")
			{}
			else if (string.IsNullOrEmpty(propertyName))
			{}

			return fehlerObjekt;
		}


		#endregion
	}
}
