// Stand-in for the broker's notification services that 001 calls through 005, 009 and 023: IZawiadomienie,
// INadawcaZawiadomien and IAdresatZawiadomien at JALLANIA/v1/{Zawiadomienie,NadawcaZawiadomien,AdresatZawiadomien}.svc,
// self-hosted over HTTP (BasicHttpBinding, user name and password as HTTP Basic credentials); the three share one
// Magazyn of notifications.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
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
        public SerwerBrokera(IDictionary<string, string> hasla, IDictionary<string, string> systemy, string katalogMagazynu, string katalogFtp)
        {
            _uzytkownicy = new Uzytkownicy(hasla, systemy);
            _magazyn = new Magazyn(katalogMagazynu);
            _katalogFtp = katalogFtp;
        }

        /// <summary>
        /// The binding the clients' endpoints name in 001's App.config: Basic credentials over plain HTTP, messages
        /// large enough for a package.
        /// </summary>
        public static BasicHttpBinding Wiazanie()
        {
            var wiazanie = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly) { MaxReceivedMessageSize = 64 * 1024 * 1024 };
            wiazanie.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            wiazanie.ReaderQuotas.MaxArrayLength = int.MaxValue;
            wiazanie.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            return wiazanie;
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
            host.AddServiceEndpoint(kontrakt, Wiazanie(), string.Empty);
            // Mono's HTTP transport checks Basic credentials only with a ServiceCredentials behavior added as such.
            var poswiadczenia = new ServiceCredentials();
            poswiadczenia.UserNameAuthentication.UserNamePasswordValidationMode = UserNamePasswordValidationMode.Custom;
            poswiadczenia.UserNameAuthentication.CustomUserNamePasswordValidator = _uzytkownicy;
            host.Description.Behaviors.Remove<ServiceCredentials>();
            host.Description.Behaviors.Add(poswiadczenia);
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
