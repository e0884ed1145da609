/*
 * Report operations: reading the details of a report for a set of selected objects, generating a
 * report at once, and ordering generation for later. It can also search those orders and mark a
 * report as read. Each operation takes the caller's UserSession first.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Raporty
{
  using System.Collections.Generic;
	using System.ServiceModel;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;

  /// <summary>
  /// interfejs do generowania raportów
	/// </summary>
	[ServiceContract]
	public interface IGeneratorRaportow
	{
    [OperationContract]
    ParametryRaportu PodajSzczegolyRaportu(UserSession pUserSession,
        ERaportBrabedex pRaport, DCObjectSelectionBase pObiektyRaportu);

    [OperationContract]
    string WygenerujWykazZmianDlaKrokuAutoryzacji(UserSession pUserSession, long idTransakcji);

    /// <summary>
    /// Besides the string result, this returns a list of ids named listaIdDanychOsobowych through
    /// an out parameter, and WCF carries that list in the same reply.
    /// </summary>
    [OperationContract]
    string WygenerujRaport(UserSession pUserSession,
      ERaportBrabedex raport, EFormatRaport formatRaportu,
      List<ParametrBase> parametryRaportu,
      InformacjaOUdostepnianiuDanych pInfo,
      DCObjectSelectionBase pObiektyRaportu,
      out List<long> listaIdDanychOsobowych);

    /// <summary>
    /// Name is set to the method's own name, so renaming only the C# method keeps the wire
    /// operation name unchanged.
    /// </summary>
    [OperationContract(Name = "ZlecGenerowanieRaportu")]
    WynikZlecenia ZlecGenerowanieRaportu(UserSession pUserSession,
      ERaportBrabedex raport, EFormatRaport formatRaportu,
      List<ParametrBase> parametryRaportu,
      InformacjaOUdostepnianiuDanych pInfo,
      DCObjectSelectionBase pObiektyRaportu);

    /// <summary>
    /// The explicit Name fixes the wire name here as well. The result is a general DCQueryResult,
    /// not a typed list.
    /// </summary>
    [OperationContract(Name = "WyszukajZlecenia")]
    DCQueryResult WyszukajZlecenia(UserSession pUserSession,
      KryteriaWyszukiwaniaZlecen kryteria);

    [OperationContract]
    string OznaczRaportJakoPrzeczytany(UserSession pUserSession, long id);

    /// <summary>
    /// WCF does not allow two operations with the same name, so this variant with typPliku has its
    /// own method name instead of being an overload.
    /// </summary>
    [OperationContract]
    string OznaczRaportJakoPrzeczytanyZTypem(UserSession pUserSession, long id, string typPliku);
  }
}
