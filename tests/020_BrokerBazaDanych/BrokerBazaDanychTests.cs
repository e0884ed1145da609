using System;
using System.IO;
using Pelrenor.JALLANIA.Broker.BazaDanych;
using Pelrenor.JALLANIA.Broker.BazaDanych.ObiektyPomocnicze;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using Xunit;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using SystemBrokera = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03.System;
using Zawiadomienie = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03.Zawiadomienie;

namespace JALLANIA.Tests.BrokerBazaDanych
{
    /// <summary>
    /// 020's jobs against the local PostgreSQL, in the broker's own test mode: every session shares one
    /// context that is never committed and is rolled back at the end of each test.
    /// </summary>
    public class BrokerBazaDanychTests : IDisposable
    {
        private readonly PolaczenieBazyDanych _polaczenie;

        public BrokerBazaDanychTests()
        {
            PolaczenieBazyDanych.UstawTrybTestowy_BezZatwiedzania();
            _polaczenie = new PolaczenieBazyDanych();
        }

        public void Dispose()
        {
            PolaczenieBazyDanych.UsunTrybTestowy_BezZatwiedzania();
        }

        private void Wykonaj(string zapytanie, params object[] parametry)
        {
            _polaczenie.Kontekst.Wykonaj(new DaneWykonania
            {
                Zapytanie = zapytanie,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(parametry)
            });
        }

        [Fact]
        public void RegisteredNotificationIsReadBackWithItsStatusAndMovedOn()
        {
            var adresat = "T" + Guid.NewGuid().ToString("N");
            var zawiadomienie = new Zawiadomienie
            {
                KOD_NADAWCY = "0201",
                KOD_ADRESATA = adresat,
                TYTUL = "Zmiana w EGiB",
                TYP = ETypZawiadomienia.Egib2Jallania,
                STATUS = EStatusZawiadomienia.PrzyjeteDoObslugi,
                URI = "{TYP_ZAWIADOMIENIA}/{ID_ZAWIADOMIENIA}.zip"
            };
            var kontekst = _polaczenie.Kontekst;
            var id = zawiadomienie.ZarejestrujZawiadomienie(kontekst);

            var odczytane = Zawiadomienie.PobierzZawiadomienie(kontekst, id);
            Assert.Equal(EStatusZawiadomienia.PrzyjeteDoObslugi, odczytane.STATUS);
            Assert.Equal("Egib2Jallania/" + id + ".zip", odczytane.URI);
            Assert.Null(odczytane.DATA_STATUSU_2);
            Assert.Single(ZawiadomieniaStatusy.PobierzZawiadomienieWgZawiadomienieId<object>(kontekst, id));

            odczytane.UstawStatus(kontekst, EStatusZawiadomienia.PrzekazaneDoAdresata);
            var przekazane = Zawiadomienie.PobierzZawiadomienie(kontekst, id);
            Assert.Equal(EStatusZawiadomienia.PrzekazaneDoAdresata, przekazane.STATUS);
            Assert.NotNull(przekazane.DATA_STATUSU_2);
            Assert.Null(przekazane.DATA_STATUSU_3);

            // The addressee's list is cut to the number asked for (ROWNUM); both carry the same second.
            zawiadomienie.URI = "{ID_ZAWIADOMIENIA}.zip";
            var drugie = zawiadomienie.ZarejestrujZawiadomienie(kontekst);
            var lista = Zawiadomienie.PobierzListeIdentyfikatorowZawiadomienWgAdresata(kontekst, adresat, 1);
            Assert.Contains(Assert.Single(lista).IdentyfikatorSystemowyZawiadomienia, new[] { id.ToString(), drugie.ToString() });
        }

        [Fact]
        public void SystemIsLookedUpByCode()
        {
            Wykonaj("INSERT INTO SYSTEMY(ID, KOD_SYSTEMU, NAZWA, TYP_ID, TOZSAMOSC_G2, NAZWA_LOKALIZACJI) VALUES (:P0, :P1, :P2, :P3, :P4, :P5)",
                -1L, "0201", "EGiB powiatu", 2, "CN=egib-0201", "powiat bolesławiecki");

            var system = SystemBrokera.PobierzSystem(_polaczenie.Kontekst, "0201");
            var egib = Assert.IsType<SystemEgib>(system.ZarejestrowanySystem);
            Assert.Equal(ETypSystemu.Egib, egib.TypSystemu);
            Assert.Equal("0201", egib.KodTerytPowiatu);
            Assert.Equal("powiat bolesławiecki", egib.NazwaPowiatu);
            Assert.Equal("CN=egib-0201", system.TozsamoscG2);
            Assert.Equal("", system.EPuap);
            Assert.Null(SystemBrokera.PobierzSystem(_polaczenie.Kontekst, "9999"));
        }

        [Fact]
        public void NotificationFolderIsReadFromSystemParameters()
        {
            var folder = Path.Combine(Path.GetTempPath(), "jallania-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Wykonaj("INSERT INTO PARAMETRY_SYSTEMOWE(KOD, WARTOSC) VALUES (:P0, :P1)", "FS_ZAWIADOMIENIA", folder);
                Assert.Equal(folder, LokalizacjaDanych.PelnaSciezkaZawiadomien);
            }
            finally
            {
                Directory.Delete(folder);
            }
        }
    }
}
