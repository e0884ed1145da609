// Stand-in for the SAML 2.0 protocol messages of WIF's SAML 2.0 extension (Microsoft.IdentityModel.Protocols.Saml2):
// sign-on request and response, logout request and response, the containers that carry them to an endpoint,
// and their validation. Only what 015 (AuthUtils) calls and the modules need to run it.
using System;
using System.IdentityModel.Tokens;
using Microsoft.IdentityModel.Protocols.WSFederation.Metadata;
using Microsoft.IdentityModel.Tokens.Saml2;

namespace Microsoft.IdentityModel.Protocols.Saml2
{
    public static class Constants
    {
        public const string Namespace = "urn:oasis:names:tc:SAML:2.0:protocol";

        public static class ProtocolBindings
        {
            public static readonly Uri HttpPost = new Uri("urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST");
        }
    }

    public abstract class Saml2Message
    {
        protected Saml2Message()
        {
            Id = new Saml2Id();
            IssueInstant = DateTime.UtcNow;
        }

        public Saml2Id Id { get; set; }
        public DateTime IssueInstant { get; set; }
        public Uri Destination { get; set; }
        public Saml2NameIdentifier Issuer { get; set; }
    }

    /// <summary>AuthnRequest: asks the identity provider to sign the user in and post the answer to <see cref="AssertionConsumerServiceUrl"/>.</summary>
    public class AuthenticationRequest : Saml2Message
    {
        public Uri AssertionConsumerServiceUrl { get; set; }
    }

    public abstract class StatusResponse : Saml2Message
    {
        public Saml2Id InResponseTo { get; set; }
    }

    /// <summary>The identity provider's answer to an AuthnRequest, carrying the assertion as a token.</summary>
    public class Response : StatusResponse
    {
        public SecurityToken Token { get; set; }
    }

    public class LogoutRequest : Saml2Message
    {
        public LogoutRequest(Saml2NameIdentifier nameId)
        {
            NameId = nameId;
        }

        public Saml2NameIdentifier NameId { get; private set; }
    }

    public class LogoutResponse : StatusResponse { }

    /// <summary>A message with the entity and endpoint it goes to or came from, and the state kept for its answer.</summary>
    public class MessageContainer
    {
        public MessageContainer(Saml2Message message, EntityDescriptor entity, ProtocolEndpoint endpoint)
        {
            Message = message;
            Entity = entity;
            Endpoint = endpoint;
        }

        public Saml2Message Message { get; private set; }
        public EntityDescriptor Entity { get; private set; }
        public ProtocolEndpoint Endpoint { get; private set; }
        public string State { get; set; }
    }

    public class OutgoingMessageContainer : MessageContainer
    {
        public OutgoingMessageContainer(Saml2Message message, EntityDescriptor entity, ProtocolEndpoint endpoint)
            : base(message, entity, endpoint) { }
    }

    public class MessageValidationException : Exception
    {
        public MessageValidationException(string message) : base(message) { }
    }

    /// <summary>Checks a received message before it is acted on; throws <see cref="MessageValidationException"/>.</summary>
    public class MessageValidator
    {
        public virtual void Validate(MessageContainer messageContainer)
        {
            var logoutResponse = messageContainer.Message as LogoutResponse;
            if (logoutResponse != null)
                ValidateLogoutResponse(logoutResponse, messageContainer);
        }

        protected virtual void ValidateLogoutResponse(LogoutResponse response, MessageContainer messageContainer) { }
    }
}
