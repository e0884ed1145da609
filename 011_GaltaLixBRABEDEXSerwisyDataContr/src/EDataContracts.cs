using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    #region typy wyliczeniowe

    /// <summary>
    /// Typ wyliczeniowy nazw kolumn tabeli wynikowej warstwy punktów adresowych
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnPunktAdresowy
    {
        /// <summary>
        /// Nazwa jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Nazwa jednostki ewidencyjnej")]
        NazwaGminy = 1000,

        /// <summary>
        /// Numer obrębu
        /// </summary>
        [EnumMember]
        [Description("Numer obrębu")]
        NumerObrebu = 1002,

        /// <summary>
        /// Numer działki
        /// </summary>
        [EnumMember]
        [Description("Numer działki")]
        NumerDzialki = 1009,

        /// <summary>
        /// Numer budynku
        /// </summary>
        [EnumMember]
        [Description("Numer budynku")]
        NumerBudynku = 1014,

        /// <summary>
        /// Nazwa pełna ulicy
        /// </summary>
        [EnumMember]
        [Description("Nazwa pełna ulicy")]
        NazwaPelnaUlicy = 1074,
        /// <summary>
        /// Nazwa skrócona ulicy
        /// </summary>
        [EnumMember]
        [Description("Nazwa skrócona ulicy")]
        NazwaSkroconaUlicy = 1075,
        /// <summary>
        /// Numer porządkowy
        /// </summary>
        [EnumMember]
        [Description("Numer porządkowy")]
        NrPodzadkowy = 1076,
        /// <summary>
        /// Status
        /// </summary>
        [EnumMember]
        [Description("Status")]
        StatusPunktuAdr = 1077
    }

    /// <summary>
    /// Typ wyliczeniowy nazw kolumn tabeli wynikowej warstwy działek
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnDzialek
    {
        /// <summary>
        /// Nazwa jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Nazwa jednostki ewidencyjnej")]
        NazwaGminy = 1000,

        /// <summary>
        /// Kod TERYT jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Kod teryt jednostki ewidencyjnej")]
        KodTerytGminy = 1001,

        /// <summary>
        /// Numer obrębu
        /// </summary>
        [EnumMember]
        [Description("Numer obrębu")]
        NumerObrebu = 1002,

        /// <summary>
        /// Nazwa obrębu
        /// </summary>
        [EnumMember]
        [Description("Nazwa obrębu")]
        NazwaObrebu = 1003,

        /// <summary>
        /// Numer jednostki rejestrowej
        /// </summary>
        [EnumMember]
        [Description("Numer JR")]
        NumerJednRejestrowej = 1005,

        /// <summary>
        /// Powierzchnia działki geodezyjna
        /// </summary>
        [EnumMember]
        [Description("Pow. geod.")]
        PowGeodezyjna = 1007,

        /// <summary>
        /// Numer działki
        /// </summary>
        [EnumMember]
        [Description("Numer działki")]
        NumerDzialki = 1009,

        /// <summary>
        /// Adres
        /// </summary>
        [EnumMember]
        [Description("Adres")]
        Adres = 1011,

        /// <summary>
        /// Uwagi
        /// </summary>
        [EnumMember]
        [Description("Uwagi")]
        Uwagi = 1013,

        /// <summary>
        /// Właściciele
        /// </summary>
        [EnumMember]
        [Description("Właściciele")]
        Wlasciciele = 1027,

        /// <summary>
        /// Kolumna Władający
        /// </summary>
        [EnumMember]
        [Description("Władający")]
        Wladajacy = 1028,

        /// <summary>
        /// Identyfikator ewidencyjny (numer działki)
        /// </summary>
        [EnumMember]
        [Description("Identyfikator ewid.")]
        IdentyfikatorEwidencyjny = 1006,

        /// <summary>
        /// Powierzchnia ewidencyjna
        /// </summary>
        [EnumMember]
        [Description("Pow. ewid.")]
        PowEwidencyjna = 1008,

        /// <summary>
        /// Księga wieczysta
        /// </summary>
        [EnumMember]
        [Description("KW lub inne dok.")]
        KsiegaWieczysta = 1010,

        /// <summary>
        /// Nazwa lub kod klasoużytków
        /// </summary>
        [EnumMember]
        [Description("Klasoużytki")]
        Klasouzytki = 1012,

        /// <summary>
        /// Numer arkusza
        /// </summary>
        [EnumMember]
        [Description("Numer arkusza")]
        NumerArkusza = 1026,

        /// <summary>
        /// Tytuł raportu
        /// </summary>
        [EnumMember]
        [Description("Tytuł raportu")]
        TytulRaportu = 1024,

        /// <summary>
        /// Typ raportu
        /// </summary>
        [EnumMember]
        [Description("Typ raportu")]
        TypRaportu = 1025,

        /// <summary>
        /// Dzierżawcy
        /// </summary>
        [EnumMember]
        [Description("Dzierżawcy")]
        Dzierzawcy = 1029,

        /// <summary>
        /// Dokumenty
        /// </summary>
        [EnumMember]
        [Description("Dokumenty")]
        Dokumenty = 1030,

        /// <summary>
        /// Data ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Data ostatniej zmiany")]
        DataOstatniejZmiany = 1049,

        /// <summary>
        /// Nr dziennika zgłoszen ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr dziennika ost. zmiany")]
        NrDziennikaZgloszenOstatniejZmiany = 1050,

        /// <summary>
        /// Numer ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr ost. zmiany")]
        NrOstatniejZmiany = 1051,

        /// <summary>
        /// Podstawa własności
        /// </summary>
        [EnumMember]
        [Description("Podstawa własności")]
        DokumentyPWL = 1052,

        /// <summary>
        /// Powierzchnia JR
        /// </summary>
        [EnumMember]
        [Description("Pow. JR")]
        PowierzchniaJR = 1053,

        /// <summary>
        /// Liczba działek w JR
        /// </summary>
        [EnumMember]
        [Description("Liczba działek w JR")]
        IloscDzwJR = 1054
    }

    /// <summary>
    /// Typ wyliczeniowy nazw kolumn tabeli wynikowej warstwy budynków
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnBudynkow
    {
        /// <summary>
        /// Nazwa jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Nazwa jednostki ewidencyjnej")]
        NazwaGminy = 1000,

        /// <summary>
        /// Kod TERYT jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Kod TERYT jednostki ewidencyjnej")]
        KodTerytGminy = 1001,

        /// <summary>
        /// Numer obrębu
        /// </summary>
        [EnumMember]
        [Description("Numer obrębu")]
        NumerObrebu = 1002,

        /// <summary>
        /// Nazwa obrębu
        /// </summary>
        [EnumMember]
        [Description("Nazwa obrębu")]
        NazwaObrebu = 1003,

        /// <summary>
        /// Numer jednostki rejestrowej
        /// </summary>
        [EnumMember]
        [Description("Numer JR")]
        NumerJednRejestrowej = 1005,

        /// <summary>
        /// Numer działki
        /// </summary>
        [EnumMember]
        [Description("Numer działki")]
        NumerDzialki = 1009,

        /// <summary>
        /// Adres
        /// </summary>
        [EnumMember]
        [Description("Adres")]
        Adres = 1011,

        /// <summary>
        /// Numer budynku
        /// </summary>
        [EnumMember]
        [Description("Numer budynku")]
        NumerBudynku = 1014,

        /// <summary>
        /// Materiał ścian zewnętrznych
        /// </summary>
        [EnumMember]
        [Description("Materiał ścian zew.")]
        MaterialScianZewn = 1016,

        /// <summary>
        /// Powierzchnia użytkowa
        /// </summary>
        [EnumMember]
        [Description("Pow. użytk.")]
        PowUzytkowa = 1018,

        /// <summary>
        /// Rok budowy
        /// </summary>
        [EnumMember]
        [Description("Rok budowy")]
        RokBudowy = 1020,

        /// <summary>
        /// Numer arkusza
        /// </summary>
        [EnumMember]
        [Description("Numer arkusza")]
        NumerArkusza = 1026,

        /// <summary>
        /// Identyfikator ewidencyjny (identyfikator budynku)
        /// </summary>
        [EnumMember]
        [Description("Identyfikator ewid.")]
        IdentyfikatorEwidencyjny = 1006,

        /// <summary>
        /// Numer księgi wieczystej
        /// </summary>
        [EnumMember]
        [Description("KW lub inne dok.")]
        KsiegaWieczysta = 1010,

        /// <summary>
        /// Uwagi
        /// </summary>
        [EnumMember]
        [Description("Uwagi")]
        Uwagi = 1013,

        /// <summary>
        /// Funkcja użytkowa
        /// </summary>
        [EnumMember]
        [Description("Funkcja użytkowa")]
        FunkcjaUzytkowa = 1015,

        /// <summary>
        /// Liczba kondygnacji nadziemnych
        /// </summary>
        [EnumMember]
        [Description("Liczba kond. nadz.")]
        LiczbaKondNadziemnych = 1017,

        /// <summary>
        /// Powierzchnia zabudowy
        /// </summary>
        [EnumMember]
        [Description("Pow. zabudowy")]
        PowZabudowy = 1019,

        /// <summary>
        /// Tytuł raportu
        /// </summary>
        [EnumMember]
        [Description("Tytuł raportu")]
        TytulRaportu = 1024,

        /// <summary>
        /// Typ raportu
        /// </summary>
        [EnumMember]
        [Description("Typ raportu")]
        TypRaportu = 1025,

        /// <summary>
        /// Właściciele
        /// </summary>
        [EnumMember]
        [Description("Właściciele")]
        Wlasciciele = 1027,

        /// <summary>
        /// Władający
        /// </summary>
        [EnumMember]
        [Description("Władający")]
        Wladajacy = 1028,

        /// <summary>
        /// Dzierżawcy
        /// </summary>
        [EnumMember]
        [Description("Dzierżawcy")]
        Dzierzawcy = 1029,

        /// <summary>
        /// Dokumenty
        /// </summary>
        [EnumMember]
        [Description("Dokumenty")]
        Dokumenty = 1030,

        /// <summary>
        /// Liczba kondygnacji podziemnych
        /// </summary>
        [EnumMember]
        [Description("Liczba kond. podz.")]
        LiczbaKondygnacjiPodziemnych = 1033,

        /// <summary>
        /// Liczba lokali odrębnych
        /// </summary>
        [EnumMember]
        [Description("Liczba lokali odrębnych")]
        LiczbaLokaliOdrebnych = 1034,

        /// <summary>
        /// Numery lokali odrębnych
        /// </summary>
        [EnumMember]
        [Description("Nr lokali odrębnych")]
        NumeryLokaliOdrebnych = 1035,

        /// <summary>
        /// Liczba lokali bez wyodrębnienia
        /// </summary>
        [EnumMember]
        [Description("Liczba lokali innych")]
        LiczbaLokaliInnych = 1036,

        /// <summary>
        /// Numery lokali bez wyodrębnienia
        /// </summary>
        [EnumMember]
        [Description("Numery lokali innych")]
        NumeryLokaliInnych = 1037,

        /// <summary>
        /// Powierzchnia użytkowa lokali
        /// </summary>
        [EnumMember]
        [Description("Pow. użytk. lokali")]
        PowUzytLokali = 1038,

        /// <summary>
        /// Powierzchnia pomieszczeń przynależnych
        /// </summary>
        [EnumMember]
        [Description("Pow. pom przynależ.")]
        PowPomPrzynaleznych = 1023,
        
        /// <summary>
        /// Data ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Data ostatniej zmiany")]
        DataOstatniejZmiany = 1049,
        
        /// <summary>
        /// Nr dziennika zgłoszen ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr dziennika ost. zmiany")]
        NrDziennikaZgloszenOstatniejZmiany = 1050,
       
        /// <summary>
        /// Numer ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr ost. zmiany")]
        NrOstatniejZmiany = 1051
    }

    /// <summary>
    /// Typ wyliczeniowy nazw kolumn tabeli wynikowej warstwy lokali
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnLokali
    {
        /// <summary>
        /// Nazwa jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Nazwa jednostki ewidencyjnej")]
        NazwaGminy = 1000,

        /// <summary>
        /// TERYT jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Kod TERYT jednostki ewidencyjnej")]
        KodTerytGminy = 1001,

        /// <summary>
        /// Numer obrębu
        /// </summary>
        [EnumMember]
        [Description("Numer obrębu")]
        NumerObrebu = 1002,

        /// <summary>
        /// Nazwa obrębu
        /// </summary>
        [EnumMember]
        [Description("Nazwa obrębu")]
        NazwaObrebu = 1003,

        /// <summary>
        /// Numer jednostki rejestrowej
        /// </summary>
        [EnumMember]
        [Description("Numer JR")]
        NumerJednRejestrowej = 1005,

        /// <summary>
        /// Numer działki
        /// </summary>
        [EnumMember]
        [Description("Numer działki")]
        NumerDzialki = 1009,

        /// <summary>
        /// Adres
        /// </summary>
        [EnumMember]
        [Description("Adres")]
        Adres = 1011,

        /// <summary>
        /// Numer budynku
        /// </summary>
        [EnumMember]
        [Description("Numer budynku")]
        NumerBudynku = 1014,

        /// <summary>
        /// Numer lokalu
        /// </summary>
        [EnumMember]
        [Description("Numer lokalu")]
        NumerLokalu = 1021,

        /// <summary>
        /// Powierzchnia pomieszczeń przynależnych
        /// </summary>
        [EnumMember]
        [Description("Pow. pom. przynależ.")]
        PowPomPrzynaleznych = 1023,

        /// <summary>
        /// Identyfikator ewidencyjny (identyfikator lokalu)
        /// </summary>
        [EnumMember]
        [Description("Identyfikator ewid.")]
        IdentyfikatorEwidencyjny = 1006,

        /// <summary>
        /// Numer księgi wieczystej
        /// </summary>
        [EnumMember]
        [Description("KW lub inne dok.")]
        KsiegaWieczysta = 1010,

        /// <summary>
        /// Uwagi
        /// </summary>
        [EnumMember]
        [Description("Uwagi")]
        Uwagi = 1013,

        /// <summary>
        /// Powierzchnia lokalu
        /// </summary>
        [EnumMember]
        [Description("Pow. użytk.")]
        PowUzytkowa = 1018,

        /// <summary>
        /// Liczba pomieszczeń przynależnych
        /// </summary>
        [EnumMember]
        [Description("Liczba pom. przynależ.")]
        IloscPomPrzynaleznych = 1022,

        /// <summary>
        /// Funkcja użytkowa lokalu
        /// </summary>
        [EnumMember]
        [Description("Funkcja użytkowa")]
        FunkcjaUzytkowa = 1015,

        /// <summary>
        /// Tytuł raportu
        /// </summary>
        [EnumMember]
        [Description("Tytuł raportu")]
        TytulRaportu = 1024,

        /// <summary>
        /// Typ raportu
        /// </summary>
        [EnumMember]
        [Description("Typ raportu")]
        TypRaportu = 1025,

        /// <summary>
        /// Właściciele
        /// </summary>
        [EnumMember]
        [Description("Właściciele")]
        Wlasciciele = 1027,

        /// <summary>
        /// Władający
        /// </summary>
        [EnumMember]
        [Description("Władający")]
        Wladajacy = 1028,

        /// <summary>
        /// Dzierżawcy
        /// </summary>
        [EnumMember]
        [Description("Dzierżawcy")]
        Dzierzawcy = 1029,

        /// <summary>
        /// Dokumenty
        /// </summary>
        [EnumMember]
        [Description("Dokumenty")]
        Dokumenty = 1030,

        /// <summary>
        /// Liczba izb lokalu
        /// </summary>
        [EnumMember]
        [Description("Liczba izb")]
        LiczbaIzb = 1039,

        /// <summary>
        /// Rodzaje pomieszczeń przynależnych
        /// </summary>
        [EnumMember]
        [Description("Rodzaje pom. przynależ.")]
        RodzajePomPrzyn = 1040,
        
        /// <summary>
        /// Data ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Data ostatniej zmiany")]
        DataOstatniejZmiany = 1049,

        /// <summary>
        /// Nr dziennika zgłoszen ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr dziennika ost. zmiany")]
        NrDziennikaZgloszenOstatniejZmiany = 1050,
        
        /// <summary>
        /// Numer ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr ost. zmiany")]
        NrOstatniejZmiany = 1051
    }

    /// <summary>
    /// Typ wyliczeniowy nazw kolumn tabeli wynikowej warstwy klasouzytków
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnKlasouzytek
    {
        /// <summary>
        /// Nazwa jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Nazwa jednostki ewidencyjnej")]
        NazwaGminy = 1000,

        /// <summary>
        /// TERYT jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Kod TERYT jednostki ewidencyjnej")]
        KodTerytGminy = 1001,

        /// <summary>
        /// Numer obrębu
        /// </summary>
        [EnumMember]
        [Description("Numer obrębu")]
        NumerObrebu = 1002,

        /// <summary>
        /// Nazwa obrębu
        /// </summary>
        [EnumMember]
        [Description("Nazwa obrębu")]
        NazwaObrebu = 1003,

        /// <summary>
        /// Powierzchnia ewidencyjna
        /// </summary>
        [EnumMember]
        [Description("Pow. ewid.")]
        PowEwidencyjna = 1008,

        /// <summary>
        /// Numer działki
        /// </summary>
        [EnumMember]
        [Description("Numer działki")]
        NumerDzialki = 1009,
      
        /// <summary>
        /// Nazwa klasoużytku
        /// </summary>
        [EnumMember]
        [Description("Nazwa klasoużytku")]
        NazwaKlasouzytku = 1069,

        /// <summary>
        /// Oznaczenie klasoużytku
        /// </summary>
        [EnumMember]
        [Description("Oznaczenie klasoużytku")]
        OznaczenieKlasouzytku = 1070,

        /// <summary>
        /// Sposób zagospodarowania 
        /// </summary>
        [EnumMember]
        [Description("Sposób zagospodarowania")]
        SposobZagospodarowania = 1071,
        
        /// <summary>
        /// Rodzaj użytku
        /// </summary>
        [EnumMember]
        [Description("Rodzaj użytku")]
        RodzajUzytku = 1072,

        /// <summary>
        /// Klasa bonitacyjna
        /// </summary>
        [EnumMember]
        [Description("Klasa bonitacyjna")]
        KlasaBonitacyjna = 1073

    }

    /// <summary>
    /// Typ wyliczeniowy nazwa kolumn tabeli wynikowej  ROBÓT GEODEZYJNYCH
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnRobotaGeod
    {
        /// <summary>
        /// Nazwa jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Nazwa jednostki ewidencyjnej")]
        NazwaGminy = 1000,

        /// <summary>
        /// Uwagi
        /// </summary>
        [EnumMember]
        [Description("Uwagi")]
        Uwagi = 1013,

        /// <summary>
        /// Tytuł raportu
        /// </summary>
        [EnumMember]
        [Description("Tytuł raportu")]
        TytulRaportu = 1024,

        /// <summary>
        /// Typ raportu
        /// </summary>
        [EnumMember]
        [Description("Typ raportu")]
        TypRaportu = 1025,

        /// <summary>
        /// KERG
        /// </summary>
        [EnumMember]
        [Description("KERG")]
        Kerg = 1041,
        
        /// <summary>
        /// Data rejestracji
        /// </summary>
        [EnumMember]
        [Description("Data rej.")]
        DataRejestracji = 1042,

        /// <summary>
        /// Asortyment pracy
        /// </summary>
        [EnumMember]
        [Description("Asortyment")]
        Asortyment = 1043,

        /// <summary>
        /// Nazwa wykonawcy
        /// </summary>
        [EnumMember]
        [Description("Wykonawca")]
        Wykonawca = 1044,

        /// <summary>
        /// Status pracy
        /// </summary>
        [EnumMember]
        [Description("Status")]
        Status = 1045,

        /// <summary>
        /// Opis położenia obiektu
        /// </summary>
        [EnumMember]
        [Description("Położenie")]
        Polozenie = 1046,

        /// <summary>
        /// Data zgłoszenia wykonania pracy
        /// </summary>
        [EnumMember]
        [Description("Data zgłoszenia")]
        DataZgloszenia = 1047,

        /// <summary>
        /// Data zakończenia pracy
        /// </summary>
        [EnumMember]
        [Description("Data zakończenia")]
        DataZakonczenia = 1048
    }

    
    /// <summary>
    /// Typ wyliczeniowy nazw kolumn tabeli wynikowej warstwy podmiotów ewidencji
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnPodmiotyEwid
    {
         /// <summary>
         /// Adres
         /// </summary>
        [EnumMember]
        [Description("Adres")]
        Adres = 1011,

        /// <summary>
        /// Opis podmiotu
        /// </summary>
        [EnumMember]
        [Description("Opis podmiotu")]
        OpisPodmiotu = 1078,
        
        /// <summary>
        /// Identyfikator PESEL
        /// </summary>
        [EnumMember]
        [Description("PESEL")]
        PESEL = 1079,

        /// <summary>
        /// Identyfikator REGON
        /// </summary>
        [EnumMember]
        [Description("REGON")]
        Regon = 1080,

        /// <summary>
        /// Identyfikator NIP
        /// </summary>
        [EnumMember]
        [Description("NIP")]
        NIP = 1081,
        
        /// <summary>
        /// Ulamek udzialu wlasnosci
        /// </summary>
        [EnumMember]
        [Description("Udziały własności")]
        UdzialyWls = 1082,

        /// <summary>
        /// Ulamek udzialu wladania
        /// </summary>
        [EnumMember]
        [Description("Udziały władania")]
        UdzialyWld = 1083,

        /// <summary>
        /// Ulamek udzialu dzierzawy
        /// </summary>
        [EnumMember]
        [Description("Udziały dzierżawy")]
        UdzialyDz = 1084
    }

    /// <summary>
    /// Typ wyliczeniowy nazw kolumn tabeli wynikowej warstwy przebiegów jednostek rejestrowych
    /// </summary>
    [DataContract]
    public enum ENazwyKolumnJednRej
    {
        /// <summary>
        /// Nazwa jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Nazwa jednostki ewidencyjnej")]
        NazwaGminy = 1000,

        /// <summary>
        /// TERYT jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        [Description("Kod TERYT jednostki ewidencyjnej")]
        KodTerytGminy = 1001,

        /// <summary>
        /// Numer obrebu
        /// </summary>
        [EnumMember]
        [Description("Numer obrębu")]
        NumerObrebu = 1002,

        /// <summary>
        /// Nazwa obrebu
        /// </summary>
        [EnumMember]
        [Description("Nazwa obrębu")]
        NazwaObrebu = 1003,

        /// <summary>
        /// Numer jednostki rejestrowej
        /// </summary>
        [EnumMember]
        [Description("Numer JR")]
        NumerJednRejestrowej = 1005,

        /// <summary>
        /// Powierzchnia ewidencyjna
        /// </summary>
        [EnumMember]
        [Description("Pow. ewid.")]
        PowEwidencyjna = 1008,

        /// <summary>
        /// Identyfikator ewidencyjny
        /// </summary>
        [EnumMember]
        [Description("Identyfikator ewid.")]
        IdentyfikatorEwidencyjny = 1006,

        /// <summary>
        /// Rodzaj jednostki rejestrowej
        /// </summary>
        [EnumMember]
        [Description("Rodzaj JR")]
        RodzajJednRejestrowej = 1004,
        
        /// <summary>
        /// Powierzchnia geodezyjna
        /// </summary>
        [EnumMember]
        [Description("Pow. geod.")]
        PowGeodezyjna = 1007,

        /// <summary>
        /// Uwagi
        /// </summary>
        [EnumMember]
        [Description("Uwagi")]
        Uwagi = 1013,

        /// <summary>
        /// Tytuł raportu
        /// </summary>
        [EnumMember]
        [Description("Tytuł raportu")]
        TytulRaportu = 1024,

        /// <summary>
        /// Typ raportu
        /// </summary>
        [EnumMember]
        [Description("Typ raportu")]
        TypRaportu = 1025,
        
        /// <summary>
        /// Właściciele
        /// </summary>
        [EnumMember]
        [Description("Właściciele")]
        Wlasciciele = 1027,

        /// <summary>
        /// Władający
        /// </summary>
        [EnumMember]
        [Description("Władający")]
        Wladajacy = 1028,

        /// <summary>
        /// Dzierżawcy
        /// </summary>
        [EnumMember]
        [Description("Dzierżawcy")]
        Dzierzawcy = 1029,

        /// <summary>
        /// Dokumenty
        /// </summary>
        [EnumMember]
        [Description("Dokumenty")]
        Dokumenty = 1030,

        /// <summary>
        /// Data ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Data ostatniej zmiany")]
        DataOstatniejZmiany = 1049,

        /// <summary>
        /// Nr dziennika zgłoszen ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr dziennika ost. zmiany")]
        NrDziennikaZgloszenOstatniejZmiany = 1050,

        /// <summary>
        /// Numer ostatniej zmiany
        /// </summary>
        [EnumMember]
        [Description("Nr ost. zmiany")]
        NrOstatniejZmiany = 1051
    }

    /// <summary>
    /// Typ wyliczeniowy list parametrów gminy
    /// </summary>
    public enum EParametrGminy
    {
        /// <summary>
        /// Czy obsługiwane połączenia z bazą PESEL
        /// </summary>
        EPGCzyPolaczenieZBazaPESEL = 1,  
        /// <summary>
        /// Czy obsługiwane połączenia z bazą REGON
        /// </summary>
        EPGCzyPolaczenieZBazaREGON, 
        /// <summary>
        /// Czy obsługiwane strony hipoteczne dla działek
        /// </summary>
        EPGCzyObslugaStronyHipotecznejDzialek,
        /// <summary>
        /// Czy kontrolować zbyt małe powierzchnie działek
        /// </summary>
        EPGCzyKontrolaMalychPowierzchniDzialek,
        /// <summary>
        /// Czy kontrolować zbyt małe kąty działek
        /// </summary>
        EPGCzyKontrolaMalychKatowDzialek,
        /// <summary>
        /// Czy kontrolować zbyt małe powierzchnie budynków
        /// </summary>
        EPGCzyKontrolaMalychPowierzchniBudynkow,
        /// <summary>
        /// Czy kontrolować zbyt małe kąty budynków
        /// </summary>
        EPGCzyKontrolaMalychKatowBudynkow,
        /// <summary>
        /// Czy kontrolować zbyt małe powierzchnie konturów
        /// </summary>
        EPGCzyKontrolaMalychPowierzchniKonturow,
        /// <summary>
        /// Czy kontrolować zbyt małe kąty konturów
        /// </summary>
        EPGCzyKontrolaMalychKatowKonturow,
        /// <summary>
        /// Czy kontrolować zbyt małe powierzchnie użytków gruntowych
        /// </summary>
        EPGCzyKontrolaMalychPowierzchniUzytkow,
        /// <summary>
        /// Czy kontrolować zbyt małe kąty użytków gruntowych
        /// </summary>
        EPGCzyKontrolaMalychKatowUzytkowGruntowych,
        /// <summary>
        /// Czy weryfikować zgodność granicy działki z granicą konturu
        /// </summary>
        EPGCzyKontrolaZgdonosciGranicyDzialkiKonturu,
        /// <summary>
        /// Czy weryfikować zgodność granicy działki z granicą użytku
        /// </summary>
        EPGCzyKontrolaZgdonosciGranicyDzialkiUzytku,
        /// <summary>
        /// Czy weryfikować zgodność granicy działki z granicą budynku
        /// </summary>
        EPGCzyKontrolaZgdonosciGranicyDzialkiBudynku,
        /// <summary>
        /// Czy weryfikować rozliczenie działek z polem definicyjnym JR
        /// </summary>
        EPGRozliczanieDzialekWJednEwid,
        /// <summary>
        /// Czy weryfikować zależność rzędów granicy punktów
        /// </summary>
        EPGCzyKontrolaRzeduGranicyPunktu,
        /// <summary>
        /// Czy weryfikować spójność obrębów w gminie
        /// </summary>
        EPGCzyKontrolaSpojnosciObrebowWGminie,
        /// <summary>
        /// Czy weryfikować pokrywanie i zawieranie obrębów
        /// </summary>
        EPGCzyKontrolaPokrywaniaIZawieraniaObrebowWGminie,
        /// <summary>
        /// Czy gmina jest obejmowana dekretami
        /// </summary>
        EPGCzyObjeteDekretem,
        /// <summary>
        /// Czy można zakładać roboty bez zakresu
        /// </summary>
        EPGCzyMoznaZalozycRoboteBezZakresu,
        /// <summary>
        /// Początkowa wartość numeracji KERG gminy
        /// </summary>
        EPGMinimalnyNumerKergGminy = 22,
        /// <summary>
        /// Domyślna miejscowość, gdy nie udało się odnaleźć punktu adresowego
        /// </summary>
        EPGDomyslnaMiejscowoscDlaAdresu = 23,
        /// <summary>
        /// Nazwa urzędu statystycznego
        /// </summary>
        EPGNazwaUrzeduStatystycznego = 24,
        /// <summary>
        /// Nazwa organu podatkowego
        /// </summary>
        EPGNazwaOrganuPodatkowego = 25,
        /// <summary>
        /// Nazwa wydziału finansowego
        /// </summary>
        EPGNazwaWydzialuFinansowego = 26,
        /// <summary>
        /// Nazwa sądu rejonowego
        /// </summary>
        EPGNazwaSaduRejonowego = 27,
        /// <summary>
        /// Czy dostępne skrócone raporty RC i WN
        /// </summary>
        EPGCzyDostepneSkroconeRaportyRCiWN = 28,
        /// <summary>
        /// Czy przepisywać zakres do opisu zmiany i dziennika
        /// </summary>
        EPGCzyPrzepisywacZakresDoOpisuZmianyIDziennika = 29,
        /// <summary>
        /// Postać nazwy obrębu dla raportów
        /// </summary>
        EPGPostacNazwyObrebuRaporty = 30
    }

    /// <summary>
    /// Typ wyliczeniowy list parametrów obrębu
    /// </summary>
    [DataContract]
    public enum EParametrObrebu
    {
        /// <summary>
        /// Postać identyfikatora działki
        /// </summary>
        [EnumMember]
        EPOPostacIdentyfikatoraDzialki = 1,
        /// <summary>
        /// Postać identyfikatora budynku
        /// </summary>
        [EnumMember]
        EPOPostacIdentyfikatoraBudynku,
        /// <summary>
        /// Czy obręb arkuszowy
        /// </summary>
        [EnumMember]
        EPOCzyArkuszeObrebu,
        /// <summary>
        /// Czy obręb posiada dane graficzne
        /// </summary>
        [EnumMember]
        EPOCzyPosiadaDaneGraficzne,
        /// <summary>
        /// Czy kontrolować zgodność powierzchni działek  
        /// </summary>
        [EnumMember]
        EPOCzyKontrolaPowierzchniDzialek,
        /// <summary>
        /// Odchyłka powierzchni działek    
        /// </summary>
        [EnumMember]
        EPOOdchylkaPowierzchniDzialek,
        /// <summary>
        /// Czy kontrolować zgodność klasouzytków
        /// </summary>
        [EnumMember]
        EPOCzyKontrolaZgodnosciKlasouzytkow,
        /// <summary>
        /// Odchyłka powierzchni klasouzytków
        /// </summary>
        [EnumMember]
        EPOOdchylkaPowierzchniKlasouzytkow,
        /// <summary>
        /// Średni skrajny błąd położenia granicy obrebu względem działek
        /// </summary>
        [EnumMember]
        EPOKontrolaPrzebieguGranicObrebDzialka,
        /// <summary>
        /// Czy weryfikować rozliczenie działek z polem definicyjnym obrębu
        /// </summary>
        [EnumMember]
        EPORozliczanieDzialekWObrebie,
        /// <summary>
        /// Czy drukować nazwę obrębu
        /// </summary>
        [EnumMember]
        EPOCzyDrukowacNazweObrebu,
        /// <summary>
        /// Czy drukować na załącznikach numery arkuszy
        /// </summary>
        [EnumMember]
        EPOCzyDrukowacNumeryArkuszy,
        /// <summary>
        /// Dokładność pomiaru gruntów
        /// </summary>
        [EnumMember]
        EPODokladnoscPomiaruGruntow,
        /// <summary>
        /// Czy w obrębie występuje numeracja punktów granicznych w arkuszach
        /// </summary>
        [EnumMember]
        EPOCzyNumeracjaPunktowGrWArkuszach,
        /// <summary>
        /// Czy przy rejestracji lokalu ma miejsce automatyczne uaktualnienie budynku
        /// </summary>
        [EnumMember]
        EPOAutomatycznaAktualizacjaBudNaPodstLok,
        /// <summary>
        /// Czy dla budynków w obrębie jest prowadzona ewidencja dla celów RC
        /// </summary>
        [EnumMember]
        EPOJestEwidencjaBudynkowDlaRC,
        /// <summary>
        /// Czy obręb posiada kontury klasouzytków
        /// </summary>
        [EnumMember]
        EPOCzyPosiadaKontury,
        /// <summary>
        /// Czy kontury łączą się z konturami z obrebów sąsiednich
        /// </summary>
        [EnumMember]
        EPOCzySpojnyZOtoczeniem

    }

    /// <summary>
    /// Typ wyliczeniowy typów zlecen
    /// </summary>
    [DataContract]
    public enum EPTypZlecenia
    {
        /// <summary>
        /// Typ nie został zdefiniowany
        /// </summary>
        [EnumMember]
        Nieznany,
        /// <summary>
        /// Zlecenie zawiera realizację z KW
        /// </summary>
        [EnumMember]
        TrescKW,
        /// <summary>
        /// Zlecenie zawiera generowanie documentu (raportu)
        /// </summary>
        [EnumMember]
        Raporty,
        /// <summary>
        /// Zlecenie zawiera realizację z wydaniem wykazu KW
        /// </summary>
        [EnumMember]
        ListaKW,
        /// <summary>
        /// Zlecenie związane z eksportem GML
        /// </summary>
        [EnumMember]
        EksportGML,
        /// <summary>
        /// Zlecenie z weryfikacją KW
        /// </summary>
        [EnumMember]
        WeryfikacjaKW,
        /// <summary>
        /// Zlecenie z zestawieniem rozbieżnośći
        /// </summary>
        [EnumMember]
        ZestawienieRozbieznosci = 7,
        /// <summary>
        /// Zlecenie zawiera wycofanie zawiadomień
        /// </summary>
        [EnumMember]
        WycofanieZawiadomienia,
        /// <summary>
        /// Zlecenie zawiera ocenę spójności danych ewidencyjnych
        /// </summary>
        [EnumMember]
        OcenaSpojnosciDanych,
        /// <summary>
        /// Zlecenie dotyczące zawiadomień o zmianie 
        /// </summary>
        [EnumMember]
        RaportyZawiadomienia
    }

    /// <summary>
    /// Typ wyliczeniowy statusów zleceń
    /// </summary>
    [DataContract]
    public enum EPStatusZlecenia
    {
        /// <summary>
        /// Zlecenie jest oczekujące na realizację
        /// </summary>
        [EnumMember]
        Oczekujace = 1,
        /// <summary>
        /// Trwa obliczenie raportu
        /// </summary>
        [EnumMember]
        WTrakcie,
        /// <summary>
        /// Zlecenie zakończone sukcesem, czeka na wysłanie do klienta
        /// </summary>
        [EnumMember]
        Gotowe,
        /// <summary>
        /// Zlecenie zakończone niepowodzeniem, czeka na wysłanie do klienta
        /// </summary>
        [EnumMember]
        Niepowodzenie,
        /// <summary>
        /// Zlecenie zakończone sukcesem i przesłane do klienta
        /// </summary>
        [EnumMember]
        Zrealizowane,
        /// <summary>
        /// Zlecenie anulowane (może wystąpić tylko w przypadku raportów)
        /// </summary>
        [EnumMember]
        Anulowane,
        /// <summary>
        /// Zlecenie przekroczyło czas przetwarzania (Timeout)
        /// </summary>
        [EnumMember]
        AnulowanePrzezSystem = 8,
        /// <summary>
        /// Zlecenie wstrzymane
        /// </summary>
        [EnumMember]
        Wstrzymane = 7
    }

    /// <summary>
    /// Typ wyliczeniowy parametrów zleceń
    /// </summary>
    [DataContract]
    public enum EPParametryZlecenia
    {
        /// <summary>
        /// Kolekcja pary nazwa/wartość na podstawie, których budowany jest raport
        /// </summary>
        [EnumMember]
        ParametryRaportu,
        /// <summary>
        /// Numer KW
        /// </summary>
        [EnumMember]
        NumerKW,
        /// <summary>
        /// Województwo
        /// </summary>
        [EnumMember]
        Wojewodztwo,
        /// <summary>
        /// Powiat
        /// </summary>
        [EnumMember]
        Powiat,
        /// <summary>
        /// Gmina
        /// </summary>
        [EnumMember]
        Gmina,
        /// <summary>
        /// Miejscowość
        /// </summary>
        [EnumMember]
        Miejscowosc,
        /// <summary>
        /// Kod sądu
        /// </summary>
        [EnumMember]
        KodWydzialu
    }

    /// <summary>
    /// Typ wyliczeniowy typów sposobów selekcji obiektu z bazy danych
    /// </summary>
    public enum EObjectSelectionMethod
    {
        /// <summary>
        /// Lista obiektów selekjonowana jest poprzez zapytanie w DQL
        /// </summary>
        [EnumMember]
        Query = 0,
        /// <summary>
        /// Lista obiektów selekjonowana jest poprzez zadeklarowanie ich identyfikatorów
        /// </summary>
        [EnumMember]
        IdentifierList = 1,
        /// <summary>
        /// Lista obiektów selekjonowana jest poprzez zadeklarowanie identyfikatora encji głównej
        /// </summary>
        [EnumMember]
        EntityIdentifier = 2
    }
    #endregion
}
