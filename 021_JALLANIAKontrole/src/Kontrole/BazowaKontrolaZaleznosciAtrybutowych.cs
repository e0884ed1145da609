/*
 * Base for controls that run configured filter expressions over one table and report every row a
 * filter selects. A derived class supplies the table and its names through the three abstract
 * methods, and the XML constructor reads an optional join and the filters. PerformControl fetches
 * the table, optionally joins a related table into it, then applies the filters in order, building
 * one text element per filter that matched rows. SetInterpretation and DajSzczegoly later read
 * that same element tree: phrases and a table come from its nested parts, CSV rows from its nested
 * report details.
 */
namespace JALLANIA.Kontrole.Kontrole
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Xml;
    using GaltaLix.SKD.Common.BusinessLogic;
    using GaltaLix.SKD.Common.BusinessLogic.Control;
    using GaltaLix.SKD.Common.BusinessLogic.Data;
    using GaltaLix.SKD.Common.Util;
    using PolaczeniaTabel;

    /// <summary>
    ///     Bazowa klasa kontroli zależności między atrybutami.
    /// </summary>
    public abstract class BazowaKontrolaZaleznosciAtrybutowych : DataSetControlProcessorBase, IResultProcessor,
                                                                 IDostawcaSzczegolowRaportuTabelarycznego
    {
        /// <summary>
        ///     Określa nazwy atrybutów, na podstawie których tworzony jest plik csv.
        /// </summary>
        [DefinitionXmlAttributeName("csvReportColumns")] private string _nazwyAtrybutowDoRaportuCsv;

        /// <summary>
        /// Filters in configuration order; this order sets the order of result elements and of
        /// progress steps.
        /// </summary>
        private readonly List<AttributeRelationshipsControlFilter> _filters = new List<AttributeRelationshipsControlFilter>();
        /// <summary>
        /// Schema type name that marks a child element as a filter; it is compared with the
        /// element's schema type, not its element name.
        /// </summary>
        private const   string FilterSchemaTypeName = "Filtr";

        protected BazowaKontrolaZaleznosciAtrybutowych(string id)
            : base(id)
        {
        }

        protected BazowaKontrolaZaleznosciAtrybutowych(XmlElement controlDefinitionElement)
            : base(controlDefinitionElement)
        {
            // Only element children are read, so text and comments are skipped; children that are
            // neither a join nor of the filter type are ignored.
            foreach (XmlElement element in controlDefinitionElement.ChildNodes.OfType<XmlElement>())
            {
                // A join is recognised by local name; if several are present, the last one read is
                // kept.
                if (element.LocalName == "Zlaczenie")
                {
                    Zlaczenie = new Zlaczenie(element);
                    continue;
                }

                // Relies on schema information on the element, so the definition must come from a
                // schema-validated document.
                if (element.SchemaInfo.SchemaType.Name == FilterSchemaTypeName)
                {
                    var filtr = new AttributeRelationshipsControlFilter(element);
                    _filters.Add(filtr);
                }
            }
        }
        /// <summary>
        ///     Pobiera i ustawia nazwy atrybutów, na podstawie których tworzony jest plik csv.
        /// </summary>
        public string NazwyAtrybutowDoRaportuCsv
        {
            get { return _nazwyAtrybutowDoRaportuCsv; }
            set { _nazwyAtrybutowDoRaportuCsv = value; }
        }

        /// <inheritdoc />
        public override string SourceTableName
        {
            get
            {
                // The main table name wins when set: main "A" and table "B" gives "A", an empty
                // main name gives "B".
                string nazwaTabeliGlownej = DajNazweTabeliGlownej();
                return string.IsNullOrEmpty(nazwaTabeliGlownej) ? DajNazweTabeli() : nazwaTabeliGlownej;
            }
        }

        /// <summary>
        /// A connection between the table with tested attribute and another table.
        /// </summary>
        public Zlaczenie Zlaczenie { get; set; }

        /// <summary>
        /// Pobiera listę filtrów kontroli
        /// </summary>
        public List<AttributeRelationshipsControlFilter> Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// Pobiera nazwę tabeli.
        /// </summary>
        /// <returns></returns>
        protected abstract string DajNazweTabeli();
        /// <summary>
        /// Pobiera nazwę tabeli głównej.
        /// </summary>
        /// <returns></returns>
        protected abstract string DajNazweTabeliGlownej();

        /// <summary>
        /// Pobiera tabelę.
        /// </summary>
        /// <returns></returns>
        protected abstract DataTable DajTabele();

        /// <inheritdoc />
        public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            DataTable dataTable = DajTabele();
            if (dataTable == null)
            {
                // A missing table ends the control with a not-critical unable-to-perform result
                // before any filter runs.
                NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, DajNazweTabeli(), controlResult);
                return;
            }

            if (Zlaczenie != null)
            {
                // The related table is looked up in DataSet by name, and both key attribute lists
                // are comma-separated strings split as written, so "a,b" gives the two names "a"
                // and "b".
                var manager =
                    new MenadzerPolaczenTabel(DataSet.Tables[Zlaczenie.NazwaTabeliPowiazanej], dataTable,
                                              Zlaczenie.NazwaAtrybutuZKluczemTabeliPowiazanej.Split(','),
                                              Zlaczenie.NazwaAtrybutuZKluczemObcym.Split(','));
                // The joined table replaces the original, so filter expressions can refer to
                // columns of the related table.
                dataTable = manager.PolaczTable();
            }

            VerifyAttributeRelationships(dataTable, controlResult);
        }

        private void VerifyAttributeRelationships(DataTable dataTable, ControlResult controlResult)
        {
            // Built once and shared by all filters; it turns each selected row into a CSV report
            // row using the configured column names.
            var dostawcaSczegolowRaportuTabelarycznego = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(
                DajNazweTabeli(), DajNazweTabeliGlownej(), NazwyAtrybutowDoRaportuCsv);
            // Cleared before the loop so an earlier abort does not stop this run; it is checked
            // after each filter.
            IsAborted = false;
            for (int i = 0; i < _filters.Count; i++)
            {
                AttributeRelationshipsControlFilter filter = _filters[i];
                DataRow[] wiersze;
                // A failure described in the filter's configured errors stops all remaining
                // filters, and the result then holds only that error message.
                if (!ZastosujFiltr(dataTable, filter, controlResult, out wiersze))
                {
                    return;
                }

                // Rows selected by a filter are the reported violations; a filter that selects
                // nothing adds nothing to the result.
                if (wiersze.Length != 0)
                {
                    // The top-level element carries the filter expression itself; AddPhrases later
                    // passes its value as format argument {0}.
                    var errorPhrase = new TextControlDataElement(filter.Contents);
                    controlResult.ControlDataElements.Add(errorPhrase);

                    TableControlDataElement tableControlDataElement =
                        CreateTableControlDataElement(wiersze, dataTable, filter.AppendReportColumns);
                    if (tableControlDataElement != null)
                    {
                        errorPhrase.ControlDataElements.Add(tableControlDataElement);
                    }

                    if (filter.ErrorPhrase != null)
                    {
                        // Nested as text so that AddPhrases finds it as the first nested
                        // TextControlDataElement and uses it as the phrase format.
                        errorPhrase.ControlDataElements.Add(new TextControlDataElement(filter.ErrorPhrase));
                    }

                    var szczegolyTabeli = new SzczegolyRaportuTabelarycznego();
                    szczegolyTabeli.Wiersze.AddRange(wiersze.Select(row => dostawcaSczegolowRaportuTabelarycznego.UtworzWiersz(row)));

                    errorPhrase.ControlDataElements.Add(szczegolyTabeli);
                }

                // The step index is zero-based: with three filters the notifications report 0, 1
                // and 2 out of 3.
                var progress = new ProgressEventArgs(i, _filters.Count);
                OnControlStepCompleted(progress);
                if (IsAborted)
                {
                    // An abort discards all findings collected so far, including those of earlier
                    // filters.
                    controlResult.Result = EControlResult.Aborted;
                    controlResult.ControlDataElements.Clear();
                    return;
                }
            }
        }

        /// <summary>
        /// Runs DataTable.Select with the filter expression; returns true with the matching rows,
        /// or false after writing a configured error message into the result.
        /// </summary>
        private static bool ZastosujFiltr(DataTable tabela, AttributeRelationshipsControlFilter filtr, ControlResult wynikKontroli,
                                          out DataRow[] wiersze)
        {
            try
            {
                wiersze = tabela.Select(filtr.Contents);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is matched by full type name against the filter's configured
                // errors, for example "System.Data.EvaluateException"; the first entry with that
                // name supplies the message.
                BladFiltraKontroli blad = filtr.Bledy.FirstOrDefault(b => b.TypBledu == ex.GetType().FullName);
                if (blad == null)
                {
                    // An exception type the filter does not describe propagates unchanged to the
                    // caller.
                    throw;
                }

                wynikKontroli.Result = EControlResult.UnableToPerform;
                wynikKontroli.ControlDataElements.Clear();
                wynikKontroli.ControlDataElements.Add(new TextControlDataElement(blad.WiadomoscBledu));

                // The out parameter must be assigned on every path; the caller returns on false
                // without reading it.
                wiersze = new DataRow[0];
                return false;
            }
        }

        /// <summary>
        /// Dodaje informacje do fraz interpretacji.
        /// </summary>
        /// <param name="interpretation"></param>
        /// <param name="controlDataElements"></param>
        protected virtual void AddPhrases(ControlResultInterpretation interpretation, List<ControlDataElement> controlDataElements)
        {
            // Only top-level text elements become phrases, each standing for one filter with
            // matching rows.
            foreach (ControlDataElement cde in controlDataElements)
            {
                if (cde is TextControlDataElement)
                {
                    TableControlDataElement tce = cde.ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
                    TextControlDataElement textElement = cde.ControlDataElements.OfType<TextControlDataElement>().FirstOrDefault();
                    string nazwaElementu = ((TextControlDataElement)cde).Value;

                    // Format precedence: the filter's own phrase, then the processor's
                    // ErrorPhrase, then the resource default; {0} receives the filter expression
                    // and {1} the table name.
                    string bladFormat;
                    if (textElement != null)
                    {
                        bladFormat = textElement.Value;
                    }
                    else if (ErrorPhrase != null)
                    {
                        bladFormat = ErrorPhrase;
                    }
                    else
                    {
                        bladFormat = Properties.Resources.BladZaleznosciAtrybutowych_Format;
                    }
                    var fraza = new ControlResultInterpretationPhrase(string.Format(bladFormat, nazwaElementu, DajNazweTabeli()));
                    if (tce != null)
                    {
                        // The phrase gets the table through CopyLimitedTable rather than the
                        // stored element itself.
                        fraza.RelatedControlDataElement = CopyLimitedTable(tce);
                    }
                    interpretation.Phrases.Add(fraza);
                }
            }
        }

        /// <inheritdoc />
        public void SetInterpretation(ControlResult controlResult)
        {
            // Success means the result holds no elements at all; a missing-table result holds its
            // message and so does not count as succeeded.
            bool succeded = controlResult.ControlDataElements.Count == 0;

            ControlResultInterpretation interpretation = ControlResultInterpretation.GetInterpretation(controlResult, succeded);

            // Phrases are built only for a performed control, so missing-table, configured-error
            // and aborted results get no per-filter phrases.
            if (controlResult.Result == EControlResult.Performed)
            {
                AddPhrases(interpretation, controlResult.ControlDataElements);
            }
            controlResult.Interpretation = interpretation;
        }

        /// <inheritdoc />
        protected override string GetDefaultName()
        {
            return string.Format(Properties.Resources.KontrolaZaleznosciAtrybutowych_Format, DajNazweTabeli());
        }

        /// <summary>
        /// Pobiera szczegóły raportu tabelarycznego.
        /// </summary>
        /// <param name="wynikKontroli">Wynik kontroli.</param>
        /// <returns>Szczegóły dotyczące raportu csv.</returns>
        public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            var szczegoly = new List<WierszRaportuTabelarycznego>();
            // Walks the tree built by VerifyAttributeRelationships and joins the report rows of
            // all filters in filter order; returns an empty list when nothing matched.
            foreach (TextControlDataElement controlDataElement in wynikKontroli.ControlDataElements.OfType<TextControlDataElement>())
            {
                foreach (SzczegolyRaportuTabelarycznego szczegolyRaportuTabelarycznego in
                    controlDataElement.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
                {
                    szczegoly.AddRange(szczegolyRaportuTabelarycznego.Wiersze);
                }
            }
            return szczegoly;
        }
    }
}
