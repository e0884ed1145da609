using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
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
            // The kind becomes a letter in front of the number: Gruntow with 12 gives "G12".
            Assert.Equal(tekst, DDGJednostkaRejestrowa.PodajTekstJednRej(rodzaj, 12));
        }

        [Fact]
        public void TekstJednostkiRejestrowej_NieobslugiwanyRodzaj_Wyjatek()
        {
            // 99 is no member of the enum. An unknown kind throws instead of producing a text.
            Assert.Throws<NotSupportedException>(() => DDGJednostkaRejestrowa.PodajTekstJednRej((ERodzJednRej)99, 12));
        }

        [Fact]
        public void RodzajPodmiotu_KodWracaTakiSam_NieznanyKodOdrzucony()
        {
            var podmiot = new DDGPodmiotEwid();
            foreach (var kod in new[] { "F", "I", "M", "P" })
            {
                podmiot.UstawRodzajPodmiotu(kod);
                Assert.Equal(kod, podmiot.RodzajpodmiotuString);
            }
            // A rejected code leaves the last accepted code ("P") in place.
            Assert.Throws<NotImplementedException>(() => podmiot.UstawRodzajPodmiotu("X"));
            Assert.Equal("P", podmiot.RodzajpodmiotuString);
        }

        [Fact]
        public void ParametrTekstowy_PrzyjmujeTylkoTypyTekstowe()
        {
            var parametr = new ParametrTekstowy(ETypParametruRaportu.ETPRTekstowyListaPozycji);
            Assert.Equal(ETypParametruRaportu.ETPRTekstowyListaPozycji, parametr.Typ);
            // Setting a non-text type throws, and the earlier type is kept.
            Assert.Throws<ArgumentException>(() => parametr.Typ = ETypParametruRaportu.ETPRLiczbowy);
            Assert.Equal(ETypParametruRaportu.ETPRTekstowyListaPozycji, parametr.Typ);
        }

        [Fact]
        public void SetTeryts_DzieliPoSrednikuIObcinaSpacje()
        {
            var dane = new WebLoginData();
            // Spaces around each part are trimmed, so " 0201 " becomes "0201" and " 1465" becomes
            // "1465".
            dane.SetTeryts(" 0201 ;0202; 1465");
            Assert.Equal(new[] { "0201", "0202", "1465" }, dane.Teryts);
        }
    }
}
