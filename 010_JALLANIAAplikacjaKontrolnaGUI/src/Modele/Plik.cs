/*
 * Holds a file chosen for checking with its type, progress status, control process, report paths
 * and integrity-verification and registration state, for binding in the GUI. Path, type and the
 * StatusPliku instance are fixed at construction; everything else is set later by the code driving
 * the checks. Changes inside StatusPliku are re-raised as a "Status" change and CzyWybrany raises
 * its own, while the computed flags and the plain auto-properties raise none.
 */
using System.ComponentModel;
using System.IO;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class Plik: INotifyPropertyChanged
    {
        public Plik(string sciezka, TypPliku typ)
        {
            _sciezka = sciezka;
            _typ = typ;
            _status = new StatusPliku();
            // Forwarding lets a binding on Status refresh when either StatusWeryfikacji or
            // PostepWeryfikacji changes; the StatusPliku is created here and never replaced, so
            // the handler is attached once.
            _status.PropertyChanged += (sender, args) => OnPropertyChanged("Status");
        }

        private readonly string _sciezka;
        public string Sciezka => _sciezka;

        private readonly TypPliku _typ;
        public TypPliku Typ => _typ;

        private readonly StatusPliku _status;
        public StatusPliku Status => _status;

        private MetadaneKontroli _metadaneProcesuKontroli;
        public MetadaneKontroli Metadane
        {
            get => _metadaneProcesuKontroli;
            set => _metadaneProcesuKontroli = value;
        }

        /// <summary>
        /// Status, w którym plik został zweryfikowany.
        /// </summary>
        public StatusWeryfikacji OryginalnyStatus { get; set; }

        public string RaportPdf { get; set; }
        public string RaportCsv { get; set; }

        public bool CzyPoprawnaSkladnia { get; set; }

        private bool _czyWybrany;
        /// <summary>
        /// Czy dany plik został wybrany do analizy profilu danych.
        /// </summary>
        public bool CzyWybrany
        {
            get => _czyWybrany;
            set
            {
                // Raises the event only on a real change, so assigning the same value is silent.
                if (_czyWybrany != value)
                {
                    _czyWybrany = value;
                    OnPropertyChanged("CzyWybrany");
                }
            }
        }

        public GaltaLix.SKD.Common.BusinessLogic.Control.ControlProcess ProcesKontroli { get; set; }

        /// <summary>
        /// True for Bezczynny, Blad, Zakonczona and Anulowana; false for any other
        /// StatusWeryfikacji value.
        /// </summary>
        public bool CzyBezczynny
        {
            get
            {
                var status = Status.StatusWeryfikacji;
                return status == StatusWeryfikacji.Bezczynny ||
                    status == StatusWeryfikacji.Blad ||
                    status == StatusWeryfikacji.Zakonczona ||
                    status == StatusWeryfikacji.Anulowana;
            }
        }

        public bool CzyAnulowany
        {
            get
            {
                var status = Status.StatusWeryfikacji;
                return status == StatusWeryfikacji.Anulowana;
            }
        }

        /// <summary>
        /// Anulowana counts as before control alongside Bezczynny, while Blad and Zakonczona do
        /// not.
        /// </summary>
        public bool CzyPrzedKontrola
        {
            get
            {
                var status = Status.StatusWeryfikacji;
                return status == StatusWeryfikacji.Bezczynny ||
                    status == StatusWeryfikacji.Anulowana;
            }
        }

        /// <summary>
        /// Returns null with no control process; otherwise true only when the configuration file's
        /// name without extension, upper-cased, equals the fixed topological-controls name, so
        /// letter case in the file name does not matter.
        /// </summary>
        public bool? CzyKontrolaTopologiczna()
        {
            return ProcesKontroli != null ?
                (Path.GetFileNameWithoutExtension(ProcesKontroli.Variant.Parent.ConfigurationXmlFilePath)
                    .ToUpper() == "EGIB - KONTROLE TOPOLOGICZNE")
            : (bool?)null;
        }


        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Requires an EGiB type, a finished check with correct syntax and an integrity order
        /// status that is still idle.
        /// </summary>
        public bool CzyMoznaZlecicWeryfikacjeIntegralnosci =>
            Typ.CzyEgb &&
            Status.StatusWeryfikacji == StatusWeryfikacji.Zakonczona &&
            CzyPoprawnaSkladnia &&
            StatusZleceniaWeryfikacjiIntegralnosci == StatusZleceniaWeryfikacjiIntegralnosci.Bezczynny;

        /// <summary>
        /// Registration is allowed only for initial EGiB files whose control metadata exist (a finished
        /// verification makes them) and whose registration status is still idle.
        /// </summary>
        public bool CzyMoznaRejestrowacMetadane =>
            Typ.CzyEgbInicjalny && Metadane != null &&
            StatusRejestracjiWynikowKontroli == StatusRejestracjiWynikowKontroli.Bezczynny;

        /// <summary>
        /// These two statuses gate CzyMoznaZlecicWeryfikacjeIntegralnosci and
        /// CzyMoznaRejestrowacMetadane; neither setter raises PropertyChanged.
        /// </summary>
        public StatusZleceniaWeryfikacjiIntegralnosci
            StatusZleceniaWeryfikacjiIntegralnosci { get; set; }

        public StatusRejestracjiWynikowKontroli
            StatusRejestracjiWynikowKontroli { get; set; }

        public string IdZleceniaWeryfikacjiIntegralnosci { get; set; }

        public string IdRejestruWynikowKontroli { get; set; }
    }
}
