using System;

namespace GaltaLix.SKD.Common.Util
{
	/// <summary>
	/// Inherited = false here only applies to attribute inheritance; field lookup in
	/// XmlConfiguredClass walks base types itself.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false)]
	/// <summary>
    /// This attribute is used to tag (mostly) instance fields.
    /// The value of is used by XmlConfiguredClass class
    /// as XML attribute name to initialize the field.
	/// </summary>
	public class DefinitionXmlAttributeNameAttribute : Attribute
	{
		public readonly string AttributeName;
		/// <summary>
		/// Defaults to false, so a missing attribute is ignored unless Required is set explicitly.
		/// </summary>
		private bool required;

		/// <summary>
		/// The name must match the XML attribute exactly, since GetAttributeNode compares names
		/// case-sensitively.
		/// </summary>
		public DefinitionXmlAttributeNameAttribute(string attributeName)
        {
            AttributeName = attributeName;
        }

        /// <summary>
        /// If this property is set to true, XMLConfiguredClass.FillInstanceFields()
        /// monthod will throw MissingXmlAttributeException if XML definition attribute
        /// is not found.
        /// </summary>
		public bool Required
		{
			get { return required; }
			set { required = value; }
		}
	}
}
