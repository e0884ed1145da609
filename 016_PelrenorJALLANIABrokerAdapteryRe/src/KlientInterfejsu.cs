/*
 * Forwards business-event registrations to an external monitoring service proxy and records each
 * step through a shared Pomiary instance. Every public operation first gets a session for the
 * given user name from a per-instance cache, logging in through the login proxy only on the first
 * call for that name. It then casts the local enum codes and parameter dictionaries to the service
 * contract types by their numbers and calls the monitor proxy. Both proxies are created lazily and
 * reused for the life of the instance. A two-phase event is opened with
 * RozpocznijRejestrowanieZdarzenia, and the returned id is then passed to
 * ZakonczRejestrowanieZdarzenia or ZakonczRejestrowanieZdarzeniaZBledem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using GaltaLix.BRABEDEX.Dormero.WcfProxy;
using Pelrenor.JALLANIA.Broker.Adaptery.Wspolne;

namespace Pelrenor.JALLANIA.Broker.Adaptery.RejestrOperacjiBiznesowych
{
    public class KlientInterfejsu : IDiagnostyka
    {
        /// <summary>
        /// Session cache keyed by user name. It is filled only by PobierzSesjeUzytkownika and never
        /// cleared, so each name is logged in at most once per instance; a null name makes the
        /// dictionary lookup throw ArgumentNullException.
        /// </summary>
        private readonly Dictionary<string, GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession> _sesjeUzytkownikow = new Dictionary<string,GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession>();
        /// <summary>
        /// Sent as the only role in the login data; the string constructor replaces it when given a
        /// non-empty value.
        /// </summary>
        private readonly string _userToken = "JALLANIA_ZAW_BROKER";
        private GaltaLix.BRABEDEX.Dormero.WcfProxy.BrabedexAdminLogowanie _klientBrabedexAdminLogowanie = null;
        /// <summary>
        /// Created on first access and then reused for every later login.
        /// </summary>
        private GaltaLix.BRABEDEX.Dormero.WcfProxy.BrabedexAdminLogowanie KlientBrabedexAdminLogowanie
        {
            get
            {
                return _klientBrabedexAdminLogowanie ?? (_klientBrabedexAdminLogowanie = new BrabedexAdminLogowanie());
            }
        }
        private GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic.BrabedexMonitorSystemuZdarzenia _klientMonitorSystemuZdarzenia = null;
        /// <summary>
        /// Same lazy pattern: one monitor proxy serves all event calls made through this instance.
        /// </summary>
        private GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic.BrabedexMonitorSystemuZdarzenia KlientMonitorSystemuZdarzenia
        {
            get
            {
                return _klientMonitorSystemuZdarzenia ?? (_klientMonitorSystemuZdarzenia = new GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic.BrabedexMonitorSystemuZdarzenia());
            }
        }
        /// <summary>
        /// Receives the start and end steps of every operation, and also backs RozpocznijPomiar,
        /// ZakonczPomiar and PrzekazWynikPomiaru.
        /// </summary>
        private readonly Pomiary _pomiary = new Pomiary();
        public KlientInterfejsu()
        {
        }

        /// <summary>
        /// A null or empty token keeps the default role value.
        /// </summary>
        public KlientInterfejsu(string userToken)
        {
            if (!string.IsNullOrEmpty(userToken))
                _userToken = userToken;
        }
        /// <summary>
        /// Registers a complete event in one call. Parameter keys and the event code cross to the
        /// service by numeric cast, so EKodParametru.Rok (501) arrives as EMKodParametru 501. A
        /// null parametry or operation list is passed on as null.
        /// </summary>
        public void ZarejestrujZdarzenie(string nazwaUzytkownika, EKodZdarzenia kodZdarzenia, Dictionary<EKodParametru, string> parametry, List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null)
        {
            try
            {
                // The matching end step sits in finally, so it is recorded even when login or the
                // service call throws; the exception still propagates to the caller.
                RejestrujKrok("Rozpoczęcie operacji ZarejestrujZdarzenie, nazwa użytkownika [{0}], kod zdarzenia [{1}]", nazwaUzytkownika, kodZdarzenia);
                var sesjaUzytkownika = PobierzSesjeUzytkownika(nazwaUzytkownika);
                Dictionary<GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodParametru, string> parametryEm = null;
                if (parametry != null)
                    parametryEm = parametry.ToDictionary(parametrKvp => (GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodParametru)parametrKvp.Key, parametrKvp => parametrKvp.Value);
                KlientMonitorSystemuZdarzenia.ZarejestrujZdarzenie(sesjaUzytkownika, (GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodZdarzenia)kodZdarzenia, parametryEm, DajOperacjeNaDanychOsobowych(operacjeNaDanychOsobowych), null);
            }
            finally
            {
                RejestrujKrok("Zakończenie operacji ZarejestrujZdarzenie, nazwa użytkownika [{0}], kod zdarzenia [{1}]", nazwaUzytkownika, kodZdarzenia);
            }
        }

        /// <summary>
        /// Opens a two-phase event and returns the id the service writes to its out parameter. The
        /// caller must later close it with the same id.
        /// </summary>
        public long RozpocznijRejestrowanieZdarzenia(string nazwaUzytkownika, EKodZdarzenia kodZdarzenia, Dictionary<EKodParametru, string> parametry)
        {
            try
            {
                RejestrujKrok("Rozpoczęcie operacji RozpocznijRejestrowanieZdarzenia, nazwa użytkownika [{0}], kod zdarzenia [{1}]", nazwaUzytkownika, kodZdarzenia);
                var sesjaUzytkownika = PobierzSesjeUzytkownika(nazwaUzytkownika);
                Dictionary<GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodParametru, string> parametryEm = null;
                if (parametry != null)
                    parametryEm = parametry.ToDictionary(parametrKvp => (GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodParametru)parametrKvp.Key, parametrKvp => parametrKvp.Value);
                long idZdarzenia;
                KlientMonitorSystemuZdarzenia.RozpocznijRejestrowanieZdarzenia(sesjaUzytkownika, (GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodZdarzenia)kodZdarzenia, parametryEm, null, out idZdarzenia);
                return  idZdarzenia;
            }
            finally
            {
                RejestrujKrok("Zakończenie operacji RozpocznijRejestrowanieZdarzenia, nazwa użytkownika [{0}], kod zdarzenia [{1}]", nazwaUzytkownika, kodZdarzenia);
            }
        }
        /// <summary>
        /// Closes an event opened by RozpocznijRejestrowanieZdarzenia. Personal-data operations and
        /// extra parameters can be attached at this point, and each one is null when omitted.
        /// </summary>
        public void ZakonczRejestrowanieZdarzenia(string nazwaUzytkownika, long identyfikatorZdarzenia, List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null, Dictionary<EKodParametru, string> dodatkoweParametry = null)
        {
            try
            {
                RejestrujKrok("Rozpoczęcie operacji ZakonczRejestrowanieZdarzenia, nazwa użytkownika [{0}], identyfikator zdarzenia [{1}]", nazwaUzytkownika, identyfikatorZdarzenia);
                var sesjaUzytkownika = PobierzSesjeUzytkownika(nazwaUzytkownika);
                Dictionary<GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodParametru, string> parametryEm = null;
                if (dodatkoweParametry != null)
                    parametryEm = dodatkoweParametry.ToDictionary(parametrKvp => (GaltaLix.BRABEDEX.Serwisy.DataContracts.EMKodParametru)parametrKvp.Key, parametrKvp => parametrKvp.Value);
                KlientMonitorSystemuZdarzenia.ZakonczRejestrowanieZdarzenia(sesjaUzytkownika, identyfikatorZdarzenia, DajOperacjeNaDanychOsobowych(operacjeNaDanychOsobowych), parametryEm);
            }
            finally
            {
                RejestrujKrok("Zakończenie operacji ZakonczRejestrowanieZdarzenia, nazwa użytkownika [{0}], identyfikator zdarzenia [{1}]", nazwaUzytkownika, identyfikatorZdarzenia);
            }

        }
        /// <summary>
        /// Closes an opened event as failed and passes the exception text on unchanged; the last
        /// two service arguments are always null here.
        /// </summary>
        public void ZakonczRejestrowanieZdarzeniaZBledem(string nazwaUzytkownika, long identyfikatorZdarzenia, string trescWyjatku)
        {
            try
            {
                RejestrujKrok("Rozpoczęcie operacji ZakonczRejestrowanieZdarzeniaZBledem, nazwa użytkownika [{0}], identyfikator zdarzenia [{1}]", nazwaUzytkownika, identyfikatorZdarzenia);
                var sesjaUzytkownika = PobierzSesjeUzytkownika(nazwaUzytkownika);
                KlientMonitorSystemuZdarzenia.ZakonczRejestrowanieZdarzeniaZBledem(sesjaUzytkownika, identyfikatorZdarzenia, trescWyjatku, null, null);
            }
            finally
            {
                RejestrujKrok("Zakończenie operacji ZakonczRejestrowanieZdarzeniaZBledem, nazwa użytkownika [{0}], identyfikator zdarzenia [{1}]", nazwaUzytkownika, identyfikatorZdarzenia);
            }
        }
        /// <summary>
        /// Links a load session id to an already registered event id through the same cached user
        /// session.
        /// </summary>
        public void ZarejestrujOperacjeNaDanychOsobowych(string nazwaUzytkownika, string idSesjiZasilenia, long idZdarzenia)
        {
            try
            {   RejestrujKrok("Rozpoczęcie rejestrowania operacji na danych osobowych, nazwa użytkownika [{0}], ID zdarzenia [{1}], ID sesji [{2}]", nazwaUzytkownika, idZdarzenia,idSesjiZasilenia);
                var sesjaUzytkownika = PobierzSesjeUzytkownika(nazwaUzytkownika);
                KlientMonitorSystemuZdarzenia.ZarejestrujOperacjeNaDanychOsobowych(sesjaUzytkownika, idSesjiZasilenia, idZdarzenia);
            }
            finally
            {
                RejestrujKrok("Zakończenie rejestrowania operacji na danych osobowych, nazwa użytkownika [{0}], ID zdarzenia [{1}], ID sesji [{2}]", nazwaUzytkownika, idZdarzenia, idSesjiZasilenia);
            }
        }

        /// <summary>
        /// A cache hit returns the stored session without contacting the service. On a miss the
        /// session is added only after ZalogujUzytkownika returns, so a failed login caches nothing
        /// and the next call tries again.
        /// </summary>
        private GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession PobierzSesjeUzytkownika(string nazwaUzytkownika)
        {
            try
            {
                RejestrujKrok("Rozpoczęcie operacji pobierania sesji użytkownika, nazwa użytkownika [{0}]", nazwaUzytkownika);
                if (_sesjeUzytkownikow.ContainsKey(nazwaUzytkownika))
                    return _sesjeUzytkownikow[nazwaUzytkownika];
                var sesja = ZalogujUzytkownika(nazwaUzytkownika);
                _sesjeUzytkownikow.Add(nazwaUzytkownika, sesja);
                return sesja;
            }
            finally
            {
                RejestrujKrok("Zakończenie operacji pobierania sesji użytkownika, nazwa użytkownika [{0}]", nazwaUzytkownika);
            }
        }
        private GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.UserSession ZalogujUzytkownika(string nazwaUzytkownika)
        {
            try
            {
                RejestrujKrok("Rozpoczęcie operacji logowania, nazwa użytkownika [{0}]", nazwaUzytkownika);
                // Login data always carries a single "00" entry in Teryts and a single role, the
                // configured token.
                var dane = new GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights.WebLoginData()
                       {
                           UserName = nazwaUzytkownika,
                           Teryts = new[] { "00" },
                           Roles = new List<string>() { _userToken }
                       };
                // Takes the first IPv4 address of the local host; when there is none, an empty
                // string is sent instead of an address.
                var ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(adres => adres.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                RejestrujKrok("Wywołanie usługi BrabedexAdminLogowanie.LogIn");
                // Each login sends a fresh GUID formatted "N" (32 hex digits, no hyphens), the
                // machine name, the address and the local time.
                var sesja = KlientBrabedexAdminLogowanie.LogIn(Guid.NewGuid().ToString("N"), dane, Environment.MachineName, ip == null ? string.Empty : ip.ToString(), DateTime.Now);
                RejestrujKrok("Otrzymano odpowiedź z usługi BrabedexAdminLogowanie.LogIn");
                return sesja;
            }
            finally
            {
                RejestrujKrok("Zakończenie operacji logowania, nazwa użytkownika [{0}]", nazwaUzytkownika);
            }
        }

        /// <summary>
        /// The four overloads forward to the Pomiary overload with the same number of arguments;
        /// messages use {0}, {1} and {2} placeholders that match those arguments.
        /// </summary>
        private void RejestrujKrok(string nazwaKroku)
        {
            _pomiary.RejestrujKrok(nazwaKroku);
        }

        private void RejestrujKrok(string nazwaKroku, object parametr)
        {
            _pomiary.RejestrujKrok(nazwaKroku, parametr);
        }

        private void RejestrujKrok(string nazwaKroku, object parametr1, object parametr2)
        {
            _pomiary.RejestrujKrok(nazwaKroku, parametr1, parametr2);
        }

        private void RejestrujKrok(string nazwaKroku, object parametr1, object parametr2, object parametr3)
        {
            _pomiary.RejestrujKrok(nazwaKroku, parametr1, parametr2, parametr3);
        }

        /// <summary>
        /// A null list stays null rather than becoming empty. Each item is copied with its kind
        /// cast by number, so Przegladanie (2) becomes service kind 2.
        /// </summary>
        private static List<GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu.OperacjaNaDanychOsobowych> DajOperacjeNaDanychOsobowych(List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych)
        {
            
            if (operacjeNaDanychOsobowych == null)
                return null;
            return new List<GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu.OperacjaNaDanychOsobowych>(operacjeNaDanychOsobowych.Select(odo=>new GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu.OperacjaNaDanychOsobowych()
                {
                    IdOsobyFiz = odo.IdOsobyFiz,
                    Rodzaj = (GaltaLix.BRABEDEX.Serwisy.DataContracts.EMRodzajOperacjiNaDanychOsobowych)odo.RodzajOperacji
                }));
        }
        /// <summary>
        /// Measurement control delegates straight to the shared Pomiary instance.
        /// </summary>
        public void RozpocznijPomiar()
        {
            _pomiary.RozpocznijPomiar();
        }

        public void ZakonczPomiar()
        {
            _pomiary.ZakonczPomiar();
        }

        /// <summary>
        /// Returns the value of the Pomiary WynikPomiaru property; its contents are defined by
        /// Pomiary.
        /// </summary>
        public Tuple<int, string, double>[] PrzekazWynikPomiaru()
        {
            return _pomiary.WynikPomiaru;
        }
    }
}
