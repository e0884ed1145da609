// Stand-in for ODP.NET's Oracle.DataAccess.Client.OracleCommand (see stubs/Oracle.DataAccess,
// README.md). The statement text stays as the caller wrote it; on the way to PostgreSQL the stand-in
// rewrites only what PostgreSQL has no form for: ":name" placeholders (bound by position),
// "seq.NEXTVAL", SYSDATE, a query's closing "WHERE ROWNUM <= n" (LIMIT n), and "RETURNING ... INTO :out"
// (whose row fills the output parameters).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
                if (returning.Count == 0)
                    return command.ExecuteNonQuery();
                using (var reader = command.ExecuteReader())
                {
                    // No row changed: the output parameters hold NULL.
                    var row = reader.Read();
                    for (int i = 0; i < returning.Count; i++)
                        returning[i].Value = ToProviderValue(returning[i].OracleDbType, row ? reader.GetValue(i) : null);
                    reader.Close();
                    return reader.RecordsAffected;
                }
            }
        }

        public OracleDataReader ExecuteReader()
        {
            List<OracleParameter> returning;
            var command = Prepare(out returning);
            return new OracleDataReader(command, command.ExecuteReader());
        }

        public void Dispose()
        {
        }

        private static readonly Regex ReturningInto = new Regex(
            @"(\bRETURNING\b.*?)\s+\bINTO\b\s*(@p\d+(?:\s*,\s*@p\d+)*)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// A query's closing "WHERE ROWNUM &lt;= n" (or "= 1"), the outer filter of an ordered subquery,
        /// is PostgreSQL's LIMIT n; ROWNUM elsewhere is left as written.
        /// </summary>
        private static readonly Regex TrailingRownum = new Regex(
            @"\s+\bWHERE\s+ROWNUM\s*(?:<=|=(?=\s*1\b))\s*(@p\d+|\d+)\s*;?\s*$",
            RegexOptions.IgnoreCase);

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
            if (CommandType != CommandType.Text)
            {
                command.CommandText = CommandText;
                foreach (var p in parameters)
                    command.Parameters.Add(ToNpgsql(p));
                return command;
            }

            var names = new List<string>();
            var sql = TrailingRownum.Replace(Translate(CommandText, names), " LIMIT $1");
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
        /// Rewrites placeholders, NEXTVAL and SYSDATE outside quoted text and comments; names are compared
        /// case-insensitively, as Oracle does for unquoted bind names.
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
                    if (word.EndsWith(".NEXTVAL", StringComparison.OrdinalIgnoreCase))
                        result.Append("nextval('").Append(word, 0, word.Length - 8).Append("')");
                    else if (word.Equals("SYSDATE", StringComparison.OrdinalIgnoreCase))
                        result.Append("LOCALTIMESTAMP(0)");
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
