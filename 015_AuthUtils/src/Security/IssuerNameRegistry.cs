/*
 * An issuer-name registry whose two-argument lookup returns the caller's requested issuer name
 * unchanged, without checking it against any list.
 */
using System;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;

namespace AuthUtils.Security
{
    public class IssuerNameRegistry : Microsoft.IdentityModel.Tokens.IssuerNameRegistry
    {
        public override string GetIssuerName(SecurityToken securityToken)
        {
            throw new NotImplementedException();
        }

        public override string GetIssuerName(SecurityToken securityToken, string requestedIssuerName)
        {
            return requestedIssuerName;
        }
    }
}
