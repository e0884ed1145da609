/*
 * Validates an XML file against the schemas added to Schemas, collecting every validation message
 * instead of stopping at the first; Errors and the result describe only the last Validate call.
 */
using System.Xml.Schema;
using System.Xml;
using System.Collections.Specialized;

namespace GaltaLix.SKD.Common.Util
{
    public class XmlValidator
    {
        XmlSchemaSet schemas;
        StringCollection errors;
        bool result;

        public XmlValidator()
        {
            schemas = new XmlSchemaSet();
			errors = new StringCollection();
        }

        public XmlSchemaSet Schemas
        {
            get { return schemas; }
        }

        public StringCollection Errors
        {
            get { return errors; }
        }

        public bool Validate(string xmlDocumentFilePath)
        {
            result = true;
            errors.Clear();

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.ValidationType = ValidationType.Schema;
            readerSettings.Schemas = schemas;
            readerSettings.ValidationEventHandler += new ValidationEventHandler(validationEventHandler);

            // Reading to the end drives the validation; validation errors go to the handler, while
            // a file that is not well-formed throws instead.
            using (XmlReader xmlReader = XmlReader.Create(xmlDocumentFilePath, readerSettings))
            {
                while(xmlReader.Read())
                {
                }
            }

            return result;
        }

		void validationEventHandler(object sender, ValidationEventArgs e)
		{
			// Any single reported event makes the whole call return false.
			result = false;
			errors.Add(e.Message);
		}
	}
}
