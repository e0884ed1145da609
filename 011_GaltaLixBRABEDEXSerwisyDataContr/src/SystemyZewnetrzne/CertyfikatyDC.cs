/*
 * Plain certificate record with no serialization attributes; DataOd and DataDo are strings, so
 * their date format is whatever the producer writes.
 */
using System;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    public class CertyfikatyDC
    {
        public Int64 Id { get; set; }
        public Int64 SystemId { get; set; }
        public String WystawionyDla { get; set; }
        public String WystawionyPrzez { get; set; }
        public String DataOd { get; set; }
        public String DataDo { get; set; }
        public String Typ { get; set; }
        public String DaneKlucza { get; set; }
        public Boolean success { get; set; }
    }
}
