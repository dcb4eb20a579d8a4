/*
 * Serializable single error entry with message, display text, number, implementation type and key.
 * Equality is by value over all five members, and the hash code combines the same members, so
 * FehlerObjekt can remove duplicate entries with Distinct and compare its lists by Contains.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class Fehler
		: IEquatable<Fehler>
	{
		[ DataMember ] public string Fehlermeldung { get; set; }
		[ DataMember ] public string Anzeigetext { get; set; }
		[ DataMember ] public FehlerNummer Fehlernummer { get; set; }
		[ DataMember ] public string ImplementationsTyp { get; set; }
		[ DataMember ] public string Schluessel { get; set; }

		public bool Equals(Fehler other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			// Strings are compared by value through object.Equals, and two nulls count as equal.
			return Equals(other.Fehlermeldung, Fehlermeldung) && Equals(other.Anzeigetext, Anzeigetext) && Equals(other.ImplementationsTyp, ImplementationsTyp) && Equals(other.Schluessel, Schluessel) && other.Fehlernummer == Fehlernummer;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Uses typeof(Fehler), so instances of any derived type never equal a Fehler.
			if (obj.GetType() != typeof(Fehler)) return false;
			return Equals((Fehler)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = Fehlermeldung != null ? Fehlermeldung.GetHashCode() : 0;
				hashCode = (hashCode * 397) ^ (Anzeigetext != null ? Anzeigetext.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ImplementationsTyp != null ? ImplementationsTyp.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Schluessel != null ? Schluessel.GetHashCode() : 0);
				// The enum value is folded in as its integer.
				hashCode = (hashCode * 397) ^ (int)Fehlernummer;
				return hashCode;
			}
		}

		public static bool operator ==(Fehler left, Fehler right)
		{
			// object.Equals handles nulls first: both null gives true, one null gives false,
			// otherwise Equals(Fehler) decides.
			return Equals(left, right);
		}

		public static bool operator !=(Fehler left, Fehler right)
		{
			return !Equals(left, right);
		}
	}
}
