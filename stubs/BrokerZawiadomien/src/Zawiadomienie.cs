// Stand-in for the broker's notification service IZawiadomienie (Zawiadomienie.svc): a notification's type,
// status and parties, and its package, for its sender or addressee.
using System.IO;
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;

namespace BrokerZawiadomien
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Zawiadomienie : IZawiadomienie
    {
        private readonly Magazyn _magazyn;
        private readonly Uzytkownicy _uzytkownicy;

        public Zawiadomienie(Magazyn magazyn, Uzytkownicy uzytkownicy)
        {
            _magazyn = magazyn;
            _uzytkownicy = uzytkownicy;
        }

        public PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(PobierzInformacjeOZawiadomieniuObiektZapytania zapytanie)
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            var zapis = _magazyn.Pobierz(zapytanie.IdentyfikatorZawiadomienia, system);
            return new PobierzInformacjeOZawiadomieniuObiektOdpowiedzi
            {
                IdentyfikatorZawiadomienia = zapytanie.IdentyfikatorZawiadomienia,
                StatusZawiadomienia = zapis.Status,
                TypZawiadomienia = zapis.Typ,
                IdentyfikatorSystemuNadawcy = new IdentyfikatorSystemu { IdentyfikatorSystemowy = zapis.Nadawca },
                IdentyfikatorSystemuAdresata = new IdentyfikatorSystemu { IdentyfikatorSystemowy = zapis.Adresat }
            };
        }

        public PobierzPaczkeZawiadomieniaObiektOdpowiedzi PobierzPaczkeZawiadomienia(PobierzPaczkeZawiadomieniaObiektZapytania zapytanie)
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            var zapis = _magazyn.Pobierz(zapytanie.IdentyfikatorZawiadomienia, system);
            return new PobierzPaczkeZawiadomieniaObiektOdpowiedzi
            {
                IdentyfikatorZawiadomienia = zapytanie.IdentyfikatorZawiadomienia,
                PaczkaZawiadomienia = new PaczkaZawiadomienia { PlikZip = File.ReadAllBytes(_magazyn.PlikPaczki(zapis.Identyfikator)) }
            };
        }

        public PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(PobierzInformacjeOSystemieObiektZapytania zapytanie)
        {
            throw NadawcaZawiadomien.Nieobslugiwana();
        }
    }
}
