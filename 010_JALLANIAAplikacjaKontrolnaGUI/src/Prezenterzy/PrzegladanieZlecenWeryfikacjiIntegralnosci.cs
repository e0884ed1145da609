using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;

namespace JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy
{
    /// <summary>
    /// Presenter for browsing integrity verification orders by date and opening their reports.
    /// </summary>
    public class PrzegladanieZlecenWeryfikacjiIntegralnosci
    {
        private readonly IUstawieniaAplikacji _ustawienia;

        public PrzegladanieZlecenWeryfikacjiIntegralnosci(IUstawieniaAplikacji ustawienia)
        {
            _ustawienia = ustawienia;
            AdapterWeryfikacjiIntegralnosci = FabrykaAdapteraWeryfikacjiIntegralnosci.UtworzAdapter();
        }

        /// <summary>
        /// Pobiera lub ustawia adapter weryfikacji integralnoœci.
        /// </summary>
        /// <value>Adapter weryfikacji integralnoœci.</value>
        public IAdapterWeryfikacjiIntegralnosci AdapterWeryfikacjiIntegralnosci { get; set; }

        /// <summary>
        /// Asynchronicznie wyszukuje zlecenia weryfikacji integralnoœci w zadanym przedziale czasowym.
        /// </summary>
        /// <param name="dataOd">Data pocz¹tku przedzia³u, dla którego maj¹ zostaæ znalezione zlecenia.</param>
        /// <param name="dataDo">Data koñca przedzia³u, dla którego maj¹ zostaæ znalezione zlecenia.</param>
        /// <param name="ct">Token anulowania asynchronicznego zadania.</param>
        /// <returns>Zadanie wykonuj¹ce przekazane wyszukiwanie.</returns>
        public Task<List<ZlecenieWeryfikacjiIntegralnosci>> WyszukajZleceniaAsync(DateTime dataOd, DateTime dataDo,
                                                                                  CancellationToken ct)
        {
            // Passing the token to StartNew means a cancellation before the task starts prevents
            // the search from running at all.
            return Task<List<ZlecenieWeryfikacjiIntegralnosci>>.Factory.StartNew(() =>
            {
                var zlecenia = AdapterWeryfikacjiIntegralnosci.WyszukajZlecenia(dataOd, dataDo);
                // The adapter call itself is not interrupted. A cancellation during the search
                // discards its result and cancels the task.
                ct.ThrowIfCancellationRequested();
                return zlecenia;
            }, ct);
        }

        /// <summary>
        /// Asynchronicznie generuje i wyœwietla raport PDF dla zlecenia weryfikacji integralnoœæi.
        /// </summary>
        /// <param name="zlecenie">Zlecenie, dla którego ma zostaæ wygenerowany raport.</param>
        /// <returns>Zadanie wykonuj¹ce przekazane generowanie raportu.</returns>
        public Task<bool> PobierzRaportPdfAsync(ZlecenieWeryfikacjiIntegralnosci zlecenie)
        {
            // Returns false when the generator reports the PDF is not ready. True means the file
            // was opened.
            return Task<bool>.Factory.StartNew(() => 
            {
                var generator = new GeneratorRaportuWeryfikacjiIntegralnosci(AdapterWeryfikacjiIntegralnosci, _ustawienia);

                string plikRaportu;
                var raportWygenerowany = generator.GenerujRaportPdf(zlecenie, out plikRaportu);
                if (raportWygenerowany)
                {
                    Narzedzia.Powloka.Otworz(plikRaportu);
                    return true;
                }

                return false;
            });
        }

        /// <summary>
        /// Asynchronicznie generuje i wyœwietla raport CSV dla zlecenia weryfikacji integralnoœci.
        /// </summary>
        /// <param name="zlecenie">Zlecenie, dla którego ma zostaæ wygenerowany raport.</param>
        /// <returns>Zadanie wykonuj¹ce przekazane generowanie raportu.</returns>
        public Task<bool> PobierzRaportCsvAsync(ZlecenieWeryfikacjiIntegralnosci zlecenie)
        {
            return Task<bool>.Factory.StartNew(() =>
            {
                var generator = new GeneratorRaportuWeryfikacjiIntegralnosci(AdapterWeryfikacjiIntegralnosci, _ustawienia);

                string plikRaportu;
                // False means no CSV file was produced and nothing is opened.
                var raportWygenerowany = generator.GenerujRaportCsv(zlecenie, out plikRaportu);
                if (raportWygenerowany)
                {
                    Narzedzia.Powloka.Otworz(plikRaportu);
                    return true;
                }

                return false;
            });
        }
    }
}
