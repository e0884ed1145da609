// Stand-in for WIF's FederatedAuthentication (Microsoft.IdentityModel.Web): the site's service configuration
// and its session module.
using System;
using System.Linq;
using System.Web;
using Microsoft.IdentityModel.Configuration;

namespace Microsoft.IdentityModel.Web
{
    public static class FederatedAuthentication
    {
        /// <summary>
        /// Made on first use; unlike WIF, no ServiceConfigurationCreated event lets the application
        /// adjust it first.
        /// </summary>
        private static readonly Lazy<ServiceConfiguration> Configuration = new Lazy<ServiceConfiguration>(() => new ServiceConfiguration());

        public static ServiceConfiguration ServiceConfiguration
        {
            get { return Configuration.Value; }
        }

        /// <summary>The <see cref="Web.SessionAuthenticationModule"/> the application registered.</summary>
        public static SessionAuthenticationModule SessionAuthenticationModule
        {
            get
            {
                var modules = HttpContext.Current.ApplicationInstance.Modules;
                var module = modules.AllKeys.Select(k => modules[k]).OfType<SessionAuthenticationModule>().FirstOrDefault();
                if (module == null)
                    throw new InvalidOperationException("No SessionAuthenticationModule is registered.");
                return module;
            }
        }
    }
}
