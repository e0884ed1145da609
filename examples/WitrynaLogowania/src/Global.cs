// Global.asax of the example site: ASP.NET hooks each method named <module name>_<event> to that event of the module
// registered under that name in web.config; these hand the events to AuthUtil's helpers (two of which also take the
// site's logger). When the user's ASP.NET session starts (the user is signed in by then: web.config lets no one in
// unsigned), the land-register session is opened for the signed-in user and kept as UserSession.Current.
using System;
using System.Web;
using AuthUtils;
using GaltaLix.BRABEDEX.Dormero.WcfProxy;
using log4net;
using Microsoft.IdentityModel.Web;

namespace WitrynaLogowania
{
    public class Global : HttpApplication
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            UserSession.Current = new BrabedexAdminLogowanie().LogIn(Session.SessionID, AuthUtil.GetWebLoginData(), Request.UserHostName, Request.UserHostAddress, DateTime.Now);
        }

        protected void Saml2AuthenticationModule_RedirectingToIdentityProvider(object sender, RedirectingToSaml2IdentityProviderEventArgs e)
        {
            AuthUtil.Saml2AuthenticationModule_RedirectingToIdentityProvider(sender, e);
        }

        protected void Saml2AuthenticationModule_SecurityTokenReceived(object sender, SecurityTokenReceivedEventArgs e)
        {
            AuthUtil.Saml2AuthenticationModule_SecurityTokenReceived(sender, e);
        }

        protected void Saml2AuthenticationModule_SignedIn(object sender, EventArgs e)
        {
            AuthUtil.Saml2AuthenticationModule_SignedIn(sender, e, Logger);
        }

        protected void SessionAuthenticationModule_SessionSecurityTokenReceived(object sender, SessionSecurityTokenReceivedEventArgs e)
        {
            AuthUtil.SessionAuthenticationModule_SessionSecurityTokenReceived(sender, e);
        }

        protected void SessionAuthenticationModule_SignedOut(object sender, EventArgs e)
        {
            AuthUtil.SessionAuthenticationModule_SignedOut(sender, e, Logger);
        }
    }
}
