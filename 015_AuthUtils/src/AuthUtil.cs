/*
 * Turns the current claims identity into a WebLoginData object and handles federated sign-in
 * events for SAML2 and session tokens. The SAML2 handlers share one token through the per-request
 * HttpContext.Items slot. SecurityTokenReceived stores the token there, and SignedIn reads it in
 * the same request to set the "idp" cookie and cache a re-signed copy of the assertion under the
 * user name. The session handler reissues still-valid session tokens. MacAddresUtil1 separately
 * works out a client's address, host name and MAC address from the request.
 */
using System;
using System.IdentityModel.Tokens;
using System.Security.Authentication;
using System.Web;
using AuthUtils.Security;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using log4net;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Web;

namespace AuthUtils
{
    public static class AuthUtil
    {
        /// <summary>
        /// This logger is used only by GetWebLoginData; the SignedIn and SignedOut handlers log
        /// through the logger passed in by the caller.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(WebLoginData));

        public static WebLoginData GetWebLoginData()
        {
            WebLoginData webLoginData = new WebLoginData();

            // Any non-claims identity, including an anonymous one, stops here with an
            // AuthenticationException.
            IClaimsIdentity claimsIdentity = HttpContext.Current.User.Identity as IClaimsIdentity;
            if (claimsIdentity == null)
                throw new AuthenticationException("Missing proper user identity");
            // This only reports whether SignedIn has already cached an assertion under this user
            // name; it does not read the cached value.
            logger.DebugFormat("Token cached: {0}", HttpContext.Current.Cache[HttpContext.Current.User.Identity.Name] != null);

            ClaimCollection claims = claimsIdentity.Claims;
            for (Int32 i = 0; i < claims.Count; i++)
            {
                string claimType = claims[i].ClaimType;
                string value = claims[i].Value;
                // Claim types are compared with the identity's own name and role types, so a
                // repeated name claim leaves the last value in UserName, while every role claim is
                // added.
                if (claimType == claimsIdentity.NameClaimType)
                {
                    webLoginData.UserName = value;
                }
                else if (claimType == claimsIdentity.RoleClaimType)
                {
                    webLoginData.AddRole(value);
                }
                else if (claimType.Equals("Teryt", StringComparison.CurrentCultureIgnoreCase))
                {
                    webLoginData.SetTeryts(value);
                }
            }
            return webLoginData;
        }

        /// <summary>
        /// An outgoing SAML2 request gets the endpoint location as its Destination only when none
        /// is set, so an existing Destination is kept.
        /// </summary>
        public static void Saml2AuthenticationModule_RedirectingToIdentityProvider(object sender, RedirectingToSaml2IdentityProviderEventArgs e)
        {
            var message = e.MessageContainer.Message;
            var endpoint = e.MessageContainer.Endpoint;
            if (message == null || endpoint == null)
                return;
            
            if(message.Destination == null)
                message.Destination = endpoint.Location;
        }

        /// <summary>
        /// The value lives in HttpContext.Items, which lasts for one request, so it is null in any
        /// request where SecurityTokenReceived did not run.
        /// </summary>
        private static SecurityToken Token
        {
            get { return HttpContext.Current.Items["Token"] as SecurityToken; }
            set { HttpContext.Current.Items["Token"] = value; }
        }

        public static void Saml2AuthenticationModule_SecurityTokenReceived(object sender, SecurityTokenReceivedEventArgs e)
        {
            Token = e.SecurityToken;
        }

        public static void SessionAuthenticationModule_SessionSecurityTokenReceived(object sender, SessionSecurityTokenReceivedEventArgs e)
        {
            var  serviceConfiguration = FederatedAuthentication.ServiceConfiguration;
            // The session token is reissued while its ValidTo lies within the allowed clock skew.
            // For example, with ValidTo 12:00 and a skew of 5 minutes, a request at 12:04 gives
            // 11:59 <= 12:00 and is reissued, while one at 12:06 is not.
            if (DateTime.UtcNow - serviceConfiguration.MaxClockSkew <= e.SessionToken.ValidTo)
            {
                var sessionHelper = new SessionHelper();
                var sessionSecurityToken = sessionHelper.ReissueToken(e.SessionToken);
                e.SessionToken = sessionSecurityToken; // overwrite token
                // Setting ReissueCookie writes the replacement token back to the cookie, so the
                // client keeps the reissued session.
                e.ReissueCookie = true; // rewritte cookie
            }
        }


