/*
 * Bundles a list of ELEMENTY_PODMIOTOW items with a TotalCount for data contract serialization.
 * The list remains null until assigned, and TotalCount is never derived from or checked against
 * its Count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class DDGElementyPodmiotow
    {
        private List<ELEMENTY_PODMIOTOW> _Elementy;
        [DataMember]
        public List<ELEMENTY_PODMIOTOW> Elementy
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
