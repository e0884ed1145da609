/*
 * Turns deserialized batch entries into OpcjeProcesuKontroli objects, one per entry, kept in input
 * order. For each entry it resolves the file type by id and creates the control process from the
 * named template. It then applies each environment's processor selection, which needs that process
 * to exist first.
 */
using System.Collections.Generic;
using System.Linq;
using JALLANIA.AplikacjaKontrolna.ModelAplikacjiWsadowej;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna
{
    public class TlumaczPlikowAplikacjiWsadowejNaPlikiKontroli
    {
        public static List<OpcjeProcesuKontroli> PrzygotujListePlikow(List<Plik> plikiAplikacjiWsadowej, 
            string sciezkaDoKataloguRaportow)
        {
            var listaObiektoworzonychPlikow = new List<OpcjeProcesuKontroli>();
            foreach (var plikAplikacjiWsadowej in plikiAplikacjiWsadowej)
            {
                var plikAplikacji = new OpcjeProcesuKontroli
                {
                    SciezkaDoPliku = plikAplikacjiWsadowej.Sciezka,
                    TypPliku = StworzTypPliku(plikAplikacjiWsadowej.IdTypPliku),
                    KatalogRaportow = sciezkaDoKataloguRaportow
                };
                
                plikAplikacji = UtworzProcesKontroliDlaPliku(plikAplikacji, 
                                                             plikAplikacjiWsadowej.NazwaSzablonuProcesuKontroli);
                
                // Environments are optional, so a missing list just skips selection.
                if (plikAplikacjiWsadowej.Srodwiska != null)
                {
                    foreach (var srodowisko in plikAplikacjiWsadowej.Srodwiska)
                    {
                        // The selections are applied in list order, once for each environment.
                        plikAplikacji.ProcesKontroli.SelectControlProcessors(srodowisko.Id, srodowisko.Procesory);
                    }
                }

                listaObiektoworzonychPlikow.Add(plikAplikacji);
            }

            return listaObiektoworzonychPlikow;
        }

        /// <summary>
        /// This returns the first type whose Id equals the given id, or null for an unknown or null
        /// id.
        /// </summary>
        private static TypPliku StworzTypPliku(string id) 
            => TypPliku.Wszystkie.FirstOrDefault(x => x.Id == id);

        private static OpcjeProcesuKontroli UtworzProcesKontroliDlaPliku(OpcjeProcesuKontroli plik, string nazwaSzablonuKontroli = null)
        {
            // Options built in PrzygotujListePlikow never have a process yet, so from there a
            // process is always created.
            if (plik.ProcesKontroli != null)
            {
                return plik;
            }

            // A new provider is created for each file. The templates still come through the shared
            // static factory.
            var dostawcaProcesuKontroli = new DostawcaProcesuKontroli(new DostawcaSzablonowKontroli());
            plik.ProcesKontroli = dostawcaProcesuKontroli.UtworzProcesKontroli(plik.SciezkaDoPliku, plik.TypPliku, nazwaSzablonuKontroli);
            return plik;
        }

    }
}
