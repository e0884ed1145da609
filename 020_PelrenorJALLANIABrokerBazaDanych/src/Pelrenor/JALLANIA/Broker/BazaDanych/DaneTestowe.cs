/*
 * Creates test data through Testy when constructed and removes it when disposed. Each step runs on
 * its own PolaczenieBazyDanych, which is committed and then closed.
 */
using System;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03;

namespace Pelrenor.JALLANIA.Broker.BazaDanych
{
    /// <summary>
    /// INICJALIZUJE DANE TESTOWE W BAZIE DANYCH, PRZY ZWOLNIENIU JE USUWA
    /// </summary>
    public class DaneTestowe : IDisposable
    {
        public DaneTestowe()
        {
            using (var polaczenie = new PolaczenieBazyDanych())
            {
                Testy.UtworzDaneTestowe(polaczenie.Kontekst);
                polaczenie.Zatwierdz();
            }
        }

        /// <summary>
        /// In test mode both connections reuse the shared context and Zatwierdz does nothing, so
        /// neither creation nor removal is committed here.
        /// </summary>
        public void Dispose()
        {
            using (var polaczenie = new PolaczenieBazyDanych())
            {
                Testy.UsunDaneTestowe(polaczenie.Kontekst);
                polaczenie.Zatwierdz();
            }
        }
    }
}
