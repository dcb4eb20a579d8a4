/*
 * Holds two string constants with licensing information for the List & Label reporting component.
 */
namespace GlobaleDefinitionen
{
	public class ListAndLabelKonfiguration
	{
		public const string LicensingInfo = "<LISTANDLABEL_LICENSING_INFO>";
		public const string LicensingInfoLL28 = "<LISTANDLABEL28_LICENSING_INFO>";
	}
}
