// Stand-in for WIF's SAML 2.0 token handler (Microsoft.IdentityModel.Tokens.Saml2): reads and writes
// <saml:Assertion> (signing it with the assertion's X.509 credentials, checking a signature it carries),
// validates its conditions and turns it into claims. Only the members 015 (AuthUtils) calls or overrides.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.SecurityTokenService;

namespace Microsoft.IdentityModel.Tokens.Saml2
{
    public class Saml2SecurityTokenHandler : SecurityTokenHandler
    {
        public const string Namespace = "urn:oasis:names:tc:SAML:2.0:assertion";
        private static readonly Dictionary<string, DateTime> SeenAssertions = new Dictionary<string, DateTime>();

        public Saml2SecurityTokenHandler()
        {
            SamlSecurityTokenRequirement = new SamlSecurityTokenRequirement();
        }

        public SamlSecurityTokenRequirement SamlSecurityTokenRequirement { get; set; }

        public override Type TokenType { get { return typeof(Saml2SecurityToken); } }

        /// <summary>
        /// This stub checks only the conditions and the issuer before building claims. It never
        /// calls ValidateConfirmationData or DetectReplayedTokens, whereas WIF's handler also
        /// validates subject confirmation data and calls DetectReplayedTokens when replay detection
        /// is configured.
        /// </summary>
        public override ClaimsIdentityCollection ValidateToken(SecurityToken token)
        {
            var samlToken = (Saml2SecurityToken)token;
            ValidateConditions(samlToken.Assertion.Conditions, SamlSecurityTokenRequirement.ShouldEnforceAudienceRestriction(Configuration.AudienceRestriction.AudienceMode, samlToken));
            var identity = CreateClaims(samlToken);
            if (Configuration.SaveBootstrapTokens)
                identity.BootstrapToken = token;
            return new ClaimsIdentityCollection { identity };
        }

        /// <summary>
        /// The subject's NameID as a name-identifier claim and each attribute value as a claim of the attribute's
        /// name, issued by the name the issuer registry gives the assertion's issuer.
        /// </summary>
        protected virtual IClaimsIdentity CreateClaims(Saml2SecurityToken token)
        {
            var assertion = token.Assertion;
            var issuer = assertion.Issuer == null ? null : assertion.Issuer.Value;
            if (Configuration.IssuerNameRegistry != null)
                issuer = Configuration.IssuerNameRegistry.GetIssuerName(token, issuer);
            if (issuer == null)
                throw new SecurityTokenException("The assertion's issuer is not trusted.");

            var claims = new List<Claim>();
            if (assertion.Subject != null && assertion.Subject.NameId != null)
                claims.Add(new Claim(ClaimTypes.NameIdentifier, assertion.Subject.NameId.Value, issuer));
            // Only attribute statements become claims in this stub; WIF's handler also turns
            // authentication statements into claims.
            foreach (var attribute in assertion.Statements.OfType<Saml2AttributeStatement>().SelectMany(s => s.Attributes))
                claims.AddRange(attribute.Values.Select(v => new Claim(attribute.Name, v, issuer)));
            return new ClaimsIdentity(claims, "Federation");
        }

        protected virtual void ValidateConditions(Saml2Conditions conditions, bool enforceAudienceRestriction)
        {
            if (conditions != null)
                ValidateLifetime(conditions.NotBefore, conditions.NotOnOrAfter);
            if (!enforceAudienceRestriction)
                return;
            var allowed = Configuration.AudienceRestriction.AllowedAudienceUris;
            if (conditions == null || !conditions.AudienceRestrictions.SelectMany(r => r.Audiences).Any(a => allowed.Contains(a)))
                throw new SecurityTokenException("The assertion is not meant for this site's audience.");
        }

        protected virtual void ValidateConfirmationData(Saml2SubjectConfirmationData confirmationData)
        {
            ValidateLifetime(confirmationData.NotBefore, confirmationData.NotOnOrAfter);
        }

        private void ValidateLifetime(DateTime? notBefore, DateTime? notOnOrAfter)
        {
            var now = DateTime.UtcNow;
            if (notBefore.HasValue && notBefore.Value.ToUniversalTime() > now + Configuration.MaxClockSkew)
                throw new SecurityTokenException("The assertion is not valid yet.");
            if (notOnOrAfter.HasValue && notOnOrAfter.Value.ToUniversalTime() <= now - Configuration.MaxClockSkew)
                throw new SecurityTokenException("The assertion has expired.");
        }

        protected virtual string FindUpn(IClaimsIdentity claimsIdentity)
        {
            var upn = claimsIdentity.Claims.FirstOrDefault(c => c.ClaimType == ClaimTypes.Upn);
            if (upn == null)
                throw new InvalidOperationException("The identity has no UPN claim to map to a Windows account.");
            return upn.Value;
        }

