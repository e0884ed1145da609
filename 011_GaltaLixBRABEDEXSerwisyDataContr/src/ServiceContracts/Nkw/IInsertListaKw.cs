/*
 * WCF contract with a single insert that returns a long.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Nkw
{
  using System.ServiceModel;
  using DataContracts.UserRights;

  [ServiceContract]
  public interface IInsertListaKw
  {
    /// <summary>
    /// All four location ids are nullable, so a call may leave any of them out.
    /// </summary>
    [OperationContract]
    long InsertListaKw(UserSession pUserSession,
                         long? woj_id,
                         long? pow_id,
                         long? gmin_id,
                         long? miej_id,
                         string nrKW);
  }

}
