/*
 * Reads a user id, login and language from the command line, prints a Benu record's display text
 * and validation errors, and then prints an equality filter on benu_userid, first as text and then
 * as JSON.
 */
using System;
using GlobaleDefinitionen;

namespace Beispiel
{
    /// <summary>
    /// Aufruf: dotnet run --project example -- &lt;userid&gt; &lt;login&gt; &lt;sprache&gt;
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // short.Parse throws if the first argument is missing or is not a number that fits in
            // a short.
            var id = short.Parse(args[0]);
            // This object is created only for its side effect: setting Sprache sets the per-call
            // user language, and the texts printed below use that language.
            var serverParameter = new ServerParameter { Sprache = args[2] };

            var benutzer = new Benu { benu_userid = id, benu_login = args[1], benu_sprache = args[2] };
            Console.WriteLine(benutzer.Anzeigetext);
            Console.WriteLine(benutzer.Error);

            var kriterium = Filterkriterium.FilterkriteriumFuer<Benu>(Filtertyp.And, Operator.Gleich, x => x.benu_userid, id);
            Console.WriteLine(kriterium);
            Console.WriteLine(new JsonSerialisierer().Serialisiere(kriterium));
        }
    }
}
