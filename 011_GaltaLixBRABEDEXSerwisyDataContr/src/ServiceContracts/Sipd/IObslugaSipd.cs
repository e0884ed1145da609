namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Sipd
{
  using System.Collections.Generic;
	using System.ServiceModel;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Sipd;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

	/// <summary>
	/// Kontrakt usługi OBSŁUGA SIPD
	/// </summary>
	[ServiceContract]
  public interface IObslugaSipd
	{
    /// <summary>
    /// Tworzy dziennik (i transakcje SIPD) dla wskazanej gminy i roku.
    /// </summary>
    [OperationContract]
    long UtworzDziennikITransakcje(UserSession pUserSession, long idPowiatu, long idGminy, int rokDziennikaZgloszen);

    /// <summary>
    /// Takes an array, so several sets of criteria go in one call.
    /// </summary>
    [OperationContract]
    SipdWynikiWyszukiwaniaPodobnych WyszukajPodobne(UserSession pUserSession, QueryParamsPodobne[] kryteria);

    /// <summary>
    /// Dictionary of communes for the client.
    /// </summary>
    [OperationContract]
    IList<DDGmina> DajSlownikGmin(UserSession pUserSession );
    #region TESTY
    /// <summary>
    /// Tworzy dane testowe: rejestr szkód + zmiany (założenie itd.)
    /// </summary>
    [OperationContract]
    void UtworzDaneTestowe(UserSession pUserSession );
    #endregion

    /// <summary>
    /// Wprowadza, testuje i wykonuje SIPD na podstawie zbioru zmian przekazanego z klienta.
    /// Uruchamia z tego miejsca wszystkie metody SIPD
    /// </summary>
    [OperationContract]
    SipdDziennikZgloszen WprowadzZmiany( UserSession pUserSession , SipdZmiany zmiany);

    /// <summary>
    /// Lets a client ask whether the current session may start SIPD before calling WprowadzZmiany.
    /// </summary>
    [OperationContract]
    bool CzyMozeUruchomicSIPD(UserSession pUserSession);
	}
}
