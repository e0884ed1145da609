namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Uprawnienia
{
  using System.ServiceModel;
  using DataContracts.UserRights;


  /// <summary>
  /// Kontrakt serwisu sprawdzania uprawnień do operacji
  /// </summary>
  [ServiceContract]
  public interface IUprawnienia
  {
    /// <summary>
    /// Serwis określający, czy dane są obszarem uprawnień (Opcja właściwa jakaś tam warstwa)
    /// lub środowiskiem operatora
    /// </summary>
    [OperationContract(Name = "CzyUprawnieniaPrzestrzenne")]
    bool CzyUprawnieniaPrzestrzenne(UserSession userSession, double x, double y);
  }
}
