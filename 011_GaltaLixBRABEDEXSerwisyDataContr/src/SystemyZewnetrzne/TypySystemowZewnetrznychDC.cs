/*
 * Plain Id and Kod pair with no serialization attributes.
 */
using System;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    public class TypySystemowZewnetrznychDC
    {
        public Int64 Id { get; set; }
        public String Kod { get; set; }
    }
}
