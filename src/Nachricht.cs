/*
 * Wraps one text string in a public, writable field.
 */
namespace GlobaleDefinitionen
{
    public class Nachricht
    {
        public string Text;

        public Nachricht(string nachricht)
        {
            Text = nachricht;
        }
    }
}
