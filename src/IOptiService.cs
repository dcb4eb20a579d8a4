namespace GlobaleDefinitionen
{
  using System;
  using System.ServiceModel;

  /// <summary>
  /// ServiceDefinition Opti
  /// </summary>
  [ServiceContract]
  public interface IOptiService : IImplementation<Opti> 
  {
    /// <summary>
    /// Interne Methode zum Holen eines Int-Wertes aus der Optionsliste
    /// </summary>
    /// <param name="parameter">Die Parameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer</param>
    /// <returns>Der gewünschte Int-Wert</returns>
    [OperationContract(Name = "HoleInt")]
    int HoleIntWert(ServerParameter parameter, int optionsNummer);

    /// <summary>
    /// Interne Methode zum Holen eines Int-Wertes aus der Optionsliste mit Default-Wert
    /// </summary>
    /// <param name="parameter">Die Parameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer</param>
    /// <param name="defaultWert">Der Default-Wert</param>
    /// <returns>Der gewünschte Int-Wert</returns>
    [OperationContract(Name = "HoleIntMitDefault")]
    int HoleIntWertMitDefault(ServerParameter parameter, int optionsNummer, int defaultWert);

    /// <summary>
    /// Interne Methode zum Holen eines string-Wertes aus der Optionsliste.
    /// </summary>
    /// <param name="parameter">Die Serverparameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer.</param>
    /// <returns>Der gewünschte string-Wert.</returns>
    [OperationContract(Name = "HoleString")]
    string HoleStringWert(ServerParameter parameter, int optionsNummer);

    /// <summary>
    /// Interne Methode zum Holen eines string-Wertes aus der Optionsliste.
    /// </summary>
    /// <param name="parameter">Die Serverparameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer.</param>
	/// <param name="defaultWert">Der gewünschte Defaultwert.</param>
    /// <returns>Der gewünschte string-Wert.</returns>
	[OperationContract(Name = "HoleStringMitDefault")]
    string HoleStringWertMitDefault(ServerParameter parameter, int optionsNummer, string defaultWert);

    /// <summary>
    /// Interne Methode zum Holen eines Bool-Wertes aus der Optionsliste
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer.</param>
    /// <returns>Der gewünschte Bool-Wert.</returns>
    [OperationContract(Name = "HoleBool")]
    bool HoleBoolWert(ServerParameter serverParameter, int optionsNummer);

    /// <summary>
    /// Interne Methode zum Holen eines Bool-Wertes aus der Optionsliste
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer.</param>
    /// <param name="defaultWert">Der Default-Wert.</param>
    /// <returns>Der gewünschte Bool-Wert.</returns>
    [OperationContract(Name = "HoleBoolMitDefault")]
    bool HoleBoolWertMitDefault(ServerParameter serverParameter, int optionsNummer, bool defaultWert);

    /// <summary>
    /// Interne Methode zum Holen eines DateTime-Wertes aus der Optionsliste.
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer.</param>
    /// <returns>Der gewünschte DateTime-Wert.</returns>
    [OperationContract(Name = "HoleDateTime")]
    DateTime HoleDateTimeWert(ServerParameter serverParameter, int optionsNummer);

    /// <summary>
    /// Interne Methode zum Holen eines DateTime-Wertes aus der Optionsliste.
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.</param>
    /// <param name="optionsNummer">Die gewünschte Optionsnummer.</param>
    /// <param name="defaultWert">Der Default-Wert.</param>
    /// <returns>Der gewünschte DateTime-Wert.</returns>
    [OperationContract(Name = "HoleDateTimeMitDefault")]
    DateTime HoleDateTimeWertMitDefault(ServerParameter serverParameter, int optionsNummer, DateTime defaultWert);

    /// <summary>
    /// Interne Methode zum Holen einer Options-Abbildung anhand der komma-separierten Keyliste.
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.Benutzername und Datenbankname müssen gefüllt sein</param>
    /// <param name="filterKeyListe">Die gewünschte KeyListe.</param>
    /// <returns>Die gewünschten Abbildungen</returns>
    [OperationContract(Name = "HoleOptionenMitKeyListeFuer")]
    System.Collections.ObjectModel.ObservableCollection<Opti> HoleOptionenMitKeyListeFuer(ServerParameter serverParameter, string filterKeyListe);

    /// <summary>
    /// Interne Methode zum Holen der Default-Optionen anhand der komma-separierten Keyliste.
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.</param>
    /// <param name="filterKeyListe">Die gewünschte KeyListe</param>
    /// <returns>Die gewünschten Abbildungen</returns>
    [OperationContract(Name = "HoleDefaultOptionenMitKeyListeFuer")]
    System.Collections.ObjectModel.ObservableCollection<Opti> HoleDefaultOptionenMitKeyListeFuer(ServerParameter serverParameter, string filterKeyListe);

    /// <summary>
    /// Interne Methode zum Speichern neuer Options.
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.Benutzername und Datenbankname müssen gefüllt sein!</param>
    /// <param name="element">Die neue Option.</param>
    [OperationContract(Name = "SpeichereNeueOption")]
    FehlerObjekt SpeichereNeueOption(ServerParameter serverParameter, Opti element);

    /// <summary>
    /// Interne Methode zum Speichern neuer Options für die Anzeige und Verwendung als Default-Wert.
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter.Benutzername und Datenbankname müssen gefüllt sein!</param>
    /// <param name="element">Die neue Option.</param>
    [OperationContract(Name = "SpeichereFuerDefault")]
    FehlerObjekt SpeichereFuerDefault(ServerParameter serverParameter, Opti element);

    /// <summary>
    /// Holt die Einstellungen für einen Benutzer aus dem ISV-Bereich
    /// </summary>
    /// <param name="domainLogin">Der Benutzername</param>
    /// <param name="isvr">Die Mandantenkennung</param>
    /// <returns>Die Einstellungen je Optionsnummer</returns>
    System.Collections.Generic.Dictionary<int, bool> HoleEinstellungenFuerDomainlogin(string domainLogin, Isvr isvr = null);
  }
}
