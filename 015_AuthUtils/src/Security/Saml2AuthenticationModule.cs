/*
 * Extends the SAML 2.0 authentication module so that HTTP-POST messages are parsed with the
 * configured service token resolver, and single logout uses a custom message validator. The
 * constructor swaps in the new POST serializer and a new single logout service. It reaches the
 * base module's default session and logged-out storages through reflection. When that service
 * signs the user out, the handler deletes the session cookie, raises SignedOut and redirects if
 * asked to.
 */
using System;
using System.Reflection;
using Microsoft.IdentityModel.Protocols.Saml2;
using Microsoft.IdentityModel.Web;
using Microsoft.IdentityModel.Web.Controls;

namespace AuthUtils.Security
{
    public class Saml2AuthenticationModule : Microsoft.IdentityModel.Web.Saml2AuthenticationModule
    {
        private static object GetStaticFieldValue(string fieldName)
        {
            // Reads a private static field of the base module by name, so it depends on the field
            // existing under exactly that name.
            return typeof(Microsoft.IdentityModel.Web.Saml2AuthenticationModule).GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static SessionParticipantStorage DefaultSessionParticipantStorage
        {
            get { return (SessionParticipantStorage)GetStaticFieldValue("_defaultSessionParticipantStorage"); }
        }

        private static LoggedOutSessionStorage DefaultLoggedOutSessionStorage
        {
            get { return (LoggedOutSessionStorage)GetStaticFieldValue("_defaultLoggedOutSessionStorage"); }
        }

        protected Saml2AuthenticationModule()
        {
            var r = FederatedAuthentication.ServiceConfiguration.ServiceTokenResolver;
            var p = new HttpPostBindingSerializer(new Saml2ProtocolSerializer(null, r));
            var s = BindingSerializers.GetSerializer(Constants.ProtocolBindings.HttpPost);
            // Carries over the request state storage from the serializer being replaced, so state
            // saved for outgoing requests is still found when the responses arrive.
            p.RequestStateStorage = s.RequestStateStorage;

            BindingSerializers.SetSerializer(Constants.ProtocolBindings.HttpPost, p);

            var messageValidator = new SingleLogoutMessageValidator();
            var singleLogoutService = new SingleLogoutService(DefaultSessionParticipantStorage, DefaultLoggedOutSessionStorage, EntityConfiguration, messageValidator);
            Services.SetService(ServiceType.SingleLogout, singleLogoutService);

            singleLogoutService.SignedOut += OnSingleLogoutServiceSignedOut;
            singleLogoutService.SignOutError += (sender, args) => OnSignOutError(args);
        }

        protected override void OnRedirectingToIdentityProvider(RedirectingToSaml2IdentityProviderEventArgs e)
        {
            var message = e.MessageContainer.Message;
            var endpoint = e.MessageContainer.Endpoint;
            if (message != null && endpoint != null && message.Destination == null)
            {
                // A message that lacks a Destination gets the target endpoint's address before the
                // base class sends it.
                message.Destination = endpoint.Location;
            }

            base.OnRedirectingToIdentityProvider(e);
        }

        private void OnSingleLogoutServiceSignedOut(object sender, SignedOutEventArgs e)
        {
            Microsoft.IdentityModel.Web.FederatedAuthentication.SessionAuthenticationModule.DeleteSessionTokenCookie();
            OnSignedOut(e);

            if (!e.ShouldRedirect)
            {
                return;
            }

            string redirectPath = System.Web.HttpContext.Current.Request.Url.AbsolutePath;
            if (!String.IsNullOrEmpty(e.State))
            {
                redirectPath = e.State;
            }

            // Redirects without ending the response. CompleteRequest then skips the rest of the
            // pipeline instead of aborting the thread.
            System.Web.HttpContext.Current.Response.Redirect(redirectPath, false);

            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
}
