/*
 * Tests the shared behaviour of IAbbildung records: change notification for each property,
 * key-based ID and display texts, equality and difference listing, and the two selection flags
 * that exclude each other. A helper attaches a list to PropertyChanged, so each test can assert
 * exactly which property names were raised and in what order. MitLookup counts calls to the
 * lookup-field hook, which shows whether a record rebuilt from JSON still has that hook wired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class AbbildungTests
    {
        /// <summary>
        /// Returns a live list. Every PropertyChanged raised after this call appends its property
        /// name, so an assertion made later checks both the count and the order.
        /// </summary>
        private static List<string> _Beobachte(IAbbildung abbildung)
        {
            var namen = new List<string>();
            abbildung.PropertyChanged += (sender, e) => namen.Add(e.PropertyName);
            return namen;
        }

        /// <summary>
        /// Minimal AbbildungBasis subclass whose abstract members all return null. It carries
        /// DataContract because the first test sends it through a JSON round trip.
        /// </summary>
        [DataContract]
        public class MitLookup : AbbildungBasis
        {
            public int Aufrufe;
            protected override Dictionary<string, object> _ErmittleID() { return null; }
            public override IComparable Kennzeichen { get { return null; } }
            public override object Schluessel { get { return null; } }
            public override string Bezeichnung { get { return null; } }

            /// <summary>
            /// Counts calls instead of reacting to them, so the test can check how many times the
            /// hook is reached.
            /// </summary>
            protected override void OnPropertyChangedFuerLookupFelder(object sender, PropertyChangedEventArgs e)
            {
                Aufrufe++;
            }
        }

        [Fact]
        public void Deserialisierter_Datensatz_meldet_Aenderungen_an_die_Lookup_Felder()
        {
            var json = new JsonSerialisierer();
            var abbildung = json.DeSerialisiere<MitLookup>(json.Serialisiere(new MitLookup()));
            // A single Status change after deserialisation must reach the lookup hook exactly
            // once. A count of 0 would mean the handler was not wired again after the round trip,
            // and a count of 2 would mean it was wired twice.
            abbildung.Status = ElementStatus.Veraendert;
            Assert.Equal(1, abbildung.Aufrufe);
        }

        [Fact]
        public void Feld_meldet_nur_echte_Aenderungen()
        {
            var benu = new Benu();
            var namen = _Beobachte(benu);

            // Writing a value equal to the current one raises nothing. Of these seven assignments
            // only four change a value: login once, deleditor from null to 3 and back, and Status
            // once. That gives the four expected names.
            benu.benu_login = "admin";
            benu.benu_login = "admin";
            benu.benu_deleditor = null;
            benu.benu_deleditor = 3;
            benu.benu_deleditor = null;
            benu.Status = ElementStatus.Veraendert;
            benu.Status = ElementStatus.Veraendert;

            Assert.Equal(new[] { "benu_login", "benu_deleditor", "benu_deleditor", "Status" }, namen);
            Assert.Null(benu.benu_deleditor);
        }

        /// <summary>
        /// Each row gives a fresh record, an action that changes one property, and the name the
        /// notification must carry. For the first three rows, setting Mandant through the interface
        /// reports the table's own column name, not "Mandant".
        /// </summary>
        public static IEnumerable<object[]> Felder()
        {
            yield return new object[] { new Opti(), (Action<IAbbildung>)(x => x.Mandant = 2), "opti_mandant" };
            yield return new object[] { new Makro(), (Action<IAbbildung>)(x => x.Mandant = 2), "makro_mandant" };
            yield return new object[] { new Ferg(), (Action<IAbbildung>)(x => x.Mandant = 2), "ferg_mandant" };
            yield return new object[] { new Reql(), (Action<IAbbildung>)(x => ((Reql)x).reql_id = Guid.NewGuid()), "reql_id" };
        }

        [Theory]
        [MemberData(nameof(Felder))]
        public void Feld_meldet_seinen_Spaltennamen(IAbbildung abbildung, Action<IAbbildung> setze, string spalte)
        {
            var namen = _Beobachte(abbildung);
            setze(abbildung);
            Assert.Equal(new[] { spalte }, namen);
        }

        [Fact]
        public void ID_und_Anzeige_kommen_aus_den_Schluesselfeldern()
        {
            var benu = new Benu { benu_userid = 7, benu_login = "admin" };
            // ID maps each key column to its typed value, so 7 comes back as a short. Anzeigetext
            // joins the key and the login with a space, which gives "7 admin".
            Assert.Equal(new Dictionary<string, object> { ["benu_userid"] = (short)7 }, benu.ID);
            Assert.Equal("7 admin", benu.Anzeigetext);
            Assert.Equal("7", benu.Kennzeichentext);

            var opti = new Opti { opti_option = 5, opti_userid = 2, opti_pcname = "PC" };
            // Opti and Makro both report three key columns in ID.
            Assert.Equal(new Dictionary<string, object> { ["opti_option"] = (short)5, ["opti_userid"] = (short)2, ["opti_pcname"] = "PC" }, opti.ID);

            var makro = new Makro { makro_bezeichnung = "Suche", makro_formular = "Artikel", makro_editor = 3 };
            Assert.Equal(new Dictionary<string, object> { ["makro_bezeichnung"] = "Suche", ["makro_formular"] = "Artikel", ["makro_editor"] = (short)3 }, makro.ID);
            // The leading space in " Suche" is part of the expected display text.
            Assert.Equal(" Suche", makro.Anzeigetext);
            Assert.Equal("42", new Ferg { ferg_key_ferg = 42 }.Kennzeichentext);
        }

        [Fact]
        public void Gleichheit_eines_Datensatzes()
        {
            var links = new Benu { benu_userid = 7, benu_login = "admin", benu_name = "A" };
            var rechts = new Benu { benu_userid = 7, benu_login = "admin", benu_name = "B" };
            // These records differ only in benu_name, yet they are equal and have equal hash
            // codes. A different benu_sprache does make them unequal, so benu_sprache takes part
            // in == and benu_name does not.
            Assert.True(links == rechts);
            Assert.Equal(links.GetHashCode(), rechts.GetHashCode());
            rechts.benu_sprache = "de";
            Assert.True(links != rechts);
            Assert.False(links.Equals(null));

            var opti = new Opti { opti_option = 1 };
            var kopie = new Opti { opti_option = 1 };
            Assert.Equal(opti, kopie);
            // A different Status alone makes two Opti with the same key unequal.
            kopie.Status = ElementStatus.Geloescht;
            Assert.NotEqual(opti, kopie);
        }

        [Fact]
        public void IstGleich_uebergeht_IgnoreDataMember_Felder()
        {
            // Suchen is set on one side only and the two records still compare equal, because
            // IstGleich skips that member.
            var links = new Benu { benu_userid = 7, Suchen = (id, typ) => null };
            var rechts = new Benu { benu_userid = 7 };
            Assert.True(links.IstGleich(rechts));

            // Unlike ==, IstGleich does notice benu_name, and it also notices Status.
            rechts.benu_name = "B";
            Assert.False(links.IstGleich(rechts));
            rechts.benu_name = null;
            rechts.Status = ElementStatus.Veraendert;
            Assert.False(links.IstGleich(rechts));
        }

        [Fact]
        public void ErmittleUnterschiede_listet_je_Feld_eine_Zeile()
        {
            var links = new Opti { opti_option = 1, opti_pcname = "A" };
            var rechts = new Opti { opti_option = 1, opti_pcname = "B" };
            // Each differing field gives one line of the form "name left - right", ending in CRLF.
            // A null right value prints as nothing, and comparing a record with itself gives an
            // empty string.
            Assert.Equal("opti_pcname A - B\r\n", links.ErmittleUnterschiede(rechts));
            Assert.Equal(string.Empty, links.ErmittleUnterschiede(links));
            rechts.opti_pcname = null;
            Assert.Equal("opti_pcname A - \r\n", links.ErmittleUnterschiede(rechts));
        }

        [Fact]
        public void Auswahl_schliesst_Nichtauswahl_aus()
        {
            var benu = new Benu();
            var namen = _Beobachte(benu);

            // Trace of the flags. Setting NichtAusgewaehlt to true raises only its own name,
            // because Ausgewaehlt is already false. Setting Ausgewaehlt to true raises Ausgewaehlt
            // and then NichtAusgewaehlt, which it switches to false.
            benu.NichtAusgewaehlt = true;
            benu.Ausgewaehlt = true;
            Assert.False(benu.NichtAusgewaehlt);
            Assert.Equal(new[] { "NichtAusgewaehlt", "Ausgewaehlt", "NichtAusgewaehlt" }, namen);

            namen.Clear();
            // Going the other way also clears Ausgewaehlt and raises both names.
            benu.NichtAusgewaehlt = true;
            Assert.False(benu.Ausgewaehlt);
            Assert.Equal(new[] { "NichtAusgewaehlt", "Ausgewaehlt" }, namen);

            benu.Ausgewaehlt = false;
            Assert.True(benu.NichtAusgewaehlt);

            namen.Clear();
            // SetzeAusgewaehltOhnePropertyChanged skips both the notification and the coupling, so
            // afterwards both flags read true and no name was raised.
            benu.SetzeAusgewaehltOhnePropertyChanged(true);
            Assert.True(benu.Ausgewaehlt);
            Assert.True(benu.NichtAusgewaehlt);
            Assert.Empty(namen);
        }
    }
}
