/*
 * Turns objects into JSON text and back with DataContractJsonSerializer over UTF-8 memory streams,
 * building a new serializer on each call from the static type T.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace GlobaleDefinitionen
{
    public class JsonSerialisierer : IJsonSerialisierer
    {
        /// <summary>
        /// Streams and serializer come from internal delegates, so other code in the assembly can
        /// replace how they are created.
        /// </summary>
        internal Func<MemoryStream> MemoryStreamSerialisierung = (() => new MemoryStream());
        internal Func<byte[], MemoryStream> MemoryStreamDeSerialisierung = (json => new MemoryStream(json));
        internal Func<Type, DataContractJsonSerializer> DataContractJsonSerializer = (type => new DataContractJsonSerializer(type));
        public string Serialisiere<T>(T objekt)
        {
            var stream = MemoryStreamSerialisierung();
            var serializer = DataContractJsonSerializer(typeof(T));
            serializer.WriteObject(stream, objekt);
            // GetBuffer returns the whole internal buffer, which can be longer than the data
            // written; Position marks the end of the JSON, e.g. 40 bytes written into a 256-byte
            // buffer decode only those 40.
            var retVal = Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Position);
            stream.Close();
            return retVal;
        }

        public T DeSerialisiere<T>(string jsonString)
        {
            var stream = MemoryStreamDeSerialisierung(Encoding.UTF8.GetBytes(jsonString));
            var serializer = DataContractJsonSerializer(typeof(T));
            var retVal = (T)serializer.ReadObject(stream);
            stream.Close();
            return retVal;
        }
    }
}
