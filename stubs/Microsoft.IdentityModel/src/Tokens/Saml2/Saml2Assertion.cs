// Stand-in for WIF's SAML 2.0 assertion model (Microsoft.IdentityModel.Tokens.Saml2): the members 015 (AuthUtils)
// calls, and the attribute statement that carries a user's claims.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Tokens;

namespace Microsoft.IdentityModel.Tokens.Saml2
{
    public class Saml2Id
    {
        public Saml2Id() : this("_" + Guid.NewGuid().ToString("N")) { }

        public Saml2Id(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    public class Saml2NameIdentifier
    {
        /// <summary>
        /// This stub accepts any value, null or empty included; WIF's Saml2NameIdentifier throws
        /// for a null or empty name.
        /// </summary>
        public Saml2NameIdentifier(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    public abstract class Saml2Statement { }

    public class Saml2Attribute
    {
        /// <summary>
        /// The name is not checked in this stub; WIF's Saml2Attribute throws for a null or empty
        /// name.
        /// </summary>
        public Saml2Attribute(string name, IEnumerable<string> values)
        {
            Name = name;
            Values = new Collection<string>(new List<string>(values));
        }

        public string Name { get; private set; }
        public Collection<string> Values { get; private set; }
    }

    public class Saml2AttributeStatement : Saml2Statement
    {
        public Saml2AttributeStatement()
        {
            Attributes = new Collection<Saml2Attribute>();
        }

        public Collection<Saml2Attribute> Attributes { get; private set; }
    }

    public class Saml2ProxyRestriction
    {
        public Saml2ProxyRestriction()
        {
            Audiences = new Collection<Uri>();
        }

        public Collection<Uri> Audiences { get; private set; }
        public int? Count { get; set; }
    }

    public class Saml2Conditions
    {
        public Saml2Conditions()
        {
            AudienceRestrictions = new Collection<Saml2AudienceRestriction>();
        }

        public DateTime? NotBefore { get; set; }
        public DateTime? NotOnOrAfter { get; set; }
        public bool OneTimeUse { get; set; }
        public Saml2ProxyRestriction ProxyRestriction { get; set; }
        public Collection<Saml2AudienceRestriction> AudienceRestrictions { get; private set; }
    }

    public class Saml2AudienceRestriction
    {
        public Saml2AudienceRestriction(IEnumerable<Uri> audiences)
        {
            Audiences = new Collection<Uri>(new List<Uri>(audiences));
        }

        public Collection<Uri> Audiences { get; private set; }
    }

    public class Saml2SubjectConfirmationData
    {
        public DateTime? NotBefore { get; set; }
        public DateTime? NotOnOrAfter { get; set; }
    }

    public class Saml2SubjectConfirmation
    {
        public Saml2SubjectConfirmation(Uri method)
        {
            Method = method;
        }

        public Uri Method { get; private set; }
        public Saml2NameIdentifier NameIdentifier { get; set; }
        public Saml2SubjectConfirmationData SubjectConfirmationData { get; set; }
    }

    public class Saml2Subject
    {
        public Saml2Subject(Saml2NameIdentifier nameId)
        {
            NameId = nameId;
            SubjectConfirmations = new Collection<Saml2SubjectConfirmation>();
        }

        public Saml2NameIdentifier NameId { get; set; }
        public Collection<Saml2SubjectConfirmation> SubjectConfirmations { get; private set; }
    }

    public class Saml2Assertion
    {
        /// <summary>
        /// This stub accepts a null issuer; WIF's Saml2Assertion throws ArgumentNullException for
        /// one.
        /// </summary>
        public Saml2Assertion(Saml2NameIdentifier issuer)
        {
            Issuer = issuer;
            Id = new Saml2Id();
            IssueInstant = DateTime.UtcNow;
            Statements = new Collection<Saml2Statement>();
        }

        public Saml2Id Id { get; set; }
        public DateTime IssueInstant { get; set; }
        public Saml2NameIdentifier Issuer { get; set; }
        public Saml2Subject Subject { get; set; }
        public Saml2Conditions Conditions { get; set; }
        public Collection<Saml2Statement> Statements { get; private set; }
        /// <summary>When set, the assertion is signed as it is written.</summary>
        public SigningCredentials SigningCredentials { get; set; }
    }

    public class Saml2SecurityToken : SecurityToken
    {
        private readonly ReadOnlyCollection<SecurityKey> _keys;

        public Saml2SecurityToken(Saml2Assertion assertion)
            : this(assertion, new ReadOnlyCollection<SecurityKey>(new SecurityKey[0]), null) { }

        public Saml2SecurityToken(Saml2Assertion assertion, ReadOnlyCollection<SecurityKey> keys, SecurityToken issuerToken)
        {
            if (assertion == null)
                throw new ArgumentNullException("assertion");
            Assertion = assertion;
            _keys = keys;
            IssuerToken = issuerToken;
        }

        public Saml2Assertion Assertion { get; private set; }
        public SecurityToken IssuerToken { get; private set; }

        public override string Id { get { return Assertion.Id.Value; } }
        public override ReadOnlyCollection<SecurityKey> SecurityKeys { get { return _keys; } }

        public override DateTime ValidFrom
        {
            get { return Assertion.Conditions != null && Assertion.Conditions.NotBefore.HasValue ? Assertion.Conditions.NotBefore.Value : DateTime.MinValue; }
        }

        public override DateTime ValidTo
        {
            get { return Assertion.Conditions != null && Assertion.Conditions.NotOnOrAfter.HasValue ? Assertion.Conditions.NotOnOrAfter.Value : DateTime.MaxValue; }
        }
    }
}
