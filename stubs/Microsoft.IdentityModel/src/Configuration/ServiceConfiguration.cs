// Stand-in for WIF's service configuration (Microsoft.IdentityModel.Configuration): the settings 015 (AuthUtils)
// reads, filled from the <microsoft.identityModel> section of the site's config (format: README.md).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Tokens.Saml2;

namespace Microsoft.IdentityModel.Configuration
{
    /// <summary>Hands over the raw XML of the <c>microsoft.identityModel</c> and <c>microsoft.identityModel.saml</c> sections.</summary>
    public class MicrosoftIdentityModelSection : IConfigurationSectionHandler
    {
        /// <summary>
        /// WIF's section type is a ConfigurationSection with typed elements; here GetSection yields
        /// the raw XmlNode.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }

    public class ServiceConfiguration
    {
        public ServiceConfiguration() : this(ConfigurationManager.GetSection("microsoft.identityModel") as XmlElement) { }

        /// <summary>
        /// &lt;microsoft.identityModel&gt;&lt;service saveBootstrapTokens detectReplayedTokens maximumClockSkew&gt; with
        /// &lt;audienceUris mode&gt;&lt;add value/&gt;, &lt;securityTokenHandlers&gt;&lt;add type/&gt;, &lt;issuerNameRegistry type/&gt;
        /// and &lt;serviceCertificate subjectName storeName storeLocation/&gt;, each optional.
        /// </summary>
        public ServiceConfiguration(XmlElement section)
        {
            var service = section == null ? null : section.SelectSingleNode("service") as XmlElement;
            var handlerConfiguration = new SecurityTokenHandlerConfiguration();
            SecurityTokenHandlers = new SecurityTokenHandlerCollection(handlerConfiguration);
            var certificates = new List<X509Certificate2>();
            if (service != null)
            {
                handlerConfiguration.SaveBootstrapTokens = service.GetAttribute("saveBootstrapTokens") == "true";
                handlerConfiguration.DetectReplayedTokens = service.GetAttribute("detectReplayedTokens") == "true";
                if (service.HasAttribute("maximumClockSkew"))
                    handlerConfiguration.MaxClockSkew = TimeSpan.Parse(service.GetAttribute("maximumClockSkew"));
                var audiences = service.SelectSingleNode("audienceUris") as XmlElement;
                if (audiences != null)
                {
                    if (audiences.HasAttribute("mode"))
                        handlerConfiguration.AudienceRestriction.AudienceMode = (AudienceUriMode)Enum.Parse(typeof(AudienceUriMode), audiences.GetAttribute("mode"));
                    foreach (XmlElement add in audiences.SelectNodes("add"))
                        handlerConfiguration.AudienceRestriction.AllowedAudienceUris.Add(new Uri(add.GetAttribute("value")));
                }
                foreach (XmlElement add in service.SelectNodes("securityTokenHandlers/add"))
                    SecurityTokenHandlers.Add((SecurityTokenHandler)Create(add));
                var registry = service.SelectSingleNode("issuerNameRegistry") as XmlElement;
                if (registry != null)
                    handlerConfiguration.IssuerNameRegistry = (IssuerNameRegistry)Create(registry);
                var certificate = service.SelectSingleNode("serviceCertificate") as XmlElement;
                if (certificate != null)
                    certificates.Add(FindCertificate(certificate));
            }
            // WIF starts from its default handlers (SAML 1.1, SAML 2.0, X.509, Windows, user name
            // and others) and adds configured ones to them; here configured handlers replace that
            // set, and with none configured only a SAML 2.0 handler exists.
            if (SecurityTokenHandlers.Count == 0)
                SecurityTokenHandlers.Add(new Saml2SecurityTokenHandler());
            ServiceCertificate = certificates.FirstOrDefault();
            ServiceTokenResolver = new CertificateTokenResolver(certificates);
        }

        public SecurityTokenHandlerCollection SecurityTokenHandlers { get; private set; }
        public TimeSpan MaxClockSkew { get { return SecurityTokenHandlers.Configuration.MaxClockSkew; } }
        public X509Certificate2 ServiceCertificate { get; private set; }
        /// <summary>Finds the service's own certificate by a key identifier, e.g. that of the credentials it signs with.</summary>
        public SecurityTokenResolver ServiceTokenResolver { get; private set; }

        private static object Create(XmlElement element)
        {
            return Activator.CreateInstance(Type.GetType(element.GetAttribute("type"), true));
        }

        /// <summary>
        /// WIF finds this certificate through a certificateReference child with findValue and
        /// x509FindType; this stub reads subjectName on the element itself and searches only by
        /// subject distinguished name.
        /// </summary>
        private static X509Certificate2 FindCertificate(XmlElement element)
        {
            var store = new X509Store(
                (StoreName)Enum.Parse(typeof(StoreName), element.HasAttribute("storeName") ? element.GetAttribute("storeName") : "My"),
                (StoreLocation)Enum.Parse(typeof(StoreLocation), element.HasAttribute("storeLocation") ? element.GetAttribute("storeLocation") : "LocalMachine"));
            store.Open(OpenFlags.ReadOnly);
            try
            {
                var found = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, element.GetAttribute("subjectName"), false);
                if (found.Count == 0)
                    throw new ConfigurationErrorsException("Service certificate " + element.GetAttribute("subjectName") + " not found.");
                return found[0];
            }
            finally
            {
                store.Close();
            }
        }

        private class CertificateTokenResolver : SecurityTokenResolver
        {
            private readonly List<X509Certificate2> _certificates;

            public CertificateTokenResolver(List<X509Certificate2> certificates)
            {
                _certificates = certificates;
            }

            protected override bool TryResolveTokenCore(SecurityKeyIdentifier keyIdentifier, out SecurityToken token)
            {
                token = null;
                foreach (var clause in keyIdentifier)
                    if (TryResolveTokenCore(clause, out token))
                        return true;
                return false;
            }

            protected override bool TryResolveTokenCore(SecurityKeyIdentifierClause keyIdentifierClause, out SecurityToken token)
            {
                // Only raw-data clauses resolve; WIF's resolver over the service certificate also
                // matches thumbprint and issuer-serial clauses.
                var rawData = keyIdentifierClause as X509RawDataKeyIdentifierClause;
                var certificate = rawData == null ? null : _certificates.FirstOrDefault(c => c.RawData.SequenceEqual(rawData.GetX509RawData()));
                token = certificate == null ? null : new X509SecurityToken(certificate);
                return token != null;
            }

            protected override bool TryResolveSecurityKeyCore(SecurityKeyIdentifierClause keyIdentifierClause, out SecurityKey key)
            {
                SecurityToken token;
                key = TryResolveTokenCore(keyIdentifierClause, out token) ? token.SecurityKeys[0] : null;
                return key != null;
            }
        }
    }
}
