// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnection (Oracle's managed ADO.NET driver, not served by
// any registry here). It keeps its connection string, but it cannot speak to an Oracle server: Open refuses.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        private string connectionString = "";

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }

        public override string DataSource { get { return ""; } }

        public override string ServerVersion { get { return ""; } }

        /// <summary>
        /// Always Closed, unlike the real driver, which reports the connection's actual state.
        /// </summary>
        public override ConnectionState State { get { return ConnectionState.Closed; } }

        public override void Open()
        {
            throw new NotSupportedException("This build has no Oracle client: Oracle.ManagedDataAccess is a stand-in (stubs/).");
        }

        public override void Close()
        {
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("This build has no Oracle client: Oracle.ManagedDataAccess is a stand-in (stubs/).");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new InvalidOperationException("The connection is not open.");
        }

        /// <summary>
        /// The real driver hands back a command even before Open; this stub throws instead.
        /// </summary>
        protected override DbCommand CreateDbCommand()
        {
            throw new InvalidOperationException("The connection is not open.");
        }
    }
}
