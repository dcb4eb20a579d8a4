/*
 * Fixes numeric codes as enums: the stages of an inventory, three period kinds, and three separate
 * catalogues of option numbers for the main application, the till and task start parameters. Only
 * a member's integer value carries meaning. Declaration order and regions do not, and renumbering
 * a member changes which option it names. The IOptiService getters take the option number as an
 * int, so a member is passed by casting: for example, (int)Optionen.AktuelleSaison gives 137. The
 * three option enums are distinct types that reuse some numbers, sometimes under other names, so a
 * value must be read with the enum it came from.
 */
namespace GlobaleDefinitionen
{
  using System;

  #region  Die Inventurenetapen
  /// <summary> Die Inventurstufen</summary>
  public enum InstStatusEnum
  {
    /// <summary> Stufe 0 Inventur geöffnet</summary>
    Offen = 0,

    /// <summary> Stufe 2 Sollbestände angelegt</summary>
    Sollbestaende = 2,

    /// <summary> Stufe 4 Filien gezählt </summary>
    Gezaehlt = 4,

    /// <summary> Stufe 6 Gegenstich </summary>
    Abgeglichen = 6,

    /// <summary>
    /// The value 7 ranks this stage after Abgeglichen (6) and before Bewertet (8) in any numeric
    /// comparison of stages. Numbers 1, 3 and 5 have no member, so casting them yields a value that
    /// Enum.IsDefined rejects.
    /// </summary>
    StichtagDurchgefuehrt = 7,

    /// <summary> Stufe 8 bewertet </summary>
    Bewertet = 8,

    /// <summary> Stufe 9 Abgeschlossen</summary>
    Abgeschlossen = 9
    #endregion

  }

  #region  Die Zeiträume
  /// <summary>
  /// Members start at 1, so default(KerZeitraeume), which is the value of any unassigned field of
  /// this type, is 0 and matches none of the three members.
  /// </summary>
  public enum KerZeitraeume
  {
    KerKompakt = 1,
    KerVorjahr = 2,
    KerVariabel = 3
  }
  #endregion

  #region  Die Optionen

  /// <summary>
  /// Die Liste der erlaubten Optionen.
  /// Um einem erneuten Verlust von Optionsnummern 
  /// aus früheren Versionen wollte habe ich mich dazu 
  /// entschlossen statt per Record die Optionen per Enum zu definieren.
  /// </summary>
  public enum Optionen
  {
    /// <summary>
    /// The value type of an option is not recorded here. It follows from which IOptiService getter
    /// the caller hands the number to: HoleIntWert, HoleBoolWert, HoleStringWert or
    /// HoleDateTimeWert, each of which also has a variant with a default value.
    /// </summary>
    DateiPfadFuerBilder = 8,
    PruefungModellAufEindeutigkeit = 20,
    KalkulationsBerechnungsArt = 26,
    PruefungBestellNrAufEindeutigkeit = 28,
    VkWerteInAuswertungenBrutto = 29,
    EkWerteInAuswertungenNetto = 31,
    VorbelegungDerSaisonBeiNeuanlageEinesArtikels = 45,
    ArtikelRabattAufReduzierteWareIstMoeglich = 56,
    BerechnungVonReduzierungen = 58,
    VkSollAlsVkSollChargeUebernehmen = 59,
    SaisonSucheVergangen = 75,
    SaisonSucheZukuenftig = 76,
    FilialBezeichnungImGgAnzeigen = 78,
    NegativVerkaeufeBeiRuecknahmenMoeglich = 80,
    NegativBestandBeiVerkaufMoeglich = 81,
    FilialverschiebungUeberTransferkonto = 82,
    SortierungBestellbrief = 113,
    BerechnungsArtDerKennzahlen = 114,
    RohertragProzent = 116,
    SpeicherungVonPreisaenderungAlsGeplanteAufgaben = 117,
    BuchungenBeiPlanungAbschliessen = 118,
    Etikettenhierarchie = 122,
    Etikettensortierung = 125,
    SortierungArtikelFilter = 130,
    SaisonAltware = 134,
    SaisonStandardware = 135,
    AktuelleSaison = 137,
    ArtikelFormat = 189,
    KasseFtpServer = 310,
    KasseFtpLogin = 311,
    KasseFtpPasswort = 312,
    KassenjournalExportzeitraumInTagen = 317,
    /// <summary>
    /// This member is declared before 350 and 351 although its number is higher, just as 579 comes
    /// before 418 below; the order is irrelevant. A new member needs a number not yet used in this
    /// enum, because a repeated value would make two names alias one value and ToString would show
    /// only one of them.
    /// </summary>
    KassenSchnittstelle = 419,
    Kleinste_Muenzeinheit_f_Vk_Preise = 350,
    Rundung_f_d_kleinste_Muenzeinheit = 351,

