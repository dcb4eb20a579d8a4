namespace GlobaleDefinitionen
{
  using System.ComponentModel.DataAnnotations;

  /// <summary>
  /// ServiceDefinition VerzeichnisHochlader
  /// </summary>
  public interface IVerzeichnisHochlader
  {
    /// <summary> Die automatische Extension </summary>
    string DateiExtension { get; set; }

    /// <summary>
    /// Die Lade-Methode
    /// </summary>
    /// <param name="parameter">Server Parameter.</param>
    /// <param name="verzeichnis">Zu lesendes Verzeichnis</param>
    void LadeVerzeichnisHoch(ServerParameter parameter, string verzeichnis);
  }
  
  /// <summary>
  /// ServerianzeigeInterface StandardImportZeile
  /// </summary>
  public interface IStandardImportZeile 
  {
    /// <summary> Die Originale Datei </summary>
    string Original { get; set; }

    /// <summary> Die fehlermeldungen </summary>
    string Fehler { get; set; }
  }
}
