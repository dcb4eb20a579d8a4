/*
 * Tests the result types and their error container. It covers the Ergebnis and Ergebnis<T> factory
 * methods and the status each sets, how an exception chain becomes one error entry, the exceptions
 * that carry a status and a FehlerObjekt, and how FehlerObjekt builds texts, drops duplicates and
 * compares like a set. In the expected texts every entry ends in CRLF.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class ErgebnisTests
    {
        [Fact]
        public void Fabriken_setzen_den_Status()
        {
            Assert.True(Ergebnis.Erfolg().Erfolgreich());
            // The plain success result has a null Fehler.
            Assert.Null(Ergebnis.Erfolg().Fehler);
            Assert.True(Ergebnis.Fehlschlag("kaputt").Fehlerhaft());
            Assert.Equal("kaputt", Ergebnis.Fehlschlag("kaputt").Fehler.Fehlermeldungen[0].Anzeigetext);
            Assert.True(Ergebnis.UnerwarteterFehler("kaputt").FatalFehlerhaft());

            var erfolg = Ergebnis<int>.Erfolg(5);
            Assert.Equal(5, erfolg.Inhalt);
            // The generic success result, by contrast, carries an empty FehlerObjekt rather than
            // null.
            Assert.False(erfolg.Fehler.HatFehler());
            // A failure can still carry content: the value passed to Fehlschlag is kept in Inhalt.
            var fehlschlag = Ergebnis<int>.Fehlschlag("kaputt", 3);
            Assert.True(fehlschlag.Fehlerhaft());
            Assert.Equal(3, fehlschlag.Inhalt);
            Assert.True(Ergebnis<int>.UnerwarteterFehler("kaputt").FatalFehlerhaft());
        }

        [Fact]
        public void Fehler_aus_einer_Ausnahmekette()
        {
            var ausnahme = new InvalidOperationException("A", new ArgumentException("B"));

            // The display text joins the messages along the InnerException chain, outer one first,
            // so "A" and then "B" gives "AB". Fehlermeldung keeps the full ToString of the outer
            // exception.
            var fehler = Ergebnis<int>.Fehlschlag(ausnahme).Fehler.Fehlermeldungen[0];
            Assert.Equal("AB", fehler.Anzeigetext);
            Assert.Equal(ausnahme.ToString(), fehler.Fehlermeldung);

            var unerwartet = new ErgebnisUnerwarteterFehler(ausnahme);
            Assert.True(unerwartet.FatalFehlerhaft());
            Assert.Equal("AB", unerwartet.Fehler.Fehlermeldungen[0].Anzeigetext);
            // Message is the FehlerObjekt's text, and that text ends in CRLF.
            Assert.Equal(ausnahme + "\r\n", unerwartet.Message);
        }

        [Fact]
        public void Ausnahmen_tragen_Status_und_Fehler()
        {
            var fehler = new ErgebnisFehler("kaputt");
            Assert.True(fehler.Fehlerhaft());
            Assert.False(fehler.FatalFehlerhaft());
            Assert.Equal("kaputt", fehler.Message);

            var objekt = new FehlerObjekt("M1", "A1");
            objekt.Add("M2");
            // Given an existing FehlerObjekt, the exception keeps that same instance, and its
            // Message lists each message on its own line.
            var unerwartet = new ErgebnisUnerwarteterFehler(objekt);
            Assert.Equal(ErgebnisStatusEnum.UnerwarteterFehler, unerwartet.Status);
            Assert.Same(objekt, unerwartet.Fehler);
            Assert.Equal("M1\r\nM2\r\n", unerwartet.Message);
        }

        [Fact]
        public void Texte_des_FehlerObjekts()
        {
            var fehler = new FehlerObjekt();
            Assert.False(fehler.HatFehler());
            // An empty FehlerObjekt still renders as a single CRLF.
            Assert.Equal("\r\n", fehler.ToString());

            // A repeated pair is stored only once. In ToString a message that is only whitespace
            // is replaced by its display text, so M1/A1, " "/A2 and M3 render as M1, A2, M3.
            // Anzeigetext skips entries that have no display text, and Fehlermeldung skips blank
            // messages.
            fehler.Add("M1", "A1");
            fehler.Add("M1", "A1");
            fehler.Add(" ", "A2");
            fehler.Add("M3");

            Assert.True(fehler.HatFehler());
            Assert.Equal("M1\r\nA2\r\nM3\r\n", fehler.ToString());
            Assert.Equal("A1\r\nA2\r\n", fehler.Anzeigetext());
            Assert.Equal("M1\r\nM3\r\n", fehler.Fehlermeldung());

            fehler.ProvideAnzeigeText();
            Assert.Null(fehler.Fehlermeldungen[2].Anzeigetext);

            // With a single message and no display text, ProvideAnzeigeText makes Anzeigetext
            // return the message.
            var ohneAnzeige = new FehlerObjekt("M");
            ohneAnzeige.ProvideAnzeigeText();
            Assert.Equal("M\r\n", ohneAnzeige.Anzeigetext());
        }

        [Fact]
        public void Gleichheit_des_FehlerObjekts_wie_Mengen()
        {
            // Equality ignores order and repeats: {A, A, B} equals {B, A}, and their hash codes
            // match. An empty list equals a null list, and a different EingefuegterSchluessel
            // breaks equality.
            var links = new FehlerObjekt("A", "A");
            links.Add("A", "A");
            links.Add("B", "B");
            var rechts = new FehlerObjekt("B", "B");
            rechts.Add("A", "A");

            Assert.True(links.Equals(rechts));
            Assert.Equal(links.GetHashCode(), rechts.GetHashCode());
            Assert.True(new FehlerObjekt().Equals(new FehlerObjekt((List<Fehler>)null)));
            Assert.False(new FehlerObjekt("A").Equals(new FehlerObjekt()));
            rechts.EingefuegterSchluessel = "1";
            Assert.False(links.Equals(rechts));
        }

        [Fact]
        public void ErgebnisListe_nimmt_nur_mit_Liste_auf()
        {
            // Add records a key only when SchluesselListe was set beforehand. Without a list the
            // call does nothing and the list stays null.
            var ohneListe = new ErgebnisListe();
            ohneListe.Add(1);
            Assert.Null(ohneListe.SchluesselListe);

            var liste = new ErgebnisListe { SchluesselListe = new List<int>() };
            liste.Add(1);
            Assert.Equal(new[] { 1 }, liste.SchluesselListe);
        }
    }
}
