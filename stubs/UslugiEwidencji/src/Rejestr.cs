// Stand-in for the land-register (BRABEDEX) services: the in-memory store of users, open sessions and
// registered events behind both services.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace UslugiEwidencji
{
    public class Rejestr
    {
        private readonly object _blokada = new object();
        private readonly IDictionary<string, string> _hasla;
        private readonly Dictionary<string, UserSession> _sesje = new Dictionary<string, UserSession>();
        private readonly List<Zdarzenie> _zdarzenia = new List<Zdarzenie>();

        public Rejestr(IDictionary<string, string> uzytkownicy)
        {
            _hasla = new Dictionary<string, string>(uzytkownicy);
            Moduly = new Dictionary<string, long[]>();
        }

        /// <summary>
        /// The module ids each user holds (none when the user is not named); a session hands them out as its rights.
        /// </summary>
        public IDictionary<string, long[]> Moduly { get; private set; }

        /// <summary>
        /// Hands out a session to a configured user. The password is checked when one is given; a web
        /// sign-in (LogIn) comes without one.
        /// </summary>
        public UserSession OtworzSesje(string uzytkownik, string haslo, string sesjaKlienta, string maszynaKlienta, WebLoginData daneLogowania)
        {
            string hasloUzytkownika;
            if (uzytkownik == null || !_hasla.TryGetValue(uzytkownik, out hasloUzytkownika) || (haslo != null && haslo != hasloUzytkownika))
                throw new FaultException("Nieprawidłowa nazwa użytkownika lub hasło: " + uzytkownik);
            var sesja = new UserSession
            {
                USERID = _hasla.Keys.ToList().IndexOf(uzytkownik) + 1,
                USERNAME = uzytkownik,
                USERFULLNAME = uzytkownik,
                CLI_SESSION = sesjaKlienta ?? string.Empty,
                CLI_MACHINE = maszynaKlienta ?? string.Empty,
                SRV_SESSION = Guid.NewGuid().ToString("N"),
                WebLoginData = daneLogowania,
                UserRights = new UserRightsDC
                {
                    Moduly = (Moduly.ContainsKey(uzytkownik) ? Moduly[uzytkownik] : new long[0]).Select(id => new UR_MODULY(id, "Moduł " + id, string.Empty)).ToArray(),
                    Operacje = new UR_OPERACJE[0],
                    Raporty = new R_RAPORTY[0]
                }
            };
            lock (_blokada)
                _sesje.Add(sesja.SRV_SESSION, sesja);
            return sesja;
        }

        public void ZamknijSesje(UserSession sesja)
        {
            Uzytkownik(sesja);
            lock (_blokada)
                _sesje.Remove(sesja.SRV_SESSION);
        }

        /// <summary>
        /// The user of an open session; a session not handed out here, or already ended, is refused.
        /// </summary>
        public string Uzytkownik(UserSession sesja)
        {
            UserSession otwarta;
            lock (_blokada)
                if (sesja != null && sesja.SRV_SESSION != null && _sesje.TryGetValue(sesja.SRV_SESSION, out otwarta))
                    return otwarta.USERNAME;
            throw new FaultException("Sesja nie jest otwarta.");
        }

        public long Dodaj(Zdarzenie zdarzenie)
        {
            lock (_blokada)
            {
                zdarzenie.Id = _zdarzenia.Count + 1;
                _zdarzenia.Add(zdarzenie);
                return zdarzenie.Id;
            }
        }

        /// <summary>
        /// An event of the session's user; another user's or an unknown id is refused.
        /// </summary>
        public Zdarzenie Podaj(UserSession sesja, long idZdarzenia)
        {
            var uzytkownik = Uzytkownik(sesja);
            lock (_blokada)
            {
                var zdarzenie = _zdarzenia.FirstOrDefault(z => z.Id == idZdarzenia && z.Uzytkownik == uzytkownik);
                if (zdarzenie == null)
                    throw new FaultException("Nie ma zdarzenia " + idZdarzenia + " użytkownika " + uzytkownik);
                return zdarzenie;
            }
        }

        /// <summary>
        /// Events as stored, optionally of one user only.
        /// </summary>
        public List<Zdarzenie> Zdarzenia(string uzytkownik = null)
        {
            lock (_blokada)
                return _zdarzenia.Where(z => uzytkownik == null || z.Uzytkownik == uzytkownik).ToList();
        }
    }
}
