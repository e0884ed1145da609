/*
 * Console entry point. The first argument is the path of a settings file, whose JSON follows a
 * "Params" line. That JSON is turned into control options, and one control run is made per entry,
 * in order. Any exception is logged and its message printed. In every case the program then waits
 * for Enter before it exits.
 */
using System;
using System.Collections.Generic;
using log4net;
using JALLANIA.AplikacjaKontrolna.ModelAplikacjiWsadowej;
using JALLANIA.AplikacjaKontrolna.Wspolne;

namespace JALLANIA.AplikacjaKontrolna
{
    internal class Program
    {
        private static readonly ILog Log;

        private const string SlowoKluczParametry = "Params";

        static Program() => Log = LogManager.GetLogger(typeof(Program));

        private static void Main(string[] args)
        {
            try
            {
                // With no argument, args[0] throws, and the catch below handles it. If the key
                // line is missing, a null result makes UruchomKontrole throw on ListaPlikow, which
                // is caught the same way.
                UruchomKontrole(DeserializatorJson.ZdeserializujJsonZPlikuOdSlowaKlucz(args[0], SlowoKluczParametry));
                Console.WriteLine("Udało się przeprowadzić proces kontroli");
            }
            catch (Exception e)
            {
                Log.Error(e);
                Console.WriteLine("Nie udało się przeprowadzić procesu kontroli: {0}", e.Message);
            }
            finally
            {
                // This runs on success and on failure, so the window stays open until Enter is
                // pressed.
                Console.WriteLine("Naciśnij klawisz enter, żeby zamknąć");
                Console.ReadLine();
            }

        }

        private static void UruchomKontrole(Pliki plikiAplikacjiWsadowej)
        {
            var listaPlikow = TlumaczPlikowAplikacjiWsadowejNaPlikiKontroli.PrzygotujListePlikow(
                plikiAplikacjiWsadowej.ListaPlikow, 
                plikiAplikacjiWsadowej.SciezkaDoKataloguRaportow);
            PrzeprowadzKontrole(listaPlikow);
        }

        private static void PrzeprowadzKontrole(List<OpcjeProcesuKontroli> listaPlikow)
        {
            // Files run one after another. An exception in one stops all the files after it.
            foreach (var plik in listaPlikow)
            {
                new NadzorcaProcesuKontroli(plik).Uruchom();
            }
        }
    }
}
