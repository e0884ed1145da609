/*
 * Tests how XmlConfiguredClass fills attribute-tagged public fields from an XML element, using an
 * inline schema. The document is schema-validated first so that each element carries its schema
 * type. The tests then check that attribute values of that type are parsed into fields, and that
 * an element of another type is refused.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using GaltaLix.SKD.Common.Util;
using Xunit;

namespace JALLANIA.Tests.Util
{
    [DefinitionXmlSchemaTypeName("TestowaKonfiguracja")]
    public class TestowaKonfiguracja : XmlConfiguredClass
    {
        [DefinitionXmlAttributeName("nazwa", Required = true)]
        public string Nazwa;

        [DefinitionXmlAttributeName("prog")]
        public double Prog;

        [DefinitionXmlAttributeName("aktywna")]
        public bool Aktywna;

        public TestowaKonfiguracja(XmlElement element) : base(element) { }
    }

    public class XmlConfiguredClassTests
    {
        /// <summary>
        /// The sequence requires both Konfiguracja and Inny in order, so every test document must
        /// contain both elements to pass validation.
        /// </summary>
        private const string Schemat =
@"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:konf' xmlns='urn:konf' elementFormDefault='qualified'>
  <xs:complexType name='TestowaKonfiguracja'>
    <xs:attribute name='nazwa' type='xs:string'/>
    <xs:attribute name='prog' type='xs:double'/>
    <xs:attribute name='aktywna' type='xs:boolean'/>
  </xs:complexType>
  <xs:complexType name='InnyTyp'>
    <xs:attribute name='nazwa' type='xs:string'/>
  </xs:complexType>
  <xs:element name='Konfiguracje'><xs:complexType><xs:sequence>
    <xs:element name='Konfiguracja' type='TestowaKonfiguracja'/>
    <xs:element name='Inny' type='InnyTyp'/>
  </xs:sequence></xs:complexType></xs:element>
</xs:schema>";

        private static XmlDocument Wczytaj(string xml)
        {
            var dokument = new XmlDocument();
            // XmlSchema.Read with a null handler throws on an invalid schema instead of reporting
            // it.
            dokument.Schemas.Add(XmlSchema.Read(new StringReader(Schemat), null));
            dokument.LoadXml(xml);
            // Validate attaches schema type information to each element and throws on invalid
            // content; the constructor's type check depends on this.
            dokument.Validate(null);
            return dokument;
        }

        [Fact]
        public void WypelniaPolaZAtrybutowElementuSwojegoTypu()
        {
            // "1" is a valid xs:boolean for true, and "2.5" is parsed as a double into Prog.
            var dokument = Wczytaj("<Konfiguracje xmlns='urn:konf'><Konfiguracja nazwa='k1' prog='2.5' aktywna='1'/><Inny nazwa='x'/></Konfiguracje>");

            var konfiguracja = new TestowaKonfiguracja((XmlElement)dokument.DocumentElement.FirstChild);

            Assert.Equal("k1", konfiguracja.Nazwa);
            Assert.Equal(2.5, konfiguracja.Prog);
            Assert.True(konfiguracja.Aktywna);
        }

        [Fact]
        public void OdrzucaElementInnegoTypu()
        {
            var dokument = Wczytaj("<Konfiguracje xmlns='urn:konf'><Konfiguracja nazwa='k1'/><Inny nazwa='x'/></Konfiguracje>");

            // LastChild is Inny, whose schema type is InnyTyp, so the constructor rejects it; the
            // message must name the expected type TestowaKonfiguracja.
            var wyjatek = Assert.Throws<ArgumentException>(() => new TestowaKonfiguracja((XmlElement)dokument.DocumentElement.LastChild));
            Assert.Contains("TestowaKonfiguracja", wyjatek.Message);
        }
    }
}
