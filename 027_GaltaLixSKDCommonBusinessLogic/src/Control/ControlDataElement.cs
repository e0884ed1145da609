using System.Collections.Generic;
using System.Xml;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    /// <summary>
    /// Element danych otrzymany w wyniku sterowania; może zawierać elementy podrzędne.
    /// </summary>
    public abstract class ControlDataElement
    {
        private readonly List<ControlDataElement> controlDataElements = new List<ControlDataElement>();

        /// <summary>
        /// Pobiera kolekcję elementów podrzędnych.
        /// </summary>
        public List<ControlDataElement> ControlDataElements
        {
            get { return controlDataElements; }
        }

        /// <summary>
        /// Tworzy węzeł raportu dla tego elementu, z węzłami elementów podrzędnych w kolejności listy.
        /// </summary>
        public XmlNode CreateControlResultReportNode(XmlDocument reportDocument)
        {
            XmlNode node = CreateReportNode(reportDocument);
            foreach (ControlDataElement controlDataElement in controlDataElements)
                node.AppendChild(controlDataElement.CreateControlResultReportNode(reportDocument));
            return node;
        }

        /// <summary>
        /// Tworzy węzeł raportu samego elementu; domyślnie pusty element ControlData.
        /// </summary>
        protected virtual XmlNode CreateReportNode(XmlDocument reportDocument)
        {
            return reportDocument.CreateElement("ControlData");
        }
    }
}