        /// <summary>Refuses an assertion whose ID was already accepted while it is still valid.</summary>
        protected virtual void DetectReplayedTokens(SecurityToken token)
        {
            var now = DateTime.UtcNow;
            lock (SeenAssertions)
            {
                foreach (var expired in SeenAssertions.Where(p => p.Value < now).Select(p => p.Key).ToList())
                    SeenAssertions.Remove(expired);
                if (SeenAssertions.ContainsKey(token.Id))
                    throw new SecurityTokenException("The assertion " + token.Id + " was already used.");
                SeenAssertions.Add(token.Id, token.ValidTo == DateTime.MaxValue ? DateTime.MaxValue : token.ValidTo.ToUniversalTime() + Configuration.MaxClockSkew);
            }
        }

        /// <summary>
        /// This stub recognises only a plain Assertion element; WIF's handler also reads an
        /// EncryptedAssertion.
        /// </summary>
        public override bool CanReadToken(XmlReader reader)
        {
            return reader.IsStartElement("Assertion", Namespace);
        }

        /// <summary>
        /// This stub reads only the issuer, subject, conditions and attribute statements. WIF's
        /// handler also reads authentication and authorization decision statements and advice.
        /// </summary>
        public override SecurityToken ReadToken(XmlReader reader)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            var element = (XmlElement)document.ReadNode(reader);
            document.AppendChild(element);
            var ns = Namespaces(document);

            X509SecurityToken issuerToken = null;
            var signature = (XmlElement)element.SelectSingleNode("ds:Signature", ns);
            if (signature != null)
            {
                var signedXml = new SignedXml(document);
                signedXml.LoadXml(signature);
                var certificate = signedXml.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                if (certificate == null || !signedXml.CheckSignature(certificate, true))
                    throw new SecurityTokenException("The assertion's signature does not verify.");
                issuerToken = new X509SecurityToken(certificate);
            }

            var assertion = new Saml2Assertion(NameId(element, "saml:Issuer", ns))
            {
                Id = new Saml2Id(element.GetAttribute("ID")),
                IssueInstant = Time(element, "IssueInstant").Value
            };
            var subject = (XmlElement)element.SelectSingleNode("saml:Subject", ns);
            if (subject != null)
            {
                assertion.Subject = new Saml2Subject(NameId(subject, "saml:NameID", ns));
                foreach (XmlElement confirmation in subject.SelectNodes("saml:SubjectConfirmation", ns))
                {
                    var read = new Saml2SubjectConfirmation(new Uri(confirmation.GetAttribute("Method"))) { NameIdentifier = NameId(confirmation, "saml:NameID", ns) };
                    var data = (XmlElement)confirmation.SelectSingleNode("saml:SubjectConfirmationData", ns);
                    if (data != null)
                        read.SubjectConfirmationData = new Saml2SubjectConfirmationData { NotBefore = Time(data, "NotBefore"), NotOnOrAfter = Time(data, "NotOnOrAfter") };
                    assertion.Subject.SubjectConfirmations.Add(read);
                }
            }
            var conditions = (XmlElement)element.SelectSingleNode("saml:Conditions", ns);
            if (conditions != null)
            {
                assertion.Conditions = new Saml2Conditions
                {
                    NotBefore = Time(conditions, "NotBefore"),
                    NotOnOrAfter = Time(conditions, "NotOnOrAfter"),
                    OneTimeUse = conditions.SelectSingleNode("saml:OneTimeUse", ns) != null
                };
                foreach (XmlNode restriction in conditions.SelectNodes("saml:AudienceRestriction", ns))
                    assertion.Conditions.AudienceRestrictions.Add(new Saml2AudienceRestriction(restriction.SelectNodes("saml:Audience", ns).Cast<XmlNode>().Select(a => new Uri(a.InnerText))));
                var proxy = (XmlElement)conditions.SelectSingleNode("saml:ProxyRestriction", ns);
                if (proxy != null)
                {
                    assertion.Conditions.ProxyRestriction = new Saml2ProxyRestriction();
                    if (proxy.HasAttribute("Count"))
                        assertion.Conditions.ProxyRestriction.Count = XmlConvert.ToInt32(proxy.GetAttribute("Count"));
                    foreach (XmlNode audience in proxy.SelectNodes("saml:Audience", ns))
                        assertion.Conditions.ProxyRestriction.Audiences.Add(new Uri(audience.InnerText));
                }
            }
            foreach (XmlElement statement in element.SelectNodes("saml:AttributeStatement", ns))
            {
                var read = new Saml2AttributeStatement();
                foreach (XmlElement attribute in statement.SelectNodes("saml:Attribute", ns))
                    read.Attributes.Add(new Saml2Attribute(attribute.GetAttribute("Name"), attribute.SelectNodes("saml:AttributeValue", ns).Cast<XmlNode>().Select(v => v.InnerText)));
                assertion.Statements.Add(read);
            }
            var keys = new System.Collections.ObjectModel.ReadOnlyCollection<SecurityKey>(new SecurityKey[0]);
            return new Saml2SecurityToken(assertion, keys, issuerToken);
        }

