/*
 * Runs the broker's database operations against PostgreSQL inside the broker's test mode. The
 * constructor turns that mode on and creates one PolaczenieBazyDanych, and Dispose turns it off.
 * Because xUnit builds a new instance for each test, every test gets the mode set and cleared. The
 * tests register notifications and change their status, look up systems and parameters, pick the
 * oldest verified notifications, and move PESEL numbers through batch marking. Wykonaj inserts the
 * fixture rows that no API call creates.
 */
using System;
using System.IO;
using System.Linq;
using Pelrenor.JALLANIA.Broker.BazaDanych;
using Pelrenor.JALLANIA.Broker.BazaDanych.ObiektyPomocnicze;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using Xunit;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using SystemBrokera = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03.System;
using Zawiadomienie = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03.Zawiadomienie;
using OperacjeBrokera = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Broker.OperacjeNaBazieDanych;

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
            // Test mode is set before the connection is created, so the connection's context is
            // already the shared, uncommitted one.
            PolaczenieBazyDanych.UstawTrybTestowy_BezZatwiedzania();
            _polaczenie = new PolaczenieBazyDanych();
        }

        public void Dispose()
        {
            PolaczenieBazyDanych.UsunTrybTestowy_BezZatwiedzania();
        }

        /// <summary>
        /// The SQL names its parameters :P0, :P1 and so on, in the order the values are passed.
        /// </summary>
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
            // A fresh GUID-based addressee keeps the per-addressee lists free of rows from other
            // tests.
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
            // The URI template is filled on registration.
            // "{TYP_ZAWIADOMIENIA}/{ID_ZAWIADOMIENIA}.zip" becomes "Egib2Jallania/" + id + ".zip".
            Assert.Equal("Egib2Jallania/" + id + ".zip", odczytane.URI);
            Assert.Null(odczytane.DATA_STATUSU_2);
            // Registration writes exactly one status-history row for the new notification.
            Assert.Single(ZawiadomieniaStatusy.PobierzZawiadomienieWgZawiadomienieId<object>(kontekst, id));

            // The move to PrzekazaneDoAdresata fills DATA_STATUSU_2 and leaves DATA_STATUSU_3
            // null. Each status therefore has its own date column.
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
        public void NotificationsAreListedByAddresseeCodeAndStatus()
        {
            var adresat = "T" + Guid.NewGuid().ToString("N");
            var id = new Zawiadomienie
            {
                KOD_NADAWCY = "0201", KOD_ADRESATA = adresat, TYTUL = "Zmiana w EGiB", TYP = ETypZawiadomienia.Egib2Jallania,
                STATUS = EStatusZawiadomienia.PrzyjeteDoObslugi, URI = "{ID_ZAWIADOMIENIA}.zip"
            }.ZarejestrujZawiadomienie(_polaczenie.Kontekst);

            // The list is filtered by both addressee and status, and only the one registered
            // notification matches.
            var lista = Zawiadomienie.PobierzListeIdentyfikatorowZawiadomienWgAdresataIStatusu(_polaczenie.Kontekst, adresat, EStatusZawiadomienia.PrzyjeteDoObslugi);
            Assert.Equal(id.ToString(), Assert.Single(lista).IdentyfikatorSystemowyZawiadomienia);
        }

        [Fact]
        public void SystemIsLookedUpByCode()
        {
            // The statement fills all six columns; the system is read back by KOD_SYSTEMU.
            Wykonaj("INSERT INTO SYSTEMY(ID, KOD_SYSTEMU, NAZWA, TYP_ID, TOZSAMOSC_G2, NAZWA_LOKALIZACJI) VALUES (:P0, :P1, :P2, :P3, :P4, :P5)",
                -1L, "0201", "EGiB powiatu", 2, "CN=egib-0201", "powiat bolesławiecki");

            var system = SystemBrokera.PobierzSystem(_polaczenie.Kontekst, "0201");
            var egib = Assert.IsType<SystemEgib>(system.ZarejestrowanySystem);
            Assert.Equal(ETypSystemu.Egib, egib.TypSystemu);
            // KOD_SYSTEMU comes back as KodTerytPowiatu and NAZWA_LOKALIZACJI as NazwaPowiatu.
            Assert.Equal("0201", egib.KodTerytPowiatu);
            Assert.Equal("powiat bolesławiecki", egib.NazwaPowiatu);
            Assert.Equal("CN=egib-0201", system.TozsamoscG2);
            // No ePUAP column is inserted, and the test expects an empty string, not null.
            Assert.Equal("", system.EPuap);
            // An unknown code gives null rather than an exception.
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
                // The parameter row is never committed, so the property must read it through the
                // shared test-mode context.
                Assert.Equal(folder, LokalizacjaDanych.PelnaSciezkaZawiadomien);
            }
            finally
            {
                // Directory.Delete without recursion needs the folder to be empty, so the test
                // must not leave files in it.
                Directory.Delete(folder);
            }
        }

        [Fact]
        public void OldestVerifiedNotificationsArePickedTheInitialOneAndThenOnePerSender()
        {
            var jallania = "T" + Guid.NewGuid().ToString("N");
            // Each call registers one notification for the shared addressee, with a given sender,
            // sequence number and status, and returns its id.
            Func<string, long, EStatusZawiadomienia, long> zarejestruj = (nadawca, numer, status) => new Zawiadomienie
            {
                KOD_NADAWCY = nadawca, KOD_ADRESATA = jallania, NUMER_KOLEJNY = numer, TYTUL = "Zmiana w EGiB", TYP = ETypZawiadomienia.Egib2Jallania,
                STATUS = status, URI = "{ID_ZAWIADOMIENIA}.zip"
            }.ZarejestrujZawiadomienie(_polaczenie.Kontekst);
            var inicjalne = zarejestruj("0201", 1, EStatusZawiadomienia.ZweryfikowaneSkladniowo);
            zarejestruj("0202", 1, EStatusZawiadomienia.PrzyjeteDoObslugi);
            var pierwsze = zarejestruj("0201", 2, EStatusZawiadomienia.ZweryfikowaneSkladniowo);
            zarejestruj("0201", 3, EStatusZawiadomienia.ZweryfikowaneSkladniowo);
            var drugie = zarejestruj("0202", 5, EStatusZawiadomienia.ZweryfikowaneSkladniowo);

            // Of the verified notifications, 0201 number 1 is the one expected as the initial
            // notification.
            Assert.Equal(new[] { inicjalne }, OperacjeBrokera.PobierzNajstarszeZawiadomienieInicjalne(_polaczenie.Kontekst, jallania));
            // 0201 number 1 is left out of the per-sender list. The oldest remaining verified ones
            // are 0201 number 2 and 0202 number 5; 0202 number 1 is skipped as only
            // PrzyjeteDoObslugi. The result is sorted by sender because the query's order is not
            // fixed.
            Assert.Equal(new[] { Tuple.Create(pierwsze, "0201", 2L), Tuple.Create(drugie, "0202", 5L) },
                OperacjeBrokera.PobierzNajstarszeZawiadomieniaEgib2JallaniaWPodzialeNaSystemyEgib(_polaczenie.Kontekst, jallania).OrderBy(z => z.Item2));
        }

        [Fact]
        public void PeselNumbersOfAnOperationArePassedOnInBatchesOfTheGivenSize()
        {
            // Three unique values of eleven characters ("T" plus ten hex digits), inserted with
            // STATUS 0.
            var numery = Enumerable.Range(0, 3).Select(i => "T" + Guid.NewGuid().ToString("N").Substring(0, 10)).ToList();
            foreach (var numer in numery)
                Wykonaj("INSERT INTO SUBSKRYPCJA_PESEL (NUMER_PESEL, STATUS) VALUES (:P0, 0)", numer);

            // At least 3, because other rows with status 0 may also be marked.
            Assert.True(OperacjeBrokera.OznaczNumeryPeselPrzeznaczoneDoPrzeprowadzeniaOperacji(_polaczenie.Kontekst, 0) >= 3);
            // The batch size 2 caps the marking, so 2 of the marked numbers are moved into the
            // batch.
            Assert.Equal(2, OperacjeBrokera.OznaczNumeryPeselPrzeznaczoneDoPrzekazaniaWElementarnejOperacji(_polaczenie.Kontekst, 2));
            Assert.Equal(2, OperacjeBrokera.PobierzNumeryPeselDoPrzekazania(_polaczenie.Kontekst).Count);
            // Both numbers of the batch are marked as passed on.
            Assert.Equal(2, OperacjeBrokera.OznaczNumeryPeselJakoPrzekazane(_polaczenie.Kontekst, 1));
            // Repeating until no batch is formed passes on every remaining marked number,
            // including the third of ours.
            while (OperacjeBrokera.OznaczNumeryPeselPrzeznaczoneDoPrzekazaniaWElementarnejOperacji(_polaczenie.Kontekst, 2) > 0)
                OperacjeBrokera.OznaczNumeryPeselJakoPrzekazane(_polaczenie.Kontekst, 1);
            var przekazane = _polaczenie.Kontekst.Pobierz(new DanePobrania<long>
            {
                Zapytanie = "SELECT COUNT(*) FROM SUBSKRYPCJA_PESEL WHERE STATUS = 1 AND NUMER_PESEL IN (:P0, :P1, :P2)",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(numery.ToArray()),
                ObslugaWynikowZapytania = dr => { dr.Read(); return dr.GetInt64(0); }
            });
            // All three inserted numbers end with STATUS 1, whichever batch they fell into.
            Assert.Equal(3, przekazane);
        }
    }
}
