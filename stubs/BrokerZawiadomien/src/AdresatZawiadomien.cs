// Stand-in for the broker's addressee service IAdresatZawiadomien (AdresatZawiadomien.svc): the addressee's queue,
// accepting a notification, returning it to its sender with a discrepancy report.
using System.Linq;
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien;

namespace BrokerZawiadomien
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AdresatZawiadomien : IAdresatZawiadomien
    {
        private readonly Magazyn _magazyn;
        private readonly Uzytkownicy _uzytkownicy;

        public AdresatZawiadomien(Magazyn magazyn, Uzytkownicy uzytkownicy)
        {
            _magazyn = magazyn;
            _uzytkownicy = uzytkownicy;
        }

        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata()
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            return new PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi
            {
                ListaIdentyfikatorowZawiadomien = _magazyn.Lista(z => z.Adresat == system && z.Status == EStatusZawiadomienia.PrzekazaneDoAdresata)
            };
        }

        public PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania zapytanie)
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            _magazyn.ZmienStatus(zapytanie.IdentyfikatorZawiadomienia, system, true, EStatusZawiadomienia.PrzekazaneDoAdresata, EStatusZawiadomienia.PrzyjetePrzezAdresata);
            return new PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi { IdentyfikatorZawiadomienia = zapytanie.IdentyfikatorZawiadomienia };
        }

        /// <summary>
        /// A return needs a report with at least one section; the broker keeps it for the sender.
        /// </summary>
        public ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi ZwrocZawiadomienieDoNadawcy(ZwrocZawiadomienieDoNadawcyObiektZapytania zapytanie)
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            if (zapytanie.RaportNiezgodnosci == null)
                throw Wyjatek.BrakRaportuNiezgodnosci();
            if (zapytanie.RaportNiezgodnosci.Sekcje == null || !zapytanie.RaportNiezgodnosci.Sekcje.Any())
                throw Wyjatek.BrakSekcjiRaportuNiezgodnosci();
            _magazyn.ZmienStatus(zapytanie.IdentyfikatorZawiadomienia, system, true, EStatusZawiadomienia.PrzekazaneDoAdresata, EStatusZawiadomienia.ZwroconeDoNadawcy, zapytanie.RaportNiezgodnosci);
            return new ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi { IdentyfikatorZawiadomienia = zapytanie.IdentyfikatorZawiadomienia };
        }
    }
}
