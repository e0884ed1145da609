// Stand-in for the JALLANIA integrity verification service: the verification itself. It unpacks the sent
// file and reports what it holds: whether it reads as a GML feature collection, how many objects of each
// class it has, whether their IIP identifiers are unique and whether the objects they point to
// (xlink:href="urn:pzgik:id:...") are in the file. Each message's text is the object class, the phrase and
// one line per object (namespace:local id:version), its code 000 (error), 001 (positive) or 002 (negative).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace UslugiJallania
{
    public static class AnalizaPliku
    {
        private const string PrzedrostekOdnosnika = "urn:pzgik:id:";
        private static readonly XNamespace Xlink = "http://www.w3.org/1999/xlink";

        private class Obiekt
        {
            public string Klasa;
            public string Id;
            public string Klucz;
            public List<string> Odnosniki;
        }

        public static RaportNiezgodnosci Sprawdz(string nazwaZlecenia, ETypZbioruDanych typ, byte[] plikZip)
        {
            var raport = new RaportNiezgodnosci { Tytul = "Raport z weryfikacji integralności pliku " + nazwaZlecenia };
            string nazwaPliku = nazwaZlecenia;
            List<Obiekt> obiekty;
            try
            {
                using (var archiwum = new ZipArchive(new MemoryStream(plikZip), ZipArchiveMode.Read))
                {
                    var wpis = archiwum.Entries.FirstOrDefault(e => e.Length > 0);
                    if (wpis == null)
                        throw new InvalidDataException("Archiwum nie zawiera pliku");
                    nazwaPliku = wpis.Name;
                    XDocument dokument;
                    using (var strumien = wpis.Open())
                        dokument = XDocument.Load(strumien);
                    if (dokument.Root.Name.LocalName != "FeatureCollection" || !dokument.Root.Name.NamespaceName.StartsWith("http://www.opengis.net/gml"))
                        throw new InvalidDataException("Plik nie jest kolekcją obiektów GML: " + dokument.Root.Name);
                    obiekty = Obiekty(dokument.Root);
                }
            }
            catch (Exception wyjatek)
            {
                raport.Sekcje = new[] { Sekcja("Odczyt pliku", Komunikat("000", ETypKomunikatu.Krytyczny, nazwaPliku, wyjatek.Message, null)) };
                return raport;
            }

            var klasy = obiekty.GroupBy(o => o.Klasa).ToList();
            var klucze = new HashSet<string>(obiekty.Select(o => o.Klucz));
            // A differential file may point to objects sent before: there, a missing one is only a warning.
            var typBrakujacych = typ == ETypZbioruDanych.Roznicowy ? ETypKomunikatu.Ostrzezenie : ETypKomunikatu.Niekrytyczny;
            raport.Sekcje = new[]
            {
                Sekcja("Odczyt pliku", Komunikat("001", ETypKomunikatu.Krytyczny, nazwaPliku,
                    string.Format("Plik odczytany jako GML, liczba obiektów: {0}", obiekty.Count), null)),
                Sekcja("Liczba obiektów", klasy.Select(k => Komunikat("001", ETypKomunikatu.Krytyczny, k.Key,
                    string.Format("Liczba obiektów: {0}", k.Count()), null)).ToArray()),
                Sekcja("Unikalność identyfikatorów IIP", klasy.Select(k =>
                {
                    var powtorzone = k.GroupBy(o => o.Id).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                    return powtorzone.Count == 0
                        ? Komunikat("001", ETypKomunikatu.Krytyczny, k.Key, "Identyfikatory obiektów są unikalne", null)
                        : Komunikat("002", ETypKomunikatu.Krytyczny, k.Key, "Identyfikator obiektu występuje w pliku więcej niż raz", powtorzone);
                }).ToArray()),
                Sekcja("Powiązania między obiektami", klasy.Select(k =>
                {
                    var wskazujace = k.Where(o => o.Odnosniki.Any(h => !klucze.Contains(h))).Select(o => o.Id).Distinct().ToList();
                    return wskazujace.Count == 0
                        ? Komunikat("001", typBrakujacych, k.Key, "Obiekty wskazane przez obiekty klasy są w pliku", null)
                        : Komunikat("002", typBrakujacych, k.Key, "Obiekt wskazuje obiekt, którego nie ma w pliku", wskazujace);
                }).ToArray()),
            };
            return raport;
        }

        /// <summary>
        /// The members of the collection (gml:featureMember or gml:featureMembers) with their IIP identifier
        /// (idIIP: lokalnyId, przestrzenNazw, wersjaId) and the identifiers they point to.
        /// </summary>
        private static List<Obiekt> Obiekty(XElement kolekcja)
        {
            var gml = kolekcja.Name.Namespace;
            return kolekcja.Elements(gml + "featureMember").Concat(kolekcja.Elements(gml + "featureMembers"))
                .SelectMany(c => c.Elements())
                .Select(e =>
                {
                    Func<string, string> pole = nazwa => (string)e.Descendants().FirstOrDefault(d => d.Name.LocalName == nazwa) ?? string.Empty;
                    var przestrzenNazw = pole("przestrzenNazw");
                    var lokalnyId = pole("lokalnyId");
                    if (lokalnyId.Length == 0)
                        lokalnyId = (string)e.Attribute(gml + "id") ?? string.Empty;
                    var wersjaId = pole("wersjaId");
                    return new Obiekt
                    {
                        Klasa = e.Name.LocalName,
                        Id = wersjaId.Length > 0 ? string.Join(":", przestrzenNazw, lokalnyId, wersjaId) : string.Join(":", przestrzenNazw, lokalnyId),
                        Klucz = przestrzenNazw + ":" + lokalnyId,
                        Odnosniki = e.Descendants().Select(d => (string)d.Attribute(Xlink + "href"))
                            .Where(h => h != null && h.StartsWith(PrzedrostekOdnosnika))
                            .Select(h => string.Join(":", h.Substring(PrzedrostekOdnosnika.Length).Split(':').Take(2)))
                            .ToList()
                    };
                }).ToList();
        }

        private static SekcjaRaportu Sekcja(string nazwa, params Komunikat[] komunikaty)
        {
            return new SekcjaRaportu { Nazwa = nazwa, ListaKomunikatow = komunikaty };
        }

        private static Komunikat Komunikat(string kod, ETypKomunikatu typ, string klasa, string fraza, IEnumerable<string> obiekty)
        {
            return new Komunikat
            {
                Kod = kod,
                TypKomunikatu = typ,
                Tresc = string.Join("\n", new[] { klasa, fraza.Replace('\n', ' ').Replace("\r", "") }.Concat(obiekty ?? Enumerable.Empty<string>()))
            };
        }
    }
}
