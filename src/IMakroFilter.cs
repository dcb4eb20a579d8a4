/*
 * Names a macro by its designation and the form it belongs to.
 */
namespace GlobaleDefinitionen
{
	public interface IMakroFilter
	{
		string makro_bezeichnung { get; set; }
		string makro_formular { get; set; }
	}
}
