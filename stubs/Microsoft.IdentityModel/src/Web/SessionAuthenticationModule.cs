// Stand-in for WIF's SessionAuthenticationModule (Microsoft.IdentityModel.Web): keeps the signed-in user's session
// token on the server, named by a cookie, and puts its principal on each request that brings the cookie.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Configuration;
using Microsoft.IdentityModel.Tokens;

namespace Microsoft.IdentityModel.Web
{
    public class SessionAuthenticationModule : IHttpModule
    {
        /// <summary>
        /// Fixed in this stub; WIF takes the name from the module's configurable CookieHandler,
        /// with FedAuth as its default.
        /// </summary>
        public const string CookieName = "FedAuth";
        /// <summary>
        /// Tokens stay only in this process's memory, keyed by the value the cookie carries, so
        /// sessions end with the process; WIF by default serializes the protected token itself into
        /// the FedAuth cookies.
        /// </summary>
        private static readonly Dictionary<string, SessionSecurityToken> Sessions = new Dictionary<string, SessionSecurityToken>();

        public event EventHandler<SessionSecurityTokenReceivedEventArgs> SessionSecurityTokenReceived;
        public event EventHandler SignedOut;

        public ServiceConfiguration ServiceConfiguration
        {
            get { return FederatedAuthentication.ServiceConfiguration; }
        }

        public void Init(HttpApplication context)
        {
            context.AuthenticateRequest += OnAuthenticateRequest;
        }

        public void Dispose() { }

        private void OnAuthenticateRequest(object sender, EventArgs e)
        {
            var context = ((HttpApplication)sender).Context;
            var token = Find(context.Request);
            if (token == null)
                return;
            if (token.ValidTo.ToUniversalTime() < DateTime.UtcNow - ServiceConfiguration.MaxClockSkew)
            {
                DeleteSessionTokenCookie();
                return;
            }
            var args = new SessionSecurityTokenReceivedEventArgs(token);
            OnSessionSecurityTokenReceived(args);
            // The reissued token goes on under the session the cookie names, so that requests sent alongside with the
            // same cookie (e.g. a page's scripts) find it.
            if (args.ReissueCookie)
                Write(args.SessionToken, context.Request.Cookies[CookieName].Value);
            context.User = args.SessionToken.ClaimsPrincipal;
            Thread.CurrentPrincipal = context.User;
        }

        protected virtual void OnSessionSecurityTokenReceived(SessionSecurityTokenReceivedEventArgs e)
        {
            if (SessionSecurityTokenReceived != null)
                SessionSecurityTokenReceived(this, e);
        }

        public SessionSecurityToken CreateSessionSecurityToken(IClaimsPrincipal principal, string context, DateTime validFrom, DateTime validTo, bool isPersistent)
        {
            return new SessionSecurityToken(principal, context, validFrom, validTo, isPersistent);
        }

        public void WriteSessionTokenToCookie(SessionSecurityToken sessionToken)
        {
            Write(sessionToken, sessionToken.Id);
        }

        private static void Write(SessionSecurityToken sessionToken, string session)
        {
            lock (Sessions)
                Sessions[session] = sessionToken;
            var context = HttpContext.Current;
            var cookie = new HttpCookie(CookieName, session) { HttpOnly = true, Path = context.Request.ApplicationPath };
            if (sessionToken.IsPersistent)
                cookie.Expires = sessionToken.ValidTo;
            context.Response.Cookies.Set(cookie);
        }

        public void DeleteSessionTokenCookie()
        {
            var context = HttpContext.Current;
            Remove(context.Request);
            context.Response.Cookies.Set(new HttpCookie(CookieName, "") { Path = context.Request.ApplicationPath, Expires = DateTime.UtcNow.AddDays(-1) });
        }

        /// <summary>Ends the session here and tells the handlers of <see cref="SignedOut"/>.</summary>
        public void SignOut()
        {
            DeleteSessionTokenCookie();
            if (SignedOut != null)
                SignedOut(this, EventArgs.Empty);
        }

        private static SessionSecurityToken Find(HttpRequest request)
        {
            var cookie = request.Cookies[CookieName];
            SessionSecurityToken token = null;
            if (cookie != null && !string.IsNullOrEmpty(cookie.Value))
                lock (Sessions)
                    Sessions.TryGetValue(cookie.Value, out token);
            return token;
        }

        private static void Remove(HttpRequest request)
        {
            var cookie = request.Cookies[CookieName];
            if (cookie != null && cookie.Value != null)
                lock (Sessions)
                    Sessions.Remove(cookie.Value);
        }
    }
}
