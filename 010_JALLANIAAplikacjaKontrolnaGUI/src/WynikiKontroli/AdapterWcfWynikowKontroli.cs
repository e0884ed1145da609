/*
 * Talks to the control results service through a KomunikatorWcfWynikowKontroli. Zaloguj tests the
 * given credentials with a CzyDziala call, and RejestrujWynikiKontroli uploads control metadata as
 * a ZIP archive and returns the identifier the service assigns.
 */
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;
using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;

namespace JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli
{
    public class AdapterWcfWynikowKontroli : IAdapterWynikowKontroli
    {
        /// <summary>
        /// Settable, so another IKomunikatorWcfWynikowKontroli can replace the WCF one created in
        /// the constructor.
        /// </summary>
        public IKomunikatorWcfWynikowKontroli Komunikator { get; set; } 

        public AdapterWcfWynikowKontroli()
        {
            Komunikator = new KomunikatorWcfWynikowKontroli();
        }

        public void Zaloguj(string login, string haslo)
        {
            // Login succeeds when the test call completes; any communication error propagates from
            // Uruchom.
            Komunikator.Uruchom(login, haslo, klient => klient.CzyDziala("Test"));
        }

        public string RejestrujWynikiKontroli(MetadaneKontroli metadaneKontroli)
        {
            string idZlecenia = null;
            // Uses the stored login, and idZlecenia is set inside the action, which Uruchom
            // invokes before it returns.
            Komunikator.Uruchom(klient =>
            {
                var zapytanie = new ZarejestrujWynikiKontroliObiektZapytania
                                {
                                    PaczkaWynikowKontroli = new PaczkaWynikowKontroli
                                                            {
                                                                PlikZip = GeneratorMetadanych.KonwerujMetadaneDoArchiwumZip(metadaneKontroli)
                                                            },
                                };
                ZarejestrujWynikiKontroliObiektOdpowiedzi odpowiedz = klient.ZarejestrujWynikiKontroli(zapytanie);
                idZlecenia = odpowiedz.IdentyfikatorWynikuKontroli.IdentyfikatorSystemowyWynikuKontroli;
            });
            return idZlecenia;
        }
    }
}
