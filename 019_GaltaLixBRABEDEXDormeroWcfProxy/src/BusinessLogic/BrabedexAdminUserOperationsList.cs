/*
 * Provides an IAdmin implementation whose working part is error logging. The constructor builds a
 * Logger for the runtime type, and LogError passes a fixed message together with the exception to
 * it. A static factory returns a new BrabedexAdminUserOperationsListClient each time it is called.
 */
using System;
using System.Collections.Generic;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic
{
    public class BrabedexAdminUserOperationsList : IAdmin
    {
        /// <summary>
        /// Assigned once in the constructor and used only by LogError.
        /// </summary>
        private readonly Logger Log;

        public BrabedexAdminUserOperationsList()
        {
            // GetType gives the runtime type, so a subclass would log under its own type.
            Log = new Logger(this.GetType());
        }

        /// <summary>
        /// Logowanie błędu.
        /// </summary>
        /// <param name="exception"> Wyjątek z którego będzie log. </param>
        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX Admin services.", exception);
        }

        /// <summary>
        /// Returns a new client instance on every call; no instance is stored in the object.
        /// </summary>
        private static BrabedexAdminUserOperationsListClient CreateClient()
        {
            return new BrabedexAdminUserOperationsListClient();
        }

        public long? PodajIdUzytkownika(UserSession pUserSession, string pNazwaUzytkownika)
        {
            throw new NotImplementedException();
        }

        public List<UR_USER> PodajUzytkownikow(UserSession pUserSession, long idPowiatu)
        {
            throw new NotImplementedException();
        }

        public Boolean ZamienMapowaniaBaz(UserSession pUserSession, String pOraServiceName)
        {
            throw new NotImplementedException();
        }

        public String PodajNazweInstancjiZPlikuTns(UserSession pUserSession, String pAlias)
        {
            throw new NotImplementedException();
        }
    }
}
