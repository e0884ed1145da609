// Stand-in for ODP.NET's Oracle.DataAccess.Client.OracleConnection and OracleTransaction (see
// stubs/Oracle.DataAccess, README.md): an Npgsql connection to PostgreSQL behind the Oracle-style
// connection string "User Id=..;Password=..;Data Source=host[:port]/database".
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnection : IDisposable
    {
        internal readonly NpgsqlConnection Inner;

        public OracleConnection(string connectionString)
        {
            Inner = new NpgsqlConnection(ToPostgreSql(connectionString));
        }

        /// <summary>
        /// User Id names the PostgreSQL role, folded to lower case as PostgreSQL folds the unquoted
        /// names Oracle folds to upper case (so its default search_path "$user" finds the schema of
        /// that name); Data Source "[//]host[:port][/database]" gives host, port (5432) and database
        /// (the user's name when left out).
        /// </summary>
        internal static string ToPostgreSql(string oracleConnectionString)
        {
            var oracle = new DbConnectionStringBuilder { ConnectionString = oracleConnectionString };
            var user = ((string)oracle["User Id"]).ToLowerInvariant();
            var source = ((string)oracle["Data Source"]).TrimStart('/');
            var slash = source.IndexOf('/');
            var database = slash < 0 ? user : source.Substring(slash + 1);
            var hostPort = (slash < 0 ? source : source.Substring(0, slash)).Split(':');
            var pg = new NpgsqlConnectionStringBuilder
            {
                Host = hostPort[0],
                Port = hostPort.Length > 1 ? int.Parse(hostPort[1]) : 5432,
                Database = database,
                Username = user,
                Password = (string)oracle["Password"]
            };
            return pg.ConnectionString;
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        public OracleCommand CreateCommand()
        {
            return new OracleCommand(this);
        }

        public OracleTransaction BeginTransaction()
        {
            return new OracleTransaction(this, Inner.BeginTransaction());
        }
    }

    public sealed class OracleTransaction : IDisposable
    {
        internal readonly NpgsqlTransaction Inner;
        private OracleConnection _connection;

        internal OracleTransaction(OracleConnection connection, NpgsqlTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        /// <summary>Null once the transaction has been committed or rolled back.</summary>
        public OracleConnection Connection { get { return _connection; } }

        public void Commit()
        {
            Inner.Commit();
            _connection = null;
        }

        public void Rollback()
        {
            Inner.Rollback();
            _connection = null;
        }

        /// <summary>Rolls back work neither committed nor rolled back.</summary>
        public void Dispose()
        {
            Inner.Dispose();
            _connection = null;
        }
    }
}
