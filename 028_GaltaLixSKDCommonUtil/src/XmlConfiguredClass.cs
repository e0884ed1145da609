/*
 * Lets a subclass fill its own fields from the attributes of a schema-validated XML element. The
 * constructor checks the element against the class's schema type name. It then copies each
 * attribute named by a DefinitionXmlAttributeNameAttribute on a field into that field, converting
 * the text with the field type's TypeConverter. Passing null, or using the parameterless
 * constructor, skips both steps and leaves the fields at their defaults.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using System.Globalization;
using GaltaLix.SKD.Common.Util.Properties;

namespace GaltaLix.SKD.Common.Util
{
	/// <summary>
    /// Provides means of class instance fields initialization from definition XML file.
	/// </summary>
	public abstract class XmlConfiguredClass
	{
		/// <summary>
        /// Constructs new instance and calls
        /// ValidateConfigurationElement() and FillInstanceFields().
		/// </summary>
        /// <param name="configurationElement">Element, which should be used
        /// for instance initialization.</param>
		public XmlConfiguredClass(XmlElement configurationElement)
		{
			// This runs inside the base constructor: derived field initializers have already run
			// and are overwritten, but a derived constructor body runs afterwards and can
			// overwrite the filled values.
			if (configurationElement == null)
				return;

			ValidateConfigurationElement(configurationElement);

			FillInstanceFields(configurationElement);
		}

		public XmlConfiguredClass() : this(null)
		{
		}

        /// <summary>
        /// Validates inpur XML element using standard configuration validation
        /// mechanism (see DefinitionXmlSchemaTypeNameAttribute).
        /// </summary>
		private void ValidateConfigurationElement(XmlElement configurationElement)
		{
            DefinitionXmlSchemaTypeNamesProvider.ValidateDefinitionElement(configurationElement, this);
		}

        /// <summary>
        /// Fills instance fields using standard values retrieval mechanism
        /// (see DefinitionXmlAttributeName attribute).
        /// </summary>
		private void FillInstanceFields(XmlElement configurationElement)
		{
            // Climbs to object because GetFields does not return private fields declared in base
            // classes.
            for (Type type = this.GetType(); type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object[] attributes = field.GetCustomAttributes(typeof(DefinitionXmlAttributeNameAttribute), true);
                    if (attributes.Length < 1) continue;

                    DefinitionXmlAttributeNameAttribute xmlAttr = (DefinitionXmlAttributeNameAttribute)attributes[0];

                    XmlAttribute attribute = configurationElement.GetAttributeNode(xmlAttr.AttributeName);

                    // An absent optional attribute leaves the field unchanged.
                    if (attribute == null)
                    {
                        if (xmlAttr.Required)
                            throw new MissingXmlAttributeException(Resources.Ex_MissingXmlAttributeFormat,
                                xmlAttr.AttributeName);
                    }
                    else
                    {
                        TypeConverter typeConverter = TypeDescriptor.GetConverter(field.FieldType);
                        string value = PrepareValue(attribute.Value, field.FieldType);

                        // Text the converter cannot parse makes it throw, and the exception
                        // escapes the constructor.
                        object convertedValue = typeConverter.ConvertFromString(value);
                        field.SetValue(this, convertedValue);
                    }
                }
            }
		}

        private static bool IsNonIntegerType(Type type)
        {
            return (
                type == typeof(double) || type == typeof(Nullable<double>) ||
                type == typeof(float) || type == typeof(Nullable<float>) ||
                type == typeof(decimal) || type == typeof(Nullable<decimal>));
        }

        private static string PrepareValue(string value, Type type)
        {
            if (IsNonIntegerType(type))
            {
                // The converter parses with the current culture, so the XML's '.' is changed to
                // that culture's decimal separator; with ',' as the separator, "2.5" becomes
                // "2,5".
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                return value.Replace(".", sep);
            }
            else if (type == typeof(bool) || type == typeof(Nullable<bool>))
            {
                // "0" and "1" become "false" and "true" for the boolean converter; any other text
                // is passed on unchanged.
                switch (value)
                {
                    case "0": return "false";
                    case "1": return "true";
                    default: return value;
                }
            }
            else
                return value;
        }
	}

	public class MissingXmlAttributeException : Exception
	{
		public readonly string RequiredAttributeName;
		public MissingXmlAttributeException(string message, string required_attribute_name) : base(message)
		{
			this.RequiredAttributeName = required_attribute_name;
		}

		public override string Message
		{
			// The stored message is a format string; {0} is filled with the missing attribute's
			// name each time Message is read.
			get { return string.Format(base.Message, this.RequiredAttributeName); }
		}
	}
}
