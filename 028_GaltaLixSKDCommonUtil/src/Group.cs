/*
 * Builds a tree of groups, either empty from an id or recursively from a schema-validated XML
 * element, and finds any descendant object by type and id. The XML constructor turns child
 * elements of the group's own schema type into nested groups and every other element child into an
 * object created through DefinitionXmlSchemaTypeNamesProvider, then links each created child to
 * its parent. GetById searches depth-first and also descends into children that are containers
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using log4net;
using System.Xml;
using System.Xml.Schema;
using GaltaLix.SKD.Common.Util.Properties;

namespace GaltaLix.SKD.Common.Util
{
	/// <summary>
	/// Group is a universal container class. They form a tree, in which
	/// each group (besides root) has a reference to its parent. Child objects
	/// can be added via AddGroup or AddChild methods.
	/// 
	/// Special type of groups are objects, which inherits
	/// from GroupableIdentifiableObject, which requires a unique ID to be provided.
	/// Using GetById&lt;Type&gt; and GetById(Type,string) methods you can retrieve a child
	/// object by ID from any group. 
	/// 
	/// Also, groups can also be constructed from XML definitions.
	/// </summary>
	public class Group : IIdentifiable, INameable, IIdentifiableContainer
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(Group));

		public Group(string id)
		{
			if (id == null)
				throw new ArgumentNullException(idAttributeName);

			this.id = id;
			this.children = new List<IGroupable>();
			this.childGroups = new List<Group>();
		}

		#region XML definition loading
		public Group(XmlElement groupDefinitionElement, string groupSchemaTypeName)
		{
			if (groupDefinitionElement == null)
				throw new ArgumentNullException("groupsDefinitionElement");

			if (groupDefinitionElement.SchemaInfo.Validity != XmlSchemaValidity.Valid)
				throw new ArgumentException(Properties.Resources.Ex_ElementNotValidated, "groupsDefinitionElement");

			if (groupSchemaTypeName == null)
				throw new ArgumentNullException("groupSchemaTypeName");

			// The match is exact: unlike ValidateDefinitionElement, a type derived from
			// groupSchemaTypeName is rejected here, and below, child elements of such a type are
			// not treated as groups.
			if (groupDefinitionElement.SchemaInfo.SchemaType.Name != groupSchemaTypeName)
				throw new ArgumentException(String.Format(Resources.Ex_IncorrectElementTypeFormat, groupSchemaTypeName),
					"groupDefinitionElement");

			// GetAttribute returns an empty string for a missing attribute, so id becomes empty
			// rather than null; name stays null unless the attribute is non-empty.
			id = groupDefinitionElement.GetAttribute(idAttributeName);

			string name_attribute = groupDefinitionElement.GetAttribute(nameAttributeName);
			if (name_attribute.Length > 0)
				name = name_attribute;

			children = new List<IGroupable>();
			childGroups = new List<Group>();

			foreach (XmlNode node in groupDefinitionElement.ChildNodes)
			{
				XmlElement child_element = node as XmlElement;
				if (child_element != null)
				{
					string child_schema_type_name = child_element.SchemaInfo.SchemaType.Name;
					
					if (child_schema_type_name == groupSchemaTypeName)
					{
						this.AddChildGroup(child_element, groupSchemaTypeName);
					}
					else
					{
						this.AddChild(child_element);
					}
				}
			}
		}

		private void AddChildGroup(XmlElement childGroupDefinitionElement, string groupSchemaTypeName)
		{
			// The child's whole subtree is built before its parent link is set.
			Group child_group  = new Group(childGroupDefinitionElement, groupSchemaTypeName);
			this.childGroups.Add(child_group);
			child_group.parentGroup = this;
		}

		private void AddChild(XmlElement childDefinitionElement)
		{
			object[] args = new object[]{childDefinitionElement};
			IGroupable item = DefinitionXmlSchemaTypeNamesProvider.GetInstance(
				childDefinitionElement.SchemaInfo.SchemaType.Name, args) as IGroupable;

			// Unregistered schema types and created objects that are not IGroupable both end here;
			// the element is skipped and loading continues.
			if (item == null)
			{
				log.WarnFormat("Incorrect groupable item definition element '{0}'", childDefinitionElement.Name);
			}
			else
			{
				children.Add(item);
				item.ParentGroup = this;
			}
		}
		#endregion

		#region Properties
		public string Id
		{
			get { return id; }
			set
			{
				if (value == null)
					throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);

				id = value;
			}

		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public Group ParentGroup
		{
			get { return parentGroup; }
		}

		public ReadOnlyCollection<IGroupable> Children
		{
			get { return children.AsReadOnly(); }
		}

		public ReadOnlyCollection<Group> ChildGroups
		{
			get { return childGroups.AsReadOnly(); }
		}
		#endregion
		#region Get groupable by ID
		public T GetById<T>(string id)
		{
			return (T) this.GetById(typeof(T), id);
		}

		/// <summary>
		/// Search order: this group itself (only when t is exactly Group), then each child in list
		/// order, matching on exact type or subclass and then searching inside it if it is a
		/// container, then the child groups. The first hit wins, so a duplicate id resolves to the
		/// earliest one; an interface passed as t never matches a child directly, because
		/// IsSubclassOf ignores interfaces.
		/// </summary>
		public object GetById(Type t, string id)
		{
			if (t == typeof(Group) && this.id == id)
				return this;

			// Children are stored as IGroupable but cast to IIdentifiable by this foreach, so a
			// child without IIdentifiable throws InvalidCastException.
			foreach (IIdentifiable item in children)
			{
				if ((item.GetType() == t || item.GetType().IsSubclassOf(t)) && item.Id == id)
					return (item);

				if (item is IIdentifiableContainer)
				{
					object result = ((IIdentifiableContainer)item).GetById(t, id);
					if (result != null)
						return result;
				}
			}

			foreach (Group child_group in childGroups)
			{
				object result = child_group.GetById(t, id);
				if (result != null)
					return result;
			}

			return null;
		}
		#endregion

		private const string idAttributeName = "id";
		private const string nameAttributeName = "name";

		private string id;
		private string name;
		private Group parentGroup;
		private List<IGroupable> children;
		private List<Group> childGroups;
	}
}
