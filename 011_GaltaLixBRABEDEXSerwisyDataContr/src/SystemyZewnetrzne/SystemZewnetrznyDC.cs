/*
 * Plain record of one external system with no serialization attributes; KodUkladuWspolrzednych is
 * its only nullable number, so it alone can be left unset.
 */
using System;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    public class SystemZewnetrznyDC
    {
        public Int64 Id { get; set; }
        public String Nazwa { get; set; }
        public Int64 TypId { get; set; }
        public String KodSystemu { get; set; }
        public String NazwaLokalizacji { get; set; }
        public String EpuapId { get; set; }
        public String TozsamoscG2 { get; set; }
        public Int64? KodUkladuWspolrzednych { get; set; }
        public String KodTerytPowiatu { get; set; }
        /// <summary>
        /// A producer-set flag; nothing in this type computes it.
        /// </summary>
        public Boolean MaPowiazaneZawiadomienia { get; set; }
    }
}
