/*
 * Rewrites the EGiB namespace in a GML notification file to the configured one, and tracks which
 * file the caller should use next. Uruchom reads the old namespace from the first feature member,
 * then hands both namespaces to the updater. The updater returns either a new copy or the
 * unchanged path, which is kept in a field and returned. Any exception is logged and results in
 * the source path being returned. Dispose relies on Uruchom having run: it deletes the source file
 * only when a distinct copy was produced and the process configuration does not ask to keep
 * temporary structures.
 */
using System;
using System.IO;
using JALLANIA.Broker.Preprocessing.Worker;
using JALLANIA.Wspolne.Diagnostyka;
using Pelrenor.JALLANIA.Broker.Definicje.Konfiguracja;
using Pelrenor.JALLANIA.Wspolne.Pliki;

namespace JALLANIA.Broker.Preprocessing
{
    public class GmlPreprocessing : IGmlPreprocessing
    {
        private readonly ParametryPreprocessing _parametry;
        private EgibNamespace _oldEgibNamespace;
        private EgibNamespace _newEgibNamespace;
        /// <summary>
        /// Both paths stay null until Uruchom runs, so a Dispose before it finds them equal and
        /// deletes nothing.
        /// </summary>
        private string _updatedGmlFilePath;
        private string _sourceGmlFilePath;

        private static readonly Dziennik Dziennik = Dziennik.DajInstancje();

        public GmlPreprocessing(ParametryPreprocessing parametry)
        {
            _parametry = parametry;
        }

        public string Uruchom(string lokalizacjaPlikuZawiadomienia)
        {
            _sourceGmlFilePath = lokalizacjaPlikuZawiadomienia;

            using (Dziennik.DziennikMetody())
            {
                Dziennik.SledzDebug("Rozpoczecię preprocessingu GML.");

                var czas = new PomiarCzasu();
                czas.Start();

                try
                {
                    // The target namespace comes straight from the parameters; a null or empty
                    // value later makes the updater skip copying.
                    _newEgibNamespace = new EgibNamespace(_parametry.Namespace);
                    Dziennik.SledzDebug("Preprocessing. NewNamespace = [{0}]", _parametry.Namespace);

                    // The old namespace must be read before the update, since the updater replaces
                    // its exact text.
                    SetOldEgibNamespace(lokalizacjaPlikuZawiadomienia);

                    UpdateNamespacesInGmlFile(lokalizacjaPlikuZawiadomienia);

                    return _updatedGmlFilePath;
                }
                catch (Exception ex)
                {
                    Dziennik.SledzWyjatek(ex, "Wystąpił problem podczas preprocessingu.");
                    // No copy stands for the source, so Dispose must leave the original in place.
                    _updatedGmlFilePath = lokalizacjaPlikuZawiadomienia;
                    return lokalizacjaPlikuZawiadomienia; 
                }
                finally
                {
                    // Runs on success and failure alike, so the elapsed time is logged either way.
                    czas.Stop();
                    Dziennik.SledzDebug("Czas preprocessingu [{0}]", czas.Wynik);
                }
            }
        }
        private void SetOldEgibNamespace(string gmlFilePath)
        {
            var egibNamespaceSearcher = new EgibNamespaceSearcher(gmlFilePath);
            _oldEgibNamespace = egibNamespaceSearcher.FindEgibNamespace();

            Dziennik.SledzDebug("Preprocessing. OldNamespace = [{0}]", _oldEgibNamespace);
        }

        private void UpdateNamespacesInGmlFile(string gmlFilePath)
        {
            var egibNamespaceUpdater = new EgibNamespaceUpdater(new WorkerParams
            {
                GmlFilePath = gmlFilePath,
                OldNamespace = _oldEgibNamespace,
                NewNamespace = _newEgibNamespace
            });

            _updatedGmlFilePath = egibNamespaceUpdater.ReplaceNamespaces();
            Dziennik.SledzDebug("Preprocessing. Przetwarzany plik po preprocessingu = [{0}]", _updatedGmlFilePath);
            Dziennik.SledzDebug("Preprocessing. Lines = [{0}]", egibNamespaceUpdater.Lines);
        }

        public void Dispose()
        {
            if (_sourceGmlFilePath != _updatedGmlFilePath 
                && !string.IsNullOrEmpty(_sourceGmlFilePath) 
                && File.Exists(_sourceGmlFilePath) 
                && KonfiguracjaProcesuEgib.Instancja != null)
            {
                // When temporary structures are kept, the source stays on disk next to the
                // rewritten copy.
                if (!KonfiguracjaProcesuEgib.Instancja.ZachowajTymczasoweStruktury)
                    ObslugaPlikow.UsunBezpiecznie(_sourceGmlFilePath);
            }
        }
    }


    public class ParametryPreprocessing
    {
        public string Teryt { get; set; }
        public string Namespace { get; set; }
    }
}
