/*
 * Converts any object to a JSON string and a JSON string back to the requested type.
 */
namespace GlobaleDefinitionen
{
	public interface IJsonSerialisierer
	{
		string Serialisiere<T>(T objekt);
		T DeSerialisiere<T>(string jsonString);
	}
}
