namespace GlobaleDefinitionen
{
  #region  des Enums für den Rechnungsstatus
  /// <summary> Die Typen der Rechnungsstatus</summary>
  public enum Rechnungsstatus
  {
    /// <summary> Rechnungsstatus 0 Rechnung ist geöffnet</summary>
    Offen = 0,

    /// <summary> Rechnungsstatus 6 Rechnung ist zugeordnet</summary>
    Zugeordnet = 6,

    /// <summary> Rechnungsstatus 8 Rechnungszeile ist teilweise abgeglichen </summary>
    TeilweiseAbgeglichen = 8,

    /// <summary> Rechnungsstatus 9 Rechnungszeile ist abgeglichen </summary>
    Abgeglichen = 9,

    /// <summary> Rechnungsstatus 10 Rechnung ist storniert </summary>
    Storniert = 10
  }
  #endregion

  #region  Konfigurationstyp
  /// <summary> Die Verbindungsarten des Mailservers </summary>
  public enum MailserverVerbindungsart
  {
    /// <summary>
    /// Only the first member has an explicit value. Smtp, Imap and Pop3 get 1, 2 and 3 from their
    /// position, so inserting a member shifts every stored value after it.
    /// </summary>
    NichtDefiniert = 0,
    Smtp,
    Imap,
    Pop3
  }
  #endregion

  #region  Verschlüsselungsart
  /// <summary> Die Typen Verschlüsselungsarten </summary>
  public enum MailServerVerschluesselungsarten
  {
    /// <summary>
    /// Values are implicit: 0, 1, 2. default(MailServerVerschluesselungsarten) is therefore
    /// KeineVerschluesselung, and reordering changes the meaning of stored numbers.
    /// </summary>
    KeineVerschluesselung,
    SslVerschluesselung,

    /// <summary>Wird in der neue Version von MIMIKit nicht mehr unterstützt </summary>
    TlsVerschluesselung
  }
  #endregion
}
