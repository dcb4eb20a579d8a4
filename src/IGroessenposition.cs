/*
 * Read-only pair of a size key and a quantity.
 */
namespace GlobaleDefinitionen
{
	public interface IGroessenposition
	{
		int Key { get; }
		int Menge { get; }
	}
}
