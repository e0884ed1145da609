/*
 * Computes an MD5 digest of each file listed in the data lot element's definition and records each
 * one as a text entry: the file name, a colon and a space, then the digest in lowercase hex. The
 * report element and the tabular details both read those entries back. The report copies them as
 * child nodes only when the control was performed, and the table splits each entry at the colon to
 * keep only the digest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using System.IO;
using System.Xml;
using JALLANIA.Kontrole.Properties;


namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Obliczenie funkcji skrótu pliku (klasa <see cref="FileSystemControlProcessorBase"/>).
  /// </summary>
  [DefinitionXmlSchemaTypeName("SkrotPliku")]
  public class SkrotPliku : FileSystemControlProcessorBase, IDostawcaSzczegolowRaportuTabelarycznego
  {
    /// <summary>
    /// Inicjuje nowy obiekt.
    /// </summary>
    /// <param name="id">Niepowtarzalny wewnątrz definicji typu danych identyfikator.</param>
    public SkrotPliku(string id)
      : base(id)
    {
    }

    /// <summary>
    /// Inicjuje nowy obiekt.
    /// </summary>
    /// <param name="controlProcessorDefinitionElement">Element <c>xml</c> definicji przetwarzania kontroli <see cref="FileSystemControlProcessorBase"/>.</param>
    public SkrotPliku(XmlElement controlProcessorDefinitionElement)
      : base(controlProcessorDefinitionElement)
    {
    }

    protected override string GetDefaultName()
    {
      return Resources.SkrotPliku;
    }

    public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
    {
      // One MD5 instance is created per call and reused for every file in the loop.
      var algorytmSkrotu = HashAlgorithm.Create("MD5");
      foreach (var multifile in dataLotElement.Definition.Multifiles)
      {
        var path = multifile.TranslatePath(dataLotElement);
        // The using block closes each file before the next one is opened.
        using (var fileStream = File.OpenRead(path))
        {
          var wartoscSkrotu = algorytmSkrotu.ComputeHash(fileStream);
          var sb = new StringBuilder();
          sb.AppendFormat("{0}: ", Path.GetFileName(path));
          foreach (var bajt in wartoscSkrotu)
          {
            // Each byte becomes two lowercase hex digits, e.g. 10 gives 0a, so a 16-byte MD5
            // digest yields 32 characters.
            sb.AppendFormat("{0:x2}", bajt);
          }
          var controlDataElement = new TextControlDataElement(sb.ToString());
          controlResult.ControlDataElements.Add(controlDataElement);
        }
      }
    }

    protected override XmlElement CreateControlDataElement(XmlDocument reportDocument, ControlResult controlResult)
    {
      // Without a performed result no ControlData element is produced and the method returns null.
      if (controlResult.Result != EControlResult.Performed)
      {
        return null;
      }
      var controlResultSummaryNode = reportDocument.CreateElement("ControlData");
      foreach (var controlDataElement in controlResult.ControlDataElements.OfType<TextControlDataElement>())
      {
        controlResultSummaryNode.AppendChild(controlDataElement.CreateControlResultReportNode(reportDocument));
      }
      return controlResultSummaryNode;
    }

    /// <summary>
    /// Pobiera szczegóły wyniku kontroli <see cref="SkrotPliku"/> w postaci tabelarycznej.
    /// </summary>
    /// <param name="wynikKontroli"><see cref="ControlResult.ControlDataElements"/> zawierający obiekty <see cref="TextControlDataElement"/>.</param>
    /// <returns>Szczegóły wyniku kontroli.</returns>
    public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
    {
      var szczegoly = new List<WierszRaportuTabelarycznego>();
      foreach (var deWejsciowy in wynikKontroli.ControlDataElements.OfType<TextControlDataElement>())
      {
        var param = deWejsciowy.Value.Split(':');
        // Only entries that split into exactly two parts become rows. For "a.gml: ab12" the parts
        // are "a.gml" and " ab12", and the trimmed second part is kept. A name containing another
        // colon gives three parts, so that entry is skipped.
        if (param.Length == 2)
        {
          szczegoly.Add(new WierszRaportuTabelarycznego() { DodatkoweInformacje = param[1].Trim() });
        }
      }
      return szczegoly;
    }
  }
}
