using System.IO;
using System.Linq;
using JALLANIA.Kontrole.Wspolne;
using Xunit;

namespace JALLANIA.Tests.KontroleWspolne
{
    public class WalidatorXmlTests
    {
        /// <summary>
        /// liczbaKondygnacji is xs:int, so a word in it is the only schema error in Dane.
        /// </summary>
        private const string Schemat =
@"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:test' xmlns='urn:test' elementFormDefault='qualified'>
  <xs:element name='Kolekcja'><xs:complexType><xs:sequence>
    <xs:element name='featureMember' maxOccurs='unbounded'><xs:complexType><xs:sequence>
      <xs:element name='EGB_Budynek'><xs:complexType><xs:sequence>
        <xs:element name='lokalnyId' type='xs:string'/>
        <xs:element name='przestrzenNazw' type='xs:string'/>
        <xs:element name='liczbaKondygnacji' type='xs:int'/>
      </xs:sequence></xs:complexType></xs:element>
    </xs:sequence></xs:complexType></xs:element>
  </xs:sequence></xs:complexType></xs:element>
</xs:schema>";

        private const string Dane =
@"<Kolekcja xmlns='urn:test'>
  <featureMember>
    <EGB_Budynek>
      <lokalnyId>B1</lokalnyId>
      <przestrzenNazw>PL.TEST</przestrzenNazw>
      <liczbaKondygnacji>2</liczbaKondygnacji>
    </EGB_Budynek>
  </featureMember>
  <featureMember>
    <EGB_Budynek>
      <lokalnyId>B2</lokalnyId>
      <przestrzenNazw>PL.TEST</przestrzenNazw>
      <liczbaKondygnacji>dwie</liczbaKondygnacji>
    </EGB_Budynek>
  </featureMember>
</Kolekcja>";

        [Fact]
        public void BladSchematuMaLinieIObiektWKtorymLezy()
        {
            var katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var schemat = Path.Combine(katalog, "test.xsd");
            var plik = Path.Combine(katalog, "dane.gml");
            File.WriteAllText(schemat, Schemat);
            File.WriteAllText(plik, Dane);

            var walidator = new WalidatorXml(plik, schemat);
            walidator.Waliduj();

            // B1 is valid; only B2's "dwie" fails xs:int, so there is exactly one error.
            var blad = Assert.Single(walidator.Bledy);
            Assert.Equal(TypBleduXml.Blad, blad.Typ);
            Assert.Equal(13, blad.NumerLinii);
            // The object is the enclosing EGB_Budynek. Its lokalnyId and przestrzenNazw come from
            // siblings read before the faulty element.
            Assert.Equal("EGB_Budynek", blad.RodzajObiektu);
            Assert.Equal("B2", blad.LokalnyId);
            Assert.Equal("PL.TEST", blad.PrzestrzenNazw);
        }
    }
}
