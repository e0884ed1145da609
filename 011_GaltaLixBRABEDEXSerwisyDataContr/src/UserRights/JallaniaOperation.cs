namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights
{
  /// <summary>
  /// Granice kolejnych grup operacji:
  ///  - usługi zarządzania bezpieczeństwem od 100
  ///  - usługi utwowrzenia analiz tematycznych od 300
  ///  - usługi eksportu od 400
  ///  - usługi raportowania od 500
  ///  - usługi używające wąskich gardeł od 600
  ///  - usługi informacyjne właściwe dla ośrodka od 700
  /// </summary>
  /// <remarks>Uwaga!
  /// Nalezy zachować synchronizmację z narzędziem do zarządzania bezpieczeństwem.
  /// </remarks>
  public enum JallaniaOperation
  {
    //------------------
    #region  usługi zarządzania bezpieczeństwem
    /// <summary>
    /// usluga definiuj hotkey
    /// </summary>
    DefineHotkey = 101,

    /// <summary>
    /// usluga dodaj rolę
    /// </summary>
    AddRole = 110,

    /// <summary>
    /// usluga edytuj rolę
    /// </summary>
    EditRole = 111,

    /// <summary>
    /// usluga zarządzaj rolami
    /// </summary>
    ManageRoles = 112,

    /// <summary>
    /// usluga usuń role
    /// </summary>
    DeleteRoles = 113,

    /// <summary>
    /// usluga zarządzaj usługami
    /// </summary>
    ManageServices = 116,


    /// <summary>
    /// usluga dodaj system zewnetrzny
    /// </summary>
    AddExternalSystem = 120,

    /// <summary>
    /// usluga modyfikuj system zewnetrzny
    /// </summary>
    ModifyExternalSystem = 121,

    /// <summary>
    /// usluga usuń sytem zewnetrzny
    /// </summary>
    DeleteExternalSystem = 122,

    /// <summary>
    /// usluga zarządzaj systemami zewnetrznymi
    /// </summary>
    ManageExternalSystems = 123,

    /// <summary>
    /// usluga zarządzaj warstwami
    /// </summary>
    ManageLayers = 130,

    /// <summary>
    /// usluga przeglądaj rejestr operacji na danych osobowych
    /// </summary>
    BrowsePersonalDataOperationsRegistry = 140,
    
    /// <summary>
    /// usluga przeglądaj repzerzytorium informacji o operatorze
    /// </summary>
    BrowseBusinessOperationsRegistry = 141,

    /// <summary>
    /// usluga wyszukiwania powiadomien
    /// </summary>
    NotificationsSearch = 142,

    /// <summary>
    /// usluga udostepnienia powiadomień
    /// </summary>
    NotificationWithdraw = 143,

    /// <summary>
    /// usluga weryfikacji udostepnienia powiadomień
    /// </summary>
    NotificationWithdrawVerification = 144,

    /// <summary>
    /// usluga wyszukiwania danych NKW
    /// </summary>
    NkwSearch = 145,

    /// <summary>
    /// usluga udostępniania danych NKW
    /// </summary>
    NkwWithdraw = 146,

    /// <summary>
    /// usługa weryfikacji udostępnianai danych NKW
    /// </summary>
    NkwWithdrawVerification = 147,


    /// <summary>
    /// usluga przeglądaj rejestr operacji na repozytoriumie uniwersalnym PZGiK
    /// </summary>
    BrowseCentralJallaniaRepositoryOperationRegistry = 150,

    /// <summary>
    /// usluga przeglądaj repzerzytorium PZGiK
    /// </summary>
    ManageCentralJallaniaRepositoryDictionaryValues = 151,
    #endregion
    //------------------
    #region usługi utworzenia analiz tematycznych
    /// <summary>
    /// uruchamia analizę tematyczną
    /// </summary>
    LauncheAnalysis = 301,
    /// <summary>
    /// pobiera plik SHP z analizą tematyczną
    /// </summary>
    DownloadShpFileWithThematicAnalysis = 302,
    
    /// <summary>
    /// pobiera plik PDF z analizą tematyczną
    /// </summary>
    DownloadPdfFileWithThematicAnalysis = 303,

    /// <summary>
    /// przeglądanie obiektów wskazanych punktem
    /// </summary>
    BrowseObjectsByPoint = 310,

    /// <summary>
    /// przeglądanie obiektów wskazanych linią
    /// </summary>
    BrowseObjectsByLine = 311,

    /// <summary>
    /// przeglądanie obiektów wskazanych obszarem
    /// </summary>
    BrowseObjectsByArea = 312,
    #endregion

    #region usługi eksportu
    /// <summary>
    /// usługa utworzenia zadania eksportu danych
    /// </summary>
    CreateDataExportJob = 401,
    /// <summary>
    /// usługa pobrania pliku eksportowego
    /// </summary>
    DownloadExportFile = 402,
    /// <summary>
    /// usługa przegladania zadan eksportu
    /// </summary>
    BrowseDataExportJob = 403,
    /// <summary>
    /// usługa usuwania zadań eksportu
    /// </summary>
    DeleteDataExportJob = 404,
    /// <summary>
    /// usługa deszyfrowania plików
    /// </summary>
    FileDecryption = 410,
    /// <summary>
    /// usługa szyfrowania plików
    /// </summary>
    FileEncryption = 411,
    #endregion


    #region usługi raportowania
    /// <summary>
    /// usługa raportu
    /// </summary>
    ReportGeneration = 501,
    /// <summary>
    /// usługa zlecania raportu
    /// </summary>
    ReportGenerationOrder = 502,
    /// <summary>
    /// pobieranie raportu
    /// </summary>
    DownloadReport = 503,
    /// <summary>
    /// przeglądanie raportu
    /// </summary>
    ReportBrowsing = 504,
    /// <summary>
    /// usuwanie raportu
    /// </summary>
    DeleteReportGenerationOrder = 505,
    #endregion
    #region usługi wąskich gardeł
    /// <summary>
    /// Uprawnienia do wyswietlania zawartosci ksiegi wieczystej
    /// </summary>
    DisplayLandRegisterContent = 601,

    /// <summary>
    /// Uprawnienia do zlecania zapytania o ksiege wieczysta
    /// </summary>
    LandRegisterQueryOrder = 602,

    /// <summary>
    /// uprawnienie do wyszukiwania zlecen zapytań o ksiegi
    /// </summary>
    BrowseLandRegisterQueryOrder = 603,

    /// <summary>
    /// uprawnienie do pobierania listy danych z ksiąg wieczystych 
    /// </summary>
    LandRegisterListQuery = 604,

    /// <summary>
    /// Usługa porównania stanu księgi wieczystej z danymi zasobu.
    /// </summary>
    LandRegisterDataCompatibilityQuery = 605,

    #endregion
    #region usługi związane z SRT

    /// <summary>
    /// Uprawnienie do weryfikacji danych osobowych.
    /// </summary>
    VerifyPersonalData = 620,

    /// <summary>
    /// Uprawnienie do pobierania danych osobowych.
    /// </summary>
    DisplayCurrentPersonalDataByPESEL = 621,

    /// <summary>
    /// Uprawnienie do udostępniania danych osobowych.
    /// </summary>
    SharePersonalData = 622,
    #endregion

    #region usługi informacyjne właściwe dla ośrodka
    /// <summary>
    /// Dowolnie - Informacja o działce (W oparciu o znany NrDZ).
    /// </summary>
    BrowseLandInformation = 701,

    /// <summary>
    /// Dowolnie - Informacja o budynku (W oparciu o znany NrBD).
    /// </summary>
    BrowseBuildingInformation = 702,

    /// <summary>
    /// Dowolnie - Informacje o miejscowości i ulicy.
    /// </summary>
    BrowseLocalInformation = 703,
    #endregion
  }
}
