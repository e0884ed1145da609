// Part of the stand-in for ODP.NET (see stubs/Oracle.DataAccess, README.md): binds an object-type
// value (OracleDbType.Object with UdtTypeName) to PostgreSQL. The object type stands in PostgreSQL
// as a composite type of the same name (e.g. mdsys.sdo_geometry), its collection types as arrays
// (numeric[] or a domain over one). The mapping class fills an in-memory object through
// FromCustomObject; its attributes, matched by name or else by position, become the text of a
// composite value, which PostgreSQL reads as the column's type.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    internal static class UdtLiteral
    {
        internal static string Write(OracleConnection connection, IOracleCustomType value, string typeName)
        {
            if (UdtObject.IsNull(value)) return null;
            var udt = new UdtObject();
            udt.Use(p => value.FromCustomObject(connection, p));
            var fields = new List<string>();
            var attributes = Attributes(connection, typeName);
            for (int i = 0; i < attributes.Count; i++)
            {
                var name = attributes[i].Item1;
                var key = udt.Attributes.Keys.OfType<string>().FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
                var attribute = udt.Get(key ?? (object)i);
                fields.Add(Field(connection, attribute, attributes[i].Item2, attributes[i].Item3));
            }
            return "(" + string.Join(",", fields) + ")";
        }

        /// <summary>One attribute: empty for NULL, else quoted text; a nested object is written the same way, a collection as an array.</summary>
        private static string Field(OracleConnection connection, object value, string typeName, bool isArray)
        {
            if (UdtObject.IsNull(value)) return "";
            string text;
            var custom = value as IOracleCustomType;
            if (custom != null && isArray)
            {
                var udt = new UdtObject();
                udt.Use(p => custom.FromCustomObject(connection, p));
                object statuses;
                udt.Statuses.TryGetValue(0, out statuses);
                text = ArrayText((Array)udt.Get(0), statuses as Array);
            }
            else if (custom != null)
                text = Write(connection, custom, typeName);
            else if (value is Array)
                text = ArrayText((Array)value, null);
            else
                text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return text == null ? "" : "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static string ArrayText(Array elements, Array statuses)
        {
            if (elements == null) return null;
            var items = new List<string>();
            for (int i = 0; i < elements.Length; i++)
            {
                var isNull = elements.GetValue(i) == null
                    || (statuses != null && OracleUdtStatus.Null.Equals(statuses.GetValue(i)));
                items.Add(isNull ? "NULL" : Convert.ToString(elements.GetValue(i), CultureInfo.InvariantCulture));
            }
            return "{" + string.Join(",", items) + "}";
        }

        /// <summary>The composite type's attributes in order: name, type name, and whether it is an array.</summary>
        private static List<Tuple<string, string, bool>> Attributes(OracleConnection connection, string typeName)
        {
            const string sql = @"SELECT a.attname::text, a.atttypid::regtype::text, t.typcategory = 'A'
FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid
WHERE a.attrelid = (SELECT typrelid FROM pg_type WHERE oid = to_regtype(@name))
  AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum";
            var list = new List<Tuple<string, string, bool>>();
            using (var command = connection.Inner.CreateCommand())
            {
                command.CommandText = sql;
                command.Parameters.AddWithValue("name", typeName);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        list.Add(Tuple.Create(reader.GetString(0), reader.GetString(1), reader.GetBoolean(2)));
            }
            if (list.Count == 0)
                throw new InvalidOperationException("No composite type " + typeName + " in the database.");
            return list;
        }
    }
}
