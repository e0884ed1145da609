/*
 * Pairs a list of ELEMENTY_ADRESOW items with an independent TotalCount for serialization. Both
 * are plain settable values, the list starts null, and no code here links the count to the list
 * size.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class DDGElementyAdresow
    {
        private List<ELEMENTY_ADRESOW> _Elementy;
        [DataMember]
        public List<ELEMENTY_ADRESOW> Elementy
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
