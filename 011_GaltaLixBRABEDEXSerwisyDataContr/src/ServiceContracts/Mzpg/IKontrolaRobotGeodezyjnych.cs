/*
 * WCF service contract for checks run on one file of a geodetic work, which is picked by
 * idPlikuRoboty and checked under the caller's UserSession. The check operations return their
 * findings only through out lists. ZatwierdzDaneDoAktualizacji takes lists back in whose element
 * types match the reservation lists that WykonajKontroleRezerwacji returns.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.DaneDataGridow.Egbil;
  using DataContracts.DaneDataGridow.Osrodek;
  using DataContracts.UserRights;

  /// <summary>
  /// No OperationContract here sets a Name, so each method name is also its wire operation name,
  /// and renaming a method breaks existing clients.
  /// </summary>
  [ServiceContract]
  public interface IKontrolaRobotGeodezyjnych
  {
    /// <summary>
    /// WCF sends the bool and all twelve out lists back in one reply message, so adding or removing
    /// an out list changes the message shape that every client must match.
    /// </summary>
    [OperationContract]
    bool WykonajKontroleZgodnosciZAsortymentem(UserSession userSession, long idPlikuRoboty,
      out IList<DDGDzialka> dzialki,
      out IList<DDGBudynek> budynki,
      out IList<DDGPunktGraniczny> punktyGr,
      out IList<DDGmina> gminy,
      out IList<DDGObreb> obreby,
      out IList<DDGKlasouzytek> klasouzytki,
      out IList<DDGKonturUz> konturyUz,
      out IList<DDGKonturKl> konturyKl,
      out IList<DDGAdres> adresy,
      out IList<DDGDokument> dokumenty,
      out IList<DDGPunktOsnPoz> punktyOsnPoz,
      out IList<DDGRejonStatystyczny> rejonyStat);

    /// <summary>
    /// The out lists come in three pairs of one reservation list and one object list: parcels,
    /// buildings and boundary points.
    /// </summary>
    [OperationContract]
    bool WykonajKontroleRezerwacji(UserSession userSession, long idPlikuRoboty,
      out IList<DDGRezerwacjaNrDzialki> rezerwacjaNrDzialekNiewykorzystane,
      out IList<DDGDzialka> dzialkiNiezgodneNumery,
      out IList<DDGRezerwacjaNrBudynku> rezerwacjeNrBudNiewykorzystane,
      out IList<DDGBudynek> budynkiNiezgodneNumery,
      out IList<DDGRezerwacjaNrPunktu> rezerwacjeNrPktGrNiewykorzystane,
      out IList<DDGPunktGraniczny> punktyGrNiezgodneNumery);

    /// <summary>
    /// This returns void but is still a two-way call, because WCF needs a reply to carry the two
    /// out lists.
    /// </summary>
    [OperationContract]
    void WykonajKontrolePowierzchni(UserSession userSession, long idPlikuRoboty,
      out IList<DDGDzialka> dzialki,
      out IList<DDGKlasouzytek> klasouzytki);

    /// <summary>
    /// The six lists come as two lists for each of the three reservation types.
    /// </summary>
    [OperationContract]
    void ZatwierdzDaneDoAktualizacji(UserSession userSession, long idPlikuRoboty,
      IList<DDGRezerwacjaNrDzialki> rezerwacjeNrDzDoUsuniecia,
      IList<DDGRezerwacjaNrDzialki> rezerwacjeNrDzDoZwolnienia,
      IList<DDGRezerwacjaNrBudynku> rezerwacjeNrBudDoUsuniecia,
      IList<DDGRezerwacjaNrBudynku> rezerwacjeNrBudDoZwolnienia,
      IList<DDGRezerwacjaNrPunktu> rezerwacjeNrPktDoUsuniecia,
      IList<DDGRezerwacjaNrPunktu> rezerwacjeNrPktDoZwolnienia);
  }
}