        public static void Saml2AuthenticationModule_SignedIn(object sender, EventArgs e, ILog logger)
        {
            String userName = HttpContext.Current.User.Identity.Name;
            if (String.IsNullOrEmpty(userName))
            {
                logger.Warn("User authenticated, but user name was not set");
                return;
            }
            logger.DebugFormat("{0} authenticated", userName);

            // This depends on SecurityTokenReceived having stored the token earlier in the same
            // request; otherwise Token is null and the method returns here.
            var token = Token as Saml2SecurityToken;
            if (token == null)
            {
                logger.Warn("Received token is not a SAML2 token");
                return;
            }

            logger.Info("Setting \"idp\" cookie.");
            var idp = token.Assertion.Issuer.Value;
            // If the assertion's issuer is empty, the IdPZSIN app setting supplies the cookie
            // value.
            if (String.IsNullOrEmpty(idp))
            {
                logger.Warn("token.Assertion.Issuer.Value is empty. Getting idp value from web.config (IdPZSIN)");
                idp = System.Configuration.ConfigurationManager.AppSettings["IdPZSIN"];
            }
            logger.InfoFormat("\"idp\" cookie value: {0}", idp);
            System.Web.HttpContext.Current.Response.Cookies.Add(new HttpCookie("idp", idp));

            // The cached XML comes from the re-signed copy built by AssertionUtil, not from the
            // received assertion.
            var assertion = AssertionUtil.GetAssertionSignedCopy(token.Assertion);

            var sb = new System.Text.StringBuilder();
            // Leaving out the XML declaration gives a bare assertion element string.
            var xmlWriterSettings = new System.Xml.XmlWriterSettings {OmitXmlDeclaration = true};
            using (var xmlWriter = System.Xml.XmlWriter.Create(sb, xmlWriterSettings))
            {
                AssertionUtil.WriteAssertionXml(xmlWriter, assertion);
                xmlWriter.Flush();
            }

            // Remove any cached data associated with the user
            System.Web.HttpContext.Current.Cache.Remove(userName);

            // store user assertion in cache
            System.Web.HttpContext.Current.Cache.Add(userName, sb.ToString(), null, token.ValidTo.AddSeconds(-30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
        }

        public static void SessionAuthenticationModule_SignedOut(object sender, EventArgs e, ILog logger)
        {
            var sessionHelper = new SessionHelper();
            try
            {
                sessionHelper.LogOut();
            }
            catch (Exception ex)
            {
                // Sign-out failures are logged at Info level and never propagated to the caller.
                logger.Info("Błąd wylogowania", ex);
            }
        }
    }

    public class MacAddresUtil1
    {
        [System.Runtime.InteropServices.DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(int destIP, int srcIP, byte[] pMacAddr, ref uint phyAddrLen);

        public void GetClientInfo(HttpContext httpContext, out string hostName, out string macAddrIPAddr)
        {
            hostName = string.Empty;
            macAddrIPAddr = string.Empty;

            var userHostAddress = GetUserHostAddress(httpContext);
            if (string.IsNullOrEmpty(userHostAddress))
                return;

            if (httpContext.Session != null)
                httpContext.Session.Contents.Add("ip", userHostAddress);

            var macAdd = GetMacAddressUsing(userHostAddress);
            hostName = GetHostName(userHostAddress);
            macAddrIPAddr = string.Format("{0}|{1}",
                (string.IsNullOrEmpty(macAdd) ? "-" : macAdd),
                userHostAddress);
        }

        private string GetUserHostAddress(HttpContext httpContext)
        {
            var ip = httpContext.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (!string.IsNullOrEmpty(ip))
            {
                var ips = ip.Split(',');
                return ips[ips.Length - 1];
            }
            return httpContext.Request.ServerVariables["REMOTE_ADDR"];
        }

        private static string GetMacAddressUsing(string ipAddr)
        {
            try
            {
                var destIpInt = BitConverter.ToInt32(System.Net.IPAddress.Parse(ipAddr).GetAddressBytes(), 0);
                var macAddr = new byte[6];
                var macLen = (uint) macAddr.Length;


                // A nonzero SendARP result means no MAC was resolved, and an empty string is
                // returned.
                if (SendARP(destIpInt, 0, macAddr, ref macLen) != 0)
                    return string.Empty;

                // macLen is updated by SendARP to the number of bytes written. Each byte becomes
                // two hex digits joined by colons, such as "00:1A:2B:3C:4D:5E".
                var str = new string[macLen];
                for (var i = 0; i < macLen; i++)
                    str[i] = macAddr[i].ToString("X2");

                return string.Join(":", str);
            }
            catch
            {
                return string.Empty;
            }
        }

        private static string GetHostName(string ipAddr)
        {
            // A parse or DNS lookup failure yields an empty host name instead of an exception.
            try { return System.Net.Dns.GetHostEntry(System.Net.IPAddress.Parse(ipAddr)).HostName; }
            catch { return string.Empty; }
        }
    }
}
