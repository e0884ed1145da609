/*
 * Serializes a list of ELEMENTY_NOMENKLATUR items alongside a TotalCount. The two are set
 * separately, so the count may differ from the number of items, and an unset list stays null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class DDGElementyNomenklatur
    {
        private List<ELEMENTY_NOMENKLATUR> _Elementy;
        [DataMember]
        public List<ELEMENTY_NOMENKLATUR> Elementy
        {
          get { return _Elementy; }
          set { _Elementy = value; }
        }

        private Int64 _Total;
        [DataMember]
        public Int64 TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }
}