    Zugabe_Reduzierungsgrund = 352,

    Neue_Gutscheine_aus_der_Kasse_erzeugen = 355,
    Gutscheinart_fuer_die_Neuanlage_von_Gutscheinen_an_der_Kasse = 356,
    HandelsmarkeStattLieferantAufKassenbonDrucken = 357,
    GutscheinnummernUmZufaelligeZeichenErweitern = 358,
    Gutscheinart_fuer_die_Neuanlage_von_Gutscheinen_aus_Webservice = 359,
    MaximalAufzuladenderGutscheinwert = 360,
    GutscheinGueltigkeitsdauerInTageFurGutscheinWebserviceNeuanlage = 361,
    MaximalEinzuloesenerGutscheinwert = 362,
    MinMaxMengenAutomatischAnlegen = 579,
    KasseBuchtWareneinangAbgangNichts = 418,
    KundenbestellungZahlungsaufteilen = 431,

    LfdNrBeiArtikelnrAenderungZuruecksetzen = 516,
    AbbildungSucheArtikelSpalteWeiteIsVisibale = 517,
    ArtikelBemerkungIsVisible = 518,
    /// <summary>
    /// The numbers 522 to 527 run without gaps, so (int)EigenschaftsBezeichnungWeite + 3 gives 525,
    /// which is EigenschaftsBezeichnungForm. StartTaskOptionen continues the run with 528, which
    /// this enum does not define.
    /// </summary>
    EigenschaftsBezeichnungWeite = 522,
    EigenschaftsBezeichnungErlebnisbereich = 523,
    EigenschaftsBezeichnungAbsatz = 524,
    EigenschaftsBezeichnungForm = 525,
    EigenschaftsBezeichnungSohle = 526,
    EigenschaftsBezeichnungFutter = 527,
    SortierungPmaReport = 542,
    VorbelegungAlsOnlineartikel = 543,
    VorbelegungMarktplaetze = 544,
    SaisonkurseAnwenden = 609,
    VK_Brutto_anzeigen = 614,
    LieferortFuerFiliale0 = 620,
    LieferantenMitTrennzeichenFuerFilialauftrag = 621,

    /// <summary>
    /// These are five consecutive numbers, so property n maps to 699 + n: Kundeneigenschaft3 is 699
    /// + 3 = 702.
    /// </summary>
    Kundeneigenschaft1 = 700,
    Kundeneigenschaft2 = 701,
    Kundeneigenschaft3 = 702,
    Kundeneigenschaft4 = 703,
    Kundeneigenschaft5 = 704,

    SortierungKatalogartikel = 860,
    PreisaktualisierungSortierung = 861,
    NumerischeSortierungDerArtikel = 899,
    NumerischeSortierungDerFurnituren = 968,

    Preiszeile_Sichtbar = 1300,
    GroessenGridSichtbareSpalte = 1301,
    GroessenGridSichtbareGroesse = 1302,

    LetzteAusgewaehlSpaltenDefinition = 1310,
    WarenbewegungsSpaltenDefinition = 1311,
    GGSpaltenEinfaerben = 1312,
    AvwDispoFiliale0Nutzen = 1313,
    AvwSchnellStarten = 1314,
    AvmFilialfilter = 1315,
    RabattModell = 1317,

