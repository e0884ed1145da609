/*
 * Builds the controlled table from current buildings and fills an extra date column from linked
 * change records. For each building, the first current change found through the building's
 * legal-basis key is taken. The dates of that change's current documents and technical surveys are
 * collected, and the latest one is stored. Buildings with no such change, or no dated linked rows,
 * keep DBNull in the new column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using JALLANIA.Kontrole.Wspolne;
using GaltaLix.SKD.Common.Util;
using log4net;
using System.Diagnostics;
using System.Linq;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Procesor kontroli sprawdzający pole daty rozpoczęcia użytkowania budynku.
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaZaleznosciAtrybutowychBudynkowZDataWystawieniaDokumentu")]
    public class KontrolaZaleznosciAtrybutowychBudynkowZDataWystawieniaDokumentu : BazowaKontrolaZaleznosciAtrybutowych
    {

        private static readonly ILog Log = LogManager.GetLogger(typeof(KontrolaZaleznosciAtrybutowychBudynkowZDataWystawieniaDokumentu));
        /// <summary>
        /// Name of the added column that holds the latest document or survey date per building.
        /// </summary>
        private const string NazwaKolumnyZDataDokOt = "dataWystawieniaDokOT";

        public KontrolaZaleznosciAtrybutowychBudynkowZDataWystawieniaDokumentu(string id)
            : base(id)
        {
        }

        public KontrolaZaleznosciAtrybutowychBudynkowZDataWystawieniaDokumentu(System.Xml.XmlElement controlDefinitionElement)
            : base(controlDefinitionElement)
        {
        }

        protected override string DajNazweTabeli()
        {
            return "EGB_Budynek";
        }

        protected override string DajNazweTabeliGlownej()
        {
            // No main table is given, so the control works on the building table alone.
            return null;
        }

        protected override DataTable DajTabele()
        {
            var stopwatch = Stopwatch.StartNew();
            var tabelaGlowna = this.DataSet.Tables[this.DajNazweTabeli()];
            if (tabelaGlowna == null)
            {
                return null;
            }

            // Only current lifecycle versions of buildings are kept before the column is added and
            // filled.
            var tabelaKontrolowana = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(tabelaGlowna, FiltrNaPodstawieCykluZycia.Aktualne);
            tabelaKontrolowana.Columns.Add(NazwaKolumnyZDataDokOt, typeof(DateTime));

            // Three providers form a chain: building to change by `pPrawUtwWerObiektu_idObiektu`,
            // then change to document through `EGB_Zmiana_dok`, and change to survey through
            // `EGB_Zmiana_OT`.
            var dostawcaPochodnychObiektow = new DostawcaDanychZTabeliPowiazanej(new[] { "pPrawUtwWerObiektu_idObiektu" }, this.DataSet.Tables["EGB_Zmiana"], new[] { "idObiektu" }, null, null);
            var dostawcaDok = new DostawcaDanychZTabeliPowiazanej(new[] { "dok_idObiektu" }, this.DataSet.Tables["BT_Dokument"], new[] { "idObiektu" }, this.DataSet.Tables["EGB_Zmiana_dok"], null);
            var dostawcaOt = new DostawcaDanychZTabeliPowiazanej(new[] { "OT_idObiektu" }, this.DataSet.Tables["EGB_OperatTechniczny"], new[] { "idObiektu" }, this.DataSet.Tables["EGB_Zmiana_OT"], null);

            foreach (DataRow budynek in tabelaKontrolowana.Rows)
            {
                // Only the first linked change that is current is used; any others are ignored.
                var podstawaPrawna = dostawcaPochodnychObiektow.DajWierszeTabeliPowiazanej(budynek).Where(d => d.CzyZnalezionoAktualny).Select(d => d.Wiersz).FirstOrDefault();
                if (podstawaPrawna != null)
                {
                    DateTime dataDokOt;
                    // The column is written only when at least one date was found, so otherwise it
                    // stays DBNull.
                    if (ProbujPobracDateDokOt(podstawaPrawna, dostawcaDok, dostawcaOt, out dataDokOt))
                    {
                        budynek[NazwaKolumnyZDataDokOt] = dataDokOt;
                    }
                }
            }
            // Logs the time spent filling the column, measured from the start of this method.
            Log.DebugFormat("Wypełnienie daty wystawienia dok/OT budynków {0}", stopwatch.Elapsed);
            return tabelaKontrolowana;
        }

        /// <summary>
        /// Returns the maximum of all collected dates. Given dates A, then a later B, then C
        /// between them, the result is B.
        /// </summary>
        private static Boolean ProbujPobracDateDokOt(DataRow podstawaPrawna, DostawcaDanychZTabeliPowiazanej dostawcaDok, DostawcaDanychZTabeliPowiazanej dostawcaOt, out DateTime dataDokOt)
        {

            bool znaleziono = false;
            // `MinValue` is only a placeholder and is meaningful only when the method returns
            // true.
            dataDokOt = DateTime.MinValue;
            foreach (var data in DajDatyDokOt(podstawaPrawna, dostawcaDok, dostawcaOt))
            {
                if (!znaleziono)
                {
                    dataDokOt = data;
                    znaleziono = true;
                }
                else if (data.CompareTo(dataDokOt) > 0)
                {
                    dataDokOt = data;
                }
            }

            return znaleziono;
        }

        /// <summary>
        /// A lazy sequence that yields the dates of current documents first and then those of
        /// current surveys, skipping DBNull values. The order does not affect the maximum taken by
        /// the caller.
        /// </summary>
        private static IEnumerable<DateTime> DajDatyDokOt(DataRow podstawaPrawna, DostawcaDanychZTabeliPowiazanej dostawcaDok, DostawcaDanychZTabeliPowiazanej dostawcaOt)
        {
            var dokumenty = dostawcaDok.DajWierszeTabeliPowiazanej(podstawaPrawna).Where(d => d.CzyZnalezionoAktualny).Select(d => d.Wiersz);
            foreach (var dokument in dokumenty)
            {
                if (!(dokument["dataDok"] is DBNull))
                {
                    yield return Convert.ToDateTime(dokument["dataDok"]);
                }
            }
            var operaty = dostawcaOt.DajWierszeTabeliPowiazanej(podstawaPrawna).Where(d => d.CzyZnalezionoAktualny).Select(d => d.Wiersz);
            foreach (var operat in operaty)
            {
                if (!(operat["dataSporzadzenia"] is DBNull))
                {
                    yield return Convert.ToDateTime(operat["dataSporzadzenia"]);
                }
            }
        }
    }
}
