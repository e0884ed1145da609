using System.Xml.Serialization;
using System.Runtime.Serialization;



namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Wyliczenie EKompilacja służy do określania, w którym module BRABEDEX, DormeRo lub JALLANIA została wypełniona wartość danego atrybutu.
    /// </summary>
    [DataContract]
    public enum EKompilacja
    {
        /// <summary>
        /// wartość dla projektu BRABEDEX
        /// </summary>
        [EnumMember]
        brabedex = 1,

        /// <summary>
        /// wartość dla projektu DormeRo
        /// </summary>
        [EnumMember]
        dormero,

        /// <summary>
        /// wartość dla projektu JALLANIA
        /// </summary>
        [EnumMember]
        jallania
    }

    /// <summary>
    /// Wyliczenie EKlasaObiektu służy do określania wszystkich typów obiektów, dla których w modelu BRABEDEX zostały zdefiniowane klasy.
    /// </summary>
    [DataContract]
    public enum EKlasaObiektu
    {
        /// <summary>
        /// wartość określająca, że klasa nie jest znana, a obiekt jest relacją wewnątrz lub między obiektami
        /// </summary>
        [EnumMember]
        RELACJA = -2,

        /// <summary>
        /// wartość określająca, że klasa nie jest określona
        /// </summary>
        [EnumMember]
        Nieokreslony = -1,

        /// <summary>
        /// wartość określająca, że nie znana wartość
        /// </summary>
        [EnumMember]
        BLAD = 0, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest gmina
        /// </summary>
        [EnumMember]
        Gmina, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest obręb ewidencyjny
        /// </summary>
        [EnumMember]
        Obreb,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest rejon statystyczny
        /// </summary>
        [EnumMember]
        RejonStatystyczny,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest osoba fizyczna
        /// </summary>
        [EnumMember]
        OsobaFizyczna,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest małżeństwo
        /// </summary>
        [EnumMember]
        Malzenstwo,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest instytucja
        /// </summary>
        [EnumMember]
        Instytucja,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest podmiot grupowy
        /// </summary>
        [EnumMember]
        PodmiotGrupowy,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest jednostka rejestrowa
        /// </summary>
        [EnumMember]
        JednostkaRejestrowa,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział własności
        /// </summary>
        [EnumMember]
        UdzialWlasnosci,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział władania
        /// </summary>
        [EnumMember]
        UdzialWladania,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest prawo związane z działką lub budynkiem
        /// </summary>
        [EnumMember]
        PrawoZwiazane,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest działka
        /// </summary>
        [EnumMember]
        Dzialka,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest klasouzytek
        /// </summary>
        [EnumMember]
        KlasoUzytek,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest budynek
        /// </summary>
        [EnumMember]
        Budynek,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest lokal
        /// </summary>
        [EnumMember]
        Lokal,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest kontur użytkowy
        /// </summary>
        [EnumMember]
        KonturUz,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest kontur klasouzytkowy
        /// </summary>
        [EnumMember]
        KonturKl,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest adres
        /// </summary>
        [EnumMember]
        Adres,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest punkt graniczny
        /// </summary>
        [EnumMember]
        PunktGr,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest dziennik zgłoszen
        /// </summary>
        [EnumMember]
        DziennikZgloszen,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest dokument
        /// </summary>
        [EnumMember]
        Dokument, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest granica
        /// </summary>
        [EnumMember]
        Granica, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest dzierżawa
        /// </summary>
        [EnumMember]
        Dzierzawa, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział dzierżawycy
        /// </summary>
        [EnumMember]
        UdzialDzierzawy,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest przedmiot dzierzawy
        /// </summary>
        [EnumMember]
        PrzedmiotDzierzawy, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest województow
        /// </summary>
        [EnumMember]
        Wojewodztwo,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest powiat
        /// </summary>
        [EnumMember]
        Powiat,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest arkusz
        /// </summary>
        [EnumMember]
        Arkusz,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest obwód spisowy
        /// </summary>
        [EnumMember]
        ObwodSpisowy = 30,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest pozycja rejestrowa
        /// </summary>
        [EnumMember]
        PozycjRejestrowa = 31,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest pikieta
        /// </summary>
        [EnumMember]
        Pikieta = 32,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest robota geodezyjna
        /// </summary>
        [EnumMember]
        RobotaGeod = 33, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest plik z danymi
        /// </summary>
        [EnumMember]
        PlikDanych = 34,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest punkt osnowy poziomej
        /// </summary>
        [EnumMember]
        PunktOsnPoz = 35,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest punkt
        /// </summary>
        [EnumMember]
        Punkt = 36,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest obszar
        /// </summary>
        [EnumMember]
        Obszar = 37,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest hipotek
        /// </summary>
        [EnumMember]
        Hipoteka = 38,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest hipoteka na działce
        /// </summary>
        [EnumMember]
        HipotekaNaDz = 39,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest redakcja tekst
        /// </summary>
        [EnumMember]
        RedakcjaTekst = 40,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest redakcja
        /// </summary>
        [EnumMember]
        Redakcja = 41,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest klasouzytek dzierżawy
        /// </summary>
        [EnumMember]
        KlasoUzytekDzierz = 42,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział hipotek
        /// </summary>
        [EnumMember]
        UdzialHipoteki = 44,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest pomieszczenie przynależne
        /// </summary>
        [EnumMember]
        PomieszczeniePrzynalezne = 45,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział gospodarowanie
        /// </summary>
        [EnumMember]
        UdzialGospodarowania = 46,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział  wspólnoty własności
        /// </summary>
        [EnumMember]
        UdzialWspolWls = 48,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział włądania
        /// </summary>
        [EnumMember]
        UdzialWladWls = 49,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest udział związku własności 
        /// </summary>
        [EnumMember]
        UdzialZwiazWls = 50,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest zmiany
        /// </summary>
        [EnumMember]
        Zmiany = 47,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest operat techniczny
        /// </summary>
        [EnumMember]
        OperatTechniczny = 51,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest dzierżawę działki
        /// </summary>
        [EnumMember]
        DzialkaDzierzawa = 52,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest jednostka ewidencyjna
        /// </summary>
        [EnumMember]
        JednostkaEwidencyjna = 53,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest kraj
        /// </summary>
        [EnumMember]
        Kraj = 100, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest podmiot ewidencyjny
        /// </summary>
        [EnumMember]
        PodmiotEwidencyjny, 

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest punkt adresowy
        /// </summary>
        [EnumMember]
        PunktAdresowy,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest dekret
        /// </summary>
        [EnumMember]
        Dekret,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest nazewnictwo miejskie
        /// </summary>
        [EnumMember]
        NazewnictwoMiejskie,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest sekcja ewidencyjna w skali 1:500
        /// </summary>
        [EnumMember]
        SekcjaMz500,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest sekcja ewidencyjna 1:1000
        /// </summary>
        [EnumMember]
        SekcjaMz1000,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest sekcja ewidencyjna 1:2000
        /// </summary>
        [EnumMember]
        SekcjaMz2000,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest sekcja ewidencyjna 1:5000
        /// </summary>
        [EnumMember]
        SekcjaMz5000,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest sekcja ewidencyjna 1:10000
        /// </summary>
        [EnumMember]
        SekcjaMz10000,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest skorowidz
        /// </summary>
        [EnumMember]
        Skorowidz,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest obiekt przestrzenny gminy
        /// </summary>
        [EnumMember]
        GminaS,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest obiekt trwale związany z budynkiem
        /// </summary>
        [EnumMember]
        ObiektTrwaleZwiazanyZBudynkiem,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest blok budynku
        /// </summary>
        [EnumMember]
        BlokBudynku,

        /// <summary>
        /// wartość określająca, że klasą określoną obiektem jest część budynku
        /// </summary>
        [EnumMember]
        CzescBudynku
    }



    /// <summary>
    /// wyliczenie EKodRzeduGranicy określa jakiego poziomu jest granica, którą określa dany obiekt
    /// </summary>
    [DataContract]
    public enum EKodRzeduGranicy
    {
        /// <summary>
        /// wartość określająca, że obiekt określa granicę działki ewidencyjnej
        /// </summary>
        [EnumMember]
        EKRGGranicaDzialkiEwidencyjnej = 1,

        /// <summary>
        /// wartość określająca, że obiekt określa granicę obrębu ewidencyjnego
        /// </summary>
        [EnumMember]
        EKRGGranicaObrebuEwidencyjnego = 2,

        /// <summary>
        /// wartość określająca, że obiekt określa granicę jednostki ewidencyjnej
        /// </summary>
        [EnumMember]
        EKRGGranicaJednostkiEwidencyjnej = 3,

        /// <summary>
        /// wartość określająca, że obiekt określa granicę gminy
        /// </summary>
        [EnumMember]
        EKRGGranicaGminy = 4,

        /// <summary>
        /// wartość określająca, że obiekt określa granicę powiatu
        /// </summary>
        [EnumMember]
        EKRGGranicaPowiatu = 5,

        /// <summary>
        /// wartość określająca, że obiekt określa granicę województwa
        /// </summary>
        [EnumMember]
        EKRGGranicaWojewodztwa = 6,

        /// <summary>
        /// wartość określająca, że obiekt określa granicę państwa
        /// </summary>
        [EnumMember]
        EKRGGranicaPanstwa = 7,

        /// <summary>
        /// wartość określająca, że obiekt określa granicę arkusza
        /// </summary>
        [EnumMember]
        EKRGGranicaArkusza = 8
    }

    /// <summary>
    /// wyliczenie EKodRodzajuDok określa do jakiego rodzaju dokumentu odwołuje się dany obiekt
    /// </summary>
    [DataContract]
    public enum EKodRodzajuDok
    {
        /// <summary>
        /// wartość określająca, że dokumentem jest akt notarialny
        /// </summary>
        [EnumMember]
        EKRDAktNotarialny = 1,

        /// <summary>
        /// wartość określająca, że dokumentem jest akt własności ziemi
        /// </summary>
        [EnumMember]
        EKRDAktWlasnosciZiemi = 2,

        /// <summary>
        /// wartość określająca, że dokumentem jest decyzja administracyjna inna niż akt własności ziemi
        /// </summary>
        [EnumMember]
        EKRDDecyzjaAdmInnaNizAktWlasnosciZiemi = 3,

        /// <summary>
        /// wartość określająca, że dokumentem jest orzeczenie sądu
        /// </summary>
        [EnumMember]
        EKRDOrzeczenieSadu = 4,

        /// <summary>
        /// wartość określająca, że dokumentem jest księga wieczysta
        /// </summary>
        [EnumMember]
        EKRDKsiegaWieczysta = 5,

        /// <summary>
        /// wartość określająca, że dokumentem jest księga hipoteczna
        /// </summary>
        [EnumMember]
        EKRDKsiegaHipoteczna = 6,

        /// <summary>
        /// wartość określająca, że dokumentem jest zbiór dokumentów
        /// </summary>
        [EnumMember]
        EKRDZbiorDokumentow = 7,

        /// <summary>
        /// wartość określająca, że dokumentem inny dokument określający prawa do nieruchomości
        /// </summary>
        [EnumMember]
        EKRDInnyDokumentOkreslajacyPrawaDoNieruchomosci = 8,

        /// <summary>
        /// wartość określająca, że dokumentem jest operat geodezyjny
        /// </summary>
        [EnumMember]
        EKRDOperatGeodezyjny = 9,

        /// <summary>
        /// wartość określająca, że dokumentem jest operat taksacyjny
        /// </summary>
        [EnumMember]
        EKRDOperatTaksacyjny = 10,

        /// <summary>
        /// wartość określająca, że dokumentem jest wniosek o zmianę
        /// </summary>
        [EnumMember]
        EKRDWniosekOZmiany = 11,

        /// <summary>
        /// wartość określająca, że dokumentem jest dokumentacja podatkowa
        /// </summary>
        [EnumMember]
        EKRDDokumentacjaPodatkowa = 12,

        /// <summary>
        /// wartość określająca, że dokumentem jest dokumentacja techniczna
        /// </summary>
        [EnumMember]
        EKRDDokumentacjaTechniczna = 13,

        /// <summary>
        /// wartość określająca, że dokumentem jest inwentaryzacja
        /// </summary>
        [EnumMember]
        EKRDInwentaryzacja = 14,

        /// <summary>
        /// wartość określająca, że dokumentem jest wywiad terenowy
        /// </summary>
        [EnumMember]
        EKRDWywiadTerenowy = 15,

        /// <summary>
        /// wartość określająca, że dokumentem jest inny dokument
        /// </summary>
        [EnumMember]
        EKRDInnyDokument = 16,
    }

    
    /// <summary>
    /// Wyliczenie ELoginStatus służy do określania informacji odesłanej użytkownikowi serwisu w odpowiedzi na weryfikację poświadczeń logowania.
    /// </summary>
    [DataContract]
    public enum ELoginStatus
    {
        /// <summary>
        /// wartość określająca, że poświadczenia logowania są prawidłowe
        /// </summary>
        [EnumMember]
        LoginAccepted,

        /// <summary>
        /// wartość określająca, że poświadczenia logowania są prawidłowe, ale konieczna jest zmiana hasła
        /// </summary>
        [EnumMember]
        LoginAcceptedPassNearExpiration,

        /// <summary>
        /// wartość określająca, że poświadczenia logowania są nieprawidłowe
        /// </summary>
        [EnumMember]
        LoginFailed,

        /// <summary>
        /// wartość określająca, że poświadczenia logowania są nieprawidłowe, bo wygasło hasło
        /// </summary>
        [EnumMember]
        LoginFailedPassExpired,

        /// <summary>
        /// wartość określająca, że poświadczenia logowania są nieprawidłowe, i wygasło hasło i nie można go zmienić
        /// </summary>
        [EnumMember]
        LoginFailedPassExpiredCanNotChangePass,

        /// <summary>
        /// wartość określająca, że należy zmienić hasło
        /// </summary>
        [EnumMember]
        LoginFailedHangePass,

        /// <summary>
        /// wartość określająca, że poświadczenia logowania są nieprawidłowe, a użytkownik został usunięty
        /// </summary>
        [EnumMember]
        LoginFailedUserDeleted,

        /// <summary>
        /// wartość określająca, że poświadczenia logowania są nieprawidłowe, a użytkownik jest zawieszony
        /// </summary>
        [EnumMember]
        LoginFailedUserSuspended,

        /// <summary>
        /// wartość określająca, że poświadczenia logowania są nieprawidłowe, a użytkownik jest zablokowany
        /// </summary>
        [EnumMember]
        LoginFailedUserLocked,
    }


    /// <summary>
    /// Event categories exchanged between the client and server modules. The data contract
    /// serializer sends each member by its name, so renaming a member breaks peers built against
    /// the old name, even if the number is unchanged.
    /// </summary>
    [DataContract]
    public enum EMKategoriaZdarzenia
    {
        /// <summary>
        /// Every value here is set explicitly, so inserting or reordering members never shifts the
        /// codes of the others. Keep this, because code elsewhere may store or cast the integer.
        /// </summary>
        [EnumMember]
        Zasilanie = 1,

        [EnumMember]
        EksportDanych = 2,

        [EnumMember]
        RejestrOperacjiBiznesowych = 3,

        /// <summary>
        /// Codes 4 and 6 are not defined in this enum. Casting either number to
        /// EMKategoriaZdarzenia gives an unnamed value, and the serializer cannot send a value with
        /// no EnumMember name.
        /// </summary>
        [EnumMember]
        KonfiguracjaWeryfikacjiDanych = 5,

        [EnumMember]
        WeryfikacjaDanych = 7,

        [EnumMember]
        WyszukanieDanych = 8,

        [EnumMember]
        WygenerowanieDanych = 9,

        [EnumMember]
        RaportyEGiB = 10,

        [EnumMember]
        ZapytaniaDoNKW = 11,

        [EnumMember]
        PodpisElektroniczny = 12,

        [EnumMember]
        Zawiadomienia = 13,

        [EnumMember]
        Analizy = 14,

        [EnumMember]
        ZarzadzanieUprawnieniami = 15,

        [EnumMember]
        HistoriaObiektow = 16,

        [EnumMember]
        ZapytaniaISprawozdania = 17,

        [EnumMember]
        Ogolne = 18,

        [EnumMember]
        RejestrPrzetwarzaniaDanychOsobowych = 19,

        /// <summary>
        /// A new category needs both an explicit number not yet used here and the EnumMember
        /// attribute. Without the attribute, the member exists in code but fails when it is
        /// serialized.
        /// </summary>
        [EnumMember]
        Administracja = 20, 

        [EnumMember]
        KomornikSadowyUdostepnianieDanych = 21,

        [EnumMember]
        SprawozdaniaWewnetrzne = 22,
    }

    
    /// <summary>
    /// Codes for the parameters attached to a logged event. The numbers are not contiguous and fall
    /// into separate ranges: the low codes, the 100s, 400s and 500s, and the 23701 group. Each
    /// member is pinned to its number, so its position in the source does not affect its value.
    /// </summary>
    [DataContract]
    public enum EMKodParametru
    {
        /// <summary>
        /// Codes 12 to 17 and 28 are unused. Only members marked EnumMember can cross the service
        /// boundary, so a code that has no member cannot be sent.
        /// </summary>
        [EnumMember]
        Klauzula = 11,

        /// <summary>
        /// Both sides must share this definition. A peer that receives a member name it does not
        /// have fails to deserialize the message rather than ignoring the parameter.
        /// </summary>
        [EnumMember]
        IdRoli = 18, 
        
        /// <summary>
        /// identyfikator operacji biznesowej
        /// </summary>
        [EnumMember]
        IdOperacji = 19,
        
        /// <summary>
        /// Codes 20 to 27 cover personal-identity parameters. They keep their numbers even though
        /// later members use other ranges.
        /// </summary>
        [EnumMember]
        Imie = 20,

        [EnumMember]
        Nazwisko = 21, 

        [EnumMember]
        ImieDrugie = 22,

        [EnumMember]
        NazwiskoDrugie = 23,

        [EnumMember]
        ImieOjca = 24,

        [EnumMember]
        ImieMatki = 25,

        [EnumMember]
        PESEL = 26,

        [EnumMember]
        REGON = 27,

        [EnumMember]
        DrukKlauzuli = 29,

        /// <summary>
        /// Codes 30 to 49 are skipped here, so DrukPesel stands alone at 50 before the 100 range
        /// begins.
        /// </summary>
        [EnumMember]
        DrukPesel = 50,

        /// <summary>
        /// identyfikator zlecenia
        /// </summary>
        [EnumMember]
        IdZlecenia = 100,

        /// <summary>
        /// kod wojewodztwa
        /// </summary>
        [EnumMember]
        Wojewodztwo = 101,

        /// <summary>
        /// kod powiatu
        /// </summary>
        [EnumMember]
        Powiat = 102,

        /// <summary>
        /// kod gminy
        /// </summary>
        [EnumMember]
        Gmina = 103,

        /// <summary>
        /// miejscowość
        /// </summary>
        [EnumMember]
        Miejscowosc = 104,

        /// <summary>
        /// Ulica sits at 105, between Miejscowosc at 104 and NumerDomu at 106. Codes 107 to 109 are
        /// unused before NazwaUzytkownika at 110.
        /// </summary>
        [EnumMember]
        Ulica = 105,

        /// <summary>
        /// numer domu
        /// </summary>
        [EnumMember]
        NumerDomu = 106,

        /// <summary>
        /// nazwa użytkownika zlecającego wygenerowanie raportu
        /// </summary>
        [EnumMember]
        NazwaUzytkownika = 110,

        /// <summary>
        /// data od, dla zlecenia wygenerowania raportu
        /// </summary>
        [EnumMember]
        DataZleceniaOd = 111,

        /// <summary>
        /// data do, dla zlecenia wygenerowania raportu
        /// </summary>
        [EnumMember]
        DataZleceniaDo = 112,

        /// <summary>
        /// kod statusu zlecenia wygenerowania raportu
        /// </summary>
        [EnumMember]
        StatusZlecenia = 113,

        /// <summary>
        /// nazwa odbiorcy dokumentu, dla którego zlecono wygenerowanie dokumentu
        /// </summary>
        [EnumMember]
        NazwaOdbiorcy = 114,

        /// <summary>
        /// adres odbiorcy dokumentu, dla którego zlecono wygenerowanie dokumentu
        /// </summary>
        [EnumMember]
        AdresOdbiorcy = 115,

        /// <summary>
        /// znak sprawy; dla raportu R9
        /// </summary>
        [EnumMember]
        ZnakSprawy = 124,


        /// <summary>
        /// numer księgi wieczystej
        /// </summary>
        [EnumMember]
        NumerKW = 400,

        /// <summary>
        /// kod wydziału prowadzącego księgę wieczystą
        /// </summary>
        [EnumMember]
        KodWydzialuKW = 401,

        /// <summary>
        /// kod raportu przekazywanego do serwisu powiadomień
        /// </summary>
        [EnumMember]
        KodRaportu = 402,

        /// <summary>
        /// data zapisania informacji o raporcie w repozytorium
        /// </summary>
        [EnumMember]
        Zapisanie = 403,

        /// <summary>
        /// data prezentacji informacji o raporcie w repozytorium
        /// </summary>
        [EnumMember]
        Prezentacja = 404,

        /// <summary>
        /// data wydania informacji o raporcie w repozytorium
        /// </summary>
        [EnumMember]
        Wydanie = 405,

        /// <summary>
        /// data modyfikacji informacji o raporcie w repozytorium
        /// </summary>
        [EnumMember]
        Modyfikacja = 406,

        /// <summary>
        /// lista użytkowników
        /// </summary>
        [EnumMember]
        ListaUzytkownikow = 407,

        /// <summary>
        /// nazwy odbiorców, dla zlecenia raportu
        /// </summary>
        [EnumMember]
        NazwyOdbiorcow = 408,

        /// <summary>
        /// data wygenerowania odnośnie daty, z jakiej wygenerowano dokument
        /// </summary>
        [EnumMember]
        DataOd = 409,

        /// <summary>
        /// data wygenerowania odnośnie daty, do której wygenerowano dokument
        /// </summary>
        [EnumMember]
        DataDo = 410,

        /// <summary>
        /// identyfikatory operacji biznesowych z rejestru operacji biznesowych
        /// </summary>
        [EnumMember]
        ListaOperacjiBiznesowych = 411,

        /// <summary>
        /// nazwa osoby fizycznej
        /// </summary>
        [EnumMember]
        OsobaFizyczna = 412,

        /// <summary>
        /// nazwa instytucji
        /// </summary>
        [EnumMember]
        Instytucja = 413,

        /// <summary>
        /// nazwa raportu ewidencyjnego
        /// </summary>
        [EnumMember]
        NazwaRaportu = 414,

        /// <summary>
        /// parametry wyszukiwania raportu
        /// </summary>
        [EnumMember]
        ParametryWyszukiwania = 415,

        /// <summary>
        /// seria i numer dowodu
        /// </summary>
        [EnumMember]
        SeriaINrDowodu = 416,

        /// <summary>
        /// seria i numer paszportu
        /// </summary>
        [EnumMember]
        SeriaINrPaszportu = 417,

        /// <summary>
        /// kod pocztowy
        /// </summary>
        [EnumMember]
        KodPocztowy = 418,

        /// <summary>
        /// numer lokalu
        /// </summary>
        [EnumMember]
        NrMieszkania = 419,


        /// <summary>
        /// The 500 range starts here and runs without gaps from 500 to 516. A new member in this
        /// range would take 517 unless it is pinned elsewhere.
        /// </summary>
        [EnumMember]
        IdentyfikatorSystemowyZawiadomienia = 500,

        [EnumMember]
        Rok = 501,

        [EnumMember]
        Kwartal = 502,

        [EnumMember]
        Miesiac = 503,

        /// <summary>
        /// The names of these members describe counts and periods, but the enum holds only the
        /// parameter code. The value for each parameter is carried elsewhere.
        /// </summary>
        [EnumMember]
        LiczbaNumerowPesel = 504,

        [EnumMember]
        TypZawiadomienia = 505,

        [EnumMember]
        LiczbaPobranychAdresatow = 506,

        [EnumMember]
        LiczbaZawiadomien = 507,

        [EnumMember]
        IdentyfikatorSystemu = 508,

        [EnumMember]
        IdentyfikatorDzialki = 509,

        [EnumMember]
        IdentyfikatorBudynku = 510,

        [EnumMember]
        IdentyfikatorLokalu = 511,

        /// <summary>
        /// The name is used exactly as written. The serialized form is the member name, so changing
        /// its spelling would change what goes over the wire.
        /// </summary>
        [EnumMember]
        IdentyfikatorIip = 512,

        [EnumMember]
        IdentyfikatorJednostkiEwidencyjnej = 513,

        [EnumMember]
        RodzajRaportu = 514,

        [EnumMember]
        NumerPesel = 515,

        [EnumMember]
        ListaKodowSystemow = 516,

        /// <summary>
        /// After 516 the codes jump to 23701. These numbers are explicit, so they do not continue
        /// from the previous member, and adding one to this group needs its own explicit value.
        /// </summary>
        [EnumMember]
        IdentyfikatoryObrebow = 23701,

        [EnumMember]
        DataEksportowanychDanych = 23702,

        /// <summary>
        /// The name is used exactly as written. Renaming it would break peers that still send or
        /// expect the current name.
        /// </summary>
        [EnumMember]
        SzyfrowanieDnych = 23703,

        [EnumMember]
        IdentyfikatorZdarzenia = 23704,

        /// <summary>
        /// This is the last member. If a member is added after it, the comma must be added here,
        /// and the new member should get an explicit number so it does not default to 23706.
        /// </summary>
        [EnumMember]
        NazwaRoli = 23705
    }
    

    /// <summary>
    /// Wyliczenie EKontekstDanych służy do określania, jakie wartości atrybutów ma otrzymać obiekt.
    /// </summary>
    [DataContract]
    public enum EKontekstDanych
    {
        /// <summary>
        /// wartość określająca, że obiekt ma zostać zwrócony w postaci z atrybutami o wartościach aktualnych
        /// </summary>
        [EnumMember]
        DaneAktualne,

        /// <summary>
        /// wartość określająca, że obiekt ma zostać zwrócony w postaci z atrybutami o wartościach takich, jakie obiekt miał w określonym dniu
        /// </summary>
        [EnumMember]
        DaneNaDzien,

        /// <summary>
        /// wartość określająca, że obiekt ma zostać zwrócony w postaci z atrybutami o wartościach od jakich miał daty tranzakcyjnego stanu od i do
        /// </summary>
        [EnumMember]
        DaneOdDniaDoDnia,

        /// <summary>
        /// wartość określająca, że obiekt ma zostać zwrócony w postaci z atrybutami o wartościach ostatniego stanu obiektu w bazie danych. 
        /// </summary>
        [EnumMember]
        OstatniStanObiektu,

        /// <summary>
        /// wartość określająca, że obiekt ma zostać zwrócony w postaci z atrybutami o wartościach, jakich kiedykolwiek miał obiekt
        /// </summary>
        [EnumMember]
        WszystkieStanyObiektu,

        /// <summary>
        /// wartość określająca, że obiekt jest obiektem tranzakcyjnym
        /// </summary>
        [EnumMember]
        DaneTranzakcyjne
    }
}
