// Stand-in for the broker's notification services that 001 calls through 005, 009 and 023: IZawiadomienie,
// INadawcaZawiadomien and IAdresatZawiadomien at JALLANIA/v1/{Zawiadomienie,NadawcaZawiadomien,AdresatZawiadomien}.svc,
// self-hosted over HTTP (BasicHttpBinding; the services ask for the user name and password as HTTP Basic
// credentials themselves, see Uzytkownicy); the three share one Magazyn of notifications.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;

namespace BrokerZawiadomien
{
    public sealed class SerwerBrokera : IDisposable
    {
        private readonly List<ServiceHost> _hosty = new List<ServiceHost>();
        private readonly Magazyn _magazyn;
        private readonly Uzytkownicy _uzytkownicy;
        private readonly string _katalogFtp;

        /// <param name="hasla">user name -> password</param>
        /// <param name="systemy">user name -> the system id the user speaks for</param>
        /// <param name="katalogMagazynu">folder the notifications are kept in</param>
        /// <param name="katalogFtp">folder the FTP server stores uploaded packages in</param>
        /// <param name="przestrzenieNazw">system id -> the IIP namespace of its EGiB data</param>
        public SerwerBrokera(IDictionary<string, string> hasla, IDictionary<string, string> systemy, string katalogMagazynu, string katalogFtp, IDictionary<string, string> przestrzenieNazw = null)
        {
            _uzytkownicy = new Uzytkownicy(hasla, systemy);
            _magazyn = new Magazyn(katalogMagazynu, przestrzenieNazw);
            _katalogFtp = katalogFtp;
        }

        /// <summary>
        /// Opens the three services under the base address (e.g. http://127.0.0.1:8740/JALLANIA/v1/).
        /// </summary>
        public void Uruchom(Uri adresBazowy)
        {
            Otworz(typeof(IZawiadomienie), new Zawiadomienie(_magazyn, _uzytkownicy), new Uri(adresBazowy, "Zawiadomienie.svc"));
            Otworz(typeof(INadawcaZawiadomien), new NadawcaZawiadomien(_magazyn, _uzytkownicy, _katalogFtp), new Uri(adresBazowy, "NadawcaZawiadomien.svc"));
            Otworz(typeof(IAdresatZawiadomien), new AdresatZawiadomien(_magazyn, _uzytkownicy), new Uri(adresBazowy, "AdresatZawiadomien.svc"));
        }

        private void Otworz(Type kontrakt, object usluga, Uri adres)
        {
            var host = new ServiceHost(usluga, adres);
            // No help page: Mono serves it over a WS binding whose transaction-flow listener leaves a completed
            // TransactionScope current on the thread that opened and closed the host, and a database connection
            // opened later on that thread then fails ("The current TransactionScope is already complete").
            host.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
            // Messages large enough for a package.
            var wiazanie = new BasicHttpBinding { MaxReceivedMessageSize = 64 * 1024 * 1024 };
            wiazanie.ReaderQuotas.MaxArrayLength = int.MaxValue;
            wiazanie.ReaderQuotas.MaxStringContentLength = int.MaxValue;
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
