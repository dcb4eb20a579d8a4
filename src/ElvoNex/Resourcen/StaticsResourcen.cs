using System.Globalization;
using System.Resources;
using System.Threading;

namespace ElvoNex.Resourcen
{
	/// <summary>
	/// Die Texte der Bibliothek aus Resourcen.resx, in der Sprache des Benutzers. Ohne Sprache oder
	/// ohne Text in dieser Sprache gelten die Standardtexte.
	/// </summary>
	public static class StaticsResourcen
	{
		private static readonly ResourceManager _ResourceManager =
			new ResourceManager("GlobaleDefinitionen.ElvoNex.Resourcen.Resourcen", typeof(StaticsResourcen).Assembly);

		private static readonly AsyncLocal<string> _BenutzerSprache = new AsyncLocal<string>();

		/// <summary>
		/// Wird von ServerParameter.Sprache gesetzt und gilt je Aufruf, nicht für den ganzen Prozess.
		/// </summary>
		public static string BenutzerSprache
		{
			get { return _BenutzerSprache.Value; }
			set { _BenutzerSprache.Value = value; }
		}

		public static Texte Resourcen { get; } = new Texte();

		public class Texte
		{
			public string this[string schluessel]
			{
				get
				{
					var kultur = string.IsNullOrEmpty(BenutzerSprache) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(BenutzerSprache);
					return _ResourceManager.GetString(schluessel, kultur);
				}
			}
		}
	}
}
