/*
 * Picks and claims one waiting notification row for a host, or lists the rows that host already
 * holds. The With… methods and RestrictExclusiveSender only record filters; the SQL is built
 * later, when Load or GetAllActive runs. Load selects unheld rows with the input status, locks
 * them FOR UPDATE, and orders them by oldest current-status date. It then chooses one, writes the
 * host into ID_WYKONAWCY and logs the pickup in ZAWIADOMIENIA_WYKONAWCY. GetAllActive matches
 * ID_WYKONAWCY to the host instead. Both use FillParams, which numbers :P placeholders in step
 * with the list of values it binds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pelrenor.JALLANIA.Broker.BazaDanych.ObiektyPomocnicze;
using Oracle.DataAccess.Client;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Zawiadomienie = Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    /// <summary>
    /// Filters are never cleared, so every filter added stays in effect for all later Load and
    /// GetAllActive calls on the same instance.
    /// </summary>
    public class NotificationLoader : INotificationLoader
    {
        /// <summary>
        /// Written into ID_WYKONAWCY when a notification is claimed, and compared with it by
        /// GetAllActive.
        /// </summary>
        private readonly string _hostIdentifier;
        /// <summary>
        /// Status a row must have for Load to pick it; it is bound as the enum's name text.
        /// </summary>
        private readonly Definicje.Zawiadomienie.EStatusZawiadomienia _inputStatus;

        /// <summary>
        /// The {0} slot receives the whole where clause. FOR UPDATE locks the candidate rows on the
        /// connection context, so another session running the same query waits rather than picking
        /// the same row before ID_WYKONAWCY is written.
        /// </summary>
        private const string NextQueryTemplate =
            @"
SELECT zaw.ID, zaw.NUMER_KOLEJNY, zaw.KOD_NADAWCY
  FROM ZAWIADOMIENIA zaw
  {0}
  ORDER BY DATA_AKTUALNEGO_STATUSU ASC
FOR UPDATE";

        /// <summary>
        /// Used by GetAllActive; unlike the Load query it takes no lock and has no ordering.
        /// </summary>
        private const string AllActiveQueryTemplate =
            @"
SELECT ID
  FROM ZAWIADOMIENIA zaw
  {0}";

        /// <summary>
        /// Equality filters kept in call order; each becomes one "AND zaw.&lt;Name&gt; = :Pn" term,
        /// with the name as column text and the value bound.
        /// </summary>
        private readonly List<Parameter> _parameters = new List<Parameter>();
        /// <summary>
        /// -1 means no lower bound; any larger value is added as a literal "NUMER_KOLEJNY &gt;"
        /// condition.
        /// </summary>
        private int _leastSequenceNumber = -1;
        /// <summary>
        /// When set, Load only considers each sender's lowest-numbered waiting notification, and
        /// only when it carries the sender's next expected number.
        /// </summary>
        private bool _restrictExclusiveSender;

        public NotificationLoader(
            string hostIdentifier,
            Definicje.Zawiadomienie.EStatusZawiadomienia inputStatus)
        {
            _hostIdentifier = hostIdentifier;
            _inputStatus = inputStatus;
        }

        /// <summary>
        /// Like the other With methods, this appends a filter and returns this for chaining;
        /// calling it twice adds two terms that must both match.
        /// </summary>
        public NotificationLoader WithAddresseeSystemCode(string code)
        {
            _parameters.Add(new Parameter("KOD_SYSTEMU_ADRESATA", code));
            return this;
        }

        public NotificationLoader WithAddresseeCode(string code)
        {
            _parameters.Add(new Parameter("KOD_ADRESATA", code));
            return this;
        }

        public NotificationLoader WithSequenceNumber(int number)
        {
            _parameters.Add(new Parameter("NUMER_KOLEJNY", number));
            return this;
        }

        /// <summary>
        /// Kept apart from _parameters because it is a greater-than test; a later call overwrites
        /// an earlier one, and a value of -1 or below turns it off.
        /// </summary>
        public NotificationLoader WithSequenceNumberGreaterThan(int number)
        {
            _leastSequenceNumber = number;
            return this;
        }

        /// <summary>
        /// With RestrictExclusiveSender, FillParams also reads this value to narrow the per-sender
        /// minimum subquery to the same type.
        /// </summary>
        public NotificationLoader WithType(string type)
        {
            _parameters.Add(new Parameter("TYP", type));
            return this;
        }

        public NotificationLoader RestrictExclusiveSender()
        {
            _restrictExclusiveSender = true;
            return this;
        }

        /// <summary>
        /// Returns the claimed ID, or null when GetNextNotificationId finds nothing and returns 0.
        /// Selection and claim share one connection context, so the FOR UPDATE lock is held while
        /// the update runs.
        /// </summary>
        public long? Load()
        {
            using (var polaczenieBazyDanych = new PolaczenieBazyDanych())
            {
                var notificationId = GetNextNotificationId(polaczenieBazyDanych.Kontekst);
                if (notificationId > 0)
                {
                    UpdateWithNextStatus(polaczenieBazyDanych.Kontekst, notificationId);
                    return notificationId;
                }
                return null;
            }
        }

        /// <summary>
        /// Rows this host currently holds, narrowed by the optional filters; the input status and
        /// the exclusive-sender rule do not apply on this path.
        /// </summary>
        public List<long> GetAllActive()
        {
            using (var polaczenieBazyDanych = new PolaczenieBazyDanych())
            {
                var queryParameters = CreateQueryParametersForNotifications(AllActiveQueryTemplate, false, ReadIdRecords);
                return
                    Polaczenie.Pobierz(polaczenieBazyDanych.Kontekst, queryParameters);
            }
        }

        /// <summary>
        /// Builds the where text and stores a binder for the collected values. i is the next
        /// placeholder index and must advance once per value added, because :Pn is matched to the
        /// n-th array entry.
        /// </summary>
        private string FillParams<T>(DanePobrania<T> queryParameters, bool hostNull)
        {
            List<object> parametersArray = new List<object>();
            int i = 0;
            var whereConditions = new StringBuilder();
            if (hostNull)
            {
                whereConditions.AppendFormat(" zaw.STATUS = :P{0} AND zaw.ID_WYKONAWCY is null ", i++);
                parametersArray.Add(_inputStatus.ToString());
                if (_restrictExclusiveSender)
                {
                    // Only the first TYP filter counts; its value narrows the minimum to
                    // notifications of the same type.
                    object typValue = null;
                    foreach (var parameter in _parameters)
                    {
                        if ("TYP".Equals(parameter.Name))
                        {
                            typValue = parameter.Value;
                            break;
                        }
                    }
                    if(typValue != null)
                    {
                        // Keeps a row only if it has its sender's lowest NUMER_KOLEJNY among rows
                        // with the input status and this type, and no row of that sender with the
                        // input status is held by a host. Example with WithType("A"): P0 is the
                        // outer status, P1 status, P2 "A", P3 status; the TYP filter from
                        // _parameters later gets P4 "A".
                        whereConditions.AppendFormat(
                            " AND NUMER_KOLEJNY = (select min(z.NUMER_KOLEJNY) from ZAWIADOMIENIA z WHERE z.KOD_NADAWCY = zaw.KOD_NADAWCY AND z.STATUS = :P{0} AND z.TYP = :P{1})" +
                            "\r\nAND NOT EXISTS (select zz.ID from ZAWIADOMIENIA zz WHERE zz.KOD_NADAWCY = zaw.KOD_NADAWCY AND zz.ID_WYKONAWCY is not null "+
                            " AND zz.STATUS = :P{2}) ",
                            i, i + 1, i + 2);
                        parametersArray.Add(_inputStatus.ToString());
                        parametersArray.Add(typValue);
                        parametersArray.Add(_inputStatus.ToString());
                        i = i + 3;
                    }
                    else
                    {
                        // Same rule without the type narrowing, using two placeholders instead of
                        // three.
                        whereConditions.AppendFormat(" AND NUMER_KOLEJNY = (select min(z.NUMER_KOLEJNY) from ZAWIADOMIENIA z WHERE z.KOD_NADAWCY = zaw.KOD_NADAWCY AND z.STATUS = :P{0})" +
                        "\r\nAND NOT EXISTS (select zz.ID from ZAWIADOMIENIA zz WHERE zz.KOD_NADAWCY = zaw.KOD_NADAWCY AND zz.ID_WYKONAWCY is not null " +
                        " AND zz.STATUS = :P{1}) ",
                        i, i + 1);
                        parametersArray.Add(_inputStatus.ToString());
                        parametersArray.Add(_inputStatus.ToString());
                        i = i + 2;
                    }

                }
            }
            else
            {
                // GetAllActive path, which matches any status and requires the row to be held by
                // this host.
                whereConditions.AppendFormat(" zaw.ID_WYKONAWCY = :P{0} ", i++);
                parametersArray.Add(_hostIdentifier);
            }

            if (_leastSequenceNumber > -1)
            {
                // The number is written into the SQL text rather than bound, so it uses no
                // placeholder and i stays unchanged.
                whereConditions.AppendFormat(" AND zaw.NUMER_KOLEJNY > {0} ", _leastSequenceNumber);
            }

            // Runs on both paths after the fixed conditions, so these placeholders continue from
            // wherever i stopped.
            foreach (var parameter in _parameters)
            {
                whereConditions.AppendFormat(" AND zaw.{0} = :P{1} ", parameter.Name, i++);
                parametersArray.Add(parameter.Value);
            }
            // The lambda captures the finished list and turns it into bound parameters when the
            // query runs.
            queryParameters.TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(parametersArray.ToArray());
            return whereConditions.ToString();
        }

        /// <summary>
        /// Reads the locked candidates in DATA_AKTUALNEGO_STATUSU order and returns the chosen ID,
        /// or 0 when no row qualifies.
        /// </summary>
        private long GetNextNotificationId(KontekstPolaczenia context)
        {
            var queryParameters = CreateQueryParametersForNotifications(NextQueryTemplate, true, ReadRecords);
            var result = Polaczenie.Pobierz(context, queryParameters);

            if (_restrictExclusiveSender)
            {
                // Caches the per-sender last-number lookup so it runs at most once per sender code
                // in this call.
                var nextSequenceNumbers = new Dictionary<string, long>();
                foreach (var queryResult in result)
                {
                    long maxSequenceNumber;
                    if (!nextSequenceNumbers.TryGetValue(queryResult.SenderCode, out maxSequenceNumber))
                    {
                        maxSequenceNumber = ParametryAplikacji.PobierzOstatniNumerZawiadomieniaEgib2Jallania(queryResult.SenderCode, true);
                        nextSequenceNumbers[queryResult.SenderCode] = maxSequenceNumber;
                    }
                    // Example: if the lookup returns 41 for a sender, a row numbered 42 is
                    // returned. A row numbered 43, or one with a null NUMER_KOLEJNY, is skipped.
                    if (queryResult.SequenceNumber != null && maxSequenceNumber == queryResult.SequenceNumber.Value - 1)
                    {
                        return queryResult.Id;
                    }
                }
                return 0L;
            }
            // Without the exclusive-sender rule, the row with the oldest current-status date wins.
            var nextNotification = result.FirstOrDefault();
            return nextNotification == null ? 0L : nextNotification.Id;
        }

        /// <summary>
        /// Name goes into the SQL as a column name; only Value is bound.
        /// </summary>
        class Parameter
        {
            public string Name { get; private set; }
            public object Value { get; private set; }

            public Parameter(string name, object value)
            {
                Name = name;
                Value = value;
            }
        }

        /// <summary>
        /// FillParams produces the placeholders and the binder in one pass, so the query text and
        /// its values stay aligned.
        /// </summary>
        private DanePobrania<T> CreateQueryParametersForNotifications<T>(string queryTemplate, bool hostNull, Func<OracleDataReader, T> reader)
        {
            var queryParameters = new DanePobrania<T>
                                      {
                                          TypZapytania = TypZapytania.Tekst,
                                          ObslugaWynikowZapytania = reader
                                      };
            var whereConditions = FillParams(queryParameters, hostNull);
            var query = string.Format(queryTemplate, string.IsNullOrEmpty(whereConditions) ? "" : string.Format(" where {0} ", whereConditions));
            queryParameters.Zapytanie = query;
            return queryParameters;
        }

        /// <summary>
        /// Claims the row by writing the host into ID_WYKONAWCY and committing on the context. It
        /// then records the pickup with the database time and commits again, so the claim is
        /// committed before the log insert runs.
        /// </summary>
        private void UpdateWithNextStatus(KontekstPolaczenia context, long notificationId)
        {
            Polaczenie.Wykonaj(context, new DaneWykonania
                                            {
                                                TypZapytania =
                                                    TypZapytania.Tekst,
                                                Zapytanie =
                                                    "UPDATE ZAWIADOMIENIA SET ID_WYKONAWCY = :P0 WHERE ID = :P1",
                                                TworzenieParametrowZapytania =
                                                    () =>
                                                    DaneWykonania.
                                                        UtworzParametry
                                                        <object>(
                                                            _hostIdentifier,
                                                            notificationId
                                                            )
                                            });
            context.Zatwierdz();
            Polaczenie.Wykonaj(context, new DaneWykonania
                                            {
                                                TypZapytania =
                                                    TypZapytania.Tekst,
                                                Zapytanie =
                                                    "INSERT INTO ZAWIADOMIENIA_WYKONAWCY (ID, WYKONAWCA_ID, ZAWIADOMIENIE_ID, DATA_POBRANIA) VALUES (ZAWIADOMIENIA_WYKONAWCY_SEQ.nextval, :P0, :P1, SYSDATE)",
                                                TworzenieParametrowZapytania =
                                                    () =>
                                                    DaneWykonania.
                                                        UtworzParametry
                                                        <object>(
                                                            _hostIdentifier,
                                                            notificationId
                                                            )
                                            });
            context.Zatwierdz();
        }

        /// <summary>
        /// Collects only the ID column of each row for GetAllActive.
        /// </summary>
        private static List<long> ReadIdRecords(OracleDataReader dr)
        {
            var results = new List<long>();
            while (dr.Read())
            {
                results.Add(dr.GetInt64(dr.GetOrdinal("ID")));
            }
            return results;
        }

        /// <summary>
        /// Maps each row for GetNextNotificationId; a null NUMER_KOLEJNY becomes a null
        /// SequenceNumber, which the exclusive-sender check never matches.
        /// </summary>
        private static List<QueryResult> ReadRecords(OracleDataReader dr)
        {
            var results = new List<QueryResult>();
            while (dr.Read())
            {
                var ordinalSeqNumber = dr.GetOrdinal("NUMER_KOLEJNY");
                var queryResult = new QueryResult
                    {
                        Id = dr.GetInt64(dr.GetOrdinal("ID")),
                        SequenceNumber = dr.IsDBNull(ordinalSeqNumber)
                            ? null
                            : new long?(dr.GetInt64(ordinalSeqNumber)),
                        SenderCode = dr.GetString(dr.GetOrdinal("KOD_NADAWCY"))
                    };
                results.Add(queryResult);
            }
            return results;
        }

        class QueryResult
        {
            public long Id { get; set; }
            public string SenderCode { get; set; }
            public long? SequenceNumber { get; set; }
        }
    }
}
