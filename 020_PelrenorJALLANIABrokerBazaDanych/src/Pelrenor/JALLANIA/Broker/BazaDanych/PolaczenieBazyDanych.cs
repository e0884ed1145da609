/*
 * Wraps one database context for the broker application schema and adds a process-wide test mode.
 * Normally each instance creates its own context and commits, rolls back and disposes it itself.
 * After UstawTrybTestowy_BezZatwiedzania, every new instance reuses one static context and skips
 * commit, rollback and disposal for it. That context is released only by
 * UsunTrybTestowy_BezZatwiedzania, so work done in test mode is never committed through this
 * class.
 */
using System;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Diagnostyka;
using Aplikacyjne = JALLANIA.Wspolne.BazaDanych.Schematy.Aplikacyjne;

namespace Pelrenor.JALLANIA.Broker.BazaDanych
{
    public class PolaczenieBazyDanych : IDisposable
    {
        protected static readonly Dziennik Dziennik = Dziennik.DajInstancje();
        /// <summary>
        /// Shared by all instances; null means normal mode.
        /// </summary>
        protected static KontekstPolaczenia bazaKontekstTestowy = null;
        private KontekstPolaczenia bazaKontekstWykonania { get; set; }
        public KontekstPolaczenia Kontekst { get { return bazaKontekstWykonania; } }

        public static void UstawTrybTestowy_BezZatwiedzania()
        {
            bazaKontekstTestowy = Aplikacyjne.Nazwy.APL_BROKER.UtworzKontekst();
        }

        public PolaczenieBazyDanych()
        {
            using (Dziennik.DziennikMetody())
            {
                // The mode is read only here, so instances created before test mode was switched
                // on keep their own context.
                if (bazaKontekstTestowy != null)
                {
                    bazaKontekstWykonania = bazaKontekstTestowy;
                    return;
                }
                bazaKontekstWykonania = Aplikacyjne.Nazwy.APL_BROKER.UtworzKontekst();
            }
        }

        public void Zatwierdz()
        {
            using (Dziennik.DziennikMetody())
            {
                // The check compares references, so the shared test context is never committed
                // here.
                if (bazaKontekstTestowy != bazaKontekstWykonania)
                    bazaKontekstWykonania.Zatwierdz();
            }
        }

        public void Wycofaj()
        {
            using (Dziennik.DziennikMetody())
            {
                if (bazaKontekstTestowy != bazaKontekstWykonania)
                    bazaKontekstWykonania.Wycofaj();
            }
        }

        public void Dispose()
        {
            using (Dziennik.DziennikMetody())
            {
                if (bazaKontekstWykonania != null && bazaKontekstTestowy != bazaKontekstWykonania)
                    bazaKontekstWykonania.Dispose();
            }
        }

        /// <summary>
        /// Disposes the shared context and returns to normal mode. Connections still holding that
        /// context no longer match it afterwards and would treat it as their own.
        /// </summary>
        public static void UsunTrybTestowy_BezZatwiedzania()
        {
            if (bazaKontekstTestowy != null)
                bazaKontekstTestowy.Dispose();
            bazaKontekstTestowy = null;
        }
    }
}
