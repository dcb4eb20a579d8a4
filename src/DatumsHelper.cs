/*
 * Date helpers: Jetzt is a replaceable clock delegate defaulting to local DateTime.Now, and
 * JetztOhneUhrzeit reads through it, while DatumOhneUhrzeit drops the time.
 */
using System;

namespace GlobaleDefinitionen
{
	public static class DatumsHelper
	{
		public static Func<DateTime> Jetzt = () => DateTime.Now;

		public static DateTime MinDateTime
		{
			get { return new DateTime(1900, 1, 1); }
		}

		public static DateTime DatumOhneUhrzeit(DateTime datum)
		{
			return new DateTime(datum.Year, datum.Month, datum.Day);
		}

		public static DateTime JetztOhneUhrzeit()
		{
			return Jetzt().Date;
		}
	}
}
