/*
 * WCF contract with two operations keyed by a PESEL string: one returns a bool for the given name
 * fields, and the other returns an id.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Srt
{
  using System;
  using System.ServiceModel;
  using DataContracts.UserRights;

  [ServiceContract ]
  public interface IWeryfikacjaDanychOsobowych
  {
    [OperationContract]
    bool weryfikacjaDanychOsobowychPoPesel(UserSession pUserSession, string nrPesel, string imie, string imieDrugie, string nazwisko);

    /// <summary>
    /// The result is Nullable&lt;long&gt;, so a reply may carry no id at all.
    /// </summary>
    [OperationContract]
    Nullable<long> pobranieIdOsobyPoPesel(UserSession pUserSession, string nrPesel);


  }
}
