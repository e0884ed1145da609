/*
 * Owns one database context for the repository application schema, created in the constructor and
 * handed out through Kontekst. Zatwierdz, Wycofaj and Dispose act on it directly, with no test
 * mode as in PolaczenieBazyDanych, and each call runs inside a method log scope.
 */
using System;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Diagnostyka;
using Aplikacyjne = JALLANIA.Wspolne.BazaDanych.Schematy.Aplikacyjne;

namespace Pelrenor.JALLANIA.Broker.BazaDanych
{
    public class PolaczenieRepozytoriumEgib : IDisposable
    {
        protected static readonly Dziennik Dziennik = Dziennik.DajInstancje();
        private KontekstPolaczenia bazaKontekstWykonania { get; set; }
        public KontekstPolaczenia Kontekst { get { return bazaKontekstWykonania; } }

        public PolaczenieRepozytoriumEgib()
        {
            using (Dziennik.DziennikMetody())
            {
                bazaKontekstWykonania = Aplikacyjne.Nazwy.APL_REPOZYTORIUM.UtworzKontekst();
            }
        }

        public void Zatwierdz()
        {
            using (Dziennik.DziennikMetody())
            {
                bazaKontekstWykonania.Zatwierdz();
            }
        }

        public void Wycofaj()
        {
            using (Dziennik.DziennikMetody())
            {
                bazaKontekstWykonania.Wycofaj();
            }
        }

        public void Dispose()
        {
            using (Dziennik.DziennikMetody())
            {
                // The null check lets Dispose run even if no context was assigned.
                if (bazaKontekstWykonania != null)
                    bazaKontekstWykonania.Dispose();
            }
        }
    }
}