        /// <summary>
        /// Only attribute statements are written here, while WIF's handler writes its other
        /// statement types too. This stub also signs only when the credentials are
        /// X509SigningCredentials, whereas WIF signs with any SigningCredentials set on the
        /// assertion.
        /// </summary>
        public override void WriteToken(XmlWriter writer, SecurityToken token)
        {
            var assertion = ((Saml2SecurityToken)token).Assertion;
            var document = new XmlDocument();
            var element = Append(document, "Assertion");
            element.SetAttribute("ID", assertion.Id.Value);
            element.SetAttribute("Version", "2.0");
            element.SetAttribute("IssueInstant", Time(assertion.IssueInstant));
            Append(element, "Issuer").InnerText = assertion.Issuer.Value;
            if (assertion.Subject != null)
            {
                var subject = Append(element, "Subject");
                if (assertion.Subject.NameId != null)
                    Append(subject, "NameID").InnerText = assertion.Subject.NameId.Value;
                foreach (var confirmation in assertion.Subject.SubjectConfirmations)
                {
                    var written = Append(subject, "SubjectConfirmation");
                    written.SetAttribute("Method", confirmation.Method.OriginalString);
                    if (confirmation.NameIdentifier != null)
                        Append(written, "NameID").InnerText = confirmation.NameIdentifier.Value;
                    if (confirmation.SubjectConfirmationData != null)
                        SetTimes(Append(written, "SubjectConfirmationData"), confirmation.SubjectConfirmationData.NotBefore, confirmation.SubjectConfirmationData.NotOnOrAfter);
                }
            }
            if (assertion.Conditions != null)
            {
                var conditions = Append(element, "Conditions");
                SetTimes(conditions, assertion.Conditions.NotBefore, assertion.Conditions.NotOnOrAfter);
                foreach (var audiences in assertion.Conditions.AudienceRestrictions)
                {
                    var restriction = Append(conditions, "AudienceRestriction");
                    foreach (var audience in audiences.Audiences)
                        Append(restriction, "Audience").InnerText = audience.OriginalString;
                }
                if (assertion.Conditions.OneTimeUse)
                    Append(conditions, "OneTimeUse");
                var proxy = assertion.Conditions.ProxyRestriction;
                if (proxy != null)
                {
                    var written = Append(conditions, "ProxyRestriction");
                    if (proxy.Count.HasValue)
                        written.SetAttribute("Count", XmlConvert.ToString(proxy.Count.Value));
                    foreach (var audience in proxy.Audiences)
                        Append(written, "Audience").InnerText = audience.OriginalString;
                }
            }
            foreach (var statement in assertion.Statements.OfType<Saml2AttributeStatement>())
            {
                var written = Append(element, "AttributeStatement");
                foreach (var attribute in statement.Attributes)
                {
                    var writtenAttribute = Append(written, "Attribute");
                    writtenAttribute.SetAttribute("Name", attribute.Name);
                    foreach (var value in attribute.Values)
                        Append(writtenAttribute, "AttributeValue").InnerText = value;
                }
            }
            var credentials = assertion.SigningCredentials as X509SigningCredentials;
            if (credentials != null)
                Sign(element, credentials.Certificate);
            element.WriteTo(writer);
        }

        /// <summary>An enveloped signature over the whole assertion, placed after its Issuer as the schema orders it.</summary>
        private static void Sign(XmlElement element, X509Certificate2 certificate)
        {
            var signedXml = new SignedXml(element) { SigningKey = certificate.PrivateKey };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            var reference = new Reference("#" + element.GetAttribute("ID")) { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(reference);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(certificate));
            signedXml.ComputeSignature();
            element.InsertAfter(element.OwnerDocument.ImportNode(signedXml.GetXml(), true), element.FirstChild);
        }

        private static XmlNamespaceManager Namespaces(XmlDocument document)
        {
            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("saml", Namespace);
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            return ns;
        }

        private static XmlElement Append(XmlNode parent, string name)
        {
            var document = parent as XmlDocument ?? parent.OwnerDocument;
            return (XmlElement)parent.AppendChild(document.CreateElement("saml", name, Namespace));
        }

        private static Saml2NameIdentifier NameId(XmlElement parent, string path, XmlNamespaceManager ns)
        {
            var node = parent.SelectSingleNode(path, ns);
            return node == null ? null : new Saml2NameIdentifier(node.InnerText);
        }

        private static void SetTimes(XmlElement element, DateTime? notBefore, DateTime? notOnOrAfter)
        {
            if (notBefore.HasValue)
                element.SetAttribute("NotBefore", Time(notBefore.Value));
            if (notOnOrAfter.HasValue)
                element.SetAttribute("NotOnOrAfter", Time(notOnOrAfter.Value));
        }

        internal static string Time(DateTime time)
        {
            return XmlConvert.ToString(time, XmlDateTimeSerializationMode.Utc);
        }

        internal static DateTime? Time(XmlElement element, string attribute)
        {
            return element.HasAttribute(attribute) ? DateTime.Parse(element.GetAttribute(attribute), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal) : (DateTime?)null;
        }
    }
}
