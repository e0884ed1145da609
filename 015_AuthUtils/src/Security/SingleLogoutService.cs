using System;
using System.Linq;
using System.Web;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Protocols.Saml2;
using Microsoft.IdentityModel.Protocols.WSFederation.Metadata;
using Microsoft.IdentityModel.Tokens.Saml2;

namespace AuthUtils.Security
{
    /// <summary>
    /// Extends the <see cref="Microsoft.IdentityModel.Protocols.Saml2.SingleLogoutService"/> to implement custom routing of the logout request.
    /// </summary>
    public class SingleLogoutService : Microsoft.IdentityModel.Protocols.Saml2.SingleLogoutService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SingleLogoutService"/> class.
        /// </summary>
        /// <param name="sessionParticipantStorage">The storage of logged in session participants.</param>
        /// <param name="loggedOutSessionStorage">The storage of logged out sessions.</param>
        /// <param name="entityConfiguration">The configuration of local and remote entities.</param>
        /// <param name="validator">The object model validator for signatures and schema constraints.</param>
        public SingleLogoutService(SessionParticipantStorage sessionParticipantStorage, LoggedOutSessionStorage loggedOutSessionStorage, EntityConfiguration entityConfiguration, MessageValidator validator)
            : base(sessionParticipantStorage, loggedOutSessionStorage, entityConfiguration, validator)
        {
        }

        /// <summary>
        /// Determines the entity to signout from and generates a LogoutRequest message containing the destination endpoint.
        /// </summary>
        /// <param name="returnUrl">The URL to return to following successful signout.</param>
        /// <returns>The <see cref="OutgoingMessageContainer"/> containing the LogoutRequest message.</returns>
        public override OutgoingMessageContainer SignOut(string returnUrl)
        {
            // An empty return URL is rejected the same way as null, because it is carried as the
            // request State and is needed after signout completes.
            if (String.IsNullOrEmpty(returnUrl))
            {
                throw new ArgumentNullException("returnUrl");
            }

            IClaimsIdentity claimsIdentity = null;

            var identity = HttpContext.Current.User;
            if (identity != null)
            {
                claimsIdentity = identity.Identity as IClaimsIdentity;
            }

            if (claimsIdentity == null)
            {
                // Returning null means there is no federated identity to sign out, so no logout
                // request is produced.
                return null;
            }

            // Get entityId of session participant
            var participants = SessionParticipantStorage.GetParticipants();

            // The first stored session participant is taken as the identity provider to sign out
            // from; with no participants, the first configured entity is used, so at least one
            // entity must be configured or the index throws.
            var participantEntityId = participants != null && participants.Count > 0 ?  participants[0].EntityId : EntityConfiguration.GetEntityIds()[0];

            var entity = EntityConfiguration.GetEntity(participantEntityId);

            var idpDescriptor = GetIdentityProviderRoleDescriptor(entity);

            var slsEndpoints = idpDescriptor.SingleLogoutServices;

            // The base service picks which of the provider's advertised logout endpoints the
            // request is sent to.
            var destinationEndpoint = SelectSingleLogoutEndpoint(participantEntityId, slsEndpoints);

            // The bootstrap token must be a SAML2 token so that the NameID sent in the
            // LogoutRequest matches the subject the provider issued; any other token type fails
            // this cast.
            var nameId = ((Saml2SecurityToken)claimsIdentity.BootstrapToken).Assertion.Subject.NameId;

            var requestContainer = new OutgoingMessageContainer(new LogoutRequest(nameId), entity, destinationEndpoint)
            {
                State = returnUrl               
            };

            return requestContainer;
        }

        internal static IdentityProviderSingleSignOnDescriptor GetIdentityProviderRoleDescriptor(EntityDescriptor entity)
        {
            // Only the first identity provider descriptor is used, even when the entity declares
            // several.
            foreach (var identityProviderDescriptor in entity.RoleDescriptors.OfType<IdentityProviderSingleSignOnDescriptor>())
            {
                return identityProviderDescriptor;
            }

            // Reached when the entity has no identity provider role, so no logout endpoint could
            // be found.
            throw new InvalidOperationException(string.Format("The EntityDescriptor with identifier '{0}' does not have any RoleDescriptors of type '{1}' defined.", entity.EntityId.Id, typeof(IdentityProviderSingleSignOnDescriptor).Name));
        }
    }
}
