// Stand-in for the broker's notification services: the notifications it holds, one folder each under the store
// folder (zawiadomienie.xml with the data, paczka.zip with the package), with the status moves the services make.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia;

namespace BrokerZawiadomien
{
    [DataContract(Namespace = "BrokerZawiadomien")]
    public class ZapisZawiadomienia
    {
        [DataMember] public int Identyfikator { get; set; }
        [DataMember] public ETypZawiadomienia Typ { get; set; }
        [DataMember] public string Tytul { get; set; }
        [DataMember] public string Nadawca { get; set; }
        [DataMember] public string Adresat { get; set; }
        [DataMember] public EStatusZawiadomienia Status { get; set; }
        [DataMember] public RaportNiezgodnosci RaportNiezgodnosci { get; set; }
        [DataMember] public string AutorRaportuNiezgodnosci { get; set; }
    }

    public class Magazyn
    {
        private static readonly DataContractSerializer Serializator = new DataContractSerializer(typeof(ZapisZawiadomienia));
        private readonly string _katalog;
        private readonly IDictionary<string, string> _przestrzenieNazw;
        private readonly Dictionary<int, ZapisZawiadomienia> _zawiadomienia = new Dictionary<int, ZapisZawiadomienia>();

        /// <param name="przestrzenieNazw">system id -> the IIP namespace of its EGiB data</param>
        public Magazyn(string katalog, IDictionary<string, string> przestrzenieNazw = null)
        {
            _katalog = katalog;
            _przestrzenieNazw = przestrzenieNazw ?? new Dictionary<string, string>();
            Directory.CreateDirectory(katalog);
            foreach (var plik in Directory.GetFiles(katalog, "zawiadomienie.xml", SearchOption.AllDirectories))
                using (var strumien = File.OpenRead(plik))
                {
                    var zapis = (ZapisZawiadomienia)Serializator.ReadObject(strumien);
                    _zawiadomienia[zapis.Identyfikator] = zapis;
                }
        }

        /// <summary>
        /// Checks the package with 022 (archive, header schema, signature, file digests, content schema of the type;
        /// as the broker does, with the sending system's TERYT, its id, and namespace, so an EGiB package's data is
        /// checked in that namespace, 006); a package with a critical finding is refused with the findings. Otherwise
        /// the notification gets the next number, is kept with its package and is handed to the addressee.
        /// </summary>
        public ZapisZawiadomienia Zarejestruj(string nadawca, string tytul, ETypZawiadomienia typ, string adresat, string plikPaczki)
        {
            if (string.IsNullOrEmpty(tytul))
                throw Wyjatek.BrakTytuluZawiadomienia();
            string przestrzenNazw;
            _przestrzenieNazw.TryGetValue(nadawca, out przestrzenNazw);
            var raport = Adapter.SprawdzPaczkeZawiadomienia(plikPaczki, typ, nadawca, przestrzenNazw);
            var bledy = raport == null ? new Komunikat[0] : raport.Sekcje.SelectMany(s => s.ListaKomunikatow).Where(k => k.TypKomunikatu == ETypKomunikatu.Krytyczny).ToArray();
            if (bledy.Length > 0)
                throw Wyjatek.BladSystemowy("Paczka zawiadomienia nie przeszła sprawdzenia: " + string.Join(" ", bledy.Select(k => k.Tresc)));
            lock (_zawiadomienia)
            {
                var zapis = new ZapisZawiadomienia
                {
                    // Eight-digit numbers, as 001's repository expects (it files a package under the id's digits).
                    Identyfikator = _zawiadomienia.Count == 0 ? 10000001 : _zawiadomienia.Keys.Max() + 1,
                    Typ = typ,
                    Tytul = tytul,
                    Nadawca = nadawca,
                    Adresat = adresat,
                    Status = EStatusZawiadomienia.PrzekazaneDoAdresata
                };
                Directory.CreateDirectory(KatalogZawiadomienia(zapis.Identyfikator));
                File.Copy(plikPaczki, PlikPaczki(zapis.Identyfikator));
                Zapisz(zapis);
                return zapis;
            }
        }

        public string PlikPaczki(int identyfikator)
        {
            return Path.Combine(KatalogZawiadomienia(identyfikator), "paczka.zip");
        }

        /// <summary>
        /// The notification of that number, for its sender or addressee only.
        /// </summary>
        public ZapisZawiadomienia Pobierz(IdentyfikatorZawiadomienia identyfikator, string system)
        {
            int numer;
            ZapisZawiadomienia zapis;
            lock (_zawiadomienia)
                if (identyfikator == null || !int.TryParse(identyfikator.IdentyfikatorSystemowyZawiadomienia, out numer) || !_zawiadomienia.TryGetValue(numer, out zapis))
                    throw Wyjatek.BrakZawiadomieniaOWskazanymIdentyfikatorze();
            if (zapis.Nadawca != system && zapis.Adresat != system)
                throw Wyjatek.BrakPrawDostepuDoZawiadomienia();
            return zapis;
        }

        public IdentyfikatorZawiadomienia[] Lista(Func<ZapisZawiadomienia, bool> warunek)
        {
            lock (_zawiadomienia)
                return _zawiadomienia.Values.Where(warunek).OrderBy(z => z.Identyfikator)
                    .Select(z => new IdentyfikatorZawiadomienia { IdentyfikatorSystemowyZawiadomienia = z.Identyfikator.ToString() }).ToArray();
        }

        /// <summary>
        /// Moves the notification from status <paramref name="z"/> to <paramref name="na"/>, for the party
        /// (sender or addressee) the move belongs to; a discrepancy report given goes with it.
        /// </summary>
        public string ZmienStatus(IdentyfikatorZawiadomienia identyfikator, string system, bool przezAdresata, EStatusZawiadomienia z, EStatusZawiadomienia na, RaportNiezgodnosci raport = null)
        {
            var zapis = Pobierz(identyfikator, system);
            if ((przezAdresata ? zapis.Adresat : zapis.Nadawca) != system)
                throw Wyjatek.BrakUprawnienDoZmianyStatusuZawiadomienia();
            lock (_zawiadomienia)
            {
                if (zapis.Status != z)
                    throw Wyjatek.NiewlasciwyStatusZawiadomieniaDoPrzeprowadzeniaZadanejOperacji();
                zapis.Status = na;
                if (raport != null)
                {
                    zapis.RaportNiezgodnosci = raport;
                    zapis.AutorRaportuNiezgodnosci = system;
                }
                Zapisz(zapis);
            }
            return zapis.Identyfikator.ToString();
        }

        private string KatalogZawiadomienia(int identyfikator)
        {
            return Path.Combine(_katalog, identyfikator.ToString());
        }

        private void Zapisz(ZapisZawiadomienia zapis)
        {
            using (var strumien = File.Create(Path.Combine(KatalogZawiadomienia(zapis.Identyfikator), "zawiadomienie.xml")))
                Serializator.WriteObject(strumien, zapis);
            _zawiadomienia[zapis.Identyfikator] = zapis;
        }
    }
}
