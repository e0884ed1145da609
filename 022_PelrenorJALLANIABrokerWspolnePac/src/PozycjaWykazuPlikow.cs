/*
 * Describes one file listed in a package manifest, computes its SHA-256 hash and renders it as a
 * PozycjaWykazuPlikow XML fragment.
 */
using System;
using System.IO;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia
{
    public class PozycjaWykazuPlikow
    {
        public string NazwaPliku { get; set; }

        public string SkrotPliku { get; set; }

        public RodzajPliku RodzajPliku { get; set; }

        public void GenerujSkrotPliku()
        {
            // NazwaPliku is used directly as a path, with relative names resolving against the
            // current directory, and the same string is later written to XML.
            if (!File.Exists(this.NazwaPliku))
            {
                throw new Exception("Plik źródłowy nie istnieje.");
            }

            this.SkrotPliku = FunkcjePomocnicze.ObliczSkrotPliku(this.NazwaPliku);
        }

        public string GenerujFragmentXml()
        {
            // Only the name is escaped; the hash is hex and RodzajPliku is written by its enum
            // member name. SkrotPliku renders empty until GenerujSkrotPliku has run.
            return string.Format("<PozycjaWykazuPlikow><NazwaPliku>{0}</NazwaPliku><SkrotPliku>{1}</SkrotPliku><RodzajPliku>{2}</RodzajPliku></PozycjaWykazuPlikow>", System.Security.SecurityElement.Escape(this.NazwaPliku), this.SkrotPliku, this.RodzajPliku);
        }
    }
}
