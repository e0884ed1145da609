/*
 * Carries a list of KOLUMNY_PODMIOTOW items plus a TotalCount through data contract serialization.
 * The list stays null until set, and nothing ties TotalCount to the number of items actually
 * present.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class DDGPodmioty
    {
        private List<KOLUMNY_PODMIOTOW> _Podmioty;
        [DataMember]
        public List<KOLUMNY_PODMIOTOW> Podmioty
        {
          get { return _Podmioty; }
          set { _Podmioty = value; }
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
