/*
 * Pairs a required text with an optional data element. ControlResultReportGenerator writes the
 * text into a Phrase node and appends the element's report tree beneath it when one is set.
 */
using System;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    /// <summary>
    /// Wypowiedź interpretacji wyniku sterowania, z opcjonalnym powiązanym elementem danych
    /// (np. tabelą błędnych obiektów).
    /// </summary>
    public class ControlResultInterpretationPhrase
    {
        private readonly string text;
        private ControlDataElement relatedControlDataElement;

        /// <summary>
        /// Rejecting null here means Text is never null when written as an attribute.
        /// </summary>
        public ControlResultInterpretationPhrase(string text)
        {
            if (text == null)
                throw new ArgumentNullException("text");
            this.text = text;
        }

        public string Text
        {
            get { return text; }
        }

        public ControlDataElement RelatedControlDataElement
        {
            get { return relatedControlDataElement; }
            set { relatedControlDataElement = value; }
        }
    }
}
