using System;
using System.Collections.Generic;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
	/// <summary>
	/// Interpretacja wyniku procesu sterowania.
	/// </summary>
	public class ControlResultInterpretation
	{
		/// <summary>
		/// Wynik przeprowadzenia sterowania do interpretacji.
		/// </summary>
		ControlResult controlResult;
		/// <summary>
		/// Stan interpretacji wyniku (OK / Nie OK).
		/// </summary>
		EControlResultInterpretation interpretation;
		/// <summary>
		/// Podsumowanie interpretacji (krótki opis).
		/// </summary>
		string summary;
		/// <summary>
		/// Lista wypowiedzi zawartych w interpretacji wyniku sterowania.
		/// </summary>
		List<ControlResultInterpretationPhrase> phrases = new List<ControlResultInterpretationPhrase>();


		/// <summary>
		/// Tworzy nowy obiekt interpretacji wyniku.
		/// </summary>
		/// <param name="controlResult">Wynik przeprowadzenia sterowania do interpretacji.</param>
		public ControlResultInterpretation(ControlResult controlResult)
		{
            if (controlResult == null)
                throw new ArgumentNullException("controlResult");
            // A result can carry only one interpretation, so building a second one for the same
            // result is refused.
            if (controlResult.Interpretation != null)
                throw new ArgumentException(Resources.Ex_ResultAlreadyInterpretated, "controlResult");

            this.controlResult = controlResult;
            // Positive is only the starting state. The static factories overwrite it.
            this.interpretation = EControlResultInterpretation.Positive;
		}


        #region Właściwości

        /// <summary>
        /// Pobiera wynik przeprowadzenia sterowania do interpretacji.
        /// </summary>
        public ControlResult ControlResult
        {
            get { return this.controlResult; }
        }


        /// <summary>
        /// Pobiera lub ustawia wartość interpretacji wyniku.
        /// </summary>
        public EControlResultInterpretation Interpretation
        {
            get { return this.interpretation; }
            set { this.interpretation = value; }
        }


        /// <summary>
        /// Pobiera lub ustawia podsumowanie interpretacji (krótki opis).
        /// </summary>
        public string Summary
        {
            get { return this.summary; }
            set { this.summary = value; }
        }


        /// <summary>
        /// Pobiera opis interpretacji wyniku (tj. status: pozytywny/negatywny/zwraca uwagę/wystąpił błąd).
        /// </summary>
        public string InterpretationDescription
        {
            get
            {
                switch (this.interpretation)
                {
                    case EControlResultInterpretation.Positive:
                        return Resources.EControlResultInterpretation_Positive;
                    case EControlResultInterpretation.Negative:
                        return Resources.EControlResultInterpretation_Negative;
                    case EControlResultInterpretation.Notice:
                        return Resources.EControlResultInterpretation_Notice;
                    case EControlResultInterpretation.SystemNotice:
                        return Resources.EControlResultInterpretation_SystemNotice;
                    default:
                        // Any value outside the four known states gives null, not an exception.
                        return null;
                }
            }
        }


        /// <summary>
        /// Pobiera kolekcję wypowiedzi zawartych w interpretacji wyniku sterowania.
        /// </summary>
        public List<ControlResultInterpretationPhrase> Phrases
        {
            get { return this.phrases; }
        }

        #endregion


        #region Metody statyczne

        /// <summary>
        /// Pobiera domyślną interpretację wyniku, zakładając, że interpretacja pozytywna 
        /// oraz w przypadku powodzenia generująca notyfikację. W przypadku wystąpienia 
        /// błędu - interpretacja negatywna.
        /// </summary>
        /// <param name="controlResult">Wynik przeprowadzenia sterowania.</param>
        /// <param name="positive">Określa, czy pożądany wynik sterowania to powodzenie czy porażka.</param>
        /// <returns></returns>
        public static ControlResultInterpretation GetInterpretation(ControlResult controlResult, bool positive)
        {
            if (controlResult == null)
                throw new ArgumentNullException("controlResult");

            ControlProcessorBase controlProcessor = controlResult.ControlProcessor;
            bool successCausesNotice = false;
            bool errorCausesNotice = false;

            if (controlProcessor != null)
            {
                successCausesNotice = controlProcessor.SuccessCausesNotice;
                errorCausesNotice = controlProcessor.ErrorCausesNotice;
            }

            // The notice flags win over the plain outcome. For example, a positive outcome from a
            // processor with SuccessCausesNotice set becomes Notice, not Positive. Without a
            // processor, both flags stay false.
            if (positive && successCausesNotice != false || !positive && errorCausesNotice != false)
                return GetInterpretation(controlResult, EControlResultInterpretation.Notice);

            if (positive)
                return GetInterpretation(controlResult, EControlResultInterpretation.Positive);
            else return GetInterpretation(controlResult, EControlResultInterpretation.Negative);
        }


		/// <summary>
		/// Pobiera domyślną interpretację wyniku, zakładając, że interpretacja jest zgodna 
		/// z parametrem wejściowym.
		/// </summary>
		/// <param name="controlResult">Wynik przeprowadzenia sterowania.</param>
		/// <param name="interpretationStatus">Interpretacja wyniku.</param>
		/// <returns></returns>
		public static ControlResultInterpretation GetInterpretation(ControlResult controlResult, EControlResultInterpretation interpretationStatus)
		{
            if (controlResult == null)
                throw new ArgumentNullException("controlResult");

			// The new interpretation is not attached to controlResult here. The caller must assign
			// it to ControlResult.Interpretation.
			ControlResultInterpretation interpretation = new ControlResultInterpretation(controlResult);

            // The requested status applies only to a performed control. Every other result is
            // forced to SystemNotice, whatever status was asked for.
            if (controlResult.Result == EControlResult.Performed)
            {
                // przyjmujemy, że interpretacja ma status zgodny z parametrem (default)
                interpretation.Interpretation = interpretationStatus;

                switch (interpretationStatus)
                {
                    case EControlResultInterpretation.Positive:
                        interpretation.Summary = Resources.ControlResultIsPositive;
                        break;
                    case EControlResultInterpretation.Negative:
                        interpretation.Summary = Resources.ControlResultIsNegative;
                        break;
                    case EControlResultInterpretation.Notice:
                        // Writes the field directly. This has the same effect as the property,
                        // whose setter has no checks.
                        interpretation.summary = Resources.ControlResultRequiresAttention;
                        break;
                    case EControlResultInterpretation.SystemNotice:
                        interpretation.Summary = Resources.ErrorOccurredDuringControl;
                        break;
                }
            }
            else
            {
                interpretation.Interpretation = EControlResultInterpretation.SystemNotice;
                if (controlResult.Result == EControlResult.Aborted)
                    interpretation.summary = Resources.EControlResult_Aborted;
                else interpretation.Summary = Resources.ErrorOccurredDuringControl;

               // Only the first data element is looked at, and only if it is text. That text
               // becomes the single phrase explaining the failure.
               if (controlResult.ControlDataElements.Count > 0)
               {
                   TextControlDataElement textControlDataElement = controlResult.ControlDataElements[0] as TextControlDataElement;
                   if (textControlDataElement != null)
                       interpretation.Phrases.Add(new ControlResultInterpretationPhrase(textControlDataElement.Value));
               }
            }

			return interpretation;
		}


        /// <summary>
        /// Pobiera podsumowanie interpretacji (krótki opis), w zależności od podanego stanu interpretacji.
        /// </summary>
        /// <param name="interpretationStatus">Stan interpretacji.</param>
        /// <returns></returns>
        public static string GetDefaultSummary(EControlResultInterpretation interpretationStatus)
        {
            // Same summaries as GetInterpretation uses for a performed control. It returns null
            // for any unknown status.
            switch (interpretationStatus)
            {
                case EControlResultInterpretation.Negative:
                    return Resources.ControlResultIsNegative;
                case EControlResultInterpretation.Notice:
                    return Resources.ControlResultRequiresAttention;
                case EControlResultInterpretation.Positive:
                    return Resources.ControlResultIsPositive;
                case EControlResultInterpretation.SystemNotice:
                    return Resources.ErrorOccurredDuringControl;
                default:
                    return null;
            }
        }


        #endregion
    }
}
