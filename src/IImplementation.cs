/*
 * Generic WCF service contract for loading, searching, saving and deleting elements of type T1.
 * Every operation except the first takes the caller's ServerParameter. Read operations return an
 * ObservableCollection. Write and delete operations return a FehlerObjekt instead of throwing.
 * Filtered variants take a list of Filterkriterium. Search variants cap results with
 * maximaleAnzahlTreffer.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
	[ServiceContract]
	public interface IImplementation<T1>
	{
		/// <summary>
		/// This method has no OperationContract, so WCF does not expose it to service clients. Only
		/// local code can hand the implementation its IDbZugriff this way.
		/// </summary>
		void InitialisiereImplementation(ElvoNex.Datenzugriff.IDbZugriff dbZugriff);

		[OperationContract]
		ObservableCollection<T1> HoleAlle(ServerParameter parameter);

		[OperationContract]
		ObservableCollection<T1> HoleKurzliste(ServerParameter parameter);

		[OperationContract]
		FehlerObjekt Speichere(ServerParameter parameter, T1 element);

		[OperationContract]
		FehlerObjekt SpeichereOderAktualisiere(ServerParameter parameter, T1 element, IList<Filterkriterium> filterkriterien);

		[OperationContract]
		FehlerObjekt SpeichereListe(ServerParameter parameter, IList<T1> liste);

		[OperationContract]
		FehlerObjekt Loesche(ServerParameter parameter, T1 element);

		[OperationContract]
		FehlerObjekt LoescheFuerFilter(ServerParameter parameter, IList<Filterkriterium> filterkriterien);

		[OperationContract]
		ObservableCollection<T1> HoleAlleFuerFilter(ServerParameter parameter, IList<Filterkriterium> filterkriterien);

		[OperationContract]
		ObservableCollection<T1> HoleSuchergebnis(ServerParameter parameter, string suchText, int maximaleAnzahlTreffer);

		[OperationContract]
		ObservableCollection<T1> HoleSuchergebnisMitFilter(ServerParameter parameter, string suchText, int maximaleAnzahlTreffer, string filter);
	}
}
