/*
 * Proxy for the IAdmin service contract at Admin/Admin.svc; every method forwards its arguments to
 * the channel and returns the reply.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// The endpoint entry is BasicHttpBinding_IAdmin, taken from the interface name, not the class
    /// name.
    /// </summary>
    public class BrabedexAdminUserOperationsListClient : WcfClientBase<IAdmin>, IAdmin
    {
        public const string ServiceRelativeAddress = "Admin/Admin.svc";

        public BrabedexAdminUserOperationsListClient() : base(ServiceRelativeAddress) {}

        /// <summary>
        /// One string is a relative address; the base URL comes from the application setting.
        /// </summary>
        public BrabedexAdminUserOperationsListClient(string serviceRelativeAddress) : base(serviceRelativeAddress) { }

        public BrabedexAdminUserOperationsListClient(string serviceBaseUrl, string serviceRelativeAddress)
          : base(serviceBaseUrl, serviceRelativeAddress) {}

        /// <summary>
        /// Nullable result: the service can answer with no id, so callers must handle null.
        /// </summary>
        public long? PodajIdUzytkownika(UserSession pUserSession, string pNazwaUzytkownika)
        {
            return Channel.PodajIdUzytkownika(pUserSession, pNazwaUzytkownika);
        }

        public List<UR_USER> PodajUzytkownikow(UserSession pUserSession, long idPowiatu)
        {
            return Channel.PodajUzytkownikow(pUserSession, idPowiatu);
        }

        /// <summary>
        /// Returns the service's bool as is; a false result is not turned into an exception here.
        /// </summary>
        public bool ZamienMapowaniaBaz(UserSession pUserSession, string pOraServiceName)
        {
            return Channel.ZamienMapowaniaBaz(pUserSession, pOraServiceName);
        }

        public string PodajNazweInstancjiZPlikuTns(UserSession pUserSession, string pAlias)
        {
            return Channel.PodajNazweInstancjiZPlikuTns(pUserSession, pAlias);
        }
    }
}
