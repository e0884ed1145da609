/*
 * Builds a MetadaneKontroli record for a checked file from the process options and a list of
 * control results, and can pack such a record into an in-memory ZIP. GenerujMetadaneKontroli is
 * the entry point: it replaces the stored results and record, then fills in the file data, the
 * TERYT codes read from the file's XML, and one entry per control result, in that order. The
 * MetadaneKontroli property stays null until that call. Private helpers can also write the record
 * as XML to a fixed folder and zip it from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Security.Cryptography;
using Ionic.Zip;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna.Wspolne.Metadane
{
    public class GeneratorMetadanych
    {

        /// <summary>
        /// Local element names looked for in the checked file; they are matched against LocalName,
        /// so namespace prefixes do not matter.
        /// </summary>
        private const string EgbJedEwid = "EGB_JednostkaEwidencyjna";
        private const string EgbObreb = "EGB_ObrebEwidencyjny";

        private readonly OpcjeProcesuKontroli _opcjeProcesuKontroli;

        /// <summary>
        /// Both fields are overwritten on every GenerujMetadaneKontroli call, so the generator
        /// holds only the latest run.
        /// </summary>
        private List<ControlResult> _wynikiKontroli;

        private MetadaneKontroli _metadane;

        public MetadaneKontroli MetadaneKontroli { get { return _metadane; } }



        public GeneratorMetadanych(OpcjeProcesuKontroli opcjiProcesuKontroli)
        {
            _opcjeProcesuKontroli = opcjiProcesuKontroli;
        }

        public void GenerujMetadaneKontroli(List<ControlResult> wynikiKontroli)
        {
            _wynikiKontroli = wynikiKontroli;
            // A new record is created on each call, so a record handed out earlier through
            // MetadaneKontroli is not changed by a later run.
            _metadane = new MetadaneKontroli();

            // PrzetworzDaneOpcji opens the whole file to hash it, so a missing file throws here,
            // whereas errors in the TERYT scan that follows are swallowed.
            PrzetworzDaneOpcji();
            WyszukajKodyTeryt();
            PrzetworzWynikiKontroli();
        }

        private void PrzetworzDaneOpcji()
        {
            _metadane.DataMetadanych = DateTime.Now;
            _metadane.TypPliku = _opcjeProcesuKontroli.TypPliku.KonwertujTypPliku();
            _metadane.NazwaPliku = Path.GetFileName(_opcjeProcesuKontroli.SciezkaDoPliku);
            // Example: dane\plik.gml gives META_plik.xml, because the extension is swapped before
            // the directory part is dropped.
            _metadane.NazwaPlikuMetadanych = String.Format("META_{0}", Path.GetFileName(Path.ChangeExtension(_opcjeProcesuKontroli.SciezkaDoPliku, "xml")));
            _metadane.NazwaSzablonuKontroli = _opcjeProcesuKontroli.ProcesKontroli.Variant.Name;
            _metadane.SumaKontrolna = GenerujSumeKontrolna(_opcjeProcesuKontroli.SciezkaDoPliku);
            _metadane.TypKontroli = _opcjeProcesuKontroli.ProcesKontroli.Variant.KonwertujTypKontroli();
        }

        /// <summary>
        /// Returns -1 when the processor does not expose tabular report details, 0 when it does but
        /// returns null details, and otherwise the number of detail entries.
        /// </summary>
        private int DajLiczbeObiektow(ControlResult wynikKontroli)
        {
            IDostawcaSzczegolowRaportuTabelarycznego dostawcaSzczegolRaportowTabelarycznych = wynikKontroli.ControlProcessor as IDostawcaSzczegolowRaportuTabelarycznego;
            int liczbaObiektow = -1;
            if (dostawcaSzczegolRaportowTabelarycznych != null)
            {
                liczbaObiektow = 0;
                var szczegoly = dostawcaSzczegolRaportowTabelarycznych.DajSzczegoly(wynikKontroli);
                if (szczegoly != null)
                {
                    liczbaObiektow += szczegoly.Count;
                }
            }

            return liczbaObiektow;
        }

        private void PrzetworzWynikiKontroli()
        {
            // LiczbaKontroli equals the number of results passed in, which matches the entries
            // added below because each result adds exactly one.
            _metadane.Wynik = new MetadaneKontroli.WynikKontroli { LiczbaKontroli = _wynikiKontroli.Count };

            foreach (var wynikKontroli in _wynikiKontroli)
            {
                MetadaneKontroli.DaneKontroli daneKontroli = new MetadaneKontroli.DaneKontroli
                                                                   {
                                                                       Id = wynikKontroli.ControlProcessor.Id,
                                                                       Nazwa = wynikKontroli.ControlProcessor.Name,
                                                                       LiczbaObiektow = DajLiczbeObiektow(wynikKontroli)
                                                                   };

                // Both UnableToPerform variants map to NIE_PRZEPROWADZONO; any value not listed
                // falls to PRZEPROWADZONO, the same as Performed.
                switch (wynikKontroli.Result)
                {
                    case EControlResult.Performed:
                        daneKontroli.Status = MetadaneKontroli.EStatusWeryfikacji.PRZEPROWADZONO;
                        break;
                    case EControlResult.UnableToPerform_NotCritical:
                    case EControlResult.UnableToPerform:
                        daneKontroli.Status = MetadaneKontroli.EStatusWeryfikacji.NIE_PRZEPROWADZONO;
                        break;
                    case EControlResult.Aborted:
                        daneKontroli.Status = MetadaneKontroli.EStatusWeryfikacji.PRZERWANO;
                        break;
                    default:
                        daneKontroli.Status = MetadaneKontroli.EStatusWeryfikacji.PRZEPROWADZONO;
                        break;
                }


                // Wynik is assigned only for performed controls that have an interpretation;
                // otherwise it keeps the enum default POZYTYWNY, as do interpretations other than
                // Positive or Negative.
                if (wynikKontroli.Result == EControlResult.Performed)
                {
                    if (wynikKontroli.Interpretation != null)
                    {
                        if (wynikKontroli.Interpretation.Interpretation == EControlResultInterpretation.Positive)
                        {
                            daneKontroli.Wynik = MetadaneKontroli.EWynikWeryfikacji.POZYTYWNY;
                        }
                        if (wynikKontroli.Interpretation.Interpretation == EControlResultInterpretation.Negative)
                        {
                            // A negative result is graded by the processor's verification type,
                            // and an unrecognised type is treated as critical.
                            switch (DostawcaTypuWeryfikacji.DajTypWeryfikacji(wynikKontroli.ControlProcessor))
                            {
                                case TypWeryfikacji.Krytyczna:
                                    daneKontroli.Wynik = MetadaneKontroli.EWynikWeryfikacji.BLAD_KRYTYCZNY;
                                    break;
                                case TypWeryfikacji.Niekrytyczna:
                                    daneKontroli.Wynik = MetadaneKontroli.EWynikWeryfikacji.BLAD;
                                    break;
                                case TypWeryfikacji.Ostrzezenie:
                                    daneKontroli.Wynik = MetadaneKontroli.EWynikWeryfikacji.OSTRZEZENIE;
                                    break;
                                default:
                                    daneKontroli.Wynik = MetadaneKontroli.EWynikWeryfikacji.BLAD_KRYTYCZNY;
                                    break;
                            }
                        }
                    }
                }


                _metadane.Wynik.Wyniki.Add(daneKontroli);
            }
        }

        /// <summary>
        /// Computes MD5 over the file content read as a stream and returns the raw 16-byte hash.
        /// </summary>
        private static byte[] GenerujSumeKontrolna(string sciezkaDoPliku)
        {
            using (MD5 md5 = MD5.Create())
            {
                using (FileStream fs = File.OpenRead(sciezkaDoPliku))
                {
                    return md5.ComputeHash(fs);
                }
            }
        }

        /// <summary>
        /// Streams the file and collects the idJednostkiEwid and idObrebu child values of each unit
        /// and precinct element. Any exception, such as invalid XML or a missing child, ends the
        /// scan silently and keeps the codes found so far.
        /// </summary>
        private void WyszukajKodyTeryt()
        {
            try
            {
                using (var reader = XmlReader.Create(_opcjeProcesuKontroli.SciezkaDoPliku))
                {
                    reader.MoveToContent();
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {
                            switch (reader.LocalName)
                            {
                                case EgbJedEwid:
                                    // ReadSubtree with Load consumes the whole element and leaves
                                    // the reader on its end tag, so the next Read continues after
                                    // it and matches nested inside are not visited again.
                                    var jednoEwidencyjna = XElement.Load(reader.ReadSubtree());
                                    // An element without children adds no code; here continue and
                                    // break both simply go on to the next Read.
                                    if (!jednoEwidencyjna.Elements().Any())
                                        continue;
                                    // Duplicates are kept, so a unit that appears twice adds its
                                    // code twice.
                                    _metadane.KodyJednostek.Add(jednoEwidencyjna.Elements().First(x => x.Name.LocalName == "idJednostkiEwid").Value);
                                    break;
                                case EgbObreb:
                                    var obreb = XElement.Load(reader.ReadSubtree());
                                    if (obreb.Elements().Any())
                                    {
                                        _metadane.KodyObrebow.Add(obreb.Elements().First(x => x.Name.LocalName == "idObrebu").Value);
                                    }
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Serializes the record to XML and returns the bytes of a ZIP holding a single entry named
        /// NazwaPlikuMetadanych; a null input gives null.
        /// </summary>
        public static byte[] KonwerujMetadaneDoArchiwumZip(MetadaneKontroli metadane)
        {
            if (metadane == null)
                return null;

            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipFile())
                {
                    XmlSerializer xs = new XmlSerializer(metadane.GetType());
                    xs.Serialize(ms, metadane);
                    // Rewinds the serialized XML so the entry content is read from its start when
                    // the archive is saved.
                    ms.Position = 0;
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Default;
                    zip.AddEntry(metadane.NazwaPlikuMetadanych, ms);

                    using (var mso = new MemoryStream())
                    {
                        zip.Save(mso);
                        return mso.ToArray();
                    }
                }
            }
        }

        private void ZapiszMetadaneDoPlikuZip()
        {
            ZapiszPlikMetadanych();
        }

        /// <summary>
        /// Writes the current record as XML into C:\Temp, creating the folder if needed, overwrites
        /// any file with the same name, and returns the full path.
        /// </summary>
        private string ZapiszPlikMetadanych()
        {
            if (!Directory.Exists(@"C:\Temp"))
            {
                Directory.CreateDirectory(@"C:\Temp");
            }
            var sciezkaDoPlikuMetadanych = Path.Combine(@"C:\Temp", _metadane.NazwaPlikuMetadanych);
            using (FileStream fs = File.Create(sciezkaDoPlikuMetadanych))
            {
                XmlSerializer xs = new XmlSerializer(_metadane.GetType());
                xs.Serialize(fs, _metadane);
                fs.Close();
            }
            return sciezkaDoPlikuMetadanych;
        }

        /// <summary>
        /// Saves a ZIP beside the XML with the same base name, for example META_plik.xml gives
        /// META_plik.zip. The XML goes in the archive root, and if it is missing an empty archive
        /// is still saved.
        /// </summary>
        private void UtworzPlikZip(string sciezkaDoPlikuMetadanych)
        {
            var nazwaPlikuZip = Path.ChangeExtension(sciezkaDoPlikuMetadanych, "zip");
            using (var zip = new ZipFile())
            {
                if (File.Exists(sciezkaDoPlikuMetadanych))
                {
                    zip.AddFile(sciezkaDoPlikuMetadanych, "");
                }

                zip.Save(nazwaPlikuZip);
            }
        }

        private void UsunPlikMetadanych(string sciezkaDoPlikuMetadanych)
        {
            if (File.Exists(sciezkaDoPlikuMetadanych))
            {
                File.Delete(sciezkaDoPlikuMetadanych);
            }
        }
    }
    
}
