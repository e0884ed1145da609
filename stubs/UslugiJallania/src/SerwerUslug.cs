// Stand-in for the JALLANIA services that the control program (010) calls: IWeryfikacjaIntegralnosci at
// JALLANIA/WeryfikacjaIntegralnosci.svc and IWynikiKontroli at JALLANIA/WynikiKontroli.svc, self-hosted over
// HTTP with BasicHttpBinding; both share one Rejestr of users, orders and registered results.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli;

namespace UslugiJallania
{
    public sealed class SerwerUslug : IDisposable
    {
        private readonly List<ServiceHost> _hosty = new List<ServiceHost>();

        public Rejestr Rejestr { get; private set; }

        public SerwerUslug(IDictionary<string, string> uzytkownicy)
        {
            Rejestr = new Rejestr(uzytkownicy);
        }

        /// <summary>
        /// "name:password;name2:password2" from App.config.
        /// </summary>
        public static IDictionary<string, string> CzytajUzytkownikow(string wpis)
        {
            var uzytkownicy = new Dictionary<string, string>();
            foreach (var para in (wpis ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var czesci = para.Split(new[] { ':' }, 2);
                uzytkownicy[czesci[0].Trim()] = czesci.Length > 1 ? czesci[1] : string.Empty;
            }
            return uzytkownicy;
        }

        /// <summary>
        /// Opens both services under the base address, at the paths of 010's App.config endpoints.
        /// </summary>
        public void Uruchom(Uri adresBazowy)
        {
            Otworz(typeof(IWeryfikacjaIntegralnosci), new WeryfikacjaIntegralnosci(Rejestr), new Uri(adresBazowy, "JALLANIA/WeryfikacjaIntegralnosci.svc"));
            Otworz(typeof(IWynikiKontroli), new WynikiKontroli(Rejestr), new Uri(adresBazowy, "JALLANIA/WynikiKontroli.svc"));
        }

        private void Otworz(Type kontrakt, object usluga, Uri adres)
        {
            // The user's name and password come in the HTTP Basic header, which Rejestr checks itself
            // (Mono's WCF host refuses every Basic login of its own).
            var wiazanie = new BasicHttpBinding { MaxReceivedMessageSize = 104857600 };
            wiazanie.ReaderQuotas.MaxArrayLength = int.MaxValue;
            var host = new ServiceHost(usluga, adres);
            // No help page: Mono serves it over a WS binding whose transaction-flow listener leaves a completed
            // TransactionScope current on the thread that opened and closed the host, and a database connection
            // opened later on that thread then fails ("The current TransactionScope is already complete").
            host.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
            host.AddServiceEndpoint(kontrakt, wiazanie, string.Empty);
            host.Open();
            _hosty.Add(host);
        }

        public void Dispose()
        {
            foreach (var host in _hosty)
                host.Close();
            _hosty.Clear();
        }
    }
}
