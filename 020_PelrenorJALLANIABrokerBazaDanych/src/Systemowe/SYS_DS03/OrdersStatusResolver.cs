/*
 * Changes an order's status in two steps: it inserts a history row into ZLECENIA_STATUSY, then
 * updates ZLECENIA with the new status, SYSDATE and a null ID_WYKONAWCY. The done, abandoned and
 * failed statuses are fixed at construction. MarkDone, MarkAbandoned and MarkFailed each open
 * their own connection, run SetOrderStatus and call Zatwierdz. OrderLoader calls SetOrderStatus
 * directly with its own context.
 */
using System;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    public class OrdersStatusResolver : INotificationStatusResolver
    {
        readonly EStatusZlecenia _doneStatus;
        readonly EStatusZlecenia _abandonedStatus;
        readonly EStatusZlecenia _failedStatus;

        public OrdersStatusResolver( EStatusZlecenia doneStatus, EStatusZlecenia abandonedStatus, EStatusZlecenia failedStatus )
        {
            _doneStatus = doneStatus;
            _abandonedStatus = abandonedStatus;
            _failedStatus = failedStatus;
        }

        public void MarkDone( Int64 id )
        {
            SetOrderStatusInternal( _doneStatus, id );
        }

        public void MarkAbandoned( Int64 id )
        {
            SetOrderStatusInternal( _abandonedStatus, id );
        }

        public void MarkFailed( Int64 id )
        {
            SetOrderStatusInternal( _failedStatus, id );
        }

        /// <summary>
        /// Opens a connection just for this change, and both statements run on its context before
        /// Zatwierdz is called.
        /// </summary>
        void SetOrderStatusInternal( EStatusZlecenia status, Int64 id )
        {
            using ( var connection = new PolaczenieBazyDanych() )
            {
                var context = connection.Kontekst;
                SetOrderStatus( context, status, id );
                context.Zatwierdz();
            }
        }

        /// <summary>
        /// Runs on a context the caller supplies and does not call Zatwierdz itself, so
        /// SetOrderStatusInternal and OrderLoader each decide when that happens.
        /// </summary>
        public void SetOrderStatus( KontekstPolaczenia context, EStatusZlecenia status, Int64 id )
        {
            // dodajemy wpis historyczny
            Polaczenie.Wykonaj( context, new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = @"INSERT INTO ZLECENIA_STATUSY(ID,ZLECENIE_ID,STATUS,DATA) VALUES (ZLECENIA_STATUSY_SEQ.nextval, :P0, :P1, SYSDATE)",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>( id, status.ToString() )
            } );

            // aktualizujemy naturalna wartosc statusu i odrazu 
            // ustawiami wykonawce na nulla aby moglo je skonsumowac ktos inny
            Polaczenie.Wykonaj( context, new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = @"UPDATE ZLECENIA SET STATUS = :P0,DATA_AKTUALNEGO_STATUSU = SYSDATE, ID_WYKONAWCY = null WHERE ID = :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>( status.ToString(), id )
            } );

        }
    }
}
