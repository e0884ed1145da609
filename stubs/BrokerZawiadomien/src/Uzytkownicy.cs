// Stand-in for the broker's notification services: its users (from App.config) and the system each speaks for.
// Callers send their name and password as HTTP Basic credentials (the clients' UsernameToken over
// TransportCredentialOnly), which a client sends once challenged. The services check them themselves: the
// transport's own Basic check under Mono answers 401 before reading the request and then closes the connection
// under a client that reuses it, so a request without valid credentials is read whole and answered 401 here.
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace BrokerZawiadomien
{
    public class Uzytkownicy
    {
        private readonly IDictionary<string, string> _hasla;
        private readonly IDictionary<string, string> _systemy;

        /// <param name="hasla">user name -> password</param>
        /// <param name="systemy">user name -> system id</param>
        public Uzytkownicy(IDictionary<string, string> hasla, IDictionary<string, string> systemy)
        {
            _hasla = hasla;
            _systemy = systemy;
        }

        /// <summary>
        /// "name:value;name2:value2" from App.config.
        /// </summary>
        public static IDictionary<string, string> CzytajPary(string wpis)
        {
            var pary = new Dictionary<string, string>();
            foreach (var para in (wpis ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var czesci = para.Split(new[] { ':' }, 2);
                pary[czesci[0].Trim()] = czesci.Length > 1 ? czesci[1].Trim() : string.Empty;
            }
            return pary;
        }

        public bool CzyZnanySystem(string system)
        {
            return system != null && _systemy.Values.Contains(system);
        }

        /// <summary>
        /// The system of the user whose Basic credentials the current request carries; without valid ones, null,
        /// and the reply becomes a 401 challenge (the operation then answers nothing).
        /// </summary>
        public string SystemWywolujacego()
        {
            var zadanie = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            var naglowek = zadanie == null ? null : zadanie.Headers["Authorization"];
            string system = null;
            if (naglowek != null && naglowek.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var czesci = Encoding.UTF8.GetString(Convert.FromBase64String(naglowek.Substring(6).Trim())).Split(new[] { ':' }, 2);
                if (czesci.Length < 2 || !CzyPoprawne(czesci[0], czesci[1]) || !_systemy.TryGetValue(czesci[0], out system))
                    system = null;
            }
            // Each reply closes its connection: Mono's listener drops idle ones, which Mono's client then reuses and
            // waits on until its timeout.
            var odpowiedz = new HttpResponseMessageProperty();
            odpowiedz.Headers.Add("Connection", "close");
            if (system == null)
            {
                odpowiedz.StatusCode = HttpStatusCode.Unauthorized;
                odpowiedz.Headers.Add("WWW-Authenticate", "Basic realm=\"BrokerZawiadomien\"");
            }
            OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = odpowiedz;
            return system;
        }

        private bool CzyPoprawne(string nazwaUzytkownika, string haslo)
        {
            string wlasciwe;
            return nazwaUzytkownika != null && _hasla.TryGetValue(nazwaUzytkownika, out wlasciwe) && wlasciwe == haslo;
        }
    }
}
