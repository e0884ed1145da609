// Stand-in for the broker's notification services: its users (from App.config) and the system each speaks for.
// Callers send their name and password as HTTP Basic credentials (the clients' UsernameToken over
// TransportCredentialOnly); the transport checks them through Validate, and each operation reads the caller from
// the request again, because Mono's HTTP listener still hands on a request whose check failed (as a 401 reply).
using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;

namespace BrokerZawiadomien
{
    public class Uzytkownicy : UserNamePasswordValidator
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

        public override void Validate(string nazwaUzytkownika, string haslo)
        {
            if (!CzyPoprawne(nazwaUzytkownika, haslo))
                throw new SecurityTokenValidationException("Nieznany użytkownik lub błędne hasło.");
        }

        /// <summary>
        /// The system of the user whose Basic credentials the current request carries.
        /// </summary>
        public string SystemWywolujacego()
        {
            var zadanie = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            var naglowek = zadanie == null ? null : zadanie.Headers["Authorization"];
            if (naglowek == null || !naglowek.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                throw Wyjatek.BrakNazwyUwierzytelnionegoUzytkownika();
            var czesci = Encoding.UTF8.GetString(Convert.FromBase64String(naglowek.Substring(6).Trim())).Split(new[] { ':' }, 2);
            string system;
            if (czesci.Length < 2 || !CzyPoprawne(czesci[0], czesci[1]) || !_systemy.TryGetValue(czesci[0], out system))
                throw Wyjatek.BrakPrawDostepuDoUslugSystemuJallania();
            return system;
        }

        private bool CzyPoprawne(string nazwaUzytkownika, string haslo)
        {
            string wlasciwe;
            return nazwaUzytkownika != null && _hasla.TryGetValue(nazwaUzytkownika, out wlasciwe) && wlasciwe == haslo;
        }
    }
}
