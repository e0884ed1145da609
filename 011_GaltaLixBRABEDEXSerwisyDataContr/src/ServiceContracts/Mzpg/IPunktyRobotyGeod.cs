/*
 * WCF contract with one operation that takes a list of ids and two flags and returns a long.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.UserRights;

  [ServiceContract]
  public interface IPunktyRobotyGeod
  {
    [OperationContract]
    long WygenerujPunkty(UserSession pUserSession, List<long> idObDzialek, bool punktyKlaosuzyt, bool punktyBudynkow);
  }
}
