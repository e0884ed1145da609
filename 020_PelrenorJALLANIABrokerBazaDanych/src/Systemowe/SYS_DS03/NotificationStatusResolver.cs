/*
 * Finishes a notification by setting STATUS to one of the done, abandoned or failed statuses fixed
 * at construction. It also stamps DATA_AKTUALNEGO_STATUSU and clears ID_WYKONAWCY, so no host
 * holds the row any more. Each Mark call opens its own connection, runs the update and calls
 * ZawiadomieniaStatusy.DodajZawiadomienieStatus for the same ID on that context, then commits.
 * Only the done path can choose a status per notification TYP, through optionalDoneStatuses.
 */
using System.Text;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Zawiadomienie = Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    public class NotificationStatusResolver : INotificationStatusResolver
    {
        private readonly Definicje.Zawiadomienie.EStatusZawiadomienia _doneStatus;
        private readonly Definicje.Zawiadomienie.EStatusZawiadomienia _abandonedStatus;
        private readonly Definicje.Zawiadomienie.EStatusZawiadomienia _failedStatus;
        /// <summary>
        /// May be null or empty; in that case the done status is _doneStatus for every type.
        /// </summary>
        private readonly NotificationStatusType[] _optionalDoneStatuses;

        public NotificationStatusResolver(
            Definicje.Zawiadomienie.EStatusZawiadomienia doneStatus,
            Definicje.Zawiadomienie.EStatusZawiadomienia abandonedStatus,
            Definicje.Zawiadomienie.EStatusZawiadomienia failedStatus,
            NotificationStatusType[] optionalDoneStatuses = null)
        {
            _doneStatus = doneStatus;
            _abandonedStatus = abandonedStatus;
            _failedStatus = failedStatus;
            _optionalDoneStatuses = optionalDoneStatuses;
        }

        public void MarkDone(long id)
        {
            MarkNotificationWithStatus(id, _doneStatus, _optionalDoneStatuses);
        }

        public void MarkAbandoned(long id)
        {
            MarkNotificationWithStatus(id, _abandonedStatus);
        }

        public void MarkFailed(long id)
        {
            MarkNotificationWithStatus(id, _failedStatus);
        }

        /// <summary>
        /// Extra date columns depend only on the status argument; when a CASE is built from
        /// optional statuses, the per-type status chosen by it is not checked here.
        /// </summary>
        private bool SetSecondDate(Definicje.Zawiadomienie.EStatusZawiadomienia status)
        {
            return status == Definicje.Zawiadomienie.EStatusZawiadomienia.PrzekazaneDoAdresata;
        }

        private bool SetThirdDate(Definicje.Zawiadomienie.EStatusZawiadomienia status)
        {
            return status == Definicje.Zawiadomienie.EStatusZawiadomienia.Zatwierdzone;
        }

        private void MarkNotificationWithStatus(
            long id,
            Definicje.Zawiadomienie.EStatusZawiadomienia status,
            NotificationStatusType[] optionalDoneStatuses = null)
        {
            // The status text is built into the SQL; only the ID is a bound parameter.
            var query = new StringBuilder("UPDATE ZAWIADOMIENIA SET STATUS = ");
            query.Append(PrepareStatusValue(status, optionalDoneStatuses));
            query.Append(", DATA_AKTUALNEGO_STATUSU = SYSDATE, ID_WYKONAWCY = null ");
            if (SetSecondDate(status))
            {
                query.Append(", DATA_STATUSU_2 = SYSDATE");
            }
            if (SetThirdDate(status))
            {
                query.Append(", DATA_STATUSU_3 = SYSDATE");
            }
            query.Append(" WHERE ID = :P0");
            using (var polaczenieBazyDanych = new PolaczenieBazyDanych())
            {
                var context = polaczenieBazyDanych.Kontekst;
                Polaczenie.Wykonaj(context, new DaneWykonania
                                                {
                                                    TypZapytania = TypZapytania.Tekst,
                                                    Zapytanie = query.ToString(),
                                                    TworzenieParametrowZapytania =
                                                        () =>
                                                        DaneWykonania
                                                            .UtworzParametry
                                                            <object>(id)
                                                });
                // Runs on the same context before the single commit below.
                ZawiadomieniaStatusy.DodajZawiadomienieStatus(context, id);
                context.Zatwierdz();
            }
        }

        /// <summary>
        /// Returns either a quoted enum name such as 'Zatwierdzone' or a CASE on the row's TYP.
        /// Example: one entry with Type T and Status S and default D gives CASE TYP WHEN 'T' THEN
        /// 'S' ELSE 'D' END, so rows of type T get S and all others get D.
        /// </summary>
        private static string
            PrepareStatusValue(Definicje.Zawiadomienie.EStatusZawiadomienia status, NotificationStatusType[] optionalDoneStatuses = null)
        {
            if (optionalDoneStatuses == null || optionalDoneStatuses.Length == 0)
            {
                return "'" + status + "'";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("CASE TYP");
            foreach (var otherStatus in optionalDoneStatuses)
            {
                sb.Append(" WHEN '");
                sb.Append(otherStatus.Type);
                sb.Append("' THEN '");
                sb.Append(otherStatus.Status);
                sb.Append("'");
            }
            sb.Append(" ELSE '");
            sb.Append(status);
            sb.Append("' END");
            return sb.ToString();
        }
    }

    /// <summary>
    /// One per-type override for the done status: rows whose TYP equals Type receive Status
    /// instead.
    /// </summary>
    public class NotificationStatusType
    {
        public Definicje.Zawiadomienie.EStatusZawiadomienia Status { get; set; }
        public Definicje.Zawiadomienie.ETypZawiadomienia Type { get; set; }
    }
}
