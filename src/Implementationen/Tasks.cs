namespace Implementationen
{
  /// <summary> Enumeration für Tasks.Die Enums geben die gewünschten Tasks an. </summary>
  public enum Tasks
  {
    /// <summary> NOS f. Warenbestand: XML ins System laden; wird nach All_Messages offizieller Standard </summary>
    Nos = 1,

    /// <summary> Orders Response: XML ins System laden; wird nach All_Messages offizieller Standard </summary>
    OrdRsp = 2,

    /// <summary> Artikelstammdaten EDIFACT: ins System laden </summary>
    Edifact = 3,

    /// <summary> Webservice: Artikelstammlisten-Batch-Abruf gestartet vom Schaufenster </summary>
    WsArtikelstamm = 4,

    /// <summary> Artikelstammdaten Hochziehen von per FTP abgelegten PRICAT.TXT-Dateien zentral </summary>
    FtpPricatDownload = 5,

    /// <summary> Zast aktualisieren </summary>
    ZastAktualisieren = 6,

    /// <summary> EK-Set </summary>
    EkSet = 7,

    /// <summary> Bilder laden aus Ordner auf EG, Profoto bzw Zentrallizenz; letzteres von dieser aus per HTTP,
    /// FTP oder NFS aus den drei vorherigen Ordnern </summary>
    BildDownload = 8,

    /// <summary> Spezieller Umsatzexport </summary>
    UmsatzExportSport2000 = 9,

    /// <summary> Standard-Kunden-CSV-Import </summary>
    Kundenimport = 10,

    /// <summary> SalesMonitor-Report </summary>
    SalesMonitor = 11,

    /// <summary> SCHAUFENSTER Stammdaten-Import </summary>
    SchaufensterImport = 12,

    /// <summary> SCHAUFENSTER Ordersres-Export </summary>
    SchaufensterExport = 13,

    /// <summary> SCHAUFENSTER Abruf allgemein </summary>
    SchaufensterAbruf = 14,

    /// <summary> Artikel-Export lokal zu einem bestimmten Zeitpunkt morgens </summary>
    Export = 15,

    /// <summary> Liste der Schaufensterartikel an einem lokalen Zeitpunkt morgens abrufen </summary>
    KatalogAbruf = 16,

    /// <summary> Manuell erstellte Artikel exportieren lokal zu einem bestimmten Zeitpunkt morgens </summary>
    ExportManuelleArtikel = 17,

    /// <summary> nach 2 Wochen automatisches Schaufenster-Löschen bestimmter Daten </summary>
    WsDatenEntfernen = 18,

    /// <summary> Artikelstammdaten Hochziehen von per FTP abgelegten PRICAT.TXT-Dateien lokal </summary>
    CsvPricatDownload = 19,

    /// <summary> Verschiffungsanlieferung EDI </summary>
    DesAdv = 20,

    /// <summary> Invoic EDI </summary>
    Invoic = 21,

    /// <summary> S24 - Sonderimport</summary>
    S24Import = 22,

    /// <summary> S24 - Sonderexport</summary>
    S24Export = 23,

    /// <summary> S24 - DeltaExport</summary>
    S24ExportDelta = 24,

    /// <summary> Orders Response via FTP: XML ins System laden; wird nach All_Messages offizieller Standard </summary>
    FunOrdRsp = 25,

    /// <summary> Verschiffungsanlieferung EDI via FtP</summary>
    FunDesAdv = 26,

    /// <summary> Schaufenster-Generierung </summary>
    ElvoNexSchaufensterExport = 27,

    /// <summary> CSV-Import für Touristikdaten, u.a. Flugtransfers, Reisen-Change-Mail und Unterkünfte-Export </summary>
    TdImport = 28,

    /// <summary> Sales-Report für Touristikdaten </summary>
    TdSalesReport = 29,

    /// <summary>Sabu-Export</summary>
    SabuExport = 30,

    /// <summary>Sabu-DeltaExport</summary>
    SabuDeltaExport = 31,

    /// <summary>Qualibet-Benutzer via TCP anlegen</summary>
    QualibetBenutzerAnlage = 32,

    /// <summary>Ep-Aktualisierungen</summary>
    EpAktualisierung = 33,

    /// <summary>Simba-Export via FTP</summary>
    SimbaExport = 34,

    /// <summary>Seak-Import via FTP</summary>
    SeakImport = 35,

    /// <summary>Seak-Export via FTP</summary>
    SeakExport = 36,

    /// <summary>Zukunftspreise-Export via FTP</summary>
    ZukunftpreiseExport = 37,

    /// <summary>Fotobox-Import via FTP</summary>
    PhotoboxImport = 38,

    /// <summary>Katalogabruf-Hybris</summary>
    KatalogAbrufHybris = 39,

    /// <summary>Masken+Shopstandardimport</summary>
    KdimStandardimport = 40,

    /// <summary>Ausführung einer bestimmten Reihe von Scripten aus einem Ordner</summary>
    SqlSkripte = 41,

    /// <summary>Tagesumsatz-Export per FTP</summary>
    TagesumsatzExport = 42,

    /// <summary>Aktionspreisdateien von Lieferanten einlesen und live einfügen</summary>
    AktionspreiseImport = 43,

    /// <summary>Task, um alte Transfers zu löschen</summary>
    AlteTransfersLoeschen = 44,

    /// <summary>Order über Shopfair24 herausschreiben</summary>
    Shopfair24Export = 45,

    /// <summary>Artikel- und KonSa-Import via Shopfair24</summary>
    Shopfair24Import = 46,

    /// <summary>Order über Shopfair24 deltaherausschreiben</summary>
    Shopfair24ExportDelta = 47,

    /// <summary>Neue Bilder-Dateien per http in die Pool-Datenbank hinterlegen.</summary>
    NeueBilderHochladen = 48,

    /// <summary> Zalando-Export</summary>
    ZalandoExport = 49,

    /// <summary> Vedes-Langtext-Import</summary>
    VedesLangtextImport = 50,

    /// <summary>Katalogabruf für Ecc</summary>
    KatalogabrufEcc = 51,

    /// <summary>Anlage der Artikel nach Katalogabruf für Ecc</summary>
    KataloganlageEcc = 52,

    /// <summary>Katalogabruf für BTE (Demo, noch ohne Import)</summary>
    KatalogabrufBte = 53,

    /// <summary>BTE Order response</summary>
    BteOrdRsp = 54,

    /// <summary>BTE Verschiffungsanlieferung</summary>
    BteDesAdv = 55,

    /// <summary>Aktualisiert das Sortimentskennzeichen in Stammartikel+Shopartikel</summary>
    SortimentkennzeichenAktualisieren = 56,

    /// <summary>Datenexport für LOQA App</summary>
    LoqaAppDatenexport = 57,

    /// <summary>Katalogabruf via FTP für BTE (Demo, noch ohne Import)</summary>
    KatalogFtpAbrufBte = 58,
  }
}
