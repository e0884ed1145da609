using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using JALLANIA.Kontrole.Properties;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Abstrakcyjna bazowa klase kontroli, która jest wykonywana dla pojedynczej tabeli oraz pojedynczego atrybutu,
    /// w celu sprawdzenia czy wszystkie wartosci atrybutu maja okreslona precyzje.
    /// </summary>
    public abstract class BazowaKontrolaPrecyzjiZapisu : DataSetControlProcessorBase, IResultProcessor, IDostawcaSzczegolowRaportuTabelarycznego
    {
        #region pola

        /// <summary>
        /// Bound from the required "precyzja" attribute of the XML definition. It is the number of
        /// decimal places a value may keep and is passed as the digits argument to Math.Round.
        /// </summary>
        [DefinitionXmlAttributeName("precyzja", Required = true)]
        private int _precyzja = default(int);

        /// <summary>
        /// Optional list of attribute names handed to the report row builder. It stays null when
        /// the definition omits it.
        /// </summary>
        [DefinitionXmlAttributeName("csvReportColumns", Required = false)]
        private string _nazwyAtrybutowDoRaportuCsv = default(string);

        #endregion

        #region metody

        /// <summary>
        /// Metoda ustalajaca nazwę tabeli, która jest kontrolowana
        /// </summary>
        /// <returns></returns>
        protected abstract string DajNazweTabeli();

        /// <summary>
        /// Metoda ustalająca nazwę atrybutu w tabeli, który jest kontrolowany
        /// </summary>
        /// <returns></returns>
        protected abstract string DajNazweAtrybutu();

        /// <summary>
        /// Metoda pobierająca tabele, która jest kontrolowana
        /// </summary>
        /// <returns></returns>
        protected abstract DataTable DajKontrolowanaTabele();

        #endregion

        #region konstruktory

        /// <summary>
        /// Inicjuje kontrolę ze wskazaną precyzją.
        /// </summary>
        /// <param name="id">Identyfikator kontroli.</param>
        /// <param name="precyzja">Precyzja - precyzja oznacza ilosc miejsc po przecinku</param>
        protected BazowaKontrolaPrecyzjiZapisu(string id, int precyzja)
            : base(id)
        {
            _precyzja = precyzja;
        }

        /// <summary>
        /// Incjuje kontrolę na podstawie definicji z xmla.
        /// </summary>
        /// <param name="controlProcessorDefinitionElement">Definicja procesoa kontroli</param>
        protected BazowaKontrolaPrecyzjiZapisu(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {            
        }
        #endregion

        #region właściwości

        /// <summary>
        /// Właściwość określająca wymaganą precyzję zapisu (ile miejsc po przecinku)
        /// </summary>
        public int Precyzja
        {
            get { return this._precyzja; }
            set { this._precyzja = value; }
        }

        public string NazwyAtrybutowDoRaportuCsv
        {
            get { return _nazwyAtrybutowDoRaportuCsv; }
            set { _nazwyAtrybutowDoRaportuCsv = value; }
        }

        #endregion

        protected override string GetDefaultName()
        {
            return string.Format(Resources.KontrolaPrecyzjiZapisu_Format, DajNazweTabeli(), DajNazweAtrybutu());
        }

        /// <summary>
        /// Właściwość określająca nazwę tabeli, która będzie kontrolowana.
        /// </summary>
        public override string SourceTableName
        {
            get { return DajNazweTabeli(); }
        }        

        /// <summary>
        /// Metoda wykonuje kontrolę precyzji zapisów
        /// </summary>
        /// <param name="dataLotElement">Obiekt zawierający dane zaimportowane na potrzeby kontroli.</param>
        /// <param name="controlResult">Wynik kontroli</param>
        public override void PerformControl(GaltaLix.SKD.Common.BusinessLogic.Data.DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            // Holds whole rows whose value has more decimal places than allowed. Despite the name,
            // it collects rows, not columns.
            var kolumnyNieOk = new List<DataRow>();

            var tabela = DajKontrolowanaTabele();
            // A missing table yields the dedicated "no table" result, and no rows are checked.
            if (tabela == null)
            {
                NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, DajNazweTabeli(),
                                                                                 controlResult);
            }
            else
            {
                foreach (DataRow row in tabela.Rows)
                {                   
                    // The attribute name is looked up for every row. A name absent from the table
                    // makes the indexer throw.
                    var value = row[DajNazweAtrybutu()]; 
                    
                    // Empty database values are skipped, so a null never counts as a precision
                    // error.
                    if (value is DBNull) continue;
                    var dbl = Convert.ToDouble(value);
                    // A value passes only if rounding leaves it unchanged. With precision 2, 1.25
                    // stays 1.25 and passes, while 1.257 becomes 1.26 and fails. Math.Round throws
                    // for a precision below 0 or above 15.
                    var zaokraglona = Math.Round(dbl, Precyzja);
                    if (!zaokraglona.Equals(dbl))
                        kolumnyNieOk.Add(row);
                }

                // Nothing is added when every value passes. An empty element list is later read by
                // SetInterpretation as "not applicable".
                if (kolumnyNieOk.Count > 0)
                {
                    var kontrola = new WynikKontroliPrecyzjiZapisu();
                    var elementDanych = CreateTableControlDataElement(kolumnyNieOk, tabela);
                    // The table element may come back null; then the result carries only the
                    // report rows.
                    if(elementDanych != null)
                        kontrola.ControlDataElements.Add(elementDanych);

                    // Report rows are built from the same offending rows as the error table, so
                    // both list the same records.
                    var dostawcaSzczegolowRaportu = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(DajNazweTabeli(), null, NazwyAtrybutowDoRaportuCsv);
                    var szczegolyRaportu = new SzczegolyRaportuTabelarycznego();
                    szczegolyRaportu.Wiersze.AddRange(kolumnyNieOk.Select((wiersz => dostawcaSzczegolowRaportu.UtworzWiersz(wiersz))));
                    kontrola.ControlDataElements.Add(szczegolyRaportu);

                    controlResult.ControlDataElements.Add(kontrola);
                }
            }
        }

        /// <summary>
        /// Metoda interpretuje wynik kontroli przekazany w parametrze.
        /// </summary>
        /// <param name="controlResult">Wynik kontroli</param>
        public void SetInterpretation(ControlResult controlResult)
        {
            // An empty element list marks the control as not applicable for the interpretation.
            bool nonApplicable = controlResult.ControlDataElements.Count == 0;

            var interpretation   = ControlResultInterpretation.GetInterpretation(controlResult, nonApplicable);
            
            if (controlResult.Result == EControlResult.Performed && !nonApplicable)
            { // jesli wynik kontroli zwrócił niepowodzenie

                // Only the first precision result is described in the phrase.
                var wynik = controlResult.ControlDataElements.OfType<WynikKontroliPrecyzjiZapisu>().FirstOrDefault();
                if (wynik != null)
                {
                    // A configured error phrase replaces the resource format. Either one must take
                    // the table name as {0} and the attribute name as {1}.
                    string blad = string.IsNullOrEmpty(ErrorPhrase) ? Resources.BladPrecyzjiZapisu_Format : ErrorPhrase;
                    var fraza = new ControlResultInterpretationPhrase(string.Format(blad, 
                        DajNazweTabeli(), DajNazweAtrybutu()));

                    // dodajemy przykladowe dane, które zwróciły błąd kontroli
                    var element = wynik.ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
                    // The phrase gets a limited copy of the error table as sample data, not the
                    // full table.
                    if(element != null)
                        fraza.RelatedControlDataElement = CopyLimitedTable(element);
                    interpretation.Phrases.Add(fraza);
                }
            }

            controlResult.Interpretation = interpretation;
        }

        /// <summary>
        /// Gathers the report rows of every precision result into one list. The list is empty when
        /// the control found nothing.
        /// </summary>
        public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            var szczegoly = new List<WierszRaportuTabelarycznego>();

            foreach (var wynik in wynikKontroli.ControlDataElements.OfType<WynikKontroliPrecyzjiZapisu>())
            {
                foreach (var szczegolyRaportu in wynik.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
                {
                    szczegoly.AddRange(szczegolyRaportu.Wiersze);
                }
            }

            return szczegoly;
        }

    }
}
