// Stand-in for the JALLANIA services of the control program (010): the in-memory store of users, integrity
// verification orders and registered control results behind both services, and the check of the caller's
// HTTP Basic name and password.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace UslugiJallania
{
    public class Rejestr
    {
        private readonly object _blokada = new object();
        private readonly IDictionary<string, string> _hasla;
        private readonly List<Zamowienie> _zlecenia = new List<Zamowienie>();
        private readonly List<ZarejestrowanyWynik> _wyniki = new List<ZarejestrowanyWynik>();

        public Rejestr(IDictionary<string, string> uzytkownicy)
        {
            _hasla = new Dictionary<string, string>(uzytkownicy);
        }

        /// <summary>
        /// The user whose name and password the current request carries. A request without them, or with
        /// a wrong pair, is answered 401 with a Basic challenge (the client then sends or gives up) and
        /// null is returned: the operation does nothing.
        /// </summary>
        public string Uwierzytelnij()
        {
            object wlasciwosc;
            var naglowek = OperationContext.Current.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out wlasciwosc)
                ? ((HttpRequestMessageProperty)wlasciwosc).Headers[HttpRequestHeader.Authorization] : null;
            if (naglowek != null && naglowek.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var para = Encoding.UTF8.GetString(Convert.FromBase64String(naglowek.Substring(6).Trim())).Split(new[] { ':' }, 2);
                string haslo;
                if (para.Length == 2 && _hasla.TryGetValue(para[0], out haslo) && haslo == para[1])
                    return para[0];
            }
            var odpowiedz = new HttpResponseMessageProperty { StatusCode = HttpStatusCode.Unauthorized };
            odpowiedz.Headers[HttpResponseHeader.WwwAuthenticate] = "Basic realm=\"JALLANIA\"";
            OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = odpowiedz;
            return null;
        }

        public Zamowienie DodajZlecenie(string uzytkownik, string nazwa, ETypZbioruDanych typ)
        {
            lock (_blokada)
            {
                var teraz = DateTime.Now;
                var zlecenie = new Zamowienie
                {
                    Id = string.Format("ZWI-{0:D6}", _zlecenia.Count + 1),
                    Uzytkownik = uzytkownik,
                    Nazwa = nazwa,
                    Typ = typ,
                    DataZlecenia = teraz,
                    Status = EStatusZlecenia.WKolejceDoWeryfikacji,
                    DataNadaniaStatusu = teraz
                };
                _zlecenia.Add(zlecenie);
                return zlecenie;
            }
        }

        public void ZmienStatus(Zamowienie zlecenie, EStatusZlecenia status, RaportNiezgodnosci raport = null)
        {
            lock (_blokada)
            {
                zlecenie.Raport = raport ?? zlecenie.Raport;
                zlecenie.Status = status;
                zlecenie.DataNadaniaStatusu = DateTime.Now;
            }
        }

        public Zamowienie Zlecenie(string id)
        {
            lock (_blokada)
                return _zlecenia.FirstOrDefault(z => z.Id == id);
        }

        /// <summary>
        /// The user's orders received from dataOd (inclusive) to dataDo (exclusive).
        /// </summary>
        public List<Zamowienie> Zlecenia(string uzytkownik, DateTime dataOd, DateTime dataDo)
        {
            lock (_blokada)
                return _zlecenia.Where(z => z.Uzytkownik == uzytkownik && z.DataZlecenia >= dataOd && z.DataZlecenia < dataDo).ToList();
        }

        public ZarejestrowanyWynik DodajWynik(ZarejestrowanyWynik wynik)
        {
            lock (_blokada)
            {
                wynik.Id = string.Format("WK-{0:D6}", _wyniki.Count + 1);
                _wyniki.Add(wynik);
                return wynik;
            }
        }

        public List<ZarejestrowanyWynik> Wyniki(string uzytkownik)
        {
            lock (_blokada)
                return _wyniki.Where(w => w.Uzytkownik == uzytkownik).ToList();
        }
    }

    /// <summary>
    /// An integrity verification order: what was received, when, its status and, once verified, its report.
    /// </summary>
    public class Zamowienie
    {
        public string Id { get; set; }
        public string Uzytkownik { get; set; }
        public string Nazwa { get; set; }
        public ETypZbioruDanych Typ { get; set; }
        public DateTime DataZlecenia { get; set; }
        public EStatusZlecenia Status { get; set; }
        public DateTime DataNadaniaStatusu { get; set; }
        public RaportNiezgodnosci Raport { get; set; }
    }

    /// <summary>
    /// Control results registered from one metadata file (MetadaneKontroli) of the sent package.
    /// </summary>
    public class ZarejestrowanyWynik
    {
        public string Id { get; set; }
        public string Uzytkownik { get; set; }
        public DateTime DataRejestracji { get; set; }
        public string NazwaPlikuMetadanych { get; set; }
        public string NazwaPliku { get; set; }
        public string SumaKontrolna { get; set; }
        public int LiczbaKontroli { get; set; }
        public string OpisNiepowodzenia { get; set; }
    }
}
