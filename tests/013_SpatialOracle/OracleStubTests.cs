/*
 * Opens a connection and starts a transaction that every command joins. It creates a temporary
 * table, inserts one row with three positional parameters, reads the row back by parameter and
 * rolls back. Because the table is created inside the transaction, the rollback discards both the
 * row and the table.
 */
using System;
using System.Configuration;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Xunit;

namespace JALLANIA.Tests.SpatialOracle
{
    /// <summary>The stand-in driver against the local PostgreSQL that .ci/run starts, on 026's path.</summary>
    public class OracleStubTests
    {
        [Fact]
        public void ParameterisedInsertIsReadBackAndRolledBack()
        {
            // The connection string is found the way 026's ParametryPolaczenia does.
            var connectionString = ConfigurationManager.ConnectionStrings["Schemat=APL_BROKER$Klient=ODPNET"].ConnectionString;
            // The offset is +2 h, so 07:08:09+02:00 is read back as 05:08:09 UTC, which checks
            // that the offset survives the round trip.
            var since = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(2));
            using (var connection = new OracleConnection(connectionString))
            {
                connection.Open();
                var transaction = connection.BeginTransaction();
                using (var command = connection.CreateCommand())
                {
                    command.Transaction = transaction;
                    // A TEMP table is visible only to this session, and in PostgreSQL its creation
                    // is undone by the rollback at the end.
                    command.CommandText = "CREATE TEMP TABLE STUB_PROBA (ID NUMERIC, KOD VARCHAR(20), OD TIMESTAMPTZ) ON COMMIT DROP";
                    command.ExecuteNonQuery();
                }
                using (var command = connection.CreateCommand())
                {
                    // Positional binding as 026's INSERT builder: parameters named by column fill :P1..:P3.
                    command.Transaction = transaction;
                    command.CommandText = "INSERT INTO STUB_PROBA(ID,KOD,OD)VALUES(:P1,:P2,:P3)";
                    command.Parameters.Add(new OracleParameter("ID", 42L));
                    command.Parameters.Add(new OracleParameter("KOD", "DZ-1"));
                    // The value is built from the local wall-clock DateTime plus the offset text,
                    // which is "02:00:00" here.
                    command.Parameters.Add(new OracleParameter("OD", new OracleTimeStampTZ(since.DateTime, since.Offset.ToString())));
                    Assert.Equal(1, command.ExecuteNonQuery());
                }
                using (var command = connection.CreateCommand())
                {
                    command.Transaction = transaction;
                    command.CommandText = "SELECT * FROM STUB_PROBA WHERE KOD = :P0";
                    command.Parameters.Add(new OracleParameter("P0", "DZ-1"));
                    using (var reader = command.ExecuteReader())
                    {
                        Assert.True(reader.Read());
                        Assert.Equal(42L, reader.GetInt64(reader.GetOrdinal("ID")));
                        Assert.Equal("DZ-1", reader.GetString(reader.GetOrdinal("KOD")));
                        // Both sides are converted to UTC, so the assertion holds whatever time
                        // zone the reader reports in.
                        Assert.Equal(since.UtcDateTime, reader.GetDateTime(reader.GetOrdinal("OD")).ToUniversalTime());
                        // The filter must match exactly one row.
                        Assert.False(reader.Read());
                    }
                }
                transaction.Rollback();
                // Once rolled back, the transaction no longer refers to a connection.
                Assert.Null(transaction.Connection);
            }
        }
    }
}
