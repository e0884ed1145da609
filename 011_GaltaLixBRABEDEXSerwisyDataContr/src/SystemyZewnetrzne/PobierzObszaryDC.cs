/*
 * Pairs a sequence of ObszarDC with a Licznik count set apart from it.
 */
using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    public class PobierzObszaryDC
    {
        public IEnumerable<ObszarDC> Obszary { get; set; }
        public int Licznik { get; set; }
    }
}
