/*
 * Wraps a sequence of CertyfikatyDC with Licznik, which is set on its own and not computed from
 * the sequence.
 */
using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    public class PobierzCertyfikatyDC
    {
        public IEnumerable<CertyfikatyDC> Certyfikaty { get; set; }
        public int Licznik { get; set; }
    }
}
