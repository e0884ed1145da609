// HTTP handlers of the example site (registered in web.config): data served only to a user holding module 1,
// and sign-out from the land-register services and the identity provider.
using System.Web;
using System.Web.SessionState;
using AuthUtils;
using AuthUtils.Handlers;
using AuthUtils.Security;

namespace WitrynaLogowania
{
    /// <summary>dane.axd: the user's name and TERYT codes as JSON, for a user holding module 1.</summary>
    public class DaneHandler : SecuredHttpHandler
    {
        public const long ModulDanych = 1;

        protected override bool CheckPermission()
        {
            return CheckPermissionForId(ModulDanych);
        }

        protected override void ProcessRequest(HttpContext context)
        {
            var sesja = UserSession.Current;
            context.Response.ContentType = "application/json";
            context.Response.Write("{\"uzytkownik\":" + HttpUtility.JavaScriptStringEncode(sesja.USERNAME, true)
                + ",\"teryt\":" + HttpUtility.JavaScriptStringEncode(sesja.WebLoginData == null || sesja.WebLoginData.Teryts == null ? "" : string.Join(";", sesja.WebLoginData.Teryts), true) + "}");
        }

        public override bool IsReusable
        {
            get { return true; }
        }
    }

    /// <summary>wyloguj.axd: ends the land-register session and the ASP.NET session, and signs out with the identity provider.</summary>
    public class WylogujHandler : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            new SessionHelper().LogOut(true);
        }

        public bool IsReusable
        {
            get { return true; }
        }
    }
}
