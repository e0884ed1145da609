/*
 * Builds a data element definition from a schema-validated XML element, sending each child element
 * by its schema type name to a data source, multifile, nested definition or data converter
 * handler. Nested definitions, multifiles and converters get this definition as their parent,
 * which links the definitions into a tree. Data-source lookup walks that tree upward through
 * FromParent sources until it finds a concrete source, and the connection and adapter come from
 * that source. ReadDataSource queries the definition's table for key and name pairs, optionally
 * joined to the parent's table and filtered by the parent element's key, and returns them as a
 * Key/Value table.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using GaltaLix.SKD.Common.Util;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
	/// <summary>
	/// Definicja elementu danych
	/// </summary>
	[DefinitionXmlSchemaTypeName("DataLotElementBase")]
	public abstract class DataLotElementDefinitionBase : XmlConfiguredClass, INameable, IIdentifiable
	{
		/// <summary>
		/// The XML constructor compares these against each child element's schema type name;
		/// children of any other schema type are ignored.
		/// </summary>
		private const string dataSourceSchemaType = "DataSource";
		private const string multifilesSchemaType = "Multifiles";
		private const string dataLotElementDefinitionsSchemaType = "DataLotElements";
		private const string dataConvertersSchemaType = "DataConverters";

		[DefinitionXmlAttributeName("id", Required = true)]
		private string id;
		[DefinitionXmlAttributeName("name", Required = true)]
		private string name;
		[DefinitionXmlAttributeName("keyAttributeName")]
		private string keyAttributeName;
		[DefinitionXmlAttributeName("keyValueRegex")]
		private string keyValueRegex;
		/// <summary>
		/// Stays null when no DataSource child is configured; GetSelfreliantDataSource then returns
		/// null.
		/// </summary>
		private DataSource dataSource;
		private List<DataLotElementDefinition> dataLotElementDefinitions = new List<DataLotElementDefinition>();
		private List<Multifile> multifiles = new List<Multifile>();
		private List<DataConverterBase> dataConverters = new List<DataConverterBase>();



		/// <summary>
		/// Inicjalizuje instancję klasy DataLotElementDefinitionBase
		/// </summary>
		/// <param name="id">Jednoznaczny identyfikator definicji</param>
		/// <param name="name">Nazwa definicji elementu danych</param>
		protected DataLotElementDefinitionBase(string id, string name)
		{
			if (id == null)
				throw new ArgumentNullException("id");
			if (name == null)
				throw new ArgumentNullException("name");

			this.id = id;
			this.name = name;
		}

		/// <summary>
		/// Inicjalizuje instancję klasy DataLotElementDefinitionBase ze skonfigurowanego
		/// elementu XML.
		/// </summary>
		/// <param name="dataLotElementDefinitionElement">Element konfiguracji XML</param>
		protected DataLotElementDefinitionBase(XmlElement dataLotElementDefinitionElement)
			: base(dataLotElementDefinitionElement)
		{


			// Each child's SchemaInfo.SchemaType name picks its handler, so the element must come
			// from a document validated against the schema; otherwise SchemaType is null and
			// reading Name throws.
			foreach (var xmlNode in dataLotElementDefinitionElement.ChildNodes)
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				if (xmlElement != null)
				{
					string xmlElementTypeName = xmlElement.SchemaInfo.SchemaType.Name;
					if (xmlElementTypeName == dataSourceSchemaType)
					{
						// If several DataSource children appear, each replaces the previous one,
						// so only the last is kept.
						DataSource = new DataSource(xmlElement);
					}
					else if (xmlElementTypeName == multifilesSchemaType)
					{
						FillMultifilesList(xmlElement.ChildNodes);
					}
					else if (xmlElementTypeName == dataLotElementDefinitionsSchemaType)
					{
						FillDataLotElementDefinitionsList(xmlElement.ChildNodes);
					}
					else if (xmlElementTypeName == dataConvertersSchemaType)
					{
						FillDataConverters(xmlElement.ChildNodes);
					}
				}
			}
		}

		private void FillMultifilesList(XmlNodeList nodes)
		{
			foreach (var xmlNode in nodes)
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				if (xmlElement != null)
				{
					// Elements for which GetMultifile returns null are skipped without any
					// warning.
					Multifile multifile = Multifile.GetMultifile(xmlElement);
					if (multifile != null)
					{
						multifile.Parent = this;
						multifiles.Add(multifile);
					}
				}
			}
		}

		private void FillDataLotElementDefinitionsList(XmlNodeList nodes)
		{
			foreach (var xmlNode in nodes)
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				if (xmlElement != null)
				{
					DataLotElementDefinition definition = new DataLotElementDefinition(xmlElement);
					// The parent link lets the nested definition resolve a FromParent data source
					// and build the parent join in ReadDataSource.
					definition.Parent = this;
					dataLotElementDefinitions.Add(definition);
				}
			}
		}

		private void FillDataConverters(XmlNodeList nodes)
		{
			foreach (var xmlNode in nodes)
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				if (xmlElement != null)
				{
					// Converters that GetDataConverter cannot create (null) are dropped silently.
					DataConverterBase dataConverter = DataConverterBase.GetDataConverter(xmlElement);
					if (dataConverter != null)
					{
						dataConverters.Add(dataConverter);
						dataConverter.Parent = this;
					}
				}
			}
		}

		#region Serializowalne właściwości

		/// <summary>
		/// Jednoznaczny identyfikator definicji
		/// </summary>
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

		/// <summary>
		/// Nazwa definicji elementu danych
		/// </summary>
		public string Name
		{
			get { return name; }
			set
			{
				if (value == null)
					throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
				name = value;
			}
		}

		/// <summary>
		/// Nazwa atrybutu dla wartości klucza dla danych XML
		/// </summary>
		/// <value>Nazwa atrybutu</value>
		public string KeyAttributeName
		{
			get { return keyAttributeName; }
			set { keyAttributeName = value; }
		}

		/// <summary>
		/// Wyrażenie regularne dla wartości klucza
		/// </summary>
		/// <value>Wyrażenie regularne</value>
		public string KeyValueRegex
		{
			get { return keyValueRegex; }
			set { keyValueRegex = value; }
		}

		/// <summary>
		/// Elementy podrzędne w hierarchii elementów danych
		/// </summary>
		public ReadOnlyCollection<DataLotElementDefinition> DataLotElementDefinitions
		{
			get
			{
				return dataLotElementDefinitions.AsReadOnly();
			}
		}

		/// <summary>
		/// Definicje plików wieloczęściowych
		/// </summary>
		/// <value>Kolekcja tylko do odczytu definicji plików wieloczęściowych</value>
		public ReadOnlyCollection<Multifile> Multifiles
		{
			get { return multifiles.AsReadOnly(); }
		}

		/// <summary>
		/// Przekształtacze danych
		/// </summary>
		public ReadOnlyCollection<DataConverterBase> DataConverters
		{
			get
			{
				return dataConverters.AsReadOnly();
			}
		}

		/// <summary>
		/// Pobiera lub ustawia właściwość Source
		/// </summary>
		public DataSource DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
			}
		}

		#endregion

		#region Źródła danych

		/// <summary>
		/// Pobiera jednoznaczne źródło danych.
		/// </summary>
		/// <returns>Źródło danych bez dziedziczenia</returns>
		private DataSource GetSelfreliantDataSource()
		{
			//Pobierz samodzielne źródło danych
			DataSource selfreliantDataSource = dataSource;
			if (selfreliantDataSource == null)
				return null;
			DataLotElementDefinitionBase currentDefinition = this;
			// Climbs one parent per pass while the source is FromParent. Example: a grandchild
			// marked FromParent, whose parent is also FromParent, under a root with a concrete
			// source, resolves to the root's source after two passes.
			while (selfreliantDataSource.Type == DataSourceType.FromParent)
			{
				// The climb stops with null when the current definition is not a nested
				// DataLotElementDefinition, has no parent, or its parent has no data source.
				if (currentDefinition is DataLotElementDefinition &&
					((DataLotElementDefinition)currentDefinition).Parent != null &&
					((DataLotElementDefinition)currentDefinition).Parent.DataSource != null)
				{
					currentDefinition = ((DataLotElementDefinition)currentDefinition).Parent;
					selfreliantDataSource = currentDefinition.DataSource;
				}
				else
				{
					//Jeżeli nie można dostąpić jawnego źródła danych, zwróć null
					return null;
				}
			}
			return selfreliantDataSource;
		}

		/// <summary>
		/// Pobiera otwarte połączenie.
		/// </summary>
		/// <returns>Otwarte połączenie</returns>
		private IDbConnection GetOpenedConnection()
		{
			DataSource selfreliantDataSource = GetSelfreliantDataSource();
			if (selfreliantDataSource == null)
				return null;
			// Returns null instead of a connection when no concrete source can be resolved.
			return selfreliantDataSource.GetOpenedConnection();
		}

		/// <summary>
		/// Pobiera adapter danych.
		/// </summary>
		/// <returns>Adapter danych</returns>
		private IDbDataAdapter GetDataAdapter()
		{
			DataSource selfreliantDataSource = GetSelfreliantDataSource();
			if (selfreliantDataSource == null)
				return null;
			return selfreliantDataSource.GetDataAdapter();
		}

		#endregion

		/// <summary>
		/// Sprawdza poprawność wartości klucza elementu danych
		/// </summary>
		/// <param name="keyValue">Wartość klucza</param>
		/// <returns>Wartość true, jeżeli wartość klucza jest poprawna; w przeciwnym razie false</returns>
		public bool IsKeyValueValid(string keyValue)
		{
			// A null pattern accepts every key. A set pattern only needs a match somewhere in the
			// key unless the pattern itself is anchored, and Regex.Match throws on a null
			// keyValue.
			if(keyValueRegex == null)
				return true;
			// The Regex is built again on each call.
			Regex regex = new Regex(keyValueRegex);
			return regex.Match(keyValue).Success;
		}

		/// <summary>
		/// Odczytuje dane ze źródła
		/// </summary>
		/// <param name="parentDataLotElement">Nadrzędny element danych</param>
		/// <returns>Tabela z danymi</returns>
		public DataTable ReadDataSource(DataLotElementBase parentDataLotElement)
		{
			using (IDbConnection conn = GetOpenedConnection())
			{
				// Column and table names come from this definition's own dataSource field, not
				// from the source resolved through the parent chain.
				string keyColumnName = dataSource.KeyColumnName;
				string nameColumnName = dataSource.NameColumnName;
				// With no name column configured, the key column is selected twice, so the Value
				// column repeats the key.
				if (nameColumnName == null)
					nameColumnName = keyColumnName;

				//Utwórz zapytanie SQL
				StringBuilder sql = new StringBuilder();
				// Example: key column ID, name column NAZWA and table T give "select t1.ID,
				// t1.NAZWA from T t1".
				sql.AppendFormat("select t1.{0}, t1.{1} from {2} t1",
					keyColumnName, nameColumnName, dataSource.TableName);
				// The parent join is added only when there is a foreign key column, this is a
				// nested definition whose parent has a data source, and a parent element was
				// passed in.
				if (dataSource.ForeignKeyColumnName != null &&
					this is DataLotElementDefinition &&
					((DataLotElementDefinition)this).Parent.DataSource != null &&
					parentDataLotElement != null)
				{
					object parentKey = parentDataLotElement.Key;
					// Joins the parent table on its key column and keeps rows whose parent key
					// equals the parent element's key. Single quotes are doubled so the value
					// stays inside the SQL string literal, e.g. O'K becomes 'O''K'.
					sql.AppendFormat(" inner join {0} t2 on t2.{1}=t1.{2} where t2.{1}='{3}'",
						((DataLotElementDefinition)this).Parent.DataSource.TableName,
						((DataLotElementDefinition)this).Parent.DataSource.KeyColumnName,
						dataSource.ForeignKeyColumnName,
						Convert.ToString(parentKey).Replace("'", "''"));
				}
				// Rows are sorted by the name column, or by the key column when that stood in for
				// it.
				sql.AppendFormat(" order by t1.{0}", nameColumnName);
				
				IDbCommand command = conn.CreateCommand();
				command.CommandText = sql.ToString();
				DataSet dataSet = new DataSet();
				IDbDataAdapter dataAdapter = GetDataAdapter();
				dataAdapter.SelectCommand = command;
				// The adapter comes from the same resolved source as the connection but is a
				// separate object, so its SelectCommand is set to the command created on the
				// opened connection.
				dataAdapter.Fill(dataSet);
				// The first filled table is copied out of the DataSet. Its two columns are then
				// renamed by position, so the key must stay first and the name second in the
				// select.
				DataTable results = dataSet.Tables[0].Copy();
				results.Columns[0].ColumnName = "Key";
				results.Columns[1].ColumnName = "Value";
				// Case-insensitive comparison makes searches and filters on the returned table
				// ignore letter case.
				results.CaseSensitive = false;
				return results;
			}
		}
	}
}
