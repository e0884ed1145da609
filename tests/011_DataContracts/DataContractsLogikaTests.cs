/*
 * Exercises helper logic and serialization of the data-contract types. Each test builds an object,
 * runs one member or a DataContractSerializer round trip, and checks the values that come back.
 * KopiaPrzezKontrakt is the shared helper for the round trips. It writes an object to a
 * MemoryStream and reads it back, so a test sees only what the contract actually carries.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using Xunit;

namespace JALLANIA.Tests.DataContracts
{
    public class DataContractsLogikaTests
    {
        [Theory]
        [InlineData(ERodzJednRej.Gruntow, "G12")]
        [InlineData(ERodzJednRej.Budynkow, "B12")]
        [InlineData(ERodzJednRej.Lokali, "L12")]
        public void TekstJednostkiRejestrowej_LiteraRodzajuINumer(ERodzJednRej rodzaj, string tekst)
        {
            // The expected text is the kind's letter followed by the number, so kind Budynkow with
            // 12 gives "B12".
            Assert.Equal(tekst, DDGJednostkaRejestrowa.PodajTekstJednRej(rodzaj, 12));
        }

        [Fact]
        public void TekstJednostkiRejestrowej_NieobslugiwanyRodzaj_Wyjatek()
        {
            // 99 is cast to the enum only to get a value outside the three handled kinds. The test
            // expects NotSupportedException rather than a default letter.
            Assert.Throws<NotSupportedException>(() => DDGJednostkaRejestrowa.PodajTekstJednRej((ERodzJednRej)99, 12));
        }

        [Fact]
        public void RodzajPodmiotu_KodWracaTakiSam_NieznanyKodOdrzucony()
        {
            var podmiot = new DDGPodmiotEwid();
            // Each code is set and read back on the same object, so every step starts from the
            // previous code. "P" is the last value left in place.
            foreach (var kod in new[] { "F", "I", "M", "S", "P" })
            {
                podmiot.UstawRodzajPodmiotu(kod);
                Assert.Equal(kod, podmiot.RodzajpodmiotuString);
            }
            // An unknown code throws NotImplementedException.
            Assert.Throws<NotImplementedException>(() => podmiot.UstawRodzajPodmiotu("X"));
            // The rejected "X" must leave the last accepted code in place, so a failed set changes
            // nothing.
            Assert.Equal("P", podmiot.RodzajpodmiotuString);
        }

        private static T KopiaPrzezKontrakt<T>(T obiekt)
        {
            // The serializer is built for the static type T, so a derived runtime type would need
            // to be a known type of T.
            var serializator = new DataContractSerializer(typeof(T));
            using (var strumien = new MemoryStream())
            {
                serializator.WriteObject(strumien, obiekt);
                // Rewinding is required because WriteObject leaves the position at the end, and
                // ReadObject would otherwise find no data.
                strumien.Position = 0;
                return (T)serializator.ReadObject(strumien);
            }
        }

        [Fact]
        public void WierszRCIObwodSpisowy_PrzechodzaPrzezSerializatorKontraktu()
        {
            var obciazenie = KopiaPrzezKontrakt(new DDGObciazenieNieruchomosci { IdObiektuRC = 5, Rodzaj = "H" });
            Assert.Equal(5, obciazenie.IdObiektuRC);
            Assert.Equal("H", obciazenie.Rodzaj);
            // Only the ninth constructor argument is filled, and it is expected back as
            // KodObwoduSpis. The test checks that this positional value both reaches the property
            // and survives the contract.
            var obwod = KopiaPrzezKontrakt(new DDGObwodSpisowy(1, null, null, null, null, null, null, null, "0201", null, null, null, null, null, null));
            Assert.Equal("0201", obwod.KodObwoduSpis);
        }

        [Fact]
        public void ZlecenieAnulowanePrzezSystem_NieWracaJakoWstrzymane()
        {
            // Only inequality with Wstrzymane is asserted, so the enum members must keep distinct
            // serialized values.
            Assert.NotEqual(EPStatusZlecenia.Wstrzymane, KopiaPrzezKontrakt(EPStatusZlecenia.AnulowanePrzezSystem));
        }

        [Fact]
        public void PunktGraniczny_WspolrzedneUkladu2000ZachowujaCentymetry()
        {
            var serializator = new DataContractSerializer(typeof(DDGPunktGraniczny));
            var xml = "<DDGPunktGraniczny xmlns='http://schemas.datacontract.org/2004/07/GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil'>"
                + "<WspX>5512345.67</WspX><WspY>7456789.01</WspY></DDGPunktGraniczny>";
            // The input XML is parsed directly, so its namespace must match the contract namespace
            // of DDGPunktGraniczny or nothing is read.
            var punkt = serializator.ReadObject(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));
            var strumien = new MemoryStream();
            serializator.WriteObject(strumien, punkt);
            var wynik = System.Text.Encoding.UTF8.GetString(strumien.ToArray());
            // A string comparison on the rewritten XML catches any change in digits or rounding.
            // For example, 5512345.67 must not come back with extra or lost decimals.
            Assert.Contains("<WspX>5512345.67</WspX>", wynik);
            Assert.Contains("<WspY>7456789.01</WspY>", wynik);
        }

        [Fact]
        public void Udzial_KopiaZachowujePolaWladaniaIKlaseWlasnosci()
        {
            var udzial = new DDGUdzial { RodzajWladania = "1", WaznyOd = new DateTime(2020, 1, 2), OpisWaznosci = "2", IdentyfikatorJednostki = "G12",
                RodzJednRej = 1, PodgrupaRejestrowa = "1.1", IdHistorii = 7, IdDzierzawy = 8 };
            var kopia = (DDGUdzial)udzial.Clone();
            // The expected values for RodzJednRej, IdHistorii and IdDzierzawy are longs (1L, 7L,
            // 8L), because a boxed int 1 does not equal a boxed long 1 in this element-by-element
            // comparison.
            Assert.Equal(new object[] { "1", new DateTime(2020, 1, 2), "2", "G12", 1L, "1.1", 7L, 8L },
                new object[] { kopia.RodzajWladania, kopia.WaznyOd, kopia.OpisWaznosci, kopia.IdentyfikatorJednostki, kopia.RodzJednRej, kopia.PodgrupaRejestrowa, kopia.IdHistorii, kopia.IdDzierzawy });
            // KlasaObiektu is not set in the initializer. The test expects it to depend on the
            // concrete type: the Clone of DDGUdzial reports UdzialWlasnosci, and a new
            // DDGUdzialDzierz reports UdzialDzierzawy.
            Assert.Equal(EKlasaObiektu.UdzialWlasnosci, kopia.KlasaObiektu);
            Assert.Equal(EKlasaObiektu.UdzialDzierzawy, new DDGUdzialDzierz().KlasaObiektu);
        }

        [Fact]
        public void ParametrTekstowy_PrzyjmujeTylkoTypyTekstowe()
        {
            var parametr = new ParametrTekstowy(ETypParametruRaportu.ETPRTekstowyListaPozycji);
            Assert.Equal(ETypParametruRaportu.ETPRTekstowyListaPozycji, parametr.Typ);
            // Assigning a numeric type throws ArgumentException, and the next assertion shows that
            // the rejected value is not stored.
            Assert.Throws<ArgumentException>(() => parametr.Typ = ETypParametruRaportu.ETPRLiczbowy);
            Assert.Equal(ETypParametruRaportu.ETPRTekstowyListaPozycji, parametr.Typ);
        }

        [Fact]
        public void SetTeryts_DzieliPoSrednikuIObcinaSpacje()
        {
            var dane = new WebLoginData();
            // The input has spaces before, after and inside the segments, so the three expected
            // codes show that each segment is trimmed after splitting on ';'.
            dane.SetTeryts(" 0201 ;0202; 1465");
            Assert.Equal(new[] { "0201", "0202", "1465" }, dane.Teryts);
        }
    }
}
