/*
 * Moves a date's time to the start or end of its day, and formats dates as strings in several
 * fixed patterns. Most formatters treat years 1900 and 1 as no date and return an empty string.
 */
using System;

namespace GlobaleDefinitionen.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Formats the date in the current culture's short pattern and parses it back with the time
        /// appended, so 14:10 becomes 23:59:59 on the same day; the result's Kind is Unspecified.
        /// </summary>
        public static DateTime SetzeZeitAufTagesEnde(this DateTime d)
        {
            return DateTime.Parse(d.ToShortDateString().Trim() + " 23:59:59");
        }

        public static DateTime SetzeZeitAufTagesEndeOhneSekunde(this DateTime d)
        {
            return DateTime.Parse(d.ToShortDateString().Trim() + " 23:59:00");
        }

        public static DateTime SetzeZeitAufTagesAnfang(this DateTime d)
        {
            return DateTime.Parse(d.ToShortDateString().Trim() + " 00:00:00");
        }

        public static string DatumAlsString(this DateTime d)
        {
            // Year 1 is the year of DateTime.MinValue (the default value); 1900 is treated the
            // same, as an empty marker.
            if (d.Year == 1900 || d.Year == 1)
                return string.Empty;
            return d.Date.ToString("d");
        }

        public static string DatumAlsStringFuerSqlServer(this DateTime d)
        {
            if (d.Year == 1900 || d.Year == 1)
                return string.Empty;
            return d.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        public static string DatumAlsStringFuerDsFinVk(this DateTime d)
        {
            if (d.Year == 1900 || d.Year == 1)
                return string.Empty;
            // The round-trip "o" format carries the local offset, or zero for Utc kind; the
            // replace drops the fraction only when it is all zeros, so ...T12:00:00.0000000+01:00
            // becomes ...T12:00:00+01:00.
            return new DateTimeOffset(d).ToString("o").Replace(".0000000", string.Empty);
        }
        public static string DatumAlsMessage(this DateTime d)
        {
            if (d.Year == 1900 || d.Year == 1)
                return string.Empty;
            // Seventeen digits including milliseconds, with no separators.
            return d.ToString("yyyyMMddHHmmssfff");
        }

        public static string ToZuluTimeAlsString(this DateTime d)
        {
            // Values of kind Utc are unchanged, while Local and Unspecified are both treated as
            // local time.
            return FormatZuluTime(d.ToUniversalTime());
        }

        public static string FormatZuluTime(DateTime? dateTime)
        {
            if (!dateTime.HasValue)
            {
                return string.Empty;
            }

            // Z is written as a literal character; it is not derived from the value's Kind.
            return string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffZ}", dateTime);
        }
    }
}
