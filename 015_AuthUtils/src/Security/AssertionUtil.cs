/*
 * Builds a new SAML2 assertion from a received one, with the issuer taken from the IssuerName
 * setting and signed by a certificate from the local machine's personal store, then serializes it
 * with the configured token handler. The copy takes the conditions, the subject with its
 * confirmations, and the source's statement objects, and it gets signing credentials before
 * WriteAssertionXml is called.
 */
using System.Configuration;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Microsoft.IdentityModel.Configuration;
using Microsoft.IdentityModel.SecurityTokenService;
using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Web;

namespace AuthUtils.Security
{
    public static class AssertionUtil
    {
        public static Saml2Assertion GetAssertionSignedCopy(Saml2Assertion sourceAssertion)
        {
            var config = ConfigurationManager.AppSettings;

            var destAssertion = new Saml2Assertion(new Saml2NameIdentifier(config["IssuerName"]));
            CopyConditions(sourceAssertion, destAssertion);
            CopySubject(sourceAssertion, destAssertion);

            // Statements are added as the same objects, not rebuilt, so the copy shares its
            // attribute and authentication statements with the source.
            foreach (var s in sourceAssertion.Statements)
                destAssertion.Statements.Add(s);

            // The certificate is looked up by the SigningCertificateName setting.
            var signingCertificate = CertificateUtil.GetCertificate(StoreName.My, StoreLocation.LocalMachine, config["SigningCertificateName"]);
            destAssertion.SigningCredentials = new X509SigningCredentials(signingCertificate);

            return destAssertion;
        }

        private static void CopyConditions(Saml2Assertion source, Saml2Assertion dest)
        {
            // With no source conditions, the copy keeps whatever conditions its constructor set.
            if (source.Conditions == null)
                return;

            dest.Conditions = new Saml2Conditions();
            dest.Conditions.NotBefore = source.Conditions.NotBefore;
            dest.Conditions.NotOnOrAfter = source.Conditions.NotOnOrAfter;
            dest.Conditions.OneTimeUse = source.Conditions.OneTimeUse;
            dest.Conditions.ProxyRestriction = source.Conditions.ProxyRestriction;
            foreach (var ar in source.Conditions.AudienceRestrictions)
                dest.Conditions.AudienceRestrictions.Add(ar);
        }

        private static void CopySubject(Saml2Assertion source, Saml2Assertion dest)
        {
            if (source.Subject == null)
                return;

            dest.Subject = new Saml2Subject(source.Subject.NameId);

            foreach (var sc in source.Subject.SubjectConfirmations)
            {
                // Each confirmation is rebuilt with its method and name identifier. Of its
                // confirmation data, only NotBefore and NotOnOrAfter are carried over.
                var sc2 = new Saml2SubjectConfirmation(sc.Method);
                sc2.NameIdentifier = sc.NameIdentifier;
                if (sc.SubjectConfirmationData != null)
                {
                    sc2.SubjectConfirmationData = new Saml2SubjectConfirmationData();
                    sc2.SubjectConfirmationData.NotBefore = sc.SubjectConfirmationData.NotBefore;
                    sc2.SubjectConfirmationData.NotOnOrAfter = sc.SubjectConfirmationData.NotOnOrAfter;
                }
                dest.Subject.SubjectConfirmations.Add(sc2);
            }
        }

        public static void WriteAssertionXml(XmlWriter writer, Saml2Assertion assertion)
        {
            Saml2SecurityToken token;
            // An unsigned assertion is wrapped directly, while a signed one needs an issuer token
            // found through the service token resolver from its signing key identifier.
            if (assertion.SigningCredentials == null)
            {
                token = new Saml2SecurityToken(assertion);
            }
            else
            {
                var r = FederatedAuthentication.ServiceConfiguration.ServiceTokenResolver;
                token = new Saml2SecurityToken(assertion, new System.Collections.ObjectModel.ReadOnlyCollection<SecurityKey>(new SecurityKey[0]), r.ResolveToken(assertion.SigningCredentials.SigningKeyIdentifier));
            }

            // The handler collection picks the handler that matches the token's type, and that
            // handler writes the XML.
            var serializer = FederatedAuthentication.ServiceConfiguration.SecurityTokenHandlers[token];
            serializer.WriteToken(writer, token);
        }
    }
}
