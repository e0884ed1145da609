/*
 * Claims orders for one host from the zlecenia table and lists the orders that host holds. Load
 * selects ids of orders in the initial status with no executor, oldest DATA_AKTUALNEGO_STATUSU
 * first, and takes the first one. It moves that order to the progress status through the
 * OrdersStatusResolver, writes the host id into ID_WYKONAWCY and records the pickup in
 * ZLECENIA_WYKONAWCY. GetAllActive returns ids in the progress status whose ID_WYKONAWCY equals
 * this host. Both build their SQL from a template whose {0} slot takes the where clause from
 * FillParams, which also fills the bind parameter list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    public class OrderLoader : INotificationLoader
    {

        readonly string _hostIdentifier;
        readonly EStatusZlecenia _initialStatus;
        readonly EStatusZlecenia _progressStatus;
        readonly OrdersStatusResolver _statusResolver;

        /// <summary>
        /// FOR UPDATE locks the selected rows until the transaction ends, so other sessions running
        /// the same query wait on them.
        /// </summary>
        const string NextQueryTemplate = @"
SELECT z.ID
  FROM zlecenia z
  {0}
  ORDER BY DATA_AKTUALNEGO_STATUSU ASC
FOR UPDATE";

        const string AllActiveQueryTemplate = @"
SELECT ID
  FROM zlecenia z
  {0}";

        public OrderLoader( string hostIdentifier, EStatusZlecenia initialStatus, EStatusZlecenia progressStatus, OrdersStatusResolver statusResolver )
        {
            _initialStatus = initialStatus;
            _progressStatus = progressStatus;
            _statusResolver = statusResolver;
            _hostIdentifier = hostIdentifier;
        }

        public Int64? Load()
        {
            using ( var connection = new PolaczenieBazyDanych() )
            {
                // When no row matches, FirstOrDefault on the empty list of Int64 yields 0, so only
                // a positive id counts as a claimed order and null is returned otherwise.
                var orderId = OrderId( connection.Kontekst );
                if ( orderId > 0 )
                {
                    UpdateWithNextStatus( connection.Kontekst, orderId );

                    return orderId;
                }

                return null;
            }
        }

        public List<Int64> GetAllActive()
        {
            using ( var connection = new PolaczenieBazyDanych() )
            {
                var queryParameters = CreateQueryParametersForOrders( AllActiveQueryTemplate, _progressStatus, false );
                return Polaczenie.Pobierz( connection.Kontekst, queryParameters );
            }
        }

        Int64 OrderId( KontekstPolaczenia context )
        {
            var queryParameters = CreateQueryParametersForOrders( NextQueryTemplate, _initialStatus, true );
            return Polaczenie.Pobierz( context, queryParameters ).FirstOrDefault();
        }

        void UpdateWithNextStatus( KontekstPolaczenia context, Int64 orderId )
        {
            // Order matters here: SetOrderStatus sets ID_WYKONAWCY to null, so the host has to be
            // written after it; swapping the two steps would leave the order with no executor.
            _statusResolver.SetOrderStatus( context, _progressStatus, orderId );

            Polaczenie.Wykonaj( context, new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = @"UPDATE ZLECENIA SET ID_WYKONAWCY = :P0 WHERE ID=:P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>( _hostIdentifier, orderId )
            } );

            context.Zatwierdz();

            //dodanie wiersza do tabeli zlecenia_wykonawcy
            Polaczenie.Wykonaj( context, new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = @"INSERT INTO ZLECENIA_WYKONAWCY (ID, WYKONAWCA_ID, ZLECENIE_ID, DATA_POBRANIA) VALUES (ZLECENIA_WYKONAWCY_SEQ.nextval, :P0, :P1, SYSDATE)",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>( _hostIdentifier, orderId )
            } );

            context.Zatwierdz();
        }

        /// <summary>
        /// Builds a query descriptor whose rows are read by ReadIdRecords and whose text is the
        /// template with the clause put in its {0} slot. With hostNull true the clause matches
        /// unassigned orders; otherwise it matches orders held by this host.
        /// </summary>
        DanePobrania<List<Int64>> CreateQueryParametersForOrders( string queryTemplate, EStatusZlecenia status, bool hostNull )
        {
            var queryParameters = new DanePobrania<List<Int64>>
            {
                TypZapytania = TypZapytania.Tekst,
                ObslugaWynikowZapytania = ReadIdRecords
            };

            var whereClause = FillParams( queryParameters, status, hostNull );

            // FillParams always returns a non-empty clause here, so the where branch is the one
            // taken.
            var queryText = String.Format( queryTemplate, String.IsNullOrEmpty(whereClause) ? "" : string.Format(" where {0} ", whereClause));

            queryParameters.Zapytanie = queryText;

            return queryParameters;
        }

        String FillParams<T>( DanePobrania<T> queryParameters, EStatusZlecenia status, bool hostNull )
        {
            var parametersArray = new List<Object>();
            var index = 0;
            var sb = new global::System.Text.StringBuilder();

            if ( hostNull )
            {
                sb.AppendFormat(" z.STATUS = :P{0} AND z.ID_WYKONAWCY is null ", index++);
                parametersArray.Add( status.ToString() );
            }
            else
            {
                // The two index++ arguments are evaluated left to right, giving :P0 for the status
                // and :P1 for the host, in the same order as the two values added below.
                sb.AppendFormat(" z.STATUS = :P{0} AND z.ID_WYKONAWCY = :P{1} ", index++,index++);
                parametersArray.Add( status.ToString() );
                parametersArray.Add(_hostIdentifier);
            }

            queryParameters.TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry( parametersArray.ToArray() );

            return sb.ToString();
        }

        static List<Int64> ReadIdRecords( Oracle.DataAccess.Client.OracleDataReader dr )
        {
            var items = new List<Int64>();
            while ( dr.Read() )
            {
                // Each row adds its ID column as Int64, and a result with no rows gives an empty
                // list.
                items.Add( dr.GetInt64( dr.GetOrdinal( "ID" ) ) );
            }
            return items;
        }

    }
}
