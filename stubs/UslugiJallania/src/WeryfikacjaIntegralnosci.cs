// Stand-in for the JALLANIA integrity verification service IWeryfikacjaIntegralnosci
// (JALLANIA/WeryfikacjaIntegralnosci.svc): keeps the user's orders, verifies each sent file in the background
// (AnalizaPliku) and hands out its status and report.
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace UslugiJallania
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class WeryfikacjaIntegralnosci : IWeryfikacjaIntegralnosci
    {
        private readonly Rejestr _rejestr;

        public WeryfikacjaIntegralnosci(Rejestr rejestr)
        {
            _rejestr = rejestr;
        }

        public string CzyDziala(string daneTestowe)
        {
            var uzytkownik = _rejestr.Uwierzytelnij();
            return uzytkownik == null ? null : string.Format("Usługa weryfikacji integralności działa ({0}): {1}", uzytkownik, daneTestowe);
        }

        /// <summary>
        /// Takes the order in the queue and verifies its file on a pool thread.
        /// </summary>
        public ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania zapytanie)
        {
            var uzytkownik = _rejestr.Uwierzytelnij();
            if (uzytkownik == null)
                return null;
            if (zapytanie.PaczkaZlecenia == null || zapytanie.PaczkaZlecenia.PlikZip == null)
                throw Wyjatek.BladSystemowy("Brak paczki zlecenia");
            var zlecenie = _rejestr.DodajZlecenie(uzytkownik, zapytanie.NazwaZlecenia, zapytanie.TypZbioruDanych);
            var plikZip = zapytanie.PaczkaZlecenia.PlikZip;
            Task.Run(() =>
            {
                _rejestr.ZmienStatus(zlecenie, EStatusZlecenia.PodczasWeryfikacji);
                _rejestr.ZmienStatus(zlecenie, EStatusZlecenia.WeryfikacjaZakonczona, AnalizaPliku.Sprawdz(zlecenie.Nazwa, zlecenie.Typ, plikZip));
            });
            return new ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi { IdentyfikatorZlecenia = Identyfikator(zlecenie) };
        }

        public PobierzInformacjeOZleceniuObiektOdpowiedzi PobierzInformacjeOZleceniu(PobierzInformacjeOZleceniuObiektZapytania zapytanie)
        {
            var zlecenie = ZlecenieUzytkownika(zapytanie.IdentyfikatorZlecenia);
            return zlecenie == null ? null : new PobierzInformacjeOZleceniuObiektOdpowiedzi { Zlecenie = Opis(zlecenie) };
        }

        /// <summary>
        /// The user's orders received between the dates, no earlier than 30 days ago.
        /// </summary>
        public PobierzInformacjeOZleceniachObiektOdpowiedzi PobierzInformacjeOZleceniach(PobierzInformacjeOZleceniachObiektZapytania zapytanie)
        {
            var uzytkownik = _rejestr.Uwierzytelnij();
            if (uzytkownik == null)
                return null;
            if (zapytanie.DataOd > zapytanie.DataDo)
                throw Wyjatek.DataPoczatkuNieMozeBycMlodszaOdDatyKonca();
            if (zapytanie.DataOd < DateTime.Today.AddDays(-30))
                throw Wyjatek.DataPoczatkuNieMozeBycStarszaAnizeli30Dni();
            return new PobierzInformacjeOZleceniachObiektOdpowiedzi
            {
                ListaZlecen = _rejestr.Zlecenia(uzytkownik, zapytanie.DataOd, zapytanie.DataDo).Select(Opis).ToArray()
            };
        }

        public PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania zapytanie)
        {
            var zlecenie = ZlecenieUzytkownika(zapytanie.IdentyfikatorZlecenia);
            if (zlecenie == null)
                return null;
            if (zlecenie.Status != EStatusZlecenia.WeryfikacjaZakonczona)
                throw Wyjatek.NiewlasciwyStatusZleceniaDoPobraniaRaportuNiezgodnosci();
            return new PobierzRaportNiezgodnosciObiektOdpowiedzi { IdentyfikatorZlecenia = Identyfikator(zlecenie), RaportNiezgodnosci = zlecenie.Raport };
        }

        private Zamowienie ZlecenieUzytkownika(IdentyfikatorZlecenia identyfikator)
        {
            var uzytkownik = _rejestr.Uwierzytelnij();
            if (uzytkownik == null)
                return null;
            var zlecenie = _rejestr.Zlecenie(identyfikator == null ? null : identyfikator.IdentyfikatorSystemowyZlecenia);
            if (zlecenie == null)
                throw Wyjatek.BrakZleceniaOWskazanymIdentyfikatorze();
            if (zlecenie.Uzytkownik != uzytkownik)
                throw Wyjatek.BrakUprawnienDoPobraniaInforamcjiOZleceniu();
            return zlecenie;
        }

        private static IdentyfikatorZlecenia Identyfikator(Zamowienie zlecenie)
        {
            return new IdentyfikatorZlecenia { IdentyfikatorSystemowyZlecenia = zlecenie.Id };
        }

        private static Zlecenie Opis(Zamowienie zlecenie)
        {
            return new Zlecenie
            {
                IdentyfikatorZlecenia = Identyfikator(zlecenie),
                NazwaZlecenia = zlecenie.Nazwa,
                TypZbioruDanych = zlecenie.Typ,
                DataZlecenia = zlecenie.DataZlecenia,
                StatusZlecenia = zlecenie.Status,
                DataNadaniaStatusu = zlecenie.DataNadaniaStatusu
            };
        }
    }
}
