/*
 * Handles SAML 2.0 tokens using claim types taken from application settings. ValidateToken checks
 * the token type, the conditions and the first subject confirmation, then builds the identity
 * through CreateClaims. It can map that identity to a Windows identity, checks for replayed tokens
 * and keeps the bootstrap token when configured. It returns a collection holding that single
 * identity.
 */
using System.Configuration;
using System.IdentityModel.Tokens;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Tokens.Saml2;

namespace AuthUtils.Security
{
    public class Saml2SecurityTokenHandler : Microsoft.IdentityModel.Tokens.Saml2.Saml2SecurityTokenHandler
    {
        private static readonly string NameClaimType;
        private static readonly string RoleClaimType;

        /// <summary>
        /// Both claim types are read once per process. A missing or empty setting leaves the base
        /// class's claim type in place.
        /// </summary>
        static Saml2SecurityTokenHandler()
        {
            var config = ConfigurationManager.AppSettings;

            NameClaimType = config["Saml2SecurityTokenHandler.NameClaimType"];
            RoleClaimType = config["Saml2SecurityTokenHandler.RoleClaimType"];
        }

        protected override IClaimsIdentity CreateClaims(Saml2SecurityToken token)
        {
            IClaimsIdentity claimsIdentity = base.CreateClaims(token);

            if (!string.IsNullOrEmpty(NameClaimType))
                claimsIdentity.NameClaimType = NameClaimType;

            if (!string.IsNullOrEmpty(RoleClaimType))
                claimsIdentity.RoleClaimType = RoleClaimType;

            // Falls back to the name identifier claim when the configured name claim type yields
            // no name, so an identity can still be named by its name identifier.
            if (claimsIdentity.Name == null)
                claimsIdentity.NameClaimType = ClaimTypes.NameIdentifier;
            
            // If there is still no name after the fallback, the user cannot be identified and the
            // token is rejected.
            if (claimsIdentity.Name == null)
                throw new System.ArgumentException(Properties.Resources.E_CannotGetUserNameFromToken, "token");

            return claimsIdentity;
        }

        public override ClaimsIdentityCollection ValidateToken(SecurityToken token)
        {
            if (token == null)
                throw new System.ArgumentNullException("token");

            Saml2SecurityToken samlToken = token as Saml2SecurityToken;

            if (samlToken == null)
                throw new System.ArgumentException("Not a SAML 2.0 token", "token");

            if (Configuration == null)
                throw new System.InvalidOperationException("No conf");

            Saml2Assertion assertion = samlToken.Assertion;
            // Audience restriction is enforced only when the configured audience mode requires it
            // for this token.
            ValidateConditions(assertion.Conditions, SamlSecurityTokenRequirement.ShouldEnforceAudienceRestriction(Configuration.AudienceRestriction.AudienceMode, samlToken));

            Saml2SubjectConfirmation scm = assertion.Subject.SubjectConfirmations[0];

            if (scm.SubjectConfirmationData != null)
                ValidateConfirmationData(scm.SubjectConfirmationData);

            IClaimsIdentity identity = CreateClaims(samlToken);

            if (SamlSecurityTokenRequirement.MapToWindows)
            {
                // The Windows identity is created from the UPN found among the claims and receives
                // a copy of all the federated claims.
                var windowsIdentity = Microsoft.IdentityModel.Claims.WindowsClaimsIdentity.CreateFromUpn(FindUpn(identity), "Federation", SamlSecurityTokenRequirement.UseWindowsTokenService, Configuration.IssuerNameRegistry.GetWindowsIssuerName());
                windowsIdentity.Claims.CopyRange(identity.Claims);
                identity = windowsIdentity;
            }

            if (Configuration.DetectReplayedTokens)
                DetectReplayedTokens(samlToken);

            if (this.Configuration.SaveBootstrapTokens)
            {
                identity.BootstrapToken = token;
            }

            var identities = new ClaimsIdentityCollection();
            identities.Add(identity);
            return identities;
        }
    }
}
