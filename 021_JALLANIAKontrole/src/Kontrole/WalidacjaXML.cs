/*
 * Validates each file of a data lot element against an XSD schema whose path comes from
 * configuration. For each file with errors it adds one text entry named after the file, holding
 * one validation-result child per error; files without errors add nothing. SetInterpretation and
 * DajSzczegoly both walk this two-level structure, one turning each error into a phrase, the other
 * into a table row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALLANIA.Kontrole.Wspolne;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using System.Xml;
using System.IO;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Walidacja XML.
  /// </summary>
  [DefinitionXmlSchemaTypeName("WalidacjaXML")]
  public class WalidacjaXml : FileSystemControlProcessorBase, IResultProcessor, IDostawcaSzczegolowRaportuTabelarycznego, IKontrolaSkladni
  {
    /// <summary>
    /// Ścieżka do pliku <c>xsd</c>.
    /// </summary>
    [DefinitionXmlAttributeName("xsd", Required = true)]
    private string _sciezkaDoPlikuXsd;

    /// <summary>
    /// Tworzy nowy obiekt.
    /// </summary>
    /// <param name="id">Niepowtarzalny wewnątrz definicji typu danych identyfikator.</param>
    /// <param name="sciezkaDoPlikuXsd">Ścieżka do pliku <c>xsd</c>.</param>
    public WalidacjaXml(string id, string sciezkaDoPlikuXsd)
      : base(id)
    {
      // Null and empty are both rejected with ArgumentNullException, and the SciezkaDoPlikuXsd
      // setter applies the same rule; the XML constructor sets nothing here itself.
      if (string.IsNullOrEmpty(sciezkaDoPlikuXsd))
      {
        throw new ArgumentNullException("sciezkaDoPlikuXsd");
      }
      _sciezkaDoPlikuXsd = sciezkaDoPlikuXsd;
    }

    /// <summary>
    /// Tworzy nową instancję na podstawie konfiguracji w podanym elemencie
    /// </summary>
    /// <param name="controlProcessorDefinitionElement">Element <c>xml</c> definicji przetwarzania kontroli</param>
    public WalidacjaXml(XmlElement controlProcessorDefinitionElement)
      : base(controlProcessorDefinitionElement)
    {
    }

    /// <summary>
    /// Ścieżka do pliku <c>xsd</c>.
    /// </summary>
    public string SciezkaDoPlikuXsd
    {
      get { return _sciezkaDoPlikuXsd; }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("value");
        }
        _sciezkaDoPlikuXsd = value;
      }
    }

    protected override string GetDefaultName()
    {
      return Properties.Resources.WalidacjaXml;
    }

    public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
    {
      foreach (var multifile in dataLotElement.Definition.Multifiles)
      {
        var path = multifile.TranslatePath(dataLotElement);
        // The configured XSD path goes through the element's Translate before use, as each file
        // path goes through TranslatePath. A new validator is built for each file.
        var xsd = dataLotElement.Translate(SciezkaDoPlikuXsd);
        var walidatorXml = new WalidatorXml(path, new string[] { xsd });
        // Keyed by host name, these entries point schema references to local subdirectories under
        // the application's xsd folder.
        walidatorXml.Mapowania["schemas.opengis.net"] = ApplicationLocationProvider.GetSubDirectoryPath("xsd", "schemas.opengis.net");
        walidatorXml.Mapowania["www.w3.org"] = ApplicationLocationProvider.GetSubDirectoryPath("xsd", "www.w3.org");
        walidatorXml.Waliduj();
        // Only files with at least one error add an entry, so a clean run leaves the list empty,
        // which SetInterpretation treats as success.
        if (walidatorXml.Bledy.Count > 0)
        {
          var controlDataElement = new TextControlDataElement(Path.GetFileName(path));
          controlDataElement.ControlDataElements.AddRange(walidatorXml.Bledy.Select(blad => new WynikWalidacjiXml { Blad = blad }));
          controlResult.ControlDataElements.Add(controlDataElement);
        }
      }
    }

    public void SetInterpretation(ControlResult controlResult)
    {
      // Each entry stands for a file with errors, so the result counts as correct only when no
      // entry was added.
      var alright = (controlResult.ControlDataElements.Count == 0);
      var controlResultInterpretation = ControlResultInterpretation.GetInterpretation(controlResult, alright);
      // Phrases are added only for a performed control; in any other state the interpretation from
      // GetInterpretation is stored without them.
      if (controlResult.Result == EControlResult.Performed)
      {
        foreach (var controlDataElement in controlResult.ControlDataElements.OfType<TextControlDataElement>())
        {
          foreach (var controlDataElement2 in controlDataElement.ControlDataElements.OfType<WynikWalidacjiXml>())
          {
            var blad = controlDataElement2.Blad;
            // Arguments go in the order file name, line number, position in line, message, so the
            // format resource must place placeholders 0 to 3 to match.
            var controlResultInterpretationPhrase = new ControlResultInterpretationPhrase(string.Format(Properties.Resources.BladXml_Format,
              controlDataElement.Value, blad.NumerLinii, blad.PozycjaWLinii, blad.Blad));
            controlResultInterpretation.Phrases.Add(controlResultInterpretationPhrase);
          }
        }
      }
      controlResult.Interpretation = controlResultInterpretation;
    }

    /// <summary>
    /// Pobiera szczegóły wyniku kontroli <see cref="WalidacjaXml"/> w postaci tabelarycznej.
    /// </summary>
    /// <param name="wynikKontroli"><see cref="ControlResult.ControlDataElements"/> zawierający obiekty <see cref="WynikWalidacjiXml"/>.</param>
    /// <returns>Szczegóły wyniku kontroli.</returns>
    public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
    {
      var szczegoly = new List<WierszRaportuTabelarycznego>();
      foreach (var deWejsciowy in wynikKontroli.ControlDataElements.OfType<TextControlDataElement>())
      {
        foreach (var wynikWalidacji in deWejsciowy.ControlDataElements.OfType<WynikWalidacjiXml>())
        {
          var blad = wynikWalidacji.Blad;
          // The CSV format takes the message first, then line and position, which is a different
          // order from BladXml_Format.
          var dodatkowaInformacja = string.Format(Properties.Resources.BladXml_Csv_Format, blad.Blad, blad.NumerLinii, blad.PozycjaWLinii);
          // The row takes its object identity from the error itself; the file name of the parent
          // entry is not copied into it.
          szczegoly.Add(new WierszRaportuTabelarycznego() { RodzajObiektu = blad.RodzajObiektu, PrzestrzenNazw = blad.PrzestrzenNazw, LokalnyId = blad.LokalnyId, IdWersji = blad.IdWersji, DodatkoweInformacje = dodatkowaInformacja });
        }
      }
      return szczegoly;
    }
  }
}
