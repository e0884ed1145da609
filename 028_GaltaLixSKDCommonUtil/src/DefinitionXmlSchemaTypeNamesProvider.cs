/*
 * Maps XML schema type names to the classes marked with DefinitionXmlSchemaTypeNameAttribute. The
 * static constructor builds the map once, on first use of this class, by scanning every class in
 * the assemblies loaded at that moment. GetInstance then creates objects by name, and
 * ValidateDefinitionElement checks that an already validated element's schema type fits a class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;
using System.Reflection;
using log4net;
using GaltaLix.SKD.Common.Util.Properties;

namespace GaltaLix.SKD.Common.Util
{
	public sealed class DefinitionXmlSchemaTypeNamesProvider
	{
		static DefinitionXmlSchemaTypeNamesProvider()
		{
			foreach (Type type in TypeTools.IterateAllTypes())
			{
				if (type.IsClass == false)
					continue;

				string xmlSchemaTypeName = GetDefinitionXmlSchemaTypeName(type);
				if (xmlSchemaTypeName != null)
				{
                    // Two classes declaring the same schema type name make Add throw, which fails
                    // the type initializer, so every later use of this class throws
                    // TypeInitializationException.
                    definitionXmlSchemaTypeNames.Add(xmlSchemaTypeName, type);
					log.DebugFormat("Registered definition XML schema type name '{0}' for the type '{1}'",
						xmlSchemaTypeName, type.FullName);
				}
			}
		}

		private DefinitionXmlSchemaTypeNamesProvider()
		{
		}

		public static object GetInstance(string definitionXmlSchemaTypeName, params object[] contructorArgs)
		{
			// An unknown name is logged and yields null rather than an exception.
			if (!definitionXmlSchemaTypeNames.ContainsKey(definitionXmlSchemaTypeName))
			{
				log.WarnFormat("Unknown schema type name '{0}'", definitionXmlSchemaTypeName);
				return null;
			}

			Type type = definitionXmlSchemaTypeNames[definitionXmlSchemaTypeName];
			// The arguments must fit a public constructor of the registered class; Group passes
			// the definition element alone.
			object instance = Activator.CreateInstance(type, contructorArgs);
			return instance;
		}

		public static void ValidateDefinitionElement(System.Xml.XmlElement element, object o)
		{
			ValidateDefinitionElement(element, o.GetType());
		}

		public static void ValidateDefinitionElement(System.Xml.XmlElement element, Type type)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			if (element.SchemaInfo.Validity != System.Xml.Schema.XmlSchemaValidity.Valid)
				throw new ArgumentException(Resources.Ex_ElementNotValidated, "element");

			string definitionXmlSchemaType = GetDefinitionXmlSchemaTypeName(type);

			if (definitionXmlSchemaType == null)
				return;

			XmlSchemaType schemaType = element.SchemaInfo.SchemaType;
			bool found = false;

			// Walks from the element's type up its base types until a match, a null base or an
			// unnamed type; e.g. an element whose type derives from the class's type name passes.
			while (schemaType != null && schemaType.Name != null)
			{
				if (schemaType.Name == definitionXmlSchemaType)
				{
					found = true;
					break;
				}

				schemaType = schemaType.BaseXmlSchemaType;
			}

			if (!found)
				throw new ArgumentException(string.Format(Resources.Ex_IncorrectElementTypeFormat, definitionXmlSchemaType),
					"element");
		}

        private static string GetDefinitionXmlSchemaTypeName(Type type)
		{
			// Inherit is false, so a subclass without its own attribute gets no name here and the
			// element check returns early for it.
			object[] attributes = type.GetCustomAttributes(typeof(DefinitionXmlSchemaTypeNameAttribute), false);

			if (attributes.Length < 1)
				return null;

			return ((DefinitionXmlSchemaTypeNameAttribute)attributes[0]).SchemaTypeName;
		}

		/// <summary>
		/// Static field initializers run before the static constructor body, so the logger and map
		/// already exist during the scan.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(DefinitionXmlSchemaTypeNamesProvider));

		private static readonly Dictionary<string, Type> definitionXmlSchemaTypeNames = new Dictionary<string, Type>();
	}
}
