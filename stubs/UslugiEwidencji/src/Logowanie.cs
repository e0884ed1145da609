// Stand-in for the land-register (BRABEDEX) login service ILogowanie (Admin/Logowanie.svc): sessions for
// the users of App.config, ended on logout; the operations list gives back the ids of the user's events.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace UslugiEwidencji
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Logowanie : ILogowanie
    {
        private readonly Rejestr _rejestr;

        public Logowanie(Rejestr rejestr)
        {
            _rejestr = rejestr;
        }

        /// <summary>
        /// Login with name and password (USERNAME, USERPASS of the given session).
        /// </summary>
        public UserRightsDC ZalogujUzytkownika(UserSession pUserSession, out UserSession pLoggedUserSession, out List<long> jednostkiUzytkownika)
        {
            pLoggedUserSession = _rejestr.OtworzSesje(pUserSession.USERNAME, pUserSession.USERPASS ?? string.Empty, pUserSession.CLI_SESSION, pUserSession.CLI_MACHINE, pUserSession.WebLoginData);
            jednostkiUzytkownika = new List<long>();
            return new UserRightsDC();
        }

        /// <summary>
        /// Web sign-in: the user was authenticated by the sign-in service, so only the name is checked.
        /// </summary>
        public UserSession LogIn(string sessionId, WebLoginData webLoginData, string clientHostName, string clientHostAddres, DateTime loginTime)
        {
            return _rejestr.OtworzSesje(webLoginData == null ? null : webLoginData.UserName, null, sessionId, clientHostName, webLoginData);
        }

        public void WylogujUzytkownika(UserSession pUserSession)
        {
            _rejestr.ZamknijSesje(pUserSession);
        }

        public List<long> PodajListeOpracji(UserSession userSession)
        {
            return _rejestr.Zdarzenia(_rejestr.Uzytkownik(userSession)).ConvertAll(zdarzenie => zdarzenie.Id);
        }

        public string PodajWersjeAplikacji()
        {
            return typeof(Logowanie).Assembly.GetName().Version.ToString();
        }

        public Dictionary<string, string> PodajListeBazSerwera()
        {
            throw new NotSupportedException();
        }

        public UserSession GetLoggedUserSession(string pSessionGuid, WebLoginData webLoginData, string pHostName, string pHostAddres)
        {
            throw new NotSupportedException();
        }

        public Dictionary<ERaportBrabedex, string> PodajRaportyUzytkownika(UserSession pUserSession, bool tylkoAsynchroniczne)
        {
            throw new NotSupportedException();
        }

        public string GetLoggedUserFullName(string pSessionGuid)
        {
            throw new NotSupportedException();
        }
    }
}
