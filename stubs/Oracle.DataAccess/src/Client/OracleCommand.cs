// Stand-in for ODP.NET's Oracle.DataAccess.Client.OracleCommand (see stubs/Oracle.DataAccess,
// README.md). The statement text stays as the caller wrote it; on the way to PostgreSQL the stand-in
// rewrites only what PostgreSQL has no form for: ":name" placeholders (bound by position),
// "seq.NEXTVAL", SYSDATE, TO_DATE (which keeps the time), a query's closing "WHERE ROWNUM <= n"
// (LIMIT n) and an UPDATE's "AND ROWNUM <= n", "RETURNING ... INTO :out" (whose row fills the output
// parameters), an UPDATE's alias on its SET target, SDO_GEOMETRY attributes, INSERT ALL, and a stored
// procedure named with its owner. Inside a transaction each statement runs under a savepoint, so a
// failed statement is undone alone and the transaction goes on, as in Oracle.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleCommand : IDisposable
    {
        private readonly OracleConnection _connection;

        internal OracleCommand(OracleConnection connection)
        {
            _connection = connection;
            Parameters = new OracleParameterCollection();
            CommandType = CommandType.Text;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public OracleTransaction Transaction { get; set; }

        public OracleParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            List<OracleParameter> returning;
            using (var command = Prepare(out returning))
            {
                var transaction = BeginStatement();
                try
                {
                    int affected;
                    if (returning.Count == 0)
                        affected = command.ExecuteNonQuery();
                    else
                        using (var reader = command.ExecuteReader())
                        {
                            // No row changed: the output parameters hold NULL.
                            var row = reader.Read();
                            for (int i = 0; i < returning.Count; i++)
                                returning[i].Value = ToProviderValue(returning[i].OracleDbType, row ? reader.GetValue(i) : null);
                            reader.Close();
                            affected = reader.RecordsAffected;
                        }
                    EndStatement(transaction, true);
                    return affected;
                }
                catch
                {
                    EndStatement(transaction, false);
                    throw;
                }
            }
        }

        public OracleDataReader ExecuteReader()
        {
            List<OracleParameter> returning;
            var command = Prepare(out returning);
            var transaction = BeginStatement();
            try
            {
                return new OracleDataReader(command, command.ExecuteReader(), succeeded => EndStatement(transaction, succeeded));
            }
            catch
            {
                EndStatement(transaction, false);
                throw;
            }
        }

        private const string Savepoint = "oracle_statement";

        /// <summary>Inside a transaction, marks where a failure of the statement rolls back to.</summary>
        private NpgsqlTransaction BeginStatement()
        {
            var transaction = Transaction == null ? null : Transaction.Inner;
            if (transaction != null)
                transaction.Save(Savepoint);
            return transaction;
        }

        /// <summary>Keeps the statement's work, or undoes only the statement, leaving the transaction usable.</summary>
        private static void EndStatement(NpgsqlTransaction transaction, bool succeeded)
        {
            if (transaction == null) return;
            if (succeeded)
                transaction.Release(Savepoint);
            else
                transaction.Rollback(Savepoint);
        }

        public void Dispose()
        {
        }

        private static readonly Regex ReturningInto = new Regex(
            @"(\bRETURNING\b.*?)\s+\bINTO\b\s*(@p\d+(?:\s*,\s*@p\d+)*)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// A query's closing "WHERE ROWNUM &lt;= n" (or "= 1"), the outer filter of an ordered subquery,
        /// is PostgreSQL's LIMIT n, and the subquery, when Oracle let it go without an alias, gets one;
        /// ROWNUM elsewhere is left as written.
        /// </summary>
        private static readonly Regex TrailingRownum = new Regex(
            @"(\)?)\s*\bWHERE\s+ROWNUM\s*(?:<=|=(?=\s*1\b))\s*(@p\d+|\d+)\s*;?\s*$",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// "UPDATE t [a] SET ... WHERE cond AND ROWNUM &lt;= n" changes at most n of the rows that meet cond:
        /// PostgreSQL's UPDATE has no row limit, so the rows are picked by a limited subquery.
        /// </summary>
        private static readonly Regex UpdateRownum = new Regex(
            @"^\s*UPDATE\s+([\w$#.]+)(\s+\w+)?\s+SET\s+(.*?)\s+WHERE\s+(.*?)\s+AND\s+ROWNUM\s*<=\s*(@p\d+|\d+)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// "UPDATE t a SET a.col = ...": PostgreSQL names the SET target without the table's alias. An
        /// SDO_GEOMETRY attribute set, "SET a.g.SDO_SRID = v", is "g = SDO_SRID(a.g, v)" (the database's
        /// stand-in of the attribute, sql/pakiety/MDSYS.sql, returns the geometry with it set).
        /// </summary>
        private static readonly Regex UpdateAliasTarget = new Regex(
            @"^(\s*UPDATE\s+[\w$#.]+\s+(\w+)\s+SET\s+)\2\.(\w+)(?:\.(SDO_\w+)\s*=\s*([^\s,]+))?",
            RegexOptions.IgnoreCase);

        /// <summary>"INSERT ALL INTO ... INTO ... SELECT * FROM DUAL": one INSERT per INTO clause.</summary>
        private static readonly Regex InsertAll = new Regex(
            @"^\s*INSERT\s+ALL\s+(.*?)\s*\bSELECT\s+\*\s+FROM\s+DUAL\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>The attributes of Oracle's SDO_GEOMETRY, read as "alias.column.ATTRIBUTE".</summary>
        private static readonly HashSet<string> GeometryAttributes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SDO_GTYPE", "SDO_SRID", "SDO_POINT", "SDO_ELEM_INFO", "SDO_ORDINATES"
        };

        /// <summary>
        /// Builds the Npgsql command: placeholders become @p0, @p1, ... in order of first use, each
        /// filled by the parameter at that position; RETURNING ... INTO loses its INTO list and
        /// hands back the parameters it named.
        /// </summary>
        private NpgsqlCommand Prepare(out List<OracleParameter> returning)
        {
            var command = _connection.Inner.CreateCommand();
            command.Transaction = Transaction == null ? null : Transaction.Inner;
            command.CommandType = CommandType;
            returning = new List<OracleParameter>();
            var parameters = Parameters.Items;
            if (CommandType == CommandType.StoredProcedure)
            {
                // OWNER.PACKAGE.PROCEDURE: a package stands as a schema of its name (a three-part name
                // would name a database in PostgreSQL); the arguments go by position.
                var parts = CommandText.Trim().Split('.');
                command.CommandType = CommandType.Text;
                command.CommandText = string.Format("CALL {0}({1})", string.Join(".", parts.Skip(Math.Max(0, parts.Length - 2))),
                    string.Join(", ", parameters.Select((p, i) => "@p" + i)));
                for (int i = 0; i < parameters.Count; i++)
                {
                    var p = ToNpgsql(parameters[i]);
                    p.ParameterName = "p" + i;
                    command.Parameters.Add(p);
                }
                return command;
            }

            var names = new List<string>();
            var sql = Translate(UpdateAliasTarget.Replace(CommandText, m => m.Groups[1].Value + (m.Groups[4].Success
                ? string.Format("{0} = {1}({2}.{0}, {3})", m.Groups[3].Value, m.Groups[4].Value, m.Groups[2].Value, m.Groups[5].Value)
                : m.Groups[3].Value)), names);
            sql = TrailingRownum.Replace(sql, m => (m.Groups[1].Length > 0 ? ") ZAPYTANIE" : "") + " LIMIT " + m.Groups[2].Value);
            sql = UpdateRownum.Replace(sql, "UPDATE $1$2 SET $3 WHERE ctid IN (SELECT ctid FROM $1$2 WHERE $4 LIMIT $5)");
            var insertAll = InsertAll.Match(sql);
            if (insertAll.Success)
                sql = string.Join(";\n", Regex.Split(insertAll.Groups[1].Value, @"\bINTO\b", RegexOptions.IgnoreCase)
                    .Where(clause => clause.Trim().Length > 0).Select(clause => "INSERT INTO " + clause.Trim()));
            var into = ReturningInto.Match(sql);
            var outputs = new HashSet<int>();
            if (into.Success)
            {
                foreach (var target in into.Groups[2].Value.Split(','))
                {
                    var position = int.Parse(target.Trim().Substring(2), CultureInfo.InvariantCulture);
                    outputs.Add(position);
                    returning.Add(parameters[position]);
                }
                sql = sql.Substring(0, into.Index) + into.Groups[1].Value;
            }
            if (parameters.Count < names.Count)
                throw new InvalidOperationException(string.Format(
                    "Not all variables bound: {0} placeholders, {1} parameters.", names.Count, parameters.Count));
            command.CommandText = sql;
            for (int i = 0; i < names.Count; i++)
            {
                if (outputs.Contains(i)) continue;
                var p = ToNpgsql(parameters[i]);
                p.ParameterName = "p" + i;
                command.Parameters.Add(p);
            }
            return command;
        }

        /// <summary>
        /// Rewrites placeholders, NEXTVAL, SYSDATE, TO_DATE and SDO_GEOMETRY attributes ("a.g.SDO_GTYPE" is
        /// SDO_GTYPE(a.g), the database's stand-in function) outside quoted text and comments; names are
        /// compared case-insensitively, as Oracle does for unquoted bind names.
        /// </summary>
        internal static string Translate(string sql, List<string> names)
        {
            var result = new StringBuilder(sql.Length);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int end = i + 1;
                if (c == '\'' || c == '"')
                {
                    end = sql.IndexOf(c, i + 1);
                    while (end >= 0 && end + 1 < sql.Length && sql[end + 1] == c)
                        end = sql.IndexOf(c, end + 2);
                    end = end < 0 ? sql.Length : end + 1;
                    result.Append(sql, i, end - i);
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    result.Append(sql, i, end - i);
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? sql.Length : end + 2;
                    result.Append(sql, i, end - i);
                }
                else if (c == ':' && i + 1 < sql.Length && IsNameChar(sql[i + 1]) && (i == 0 || sql[i - 1] != ':'))
                {
                    while (end < sql.Length && IsNameChar(sql[end])) end++;
                    var name = sql.Substring(i + 1, end - i - 1).ToUpperInvariant();
                    var position = names.IndexOf(name);
                    if (position < 0)
                    {
                        position = names.Count;
                        names.Add(name);
                    }
                    result.Append("@p").Append(position);
                }
                else if (IsNameChar(c))
                {
                    while (end < sql.Length && (IsNameChar(sql[end]) || sql[end] == '.')) end++;
                    var word = sql.Substring(i, end - i);
                    var lastDot = word.LastIndexOf('.');
                    if (lastDot > word.IndexOf('.') && GeometryAttributes.Contains(word.Substring(lastDot + 1)))
                        result.Append(word, lastDot + 1, word.Length - lastDot - 1).Append('(').Append(word, 0, lastDot).Append(')');
                    else if (word.EndsWith(".NEXTVAL", StringComparison.OrdinalIgnoreCase))
                        result.Append("nextval('").Append(word, 0, word.Length - 8).Append("')");
                    else if (word.Equals("SYSDATE", StringComparison.OrdinalIgnoreCase))
                        result.Append("LOCALTIMESTAMP(0)");
                    else if (word.Equals("TO_DATE", StringComparison.OrdinalIgnoreCase))
                        result.Append("TO_TIMESTAMP"); // Oracle's DATE keeps the time of day, PostgreSQL's TO_DATE drops it
                    else
                        result.Append(word);
                }
                else
                {
                    result.Append(c);
                }
                i = end;
            }
            return result.ToString();
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }

        /// <summary>
        /// Text goes as an untyped literal, so PostgreSQL reads it as the type its place needs, as
        /// Oracle converts text implicitly; an empty string is NULL, as in Oracle.
        /// </summary>
        private NpgsqlParameter ToNpgsql(OracleParameter p)
        {
            var value = p.Value;
            if (value is OracleTimeStampTZ) value = ((OracleTimeStampTZ)value).ToDateTimeOffset();
            else if (value is OracleDate) value = ((OracleDate)value).Value;
            else if (value is IOracleCustomType) value = UdtLiteral.Write(_connection, (IOracleCustomType)value, p.UdtTypeName);

            var parameter = new NpgsqlParameter { ParameterName = p.ParameterName };
            if (value == null || value is DBNull || (value is INullable && ((INullable)value).IsNull) || "".Equals(value))
            {
                parameter.NpgsqlDbType = NpgsqlDbType.Unknown;
                parameter.Value = DBNull.Value;
            }
            else if (value is string)
            {
                parameter.NpgsqlDbType = NpgsqlDbType.Unknown;
                parameter.Value = value;
            }
            else
            {
                parameter.Value = value;
            }
            return parameter;
        }

        /// <summary>Output values come back as the provider types the code casts them to.</summary>
        private static object ToProviderValue(OracleDbType? type, object value)
        {
            var isNull = value == null || value is DBNull;
            switch (type)
            {
                case OracleDbType.Decimal:
                case OracleDbType.Int64:
                    return isNull ? OracleDecimal.Null : new OracleDecimal(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
                case OracleDbType.Date:
                    return isNull ? OracleDate.Null : new OracleDate(Convert.ToDateTime(value, CultureInfo.InvariantCulture));
                case OracleDbType.Clob:
                    return new OracleClob(isNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture));
                default:
                    return isNull ? DBNull.Value : value;
            }
        }
    }
}
