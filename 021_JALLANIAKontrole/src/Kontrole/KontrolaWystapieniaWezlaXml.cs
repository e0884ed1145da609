using System;
using System.Collections.Generic;
using System.Linq;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using System.Xml;
using System.IO;
using JALLANIA.Kontrole.Properties;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Kontrola wystąpienia węzła XML.
  /// </summary>
  [DefinitionXmlSchemaTypeName("KontrolaWystapieniaWezlaXml")]
  public class KontrolaWystapieniaWezlaXml : FileSystemControlProcessorBase, IResultProcessor, IKontrolaSkladni
  {
    /// <summary>
    /// Wyrażenie XPath określające jednoznacznie węzeł poszukiwany w pliku XML.
    /// </summary>
    [DefinitionXmlAttributeName("xpath", Required = true)]
    private string _xpath;

    /// <summary>
    /// Definicje przestrzeni nazw używanych do prefiksowania elementów i atrybutów w wyrażeniu XPath.
    /// </summary>
    private readonly List<DefinicjaPrzestrzeniNazwXml> _definicjePrzestrzeniNazwXml = new List<DefinicjaPrzestrzeniNazwXml>();

    /// <summary>
    /// Tworzy nowy obiekt.
    /// </summary>
    /// <param name="id">Identyfikator kontroli.</param>
    /// <param name="xpath">Wyrażenie XPath określające jednoznacznie węzeł poszukiwany w pliku XML.</param>
    public KontrolaWystapieniaWezlaXml(string id, string xpath)
      : base(id)
    {
      // An empty XPath is rejected here as well as null, so the constructor and the setter keep
      // the same rule; the exception type is ArgumentNullException in both cases.
      if (string.IsNullOrEmpty(xpath))
      {
        throw new ArgumentNullException("xpath");
      }
      _xpath = xpath;
    }

    /// <summary>
    /// Tworzy i inicjuje nowy obiekt.
    /// </summary>
    /// <param name="controlProcessorDefinitionElement">Element <c>xml</c> definicji przetwarzania kontroli.</param>
    public KontrolaWystapieniaWezlaXml(XmlElement controlProcessorDefinitionElement)
      : base(controlProcessorDefinitionElement)
    {
      // Every child element of the definition is read as a namespace definition, in document
      // order; a child that is not one fails inside the DefinicjaPrzestrzeniNazwXml constructor.
      foreach (var childXmlElement in controlProcessorDefinitionElement.ChildNodes.OfType<XmlElement>())
      {
        var definicjaPrzestrzeniNazwXml = new DefinicjaPrzestrzeniNazwXml(childXmlElement);
        _definicjePrzestrzeniNazwXml.Add(definicjaPrzestrzeniNazwXml);
      }
    }

    /// <summary>
    /// Wyrażenie XPath określające jednoznacznie węzeł poszukiwany w pliku XML.
    /// </summary>
    public string Xpath
    {
      get { return _xpath; }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("value");
        }
        _xpath = value;
      }
    }

    /// <summary>
    /// Definicje przestrzeni nazw używanych do prefiksowania elementów i atrybutów w wyrażeniu XPath.
    /// </summary>
    /// <remarks>
    /// <para>Tę właściwość można wykorzystać do dodania nowej definicji przestrzeni nazw do kontroli.</para>
    /// <para>Najlepszy sposób: <c>kontrolaWystapieniaWezlaXml.<see cref="DefinicjePrzestrzeniNazwXml"/>.Add(new DefinicjaPrzestrzeniNazwXml(przedrostek, identyfikator));</c>.</para>
    /// </remarks>
    public List<DefinicjaPrzestrzeniNazwXml> DefinicjePrzestrzeniNazwXml
    {
      get { return _definicjePrzestrzeniNazwXml; }
    }

    protected override string GetDefaultName()
    {
      return string.Format(Resources.KontrolaWystapieniaWezlaXML_Format, Xpath);
    }

    /// <summary>
    /// Stops at the first file that is not well-formed XML, so later files are not checked and the
    /// syntax error replaces any results already collected.
    /// </summary>
    public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
    {
      foreach (var multifile in dataLotElement.Definition.Multifiles)
      {
        var path = multifile.TranslatePath(dataLotElement);
        if (!WczytajDane(controlResult, path))
        {
          return;
        }
      }
    }


    /// <summary>
    /// Wczytuje dane z podanego pliku XML i dodaje wynik analizy do wyniku kontroli.
    /// </summary>
    /// <param name="wynikKontroli">Wynik kontroli, do którego trzeba dodać wynik analizy pliku.</param>
    /// <param name="sciezkaDoPliku">Ścieżka do pliku, który należy wczytać i przeanalizować.</param>
    private bool WczytajDane(ControlResult wynikKontroli, string sciezkaDoPliku)
    {
      try
      {
        var document = new XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities, so checking a file
        // never depends on network or disk access beyond the file itself.
        document.XmlResolver = null;
        document.Load(sciezkaDoPliku);
        var namespaceManager = new XmlNamespaceManager(document.NameTable);
        // Prefixes must be registered before SelectSingleNode, otherwise an XPath that uses a
        // prefix throws because the prefix is undefined.
        foreach (var definicjaPrzestrzeniNazwXml in DefinicjePrzestrzeniNazwXml)
        {
          namespaceManager.AddNamespace(definicjaPrzestrzeniNazwXml.Przedrostek, definicjaPrzestrzeniNazwXml.Identyfikator);
        }
        var node = document.SelectSingleNode(Xpath, namespaceManager);
        // A missing node is recorded as the file name only; SetInterpretation later turns each
        // such entry into one message.
        if (node == null)
        {
          var controlDataElement = new TextControlDataElement(Path.GetFileName(sciezkaDoPliku));
          wynikKontroli.ControlDataElements.Add(controlDataElement);
        }
        return true;
      }
      catch (XmlException)
      {
        // Plik nie jest poprawnym dokumentem XML - zgłaszamy błąd składni.
        wynikKontroli.Result = EControlResult.UnableToPerform;
        // Clearing drops the entries for earlier files, so on a syntax error the result holds only
        // the one syntax message.
        wynikKontroli.ControlDataElements.Clear();
        wynikKontroli.ControlDataElements.Add(new TextControlDataElement(Resources.BladSyntaktycznyXml));
        return false;
      }
    }

    public void SetInterpretation(ControlResult controlResult)
    {
      // The check passes only when no file lacked the node and no syntax error was recorded.
      var alright = (controlResult.ControlDataElements.Count == 0);
      var controlResultInterpretation = ControlResultInterpretation.GetInterpretation(controlResult, alright);
      if (controlResult.Result == EControlResult.Performed)
      {
        foreach (var controlDataElement in controlResult.ControlDataElements.OfType<TextControlDataElement>())
        {
          // A configured ErrorPhrase replaces the default text; it is formatted with the XPath as
          // {0} and the file name as {1}.
          var errorPhrase = !string.IsNullOrEmpty(ErrorPhrase) ? ErrorPhrase : Resources.BrakWezlaXML_Format;
          var controlResultInterpretationPhrase = new ControlResultInterpretationPhrase(string.Format(errorPhrase, Xpath, controlDataElement.Value));
          controlResultInterpretation.Phrases.Add(controlResultInterpretationPhrase);
        }
      }
      controlResult.Interpretation = controlResultInterpretation;
    }
  }
}
