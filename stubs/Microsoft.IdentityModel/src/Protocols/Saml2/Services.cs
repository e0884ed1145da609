// Stand-in for the services of WIF's SAML 2.0 extension (Microsoft.IdentityModel.Protocols.Saml2): the configured
// partner entities, who the user signed in with, and single logout. Only what 015 (AuthUtils) calls and extends.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Xml;
using Microsoft.IdentityModel.Protocols.WSFederation.Metadata;
using Microsoft.IdentityModel.Web;
using Microsoft.IdentityModel.Web.Controls;

namespace Microsoft.IdentityModel.Protocols.Saml2
{
    /// <summary>
    /// This site's entity and its identity providers, from the <c>microsoft.identityModel.saml</c> section:
    /// &lt;microsoft.identityModel.saml localEntityId&gt;&lt;identityProvider entityId signOnUrl signOutUrl/&gt;...
    /// </summary>
    public class EntityConfiguration
    {
        private readonly Dictionary<string, EntityDescriptor> _entities = new Dictionary<string, EntityDescriptor>();
        private readonly List<string> _entityIds = new List<string>();

        public EntityConfiguration() : this(ConfigurationManager.GetSection("microsoft.identityModel.saml") as XmlElement) { }

        public EntityConfiguration(XmlElement section)
        {
            if (section == null)
                return;
            LocalEntityId = section.GetAttribute("localEntityId");
            foreach (XmlElement provider in section.SelectNodes("identityProvider"))
            {
                var descriptor = new IdentityProviderSingleSignOnDescriptor();
                descriptor.SingleSignOnServices.Add(new ProtocolEndpoint(Constants.ProtocolBindings.HttpPost, new Uri(provider.GetAttribute("signOnUrl"))));
                descriptor.SingleLogoutServices.Add(new ProtocolEndpoint(Constants.ProtocolBindings.HttpPost, new Uri(provider.GetAttribute("signOutUrl"))));
                var entity = new EntityDescriptor(new EntityId(provider.GetAttribute("entityId")));
                entity.RoleDescriptors.Add(descriptor);
                _entities.Add(entity.EntityId.Id, entity);
                _entityIds.Add(entity.EntityId.Id);
            }
        }

        public string LocalEntityId { get; private set; }

        public IList<string> GetEntityIds()
        {
            return _entityIds.AsReadOnly();
        }

        public EntityDescriptor GetEntity(string entityId)
        {
            EntityDescriptor entity;
            if (entityId == null || !_entities.TryGetValue(entityId, out entity))
                throw new InvalidOperationException("No identity provider '" + entityId + "' is configured.");
            return entity;
        }
    }

    public class SessionParticipant
    {
        public SessionParticipant(string entityId)
        {
            EntityId = entityId;
        }

        public string EntityId { get; private set; }
    }

    /// <summary>The entities each signed-in user (by name) holds a session with.</summary>
    public class SessionParticipantStorage
    {
        private readonly Dictionary<string, List<SessionParticipant>> _participants = new Dictionary<string, List<SessionParticipant>>();

        private static string UserName
        {
            get { return HttpContext.Current.User == null ? "" : HttpContext.Current.User.Identity.Name ?? ""; }
        }

        public void Add(string entityId)
        {
            lock (_participants)
            {
                List<SessionParticipant> list;
                if (!_participants.TryGetValue(UserName, out list))
                    _participants[UserName] = list = new List<SessionParticipant>();
                if (!list.Any(p => p.EntityId == entityId))
                    list.Add(new SessionParticipant(entityId));
            }
        }

        public IList<SessionParticipant> GetParticipants()
        {
            lock (_participants)
            {
                List<SessionParticipant> list;
                return _participants.TryGetValue(UserName, out list) ? list.ToList() : new List<SessionParticipant>();
            }
        }

        public void Clear()
        {
            lock (_participants)
                _participants.Remove(UserName);
        }
    }

    /// <summary>Sessions already signed out; handed to the logout service, which keeps nothing in it here.</summary>
    public class LoggedOutSessionStorage { }

    public enum ServiceType
    {
        SingleLogout
    }

    public class ProtocolServices
    {
        private readonly Dictionary<ServiceType, object> _services = new Dictionary<ServiceType, object>();

        public void SetService(ServiceType serviceType, object service)
        {
            _services[serviceType] = service;
        }

        public object GetService(ServiceType serviceType)
        {
            object service;
            return _services.TryGetValue(serviceType, out service) ? service : null;
        }
    }

    /// <summary>Single logout: makes the LogoutRequest (a subclass decides where to) and acts on the LogoutResponse.</summary>
    public abstract class SingleLogoutService
    {
        protected SingleLogoutService(SessionParticipantStorage sessionParticipantStorage, LoggedOutSessionStorage loggedOutSessionStorage, EntityConfiguration entityConfiguration, MessageValidator validator)
        {
            SessionParticipantStorage = sessionParticipantStorage;
            LoggedOutSessionStorage = loggedOutSessionStorage;
            EntityConfiguration = entityConfiguration;
            Validator = validator;
        }

        protected SessionParticipantStorage SessionParticipantStorage { get; private set; }
        protected LoggedOutSessionStorage LoggedOutSessionStorage { get; private set; }
        protected EntityConfiguration EntityConfiguration { get; private set; }
        protected MessageValidator Validator { get; private set; }

        public event EventHandler<SignedOutEventArgs> SignedOut;
        public event EventHandler<ErrorEventArgs> SignOutError;

        /// <summary>The LogoutRequest to send, or null when there is nothing to sign out.</summary>
        public abstract OutgoingMessageContainer SignOut(string returnUrl);

        /// <summary>The first of the entity's logout endpoints on the HTTP-POST binding, the one messages are sent through.</summary>
        protected virtual ProtocolEndpoint SelectSingleLogoutEndpoint(string entityId, Collection<ProtocolEndpoint> endpoints)
        {
            var endpoint = endpoints.FirstOrDefault(e => e.Binding == Constants.ProtocolBindings.HttpPost);
            if (endpoint == null)
                throw new InvalidOperationException("The entity '" + entityId + "' has no HTTP-POST logout endpoint.");
            return endpoint;
        }

        /// <summary>A validated LogoutResponse ends the user's session participants and signs out, returning to the request's state.</summary>
        public virtual void ProcessLogoutResponse(MessageContainer messageContainer)
        {
            try
            {
                Validator.Validate(messageContainer);
            }
            catch (MessageValidationException ex)
            {
                if (SignOutError != null)
                    SignOutError(this, new ErrorEventArgs(ex));
                return;
            }
            SessionParticipantStorage.Clear();
            if (SignedOut != null)
                SignedOut(this, new SignedOutEventArgs(messageContainer.State, true));
        }
    }
}
