// Stand-in for the broker's sender service INadawcaZawiadomien (NadawcaZawiadomien.svc): registering a package
// sent inline or left in the FTP folder, the sender's queues, the discrepancy report, the sender's confirmations.
// The operations no client of this project calls answer that they are not supported.
using System;
using System.IO;
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;

namespace BrokerZawiadomien
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class NadawcaZawiadomien : INadawcaZawiadomien
    {
        private readonly Magazyn _magazyn;
        private readonly Uzytkownicy _uzytkownicy;
        private readonly string _katalogFtp;

        public NadawcaZawiadomien(Magazyn magazyn, Uzytkownicy uzytkownicy, string katalogFtp)
        {
            _magazyn = magazyn;
            _uzytkownicy = uzytkownicy;
            _katalogFtp = katalogFtp;
        }

        public RejestrujZawiadomienieObiektOdpowiedzi RejestrujZawiadomienie(RejestrujZawiadomienieObiektZapytania zapytanie)
        {
            var nadawca = _uzytkownicy.SystemWywolujacego();
            if (nadawca == null)
                return null;
            if (zapytanie.PaczkaZawiadomienia == null || zapytanie.PaczkaZawiadomienia.PlikZip == null)
                throw Wyjatek.BrakPaczkiZawiadomienia();
            var plik = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(plik, zapytanie.PaczkaZawiadomienia.PlikZip);
                return new RejestrujZawiadomienieObiektOdpowiedzi { IdentyfikatorZawiadomienia = Zarejestruj(nadawca, zapytanie.TytulZawiadomienia, zapytanie.TypZawiadomienia, zapytanie.IdentyfikatorSystemuAdresata, plik) };
            }
            finally
            {
                File.Delete(plik);
            }
        }

        /// <summary>
        /// The remote path is the file's name in the FTP server's folder (or a full path on this machine).
        /// </summary>
        public RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZeZdalnejLokalizacji(RejestrujZawiadomienieZeZdalnejLokalizacjiObiektZapytania zapytanie)
        {
            var nadawca = _uzytkownicy.SystemWywolujacego();
            if (nadawca == null)
                return null;
            var plik = string.IsNullOrEmpty(zapytanie.ZdalnaSciezka) ? null : Path.Combine(_katalogFtp, zapytanie.ZdalnaSciezka);
            if (plik == null || !File.Exists(plik))
                throw Wyjatek.BrakPaczkiZawiadomienia();
            return new RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi { IdentyfikatorZawiadomienia = Zarejestruj(nadawca, zapytanie.TytulZawiadomienia, zapytanie.TypZawiadomienia, zapytanie.IdentyfikatorSystemuAdresata, plik) };
        }

        private IdentyfikatorZawiadomienia Zarejestruj(string nadawca, string tytul, ETypZawiadomienia typ, IdentyfikatorSystemu adresat, string plik)
        {
            if (adresat == null || !_uzytkownicy.CzyZnanySystem(adresat.IdentyfikatorSystemowy))
                throw Wyjatek.NieznanyAdresatZawiadomienia();
            var zapis = _magazyn.Zarejestruj(nadawca, tytul, typ, adresat.IdentyfikatorSystemowy, plik);
            return new IdentyfikatorZawiadomienia { IdentyfikatorSystemowyZawiadomienia = zapis.Identyfikator.ToString() };
        }

        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy()
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            return new PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi
            {
                ListaIdentyfikatorowZawiadomien = _magazyn.Lista(z => z.Nadawca == system && z.Status == EStatusZawiadomienia.ZwroconeDoNadawcy)
            };
        }

        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi()
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            return new PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi
            {
                ListaIdentyfikatorowZawiadomien = _magazyn.Lista(z => z.Nadawca == system && z.Status == EStatusZawiadomienia.PrzyjetePrzezAdresata)
            };
        }

        /// <summary>
        /// The report the addressee returned the notification with, for its sender or addressee.
        /// </summary>
        public PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania zapytanie)
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            var zapis = _magazyn.Pobierz(zapytanie.IdentyfikatorZawiadomienia, system);
            if (zapis.RaportNiezgodnosci == null)
                throw Wyjatek.BrakRaportuNiezgodnosciDlaZawiadomienia();
            return new PobierzRaportNiezgodnosciObiektOdpowiedzi
            {
                IdentyfikatorZawiadomienia = zapytanie.IdentyfikatorZawiadomienia,
                IdentyfikatorAutoraRaportuNiezgodnosci = new IdentyfikatorSystemu { IdentyfikatorSystemowy = zapis.AutorRaportuNiezgodnosci },
                RaportNiezgodnosci = zapis.RaportNiezgodnosci
            };
        }

        public PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektZapytania zapytanie)
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            _magazyn.ZmienStatus(zapytanie.IdentyfikatorZawiadomienia, system, false, EStatusZawiadomienia.ZwroconeDoNadawcy, EStatusZawiadomienia.Odrzucone);
            return new PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi { IdentyfikatorZawiadomienia = zapytanie.IdentyfikatorZawiadomienia };
        }

        public PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi PotwierdzZakonczenieObslugiZawiadomienia(PotwierdzZakonczenieObslugiZawiadomieniaObiektZapytania zapytanie)
        {
            var system = _uzytkownicy.SystemWywolujacego();
            if (system == null)
                return null;
            _magazyn.ZmienStatus(zapytanie.IdentyfikatorZawiadomienia, system, false, EStatusZawiadomienia.PrzyjetePrzezAdresata, EStatusZawiadomienia.Zatwierdzone);
            return new PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi { IdentyfikatorZawiadomienia = zapytanie.IdentyfikatorZawiadomienia };
        }

        public RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZLokalnejLokalizacji(RejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania zapytanie)
        {
            throw Nieobslugiwana();
        }

        public PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi PobierzListeAdresatowDlaTypuZawiadomienia(PobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania zapytanie)
        {
            throw Nieobslugiwana();
        }

        public PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata()
        {
            throw Nieobslugiwana();
        }

        public UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata(UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania zapytanie)
        {
            throw Nieobslugiwana();
        }

        public PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata()
        {
            throw Nieobslugiwana();
        }

        public UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata(UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania zapytanie)
        {
            throw Nieobslugiwana();
        }

        /// <summary>
        /// In this stub, each operation that throws this fault does none of its work and only
        /// answers with a system fault, while the broker's service it imitates carries those
        /// operations out under the same contract.
        /// </summary>
        internal static FaultException<Wyjatek> Nieobslugiwana()
        {
            return Wyjatek.BladSystemowy("Operacja nieobsługiwana przez zastępczy broker zawiadomień.");
        }
    }
}
