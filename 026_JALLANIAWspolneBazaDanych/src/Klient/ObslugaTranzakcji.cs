/*
 * Keeps one Oracle transaction open on a connection and binds commands to it. Commit and rollback
 * each end the current transaction and at once begin a new one on the same connection, so a live
 * transaction exists until disposal. Both are timed and logged with a success flag. Dispose rolls
 * back unfinished work and then disposes the transaction.
 */
using System;
using Oracle.DataAccess.Client;
using JALLANIA.Wspolne.Diagnostyka;

namespace JALLANIA.Wspolne.BazaDanych.Klient {
    internal sealed class ObslugaTranzakcji : IDisposable {
        private static readonly string DANE_ZATWIERDZANIA = "Rozpoczęcie zatwierdzania.";
        private static readonly string STATYSTYKA_ZATWIERDZANIA = "Wynik: {0}" + Environment.NewLine + "Czas zatwierdzania: {1}";

        private static readonly Dziennik Dziennik = Dziennik.DajInstancje();

        /// <summary>
        /// Replaced after every commit or rollback, so a command bound earlier through Dolacz still
        /// refers to the finished transaction; commands should be bound after the call.
        /// </summary>
        private OracleTransaction tranzakcja;

        public ObslugaTranzakcji(OracleConnection polaczenie) {
            using (Dziennik.DziennikMetody()) {
                this.tranzakcja = polaczenie.BeginTransaction();
            }
        }

        public void Dolacz(OracleCommand komenda) {
            using (Dziennik.DziennikMetody()) {
                komenda.Transaction = this.tranzakcja;
            }
        }

        public void Zatwierdz() {
            using (Dziennik.DziennikMetody()) {
                Dziennik.SledzDebug(DANE_ZATWIERDZANIA);

                var zatwierdzone = false;
                var pomiarCzasu = new PomiarCzasu();
                pomiarCzasu.Start();
                try {
                    // Taken before Commit because the next transaction must be begun on the same
                    // connection.
                    OracleConnection polaczenie = tranzakcja.Connection;
                    this.tranzakcja.Commit();
                    this.tranzakcja = polaczenie.BeginTransaction();

                    // Set only when both the commit and the new BeginTransaction succeed; on
                    // failure false is logged and the exception still propagates.
                    zatwierdzone = true;
                }
                finally {
                    pomiarCzasu.Stop();
                    Dziennik.SledzDebug(STATYSTYKA_ZATWIERDZANIA, zatwierdzone, pomiarCzasu.Wynik);
                }
            }
        }

        public void Wycofaj() {
            using (Dziennik.DziennikMetody()) {
                Dziennik.SledzDebug(DANE_ZATWIERDZANIA);

                var wycofane = false;
                var pomiarCzasu = new PomiarCzasu();
                pomiarCzasu.Start();
                try {
                    OracleConnection polaczenie = tranzakcja.Connection;
                    this.tranzakcja.Rollback();
                    this.tranzakcja = polaczenie.BeginTransaction();

                    wycofane = true;
                }
                finally {
                    pomiarCzasu.Stop();
                    Dziennik.SledzDebug(STATYSTYKA_ZATWIERDZANIA, wycofane, pomiarCzasu.Wynik);
                }
            }
        }

        public void Dispose() {
            using (Dziennik.DziennikMetody()) {
                // A transaction no longer bound to a connection is not rolled back, only disposed.
                if (this.tranzakcja.Connection != null) {
                    this.tranzakcja.Rollback();
                }

                this.tranzakcja.Dispose();
            }
        }
    }
}
