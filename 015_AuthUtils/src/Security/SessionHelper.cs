/*
 * Manages the federated session and user logout. The session timeout is read once from settings
 * and must be at least the service's maximum clock skew, which every construction checks.
 * ReissueToken renews a session token. LogOut clears the ASP.NET session and cached user data, can
 * first sign out of the back-end service, and ends with a SAML sign-out.
 */
using System;
using System.Configuration;
using System.Web;
using GaltaLix.BRABEDEX.Dormero.WcfProxy;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Web;

namespace AuthUtils.Security
{
    public class SessionHelper
    {
        public static readonly TimeSpan sessionTimeout;
        private readonly SessionAuthenticationModule _sessionAuthenticationModule;

        static SessionHelper()
        {
            // A missing or empty Session.Timeout gives 20 minutes. Otherwise the value is parsed
            // as a TimeSpan, so "00:30:00" gives 30 minutes and an unparsable value makes the type
            // fail to initialize.
            var sessionTimeOutAppParam = ConfigurationManager.AppSettings["Session.Timeout"];
            if (String.IsNullOrEmpty(sessionTimeOutAppParam))
                sessionTimeout = new TimeSpan(0, 20, 0);
            else
                sessionTimeout = TimeSpan.Parse(sessionTimeOutAppParam);
        }

        public SessionHelper()
            : this (FederatedAuthentication.SessionAuthenticationModule)
        {
        }

        public SessionHelper(SessionAuthenticationModule sessionAuthenticationModule)
        {
            _sessionAuthenticationModule = sessionAuthenticationModule;
            CheckConfiguration();
        }

        private void CheckConfiguration()
        {
            var maxClockSkew = _sessionAuthenticationModule.ServiceConfiguration.MaxClockSkew;
            // For example, a 5-minute skew with the 20-minute default passes, while a 3-minute
            // timeout throws.
            if (sessionTimeout < maxClockSkew)
            {
                throw new ConfigurationErrorsException(string.Format("Maksymalny czas nieaktywności musi być równy lub większy od {0}", maxClockSkew));
            }
        }

        public SessionSecurityToken ReissueToken(SessionSecurityToken originalToken)
        {
            var creationTimeUtc = DateTime.UtcNow;
            // The new token keeps the original's principal, context and persistence, but is valid
            // for 12 hours from now whatever the session timeout is.
            return _sessionAuthenticationModule.CreateSessionSecurityToken(originalToken.ClaimsPrincipal, originalToken.Context, creationTimeUtc, creationTimeUtc.Add(new TimeSpan(12, 0, 0)), originalToken.IsPersistent);
        }

        public void LogOut(bool serviceLogout = false)
        {
            var context = System.Web.HttpContext.Current;
            try
            {
                if (serviceLogout)
                {
                    TryServiceLogOut();
                }

                if (context.Session != null)
                {
                    context.Session.Abandon();
                }

                // Remove any cached data associated with the user
                if (context.User != null)
                {
                    // Cache entries are keyed by the user's name.
                    context.Cache.Remove(context.User.Identity.Name);
                }

            }
            finally
            {
                // Runs even when an earlier step throws, so the SAML sign-out is always attempted.
                SamlSignOut();
            }
        }

        public void SamlSignOut()
        {
            var context = System.Web.HttpContext.Current;
            // generate signout request
            var saml2AuthenticationModule = context.ApplicationInstance.Modules["Saml2AuthenticationModule"] as Saml2AuthenticationModule;
            if (saml2AuthenticationModule != null)
            {
                var returnTo = context.Request.UrlReferrer;
                if (returnTo != null)
                {
                    // A returnUrl in the referring page's query string wins; otherwise the whole
                    // referrer address is used.
                    var urlValue = System.Web.HttpUtility.ParseQueryString(returnTo.Query)["returnUrl"];
                    if (!String.IsNullOrEmpty(urlValue))
                    {
                        saml2AuthenticationModule.SignOut(urlValue);
                    }
                    else
                    {
                        saml2AuthenticationModule.SignOut(returnTo.ToString());
                    }
                }
                saml2AuthenticationModule.SignOut();
            }
        }

        public void TryServiceLogOut()
        {
            // Each step has its own catch, so a failing SAML sign-out still lets the back-end
            // logout run, and neither failure reaches the caller.
            try
            {
                SamlSignOut();
            }
            catch (Exception)
            {
            }
            try
            {
                new BrabedexAdminLogowanie().WylogujUzytkownika(UserSession.Current);
            }
            catch (Exception)
            {
            }
        }
    }
}
