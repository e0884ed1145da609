// Stand-in for ODP.NET's Oracle.DataAccess.Client.OracleParameter, OracleParameterCollection and
// OracleDbType (see stubs/Oracle.DataAccess, README.md). Parameters bind by position, as ODP.NET
// does by default: the n-th parameter fills the n-th distinct placeholder of the statement.
using System.Collections.Generic;
using System.Data;

namespace Oracle.DataAccess.Client
{
    /// <summary>The database types the code names; a value without one is bound by its .NET type.</summary>
    public enum OracleDbType
    {
        Clob,
        Date,
        Decimal,
        Int64,
        Object
    }

    public sealed class OracleParameter
    {
        public OracleParameter()
        {
            Direction = ParameterDirection.Input;
        }

        public OracleParameter(string parameterName, object obj) : this()
        {
            ParameterName = parameterName;
            Value = obj;
        }

        public OracleParameter(string parameterName, OracleDbType type, ParameterDirection direction)
        {
            ParameterName = parameterName;
            OracleDbType = type;
            Direction = direction;
        }

        public string ParameterName { get; set; }

        /// <summary>For an output parameter, the provider value after execution (OracleDecimal, OracleDate, ...).</summary>
        public object Value { get; set; }

        public OracleDbType? OracleDbType { get; set; }

        /// <summary>The database object type (e.g. MDSYS.SDO_GEOMETRY) of an OracleDbType.Object value.</summary>
        public string UdtTypeName { get; set; }

        public ParameterDirection Direction { get; set; }
    }

    public sealed class OracleParameterCollection
    {
        internal readonly List<OracleParameter> Items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter param)
        {
            Items.Add(param);
            return param;
        }
    }
}
