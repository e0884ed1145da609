// Stand-in for the sign-in module of WIF's SAML 2.0 extension (Microsoft.IdentityModel.Web). No sign-in service is
// rebuilt: a request the application refuses (401) is sent to the configured identity provider with an AuthnRequest
// over HTTP-POST; the provider's Response is read from what the request carries, its assertion validated by the
// configured token handler and the user signed in through the SessionAuthenticationModule. SignOut sends the
// LogoutRequest the single logout service makes; its LogoutResponse goes back to that service.
using System;
using System.Linq;
using System.Threading;
using System.Web;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Protocols.Saml2;
using Microsoft.IdentityModel.Protocols.WSFederation.Metadata;
using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Web.Controls;

namespace Microsoft.IdentityModel.Web
{
    public class Saml2AuthenticationModule : IHttpModule
    {
        private static readonly SessionParticipantStorage _defaultSessionParticipantStorage = new SessionParticipantStorage();
        private static readonly LoggedOutSessionStorage _defaultLoggedOutSessionStorage = new LoggedOutSessionStorage();
        private static readonly TimeSpan DefaultSessionLifetime = TimeSpan.FromHours(10);
        private const string SignOutSentKey = "Saml2AuthenticationModule.SignOutSent";

        public Saml2AuthenticationModule()
        {
            EntityConfiguration = new EntityConfiguration();
            Services = new ProtocolServices();
        }

        public EntityConfiguration EntityConfiguration { get; private set; }
        public ProtocolServices Services { get; private set; }

        public event EventHandler<RedirectingToSaml2IdentityProviderEventArgs> RedirectingToIdentityProvider;
        public event EventHandler<SecurityTokenReceivedEventArgs> SecurityTokenReceived;
        public event EventHandler SignedIn;
        public event EventHandler<SignedOutEventArgs> SignedOut;
        public event EventHandler<ErrorEventArgs> SignOutError;

        private static BindingSerializer Serializer
        {
            get { return BindingSerializers.GetSerializer(Constants.ProtocolBindings.HttpPost); }
        }

        public void Init(HttpApplication context)
        {
            context.AuthenticateRequest += OnAuthenticateRequest;
            context.EndRequest += OnEndRequest;
        }

        public void Dispose() { }

        private void OnAuthenticateRequest(object sender, EventArgs e)
        {
            var context = ((HttpApplication)sender).Context;
            var container = Serializer.Deserialize(context.Request);
            if (container == null)
                return;
            var response = container.Message as Response;
            if (response != null)
            {
                SignIn(context, response, container.State);
                return;
            }
            if (container.Message is LogoutResponse)
                SingleLogoutService.ProcessLogoutResponse(container);
        }

        private void SignIn(HttpContext context, Response response, string returnUrl)
        {
            var token = response.Token;
            if (token == null)
                throw new InvalidOperationException("The SAML response carries no assertion.");
            OnSecurityTokenReceived(new SecurityTokenReceivedEventArgs(token));

            var identities = FederatedAuthentication.ServiceConfiguration.SecurityTokenHandlers[token].ValidateToken(token);
            var principal = new ClaimsPrincipal(identities);
            context.User = principal;
            Thread.CurrentPrincipal = principal;

            var sessionModule = FederatedAuthentication.SessionAuthenticationModule;
            var now = DateTime.UtcNow;
            var validTo = token.ValidTo == DateTime.MaxValue ? now + DefaultSessionLifetime : token.ValidTo;
            sessionModule.WriteSessionTokenToCookie(sessionModule.CreateSessionSecurityToken(principal, null, now, validTo, false));
            var issuer = token is Saml2SecurityToken ? ((Saml2SecurityToken)token).Assertion.Issuer.Value : null;
            if (issuer != null && EntityConfiguration.GetEntityIds().Contains(issuer))
                _defaultSessionParticipantStorage.Add(issuer);

            OnSignedIn(EventArgs.Empty);
            context.Response.Redirect(returnUrl ?? context.Request.RawUrl, false);
            context.ApplicationInstance.CompleteRequest();
        }

        private void OnEndRequest(object sender, EventArgs e)
        {
            var context = ((HttpApplication)sender).Context;
            if (context.Response.StatusCode != 401 || context.Request.IsAuthenticated)
                return;
            var entity = EntityConfiguration.GetEntity(EntityConfiguration.GetEntityIds().FirstOrDefault());
            var endpoint = entity.RoleDescriptors.OfType<IdentityProviderSingleSignOnDescriptor>().First().SingleSignOnServices[0];
            var request = new AuthenticationRequest
            {
                Issuer = new Saml2NameIdentifier(EntityConfiguration.LocalEntityId),
                AssertionConsumerServiceUrl = context.Request.Url
            };
            var container = new OutgoingMessageContainer(request, entity, endpoint) { State = context.Request.RawUrl };
            OnRedirectingToIdentityProvider(new RedirectingToSaml2IdentityProviderEventArgs(container));
            Send(context, container);
        }

        /// <summary>Signs out with the single logout service, returning afterwards to <paramref name="returnUrl"/>.
        /// One request sends one LogoutRequest: later calls in it do nothing.</summary>
        public void SignOut(string returnUrl)
        {
            var context = HttpContext.Current;
            if (context.Items[SignOutSentKey] != null)
                return;
            var container = SingleLogoutService.SignOut(returnUrl);
            if (container == null)
                return;
            container.Message.Issuer = new Saml2NameIdentifier(EntityConfiguration.LocalEntityId);
            context.Items[SignOutSentKey] = true;
            Send(context, container);
            context.ApplicationInstance.CompleteRequest();
        }

        /// <summary>Signs out, returning afterwards to the page asked for.</summary>
        public void SignOut()
        {
            SignOut(HttpContext.Current.Request.RawUrl);
        }

        private SingleLogoutService SingleLogoutService
        {
            get
            {
                var service = Services.GetService(ServiceType.SingleLogout) as SingleLogoutService;
                if (service == null)
                    throw new InvalidOperationException("No single logout service is set.");
                return service;
            }
        }

        private static void Send(HttpContext context, OutgoingMessageContainer container)
        {
            if (container.Message.Destination == null)
                container.Message.Destination = container.Endpoint.Location;
            context.Response.ClearContent();
            context.Response.StatusCode = 200;
            Serializer.Serialize(context.Response, container);
        }

        protected virtual void OnRedirectingToIdentityProvider(RedirectingToSaml2IdentityProviderEventArgs e)
        {
            if (RedirectingToIdentityProvider != null)
                RedirectingToIdentityProvider(this, e);
        }

        protected virtual void OnSecurityTokenReceived(SecurityTokenReceivedEventArgs e)
        {
            if (SecurityTokenReceived != null)
                SecurityTokenReceived(this, e);
        }

        protected virtual void OnSignedIn(EventArgs e)
        {
            if (SignedIn != null)
                SignedIn(this, e);
        }

        protected virtual void OnSignedOut(SignedOutEventArgs e)
        {
            if (SignedOut != null)
                SignedOut(this, e);
        }

        protected virtual void OnSignOutError(ErrorEventArgs e)
        {
            if (SignOutError != null)
                SignOutError(this, e);
        }
    }
}
