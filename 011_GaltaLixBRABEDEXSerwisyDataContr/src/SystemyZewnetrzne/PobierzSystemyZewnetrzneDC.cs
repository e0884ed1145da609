/*
 * Pairs a sequence of SystemZewnetrznyDC with a Licznik count that is set separately and not
 * derived from the sequence.
 */
using System.Collections;
using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    public class PobierzSystemyZewnetrzneDC
    {
        public IEnumerable<SystemZewnetrznyDC> SystemyZewnetrzne { get; set; }
        public int Licznik { get; set; }
    }
}
