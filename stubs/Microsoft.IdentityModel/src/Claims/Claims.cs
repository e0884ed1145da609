// Stand-in for WIF's claims model (Microsoft.IdentityModel.Claims): the members 015 (AuthUtils) calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Security.Principal;

namespace Microsoft.IdentityModel.Claims
{
    public static class ClaimTypes
    {
        public const string Name = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";
        public const string NameIdentifier = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier";
        public const string Upn = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/upn";
        public const string Role = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";
    }

    public class Claim
    {
        public Claim(string claimType, string value) : this(claimType, value, null) { }

        /// <summary>
        /// In WIF the third string of this constructor is the value type, and the two-argument form
        /// sets the issuer to LOCAL AUTHORITY; here the third string is the issuer, and without it
        /// the issuer is null.
        /// </summary>
        public Claim(string claimType, string value, string issuer)
        {
            ClaimType = claimType;
            Value = value;
            Issuer = issuer;
        }

        public string ClaimType { get; private set; }
        public string Value { get; private set; }
        public string Issuer { get; private set; }
    }

    public class ClaimCollection : Collection<Claim>
    {
        public void CopyRange(IEnumerable<Claim> claims)
        {
            foreach (var claim in claims)
                Add(new Claim(claim.ClaimType, claim.Value, claim.Issuer));
        }
    }

    public interface IClaimsIdentity : IIdentity
    {
        ClaimCollection Claims { get; }
        string NameClaimType { get; set; }
        string RoleClaimType { get; set; }
        SecurityToken BootstrapToken { get; set; }
    }

    public interface IClaimsPrincipal : IPrincipal
    {
        ClaimsIdentityCollection Identities { get; }
    }

    public class ClaimsIdentityCollection : Collection<IClaimsIdentity> { }

    public class ClaimsIdentity : IClaimsIdentity
    {
        private readonly ClaimCollection _claims = new ClaimCollection();

        public ClaimsIdentity(IEnumerable<Claim> claims, string authenticationType)
        {
            _claims.CopyRange(claims);
            AuthenticationType = authenticationType;
            NameClaimType = ClaimTypes.Name;
            RoleClaimType = ClaimTypes.Role;
        }

        public ClaimCollection Claims { get { return _claims; } }
        public string NameClaimType { get; set; }
        public string RoleClaimType { get; set; }
        public SecurityToken BootstrapToken { get; set; }
        public string AuthenticationType { get; private set; }
        public bool IsAuthenticated { get { return !string.IsNullOrEmpty(AuthenticationType); } }

        /// <summary>The value of the first claim of <see cref="NameClaimType"/>, null when there is none.</summary>
        public string Name
        {
            get { return _claims.Where(c => c.ClaimType == NameClaimType).Select(c => c.Value).FirstOrDefault(); }
        }
    }

    /// <summary>
    /// A Windows account looked up by its UPN. No Windows token service is reached here: the identity carries
    /// the UPN as its name claim.
    /// </summary>
    public class WindowsClaimsIdentity : ClaimsIdentity
    {
        private WindowsClaimsIdentity(string upn, string authenticationType, string issuer)
            : base(new[] { new Claim(ClaimTypes.Upn, upn, issuer) }, authenticationType)
        {
            NameClaimType = ClaimTypes.Upn;
        }

        /// <summary>
        /// useWindowsTokenService is ignored and no logon happens; WIF's version builds a Windows
        /// identity with group claims, while this one holds only the UPN claim, is named by it and
        /// has no roles.
        /// </summary>
        public static WindowsClaimsIdentity CreateFromUpn(string upn, string authenticationType, bool useWindowsTokenService, string issuerName)
        {
            if (string.IsNullOrEmpty(upn))
                throw new ArgumentNullException("upn");
            return new WindowsClaimsIdentity(upn, authenticationType, issuerName);
        }
    }

    public class ClaimsPrincipal : IClaimsPrincipal
    {
        private readonly ClaimsIdentityCollection _identities;

        public ClaimsPrincipal(ClaimsIdentityCollection identities)
        {
            _identities = identities;
        }

        public ClaimsIdentityCollection Identities { get { return _identities; } }

        public IIdentity Identity { get { return _identities.Count > 0 ? _identities[0] : null; } }

        public bool IsInRole(string role)
        {
            return _identities.Any(i => i.Claims.Any(c => c.ClaimType == i.RoleClaimType && c.Value == role));
        }
    }
}