    GroessenGridMengenVorbelegen = 1350,

    /// <summary>
    /// 2140 is declared before 2100 to 2102 and 2141 after them, so the grouping here follows
    /// topic, not number.
    /// </summary>
    LetzteBearbeiteteArtikelnummer = 2140,
    BilderlisteDefaultLayout = 2100,
    KerlisteDefaultLayout = 2101,
    BilderlisteFilterZusammenfassunganzeigen = 2102,
    ArtikelbildGrossAnzeigen = 2141,

    // Vorgabe Modelle
    DruckJobsVorgabeDispoPlusLieferschein = 2201,
    /// <summary>
    /// The print job defaults span 2201 to 2224 with holes at 2210, 2215, 2216 and 2223, so walking
    /// the range by number reaches values that no member names.
    /// </summary>
    DruckJobsVorgabeDispoPlusKarteikarte = 2202,
    DruckJobsVorgabeDispoPlusEtiketten = 2203,
    DruckJobsVorgabeDispoMinusKarteikarte = 2204,
    DruckJobsVorgabeWareneingangLieferschein = 2205,
    DruckJobsVorgabeWareneingangKarteikarte = 2206,
    DruckJobsVorgabeWareneingangEtiketten = 2207,
    DruckJobsVorgabeStornoWareneingangLieferschein = 2208,
    DruckJobsVorgabeStornoWareneingangKarteikarte = 2209,
    DruckJobsVorgabeZugangLieferschein = 2211,
    DruckJobsVorgabeZugangKarteikarte = 2212,
    DruckJobsVorgabeZugangEtiketten = 2213,
    DruckJobsVorgabeAbgangKarteikarte = 2214,
    DruckJobsVorgabeDispoVerteilungKarteikarte = 2217,
    DruckJobsVorgabeDispoVerteilungEtiketten = 2218,
    DruckJobsVorgabeFilialverscheibungLieferschein = 2219,
    DruckJobsVorgabeFilialverschiebungKarteikarte = 2220,
    DruckJobsVorgabeFilialverschiebungEtiketten = 2221,
    DruckJobsVorgabeDispoVerteilungLieferschein = 2222,
    DruckJobsVorgabeAbgangLieferschein = 2224,

    EtikettenSortierungIposOnline = 2230,
    LetzterEtikettengroessengang = 2231,

    // Etuiketten
    DruckJobProUser = 2242,
    /// <summary>
    /// DruckJobProUser at 2242 and the printer and delivery-note settings at 2244 to 2248 leave
    /// 2243 unused.
    /// </summary>
    DruckJobsDruckerauswahlEtiketten = 2244,
    DruckJobsDruckerauswahlLieferscheine = 2245,
    DruckJobsLieferscheineKopie = 2246,
    DruckJobsLieferscheineSeitenumbruch = 2247,
    DruckJobsLieferscheineSortierung = 2248,

    MaximaleAnzahlArtikelBilderliste = 3050,
    InfoterminalBilderlisteSortiment = 3054,
    BestellbriefMitFilialadressenDrucken = 3055,
    EDI_Eean_Praefix = 3203,
    EdiImportVerfallInTagen = 3207,
    Standardbuchungsfiliale = 3307,

    // Misc
    ShopdatenTextFormatHtml = 3308,
    MerkmalsAenderungen = 3311,
    GroessenMitNegativenBestand = 3314,
    MerkmalBearbeitungFilterNurArtikelMitBild = 3315,
    BuchungsgrundKey = 3316,

    InvEkBruttoKorrigieren = 3320,
    InvZuschlagAufArtikelVerteilen = 3321,
    InvAbschlagAufArtikelVerteilen = 3322,

    // Shop
    MailKontoAuftragsuebersichtAusgewaehlt = 4100,
    MailKontoBeleguebersichtAusgewaehlt = 4101,
    MailKontoRetourenuebersichtAusgewaehlt = 4102,
    MailKontoRetourenAnschreibenKundeAusgewaehlt = 4103,
    PdfAnzeigenInBeleguebersicht = 4104,

