/*
 * Serializes a list of ELEMENTY_ULIC items together with a TotalCount. The two values are
 * independent: the count is not computed from the list, and the list is null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class DDGElementyUlic
    {
        private List<ELEMENTY_ULIC> _Elementy;
        [DataMember]
        public List<ELEMENTY_ULIC> Elementy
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
