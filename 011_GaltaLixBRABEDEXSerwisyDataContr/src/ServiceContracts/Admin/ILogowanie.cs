using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using System.Runtime.Serialization.Formatters.Binary;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin
{
    /// <summary>
    /// Login and session contract. Operation names form the SOAP action, so renaming a method or
    /// parameter breaks every client built against the current contract.
    /// </summary>
    [ServiceContract]
    public interface ILogowanie
    {
       /// <summary>
       /// Keys and values are returned as pairs on the wire. The data contract serializer sends a
       /// Dictionary as a list of key/value entries.
       /// </summary>
       [OperationContract]
        Dictionary<string, string> PodajListeBazSerwera();
        
        /// <summary>
        /// WCF moves both out parameters into the reply message, next to the returned rights. The
        /// caller gets the logged session and the unit id list in the same round trip as the
        /// rights.
        /// </summary>
        [OperationContract]
        UserRightsDC ZalogujUzytkownika(UserSession pUserSession, out UserSession pLoggedUserSession, out List<long> jednostkiUzytkownika);
        
        /// <summary>
        /// Takes the whole session object rather than a session id string. Callers need a
        /// UserSession instance to sign out through this contract.
        /// </summary>
        [OperationContract]
        void WylogujUzytkownika(UserSession pUserSession);
        
        /// <summary>
        /// Takes no session. Callers can query it before anyone has signed in.
        /// </summary>
        [OperationContract]
        string PodajWersjeAplikacji();
        
        /// <summary>
        /// Looks up an existing session by its id string. The host name and address are passed in
        /// next to the login data rather than read from the session.
        /// </summary>
        [OperationContract]
        UserSession GetLoggedUserSession(string pSessionGuid, WebLoginData webLoginData, string pHostName, string pHostAddres);
        
        /// <summary>
        /// The login time comes from the caller, so the server receives the client-supplied
        /// DateTime rather than stamping its own.
        /// </summary>
        [OperationContract]
        UserSession LogIn(string sessionId, WebLoginData webLoginData, string clientHostName, string clientHostAddres, DateTime loginTime);

        /// <summary>
        /// Report kinds travel as ERaportBrabedex keys. Renaming or renumbering enum members changes
        /// what clients receive. With tylkoAsynchroniczne set, the flag asks for asynchronous
        /// reports only.
        /// </summary>
        [OperationContract]
        Dictionary<ERaportBrabedex, string> PodajRaportyUzytkownika(UserSession pUserSession, bool tylkoAsynchroniczne);

        /// <summary>
        /// Pobiera z bazy danych ci¹g znaków przechowuj¹cy imiê i nazwisko u¿ytkownika.
        /// </summary>
        /// <param name="pSessionGuid">Identyfikator sesji.</param>
        /// <returns>Imiê i nazwisko u¿ytkownika zapisane jako ci¹g znaków.</returns>
        [OperationContract]
        string GetLoggedUserFullName(string pSessionGuid);

        /// <summary>
        /// Returns plain ids for the session's user. An empty list is a valid reply from the
        /// contract's point of view.
        /// </summary>
        [OperationContract]
        List<long> PodajListeOpracji(UserSession userSession);
    }
}
