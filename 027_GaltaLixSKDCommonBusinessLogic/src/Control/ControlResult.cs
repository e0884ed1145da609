using System;
using System.Collections.Generic;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
	/// <summary>
	/// Wynik przeprowadzenia sterowania.
	/// </summary>
	public class ControlResult
	{
        /// <summary>
        /// Procesor sterowania, który wykorzystano do przeprowadzenia procesu sterowania.
        /// </summary>
        ControlProcessorBase controlProcessor;
        /// <summary>
        /// Element LDB, dla którego przeprowadzono sterowanie.
        /// </summary>
        DataLotElementBase dataLotElement;
        /// <summary>
        /// Kolekcja elementów danych, otrzymanych w wyniku sterowania.
        /// </summary>
        List<ControlDataElement> controlDataElements = new List<ControlDataElement>();
        /// <summary>
        /// Wynik przeprowadzenia sterowania.
        /// </summary>
        EControlResult result;
        /// <summary>
        /// Interpretacja wyniku.
        /// </summary>
        ControlResultInterpretation interpretation;
        /// <summary>
        /// Unikalny identyfikator wyniku sterowania.
        /// </summary>
        long? id = null;


		/// <summary>
        /// Tworzy nowy obiekt wyniku sterowania.
		/// </summary>
        /// <param name="controlProcessor">Procesor sterowania, który wykorzystano do przeprowadzenia procesu sterowania.</param>
		/// <param name="dataLotElement">Element LDB, dla którego przeprowadzono sterowanie.</param>
        public ControlResult(ControlProcessorBase controlProcessor, DataLotElementBase dataLotElement)
		{
            // Both references are required for the whole lifetime. DataLotElement cannot be reset
            // to null later, and ControlProcessor has no setter.
            if (controlProcessor == null)
                throw new ArgumentNullException("controlProcessor");
            if (dataLotElement == null)
                throw new ArgumentNullException("dataLotElement");

            this.controlProcessor = controlProcessor;
            this.dataLotElement = dataLotElement;
            // A new result starts as Performed. Processors downgrade it, for example to Aborted.
            this.result = EControlResult.Performed;
		}


        /// <summary>
        /// Pobiera procesor sterowania, który wykorzystano do przeprowadzenia procesu sterowania.
        /// </summary>
        public ControlProcessorBase ControlProcessor
        {
            get { return controlProcessor; }
        }


        /// <summary>
        /// Pobiera lub ustawia element LDB, dla którego przeprowadzono sterowanie.
        /// </summary>
        public DataLotElementBase DataLotElement
        {
            get { return this.dataLotElement; }
            set
            {
                if (value == null)
                    throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
                dataLotElement = value;
            }
        }


        /// <summary>
        /// Pobiera lub ustawia wynik sterowania.
        /// </summary>
        public EControlResult Result
        {
            get { return this.result; }
            set { this.result = value; }
        }


        /// <summary>
        /// Pobiera wynik sterowania w postaci tekstowej.
        /// </summary>
        public string ResultDescription
        {
            get
            {
                switch (result)
                {
                    case EControlResult.Performed:
                        return Resources.EControlResult_Performed;
                    case EControlResult.UnableToPerform:
                    // Both unable-to-perform variants share one description, so the not-critical
                    // flag does not show in the text.
                    case EControlResult.UnableToPerform_NotCritical:
                        return Resources.EControlResult_UnableToPerform;
                    case EControlResult.Aborted:
                        return Resources.EControlResult_Aborted;
                }
                return null;
            }
        }


        /// <summary>
        /// Pobiera kolekcję elementów danych, otrzymanych w wyniku sterowania.
        /// </summary>
        public List<ControlDataElement> ControlDataElements
        {
            get { return controlDataElements; }
        }


        /// <summary>
        /// Pobiera lub ustawia interpretację wyniku.
        /// </summary>
        public ControlResultInterpretation Interpretation
        {
            get { return interpretation; }
            set
            {
                // Only an interpretation built for this same result may be attached. Null is
                // allowed, to clear it.
                if (value != null && value.ControlResult != this)
                    throw new ArgumentException(Resources.Ex_WrongInterpretation);
                interpretation = value;
            }
        }


        /// <summary>
        /// Null means the result has no identifier assigned yet.
        /// </summary>
        public long? Id { get { return id; } set { id = value; } }
	}
}
