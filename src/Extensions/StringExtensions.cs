/*
 * Extension helpers for strings: cutting, padding and centring text, building search text with a %
 * wildcard, laying text into an article number mask, escaping for HTML and CSV, and regex-based
 * whole-word search. The only shared state is the read-only list of characters that AlsSuchString
 * strips. Some helpers build on others: FormatiereAus writes into its mask one character at a time
 * through ErsetzenAb, PasseClientIdAn chains ErsetzeFuerClientId and KuerzeAuf, and
 * LieferaeArtNrOhneTrennzeichen takes its separators from the mask before it replaces them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GlobaleDefinitionen.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Each entry is removed as a whole string by AlsSuchString.
        /// </summary>
        private static readonly string[] _ZeichenZuEntfernen =
            new[] {"\\", "/", "-", "_", " ", "§", "$", "&", "(", ")", "\"", "'", ",", ".", ":", ";"};

        /// <summary>
        /// Wraps the static string.IsNullOrWhiteSpace as an extension, so it can be called on a
        /// null reference.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string theString)
        {
            return string.IsNullOrWhiteSpace(theString);
        }

        /// <summary>
        /// Unlike IsNullOrWhiteSpace, null gives false; only "" or whitespace-only text gives true.
        /// </summary>
        public static bool IsEmptyOrWhiteSpace(this string value)
        {
            return value != null && string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Adds one trailing "/" unless it is already there: "a/b" becomes "a/b/" and "a/b/" stays.
        /// Null stays null.
        /// </summary>
        public static string AppendSlash(this string value)
        {
            if (value != null)
            {
                if (!value.EndsWith("/"))
                {
                    return string.Format("{0}{1}", value, "/");
                }
                return value;
            }
            return null;
        }

        /// <summary>
        /// The sign of laenge is dropped and the result is capped at the string length:
        /// Left("hello", -2) gives "he", Left("hi", 5) gives "hi". Null and "" come back as they
        /// are.
        /// </summary>
        public static string Left(this string s, int laenge)
        {
            if ((!string.IsNullOrEmpty(s)))
            {
                return s.Substring(0, Math.Min(Math.Abs(laenge), s.Length));
            }
            return s;
        }

        /// <summary>
        /// Returns the last laenge characters, or the whole string if it is no longer than that:
        /// Right("hello", 3) gives "llo". Null and "" give an empty string.
        /// </summary>
        public static string Right(this string s, int laenge)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            if (s.Length <= laenge)
            {
                return s;
            }
            return s.Substring(s.Length - laenge, laenge);
        }

        /// <summary>
        /// Removes every occurrence; null, empty or whitespace-only text is returned untouched.
        /// </summary>
        public static string Remove(this string theString, string stringToRemove)
        {
            return !theString.IsNullOrWhiteSpace() ? theString.Replace(stringToRemove, string.Empty) : theString;
        }

        public static string LastPartUsingSeparator(this string theString, string separator)
        {
            if (theString == null) return null;
            // Splits on the whole separator string, not on its single characters: "a::b::c" with
            // "::" gives "c", and text without the separator comes back whole.
            var splittedString = theString.Split(new[] {separator}, StringSplitOptions.None);
            return splittedString.HatElemente() ? splittedString.LastOrDefault() : theString;
        }

        public static bool IsNumeric(this string theString)
        {
            decimal d;
            // decimal.TryParse uses the current culture, so whether "1,5" or "1.5" counts as
            // numeric depends on it; null gives false.
            return decimal.TryParse(theString, out d);
        }

        public static string AlsSuchString(this string s)
        {
            // Each listed character is removed, then the text is lowered with the current culture:
            // "Ab-12 (X)" becomes "ab12x".
            s = _ZeichenZuEntfernen.Aggregate(s, (current, s1) => current.Replace(s1, string.Empty));
            return s.ToLower();
        }

        /// <summary>
        /// "abc" becomes "abc%" and "*abc" becomes "%abc%"; blank text is returned as it is.
        /// </summary>
        public static string PasseAnFuerInSuche(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return s;
            if (s[0] != '*') return s + "%";
            return "%" + s.Substring(1) + "%";
        }

        /// <summary>
        /// Leading asterisks become one %, trailing ones are dropped and a % is always appended:
        /// "*abc*" gives "%abc%", "abc" gives "abc%".
        /// </summary>
        public static string ErsetzeSuchplatzhalter(this string suchText)
        {
            if (suchText.Length > 0 && suchText.StartsWith("*"))
            {
                suchText = "%" + suchText.TrimStart('*');
            }
            suchText = suchText.TrimEnd('*');
            return string.Format("{0}{1}", suchText, "%");
        }

        /// <summary>
        /// Strips every leading '0': "00120" gives "120" and "000" gives "". Blank text is returned
        /// as it is.
        /// </summary>
        public static string EntferneFuehrendeNullen(this string theString)
        {
            return !string.IsNullOrWhiteSpace(theString) ? theString.TrimStart('0') : theString;
        }

        /// <summary>
        /// Overwrites characters from index on with neueZeichenkette and keeps the length: "ABCDE",
        /// 1, "xy" gives "AxyDE". An index outside the string, new text that would run past the
        /// end, or an empty string returns the input unchanged.
        /// </summary>
        public static string ErsetzenAb(this string theString, int index, string neueZeichenkette)
        {
            if (string.IsNullOrEmpty(theString) || theString.Length <= index || theString.Substring(index).Length < neueZeichenkette.Length)
            {
                return theString;
            }
            if (string.IsNullOrEmpty(neueZeichenkette))
            {
                return theString;
            }
            // Removing and then inserting the same length at the same index swaps the characters
            // in place.
            theString = theString.Remove(index, neueZeichenkette.Length);
            return theString.Insert(index, neueZeichenkette);
        }

        /// <summary>
        /// Cuts to at most laenge characters; shorter text and null pass through.
        /// </summary>
        public static string KuerzeAuf(this string theString, int laenge)
        {
            if (theString == null || theString.Length <= laenge) return theString;
            return theString.Substring(0, laenge);
        }

        /// <summary>
        /// Removes one trailing occurrence: "Bericht.pdf" with ".pdf" gives "Bericht". Text without
        /// that ending, or blank text, is returned as it is.
        /// </summary>
        public static string EntferneAmEnde(this string theString, string zuEntfernen)
        {
            if (theString.IsNullOrWhiteSpace())
            {
                return theString;
            }

            if (!theString.EndsWith(zuEntfernen))
            {
                return theString;
            }

            if (theString.Length < zuEntfernen.Length)
            {
                return theString;
            }

            return theString.Substring(0, theString.Length - zuEntfernen.Length);
        }

        /// <summary>
        /// Returns the text between the first von and the first bis after it: "a[b]c" with "[" and
        /// "]" gives "b". A blank argument or a missing marker gives an empty string.
        /// </summary>
        public static string ErmittleTextZwischen(this string theString, string von, string bis)
        {
            if (theString.IsNullOrWhiteSpace() || von.IsNullOrWhiteSpace() || bis.IsNullOrWhiteSpace())
            {
                return string.Empty;
            }
            // startIndex points just past the first von. When von is missing, IndexOf gives -1 and
            // startIndex becomes von.Length - 1, which the check for startIndex < von.Length then
            // catches.
            var startIndex = theString.IndexOf(von, StringComparison.Ordinal) + von.Length;
            var endIndex = theString.IndexOf(bis, startIndex, StringComparison.Ordinal);
            // Also empty when bis follows von directly, as in "a[]c".
            if (startIndex == -1 || endIndex == -1 || startIndex == endIndex)
            {
                return string.Empty;
            }
            if (startIndex < von.Length)
            {
                return string.Empty;
            }
            var laenge = endIndex - startIndex;
            if (theString.Length < startIndex + laenge)
            {
                return string.Empty;
            }
            return theString.Substring(startIndex, laenge);
        }

        public static string ErsetzeNullMit(this string text, string ersatz)
        {
            return text ?? ersatz;
        }

        /// <summary>
        /// Only trims the surrounding whitespace; null stays null.
        /// </summary>
        public static string LiefereArtNrOhneTrennzeichen(this string text)
        {
            if (text == null) return null;
            return text.Trim();
        }

        /// <summary>
        /// Every mask character other than '9' counts as a separator and is replaced by a space,
        /// not removed: format "999-99.9" and text "123-45.6" give "123 45 6".
        /// </summary>
        public static string LieferaeArtNrOhneTrennzeichen(this string text, string format)
        {
            var trennZeichen = _ErmittleTrennzeichenAusFormat(format);

            text = _ErmittleArtNr(text, trennZeichen);

            return text;
        }

        private static string _ErmittleArtNr(string text, IList<char> trennZeichen)
        {
            // With no separators, which is the case for a blank format, the text is returned as
            // given.
            if (trennZeichen.Any())
            {
                text = trennZeichen.Aggregate(text, (current, zeichen) => current.Replace(new string(zeichen, 1), " "));
            }
            return text;
        }

        /// <summary>
        /// Returns the text unchanged.
        /// </summary>
        public static string FormatiereArtikelnummer(this string text)
        {
            return text;
        }

        public static string WandleSonderZeichenInHtmlZeichenFuer(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Drops every U+0003 character first. & is escaped before < and >, because otherwise
            // the & inside the new &lt; and &gt; would be escaped again to &amp;lt;.
            text = text.Replace('\x0003'.ToString(CultureInfo.InvariantCulture), string.Empty);

            text = text.Replace("&", "&amp;");
            text = text.Replace("<", "&lt;");
            text = text.Replace(">", "&gt;");

            return text;
        }

        public static string WandleZeilenUmbruchInHtmlZeichenFuer(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // \r\n is replaced before a lone \r, so the pair becomes a single <br>; a lone \n is
            // left as it is.
            text = text.Replace("\r\n", "<br>");
            text = text.Replace("\r", "<br>");

            return text;
        }

        /// <summary>
        /// Reverses the escaping above and decodes a fixed list of named entities, then turns
        /// &lt;br&gt; into \r and a doubled quote into a single one. Any other entity stays as it
        /// is.
        /// </summary>
        public static string WandleHtmlSonderzeichenFuer(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = text.Replace('\x0003'.ToString(CultureInfo.InvariantCulture), string.Empty);

            text = text.Replace("&lt;", "<");
            text = text.Replace("&gt;", ">");

            text = text.Replace("&reg;", "®");
            text = text.Replace("&copy;", "©");
            text = text.Replace("&pound;", "£");
            text = text.Replace("&yen;", "¥");
            text = text.Replace("&euro;", "€");
            text = text.Replace("&sect;", "§");
            text = text.Replace("&cent;", "¢");
            text = text.Replace("&laquo;", "«");
            text = text.Replace("&raquo;", "»");
            text = text.Replace("&deg;", "°");
            text = text.Replace("&sup1;", "¹");
            text = text.Replace("&sup2;", "²");
            text = text.Replace("&sup3;", "³");
            text = text.Replace("&frac14;", "¼");
            text = text.Replace("&frac12;", "½");
            text = text.Replace("&frac34;", "¾");
            text = text.Replace("&plusmn;", "±");
            text = text.Replace("&Oslash;", "Ø");
            text = text.Replace("&tilde;", "~");
            text = text.Replace("&circ;", "^");
            text = text.Replace("&auml;", "ä");
            text = text.Replace("&Auml;", "Ä");
            text = text.Replace("&uuml;", "ü");
            text = text.Replace("&Uuml;", "Ü");
            text = text.Replace("&ouml;", "ö");
            text = text.Replace("&Ouml;", "Ö");
            text = text.Replace("&szlig;", "ß");
            // &amp; is decoded last, so "&amp;lt;" becomes "&lt;" and not "<": only one level of
            // escaping is undone.
            text = text.Replace("&amp;", "&");
            text = text.Replace("<br>", "\r");
            text = text.Replace("\"\"", "\"");
            return text;
        }

        /// <summary>
        /// '9' is the only character not counted as a separator. Each other character is taken
        /// once, in the order it first appears.
        /// </summary>
        private static IList<char> _ErmittleTrennzeichenAusFormat(string format)
        {
            var trennZeichen = new List<char>();

            if (string.IsNullOrWhiteSpace(format))
            {
                return trennZeichen;
            }

            return
                format.Where(x => x != '9')
                    .Distinct()
                    .ToList();
        }

        /// <summary>
        /// Lays text into a mask. The first character of format is the placeholder, each
        /// placeholder position takes the next text character, and every other mask character
        /// stays. Text "12345" in "99-999" gives "12-345". Blank input, and text that starts with *
        /// or %, is returned unchanged.
        /// </summary>
        public static string FormatiereAus(this string text, string format)
        {
            if (text.IsNullOrWhiteSpace() || format.IsNullOrWhiteSpace())
            {
                return text;
            }

            if (text.StartsWith("*") || text.StartsWith("%"))
            {
                return text;
            }

            var textOhneZeichen = text;
            var formatString = format;
            var beginnVon9 = format.Substring(0, 1);
            var position = 0;
            for (var z = 0; z < format.Length; z++)
            {
                if (!beginnVon9.Equals(format.Substring(z, 1)))
                {
                    continue;
                }

                // The text ran out, so the mask is cut before this slot and the separators and
                // empty slots after it are dropped: "123" in "99-999" gives "12-3".
                if (position > textOhneZeichen.Length - 1)
                {
                    return formatString.Substring(0, z);
                }
                // Each write replaces exactly one character, so ErsetzenAb always fits and the
                // mask keeps its length.
                formatString = formatString.ErsetzenAb(z, textOhneZeichen.Substring(position, 1));
                position++;
            }

            // Text beyond the mask's slots is appended: "1234567" in "99-999" gives "12-34567".
            if (position < textOhneZeichen.Length)
            {
                formatString += textOhneZeichen.Substring(position);
            }

            if (text.Length > textOhneZeichen.Length)
            {
                formatString = formatString.PadLeft(formatString.Length + (text.Length - textOhneZeichen.Length));
            }


            return formatString;
        }

        /// <summary>
        /// Builds a quoted CSV field: blank text becomes "", one outer pair of quotes is stripped,
        /// inner quotes are doubled and line breaks become spaces. "a"b" gives "a""b".
        /// </summary>
        public static string AlsStringFuerCsvDateien(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return "\"\"";
            }

            var builder = new StringBuilder(text);

            // Only a leading quote starts the stripping; a trailing quote on its own is kept and
            // doubled.
            if (text[0] == '"')
            {
                builder.Remove(0, 1);

                if (builder.Length > 0 && builder[builder.Length - 1] == '"')
                {
                    builder.Remove(builder.Length - 1, 1);
                }
            }

            builder.Replace("\"", "\"\"");
            // \r\n is replaced before its parts, so a Windows line break turns into one space and
            // not two.
            builder.Replace("\r\n", " ");
            builder.Replace("\r", " ");
            builder.Replace("\n", " ");

            return string.Format("\"{0}\"", builder);
        }

        /// <summary>
        /// Null or empty becomes a single backslash; otherwise one is appended unless it is already
        /// there.
        /// </summary>
        public static string AddBackslash(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                s = string.Empty;
            }

            if (!s.EndsWith(@"\"))
            {
                s += @"\";
            }
            return s;
        }

        /// <summary>
        /// Centres the trimmed text in maxlen characters, with an odd spare space going to the
        /// right: "ab" in 7 gives two spaces, "ab" and three spaces. Longer text is not cut.
        /// </summary>
        public static string ZentriereString(string wert, byte maxlen)
        {
            var frmString = wert.Trim();
            if (frmString.Length < maxlen)
            {
                // Padding on the left to half the free space plus the length puts (maxlen -
                // length) / 2 spaces in front, rounded down.
                frmString = frmString.PadLeft((((maxlen - frmString.Length) / 2) + frmString.Length));
            }
            frmString = frmString.PadRight(maxlen);
            return frmString;
        }

        /// <summary>
        /// Centres the same way as ZentriereString, with an int width.
        /// </summary>
        public static string Zentriere(this string wert, int maxlen)
        {
            var frmString = wert.Trim();
            if (frmString.Length < maxlen)
            {
                frmString = frmString.PadLeft((((maxlen - frmString.Length) / 2) + frmString.Length));
            }
            frmString = frmString.PadRight(maxlen);
            return frmString;
        }

        /// <summary>
        /// Trims, then pads to maxlen; longer text is not shortened.
        /// </summary>
        public static string RichteLinksAus(this string wert, int maxlen)
        {
            return wert.Trim().PadRight(maxlen);
        }

        public static string RichteRechtsAus(this string wert, int maxlen)
        {
            // Trims, then pads on the left to maxlen; longer text is not shortened.
            return wert.Trim().PadLeft(maxlen);
        }

        public static IList<string> ErmittleSqlParameter(this string sqlStatement)
        {
            try
            {
                // Collects every @name token in order, the @ and any duplicates included: "a=@a or
                // b=@a" gives "@a" twice. Any exception, for example on null input, gives an empty
                // list.
                return Regex.Matches(sqlStatement, @"\@\w+").Cast<Match>().Select(m => m.Value).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        public static string EntferneSonderzeichen(this string wert)
        {
            // Removes each literal "%20" and then trims; other escapes stay.
            return wert.Replace("%20", string.Empty).Trim();
        }

        public static string SafeReplace(this string input, string suche, string ersetzen, bool ganzesWort)
        {
            // suche is escaped, so it is searched as plain text. The \b word boundaries only fit
            // when suche begins and ends with word characters.
            suche = Regex.Escape(suche);
            var pattern = ganzesWort
                ? string.Format(@"\b{0}\b", suche)
                : suche;
            // ersetzen is not escaped, so $ sequences in it are read as Regex.Replace
            // substitutions.
            return Regex.Replace(input, pattern, ersetzen);
        }

        /// <summary>
        /// Gives the index of the first match of suche as plain text, or -1. With ganzesWort, "cat"
        /// is not found in "concatenate" but is found at 4 in "the cat".
        /// </summary>
        public static int SafeIndexOf(this string input, string suche, bool ganzesWort)
        {
            suche = Regex.Escape(suche);
            var pattern = ganzesWort
                ? string.Format(@"\b{0}\b", suche)
                : suche;
            var m = Regex.Match(input, pattern);
            if (!m.Success)
            {
                return -1;
            }
            return m.Index;
        }

        /// <summary>
        /// When both bounds are given and equal, a "9" is appended to the upper one: "A100" and
        /// "A100" give "A1009". Otherwise artikelBis comes back unchanged.
        /// </summary>
        public static string PassArtikelSucheAn(this string artikelVon, string artikelBis)
        {
            if (string.IsNullOrEmpty(artikelVon) || string.IsNullOrEmpty(artikelBis))
            {
                return artikelBis;
            }

            if (artikelVon.Equals(artikelBis))
            {
                return artikelBis + "9";
            }
            return artikelBis;
        }

        /// <summary>
        /// Removes slashes, underscores and spaces; null or empty gives an empty string.
        /// </summary>
        public static string ErsetzeFuerClientId(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return text.Replace("/", "").Replace("_", "").Replace(" ", "");
        }

        public static string PasseClientIdAn(this string text)
        {
            // The text is cleaned first and then cut to 30 characters.
            return text.ErsetzeFuerClientId().KuerzeAuf(30);
        }

        /// <summary>
        /// Removes up to laenge characters from abIndex, clamped at the end: "abcdef", 4, 10 gives
        /// "abcd". A negative index, an index past the end or a length of zero or less returns the
        /// input.
        /// </summary>
        public static string EntferneZeichenAbStelle(this string input, int abIndex, int laenge)
        {
            if (string.IsNullOrEmpty(input) || abIndex < 0 || laenge <= 0 || input.Length < abIndex + 1)
            {
                return input;
            }

            laenge = abIndex + laenge > input.Length ? input.Length - abIndex : laenge;

            var result = new StringBuilder(input);
            result.Remove(abIndex, laenge);

            return result.ToString();
        }

        /// <summary>
        /// Inserts neuerText before abIndex; an index equal to the length appends it. Empty input
        /// or text, or an index outside 0..Length, returns the input.
        /// </summary>
        public static string FuegeTextEinAbStelle(this string input, int abIndex, string neuerText)
        {
            if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(neuerText) || abIndex < 0 || input.Length < abIndex)
            {
                return input;
            }
            var output = new StringBuilder(input);
            output.Insert(abIndex, neuerText);
            return output.ToString();
        }
    }
}
