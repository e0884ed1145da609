using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;
using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using Oracle.ManagedDataAccess.Client;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
	/// <summary>
	/// Źródło danych.
	/// </summary>
  [DefinitionXmlSchemaTypeName("DataSource")]
  public class DataSource : XmlConfiguredClass
	{
    /// <summary>
    /// The only placeholder name allowed in braces in connection strings.
    /// </summary>
    private const string applicationPathFieldName = "APP_PATH";
    [DefinitionXmlAttributeName("type", Required = true)]
    DataSourceType type;
    [DefinitionXmlAttributeName("connectionString")]
    string connectionString;
    [DefinitionXmlAttributeName("tableName", Required = true)]
    string tableName;
    [DefinitionXmlAttributeName("keyColumnName")]
    string keyColumnName;
    [DefinitionXmlAttributeName("nameColumnName")]
    string nameColumnName;
    [DefinitionXmlAttributeName("foreignKeyColumnName")]
    string foreignKeyColumnName;
    [DefinitionXmlAttributeName("cardinalityType")]
    CardinalityType cardinalityType;

		/// <summary>
		/// Tworzy nowe źródło danych.
		/// </summary>
		/// <param name="type">Typ źródła danych.</param>
		/// <param name="tableName">Nazwa tabeli w źródle danych.</param>
		/// <param name="keyColumnName">Nazwa kolumny klucza podstawowego dla tabeli źródła danych.</param>
		public DataSource(DataSourceType type, string tableName, string keyColumnName)
		{
      if (tableName == null)
        throw new ArgumentNullException("tableName");
      if (keyColumnName == null)
        throw new ArgumentNullException("keyColumnName");

			this.type = type;
			this.tableName = tableName;
			this.keyColumnName = keyColumnName;
		}

    /// <summary>
    /// Tworzy nowe źródło danych na podstawie definicji w XML.
    /// </summary>
    /// <param name="dataSourceDefinitionElement"></param>
    public DataSource(XmlElement dataSourceDefinitionElement)
      : base(dataSourceDefinitionElement)
    { }


    /// <summary>
    /// Pobiera lub ustawia typ źródła danych.
    /// </summary>
    public DataSourceType Type
    {
      get { return type; }
      set { type = value; }
    }


    /// <summary>
    /// Pobiera lub ustawia ciąg połączenia.
    /// </summary>
    public string ConnectionString
    {
      get { return connectionString; }
      set { connectionString = value; }
    }


    /// <summary>
    /// Pobiera lub ustawia nazwę tabeli w źródle danych.
    /// </summary>
    public string TableName
    {
      get { return tableName; }
      set
      {
        if (value == null)
          throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
        tableName = value;
      }
    }


		/// <summary>
		/// Pobiera lub ustawia nazwę kolumny klucza podstawowego dla tabeli źródła danych.
		/// </summary>
		public string KeyColumnName
		{
			get { return keyColumnName; }
      set
      {
        if (value == null)
          throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
        keyColumnName = value; 
      }
		}


    /// <summary>
    /// Pobiera lub ustawia nazwę kolumny przeznaczonej do wyświetlania odwołań.
    /// </summary>
    public string NameColumnName
    {
      get { return nameColumnName; }
      set { nameColumnName = value; }
    }


    /// <summary>
    /// Pobiera lub ustawia nazwę kolumny, stanowiącej klucz obcy dla tabeli nadrzędnej dla tej tabeli.
    /// </summary>
    public string ForeignKeyColumnName
    {
      get { return foreignKeyColumnName; }
      set { foreignKeyColumnName = value; }
    }


    /// <summary>
    /// Pobiera lub ustawia kardynalność źródła danych.
    /// </summary>
    public CardinalityType CardinalityType
    {
      get { return cardinalityType; }
      set { cardinalityType = value; }
    }


    /// <summary>
    /// Pobiera obiekt połączenia do źródła danych, przeznaczonego dla wszystkich rekordów obecnego źródła danych.
    /// </summary>
    /// <returns></returns>
    internal IDbConnection GetOpenedConnection()
    {
      // A source without a connection string has nothing to open, so it returns null rather than
      // throwing. Callers must check for null.
      if (connectionString == null)
        return null;

      IDbConnection connection;

      switch (type)
      {
        case DataSourceType.Sql:
          connection = new SqlConnection(); break;
        case DataSourceType.Oracle:
          connection = new OracleConnection(); break;
        case DataSourceType.OleDb:
          connection = new OleDbConnection(); break;
        default:
          // Unknown types also give null, before any connection object is created.
          return null;
      }

      // Placeholders in braces are resolved before opening. GetReplacement throws for any name
      // other than APP_PATH, so a misspelled placeholder fails here.
      connection.ConnectionString = StringMethods.ReplaceInBraces(connectionString, GetReplacement);
      // The returned connection is already open. Disposing it belongs to the caller.
      connection.Open();
      return connection;
    }

    static string GetReplacement(string inputString)
    {
      if (inputString == applicationPathFieldName)
        return ApplicationLocationProvider.ApplicationPath;

      throw new ArgumentException(string.Format(Resources.Ex_IncorrectFieldFormat, inputString), "inputString");
    }


    /// <summary>
    /// Pobiera Adapter danych dla obecnego typu źródła danych.
    /// </summary>
    /// <returns></returns>
    internal IDbDataAdapter GetDataAdapter()
    {
      switch (type)
      {
        case DataSourceType.Oracle:
          return new OracleDataAdapter();
        case DataSourceType.Sql:
          return new SqlDataAdapter();
        case DataSourceType.OleDb:
          return new OleDbDataAdapter();
        default:
          // Null for an unknown type, matching GetOpenedConnection.
          return null;
      }
    }
	}
}