    // Admin
    BildPfad = 5000,
    IposTransferpfad = 5002,
    IposBasispfad = 5003,
    IposNl = 5004,
    IposVedes = 5008,
    DatenbankVerschluesselt = 5010,
    QualibetBestellStatusUrl = 5050,
    QualibetBestellPortalUrl = 5051,
    TokenFuerHandelsCockpit = 5052,
    WebKatalogUri = 5055,
    WebKatalogSubjectId = 5056,
    EpServer = 5060,
    EpBenutzer = 5061,
    EpPasswort = 5062,
    EpHttps = 5063,
    EpAktiv = 5064,
    FilialverschiebungUebersichtAnzahlDatensaetze = 5071,
    NegativeMengenBeiFilialverschiebungZulasssen = 5072,
    ZentrallagerUebersichtAnzahlDatensaetze = 5080,
    ZentrallagerLagerplatzPraefix = 5090,

    // Anbieten
    ErstverteilungAktiv = 5120,
    ErstverteilungNachverteilung = 5121,
    NachsortierungVonZentrallager = 5122,
    Sortimentsmanager = 5123,
    FilialverschiebungZwischenFilialen = 5124,
    FilialverschiebungAufZentrallager = 5125,
    AvwVorgangFilialverschiebungAnzeigen = 5126,
    AvwVorgangFilialverschiebungTransferAnzeigen = 5127,
    AvwVorgangWareneingangAnzeigen = 5128,
    VorhandeneArtikelNachsortieren = 5129,
    MindestbestandZentrallager = 5130,
    OffeneVerkaufeLoeschenNach = 5131,
    Erstverteilungsmenge = 5132,
    AuftragsSaisonAenderbar = 5133,
    AnbWareneingangVerteilungDurchfuehren = 5134,
    ErstverteilungLetzteBebuchteFiliale = 5135,
    ArtikelMitBildAnzeigen = 5136,
    AnbOptionswahlFilter = 5138,
    AnzahlDatensaetzeOhneBild = 5140,

    // Aktionspreise
    RabattInArtikelpreiseUebernehmen = 5141,
    RabattAbgelaufenLaden = 5142,
    RabattInLieferantenstammUebernehmen = 5143,
    KundenImportVerfallInTagen = 5170,
    SalesMonitorMitKundendaten = 5200,

    // Vorgangsliste
    Vorgangsfilter_VorgangAuswaehlen = 5280,
    /// <summary>
    /// The filter numbers 5280 to 5287 and 5290 to 5291 are split by AuftragshistorieAuswahl (5288)
    /// and SortimenteSichtbar (5289), so a loop from 5280 to 5291 would also touch those two
    /// non-filter options.
    /// </summary>
    Vorgangsfilter_Dispo = 5281,
    Vorgangsfilter_Wareneingang = 5282,
    Vorgangsfilter_Zugang = 5283,
    Vorgangsfilter_Filialtausch = 5284,
    Vorgangsfilter_Dispotausch = 5285,
    Vorgangsfilter_Etikettendruck = 5286,
    Vorgangsfilter_Nos = 5287,
    AuftragshistorieAuswahl = 5288,
    SortimenteSichtbar = 5289,
    Vorgangsfilter_Nosm = 5290,
    Vorgangsfilter_LagerRetouren = 5291,

    // Inventur
    InventurPreisermittlung = 5500,
    InventurFilialbewertung = 5501,
    InventurAuswertungSortierung = 5502,

    // EAN-Anreicherung
    SonderbehandlungGtin = 5600,

    // Retoure
    RetoureTextZusatzpreise1 = 6000,
    RetoureTextZusatzpreise2 = 6001,
    RetourenFiliale = 6002,
    RetoureBemerkungDrucken = 6003,
    RetoureGutscheinart = 6004,
    RetoureGutscheinPraefix = 6005,
    RetoureArtikelMitBildAnzeigen = 6006,
    RetoureGroessenGridMausButtonWertZaehler = 6007,
    RetoureGroessenGridTastaturWertZaehler = 6008,

