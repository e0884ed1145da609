// Stand-in for ODP.NET's Oracle.DataAccess.Client.OracleDataReader (see stubs/Oracle.DataAccess,
// README.md): an Npgsql reader. Column names match case-insensitively (Oracle reports them in upper
// case, PostgreSQL in lower case); the typed getters convert as Oracle's NUMBER and text columns allow.
using System;
using System.Globalization;
using Npgsql;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleDataReader : IDisposable
    {
        private readonly NpgsqlCommand _command;
        private readonly NpgsqlDataReader _reader;
        private Action<bool> _end;
        private bool _failed;

        /// <summary>end: told when the reader closes whether the statement succeeded (the command's savepoint).</summary>
        internal OracleDataReader(NpgsqlCommand command, NpgsqlDataReader reader, Action<bool> end)
        {
            _command = command;
            _reader = reader;
            _end = end;
        }

        public bool Read()
        {
            try
            {
                return _reader.Read();
            }
            catch
            {
                _failed = true;
                throw;
            }
        }

        /// <summary>Rows changed by an INSERT, UPDATE or DELETE run through ExecuteReader.</summary>
        public int RecordsAffected { get { return _reader.RecordsAffected; } }

        public object this[int i] { get { return _reader.GetValue(i); } }

        public object this[string name] { get { return _reader.GetValue(GetOrdinal(name)); } }

        public int GetOrdinal(string name)
        {
            return _reader.GetOrdinal(name);
        }

        public bool IsDBNull(int i)
        {
            return _reader.IsDBNull(i);
        }

        public string GetString(int i)
        {
            return Convert.ToString(_reader.GetValue(i), CultureInfo.InvariantCulture);
        }

        public long GetInt64(int i)
        {
            return Convert.ToInt64(_reader.GetValue(i), CultureInfo.InvariantCulture);
        }

        public decimal GetDecimal(int i)
        {
            return Convert.ToDecimal(_reader.GetValue(i), CultureInfo.InvariantCulture);
        }

        public DateTime GetDateTime(int i)
        {
            return Convert.ToDateTime(_reader.GetValue(i), CultureInfo.InvariantCulture);
        }

        public OracleClob GetOracleClob(int i)
        {
            return new OracleClob(IsDBNull(i) ? null : GetString(i));
        }

        public void Dispose()
        {
            _reader.Dispose();
            _command.Dispose();
            if (_end != null) _end(!_failed);
            _end = null;
        }
    }
}
