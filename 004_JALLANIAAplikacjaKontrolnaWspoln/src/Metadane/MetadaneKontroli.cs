/*
 * Holds the metadata of one control run as an XML-serializable record: the source file's name,
 * TERYT codes, file and control types, an MD5 checksum, a timestamp and per-control results. It
 * can also write itself to a folder as XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace JALLANIA.AplikacjaKontrolna.Wspolne.Metadane
{
    [Serializable]
    public class MetadaneKontroli
    {

        public string IdentyfikatorPliku { get; set; }

        public string System { get; set; }

        /// <summary>
        /// Serialized as JednostkiEwidencyjne, with one KodTeryt element per code; the precinct
        /// list below uses the same item name under its own wrapper.
        /// </summary>
        [XmlArray("JednostkiEwidencyjne")]
        [XmlArrayItem("KodTeryt")]
        public List<string> KodyJednostek { get; set; }

        [XmlArray("ObrebyEwidencyjne")]
        [XmlArrayItem("KodTeryt")]
        public List<string> KodyObrebow { get; set; }

        public enum ETypPliku
        {
            Nieokreslony,
            Egib,
            EgibRoznicowy,
            Egib2Nkw,
            Egib2Op,
            Nkw2Egib,
            Jallania2Egib,
            Jallania2Arimr
        }

        public ETypPliku TypPliku { get; set; }

        public string NazwaPliku { get; set; }

        /// <summary>
        /// Left out of the XML; it only names the output file, and ZapiszMetadaneDoPliku needs it
        /// to be set.
        /// </summary>
        [XmlIgnore]
        public string NazwaPlikuMetadanych { get; set; }

        public string NazwaSzablonuKontroli { get; set; }

        public enum ETypKontroli
        {
            Nieokreslony,
            EGIB,
            JALLANIA
        }

        public ETypKontroli TypKontroli { get; set; }

        /// <summary>
        /// Raw MD5 bytes, which XmlSerializer writes as base64 text.
        /// </summary>
        public byte[] SumaKontrolna { get; set; }

        public DateTime? DataMetadanych { get; set; }



        public WynikKontroli Wynik { get; set; }

        [Serializable]
        public class WynikKontroli
        {
            public int LiczbaKontroli { get; set; }

            public List<DaneKontroli> Wyniki { get; set; }

            public WynikKontroli()
            {
                // -1 marks a count that was never set; GeneratorMetadanych replaces it with the
                // number of results.
                LiczbaKontroli = -1;
                Wyniki = new List<DaneKontroli>();
            }
        }

        [Serializable]
        public class DaneKontroli
        {
            public string Id { get; set; }
            public string Nazwa { get; set; }
            public EStatusWeryfikacji Status { get; set; }
            public EWynikWeryfikacji Wynik { get; set; }
            /// <summary>
            /// -1 when the processor exposes no tabular details, otherwise the number of reported
            /// objects.
            /// </summary>
            public int LiczbaObiektow { get; set; }
        }

        public enum EStatusWeryfikacji
        {
            PRZEPROWADZONO,
            NIE_PRZEPROWADZONO,
            PRZERWANO
        }

        /// <summary>
        /// POZYTYWNY is the enum default, so a DaneKontroli whose Wynik was never assigned reads as
        /// positive.
        /// </summary>
        public enum EWynikWeryfikacji
        {
            POZYTYWNY,
            BLAD_KRYTYCZNY,
            BLAD,
            OSTRZEZENIE
        }

        public string OpisNiepowodzeniaKontroli { get; set; }


        public MetadaneKontroli()
        {
            this.IdentyfikatorPliku = null;
            this.System = null;
            this.KodyJednostek = new List<string>();
            this.KodyObrebow = new List<string>();
            this.TypPliku = ETypPliku.Nieokreslony;
            this.NazwaPliku = null;
            this.NazwaSzablonuKontroli = null;
            this.SumaKontrolna = null;
            this.DataMetadanych = null;
            // Wynik starts null and only the generator creates it, so code reading Wynik.Wyniki
            // must check for null first.
            this.Wynik = null;
            this.TypKontroli = ETypKontroli.Nieokreslony;
        }

        /// <summary>
        /// Creates the folder if needed and overwrites any file with the same name. Any failure,
        /// such as a null NazwaPlikuMetadanych or an access error, returns false instead of
        /// throwing.
        /// </summary>
        public bool ZapiszMetadaneDoPliku(string sciezkaDoFolderu)
        {
            try
            {
                if (!Directory.Exists(sciezkaDoFolderu))
                {
                    Directory.CreateDirectory(sciezkaDoFolderu);
                }
                using (FileStream fs = File.Create(Path.Combine(sciezkaDoFolderu, this.NazwaPlikuMetadanych)))
                {
                    XmlSerializer xs = new XmlSerializer(this.GetType());
                    xs.Serialize(fs, this);
                    fs.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
    }
}