    //LOQA AppMarket
    LoqaRetailerId = 7000, 
    LoqaToken = 7001,
    LoqaBasisUrl = 7002,

    //KasseSOF3
    EinzweckgutscheinVerwenden = 8002,

    // Tagesumsatzausgabe
    Tagesumsaetze = 9401,
    TagesumsaetzeLoeschenNach = 9402,
    /// <summary>
    /// This is the largest value of the enum at 9403. The section comments above mark topics only
    /// and have no effect on the numbers.
    /// </summary>
    LimitPlanungBasisDateiPfad = 9403
  }

  /// <summary>
  /// Die Liste der erlaubten Optionen für die Kasse.
  /// Um einem erneuten Verlust von Optionsnummern 
  /// aus früheren Versionen wollte habe ich mich dazu 
  /// entschlossen statt per Record die Optionen per Enum zu definieren.
  /// </summary>
  public enum OptionenKasse
  {
    #region Sortierungen
    /// <summary>
    /// This member matches Optionen.SortierungKatalogartikel in name and number, but matching names
    /// do not imply matching numbers. NumerischeSortierungDerArtikel is 889 here and 899 in
    /// Optionen, while NumerischeSortierungDerFurnituren is 968 in both.
    /// </summary>
    SortierungKatalogartikel = 860,
    NumerischeSortierungDerArtikel = 889,
    #endregion

    #region Bonkopf
    UnterschriftBeiUeberweisungen = 890,
    #endregion

    #region Abschluss

    EinzelbelegnummernDrucken = 906,
    GutscheinnummernDrucken = 907,
    AuswahlBankverbindung = 941,
    KundendatenDrucken = 944,
    ListeAllerAusgabenVorbelegt = 945,
    AusgabekontenAlsSumme = 946,
    KundenBankdatenDrucken = 947,
    VornamenBeimBeraterdruck = 948,
    KreditkartenSummeAufBerichten = 949,
    AnzahlBerichte = 950,
    ReduzierungAusdruckenAls = 951,
    WarengruppenumsaetzeDrucken = 955,
    InformationenDrucken = 961,
    UmsatzsteuerDrucken = 962,
    /// <summary>
    /// Iban (965) is declared before Bic (964); only the values matter.
    /// </summary>
    Iban = 965,
    Bic = 964,
    Bankname = 966,
    NumerischeSortierungDerFurnituren = 968,
    TextBeraterdruck = 969,
    TextKontoauszug = 972,
    UeberschriftBankbegleitdruck = 973,
    KurzerBon = 974,
    KundennameAufLastschriftbon = 976,
    BonlisteVorbelegt = 979,
    #endregion

    #region DSFinV_K
    /// <summary>
    /// 2100 to 2102 are also Optionen.BilderlisteDefaultLayout, KerlisteDefaultLayout and
    /// BilderlisteFilterZusammenfassunganzeigen, so
    /// (OptionenKasse)(int)Optionen.BilderlisteDefaultLayout yields DSFinV_K_QrCode_drucken.
    /// </summary>
    DSFinV_K_QrCode_drucken = 2100,
    TSE_Anbindung = 2101,
    TSE_Laufwerk = 2102,
    TSE_SwissBit_AdminPuk = 2103,
    TSE_SwissBit_AdminPin = 2104,
    TSE_SwissBit_TimeAdminPin = 2105,
    TSE_SwissBit_CredentialSeed = 2106,
    DsFinV_K_Groesse_des_QrCodes = 2107,
    DsFinV_K_Stammdaten_erfolgreich_geprueft_am = 2108,
    DSFinV_K_letzter_Status_beim_TSE_Deltaexport = 2109,
    DSFinV_K_QR_Code_Errorcorretionlevel = 2110,
    Rechner_Hersteller = 2120,
    Rechner_Modell = 2121,
    Rechner_Seriennum_er = 2122,
    Meldung_ausgeben_wenn_Zertifikat_der_TSE_weniger_als_X_Tage_gueltig_ist = 2130,
    Meldung_ausgeben_wenn_weniger_als_X_Siganturen_moeglich_sind = 2131,
    Meldung_ausgeben_wenn_weniger_als_X_Prozent_Speicher_auf_der_TSE_verfuegbar_ist = 2132,
    #endregion
  }

