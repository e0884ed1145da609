/*
 * Defines the set of report parameter keys that cross the service boundary as a WCF data contract.
 * Each member carries an explicit integer value and a System.ComponentModel description string.
 * Every member is marked [EnumMember] with no Value, so DataContractSerializer writes and reads
 * the member name itself. The name is therefore the wire form, while the integer only matters for
 * casts and comparisons inside a process. Description strings are ignored by the serializer and
 * can only be reached through reflection or TypeDescriptor. Values fall into two numbered ranges,
 * 2 to 124 and 1000 to 1103, each with gaps.
 */
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Without an explicit Name or Namespace, the contract name is taken from the type name and the
    /// contract namespace from the CLR namespace. Renaming the enum or moving it to another
    /// namespace therefore changes what both sides of the service expect, even if no member
    /// changes. Only members marked [EnumMember] belong to the contract, so a value cast from an
    /// integer that matches no member cannot be serialized and makes DataContractSerializer throw.
    /// </summary>
    [DataContract]
    public enum EParametrRaportu
    {
        /// <summary>
        /// The lowest value is 2, and no member has 0 or 1. The default of the type,
        /// default(EParametrRaportu), is 0. An uninitialised field or variable of this type
        /// therefore holds a value outside the contract, and sending it through the service fails
        /// during serialization rather than arriving as some member. For example, a data contract
        /// property left unset and serialized as 0 throws instead of being written as EPRNumerKanc.
        /// </summary>
        [EnumMember]
        [Description("NumerKanc")]
        EPRNumerKanc = 2,

        [EnumMember]
        [Description("Sporzadzil")]
        EPRSporzadzil = 3,

        [EnumMember]
        [Description("UwagiDoUdzialow")]
        EPRUwagiDoUdzialow = 4,

        [EnumMember]
        [Description("UwagiDoPrzedm")]
        EPRUwagiDoPrzedm = 5,

        [EnumMember]
        [Description("DaneOsFiz")]
        EPRDaneOsFiz = 6,

        [EnumMember]
        [Description("ZlecNr")]
        EPRZlecNr = 7,

        [EnumMember]
        [Description("TabelaPrzedmOdNowej")]
        EPRTabelaPrzedmOdNowej = 8,

        [EnumMember]
        [Description("NumeryStron")]
        EPRNumeryStron = 9,

        [EnumMember]
        [Description("LbaKopii")]
        EPRLbaKopii = 10,

        [EnumMember]
        [Description("Klauzula")]
        EPRKlauzula = 11,

        [EnumMember]
        [Description("UzWWierszu")]
        EPRUzWWierszu = 12,

        [EnumMember]
        [Description("SumaPow")]
        EPRSumaPow = 13,

        [EnumMember]
        [Description("ZestawGrunt")]
        EPRZestawGrunt = 14,

        /// <summary>
        /// EPRTytul is 16 because 15 is skipped. Casting 15 to this enum gives a value that is not
        /// a member, so Enum.IsDefined returns false for it, and serializing it through the
        /// contract throws.
        /// </summary>
        [EnumMember]
        [Description("Tytul")]
        EPRTytul = 16,

        [EnumMember]
        [Description("PodTytul")]
        EPRPodTytul = 17,

        [EnumMember]
        [Description("UwagiDodatk")]
        EPRUwagiDodatk = 18,

        [EnumMember]
        [Description("DaneInst")]
        EPRDaneInst = 19,

        [EnumMember]
        [Description("ZmienioneG")]
        EPRZmienioneG = 20,

        [EnumMember]
        [Description("ZmienioneB")]
        EPRZmienioneB = 21,

        [EnumMember]
        [Description("ZmienioneL")]
        EPRZmienioneL = 22,

        [EnumMember]
        [Description("KlasouzytOdNowejStr")]
        EPRKlasouzytOdNowejStr = 23,

        [EnumMember]
        [Description("Druk1Str")]
        EPRDruk1Str = 24,

        [EnumMember]
        [Description("Uwagi")]
        EPRUwagi = 25,

        [EnumMember]
        [Description("Sprawdzil")]
        EPRSprawdzil = 26,

        /// <summary>
        /// EPRDrukKlauzuli jumps to 29, leaving 27 and 28 unassigned after EPRSprawdzil at 26. The
        /// same rule applies as for the other gaps: a cast from either number gives a value outside
        /// the contract.
        /// </summary>
        [EnumMember]
        [Description("DrukKlauzuli")]
        EPRDrukKlauzuli = 29,

        [EnumMember]
        [Description("UwagiDoJR")]
        EPRUwagiDoJR = 30,

        [EnumMember]
        [Description("InneDok")]
        EPRInneDok = 31,

        [EnumMember]
        [Description("ZmienionePodm")]
        EPRZmienionePodm = 32,

        [EnumMember]
        [Description("OpisZmiany")]
        EPROpisZmiany = 33,

        [EnumMember]
        [Description("UzWKolumnie")]
        EPRUzWKolumnie = 34,

        [EnumMember]
        [Description("DrukWykonania")]
        EPRDrukWykonania = 35,

        [EnumMember]
        [Description("MiejNaPiecz")]
        EPRMiejNaPiecz = 36,

        [EnumMember]
        [Description("InneDokWlsWldPodm")]
        EPRInneDokWlsWldPodm = 37,

        [EnumMember]
        [Description("InneDokPodstZmPrzedm")]
        EPRInneDokPodstZmPrzedm = 38,

        [EnumMember]
        [Description("InneDokOperatPrzedm")]
        EPRInneDokOperatPrzedm = 39,

        [EnumMember]
        [Description("InneDokWlsWldPrzedm")]
        EPRInneDokWlsWldPrzedm = 40,

        [EnumMember]
        [Description("InneDokInnePrzedm")]
        EPRInneDokInnePrzedm = 41,

        [EnumMember]
        [Description("CzyDekret1945")]
        EPRCzyDekret1945 = 42,

        [EnumMember]
        [Description("OznNieruch")]
        EPROznNieruch = 43,

        [EnumMember]
        [Description("OpisNieruch")]
        EPROpisNieruch = 44,

        [EnumMember]
        [Description("UkrycPieczec")]
        EPRUkrycPieczec = 45,

        [EnumMember]
        [Description("UwagiDoPodm")]
        EPRUwagiDoPodm = 46,

        [EnumMember]
        [Description("SporzadzonoDlaImieNazwisko")]
        EPRSporzadzonoDlaImieNazwisko = 47,

        [EnumMember]
        [Description("SporzadzonoDlaUlica")]
        EPRSporzadzonoDlaUlica = 48,

        [EnumMember]
        [Description("SporzadzonoDlaKodMiejscowosc")]
        EPRSporzadzonoDlaKodMiejscowosc = 49,

        [EnumMember]
        [Description("DrukPesel")]
        EPRDrukPesel = 50,

        [EnumMember]
        [Description("DrukNip")]
        EPRDrukNip = 51,

        [EnumMember]
        [Description("DrukAdresu")]
        EPRDrukAdresu = 52,

        [EnumMember]
        [Description("DrukDokTozs")]
        EPRDrukDokTozs = 53,

        [EnumMember]
        [Description("DrukujDoArow")]
        EPRDrukujDoArow = 54,

        [EnumMember]
        [Description("ZaokrPrzedSuma")]
        EPRZaokrPrzedSuma = 55,

        [EnumMember]
        [Description("CzyNazwaOrganuWydajacegoDokument")]
        EPRCzyNazwaOrganuWydajacegoDokument = 56,

        [EnumMember]
        [Description("CzyDrukowacKlasouzytki")]
        EPRCzyDrukowacKlasouzytki = 57,

        [EnumMember]
        [Description("CzyDrukowacKW")]
        EPRCzyDrukowacKW = 58,

        [EnumMember]
        [Description("CzyDrukowacZestawienieZmianWedlugTypowZmian")]
        EPRCzyDrukowacZestawienieZmianWedlugTypowZmian = 59,

        [EnumMember]
        [Description("CzyDrukowacZestawienieZmianWedlugStanowZmian")]
        EPRCzyDrukowacZestawienieZmianWedlugStanowZmian = 60,

        /// <summary>
        /// EPRCzyUkrycAdresyDodatkowe is 62 because 61 is skipped after
        /// EPRCzyDrukowacZestawienieZmianWedlugStanowZmian at 60. From here the first range runs
        /// without further gaps up to 124.
        /// </summary>
        [EnumMember]
        [Description("CzyUkrycAdresyDodatkowe")]
        EPRCzyUkrycAdresyDodatkowe = 62,

        [EnumMember]
        [Description("CzyUkrycKartotekeBudynkow")]
        EPRCzyUkrycKartotekeBudynkow = 63,

        [EnumMember]
        [Description("CzyDrukowacPrzedrostekKWprzyNrKWjr")]
        EPRCzyDrukowacPrzedrostekKWprzyNrKWjr = 64,

        [EnumMember]
        [Description("UwagiDoBudynkow")]
        EPRUwagiDoBudynkow = 65,

        [EnumMember]
        [Description("ZmianaDanychPodmEwid")]
        EPRZmianaDanychPodmEwid = 66,

        [EnumMember]
        [Description("ZmianaDanychEwidOsob")]
        EPRZmianaDanychEwidOsob = 67,

        [EnumMember]
        [Description("ZmianaDanychEwidJednOrganiz")]
        EPRZmianaDanychEwidJednOrganiz = 68,

        [EnumMember]
        [Description("ZmianaDanychEwidOrganow")]
        EPRZmianaDanychEwidOrganow = 69,

        [EnumMember]
        [Description("ZmianaDanychEwidDzialek")]
        EPRZmianaDanychEwidDzialek = 70,

        [EnumMember]
        [Description("ZmianaDanychEwidBudynkow")]
        EPRZmianaDanychEwidBudynkow = 71,

        [EnumMember]
        [Description("ZmianaDanychEwidLokali")]
        EPRZmianaDanychEwidLokali = 72,

        [EnumMember]
        [Description("PozostaleDzialkiBud")]
        EPRPozostaleDzialkiBud = 73,

        [EnumMember]
        [Description("DrukowacAdnotacje")]
        EPRDrukowacAdnotacje = 74,

        [EnumMember]
        [Description("UkrycDateIDaneOsoby")]
        EPRUkrycDateIDaneOsoby = 75,

        [EnumMember]
        [Description("UkrycKartotekeBud")]
        EPRUkrycKartotekeBud = 76,

        [EnumMember]
        [Description("UwagiDoDzialek")]
        EPRUwagiDoDzialek = 77,

        [EnumMember]
        [Description("ZmKolejnWlsWldDzierz")]
        EPRZmKolejnWlsWldDzierz = 78,

        [EnumMember]
        [Description("TylkoZmienioneUwls")]
        EPRTylkoZmienioneUwls = 79,

        [EnumMember]
        [Description("TylkoZmienioneUwld")]
        EPRTylkoZmienioneUwld = 80,

        [EnumMember]
        [Description("TylkoZmienioneUdz")]
        EPRTylkoZmienioneUdz = 81,

        [EnumMember]
        [Description("PogrubicWybrane")]
        EPRPogrubicWybrane = 82,

        [EnumMember]
        [Description("PogrubicWybraneBud")]
        EPRPogrubicWybraneBud = 83,

        [EnumMember]
        [Description("UkryjWspPktGr")]
        EPRUkryjWspPktGr = 84,

        [EnumMember]
        [Description("SumaPowWszDzialek")]
        EPRSumaPowWszDzialek = 85,

        [EnumMember]
        [Description("RozpocznijObrebOdNowejStrony")]
        EPRRozpocznijObrebOdNowejStrony = 86,

        [EnumMember]
        [Description("NieDrukujSprawdzil")]
        EPRNieDrukujSprawdzil = 87,

        [EnumMember]
        [Description("SygnaturyNa2Str")]
        EPRSygnaturyNa2Str = 88,

        [EnumMember]
        [Description("DrukujBudynkiZDigitalizacji")]
        EPRDrukujBudynkiZDigitalizacji = 89,

        [EnumMember]
        [Description("ZawDlaKW")]
        EPRZawDlaKW = 90,

        [EnumMember]
        [Description("DrukAdnPow")]
        EPRDrukAdnPow = 91,

        [EnumMember]
        [Description("TylkoWybrPodm")]
        EPRTylkoWybrPodm = 92,

        [EnumMember]
        [Description("OgrDoBlednychDzialek")]
        EPROgrDoBlednychDzialek = 93,

        [EnumMember]
        [Description("UkryjWspBud")]
        EPRUkryjWspBud = 94,

        [EnumMember]
        [Description("UkryjWspZalUz")]
        EPRUkryjWspZalUz = 95,

        [EnumMember]
        [Description("UkryjWspZalKkl")]
        EPRUkryjWspZalKkl = 96,

        [EnumMember]
        [Description("PominJRBezZmian")]
        EPRPominJRBezZmian = 97,

        [EnumMember]
        [Description("ZaokrPowLokDoMetraKw")]
        EPRZaokrPowLokDoMetraKw = 98,

        [EnumMember]
        [Description("NrPolroczaDatTransakcjiWycen")]
        EPRNrPolroczaDatTransakcjiWycen = 99,

        [EnumMember]
        [Description("RokDatTransakcjiWycen")]
        EPRRokDatTransakcjiWycen = 100,

        [EnumMember]
        [Description("JednEwidTransakcjiWycen")]
        EPRJednEwidTransakcjiWycen = 101,

        [EnumMember]
        [Description("DrukujDoklZgodnieZBaza")]
        EPRDrukujDoklZgodnieZBaza = 102,

        [EnumMember]
        [Description("DrukujBezKorekt")]
        EPRDrukujBezKorekt = 103,

        [EnumMember]
        [Description("PokazHipoteki")]
        EPRPokazHipoteki = 104,

        [EnumMember]
        [Description("UkryjCzolowki")]
        EPRUkryjCzolowki = 105,

        [EnumMember]
        [Description("UdzialyZwiazJRL")]
        EPRUdzialyZwiazJRL = 106,

        [EnumMember]
        [Description("UdzialyZwiazJRG")]
        EPRUdzialyZwiazJRG = 107,

        [EnumMember]
        [Description("InneDokPodstWlsPodm")]
        EPRInneDokPodstWlsPodm = 108,

        [EnumMember]
        [Description("UkryjOznaczeniaKKLUZG")]
        EPRUkryjOznaczeniaKKLUZG = 109,

        [EnumMember]
        [Description("UkryjOznaczeniaKlasouzytkow")]
        EPRUkryjOznaczeniaKlasouzytkow = 110,

        [EnumMember]
        [Description("DrukPrzedmDzierz")]
        EPRDrukPrzedmDzierz = 111,

        [EnumMember]
        [Description("ZmienioneDzierz")]
        EPRZmienioneDzierz = 112,

        [EnumMember]
        [Description("UkryjZestKlasouzytkow")]
        EPRUkryjZestKlasouzytkow = 113,

        [EnumMember]
        [Description("UwagiDoLokali")]
        EPRUwagiDoLokali = 114,

        [EnumMember]
        [Description("UkryjLokaleNiewyodrebnione")]
        EPRUkryjLokaleNiewyodrebnione = 115,

        [EnumMember]
        [Description("DrukInfoPowJednRej")]
        EPRDrukInfoPowJednRej = 116,

        [EnumMember]
        [Description("HistorycznePunktyGr")]
        EPRHistorycznePunktyGr = 117,

        [EnumMember]
        [Description("WyswietlKrzyzeSiatkiKwadratow")]
        EPRWyswietlKrzyzeSiatkiKwadratow = 118,

        [EnumMember]
        [Description("DrukowacPodstNabycia")]
        EPRDrukowacPodstNabycia = 119,

        /// <summary>
        /// This member and the next two, at 120 to 122, have no EPR prefix, unlike the members
        /// around them. Their descriptions still match their names. The serializer writes exactly
        /// these names, so adding a prefix to line them up with the others would change the wire
        /// form, and a peer still sending the old name would fail to deserialize.
        /// </summary>
        [EnumMember]
        [Description("UkryjWykazPracGeo")]
        UkryjWykazPracGeo = 120,

        [EnumMember]
        [Description("UkryjWykazDokPracGeo")]
        UkryjWykazDokPracGeo = 121,

        [EnumMember]
        [Description("UkryjWartosciPrzedm")]
        UkryjWartosciPrzedm = 122,

        [EnumMember]
        [Description("CzyDrukowacMiejscowoscWBlizszymPolozeniu")]
        EPRCzyDrukowacMiejscowoscWBlizszymPolozeniu = 123,

        /// <summary>
        /// EPRZnakSprawy at 124 closes the first range. The next member starts at 1000, so every
        /// integer from 125 to 999 lies outside the enum. Code that checks a range, such as value
        /// &gt;= 1000, to tell the two groups apart relies on this gap staying empty.
        /// </summary>
        [EnumMember]
        [Description("ZnakSprawy")]
        EPRZnakSprawy = 124,

        //Dane
        [EnumMember]
        [Description("NazwaGminy")]
        EPRNazwaGminy = 1000,

        /// <summary>
        /// The second range begins at 1000 with EPRNazwaGminy, directly above. It continues at 1001
        /// here, and every value up to 1030 is assigned.
        /// </summary>
        [EnumMember]
        [Description("KodTerytGminy")]
        EPRKodTerytGminy = 1001,

        [EnumMember]
        [Description("NumerObrebu")]
        EPRNumerObrebu = 1002,

        [EnumMember]
        [Description("NazwaObrebu")]
        EPRNazwaObrebu = 1003,

        /// <summary>
        /// The next three members have no blank line between them. The layout has no effect,
        /// because each member keeps its own attributes and explicit value.
        /// </summary>
        [EnumMember]
        [Description("RodzajJednRejestrowej")]
        EPRRodzajJednRejestrowej = 1004,
        [EnumMember]
        [Description("NumerJednRejestrowej")]
        EPRNumerJednRejestrowej = 1005,
        [EnumMember]
        [Description("IdentyfikatorEwidencyjny")]
        EPRIdentyfikatorEwidencyjny = 1006,

        [EnumMember]
        [Description("PowGeodezyjna")]
        EPRPowGeodezyjna = 1007,

        [EnumMember]
        [Description("PowEwidencyjna")]
        EPRPowEwidencyjna = 1008,

        [EnumMember]
        [Description("NumerDzialki")]
        EPRNumerDzialki = 1009,

        [EnumMember]
        [Description("KsiegaWieczysta")]
        EPRKsiegaWieczysta = 1010,

        [EnumMember]
        [Description("Adres")]
        EPRAdres = 1011,

        [EnumMember]
        [Description("Klasouzytki")]
        EPRKlasouzytki = 1012,

        [EnumMember]
        [Description("UwagiDlaRapZGrida")]
        EPRUwagiDlaRapZGrida = 1013,

        [EnumMember]
        [Description("NumerBudynku")]
        EPRNumerBudynku = 1014,

        [EnumMember]
        [Description("FunkcjaUzytkowa")]
        EPRFunkcjaUzytkowa = 1015,

        [EnumMember]
        [Description("MaterialScianZewn")]
        EPRMaterialScianZewn = 1016,

        [EnumMember]
        [Description("LiczbaKondNadziemnych")]
        EPRLiczbaKondNadziemnych = 1017,

        [EnumMember]
        [Description("PowUzytkowa")]
        EPRPowUzytkowa = 1018,

        [EnumMember]
        [Description("PowZabudowy")]
        EPRPowZabudowy = 1019,

        [EnumMember]
        [Description("RokBudowy")]
        EPRRokBudowy = 1020,
        
        [EnumMember]
        [Description("NumerLokalu")]
        EPRNumerLokalu = 1021,

        [EnumMember]
        [Description("IloscPomPrzynaleznych")]
        EPRIloscPomPrzynaleznych = 1022,

        [EnumMember]
        [Description("PowPomPrzynaleznych")]
        EPRPowPomPrzynaleznych = 1023,

        [EnumMember]
        [Description("NazwaRaportu")]
        EPRNazwaRaportu = 1024,

        /// <summary>
        /// The description of this member follows the same Czy prefix pattern as its member name
        /// after EPR. It still sits in the second range at 1025, and its position in the numbering
        /// does not change how it serializes.
        /// </summary>
        [EnumMember]
        [Description("CzyUkrycKartotekeLokali")]
        EPRCzyUkrycKartotekeLokali = 1025,

        [EnumMember]
        [Description("NumerArkusza")]
        EPRNumerArkusza = 1026,

        [EnumMember]
        [Description("Wlasciciele")]
        EPRWlasciciele = 1027,
        
        [EnumMember]
        [Description("Wladajacy")]
        EPRWladajacy = 1028,

        [EnumMember]
        [Description("Dzierzawcy")]
        EPRDzierzawcy = 1029,

        [EnumMember]
        [Description("Dokumenty")]
        EPRDokumenty = 1030,

        /// <summary>
        /// EPRLiczbaKondygnacjiPodziemnych is 1033 because 1031 and 1032 are skipped after
        /// EPRDokumenty at 1030. These are the only gaps in the second range, which runs without
        /// breaks from here to 1103.
        /// </summary>
        [EnumMember]
        [Description("LiczbaKondygnacjiPodziemnych")]
        EPRLiczbaKondygnacjiPodziemnych = 1033,

        [EnumMember]
        [Description("LiczbaLokaliOdrebnych")]
        EPRLiczbaLokaliOdrebnych = 1034,

        [EnumMember]
        [Description("NumeryLokaliOdrebnych")]
        EPRNumeryLokaliOdrebnych = 1035,

        [EnumMember]
        [Description("LiczbaLokaliInnych")]
        EPRLiczbaLokaliInnych = 1036,

        [EnumMember]
        [Description("NumeryLokaliInnych")]
        EPRNumeryLokaliInnych = 1037,

        [EnumMember]
        [Description("PowUzytLokali")]
        EPRPowUzytLokali = 1038,

        [EnumMember]
        [Description("LiczbaIzb")]
        EPRLiczbaIzb = 1039,

        [EnumMember]
        [Description("RodzajePomPrzyn")]
        EPRRodzajePomPrzyn = 1040,

        [EnumMember]
        [Description("KERG")]
        EPRKERG = 1041,

        [EnumMember]
        [Description("DataRejestracji")]
        EPRDataRejestracji = 1042,

        [EnumMember]
        [Description("Asortyment")]
        EPRAsortyment = 1043,

        [EnumMember]
        [Description("Wykonawca")]
        EPRWykonawca = 1044,

        /// <summary>
        /// This description, "Status", is also used by EPRStatusPunktuAdr at 1077. Code that turns
        /// a description back into a member, for example by scanning the fields for a matching
        /// DescriptionAttribute, finds two matches. It returns whichever one it meets first in
        /// declaration order, which is this one at 1045.
        /// </summary>
        [EnumMember]
        [Description("Status")]
        EPRStatus = 1045,

        [EnumMember]
        [Description("Polozenie")]
        EPRPolozenie = 1046,

        [EnumMember]
        [Description("DataRozpoczecia")]
        EPRDataRozpoczecia = 1047,

        [EnumMember]
        [Description("DataZakonczenia")]
        EPRDataZakonczenia = 1048,

        [EnumMember]
        [Description("DataOstatniejZmiany")]
        EPRDataOstatniejZmiany = 1049,

        [EnumMember]
        [Description("NrDziennikaOstatniejZmiany")]
        EPRNrDziennikaOstatniejZmiany = 1050,

        [EnumMember]
        [Description("NrOstatniejZmiany")]
        EPRNrOstatniejZmiany = 1051,

        [EnumMember]
        [Description("DokumentyPWL")]
        EPRDokumentyPWL = 1052,

        [EnumMember]
        [Description("PowierzchniaJR")]
        EPRPowierzchniaJR = 1053,

        [EnumMember]
        [Description("IloscDzwJR")]
        EPRIloscDzwJR = 1054,

        [EnumMember]
        [Description("CzyStopka")]
        EPRCzyStopka = 1055,

        [EnumMember]
        [Description("DataAktualnosci")]
        EPRDataAktualnosci = 1056,

        [EnumMember]
        [Description("DataWygenerowania")]
        EPRDataWygenerowania = 1057,

        [EnumMember]
        [Description("NazwaSystemu")]
        EPRNazwaSystemu = 1058,

        [EnumMember]
        [Description("ZnakWodny")]
        EPRZnakWodny = 1059,

        [EnumMember]
        [Description("TytulPodRapKartLok")]
        EPRTytulPodRapKartLok = 1060,

        [EnumMember]
        [Description("TytulPodRapKartBud")]
        EPRTytulPodRapKartBud = 1061,     

        [EnumMember]
        [Description("CzyStrHip")]
        EPRCzyStrHip = 1062,

        [EnumMember]
        [Description("CzyGruntyOddaneUzytWiecz")]
        EPRCzyGruntyOddaneUzytWiecz = 1063,

        /// <summary>
        /// The description spells the word as Nieoddane with a lowercase o, while the member name
        /// has NieOddane. A case-sensitive comparison between the description and the member name
        /// without its EPR prefix therefore does not match for this member, although Enum.Parse
        /// with ignoreCase would find it.
        /// </summary>
        [EnumMember]
        [Description("CzyGruntyNieoddaneUzytWiecz")]
        EPRCzyGruntyNieOddaneUzytWiecz = 1064,

        /// <summary>
        /// The member name has the Czy prefix, but the description is just "DaneHist". Code that
        /// builds one string from the other by dropping or adding the EPR prefix gets a different
        /// result here than for most members.
        /// </summary>
        [EnumMember]
        [Description("DaneHist")]
        EPRCzyDaneHist = 1065,

        [EnumMember]
        [Description("UkladTabelaryczny")]
        EPRUkladTabelaryczny = 1066,

        [EnumMember]
        [Description("Naglowek")]
        EPRNaglowek = 1067,

        [EnumMember]
        [Description("Stopka")]
        EPRStopka = 1068,

        /// <summary>
        /// From 1069 to 1084, the descriptions are human-readable phrases with spaces and Polish
        /// diacritics instead of copies of the member name. These strings cannot be passed to
        /// Enum.Parse to get the member back. Any code that compares them needs to handle the
        /// non-ASCII characters and the spaces exactly as written.
        /// </summary>
        [EnumMember]
        [Description("Nazwa klasoużytku")]
        EPRNazwaKlasouzytku = 1069,

        [EnumMember]
        [Description("Oznaczenie klasoużytku")]
        EPROznaczenieKlasouzytku = 1070,

        [EnumMember]
        [Description("Sposób zagospodarowania")]
        EPRSposobZagospodarowania = 1071,

        [EnumMember]
        [Description("Rodzaj użytku")]
        EPRRodzajUzytku = 1072,

        [EnumMember]
        [Description("Klasa bonitacyjna")]
        EPRKlasaBonitacyjna = 1073,

        [EnumMember]
        [Description("Nazwa pełna ulicy")]
        EPRNazwaPelnaUlicy = 1074,

        [EnumMember]
        [Description("Nazwa skrócona ulicy")]
        EPRNazwaSkroconaUlicy = 1075,

        /// <summary>
        /// The member name is EPRNrPodzadkowy, while its description is written as "Numer
        /// porządkowy". Code searching for this member by its name must use the name exactly as
        /// declared. The serializer sends that declared name, not the description.
        /// </summary>
        [EnumMember]
        [Description("Numer porządkowy")]
        EPRNrPodzadkowy = 1076,

        /// <summary>
        /// This is the second member whose description is "Status", which it shares with EPRStatus
        /// at 1045. A lookup by description cannot reach this member if it stops at the first
        /// match, so it has to be found by its name or its value 1077.
        /// </summary>
        [EnumMember]
        [Description("Status")]
        EPRStatusPunktuAdr = 1077,

        [EnumMember]
        [Description("Opis podmiotu")]
        EPROpisPodmiotu = 1078,

        /// <summary>
        /// The descriptions for 1079 to 1081 are all in capital letters. For PESEL and NIP the
        /// member names are in capitals too, but the member at 1080 is EPRRegon in mixed case. A
        /// case-sensitive comparison with its description "REGON" therefore fails for that member
        /// only.
        /// </summary>
        [EnumMember]
        [Description("PESEL")]
        EPRPESEL = 1079,
 
        [EnumMember]
        [Description("REGON")]
        EPRRegon = 1080,

        [EnumMember]
        [Description("NIP")]
        EPRNIP = 1081,

        [EnumMember]
        [Description("Udziały własności")]
        EPRUdzialyWls = 1082,

        [EnumMember]
        [Description("Udziały władania")]
        EPRUdzialyWld = 1083,

        [EnumMember]
        [Description("Udziały dzierżawy")]
        EPRUdzialyDz = 1084,

        [EnumMember]
        [Description("ZnakWodnyEdytowanie")]
        EPRZnakWodnyEdytowanie = 1085,

        [EnumMember]
        [Description("DaneHistKalendarz")]
        EPRDaneHistKalendarz = 1086,

        [EnumMember]
        [Description("DataOd")]
        EPRDataOd = 1087,

        [EnumMember]
        [Description("DataDo")]
        EPRDataDo = 1088,

        [EnumMember]
        [Description("ParamWyszukiwaniaKomornikSadowy")]
        EPRParamWyszukiwaniaKomornikSadowy = 1089,

        [EnumMember]
        [Description("Miesiac")]
        EPRMiesiac = 1090,

        [EnumMember]
        [Description("Rok")]
        EPRRok = 1091,

        /// <summary>
        /// The member name is EPRNazwaSprawozdaniaWew, while its description spells out the full
        /// word, so the two strings differ in length. The same is true of EPRRodzOPBiz below.
        /// Neither description can be turned into the member name by adding the EPR prefix.
        /// </summary>
        [EnumMember]
        [Description("NazwaSprawozdaniaWewnetrznego")]
        EPRNazwaSprawozdaniaWew = 1092,

        [EnumMember]
        [Description("RodzajOperacjiBiznesowej")]
        EPRRodzOPBiz = 1093,

        [EnumMember]
        [Description("NazwaUzytkownika")]
        EPRNazwaUzytkownika = 1094,

        /// <summary>
        /// The description contains the character ł, while the member name uses a plain l. Code
        /// that matches by description must compare the exact Unicode string.
        /// </summary>
        [EnumMember]
        [Description("Kwartał")]
        EPRKwartal = 1095,

        [EnumMember]
        [Description("TypRaportuKomornikaSadowego")]
        EPRTypRaportuKomornikaSadowego = 1096,

        [EnumMember]
        [Description("RokLista")]
        EPRRokLista = 1097,

        [EnumMember]
        [Description("DataStanNaDzien")]
        EPRDataStanNaDzien = 1098,

        [EnumMember]
        [Description("MiesiacLista")]
        EPRMiesiacLista = 1099,

        [EnumMember]
        [Description("KodTerytPowiatu")]
        EPRKodTerytPowiatu = 1100,

        [EnumMember]
        [Description("KodTerytWojewodztwa")]
        EPRKodTerytWojewodztwa = 1101,

        [EnumMember]
        [Description("KodSystemu")]
        EPRKodSystemu = 1102,

        /// <summary>
        /// EPRSzerokoscBufora at 1103 is the highest value. A new member needs an unused integer
        /// and its own [EnumMember] attribute. Without the attribute, values of the new member
        /// throw when they are serialized. Both service ends need the new name, because a peer that
        /// does not know it cannot deserialize the value.
        /// </summary>
        [EnumMember]
        [Description("SzerokoscBufora")]
        EPRSzerokoscBufora = 1103,
    }
}
