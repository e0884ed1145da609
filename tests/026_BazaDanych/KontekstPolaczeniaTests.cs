/*
 * Checks KontekstPolaczenia against PostgreSQL. One test shows that Pobierz hands the parameters
 * to ObslugaParametrowZapytania only after the result handler has run. The other shows that
 * Zatwierdz commits and the context carries on, while Dispose drops whatever is still uncommitted.
 * Istnieje opens a separate context, so it sees only committed rows.
 */
using System;
using JALLANIA.Wspolne.BazaDanych.Klient;
using JALLANIA.Wspolne.BazaDanych.Schematy.Aplikacyjne;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki;
using Xunit;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Tests.BazaDanych
{
    /// <summary>026's connection context against the local PostgreSQL (.ci/run, tests/App.config).</summary>
    public class KontekstPolaczeniaTests
    {
        private static void Wstaw(KontekstPolaczenia kontekst, string kod)
        {
            kontekst.Wykonaj(new DaneWykonania
            {
                Zapytanie = "INSERT INTO PARAMETRY_SYSTEMOWE(KOD, WARTOSC) VALUES (:P0, :P1)",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(kod, "wartosc")
            });
        }

        private static bool Istnieje(string kod)
        {
            // A new context cannot see another context's uncommitted rows, which makes this a
            // check of what was committed.
            using (var kontekst = Nazwy.APL_BROKER.UtworzKontekst())
                return new ParametrSystemowy().Pobierz(kontekst, p => p.KOD, kod);
        }

        [Fact]
        public void PobierzHandsTheParametersBackAfterTheQueryRan()
        {
            var odczytano = false;
            var poZapytaniu = false;
            using (var kontekst = Nazwy.APL_BROKER.UtworzKontekst())
                kontekst.Pobierz(new DanePobrania<bool>
                {
                    Zapytanie = "SELECT DUMMY FROM DUAL",
                    ObslugaWynikowZapytania = dr => odczytano = dr.Read(),
                    ObslugaParametrowZapytania = parametry => poZapytaniu = odczytano
                });
            Assert.True(poZapytaniu);
        }

        [Fact]
        public void DisposeRollsBackWhatWasNotCommitted()
        {
            var zatwierdzony = "TEST_" + Guid.NewGuid().ToString("N");
            var niezatwierdzony = "TEST_" + Guid.NewGuid().ToString("N");
            using (var kontekst = Nazwy.APL_BROKER.UtworzKontekst())
            {
                Wstaw(kontekst, zatwierdzony);
                kontekst.Zatwierdz();
                // After a commit the context carries on in a new transaction.
                Wstaw(kontekst, niezatwierdzony);
                // The same context sees its own uncommitted insert before it is disposed.
                Assert.True(new ParametrSystemowy().Pobierz(kontekst, p => p.KOD, niezatwierdzony));
            }
            try
            {
                Assert.True(Istnieje(zatwierdzony));
                // After Dispose the committed row is visible from a new context, and the
                // uncommitted one is gone.
                Assert.False(Istnieje(niezatwierdzony));
            }
            finally
            {
                // The committed row would otherwise stay in PARAMETRY_SYSTEMOWE, so it is deleted
                // and committed in its own context.
                using (var kontekst = Nazwy.APL_BROKER.UtworzKontekst())
                {
                    kontekst.Wykonaj(new DaneWykonania
                    {
                        Zapytanie = "DELETE FROM PARAMETRY_SYSTEMOWE WHERE KOD = :P0",
                        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(zatwierdzony)
                    });
                    kontekst.Zatwierdz();
                }
            }
        }
    }
}
