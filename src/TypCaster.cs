/*
 * Converts a string to string, int, bool, DateTime, short, decimal or byte. It returns default(T1)
 * for any other type, nullable ones such as int? included, and for any conversion that throws.
 */
using System;

namespace GlobaleDefinitionen
{
    public static class TypCaster
    {
        public static T1 CastStringToT1<T1>(string wert)
        {
            return (T1) _CastStringToT1<T1>(wert);
        }

        private static object _CastStringToT1<T1>(string wert)
        {
            try
            {
                if (typeof (T1) == typeof (string))
                    return wert;
                if (typeof (T1) == typeof (int))
                    return Convert.ToInt32(wert);
                // Reads a byte first, so "1" gives true and "0" false, while "true" throws inside
                // and falls back to false.
                if (typeof (T1) == typeof (bool))
                    return Convert.ToBoolean(Convert.ToByte(wert));
                if (typeof (T1) == typeof (DateTime))
                    return Convert.ToDateTime(wert);
                // short.Parse throws on null or on overflow such as "40000", and the catch turns
                // that into 0.
                if (typeof (T1) == typeof (short))
                    return short.Parse(wert);
                if (typeof (T1) == typeof (decimal))
                    return decimal.Parse(wert);
                if (typeof (T1) == typeof (byte))
                    return byte.Parse(wert);
            }
            catch (Exception)
            {
                return default(T1);
            }

            return default(T1);
        }
    }
}
