// Stand-in for the JALLANIA control results service IWynikiKontroli (JALLANIA/WynikiKontroli.svc): unpacks the
// sent package, reads each metadata file (MetadaneKontroli: the file's name, checksum and control results, or
// the reason a result was not passed on) and keeps it under a new identifier, which it answers.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli;

namespace UslugiJallania
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class WynikiKontroli : IWynikiKontroli
    {
        private readonly Rejestr _rejestr;

        public WynikiKontroli(Rejestr rejestr)
        {
            _rejestr = rejestr;
        }

        public string CzyDziala(string daneTestowe)
        {
            var uzytkownik = _rejestr.Uwierzytelnij();
            return uzytkownik == null ? null : string.Format("Usługa wyników kontroli działa ({0}): {1}", uzytkownik, daneTestowe);
        }

        /// <summary>
        /// Registers the package's metadata files; a package without one is refused. The answer is the
        /// identifier of the last one kept.
        /// </summary>
        public ZarejestrujWynikiKontroliObiektOdpowiedzi ZarejestrujWynikiKontroli(ZarejestrujWynikiKontroliObiektZapytania zapytanie)
        {
            var uzytkownik = _rejestr.Uwierzytelnij();
            if (uzytkownik == null)
                return null;
            ZarejestrowanyWynik[] wyniki;
            try
            {
                using (var archiwum = new ZipArchive(new MemoryStream(zapytanie.PaczkaWynikowKontroli.PlikZip), ZipArchiveMode.Read))
                    wyniki = archiwum.Entries.Select(wpis => Czytaj(uzytkownik, wpis)).ToArray();
            }
            catch (Exception wyjatek)
            {
                throw Wyjatek.BladSystemowy("Paczka wyników kontroli nie daje się odczytać: " + wyjatek.Message);
            }
            if (wyniki.Length == 0)
                throw Wyjatek.BladSystemowy("Paczka wyników kontroli nie zawiera metadanych kontroli");
            var ostatni = wyniki.Select(_rejestr.DodajWynik).Last();
            return new ZarejestrujWynikiKontroliObiektOdpowiedzi
            {
                IdentyfikatorWynikuKontroli = new IdentyfikatorWynikuKontroli { IdentyfikatorSystemowyWynikuKontroli = ostatni.Id }
            };
        }

        private static ZarejestrowanyWynik Czytaj(string uzytkownik, ZipArchiveEntry wpis)
        {
            XElement metadane;
            using (var strumien = wpis.Open())
                metadane = XDocument.Load(strumien).Root;
            if (metadane.Name.LocalName != "MetadaneKontroli")
                throw new InvalidDataException(wpis.Name + " nie zawiera metadanych kontroli");
            Func<string, string> pole = nazwa => (string)metadane.Element(metadane.Name.Namespace + nazwa);
            var wynik = metadane.Element(metadane.Name.Namespace + "Wynik");
            return new ZarejestrowanyWynik
            {
                Uzytkownik = uzytkownik,
                DataRejestracji = DateTime.Now,
                NazwaPlikuMetadanych = wpis.Name,
                NazwaPliku = pole("NazwaPliku"),
                SumaKontrolna = pole("SumaKontrolna"),
                LiczbaKontroli = wynik == null ? 0 : wynik.Descendants(metadane.Name.Namespace + "DaneKontroli").Count(),
                OpisNiepowodzenia = pole("OpisNiepowodzeniaKontroli")
            };
        }
    }
}
