/*
 * Gives callers two ILogowanie implementations for the admin login service.
 * BrabedexAdminLogowanieClient is a WCF proxy whose methods hand every argument straight to the
 * channel from ClientBase. BrabedexAdminLogowanie is a wrapper that builds one such proxy per
 * call. The wrapper always follows the same path: create, call, log and rethrow on failure, then
 * close in a finally block. The proxy takes its endpoint settings from the configuration entry
 * named after the interface and its address from WcfClientBase, and the wrapper keeps only its
 * logger between calls.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    /// <summary>
    /// Each method forwards unchanged to Channel, the typed channel ClientBase builds from the
    /// endpoint entry BasicHttpBinding_ILogowanie. One instance can serve many calls until it is
    /// closed, unlike the per-call wrapper below.
    /// </summary>
    public class BrabedexAdminLogowanieClient : WcfClientBase<ILogowanie>, ILogowanie
    {
        /// <summary>
        /// Resolved against the base URL after WcfClientBase adds a trailing slash, so it lands
        /// beneath the base path rather than replacing the base's last segment.
        /// </summary>
        public const string ServiceRelativeAddress = "Admin/Logowanie.svc";

        /// <summary>
        /// Takes the base URL from the application setting read in WcfClientBase, so a missing
        /// setting makes construction fail.
        /// </summary>
        public BrabedexAdminLogowanieClient() : base(ServiceRelativeAddress) {}

        /// <summary>
        /// Here the single string is a base URL, whereas BrabedexRaportyGeneratorRaportowClient
        /// reads a single string as a relative address, so check which constructor a call site
        /// binds to.
        /// </summary>
        public BrabedexAdminLogowanieClient(string serviceBaseUrl) : base(serviceBaseUrl, ServiceRelativeAddress){}

        public Dictionary<string, string> PodajListeBazSerwera()
        {
            return Channel.PodajListeBazSerwera();
        }

        /// <summary>
        /// The service fills both out values in its reply; if the call throws, callers get no
        /// values for them.
        /// </summary>
        public Serwisy.DataContracts.UserRights.UserRightsDC ZalogujUzytkownika(Serwisy.DataContracts.UserRights.UserSession pUserSession,
            out Serwisy.DataContracts.UserRights.UserSession pLoggedUserSession, out List<long> jednostkiUzytkownika)
        {
            return Channel.ZalogujUzytkownika(pUserSession, out pLoggedUserSession, out jednostkiUzytkownika);
        }

        public Serwisy.DataContracts.UserRights.UserSession GetLoggedUserSession(string pSessionGuid,
            Serwisy.DataContracts.UserRights.WebLoginData webLoginData, string pHostName, string pHostAddres)
        {
            return Channel.GetLoggedUserSession(pSessionGuid, webLoginData, pHostName, pHostAddres);
        }

        public Serwisy.DataContracts.UserRights.UserSession LogIn(string sessionId, Serwisy.DataContracts.UserRights.WebLoginData webLoginData,
            string clientHostName,
            string clientHostAddres, DateTime loginTime)
        {
            return Channel.LogIn(sessionId, webLoginData, clientHostName, clientHostAddres, loginTime);
        }

        public void WylogujUzytkownika(Serwisy.DataContracts.UserRights.UserSession pUserSession)
        {
            Channel.WylogujUzytkownika(pUserSession);
        }

        public string PodajWersjeAplikacji()
        {
            return Channel.PodajWersjeAplikacji();
        }

        public List<long> PodajListeOpracji(Serwisy.DataContracts.UserRights.UserSession userSession)
        {
            return Channel.PodajListeOpracji(userSession);
        }

        public Dictionary<Serwisy.DataContracts.ERaportBrabedex, string> PodajRaportyUzytkownika(Serwisy.DataContracts.UserRights.UserSession pUserSession,
            bool tylkoAsynchroniczne)
        {
            return Channel.PodajRaportyUzytkownika(pUserSession, tylkoAsynchroniczne);
        }

        public string GetLoggedUserFullName(string pSessionGuid)
        {
            return Channel.GetLoggedUserFullName(pSessionGuid);
        }
    }

    /// <summary>
    /// Implements ILogowanie by opening a new BrabedexAdminLogowanieClient for each call and closing it
    /// afterwards. No channel is shared between calls or threads, and each call pays the cost of
    /// opening a connection.
    /// </summary>
    public class BrabedexAdminLogowanie : ILogowanie
    {
        #region Private properties
        /// <summary>
        /// Created once per wrapper and used only by LogError; each call's proxy is separate from
        /// it.
        /// </summary>
        private readonly Logger Log;
        #endregion

        #region Constructor
        public BrabedexAdminLogowanie()
        {
            // GetType() gives the runtime type, so a derived class logs under its own type rather
            // than this one.
            Log = new Logger(GetType());
        }
        #endregion

        #region Methods

        public Dictionary<Serwisy.DataContracts.ERaportBrabedex, string> PodajRaportyUzytkownika(Serwisy.DataContracts.UserRights.UserSession pUserSession,
            bool tylkoAsynchroniczne)
        {
            // A fresh proxy per call means a fault on one call cannot leave a broken channel for
            // the next.
            var client = CreatClient();
            try
            {
                return client.PodajRaportyUzytkownika(pUserSession, tylkoAsynchroniczne);
            }
            catch (Exception ex)
            {
                // Logs here, then rethrows with a bare throw, which keeps the original stack
                // trace; callers still see the same exception.
                LogError(ex);
                throw;
            }
            finally
            {
                // Runs after both success and failure. Because client is typed as the proxy class,
                // this calls the hiding Close in WcfClientBase, which aborts a faulted channel
                // instead of letting ClientBase.Close throw from the finally block and replace the
                // original exception.
                client.Close();
            }
        }

        public Dictionary<string, string> PodajListeBazSerwera()
        {
            var client = CreatClient();
            try
            {
                return client.PodajListeBazSerwera();
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }

        public Serwisy.DataContracts.UserRights.UserSession GetLoggedUserSession(string pSessionGuid,
            Serwisy.DataContracts.UserRights.WebLoginData webLoginData, string pHostName, string pHostAddres)
        {
            var client = CreatClient();
            try
            {
                return client.GetLoggedUserSession(pSessionGuid, webLoginData, pHostName, pHostAddres);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }

        public Serwisy.DataContracts.UserRights.UserSession LogIn(string sessionId, Serwisy.DataContracts.UserRights.WebLoginData webLoginData,
            string clientHostName, string clientHostAddres,
            DateTime loginTime)
        {
            var client = CreatClient();
            try
            {
                return client.LogIn(sessionId, webLoginData, clientHostName, clientHostAddres, loginTime);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }

        public Serwisy.DataContracts.UserRights.UserRightsDC ZalogujUzytkownika(Serwisy.DataContracts.UserRights.UserSession pUserSession,
            out Serwisy.DataContracts.UserRights.UserSession pLoggedUserSession, out List<long> jednostkiUzytkownika)
        {
            var client = CreatClient();
            try
            {
                // The out arguments are assigned straight from the proxy call, and the finally
                // block still closes the client after they are set.
                return client.ZalogujUzytkownika(pUserSession, out pLoggedUserSession, out jednostkiUzytkownika);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }

        public void WylogujUzytkownika(Serwisy.DataContracts.UserRights.UserSession pUserSession)
        {
            var client = CreatClient();
            try
            {
                // There is no return value, but a service fault still reaches the catch and is
                // logged before it propagates.
                client.WylogujUzytkownika(pUserSession);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }

        public string PodajWersjeAplikacji()
        {
            var client = CreatClient();
            try
            {
                return client.PodajWersjeAplikacji();
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }

        public string GetLoggedUserFullName(string pSessionGuid)
        {
            var client = CreatClient();
            try
            {
                return client.GetLoggedUserFullName(pSessionGuid);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }
        #endregion

        #region Helpers methods

        /// <summary>
        /// Uses the parameterless constructor, so every wrapper call goes to the base URL from the
        /// application setting; no other address can be passed in here.
        /// </summary>
        private static BrabedexAdminLogowanieClient CreatClient()
        {
            return new BrabedexAdminLogowanieClient();
        }

        /// <summary>
        /// Public, so outside code can log through this wrapper's logger with the same fixed
        /// message and the exception attached.
        /// </summary>
        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        /// <summary>
        /// Sits among the helpers but follows the same create, call, log, close pattern as the
        /// other service methods.
        /// </summary>
        public List<long> PodajListeOpracji(Serwisy.DataContracts.UserRights.UserSession userSession)
        {
            var client = CreatClient();
            try
            {
                return client.PodajListeOpracji(userSession);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                client.Close();
            }
        }

        #endregion
    }

}
