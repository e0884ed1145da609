using System;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using System.Collections;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
  /// <summary>
  /// Procesor sterowania wykonujący podstawową weryfikację LDB.
  /// </summary>
  [DefinitionXmlSchemaTypeName("DataLotControlProcessor")]
  public class DataLotControlProcessor : FileSystemControlProcessorBase, IResultProcessor
  {
    [DefinitionXmlAttributeName("renderFullReport")]
    bool renderFullReport;
    [DefinitionXmlAttributeName("treatRedundantFilesAsError")]
    bool treatRedundantFilesAsError = true;


		/// <summary>
    /// Tworzy nowy procesor sterowania wykonujący podstawową weryfikację LDB.
		/// </summary>
		/// <param name="id">Unikalny identyfikator procesora sterowania.</param>
		public DataLotControlProcessor(string id) : base(id)
		{ }


    /// <summary>
    /// Tworzy nowy procesor sterowania wykonujący podstawową weryfikację LDB na podstawie definicji w XML.
    /// </summary>
    /// <param name="controlDefinitionElement">Sekcja XML.</param>
    public DataLotControlProcessor(XmlElement controlDefinitionElement)
      : base(controlDefinitionElement)
    {
    }


    /// <summary>
    /// Pobiera lub ustawia wartość informującą czy wyświetlać pełny raport 
    /// o wszystkich znalezionych błędach (<b>true</b>), czy jedynie ogólnikową informację 
    /// o istnieniu nieprawidłowości (<b>false</b>).
    /// </summary>
    public bool RenderFullReport
    {
      get { return this.renderFullReport; }
      set { this.renderFullReport = value; }
    }


    /// <summary>
    /// Pobiera lub ustawia wartość informującą czy uznawać pliki nadmiarowe 
    /// za błąd (<b>true</b>), czy jako OK (<b>false</b>).
    /// </summary>
    public bool TreatRedundantFilesAsError
    {
      get { return this.treatRedundantFilesAsError; }
      set { this.treatRedundantFilesAsError = value; }
    }


    /// <summary>
    /// Wykonuje podstawową weryfikację LDB.
    /// </summary>
    /// <param name="dataLotElement">Element LDB, dla którego wykonuje się sterowanie.</param>
    /// <param name="controlResult">Wynik sterowania.</param>
    public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
    {
      if (!(dataLotElement is DataLot))
        throw new ArgumentException(Resources.Ex_DataLotElementNotDataLot, "dataLotElement");

      // Cleared at the start, so an abort from an earlier run does not stop this one.
      IsAborted = false;
      DataLot dataLot = (DataLot)dataLotElement;
      // The handler is never detached. If the same processor runs the same data lot again, it
      // subscribes again, and each step is reported twice.
      dataLot.FileValidated += dataLot_FileValidated;

      MultifileValidationResultCollection validationResults = ((DataLot)dataLotElement).ValidateFiles();

      // A null result means validation was aborted. Any partial data is dropped, so the result
      // holds nothing.
      if (validationResults == null)
      {
        controlResult.ControlDataElements.Clear();
        controlResult.Result = EControlResult.Aborted;
        return;
      }

      foreach (MultifileValidationResult validationResult in validationResults)
        controlResult.ControlDataElements.Add(validationResult);
    }

    void dataLot_FileValidated(object sender, FileValidatedEventArgs e)
    {
      OnControlStepCompleted(e);

      // Abort is requested between files, after each step is reported, so one file may finish
      // after abort is asked for.
      if (IsAborted)
        ((DataLot)sender).AbortValidation();
    }


    /// <summary>
    /// Dokonuje interpretacji wyniku sterowania.
    /// </summary>
    /// <param name="controlResult">Wynik sterowania oczekujący na interpretację.</param>
    public void SetInterpretation(ControlResult controlResult)
    {
      bool ok = true;
      ArrayList phrases = new ArrayList();

      foreach (ControlDataElement controlDataElement in controlResult.ControlDataElements)
      {
        MultifileValidationResult multifileValidationResult = controlDataElement as MultifileValidationResult;
        if (multifileValidationResult == null) continue;

        // A missing optional file never counts as an error. A redundant file counts only when
        // treatRedundantFilesAsError is set.
        bool errorOccurred = (multifileValidationResult.FileValidationResult == FileValidationResult.FileDoesNotExist ||
          multifileValidationResult.FileValidationResult == FileValidationResult.IncorrectFormat ||
          multifileValidationResult.FileValidationResult == FileValidationResult.FileIsRedundant && this.treatRedundantFilesAsError);

        if (errorOccurred)
          ok = false;

        // Errors are always listed. Non-errors are listed only for a full report.
        if (errorOccurred || this.renderFullReport)
          phrases.Add(multifileValidationResult.GetFullDescription(controlResult.DataLotElement.GetDataLot().RootPath));
  
      }
      // The interpretation is built from the overall flag first, and the phrases are added after
      // it.
      ControlResultInterpretation interpretation = ControlResultInterpretation.GetInterpretation(controlResult, ok);
      foreach (string phrase in phrases)
        interpretation.Phrases.Add(new ControlResultInterpretationPhrase(phrase));
      controlResult.Interpretation = interpretation;
    }


    /// <summary>
    /// Pobiera domyślną nazwę procesora (np. gdy właściwość <see cref="ControlProcessorBase.Name"/> wynosi <b>null</b>).
    /// </summary>
    /// <returns></returns>
    protected override string GetDefaultName()
    {
      return Resources.DataLotControl;
    }

  }
}
