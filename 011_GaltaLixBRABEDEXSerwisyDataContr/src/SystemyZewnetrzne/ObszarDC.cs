/*
 * Plain record pairing a KodTeryt string with an Id and a SystemId.
 */
using System;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    public class ObszarDC
    {
        public Int64 Id { get; set; }
        public Int64 SystemId { get; set; }
        public String KodTeryt { get; set; }

    }
}
