/*
 * Holds one import verification record and inserts it into ZAS_WERYFIKACJE_IMPORTU. The sequence
 * supplies the id and the server's SYSDATE supplies the run date, and both come back through
 * RETURNING into output parameters. They are then written onto the object, so Id and
 * DataWykonaniaWeryfikacji are set only after DodajWeryfikacjeImportu has run.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
    public class WeryfikacjaImportu
    {
        public enum Status
        {
            PRZEPROWADZONO,
            NIE_PRZEPROWADZONO,
            BLAD_KRYTYCZNY,
            PRZERWANO
        }

        public enum Wynik
        {
            POZYTYWNY,
            BLAD_KRYTYCZNY,
            BLAD,
            OSTRZEZENIE
        }

        public long Id { get; private set; }
        public string IdSesji { get; set; }
        public DateTime? DataWykonaniaWeryfikacji { get; private set; }
        public long RodzajWeryfikacjiId { get; set; }
        public Status StatusWeryfikacji { get; set; }
        public Wynik WynikWeryfikacji { get; set; }

        public static void DodajWeryfikacjeImportu(WeryfikacjaImportu weryfikacjaImportu, global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekstPolaczenia)
        {
            // These parameters are created outside the lambda so that their values can still be
            // read after Wykonaj returns.
            OracleParameter parametrId = new OracleParameter("P4", OracleDbType.Decimal, ParameterDirection.ReturnValue);
            OracleParameter parametrDaty = new OracleParameter("P5", OracleDbType.Date, ParameterDirection.ReturnValue);

            kontekstPolaczenia.Wykonaj(new DaneWykonania
            {
                Zapytanie = @"
INSERT INTO ZAS_WERYFIKACJE_IMPORTU (ID, IDSESJI, DATA_WYKONANIA_WER, RODZAJ_WERYFIKACJI_ID,
                                     STATUS_WERYFIKACJI_KOD, WYNIK_WERYFIKACJI_KOD)
VALUES (ZAS_WERYFIKACJE_IMPORTU_SEQ.nextval, :P0, SYSDATE, :P1, :P2, :P3)
RETURNING ID, DATA_WYKONANIA_WER INTO :P4, :P5"
                ,
                TworzenieParametrowZapytania = () =>
                {
                    // The status and result are sent as their enum names, for example
                    // "BLAD_KRYTYCZNY".
                    return new[] {
                        new OracleParameter("P0", weryfikacjaImportu.IdSesji),
                        new OracleParameter("P1", weryfikacjaImportu.RodzajWeryfikacjiId),
                        new OracleParameter("P0", weryfikacjaImportu.StatusWeryfikacji.ToString()),
                        new OracleParameter("P0", weryfikacjaImportu.WynikWeryfikacji.ToString()),
                        parametrId,parametrDaty};
                }
            });

            // The returned OracleDecimal is converted to long and the OracleDate to a DateTime, so
            // both must be non-null after the insert.
            weryfikacjaImportu.Id = ((OracleDecimal)parametrId.Value).ToInt64();
            weryfikacjaImportu.DataWykonaniaWeryfikacji = ((OracleDate)parametrDaty.Value).Value;
        }
    }
}
