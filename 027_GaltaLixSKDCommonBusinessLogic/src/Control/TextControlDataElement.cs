using System;
using System.Xml;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    /// <summary>
    /// Tekstowy element danych sterowania, np. komunikat o błędzie.
    /// </summary>
    public class TextControlDataElement : ControlDataElement
    {
        private readonly string value;

        public TextControlDataElement(string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            this.value = value;
        }

        public string Value
        {
            get { return value; }
        }

        /// <summary>
        /// Element Text z wartością jako treścią.
        /// </summary>
        protected override XmlNode CreateReportNode(XmlDocument reportDocument)
        {
            XmlElement textNode = reportDocument.CreateElement("Text");
            textNode.AppendChild(reportDocument.CreateTextNode(value));
            return textNode;
        }
    }
}
