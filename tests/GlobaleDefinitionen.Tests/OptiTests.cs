/*
 * Tests Opti. It checks how opti_wert text converts to a requested type under German culture, and
 * that text which does not convert gives the type's default. It also checks IstGueltig, which must
 * hold when no rule is broken and fail when any single one of the listed rules is broken.
 */
using System;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class OptiTests
    {
        [Fact]
        public void ErmitttleWert_wandelt_den_Text_ueber_TypCaster()
        {
            TestUmgebung.MitKultur("de-DE", () =>
            {
                // Under de-DE, dates are read in day.month.year order and "1,5" uses the comma as
                // the decimal mark. For bool, "1" gives true and "0" gives false.
                Assert.Equal(12, new Opti { opti_wert = "12" }.ErmitttleWert<int>());
                Assert.True(new Opti { opti_wert = "1" }.ErmitttleWert<bool>());
                Assert.False(new Opti { opti_wert = "0" }.ErmitttleWert<bool>());
                Assert.Equal(new DateTime(2020, 1, 2), new Opti { opti_wert = "02.01.2020" }.ErmitttleWert<DateTime>());
                Assert.Equal(1.5m, new Opti { opti_wert = "1,5" }.ErmitttleWert<decimal>());
            });
        }

        [Theory]
        [InlineData("x")]
        [InlineData("true")]
        [InlineData(null)]
        public void ErmitttleWert_gibt_bei_falschem_Text_den_Standardwert(string wert)
        {
            // "true" is not accepted either. Like "x" and null, it gives the default: false for
            // bool and 0 for short.
            Assert.False(new Opti { opti_wert = wert }.ErmitttleWert<bool>());
            Assert.Equal(0, new Opti { opti_wert = wert }.ErmitttleWert<short>());
        }

        [Theory]
        [InlineData("", true)]
        [InlineData("opti_option", false)]
        [InlineData("opti_pcname", false)]
        [InlineData("opti_typ", false)]
        [InlineData("opti_wert", false)]
        [InlineData("opti_systemweit", false)]
        [InlineData("Status", false)]
        public void IstGueltig_verlangt_alle_Regeln(string verletzt, bool gueltig)
        {
            // Starts from a record that passes every rule, then each row breaks exactly one of
            // them. Each of these changes alone makes the record invalid: opti_option 0,
            // opti_pcname null (empty text is allowed), opti_typ in lower case, opti_wert empty,
            // opti_systemweit null, or Status other than Hinzugefuegt.
            var opti = new Opti
            {
                opti_option = 1, opti_pcname = "", opti_bezeichnung = "Option", opti_typ = "C", opti_wert = "1",
                opti_systemweit = false, Status = ElementStatus.Hinzugefuegt
            };
            switch (verletzt)
            {
                case "opti_option": opti.opti_option = 0; break;
                case "opti_pcname": opti.opti_pcname = null; break;
                case "opti_typ": opti.opti_typ = "c"; break;
                case "opti_wert": opti.opti_wert = ""; break;
                case "opti_systemweit": opti.opti_systemweit = null; break;
                case "Status": opti.Status = ElementStatus.Veraendert; break;
            }

            Assert.Equal(gueltig, opti.IstGueltig());
        }
    }
}
