/*
 * Proxy for the rights service, with one check passed straight to the channel.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Uprawnienia;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// Endpoint settings come from the configuration entry BasicHttpBinding_IUprawnienia.
    /// </summary>
    public class BrabedexUprawnieniaClient : WcfClientBase<IUprawnienia>, IUprawnienia
    {
        public const string ServiceRelativeAddress = "Uprawnienia/Uprawnienia.svc";
        
    public BrabedexUprawnieniaClient() : base(ServiceRelativeAddress)
    {
        
    }

    /// <summary>
    /// One string is a relative address; the base URL comes from the application setting.
    /// </summary>
    public BrabedexUprawnieniaClient(string serviceRelativeAddress)
      : base(serviceRelativeAddress)
    {
    }

    public BrabedexUprawnieniaClient(string serviceBaseUrl, string serviceRelativeAddress)
      : base(serviceBaseUrl, serviceRelativeAddress)
    {
    }
   

    /// <summary>
    /// x and y are sent as given, with no range check here.
    /// </summary>
    public bool CzyUprawnieniaPrzestrzenne(UserSession userSession, double x, double y)
    {
      return Channel.CzyUprawnieniaPrzestrzenne(userSession, x, y);
    }
  
    }
}
