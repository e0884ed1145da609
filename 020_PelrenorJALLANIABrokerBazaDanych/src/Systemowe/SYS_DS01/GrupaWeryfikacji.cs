/*
 * Reads, inserts and renames rows of the ZAS_GRUPA_WERYFIKACJI table, one GrupaWeryfikacji object
 * per row, through the Polaczenie helpers. PobierzGrupeWeryfikacji finds a row by KOD and
 * SZABLON_ID and maps it with OdczytajGrupeWeryfikacji. DodajGrupeWeryfikacji inserts a row and
 * writes the sequence-generated key back into Id. Zapisz then updates only NAZWA, matched on that
 * Id, so the object must first come from one of those two methods.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
  public class GrupaWeryfikacji
  {
    /// <summary>
    /// Set only by the row reader and by DodajGrupeWeryfikacji. On a newly constructed object it
    /// stays 0 until the insert runs.
    /// </summary>
    public long Id { get; private set; }
    public string Kod { get; set; }
    public long SzablonId { get; set; }

    public string Nazwa { get; set; }

    /// <summary>
    /// Only NAZWA is written, so changes to Kod or SzablonId on the object are not saved. If Id is
    /// still 0, the update matches no row unless a row has ID 0.
    /// </summary>
    public void Zapisz(KontekstPolaczenia kontekstPolaczenia)
    {
        Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
        {
            Zapytanie = @"
UPDATE ZAS_GRUPA_WERYFIKACJI
SET NAZWA = :P0
WHERE ID = :P1",
            TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(Nazwa, Id)
        });
    }

    //------------------------ private ------------------------

    private static GrupaWeryfikacji OdczytajGrupeWeryfikacji(OracleDataReader dr)
    {
          // KOD and NAZWA are cast directly to string, so a NULL in either column comes back as
          // DBNull and the cast throws InvalidCastException.
          return new GrupaWeryfikacji
               {
                  Id = Convert.ToInt64(dr["ID"]),
                  Kod = (string)dr["KOD"],
                  SzablonId = Convert.ToInt64(dr["SZABLON_ID"]),
                  Nazwa = (string)dr["NAZWA"]
               };
    }
    
    //------------------------ public static------------------------
    public static GrupaWeryfikacji PobierzGrupeWeryfikacji(string kod, long szablonId, KontekstPolaczenia kontekstPolaczenia)
    {
        return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<GrupaWeryfikacji>
        {                
                Zapytanie = @"
SELECT * FROM ZAS_GRUPA_WERYFIKACJI
 WHERE KOD = :P0 AND SZABLON_ID = :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kod, szablonId),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajGrupeWeryfikacji)
            });
    }

    public static void DodajGrupeWeryfikacji(GrupaWeryfikacji grupaWeryfikacji, KontekstPolaczenia kontekstPolaczenia)
    {
        // The key is generated by ZAS_GRUPA_WERYFIKACJI_SEQ inside the INSERT, so it is not known
        // beforehand and comes back through RETURNING ID INTO this parameter.
        var parametrId = new OracleParameter("P3", OracleDbType.Decimal, ParameterDirection.ReturnValue);
        Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
        {
            Zapytanie = @"
INSERT INTO ZAS_GRUPA_WERYFIKACJI (ID, KOD, SZABLON_ID, NAZWA)
VALUES (ZAS_GRUPA_WERYFIKACJI_SEQ.nextval, :P0, :P1, :P2)
RETURNING ID INTO :P3",
            TworzenieParametrowZapytania = () => new[]
                {
                     new OracleParameter("P0", grupaWeryfikacji.Kod),
                     new OracleParameter("P1", grupaWeryfikacji.SzablonId),
                     new OracleParameter("P2", grupaWeryfikacji.Nazwa),
                     parametrId
                }
        });

        // The parameter's Value holds an OracleDecimal, which is converted to long. It can only be
        // read after Wykonaj has run the statement.
        grupaWeryfikacji.Id = ((OracleDecimal) parametrId.Value).ToInt64();
    }

  }
}
