/*
 * Tests validation. It covers the texts Benu reports through IDataErrorInfo under each user
 * language, a PruefungBasis subclass with one custom rule, and the string-length check that runs
 * alongside custom rules. It also tests how ServerParameter sets the user language for the current
 * flow only.
 */
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ElvoNex.Resourcen;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class PruefungTests
    {
        /// <summary>
        /// The expected message for a text that is too long.
        /// </summary>
        private const string EingabePruefen = "Bitte die Eingabe prüfen.";

        /// <summary>
        /// Adds one rule on benu_login. It fails for "gast", with the message "Kein Gast", the
        /// display text "Login" and the field benu_login.
        /// </summary>
        private class GastPruefung : PruefungBasis<Benu>
        {
            protected override void _ErstelleRegeln()
            {
                _Regeln.Add(new MemberRegeln<Benu>(x => x.benu_login,
                    new[] { new MemberRegel<Benu>(x => x.benu_login != "gast", "Kein Gast", "Login", "benu_login") }));
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("de")]
        [InlineData("en")]
        public void Benu_meldet_die_Texte_von_BenuPruefung(string sprache)
        {
            // Constructed only to set the user language. The theory expects the same texts for
            // null, "de" and "en", and the finally block clears the language so other tests are
            // unaffected.
            new ServerParameter { Sprache = sprache };
            try
            {
                IDataErrorInfo benu = new Benu { benu_userid = 7, benu_login = "admin" };
                // Error joins every message with CRLF and adds no trailing break. The indexer
                // gives the message for one field, or an empty string when that field passes.
                Assert.Equal("Die Sprache fehlt.\r\nDas Login fehlt.", benu.Error);
                Assert.Equal(string.Empty, benu["benu_login"]);
                Assert.Equal("Die Bezeichnung fehlt.", new Benu { benu_sprache = "de" }["benu_login"]);

                // 21 characters are too many for benu_login, so the length message appears even
                // though GastPruefung's own rule passes.
                var zuLang = new Benu { benu_login = new string('x', 21) };
                Assert.Equal(EingabePruefen, new GastPruefung().Pruefe(zuLang).Fehlermeldungen.Single().Fehlermeldung);
            }
            finally
            {
                StaticsResourcen.BenutzerSprache = null;
            }
        }

        [Fact]
        public void BenuPruefung_meldet_nur_negative_Kennzeichen()
        {
            // Only negative ids are reported: -1 fails, while the default 0 passes.
            Assert.Equal("Das Kennzeichen fehlt.", new Benu { benu_userid = -1 }["benu_userid"]);
            Assert.Equal(string.Empty, new Benu()["benu_userid"]);
        }

        [Fact]
        public void Pruefung_anderer_Typen_und_leere_Pruefer()
        {
            // Checking an object of the wrong type gives a single "Keine Daten" error.
            var fehler = new BenuPruefung().Pruefe(new Opti());
            Assert.Equal("Keine Daten", fehler.Fehlermeldungen.Single().Fehlermeldung);

            // These record types report no errors, not even for defaults or for a 2001-character
            // reql_exception.
            Assert.Equal(string.Empty, new Makro().Error);
            Assert.Equal(string.Empty, new Ferg()["ferg_bezeichnung"]);
            Assert.Equal(string.Empty, new Opti().Error);
            Assert.Equal(string.Empty, new Reql { reql_exception = new string('x', 2001) }.Error);
        }

        [Fact]
        public void Regeln_eines_Pruefers_laufen()
        {
            var pruefung = new GastPruefung();
            var benu = new Benu { benu_login = "gast" };

            // Each Pruefe call sets FehlerhafteFelder again. A later call restricted to another
            // field leaves it empty, so read it right after the call it belongs to.
            Assert.Equal("Kein Gast", pruefung.Pruefe(benu).Fehlermeldungen.Single().Fehlermeldung);
            Assert.Equal(new[] { "benu_login" }, pruefung.FehlerhafteFelder);
            Assert.Equal("Login", pruefung.Pruefe(benu, "benu_login").Fehlermeldungen.Single().Anzeigetext);
            Assert.Empty(pruefung.Pruefe(benu, "benu_sprache").Fehlermeldungen);
            Assert.Empty(pruefung.FehlerhafteFelder);
            // SindDieDatenValide is false while any rule fails, and it turns true once the login
            // changes.
            Assert.False(pruefung.SindDieDatenValide(benu));

            benu.benu_login = "admin";
            Assert.True(pruefung.SindDieDatenValide(benu));
        }

        [Fact]
        public void StringLaenge_meldet_zu_lange_Texte()
        {
            var pruefung = new GastPruefung();
            var benu = new Benu { benu_login = "gast", benu_sprache = new string('x', 11) };

            var fehler = pruefung.Pruefe(benu);

            // Both the messages and FehlerhafteFelder list the custom-rule error first and the
            // length error second.
            Assert.Equal(new[] { "Kein Gast", EingabePruefen }, fehler.Fehlermeldungen.Select(x => x.Fehlermeldung));
            Assert.Equal(new[] { "benu_login", "benu_sprache" }, pruefung.FehlerhafteFelder);
        }

        [Fact]
        public void ServerParameter_setzt_die_Benutzersprache()
        {
            new ServerParameter { Sprache = "en" };
            // The language set inside Task.Run does not flow back to the caller, which still sees
            // "en", because StaticsResourcen keeps the language in an AsyncLocal.
            Task.Run(() => new ServerParameter { Sprache = "de" }).Wait();
            Assert.Equal("en", StaticsResourcen.BenutzerSprache);
            StaticsResourcen.BenutzerSprache = null;
        }
    }
}
