/*
 * Minimal contract for any entity that belongs to a client number.
 */
namespace GlobaleDefinitionen
{
	public interface IEntitaet
	{
		byte Mandant { get; set; }
	}
}
