// Stand-in for the event arguments of WIF's web modules (Microsoft.IdentityModel.Web[.Controls]) that 015 (AuthUtils) handles.
using System;
using System.IdentityModel.Tokens;
using Microsoft.IdentityModel.Protocols.Saml2;
using Microsoft.IdentityModel.Tokens;

namespace Microsoft.IdentityModel.Web
{
    public class SecurityTokenReceivedEventArgs : EventArgs
    {
        public SecurityTokenReceivedEventArgs(SecurityToken securityToken)
        {
            SecurityToken = securityToken;
        }

        public SecurityToken SecurityToken { get; private set; }
    }

    public class SessionSecurityTokenReceivedEventArgs : EventArgs
    {
        public SessionSecurityTokenReceivedEventArgs(SessionSecurityToken sessionToken)
        {
            SessionToken = sessionToken;
        }

        /// <summary>The session token the request goes on with; a handler may put another in its place.</summary>
        public SessionSecurityToken SessionToken { get; set; }
        /// <summary>Set to write <see cref="SessionToken"/> to the session cookie anew.</summary>
        public bool ReissueCookie { get; set; }
    }

    public class RedirectingToSaml2IdentityProviderEventArgs : EventArgs
    {
        public RedirectingToSaml2IdentityProviderEventArgs(OutgoingMessageContainer messageContainer)
        {
            MessageContainer = messageContainer;
        }

        public OutgoingMessageContainer MessageContainer { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}

namespace Microsoft.IdentityModel.Web.Controls
{
    public class SignedOutEventArgs : EventArgs
    {
        public SignedOutEventArgs(string state, bool shouldRedirect)
        {
            State = state;
            ShouldRedirect = shouldRedirect;
        }

        /// <summary>The state kept with the logout request: the page to return to.</summary>
        public string State { get; private set; }
        public bool ShouldRedirect { get; set; }
    }
}
