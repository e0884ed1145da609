/*
 * Represents the root of a data lot definition tree and loads it from an XML file that is
 * schema-validated before the tree is built from the document element. The two loaders differ in
 * where the schema comes from. One follows the document's own schemaLocation hints while reading.
 * The other adds an explicit schema file for the fixed namespace and validates after loading. Both
 * send validation events to one handler that logs and rethrows, so any reported problem stops the
 * load.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using GaltaLix.SKD.Common.BusinessLogic.Control;
namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
    [Util.DefinitionXmlSchemaTypeName("DataLot")]
    public class DataLotDefinition : DataLotElementDefinitionBase
    {
        public const string NamespaceUri = "http://www.geodata-vendor.example/dld";
        private static readonly ILog log = LogManager.GetLogger(typeof(DataLotDefinition));

        public DataLotDefinition(string id, string name)
            : base(id, name)
        {
        }

        public DataLotDefinition(XmlElement dataLotDefinitionElement)
            : base(dataLotDefinitionElement) {
        }

        /// <summary>
        /// The root is checked first. If nothing in the tree carries the id, the result is null.
        /// </summary>
        public DataLotElementDefinitionBase GetById(string id) {
            if (id == null) { throw new ArgumentNullException("id"); }
            if (Id == id) { return this; }
            return GetById(DataLotElementDefinitions, id);
        }

        /// <summary>
        /// Depth-first, pre-order walk: a node is checked before its children, and the first match
        /// in document order wins, so duplicate ids resolve to the earliest one.
        /// </summary>
        private static DataLotElementDefinition GetById(IList<DataLotElementDefinition> dataLotElementDefinitions, string id) {
            foreach (var dataLotElementDefinition in dataLotElementDefinitions) {
                if (dataLotElementDefinition.Id == id) { return dataLotElementDefinition; }
                var childResult = GetById(dataLotElementDefinition.DataLotElementDefinitions, id);
                if (childResult != null) { return childResult; }
            }
            return null;
        }

        public static DataLotDefinition GetDataLotDefinition(string path) {
            if (path == null) throw new ArgumentNullException("path");
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.ProcessSchemaLocation;
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += ValidationEventHandler;
            XmlDocument xmlDocument = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(path, settings)) {
                xmlDocument.Load(reader);
            }
            DataLotDefinition dataLotDefinition = new DataLotDefinition(xmlDocument.DocumentElement);
            return dataLotDefinition;
        }

        public static DataLotDefinition GetDataLotDefinition(string path, string schemaFilePath) {
            if (path == null) throw new ArgumentNullException("path");
            if (schemaFilePath == null) throw new ArgumentNullException("schemaFilePath");
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external entities and DTDs are not fetched while the file loads.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(path);
            xmlDocument.Schemas.Add(NamespaceUri, schemaFilePath);
            xmlDocument.Validate(ValidationEventHandler);
            DataLotDefinition dataLotDefinition = new DataLotDefinition(xmlDocument.DocumentElement);
            return dataLotDefinition;
        }

        /// <summary>
        /// Throws for every event it receives, whatever its severity, after logging it.
        /// </summary>
        private static void ValidationEventHandler(object sender, ValidationEventArgs e) {
            log.Error("Error validating data lot definition", e.Exception);
            throw e.Exception;
        }

        private ControlTemplateVariant controlTemplateVariant;
        public ControlTemplateVariant ControlTemplateVariant
        {
            get { return controlTemplateVariant; }
            set { controlTemplateVariant = value; }
        }
    }
}
