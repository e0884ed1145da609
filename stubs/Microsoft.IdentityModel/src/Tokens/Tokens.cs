// Stand-in for WIF's token handling (Microsoft.IdentityModel.Tokens): the members 015 (AuthUtils) calls
// and those its configuration and the web modules need to run them.
using System;
using System.Collections.ObjectModel;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Xml;
using Microsoft.IdentityModel.Claims;

namespace Microsoft.IdentityModel.Tokens
{
    /// <summary>Names the issuer of a token; null means the issuer is not trusted.</summary>
    public abstract class IssuerNameRegistry
    {
        public abstract string GetIssuerName(SecurityToken securityToken);

        public virtual string GetIssuerName(SecurityToken securityToken, string requestedIssuerName)
        {
            return GetIssuerName(securityToken);
        }

        /// <summary>The issuer name given to claims of Windows accounts.</summary>
        public virtual string GetWindowsIssuerName()
        {
            // This stub names Windows claims' issuer "Windows"; the WIF class returns its default
            // claims issuer, "LOCAL AUTHORITY".
            return "Windows";
        }
    }

    /// <summary>The signed-in user's session: the principal and how long it stays valid.</summary>
    public class SessionSecurityToken : SecurityToken
    {
        private readonly string _id = "_" + Guid.NewGuid().ToString("N");
        private readonly DateTime _validFrom;
        private readonly DateTime _validTo;

        public SessionSecurityToken(IClaimsPrincipal claimsPrincipal, string context, DateTime validFrom, DateTime validTo, bool isPersistent)
        {
            ClaimsPrincipal = claimsPrincipal;
            Context = context;
            _validFrom = validFrom;
            _validTo = validTo;
            IsPersistent = isPersistent;
        }

        public IClaimsPrincipal ClaimsPrincipal { get; private set; }
        public string Context { get; private set; }
        public bool IsPersistent { get; private set; }

        public override string Id { get { return _id; } }
        public override ReadOnlyCollection<SecurityKey> SecurityKeys { get { return new ReadOnlyCollection<SecurityKey>(new SecurityKey[0]); } }
        public override DateTime ValidFrom { get { return _validFrom; } }
        public override DateTime ValidTo { get { return _validTo; } }
    }

    public abstract class SecurityTokenHandler
    {
        public SecurityTokenHandlerConfiguration Configuration { get; set; }

        public abstract Type TokenType { get; }
        public abstract bool CanReadToken(XmlReader reader);
        public abstract SecurityToken ReadToken(XmlReader reader);
        public abstract void WriteToken(XmlWriter writer, SecurityToken token);
        public abstract ClaimsIdentityCollection ValidateToken(SecurityToken token);
    }

    /// <summary>The configured token handlers; each shares the collection's configuration.</summary>
    public class SecurityTokenHandlerCollection : Collection<SecurityTokenHandler>
    {
        public SecurityTokenHandlerCollection(SecurityTokenHandlerConfiguration configuration)
        {
            Configuration = configuration;
        }

        public SecurityTokenHandlerConfiguration Configuration { get; private set; }

        /// <summary>The handler of the token's type, or null.</summary>
        public SecurityTokenHandler this[SecurityToken token]
        {
            get { return token == null ? null : this.FirstOrDefault(h => h.TokenType.IsInstanceOfType(token)); }
        }

        public bool CanReadToken(XmlReader reader)
        {
            return this.Any(h => h.CanReadToken(reader));
        }

        public SecurityToken ReadToken(XmlReader reader)
        {
            var handler = this.FirstOrDefault(h => h.CanReadToken(reader));
            if (handler == null)
                throw new SecurityTokenException("No token handler reads <" + reader.LocalName + ">.");
            return handler.ReadToken(reader);
        }

        protected override void InsertItem(int index, SecurityTokenHandler item)
        {
            item.Configuration = Configuration;
            base.InsertItem(index, item);
        }
    }

    public class SecurityTokenHandlerConfiguration
    {
        public SecurityTokenHandlerConfiguration()
        {
            AudienceRestriction = new AudienceRestriction();
            MaxClockSkew = TimeSpan.FromMinutes(5);
        }

        public AudienceRestriction AudienceRestriction { get; private set; }
        public IssuerNameRegistry IssuerNameRegistry { get; set; }
        public bool DetectReplayedTokens { get; set; }
        public bool SaveBootstrapTokens { get; set; }
        public TimeSpan MaxClockSkew { get; set; }
    }

    public class AudienceRestriction
    {
        public AudienceRestriction()
        {
            AudienceMode = AudienceUriMode.Always;
            AllowedAudienceUris = new Collection<Uri>();
        }

        public AudienceUriMode AudienceMode { get; set; }
        public Collection<Uri> AllowedAudienceUris { get; private set; }
    }

    public class SamlSecurityTokenRequirement
    {
        public bool MapToWindows { get; set; }
        public bool UseWindowsTokenService { get; set; }

        /// <summary>Whether the token's audiences must be checked: always, never, or only for a bearer token (no keys).</summary>
        public bool ShouldEnforceAudienceRestriction(AudienceUriMode audienceMode, SecurityToken token)
        {
            switch (audienceMode)
            {
                case AudienceUriMode.Never:
                    return false;
                case AudienceUriMode.BearerKeyOnly:
                    return token.SecurityKeys == null || token.SecurityKeys.Count == 0;
                default:
                    return true;
            }
        }
    }
}
