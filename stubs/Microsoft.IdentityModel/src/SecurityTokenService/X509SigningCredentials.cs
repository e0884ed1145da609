// Stand-in for WIF's X509SigningCredentials (Microsoft.IdentityModel.SecurityTokenService): signing with
// an X.509 certificate's RSA key (RSA-SHA256), the certificate named by its raw data.
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;

namespace Microsoft.IdentityModel.SecurityTokenService
{
    public class X509SigningCredentials : SigningCredentials
    {
        public X509SigningCredentials(X509Certificate2 certificate)
            : base(new X509AsymmetricSecurityKey(certificate),
                   "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256",
                   "http://www.w3.org/2001/04/xmlenc#sha256",
                   new SecurityKeyIdentifier(new X509RawDataKeyIdentifierClause(certificate)))
        {
            Certificate = certificate;
        }

        public X509Certificate2 Certificate { get; private set; }
    }
}
