/*
 * Runs one Oracle query that finds the current rows of a table whose geometry fails Oracle Spatial
 * validation with the error code chosen by the check type, and returns each row as a name-to-value
 * dictionary. KontrolujTopologie builds the SQL from the options through the helper builders,
 * binds tolerance, session id and code pattern, and reads each row with OdczytajWiersz. When a
 * related table is named, the query joins it on paired key columns and adds its columns under keys
 * prefixed with that table's name. The select-list aliases and the reader's keys must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
    public class KontrolaTopologii
    {
        /// <summary>
        /// Values are given in the order the query names :P0 (tolerance), :P1 (session id) and :P2
        /// (code pattern). For Duplikaty the pattern becomes "13356 %", so a row matches when its
        /// validation text begins with that code and a space.
        /// </summary>
        public static List<Dictionary<string, object>> KontrolujTopologie(KontekstPolaczenia kontekstPolaczenia, OpcjeKontroliTopologii opcje)
        {
            return kontekstPolaczenia.Pobierz(new DanePobrania<List<Dictionary<string, object>>>()
            {
                Zapytanie = ZbudujZapytanie(opcje),
                TworzenieParametrowZapytania = () =>
                    DaneWykonania.UtworzParametry<object>(
                        opcje.Tolerancja,
                        opcje.IdSesji,
                        DajKodBledu(opcje.Typ) + " %"),
                ObslugaWynikowZapytania = dr1 => dr1.OdczytajListeRekordowBazy(dr2 => OdczytajWiersz(dr2, opcje))
            });
        }

        /// <summary>
        /// The inner t1 block validates every row of the session whose koniecWersjaObiekt is null,
        /// so closed versions are never checked. The outer select filters on the validation result
        /// and may add the join.
        /// </summary>
        private static string ZbudujZapytanie(OpcjeKontroliTopologii opcje)
        {
            var sb = new StringBuilder();
            sb.AppendFormat(
@"
with t1 as (
  select {0},
         sdo_geom.validate_geometry_with_context(geometria, :P0) wynik_walidacji
    from {1}.{2}
   where idsesji=:P1 and koniecWersjaObiekt is null
)
select {3}
  from t1
   {4}
 where wynik_walidacji like :P2",
            DajKolumny1(opcje),
            opcje.Schemat,
            opcje.Tabela,
            DajKolumny2(opcje),
            DajZlaczenie(opcje));
            return sb.ToString();
         }

        /// <summary>
        /// Foreign key columns are selected into t1 as well, because the join condition refers to
        /// them through t1.
        /// </summary>
        private static string DajKolumny1(OpcjeKontroliTopologii opcje)
        {
            var kolumny1 = String.Join(",", opcje.Kolumny);
            if (String.IsNullOrEmpty(opcje.TabelaPowiazana))
            {
                return kolumny1;
            }
            var kolumny2 = String.Join(",", opcje.KolumnyKluczaObcego);
            return String.Join(",", kolumny1, kolumny2);
        }

        private static string DajKolumny2(OpcjeKontroliTopologii opcje)
        {

            var kolumny1 = String.Join(",", opcje.Kolumny.Select(kolumna => String.Format("t1.{0} \"{0}\"", kolumna)));
            if (String.IsNullOrEmpty(opcje.TabelaPowiazana))
            {
                return kolumny1;
            }
            // The quoted alias "Table.column", e.g. t2.NUMER "DZIALKA.NUMER", is the exact key
            // OdczytajWiersz reads back, so both must change together.
            var kolumny2 = String.Join(",", opcje.KolumnyTabeliPowiazanej.Select(kolumna => String.Format("t2.{0} \"{1}.{0}\"", kolumna, opcje.TabelaPowiazana)));
            return String.Join(",", kolumny1, kolumny2);
        }

        private static string DajZlaczenie(OpcjeKontroliTopologii opcje)
        {
            if (String.IsNullOrEmpty(opcje.TabelaPowiazana))
            {
                return "";
            }

            var warunki = new List<string>();
            // Key columns are paired by position: KolumnyKluczaTabeliPowiazanej [ID] with
            // KolumnyKluczaObcego [IDRODZICA] yields t2.ID=t1.IDRODZICA. The foreign key list must
            // be at least as long as the related key list.
            for (var i = 0; i < opcje.KolumnyKluczaTabeliPowiazanej.Count; i++)
            {
                warunki.Add(String.Format("t2.{0}=t1.{1}", opcje.KolumnyKluczaTabeliPowiazanej[i], opcje.KolumnyKluczaObcego[i]));
            }
            return String.Format("\njoin {0}.{1} t2 on {2}", opcje.Schemat, opcje.TabelaPowiazana, String.Join(" and ", warunki));
        }

        private static string DajKodBledu(TypKontroliTopologii typ)
        {
            switch (typ)
            {
                case TypKontroliTopologii.Duplikaty:
                    return "13356";
                case TypKontroliTopologii.Domkniecie:
                    return "13348";
                case TypKontroliTopologii.MinimalnaLiczbaWierzcholkow:
                    return "13343";
                default:
                    // Any other check type has no code mapped and fails here.
                    throw new NotSupportedException();
            }
        }

        private static Dictionary<string, object> OdczytajWiersz(OracleDataReader dr, OpcjeKontroliTopologii opcje)
        {
            var wiersz = new Dictionary<string, object>();
            foreach (var kolumna in opcje.Kolumny)
            {
                // Add throws if a column name repeats in Kolumny.
                wiersz.Add(kolumna, dr[kolumna]);
            }
            if (String.IsNullOrEmpty(opcje.TabelaPowiazana))
            {
                return wiersz;
            }

            foreach (var kolumna in opcje.KolumnyTabeliPowiazanej)
            {
                var klucz = String.Format("{0}.{1}", opcje.TabelaPowiazana, kolumna);
                wiersz.Add(klucz, dr[klucz]);
            }
            return wiersz;
        }
    }
}
