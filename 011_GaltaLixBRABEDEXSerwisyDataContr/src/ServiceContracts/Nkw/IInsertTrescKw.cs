/*
 * WCF contract with two inserts that return a long: one for a single nrKW and one for a batch.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Nkw
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.UserRights;

  [ServiceContract]
  public interface IInsertTrescKw
  {
    [OperationContract]
    long InsertTrescKw(UserSession pUserSession,
                        string nrKW,
                        string identyfikatorZlecenia,
                        bool czyWeryfikacja);

    /// <summary>
    /// A Dictionary cannot hold the same key twice, so each string key appears at most once per
    /// call.
    /// </summary>
    [OperationContract]
    long InsertTrescWieluKw(UserSession pUserSession,
                                Dictionary<string, string> kolekcjaTrasciKW,
                                bool czyWeryfikacja);
  }
}
