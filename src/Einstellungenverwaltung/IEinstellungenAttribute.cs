namespace GlobaleDefinitionen.Einstellungenverwaltung
{
  using System.Runtime.Serialization;

  /// <summary>
  /// Interface für die Abbildung Einstellung
  /// </summary>
  public interface IEinstellungenAttribute
  {
    /// <summary>Der Anzeigetext des Attributes </summary>
    [IgnoreDataMember] string AttributAnzeigeText { get; }
  }
}
