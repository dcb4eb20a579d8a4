namespace GlobaleDefinitionen.Interfaces
{
  using System;
  using System.ComponentModel.DataAnnotations;

  /// <summary>
  /// Interface AbbildungBasis
  /// </summary>
  public interface IAbbildungBasis : System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary> Wird die Kennzeichen_. </summary>
    IComparable Kennzeichen { get; }

    /// <summary> Wird die Kennzeichen-Text. </summary>
    string Kennzeichentext { get; }

    /// <summary> Wird dieser Key </summary>
    Object Schluessel { get; }

    /// <summary> Wird die Abbildung Bezeichnung_. </summary>
    string Bezeichnung { get; }

    /// <summary> Wird der Anzeigetext. </summary>
    string Anzeigetext { get; }

    /// <summary>
    /// Methode für die aktualisierung
    /// </summary>
    /// <param name="serverParameter">Die Serverparameter</param>
    void AktualisiereZuletztgeaendert(ServerParameter serverParameter);
  }

}
