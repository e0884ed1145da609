using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using GaltaLix.SKD.Common.Util;
using System.Xml;
using System.Xml.Schema;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using log4net;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
	/// <summary>
	/// Szablon sterowania definiujący procesory sterowania.
	/// </summary>
  [DefinitionXmlSchemaTypeName("ControlTemplate")]
	public class ControlTemplate : ControlTemplateElementBase, IIdentifiableContainer
	{
		/// <summary>
		/// Przestrzeń nazw XML definicji szablonu sterowania.
		/// </summary>
		public const string NamespaceUri = "http://www.pelrenor.pl/ctd";
    private const string variantTypeName = "ControlTemplateVariant";
    private static readonly ILog log = LogManager.GetLogger(typeof(ControlTemplate));
    /// <summary>
    /// Wersja szablonu sterowania.
    /// </summary>
    [DefinitionXmlAttributeName("version")]
    string version;
    /// <summary>
    /// Ścieżka pliku XML definicji szablonu sterowania.
    /// </summary>
    string configurationXmlFilePath;
    /// <summary>
    /// Kolekcja wariantów definicji szablonu sterowania.
    /// </summary>
    List<ControlTemplateVariant> variants = new List<ControlTemplateVariant>();
    /// <summary>
    /// Parametry szablonu sterowania.
    /// </summary>
    StringDictionary parameters = new StringDictionary();
    string configurationXml = "";


		/// <summary>
		/// Tworzy nowy szablon sterowania.
		/// </summary>
		/// <param name="id">Unikalny identyfikator szablonu sterowania.</param>
    /// <param name="version">Wersja szablonu sterowania.</param>
    public ControlTemplate(string id, string version)
      : base(id)
    {
      if (version == null) throw new ArgumentNullException("version");
      this.version = version;
    }


    /// <summary>
    /// Tworzy nowy szablon sterowania na podstawie definicji w XML.
    /// </summary>
    /// <param name="controlTemplateDefinitionElement">Sekcja XML.</param>
    public ControlTemplate(XmlElement controlTemplateDefinitionElement)
      : base(controlTemplateDefinitionElement)
    {
      // Kept verbatim so the definition can be shown or stored later. Only this constructor fills
      // it; the id/version constructor leaves it as the empty string.
      configurationXml = controlTemplateDefinitionElement.OuterXml;

      // wczytaj warianty szablonu i parametry
      foreach (XmlNode node in controlTemplateDefinitionElement)
      {
        XmlElement controlTemplateVariantElement = node as XmlElement;
        if (controlTemplateVariantElement == null) continue;

        // SchemaInfo.SchemaType is only populated after schema validation, so this constructor
        // expects an element from a validated document. An unvalidated element gives a null
        // SchemaType and a NullReferenceException here.
        string nodeName = controlTemplateVariantElement.SchemaInfo.SchemaType.Name;

        // Children are told apart by schema type name, not element name. Any child whose type is
        // neither the variant type nor "Parameters" is skipped without an error.
        if (nodeName == variantTypeName)
          AddVariant(controlTemplateVariantElement);
        else if (nodeName == "Parameters")
          ParametersProvider.FillParameters(parameters, controlTemplateVariantElement);
      }
    }


    /// <summary>
    /// Dodaje do szablonu wariant na podstawie definicji w XML.
    /// </summary>
    void AddVariant(XmlElement element)
    {
      ControlTemplateVariant variant = new ControlTemplateVariant(element);
      // The back-reference is set before the variant is added, so every variant in the list
      // already knows its template.
      variant.Parent = this;
      variants.Add(variant);
    }


    /// <summary>
    /// Pobiera lub ustawia wersję szablonu sterowania.
    /// </summary>
    public string Version
    {
      get { return version; }
      set
      {
        if (value == null)
          throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
        version = value;
      }
    }


    /// <summary>
    /// Pobiera ścieżkę pliku XML definicji szablonu sterowania.
    /// </summary>
    public string ConfigurationXmlFilePath
    {
      get { return configurationXmlFilePath; }
    }


    /// <summary>
    /// Pobiera kolekcję wariantów definicji szablonu sterowania.
    /// </summary>
    public ReadOnlyCollection<ControlTemplateVariant> Variants
    {
      get { return variants.AsReadOnly(); }
    }


    /// <summary>
    /// Pobiera listę parametrów szablonu sterowania.
    /// </summary>
    public StringDictionary Parameters
    {
      get { return parameters; }
    }


    /// <summary>
    /// Pobiera definicję szablonu sterowania w formie XML.
    /// </summary>
    public string ConfigurationXml
    {
      get { return configurationXml; }
    }


    /// <summary>
    /// Pobiera definicję szablonu sterowania z pliku XML.
    /// </summary>
    /// <param name="path">Ścieżka pliku XML definicji szablonu sterowania.</param>
    /// <returns></returns>
    public static ControlTemplate GetControlTemplateDefinition(string path)
    {
      if (path == null) throw new ArgumentNullException("path");

      // Validation here follows the schema location hints declared in the file itself, unlike the
      // overload that takes an explicit schema path.
      XmlReaderSettings settings = new XmlReaderSettings();
      settings.ValidationFlags = XmlSchemaValidationFlags.ProcessSchemaLocation;
      settings.ValidationType = ValidationType.Schema;
      // The handler rethrows, so the first validation error or warning ends Load with an
      // exception, and no template is built.
      settings.ValidationEventHandler += ValidationEventHandler;

      XmlDocument xmlDocument = new XmlDocument();
      using (XmlReader reader = XmlReader.Create(path, settings)) {
        xmlDocument.Load(reader);
      }

      ControlTemplate controlTemplate = new ControlTemplate(xmlDocument.DocumentElement);
      // Set after construction because the XML constructor cannot know where the element came
      // from. Templates built any other way keep a null path.
      controlTemplate.configurationXmlFilePath = path;

      return controlTemplate;
    }


    /// <summary>
    /// Pobiera definicję szablonu sterowania z pliku XML.
    /// </summary>
    /// <param name="path">Ścieżka pliku XML definicji szablonu sterowania.</param>
    /// <param name="schemaFilePath">Ścieżka pliku schematu.</param>
    /// <returns></returns>
    public static ControlTemplate GetControlTemplateDefinition(string path, string schemaFilePath)
    {
      if (path == null)
        throw new ArgumentNullException("path");
      if (schemaFilePath == null)
        throw new ArgumentNullException("schemaFilePath");

      XmlDocument xmlDocument = new XmlDocument();
      // With a null resolver, external DTDs and entities in the file are not fetched while
      // loading.
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(path);
      // Only the schema registered under NamespaceUri is used. Elements in another namespace are
      // not checked against it.
      xmlDocument.Schemas.Add(NamespaceUri, schemaFilePath);
      // Validate fills the SchemaInfo that the constructor reads. It must run before the
      // constructor, or the type-name lookups fail.
      xmlDocument.Validate(ValidationEventHandler);
      ControlTemplate controlTemplate = new ControlTemplate(xmlDocument.DocumentElement);
      controlTemplate.configurationXmlFilePath = path;

      return controlTemplate;
    }


    /// <summary>
    /// Shared by both loaders. It logs and then rethrows, so warnings also abort the load, not just
    /// errors.
    /// </summary>
    static void ValidationEventHandler(object sender, ValidationEventArgs e)
    {
      log.Error("Error validating control template definition", e.Exception);
      throw e.Exception;
    }


    /* IIdentifiableContainer Members */

    /// <summary>
    /// Pobiera obiekt o podanym identyfikatorze. Jeżeli taki obiekt nie istnieje - pobiera wartość null.
    /// </summary>
    /// <param name="id">Identyfikator obiektu.</param>
    /// <returns></returns>
    public object GetById(Type t, string id)
    {
      // Variants are searched directly only when exactly their type is asked for. Any other type
      // is passed down to each variant in order, and the first match wins.
      if (t == typeof(ControlTemplateVariant))
      {
        foreach (ControlTemplateVariant variant in variants)
        {
          if (variant.Id == id)
            return variant;
        }
      }
      else
      {
        foreach (ControlTemplateVariant variant in variants)
        {
          object element = variant.GetById(t, id);
          if (element != null)
            return element;
        }
      }
      return null;
    }


    /// <summary>
    /// Pobiera obiekt typu T o podanym identyfikatorze. Jeżeli taki obiekt nie istnieje - pobiera wartość null.
    /// </summary>
    /// <typeparam name="T">Typ obiektu.</typeparam>
    /// <param name="id">Identyfikator obiektu.</param>
    /// <returns></returns>
    public T GetById<T>(string id)
    {
      // The cast throws if a lookup for a value type finds nothing, because null cannot be
      // unboxed.
      return (T)GetById(typeof(T), id);
    }
	}
}
