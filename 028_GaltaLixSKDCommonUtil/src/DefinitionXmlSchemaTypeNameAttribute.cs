using System;

namespace GaltaLix.SKD.Common.Util
{
	/// <summary>
	/// Inherited = false, with the lookup using inherit false, means subclasses are not registered
	/// under their base's name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	/// <summary>
    /// This attribute-string is used to provide provide a suitable definition XML
    /// type for every given definition class. It's a name, under which XML definition
    /// element can be referred. Also, usage of this attributes means that this class
    /// is registered in the central system registry and now referable by its name.
	/// </summary>
	public class DefinitionXmlSchemaTypeNameAttribute : Attribute
	{
		private string schemaTypeName;

		public DefinitionXmlSchemaTypeNameAttribute(string schemaTypeName)
		{
			this.schemaTypeName = schemaTypeName;
		}

		public string SchemaTypeName
		{
			get { return schemaTypeName; }
		}
	}
}
