using System;
using System.Collections.Generic;
using System.ComponentModel;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
	/// <summary>
	/// Base contract for table records, combining an identity dictionary, a change status and
	/// change notification.
	/// </summary>
	public interface IAbbildung : IAbbildungBasis, INotifyPropertyChanged, IDataErrorInfo
	{
		/// <summary>
		/// This maps column names to key values, and a key made of several columns has one entry
		/// per column.
		/// </summary>
		Dictionary<string, object> ID { get; }
		ElementStatus Status { get; set; }
		/// <summary>
		/// Jeder Eintrag hat eine Mandantenzugehörigkeit. Die wird von der Datenbank ermittelt.
		/// </summary>
		byte Mandant { get; set; }

		/// <summary>
		/// Die Funktion ist für alle Bilder auf Tabellen gleich. Der Download gibt nur Bilder im Status Unveraendert zurück. 
		/// Bilder im Status ungleich Unveraendert sind noch nicht in die DB geschrieben. Es werden entweder (ein) Update, 
		/// Insert-Daten von der DB zurückgegeben.
		/// In der Listandlabel-Context.cs werden noch Bilder in der Prozedurmethode und auch auf der Tabelle abgefragt.
		/// Hier wird nicht das Download- any sondern nicht das Unveraendert- any abgefragt. LL legt die Context-Objekte
		/// je nach Prozedurauswahl mit Properties an oder nicht. Die Properties liegen dann wiederum entweder in der Liste im
		/// Statu Veraendert und/oder Hinzugefuegt vor.
		/// </summary>
		Func<Dictionary<string, object>, Type, IAbbildung> Suchen { get; set; }
		bool Ausgewaehlt { get; set; }
		bool NichtAusgewaehlt { get; set; }

		/// <summary>
		/// This sets the selection without raising PropertyChanged, for example for bulk updates.
		/// </summary>
		void SetzeAusgewaehltOhnePropertyChanged(bool ausgewaehlt);
	}
}
