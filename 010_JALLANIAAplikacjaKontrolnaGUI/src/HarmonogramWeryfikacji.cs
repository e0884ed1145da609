/*
 * Runs file verifications on ten background threads that share a queue of waiting files and a list
 * of running tasks, both guarded by _synch. UruchomWeryfikacje queues an idle file and wakes the
 * workers. Each worker takes the first queued file whose control process variant no running task
 * uses, runs it as a Zadanie outside the lock, then copies the final status and results back to
 * the file. AnulujWeryfikacje removes a queued file or asks its running task to stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI
{
    public class HarmonogramWeryfikacji : IHarmonogramWeryfikacji
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (HarmonogramWeryfikacji));

        private readonly IUstawieniaAplikacji _ustawienia;
        private readonly List<Plik> _kolejka = new List<Plik>();
        /// <summary>
        /// A worker adds its task before running it and removes it in a finally block, so only
        /// unfinished work is listed.
        /// </summary>
        private readonly List<Zadanie> _zadania = new List<Zadanie>();
        private readonly Object _synch = new Object();

        public HarmonogramWeryfikacji(IUstawieniaAplikacji ustawienia)
        {
            _ustawienia = ustawienia;
            // The threads are never stopped; IsBackground lets the process exit while they wait.
            const Int32 iloscWatkow = 10;
            for (var p = 0; p < iloscWatkow; p++)
            {
                var watek = new Thread(Pracuj) { IsBackground = true, Name = "Kontrole-" + p };
                watek.Start();
            }
        }

        public void UruchomWeryfikacje(Plik plik)
        {
            lock (_synch)
            {
                if (!plik.CzyBezczynny)
                    return;
                _kolejka.Add(plik);
                // Kept so that cancelling before a worker picks the file up can restore this
                // status.
                plik.OryginalnyStatus = plik.Status.StatusWeryfikacji;
                plik.Status.StatusWeryfikacji = StatusWeryfikacji.WKolejce;
                // Wakes every waiting worker so each one rescans the queue.
                Monitor.PulseAll(_synch);
            }
        }

        public void AnulujWeryfikacje(Plik plik)
        {
            lock (_synch)
            {
                if (plik.CzyBezczynny)
                    return;
                plik.Status.StatusWeryfikacji = StatusWeryfikacji.WTrakciePrzerywania;
                while (_kolejka.Remove(plik)) ;
                bool anulowano = false;
                foreach (Zadanie zadanie in _zadania.Where(e => e.Plik == plik))
                {
                    zadanie.Przerwij();
                    anulowano = true;
                }
                // No running task matched, so the file was only queued and its earlier status
                // comes back; for a running task, the worker sets the final status when the task
                // ends.
                if (!anulowano)
                {
                    plik.Status.StatusWeryfikacji = plik.OryginalnyStatus;
                }
            }
        }

        public Boolean CzyZakonczonoWeryfikacje()
        {
            return _kolejka.Count == 0 && _zadania.Count == 0;
        }

        private void Pracuj()
        {
            // Workers use the same pl-PL UI culture as the main thread, so the resource strings
            // they load match the UI.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
            while (true)
            {
                Zadanie zadanie;
                lock (_synch)
                {
                    bool poczekaj = true;
                    Plik plik = null;
                    while (poczekaj)
                    {
                        foreach (Plik kandydat in _kolejka)
                        {
                            // A file is eligible only if no running task shares its
                            // ProcesKontroli.Variant, so at most one file per variant runs at a
                            // time; e.g. with variant A running and a queue of A, B, the worker
                            // takes B.
                            if (_zadania.All(e => e.Plik.ProcesKontroli.Variant != kandydat.ProcesKontroli.Variant))
                            {
                                plik = kandydat;
                                poczekaj = false;
                                break;
                            }
                        }
                        if (poczekaj)
                            Monitor.Wait(_synch);
                    }
                    _kolejka.Remove(plik);
                    zadanie = new Zadanie(plik, _ustawienia, ZmienionoPostep);
                    _zadania.Add(zadanie);
                    plik.Status.StatusWeryfikacji = StatusWeryfikacji.WTrakcieWeryfikacji;
                    plik.Status.PostepWeryfikacji = 0;
                }
                try
                {
                    // Runs outside the lock so queueing, cancellation and other workers are not
                    // blocked meanwhile.
                    zadanie.Wykonaj();
                }
                finally
                {
                    lock (_synch)
                    {
                        _zadania.Remove(zadanie);
                        zadanie.Plik.Status.StatusWeryfikacji = zadanie.StatusKoncowy;
                        
                        // Null when Wykonaj failed before the supervisor returned; the file's
                        // reports and syntax flag then keep their previous values.
                        if (zadanie.WynikiProcesuKontroli != null)
                        {
                            zadanie.Plik.RaportPdf = zadanie.WynikiProcesuKontroli.RaportPdf;
                            zadanie.Plik.RaportCsv = zadanie.WynikiProcesuKontroli.RaportCsv;
                            zadanie.Plik.CzyPoprawnaSkladnia = zadanie.WynikiProcesuKontroli.CzyPoprawnaSkladnia;
                        }
                    }
                }
            }
        }

        private void ZmienionoPostep(Zadanie zadanie, int postep)
        {
            lock (_synch)
            {
                // Taken under the scheduler lock so progress writes do not interleave with status
                // writes made by workers and cancellation.
                zadanie.Plik.Status.PostepWeryfikacji = postep;
            }
        }

        /// <summary>
        /// One verification of one file; it holds the supervisor so Przerwij can reach it, and it
        /// keeps the final status and results for the worker to copy back.
        /// </summary>
        private class Zadanie
        {
            private readonly Plik _plik;
            private readonly IUstawieniaAplikacji _ustawienia;
            private readonly Action<Zadanie, Int32> _zmienionoPostep;

            private StatusWeryfikacji _statusKoncowy;
            private WynikiProcesuKontroli _wynikiProcesuKontroli;
            private INadzorcaProcesuKontroli _nadzorcaProcesuKontroli;

            public Zadanie(Plik plik, IUstawieniaAplikacji ustawienia, Action<Zadanie, Int32> zmienionoPostep)
            {
                _plik = plik;
                _ustawienia = ustawienia;
                _zmienionoPostep = zmienionoPostep;
            }

            public Plik Plik
            {
                get { return _plik; }
            }

            public StatusWeryfikacji StatusKoncowy
            {
                get { return _statusKoncowy; }
            }

            public WynikiProcesuKontroli WynikiProcesuKontroli
            {
                get { return _wynikiProcesuKontroli; }
            }

            public void Wykonaj()
            {
                try
                {
                    var argumentyKontroli = new OpcjeProcesuKontroli
                                            {
                                                SciezkaDoPliku = _plik.Sciezka,
                                                TypPliku = _plik.Typ,
                                                KatalogRaportow = _ustawienia.KatalogRaportow,
                                                ProcesKontroli = _plik.ProcesKontroli,
                                            };
                    // The nullable result is read with Value, so a null answer throws here and the
                    // task ends as Blad.
                    if (_plik.CzyKontrolaTopologiczna().Value == true)
                    {
                        _nadzorcaProcesuKontroli = new NadzorcaProcesuKontroliTopologicznej(argumentyKontroli);
                    }
                    else
                    {
                        _nadzorcaProcesuKontroli = new NadzorcaProcesuKontroli(argumentyKontroli);
                    } 
                    _nadzorcaProcesuKontroli.ZmianaPostepu += ZmienionoPostep;
                    _wynikiProcesuKontroli = _nadzorcaProcesuKontroli.Uruchom();
                    
                    // Only for EGiB initial files: the supervisor's metadata is kept on the file
                    // and its registration status is reset.
                    if (_plik.Typ.CzyEgbInicjalny)
                    {
                        _plik.Metadane = _nadzorcaProcesuKontroli.Metadane;
                        _plik.StatusRejestracjiWynikowKontroli = StatusRejestracjiWynikowKontroli.Bezczynny;
                    }

                    _statusKoncowy = _nadzorcaProcesuKontroli.CzyPrzerwano ? StatusWeryfikacji.Anulowana : StatusWeryfikacji.Zakonczona;

                    if (_nadzorcaProcesuKontroli.CzyBladImporuDoBd)
                        MessageBox.Show("Import danych do bazy zakończył się niepowodzeniem.", "Błąd importu danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    // Every exception becomes status Blad, so a failed check does not end the
                    // worker's loop.
                    Log.Error(Resources.Ex_BladWTrakcieWeryfikacji, ex);
                    _statusKoncowy = StatusWeryfikacji.Blad;
                }
            }

            public void Przerwij()
            {
                // Does nothing if Wykonaj has not yet created the supervisor.
                if (_nadzorcaProcesuKontroli != null)
                    _nadzorcaProcesuKontroli.Przerwij();
            }

            private void ZmienionoPostep(object sender, ProgressChangedEventArgs progressChangedEventArgs)
            {
                _zmienionoPostep(this, progressChangedEventArgs.ProgressPercentage);
            }
        }
    }
}
