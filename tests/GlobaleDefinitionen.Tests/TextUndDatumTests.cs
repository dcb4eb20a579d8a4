/*
 * Tests the string and date extension helpers: search patterns, template formatting, CSV quoting
 * and HTML escaping in both directions. It also covers substring and padding helpers, SQL
 * parameter extraction, whole-word search, client-id and e-mail checks, and date texts in several
 * formats. Culture-dependent cases run under de-DE, and the clock test swaps DatumsHelper.Jetzt
 * and restores it in finally.
 */
using System;
using GlobaleDefinitionen.Extensions;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class TextUndDatumTests
    {
        [Fact]
        public void Suchmuster()
        {
            // A plain term gets a trailing %, a leading * becomes %, and a run of * shrinks to a
            // single %. AlsSuchString lowercases the text and drops "-" and "/", so "AB-12/c"
            // gives "ab12c".
            Assert.Equal("abc%", "abc".PasseAnFuerInSuche());
            Assert.Equal("%abc%", "*abc".PasseAnFuerInSuche());
            Assert.Equal("%ab%", "**ab*".ErsetzeSuchplatzhalter());
            Assert.Equal("ab12c", "AB-12/c".AlsSuchString());
        }

        /// <summary>
        /// Each 9 in the format takes one character from the text, so "12345" with "99-999" gives
        /// "12-345". Extra text is appended, as in "12-34567". A text starting with * and an empty
        /// format both leave the text unchanged.
        /// </summary>
        [Theory]
        [InlineData("12345", "99-999", "12-345")]
        [InlineData("1234567", "99-999", "12-34567")]
        [InlineData("*12345", "99-999", "*12345")]
        [InlineData("12345", "", "12345")]
        public void FormatiereAus_fuellt_die_Platzhalter(string text, string format, string erwartet)
        {
            Assert.Equal(erwartet, text.FormatiereAus(format));
        }

        /// <summary>
        /// Every result is quoted. Inner quotes are doubled, a text that is already quoted is kept,
        /// each line break becomes one space, and a blank text or a lone quote gives an empty
        /// quoted string.
        /// </summary>
        [Theory]
        [InlineData("a\"b", "\"a\"\"b\"")]
        [InlineData("\"ab\"", "\"ab\"")]
        [InlineData("a\r\nb\nc", "\"a b c\"")]
        [InlineData(" ", "\"\"")]
        [InlineData("\"", "\"\"")]
        public void AlsStringFuerCsvDateien(string text, string erwartet)
        {
            Assert.Equal(erwartet, text.AlsStringFuerCsvDateien());
        }

        [Fact]
        public void Html_in_beide_Richtungen()
        {
            // <, & and > become entities, and the control character \x0003 is dropped.
            Assert.Equal("&lt;a&amp;b&gt;", "<a&b\x0003>".WandleSonderZeichenInHtmlZeichenFuer());
            // A CRLF and a lone CR each become one <br>.
            Assert.Equal("a<br>b<br>c", "a\r\nb\rc".WandleZeilenUmbruchInHtmlZeichenFuer());
            // The reverse direction turns entities back into characters, <br> into CR, and a
            // doubled quote into one quote.
            Assert.Equal("<a&b> äÖß€\r\"", "&lt;a&amp;b&gt; &auml;&Ouml;&szlig;&euro;<br>\"\"".WandleHtmlSonderzeichenFuer());
        }

        [Fact]
        public void Teiltexte()
        {
            // Returns empty when the start marker is missing or comes after the end marker.
            Assert.Equal("abc", "x[abc]y".ErmittleTextZwischen("[", "]"));
            Assert.Equal(string.Empty, "abc]".ErmittleTextZwischen("[", "]"));
            Assert.Equal(string.Empty, "]x[abc".ErmittleTextZwischen("[", "]"));

            // ErsetzenAb overwrites characters from the index onward. At index 4 the two-character
            // replacement does not fit in "ABCDE", so the text comes back unchanged.
            Assert.Equal("AxyDE", "ABCDE".ErsetzenAb(1, "xy"));
            Assert.Equal("ABCDE", "ABCDE".ErsetzenAb(4, "xy"));

            // The count is cut down to what remains: from index 4, a count of 10 removes only
            // "ef". An index at the end removes nothing. Insertion works at index 3, the end of
            // "abc", but index 4 is ignored.
            Assert.Equal("abcd", "abcdef".EntferneZeichenAbStelle(4, 10));
            Assert.Equal("adef", "abcdef".EntferneZeichenAbStelle(1, 2));
            Assert.Equal("abc", "abc".EntferneZeichenAbStelle(3, 1));
            Assert.Equal("aXbc", "abc".FuegeTextEinAbStelle(1, "X"));
            Assert.Equal("abcX", "abc".FuegeTextEinAbStelle(3, "X"));
            Assert.Equal("abc", "abc".FuegeTextEinAbStelle(4, "X"));

            // A negative count for Left drops that many characters from the end, and a count
            // beyond the length returns the whole text. Right of null gives empty text.
            Assert.Equal("ab", "abcdef".Left(-2));
            Assert.Equal("abcdef", "abcdef".Left(10));
            Assert.Equal("ef", "abcdef".Right(2));
            Assert.Equal(string.Empty, ((string)null).Right(2));
            Assert.Equal("datei", "datei.txt".EntferneAmEnde(".txt"));
            Assert.Equal("datei.csv", "datei.csv".EntferneAmEnde(".txt"));
        }

        [Fact]
        public void Ausrichten()
        {
            // "ab" in width 5 gets one space on the left and two on the right. A text longer than
            // the width is left as it is.
            Assert.Equal(" ab  ", " ab ".Zentriere(5));
            Assert.Equal("abcdef", "abcdef".Zentriere(3));
            Assert.Equal(" ab  ", StringExtensions.ZentriereString("ab", 5));
            // Each alignment drops the space on the opposite side before padding to the width.
            Assert.Equal("ab  ", " ab".RichteLinksAus(4));
            Assert.Equal("  ab", "ab ".RichteRechtsAus(4));
        }

        [Fact]
        public void Sql_Parameter_und_Regex_Suche()
        {
            // Parameters are listed in order of appearance, with repeats kept. Null text gives an
            // empty list.
            Assert.Equal(new[] { "@a", "@b", "@a" }, "where a = @a and b = @b or c = @a".ErmittleSqlParameter());
            Assert.Empty(((string)null).ErmittleSqlParameter());

            // With the whole-word flag set, only the separate word "cat" matches, so "category" is
            // untouched and SafeIndexOf finds 9 instead of 0. Characters such as ( ) and + are
            // matched literally.
            Assert.Equal("dog category", "cat category".SafeReplace("cat", "dog", true));
            Assert.Equal("dog dogegory", "cat category".SafeReplace("cat", "dog", false));
            Assert.Equal(9, "category cat".SafeIndexOf("cat", true));
            Assert.Equal(0, "category cat".SafeIndexOf("cat", false));
            Assert.Equal(-1, "category".SafeIndexOf("cat", true));
            Assert.Equal(2, "x (1) 1".SafeIndexOf("(1)", false));
            Assert.Equal("2=2", "1+1=2".SafeReplace("1+1", "2", false));
        }

        [Fact]
        public void ClientId_Email_und_Bool()
        {
            // Removes "/", "_" and spaces, then cuts the result to 30 characters.
            Assert.Equal("abcd", "a/b_c d".PasseClientIdAn());
            Assert.Equal(new string('x', 30), (new string('x', 40) + "/").PasseClientIdAn());

            // Rejected here: a domain without a dot, a space, a second @, and null.
            Assert.True(EmailExtensions.IsValidEmail("a.b@firma.de"));
            Assert.False(EmailExtensions.IsValidEmail("a@firma"));
            Assert.False(EmailExtensions.IsValidEmail("a b@firma.de"));
            Assert.False(EmailExtensions.IsValidEmail("a@b@firma.de"));
            Assert.False(EmailExtensions.IsValidEmail(null));

            Assert.Equal("1", true.BoolToString());
            Assert.Equal("0", false.BoolToString());
        }

        [Fact]
        public void Tagesanfang_und_Tagesende()
        {
            TestUmgebung.MitKultur("de-DE", () =>
            {
                // The day end is 23:59:59 with the milliseconds cleared. The variant without
                // seconds ends at 23:59:00.
                var datum = new DateTime(2020, 1, 2, 13, 14, 15, 500);
                Assert.Equal(new DateTime(2020, 1, 2), datum.SetzeZeitAufTagesAnfang());
                Assert.Equal(new DateTime(2020, 1, 2, 23, 59, 59), datum.SetzeZeitAufTagesEnde());
                Assert.Equal(new DateTime(2020, 1, 2, 23, 59, 0), datum.SetzeZeitAufTagesEndeOhneSekunde());
                Assert.Equal("02.01.2020", datum.DatumAlsString());
            });
        }

        [Fact]
        public void Datumstexte()
        {
            var datum = new DateTime(2020, 1, 2, 3, 4, 5, 6);
            // DatumAlsMessage packs year through milliseconds into 17 digits with no separators.
            // DatumAlsStringFuerDsFinVk adds the local UTC offset, so only its shape is checked.
            Assert.Equal("2020-01-02T03:04:05", datum.DatumAlsStringFuerSqlServer());
            Assert.Equal("20200102030405006", datum.DatumAlsMessage());
            Assert.Matches(@"^2020-01-02T03:04:05[+-]\d\d:\d\d$", new DateTime(2020, 1, 2, 3, 4, 5).DatumAlsStringFuerDsFinVk());
            Assert.Equal("2020-01-02T03:04:05.006Z", new DateTime(2020, 1, 2, 3, 4, 5, 6, DateTimeKind.Utc).ToZuluTimeAlsString());
            // FormatZuluTime of null gives empty text.
            Assert.Equal(string.Empty, DateTimeExtensions.FormatZuluTime(null));

            // Both the early test date and DateTime.MinValue give empty text in all four formats.
            foreach (var keinDatum in new[] { new DateTime(1900, 5, 5), DateTime.MinValue })
            {
                Assert.Equal(string.Empty, keinDatum.DatumAlsString());
                Assert.Equal(string.Empty, keinDatum.DatumAlsStringFuerSqlServer());
                Assert.Equal(string.Empty, keinDatum.DatumAlsStringFuerDsFinVk());
                Assert.Equal(string.Empty, keinDatum.DatumAlsMessage());
            }
        }

        [Fact]
        public void DatumsHelper_liest_die_ersetzte_Uhr()
        {
            // JetztOhneUhrzeit reads the time through the replaceable Jetzt delegate, so a fixed
            // time gives that day at midnight. The previous delegate is put back in finally so
            // that later tests see the previous clock.
            var alt = DatumsHelper.Jetzt;
            DatumsHelper.Jetzt = () => new DateTime(2020, 1, 2, 13, 14, 15);
            try
            {
                Assert.Equal(new DateTime(2020, 1, 2), DatumsHelper.JetztOhneUhrzeit());
            }
            finally
            {
                DatumsHelper.Jetzt = alt;
            }
        }
    }
}
