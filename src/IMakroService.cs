/*
 * Macro service that adds entry-level operations to the generic CRUD contract for Makro. Each
 * single entry is addressed by a form name and a macro designation. The same pair is used to load
 * the entry text, delete it, or replace its control data.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
	[ServiceContract]
	public interface IMakroService
		: IImplementation<Makro>
	{
		[OperationContract]
		string LadeMakroEintrag(ServerParameter parameter, string makroFormular, string makroBezeichnung);

		[OperationContract]
		void LoescheMakroEintrag(ServerParameter parameter, string makroFormular, string makroBezeichnung);
		
		[OperationContract]
		void AktualisiereMakroEintrag(ServerParameter parameter, string makroFormular, string makroBezeichnung, string makroControls);

		/// <summary>
		/// Loads macros without their XML content, along with a list of macro designations for a
		/// single form.
		/// </summary>
		[OperationContract]
		ObservableCollection<Makro> LadeOhneXML(ServerParameter serverParameter);

		[OperationContract]
        ObservableCollection<Makro> HoleBezeichungenFuerEinFormular(ServerParameter serverParameter, string makroFormular);
	}
}
