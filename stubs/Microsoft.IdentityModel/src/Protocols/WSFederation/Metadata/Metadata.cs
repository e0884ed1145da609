// Stand-in for WIF's federation metadata model (Microsoft.IdentityModel.Protocols.WSFederation.Metadata):
// an entity, its identity provider role and that role's sign-on and logout endpoints.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.IdentityModel.Protocols.WSFederation.Metadata
{
    public class EntityId
    {
        public EntityId(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    public class ProtocolEndpoint
    {
        public ProtocolEndpoint(Uri binding, Uri location)
        {
            Binding = binding;
            Location = location;
        }

        public Uri Binding { get; private set; }
        public Uri Location { get; private set; }
    }

    public abstract class RoleDescriptor { }

    public class IdentityProviderSingleSignOnDescriptor : RoleDescriptor
    {
        public IdentityProviderSingleSignOnDescriptor()
        {
            SingleSignOnServices = new Collection<ProtocolEndpoint>();
            SingleLogoutServices = new Collection<ProtocolEndpoint>();
        }

        public Collection<ProtocolEndpoint> SingleSignOnServices { get; private set; }
        public Collection<ProtocolEndpoint> SingleLogoutServices { get; private set; }
    }

    public class EntityDescriptor
    {
        public EntityDescriptor(EntityId entityId)
        {
            EntityId = entityId;
            RoleDescriptors = new Collection<RoleDescriptor>();
        }

        public EntityId EntityId { get; private set; }
        public Collection<RoleDescriptor> RoleDescriptors { get; private set; }
    }
}
