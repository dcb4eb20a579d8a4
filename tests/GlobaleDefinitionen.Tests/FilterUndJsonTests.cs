/*
 * Tests filter criteria built from member expressions or column names: their text form, and their
 * equality including nested lists and parameters. It also tests JSON round trips of server
 * parameters, results, criteria and records, all through one shared JsonSerialisierer. The last
 * test clears the user language afterwards, because giving a ServerParameter a language sets it
 * for the current flow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElvoNex.Resourcen;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class FilterUndJsonTests
    {
        private readonly JsonSerialisierer _Json = new JsonSerialisierer();

        [Fact]
        public void Kriterium_aus_einem_Memberausdruck()
        {
            // The expression only supplies the column name: x => x.benu_userid gives Tabellenfeld
            // "benu_userid", and ToString renders "column = value".
            var kriterium = Filterkriterium.FilterkriteriumFuer<Benu>(Filtertyp.And, Operator.Gleich, x => x.benu_userid, 7);
            Assert.Equal("benu_userid", kriterium.Tabellenfeld);
            Assert.Equal("benu_userid = 7", kriterium.ToString());
            Assert.Equal("benu_login", Filterkriterium.FilterkriteriumFuer<Benu>(Filtertyp.Or, Operator.Like, x => x.benu_login, "a%").Tabellenfeld);

            var datum = new DateTime(2020, 1, 2);
            // The period variant keeps its period type and the date, and returns that date both as
            // DatumsWert and as the general Wert.
            var zeitraum = FilterkriteriumZeitraum.FilterkriteriumFuer<Benu>(Filtertyp.And, Operator.Zeitraum, x => x.benu_editdat, datum, FilterkriteriumZeitraumTyp.Vz1);
            Assert.Equal("benu_editdat", zeitraum.Tabellenfeld);
            Assert.Equal(FilterkriteriumZeitraumTyp.Vz1, zeitraum.ZeitraumTyp);
            Assert.Equal(datum, zeitraum.DatumsWert);
            Assert.Equal(datum, zeitraum.Wert);
        }

        /// <summary>
        /// Builds a criterion with a nested OR list and one parameter. Only the inner value changes
        /// between calls, so comparing two results tests whether equality looks into FilterListe.
        /// </summary>
        private static Filterkriterium _Verschachtelt(string innererWert)
        {
            var kriterium = Filterkriterium.FilterkriteriumFuer(Filtertyp.And, Operator.Gleich, "benu_login", "admin");
            kriterium.FilterListe = Filterkriterium.FilterkriterienFuer(Filtertyp.Or, Operator.Gleich, "benu_sprache", innererWert);
            kriterium.Parameter = new Dictionary<string, object> { ["p"] = 1 };
            return kriterium;
        }

        [Fact]
        public void Gleichheit_mit_Unterliste_und_Parametern()
        {
            Assert.True(_Verschachtelt("de") == _Verschachtelt("de"));
            Assert.True(_Verschachtelt("de") != _Verschachtelt("en"));

            var andereParameter = _Verschachtelt("de");
            // Changing only a parameter value makes the criteria unequal, so the contents of
            // Parameter take part in equality.
            andereParameter.Parameter["p"] = 2;
            Assert.NotEqual(_Verschachtelt("de"), andereParameter);
        }

        [Fact]
        public void Json_hin_und_zurueck()
        {
            var parameter = new ServerParameter { Mandant = 1, Editor = 2, UserId = "u", DbServer = "s", DbName = "d" };
            // Equality after the round trip shows that every field used in ServerParameter
            // equality survives serialisation.
            Assert.Equal(parameter, _Json.DeSerialisiere<ServerParameter>(_Json.Serialisiere(parameter)));

            var ergebnis = Ergebnis<int>.Fehlschlag("kaputt", 3);
            var ergebnisZurueck = _Json.DeSerialisiere<Ergebnis<int>>(_Json.Serialisiere(ergebnis));
            Assert.Equal(3, ergebnisZurueck.Inhalt);
            Assert.Equal(ErgebnisStatusEnum.Fehler, ergebnisZurueck.Status);
            // Inhalt, Status and the error entries all come back equal after the round trip.
            Assert.Equal(ergebnis.Fehler, ergebnisZurueck.Fehler);

            var liste = Filterkriterium.FilterkriteriumFuer(Filtertyp.And, Operator.SelectIn, "benu_sprache", new List<string> { "de", "en" });
            var listeZurueck = _Json.DeSerialisiere<Filterkriterium>(_Json.Serialisiere(liste));
            // A list value comes back as a sequence of objects rather than a List<string>, so the
            // test compares it item by item.
            Assert.Equal(new object[] { "de", "en" }, ((IEnumerable<object>)listeZurueck.Wert).ToArray());
            Assert.Equal(Operator.SelectIn, listeZurueck.Operator);

            var benu = new Benu { benu_userid = 7, benu_login = "admin", benu_editdat = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc) };
            Assert.Equal(benu, _Json.DeSerialisiere<Benu>(_Json.Serialisiere(benu)));
        }

        [Fact]
        public void ServerParameter_gleich_ueber_sechs_Felder()
        {
            // Haendlerid, IposNl and Filiale differ here, yet the two parameters are equal and
            // have equal hash codes. A different DbName makes them unequal.
            var links = new ServerParameter { Mandant = 1, Editor = 2, UserId = "u", Sprache = "de", DbServer = "s", DbName = "d", Haendlerid = "h", IposNl = true, Filiale = "1" };
            var rechts = new ServerParameter { Mandant = 1, Editor = 2, UserId = "u", Sprache = "de", DbServer = "s", DbName = "d" };
            Assert.True(links == rechts);
            Assert.Equal(links.GetHashCode(), rechts.GetHashCode());

            rechts.DbName = "x";
            Assert.True(links != rechts);
            // Setting Sprache above also set the user language for this flow. Clearing it keeps
            // later tests on the default texts.
            StaticsResourcen.BenutzerSprache = null;
        }
    }
}
