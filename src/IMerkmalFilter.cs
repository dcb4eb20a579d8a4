/*
 * Selection state as a pair of flags, selected and not selected.
 */
namespace GlobaleDefinitionen
{
	public interface IMerkmalFilter
	{
		bool Ausgewaehlt { get; set; }
		bool NichtAusgewaehlt { get; set; }
	}
}
