// Stand-in for Oracle.ManagedDataAccess.Client.OracleDataAdapter (Oracle's managed ADO.NET driver, not served by
// any registry here). Filling is the framework's own DbDataAdapter work over the command it is given.
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleDataAdapter : DbDataAdapter
    {
    }
}
