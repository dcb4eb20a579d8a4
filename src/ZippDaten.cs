/*
 * Holds a byte array in Daten and nothing else.
 */
using System.IO.Compression;

namespace GlobaleDefinitionen
{
    public class ZippDaten
    {
        public byte[] Daten { get; set; }        
    }
}
