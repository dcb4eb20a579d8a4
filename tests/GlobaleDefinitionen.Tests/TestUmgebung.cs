/*
 * Runs an action under a given current culture and restores the previous culture afterwards, even
 * if the action throws. This way culture-dependent assertions leave no trace on other tests.
 */
using System;
using System.Globalization;
using Xunit;

// Culture and clock are process-wide settings of the library.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GlobaleDefinitionen.Tests
{
    internal static class TestUmgebung
    {
        public static void MitKultur(string kultur, Action aktion)
        {
            var alt = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(kultur);
            try
            {
                aktion();
            }
            finally
            {
                CultureInfo.CurrentCulture = alt;
            }
        }
    }
}
