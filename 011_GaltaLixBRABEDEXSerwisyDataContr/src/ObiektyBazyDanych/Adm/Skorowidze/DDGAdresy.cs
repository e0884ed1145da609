/*
 * Carries a list of KOLUMNY_ADRESOW items and a separate TotalCount through data contract
 * serialization. The list stays null until it is set, and nothing keeps TotalCount equal to the
 * list's Count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class DDGAdresy
    {
        private List<KOLUMNY_ADRESOW> _Adresy;
        [DataMember]
        public List<KOLUMNY_ADRESOW> Adresy
        {
          get { return _Adresy; }
          set { _Adresy = value; }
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