  /// <summary>
  /// Die Liste der erlaubten Startparameter für die Tasks für die Kasse.
  /// Um einem erneuten Verlust von Optionsnummern 
  /// aus früheren Versionen wollte habe ich mich dazu 
  /// entschlossen statt per Record die Optionen per Enum zu definieren.
  /// </summary>
  public enum StartTaskOptionen
  {
    /// <summary>
    /// 3 appears in neither Optionen nor OptionenKasse, so casting it to either of them yields an
    /// unnamed value.
    /// </summary>
    LizenzTyp = 3,
    KalkulationsBerechnungsArt = 26,
    /// <summary>
    /// This member shares 82 with Optionen.FilialverschiebungUeberTransferkonto. Like FormatString
    /// (189, Optionen.ArtikelFormat), it differs only in name, so converting between the enums
    /// works by value but not by name.
    /// </summary>
    UeberTransferkontoBuchen = 82,
    FormatString = 189,
    Kleinste_Muenzeinheit_f_Vk_Preise = 350,
    Rundung_f_d_kleinste_Muenzeinheit = 351,
    LfdNrBeiArtikelnrAenderungZuruecksetzen = 516,
    /// <summary>
    /// This name is spelled differently from Optionen.AbbildungSucheArtikelSpalteWeiteIsVisibale,
    /// yet both are numbered 517. Enum.Parse with one enum's name therefore fails on the other,
    /// while a cast through int maps them.
    /// </summary>
    AbbildungSucheArtikelSpalteWeiteIsVisible = 517,
    ArtikelBemerkungIsVisible = 518,
    EigenschaftsBezeichnungWeite = 522,
    EigenschaftsBezeichnungErlebnisbereich = 523,
    EigenschaftsBezeichnungAbsatz = 524,
    EigenschaftsBezeichnungForm = 525,
    EigenschaftsBezeichnungSohle = 526,
    EigenschaftsBezeichnungFutter = 527,
    EigenschaftsBezeichnungRisiko = 528,
    Kundeneigenschaft1 = 700,
    Kundeneigenschaft2 = 701,
    Kundeneigenschaft3 = 702,
    Kundeneigenschaft4 = 703,
    Kundeneigenschaft5 = 704,
    GroessenGridSichtbareSpalte = 1301,
    GroessenGridSichtbareGroesse = 1302,
    AvwDispoFiliale0Nutzen = 1313,
    EanAnreicherungSichtbar = 1316,
    RabattModell = 1317,
    GroessenGridMengenVorbelegen = 1350,
    S24Aktiv = 3305,
    IposNl = 5004,
    BrowserTabsAnzeigen = 5005,
    UrlFuerIposMvc = 5006,
    NativePrintingAktiv = 5007,
    IposVedes = 5008,
    MitLastschriftArbeiten = 5011,
    ErstverteilungAktiv = 5120,
    /// <summary>
    /// 5139 lies between Optionen.AnbOptionswahlFilter (5138) and AnzahlDatensaetzeOhneBild (5140)
    /// and is defined only in this enum.
    /// </summary>
    AnzahlDatensaetzeMitBild = 5139,
    RetoureTextZusatzpreise1 = 6000,
    RetoureTextZusatzpreise2 = 6001,
    /// <summary>
    /// This is the highest start parameter. The trailing comma lets further members be appended
    /// without touching this line.
    /// </summary>
    BelgischerBelegaufbauACA = 9154,
  }

  #endregion
}
