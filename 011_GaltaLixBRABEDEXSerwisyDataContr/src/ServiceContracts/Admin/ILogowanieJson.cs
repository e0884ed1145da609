/*
 * WCF service contract exposing login, session lookup, rights, logout and version queries as JSON
 * endpoints called with HTTP GET. ZalogujUzytkownika builds a UserSession from a user name,
 * password, host and IP. GetUserRights and PodajWersjeAplikacji take that whole UserSession.
 * GetLoggedUserSession and WylogujUzytkownika identify the session by a string alone.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using System.Runtime.Serialization.Formatters.Binary;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin
{
    [ServiceContract]
    public interface ILogowanieJson
    {
        /// <summary>
        /// The password travels as a plain string parameter of a GET operation. WrappedRequest
        /// makes each parameter a separately named member of the request.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.WrappedRequest,
            ResponseFormat = WebMessageFormat.Json)]
        UserSession ZalogujUzytkownika(string pUserName, string pUserPass, string pHost, string pIp);

        [OperationContract]
        [WebInvoke(Method = "GET",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.WrappedRequest,
            ResponseFormat = WebMessageFormat.Json)]
        UserSession GetLoggedUserSession(string pSessionGuid, string pHostName, string pHostAddres);

        /// <summary>
        /// Takes the full UserSession object rather than only its identifier.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.WrappedRequest,
            ResponseFormat = WebMessageFormat.Json)]
        UserRightsDC GetUserRights(UserSession pUserSession);

        /// <summary>
        /// Returns nothing, so callers get no confirmation that logout succeeded.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        void WylogujUzytkownika(string pSessionGuid);

        [OperationContract]
        [WebInvoke(Method = "GET",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        string PodajWersjeAplikacji(UserSession pUserSession);
    }
}
