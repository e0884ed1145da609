/*
 * Builds one XML report from a list of control results. GenerateReport checks its arguments and
 * writes report-level attributes for the title, time, data lot and template variant. It then calls
 * CreateControlResultNode for each result. Each result node carries processor, executor, element
 * and result attributes, then one Phrase child per interpretation phrase, and last the control
 * data node, which ControlDataNodeCreated subscribers may alter or replace before it is appended.
 * Title is read anew on every GenerateReport call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    /// <summary>
    /// Tworzy raport XML z listy wyników sterowania: element ControlReport z jednym elementem
    /// ControlResult na wynik, w kolejności listy.
    /// </summary>
    public class ControlResultReportGenerator
    {
        /// <summary>
        /// Starts as the default title from the resources and is used until Title is assigned.
        /// </summary>
        private string title = Resources.ControlResultReportDefaultTitle;

        /// <summary>
        /// Pobiera lub ustawia tytuł raportu.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Zdarzenie wyzwalane dla węzła danych sterowania każdego wyniku, zanim trafi do raportu;
        /// obsługa może zmienić węzeł albo podać inny.
        /// </summary>
        public event EventHandler<ControlDataNodeCreatedEventArgs> ControlDataNodeCreated;

        protected virtual void OnControlDataNodeCreated(ControlDataNodeCreatedEventArgs e)
        {
            // Copying the delegate to a local before the null check keeps a handler removed on
            // another thread, between the check and the call, from causing a call on null.
            EventHandler<ControlDataNodeCreatedEventArgs> handler = ControlDataNodeCreated;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Tworzy raport wyników sterowania.
        /// </summary>
        /// <param name="controlResults">Wyniki sterowania</param>
        /// <param name="dataLot">Sprawdzona partia danych</param>
        /// <param name="variant">Wariant szablonu sterowania, według którego sprawdzono dane</param>
        /// <returns>Dokument raportu</returns>
        public XmlDocument GenerateReport(List<ControlResult> controlResults, DataLot dataLot, ControlTemplateVariant variant)
        {
            // All three arguments are required. An empty controlResults list still yields a
            // document with the ControlReport element and its attributes, but no ControlResult
            // children.
            if (controlResults == null)
                throw new ArgumentNullException("controlResults");
            if (dataLot == null)
                throw new ArgumentNullException("dataLot");
            if (variant == null)
                throw new ArgumentNullException("variant");

            XmlDocument reportDocument = new XmlDocument();
            XmlElement reportNode = reportDocument.CreateElement("ControlReport");
            reportDocument.AppendChild(reportNode);
            reportNode.SetAttribute("title", title);
            // Local time in a fixed pattern with the invariant culture, so the attribute has the
            // same form whatever the current culture is.
            reportNode.SetAttribute("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            reportNode.SetAttribute("dataLotKey", dataLot.Key);
            reportNode.SetAttribute("dataLotPath", dataLot.RootPath);
            // Template name and version come from the variant's parent. A variant without a parent
            // gives a report without these two attributes, while the variant name is still
            // written.
            if (variant.Parent != null)
            {
                reportNode.SetAttribute("template", variant.Parent.Name);
                reportNode.SetAttribute("templateVersion", variant.Parent.Version);
            }
            reportNode.SetAttribute("variant", variant.Name);

            foreach (ControlResult controlResult in controlResults)
                reportNode.AppendChild(CreateControlResultNode(reportDocument, controlResult));

            return reportDocument;
        }

        /// <summary>
        /// Optional attributes (executor, interpretation) are omitted, not written empty, when
        /// their source is null, so readers must test for their presence.
        /// </summary>
        private XmlElement CreateControlResultNode(XmlDocument reportDocument, ControlResult controlResult)
        {
            ControlProcessorBase controlProcessor = controlResult.ControlProcessor;
            XmlElement resultNode = reportDocument.CreateElement("ControlResult");
            resultNode.SetAttribute("id", controlProcessor.Id);
            resultNode.SetAttribute("name", controlProcessor.Name);
            if (controlProcessor.Parent != null)
            {
                resultNode.SetAttribute("executorId", controlProcessor.Parent.Id);
                resultNode.SetAttribute("executorName", controlProcessor.Parent.Name);
            }
            resultNode.SetAttribute("element", controlResult.DataLotElement.ElementPath);
            // Result and Interpretation are written through ToString, so the attribute holds their
            // default text form.
            resultNode.SetAttribute("result", controlResult.Result.ToString());
            resultNode.SetAttribute("resultDescription", controlResult.ResultDescription);

            ControlResultInterpretation interpretation = controlResult.Interpretation;
            if (interpretation != null)
            {
                resultNode.SetAttribute("interpretation", interpretation.Interpretation.ToString());
                resultNode.SetAttribute("interpretationDescription", interpretation.InterpretationDescription);
                resultNode.SetAttribute("summary", interpretation.Summary);
                foreach (ControlResultInterpretationPhrase phrase in interpretation.Phrases)
                {
                    XmlElement phraseNode = reportDocument.CreateElement("Phrase");
                    phraseNode.SetAttribute("text", phrase.Text);
                    // A phrase without a related element becomes a Phrase node holding only the
                    // text attribute.
                    if (phrase.RelatedControlDataElement != null)
                        phraseNode.AppendChild(phrase.RelatedControlDataElement.CreateControlResultReportNode(reportDocument));
                    resultNode.AppendChild(phraseNode);
                }
            }

            // The handler may replace the node; the one it leaves in the arguments is the one used.
            ControlDataNodeCreatedEventArgs args = new ControlDataNodeCreatedEventArgs(controlResult,
                controlProcessor.CreateControlDataNode(reportDocument, controlResult), reportDocument);
            OnControlDataNodeCreated(args);
            // A null node, whether the processor returned it or a handler left it, leaves the
            // result node without control data.
            if (args.ControlDataNode != null)
                resultNode.AppendChild(args.ControlDataNode);

            return resultNode;
        }
    }
}
