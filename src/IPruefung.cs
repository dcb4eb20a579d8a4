namespace GlobaleDefinitionen
{
  #region  des Interfaces für die Prüfung

  /// <summary> Das Interface für die Prüfungen </summary>
  public interface IPruefung
  {
    /// <summary>
    /// Die Prüfung des im ersammelten Wertes
    /// </summary>
    /// <param name="element">Die Abbildung (Ref. Parameter!)</param>
    /// <param name="propertyName">Das DetailElement</param>
    /// <returns>Die Fehlerklasse</returns>
    FehlerObjekt Pruefe(IAbbildung element, string propertyName);

    /// <summary> Die Liste der FehlerhaftenFelder </summary>
    System.Collections.Generic.List<string> FehlerhafteFelder { get; }

    /// <summary> Der Fehler </summary>
    FehlerObjekt Fehler { get; }

    /// <summary>
    /// Die Prüfung einer kompletten Abbildung
    /// </summary>
    /// <param name="element">Abbildung Element</param>
    /// <returns>FehlerObjekt</returns>
    FehlerObjekt Pruefe(IAbbildung element);
  }
  #endregion
}
