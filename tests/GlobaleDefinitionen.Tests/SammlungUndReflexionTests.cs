/*
 * Tests the collection, expression, reflection and service-contract helpers. It covers DistinctBy;
 * Contains, HatElemente and Each on null sequences; depth-first flattening of a tree; and
 * comparison of lists, dictionaries and objects. It also covers member names from expressions,
 * dotted property paths, parsing and casting text to a type, creating an instance through its
 * longest constructor, finding record types in loaded assemblies, and loading WCF contracts to
 * check their operation names and actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel.Description;
using GlobaleDefinitionen.Extensions;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class SammlungUndReflexionTests
    {
        /// <summary>
        /// Tree node for the Expand test. Leaf nodes leave Kinder null, so Expand must accept a
        /// null child list.
        /// </summary>
        private class Knoten
        {
            public string Name;
            public Knoten[] Kinder;
        }

        [Fact]
        public void Aufzaehlungen()
        {
            // DistinctBy keeps the first item for each key: "a" and "c" both have length 1, so "c"
            // is dropped.
            Assert.Equal(new[] { "a", "bb" }, EnumerableExtensions.DistinctBy(new[] { "a", "bb", "c" }, x => x.Length));
            Assert.True(new[] { 1, 2 }.Contains(x => x > 1));
            // Contains, HatElemente and Each all accept a null sequence. They return false or do
            // nothing, so the sum stays 6.
            Assert.False(((int[])null).Contains(x => x > 1));
            Assert.False(((IEnumerable<int>)null).HatElemente());
            Assert.False(new List<int>().HatElemente());
            Assert.True(Enumerable.Range(1, 1).HatElemente());

            var summe = 0;
            new[] { 1, 2, 3 }.Each(x => summe += x);
            ((int[])null).Each(x => summe += x);
            Assert.Equal(6, summe);
        }

        [Fact]
        public void Expand_geht_in_die_Tiefe_Eltern_vor_Kindern()
        {
            var baum = new[]
            {
                new Knoten { Name = "A", Kinder = new[] { new Knoten { Name = "A1", Kinder = new[] { new Knoten { Name = "A1a" } } }, new Knoten { Name = "A2" } } },
                new Knoten { Name = "B" }
            };

            // Each parent comes before its children, and a whole subtree comes before the next
            // sibling, so A1a appears before A2.
            Assert.Equal(new[] { "A", "A1", "A1a", "A2", "B" }, baum.Expand(x => x.Kinder).Select(x => x.Name));
        }

        [Fact]
        public void Listen_Woerterbuecher_und_Objekte_vergleichen()
        {
            IList<int> liste = new List<int> { 1 };
            liste.AddRange(new[] { 2 });
            // AddRange with null adds nothing.
            liste.AddRange(null);
            Assert.Equal(new[] { 1, 2 }, liste);

            // List IstGleich compares more than membership: [1,1,2] and [1,2,2] hold the same
            // values but are unequal. Two empty lists are equal, an empty list and null are
            // unequal, and two nulls are equal.
            Assert.False(new List<int> { 1, 1, 2 }.IstGleich(new List<int> { 1, 2, 2 }));
            Assert.False(new List<int> { 1, 2 }.IstGleich(new List<int> { 1, 3 }));
            Assert.True(new List<int>().IstGleich(new List<int>()));
            Assert.False(new List<int>().IstGleich(null));
            Assert.True(((IList<int>)null).IstGleich(null));

            var woerter = new Dictionary<string, object> { ["a"] = 1, ["b"] = "x" };
            // Dictionary comparison ignores insertion order but needs the same keys with equal
            // values.
            Assert.True(woerter.IstGleich(new Dictionary<string, object> { ["b"] = "x", ["a"] = 1 }));
            Assert.False(woerter.IstGleich(new Dictionary<string, object> { ["a"] = 1, ["b"] = "y" }));
            Assert.False(woerter.IstGleich(new Dictionary<string, object> { ["a"] = 1, ["c"] = "x" }));
            Assert.False(woerter.IstGleich(null));

            // Two nulls compare equal, and null against a value compares unequal.
            Assert.True(ObjectExtensions.IstGleich(null, null));
            Assert.True("a".IstGleich("a"));
            Assert.False(ObjectExtensions.IstGleich(null, "a"));
        }

        [Fact]
        public void Ausdruecke_und_Eigenschaftspfade()
        {
            var benu = new Benu { benu_userid = 7, benu_login = "admin" };
            // The lambda converts the short to object. GetMemberInfo still finds benu_userid
            // beneath that conversion.
            Expression<Func<Benu, object>> feld = x => x.benu_userid;
            Assert.Equal("benu_userid", feld.GetMemberInfo().Name);
            Assert.Equal("benu_login", ExpressionExtensions.GetPropertyName(() => benu.benu_login));

            var ergebnis = Ergebnis<Benu>.Erfolg(benu);
            // Each dot steps into one member: "Inhalt.benu_login" reads Inhalt and then its login.
            // A missing member gives null, and so does a path through the plain success result's
            // null Fehler.
            Assert.Equal("admin", ergebnis.ErmittlePropertyWert("Inhalt.benu_login"));
            Assert.Null(ergebnis.ErmittlePropertyWert("Inhalt.gibtsnicht"));
            Assert.Null(Ergebnis.Erfolg().ErmittlePropertyWert("Fehler.Count"));
        }

        public class Innen
        {
        }

        /// <summary>
        /// Aussen has a parameterless constructor and a three-parameter one. Innen and
        /// Serialisierer end up set only when the factory picks the longer constructor.
        /// </summary>
        public class Aussen
        {
            public Aussen()
            {
            }

            public Aussen(Innen innen, IJsonSerialisierer serialisierer, int zahl)
            {
                Innen = innen;
                Serialisierer = serialisierer;
            }

            public Innen Innen;
            public IJsonSerialisierer Serialisierer;
        }

        /// <summary>
        /// Has only one constructor, which takes a string and an instance of its own type.
        /// </summary>
        public class MitText
        {
            public MitText(string text, MitText vorgaenger)
            {
                Text = text;
                Vorgaenger = vorgaenger;
            }

            public string Text;
            public MitText Vorgaenger;
        }

        [Fact]
        public void Typen_parsen_und_erzeugen()
        {
            object ergebnis;
            // Both TryParse and TryCast report failure through the return value; the test expects
            // TryParse to set the out value to null on failure. TryCast accepts "12.0" for int and
            // gives 12, where TryParse would need a plain integer.
            Assert.True(typeof(int).TryParse("12", out ergebnis));
            Assert.Equal(12, ergebnis);
            Assert.False(typeof(int).TryParse("x", out ergebnis));
            Assert.Null(ergebnis);
            Assert.True(typeof(int).TryCast("12.0", out ergebnis));
            Assert.Equal(12, ergebnis);
            Assert.False(typeof(int).TryCast("x", out ergebnis));
            TestUmgebung.MitKultur("de-DE", () =>
            {
                Assert.True(typeof(DateTime).TryParse("02.01.2020", out ergebnis));
                Assert.Equal(new DateTime(2020, 1, 2), ergebnis);
            });

            Assert.True(typeof(decimal).IsNumericType());
            Assert.False(typeof(string).IsNumericType());
            Assert.True(typeof(long).IsIntegralNumber());
            Assert.False(typeof(decimal).IsIntegralNumber());

            // The factory uses the constructor with the most parameters and fills each argument. A
            // class parameter gets a new instance, IJsonSerialisierer gets a JsonSerialisierer, a
            // string gets empty text, and a parameter of the class's own type stays null.
            var aussen = (Aussen)typeof(Aussen).CreateInstanceUsingConstructorWithMaxParameter();
            Assert.NotNull(aussen.Innen);
            Assert.IsType<JsonSerialisierer>(aussen.Serialisierer);
            var mitText = (MitText)typeof(MitText).CreateInstanceUsingConstructorWithMaxParameter();
            Assert.Equal(string.Empty, mitText.Text);
            Assert.Null(mitText.Vorgaenger);
        }

        [Fact]
        public void Assemblies_liefern_die_Datensaetze()
        {
            // Lists types in the loaded assemblies that implement IAbbildung. The interface itself
            // is not among them.
            var typen = AppDomain.CurrentDomain.GetFennebexImplementationsOfType<IAbbildung>().ToList();
            Assert.Contains(typeof(Benu), typen);
            Assert.Contains(typeof(Opti), typen);
            Assert.DoesNotContain(typeof(IAbbildung), typen);

            // GetTypeByName matches the simple type name and returns null when no type has that
            // name.
            Assert.Equal(typeof(Opti), typeof(Benu).Assembly.GetTypeByName("Opti"));
            Assert.Null(typeof(Benu).Assembly.GetTypeByName("GibtsNicht"));
        }

        [Theory]
        [InlineData(typeof(IOptiService), "HoleIntMitDefault")]
        [InlineData(typeof(IMakroService), "LadeMakroEintrag")]
        [InlineData(typeof(IReqlService), "HoleSuchergebnisMitFilter")]
        [InlineData(typeof(IExportdateiDownloadService), "ErmittleDateigroesse")]
        [InlineData(typeof(IIlogService), "SchreibeLogeintrag")]
        public void Dienstvertraege_laden(Type dienst, string operation)
        {
            // GetContract throws if the interface is not a valid service contract. So each row
            // checks both that the contract loads and that the named operation exists.
            Assert.NotNull(ContractDescription.GetContract(dienst).Operations.Find(operation));
        }

        [Fact]
        public void Vertragsnamen_aus_den_Attributen()
        {
            // Operations are found under their contract names. HoleInt and HoleAlle are present,
            // while HoleIntWert and InitialisiereImplementation do not appear.
            var opti = ContractDescription.GetContract(typeof(IOptiService)).Operations;
            Assert.NotNull(opti.Find("HoleInt"));
            Assert.NotNull(opti.Find("HoleAlle"));
            Assert.Null(opti.Find("HoleIntWert"));
            Assert.Null(opti.Find("InitialisiereImplementation"));

            var download = ContractDescription.GetContract(typeof(IExportdateiDownloadService)).Operations.Find("Download");
            // The first message of the Download operation uses Constants.DownloadAction as its
            // action.
            Assert.Equal(Constants.DownloadAction, download.Messages[0].Action);
        }
    }
}
