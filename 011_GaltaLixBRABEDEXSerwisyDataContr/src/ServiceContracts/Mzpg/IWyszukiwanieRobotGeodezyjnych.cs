/*
 * WCF contract for searching geodetic works and their files, plus two checks that return whether
 * attribute values are unique.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.DaneDataGridow.Osrodek;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
  using DataContracts.UserRights;

  [ServiceContract]
  public interface IWyszukiwanieRobotGeodezyjnych
  {
    [OperationContract]
    List<DDGRobotaGeod> WyszukajRobotyGeod(UserSession pUserSession, QueryParamsRoboty pParametryZapytaniaRoboty);

    /// <summary>
    /// pIdKerg is nullable, so the check can run without an id. Both uniqueness checks take the
    /// same leading key fields, and only this one also takes pIdAsortyment.
    /// </summary>
    [OperationContract]
    bool CzyUnikatowyAtrybutKergRoboty(UserSession pUserSession, long? pIdKerg, long pIdGminy, int pRok, string pNrKerg, long pIdAsortyment);

    [OperationContract]
    bool CzyUnikatowyAtrybutNrZamowieniaRoboty(UserSession pUserSession, long? pIdKerg, long pIdGminy, int pRok, string pNrZamowienia);

    [OperationContract]
    List<DDGPlikDlaRobotyGeodezyjnej> WyszukajPlikiRobotyGeod(UserSession pUserSession, long idRobotyGeod, EStatusPlikuRobotyGeod statusPliku, bool wydanyPrzyjety, ETypPlikuRobotyGeod typPliku);
  }
}
