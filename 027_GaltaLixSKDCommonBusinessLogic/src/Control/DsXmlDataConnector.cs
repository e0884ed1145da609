/*
 * Loads a DataSet from an XML data file using an XSD schema file and returns copies of the tables
 * whose names are listed in TableNames. Both paths are stored untranslated and pass through the
 * data lot element's Translate on every call, so they may carry placeholders resolved per lot.
 * Missing files or a read failure give an empty or partial list rather than an exception, with
 * failures logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Data;

using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic.Data;

using log4net;

namespace GaltaLix.SKD.Common.BusinessLogic.Control {
    using DsDataConnector = DataConnector<DataSetControlProcessorBase, DataSetExecutor>;
    [DefinitionXmlSchemaTypeName("DsXmlDataConnector")]
    internal class DsXmlDataConnector : DsDataConnector {
        private static readonly ILog log = LogManager.GetLogger(typeof(DsXmlDataConnector));

        [DefinitionXmlAttributeName("xmlFilePath", Required = true)]
        private string xmlFilePath;

        [DefinitionXmlAttributeName("xsdFilePath", Required = true)]
        private string xsdFilePath;

        public DsXmlDataConnector(XmlElement dataConnectorDefinitionElement) : base(dataConnectorDefinitionElement) {
        }

        /// <summary>
        /// Used when building the connector in code; both paths are required and null is rejected
        /// at once, as the property setters also do.
        /// </summary>
        public DsXmlDataConnector(string xmlFilePath, string xsdFilePath) {
            if (xmlFilePath == null) {
                throw new ArgumentNullException("xmlFilePath");
            }
            if (xsdFilePath == null) {
                throw new ArgumentNullException("xsdFilePath");
            }
            this.xmlFilePath = xmlFilePath;
            this.xsdFilePath = xsdFilePath;
        }

        /// <summary>
        /// Путь к xml-файлу с данными.
        /// Подчинен правилам подстановок, реализованным в <see cref="DataLotElementBase"/>.
        /// </summary>
        public string XmlFilePath {
            get { return xmlFilePath; }
            set {
                if (value == null) {
                    throw new ArgumentException(Properties.Resources.Ex_PropertyCannotBeNull);
                }
                xmlFilePath = value;
            }
        }

        /// <summary>
        /// Путь к xsd-файлу со схемой данных.
        /// Подчинен правилам подстановок, реализованным в <see cref="DataLotElementBase"/>.
        /// </summary>
        public string XsdFilePath {
            get { return xsdFilePath; }
            set {
                if (value == null) {
                    throw new ArgumentException(Properties.Resources.Ex_PropertyCannotBeNull);
                }
                xsdFilePath = value;
            }
        }

        /// <summary>
        /// The translated paths shadow the fields, so the stored templates are never overwritten.
        /// </summary>
        public override List<DataTable> GetDataTables(DataLotElementBase dataLotElement) {
            DataSet dataSet = new DataSet();

            string xmlFilePath = dataLotElement.Translate(this.xmlFilePath);
            string xsdFilePath = dataLotElement.Translate(this.xsdFilePath);

            List<DataTable> tables = new List<DataTable>();

            // If either file is missing, nothing is read and the empty list is returned without a
            // log entry.
            if (File.Exists(xsdFilePath) && File.Exists(xmlFilePath)) {
                try {
                    // The schema is read first so the data file is loaded into the tables and
                    // column types it defines.
                    dataSet.ReadXmlSchema(xsdFilePath);
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs in the data file are parsed, but with no resolver no external resource
                    // is fetched.
                    readerSettings.DtdProcessing = DtdProcessing.Parse;
                    readerSettings.XmlResolver = null;
                    using (XmlReader dataReader = XmlReader.Create(xmlFilePath, readerSettings)) {
                        dataSet.ReadXml(dataReader);
                    }

                    // Names with no matching table are skipped; Copy detaches each returned table
                    // from the local DataSet.
                    foreach (string tableName in TableNames) {
                        DataTable currentTable = dataSet.Tables[tableName];
                        if (currentTable != null) {
                            tables.Add(currentTable.Copy());
                        }
                    }
                } catch (Exception exception) {
                    if (log.IsErrorEnabled) {
                         string errorMessage = string.Format(
                             "Error reading a data set from the file {0} using the schema {1}",
                             xmlFilePath, xsdFilePath
                         );
                         log.Error(errorMessage, exception);
                    }
                }
            }

            return tables;
        }
    }
}
