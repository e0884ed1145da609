// Stand-in for the land-register (BRABEDEX) services that 016 and 015 call through 019: ILogowanie at
// Admin/Logowanie.svc and IMonitorSystemuService at MonitorSystemu/MonitorSystemuService.svc, self-hosted
// over HTTP with BasicHttpBinding; both share one Rejestr of users, sessions and events.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.MonitorSystemu;

namespace UslugiEwidencji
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
        /// Opens both services under the base address, at the relative paths 019's clients use.
        /// </summary>
        public void Uruchom(Uri adresBazowy)
        {
            Otworz(typeof(ILogowanie), new Logowanie(Rejestr), new Uri(adresBazowy, "Admin/Logowanie.svc"));
            Otworz(typeof(IMonitorSystemuService), new MonitorSystemu(Rejestr), new Uri(adresBazowy, "MonitorSystemu/MonitorSystemuService.svc"));
        }

        private void Otworz(Type kontrakt, object usluga, Uri adres)
        {
            var host = new ServiceHost(usluga, adres);
            // No help page: Mono serves it over a WS binding whose transaction-flow listener leaves a completed
            // TransactionScope current on the thread that opened and closed the host, and a database connection
            // opened later on that thread then fails ("The current TransactionScope is already complete").
            host.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
            // Mono's host answers any exception but a declared FaultException<T>, a plain FaultException too, with a
            // generic internal-error fault; this lets a refusal carry its reason (e.g. a wrong password) to the caller.
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().IncludeExceptionDetailInFaults = true;
            host.AddServiceEndpoint(kontrakt, new BasicHttpBinding(), string.Empty);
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
