/*
 * Pairs a list of KOLUMNY_ULIC items with a separately set TotalCount for serialization. An
 * unassigned list stays null, and the count is never checked against the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class DDGUlice
    {
        private List<KOLUMNY_ULIC> _Ulice;
        [DataMember]
        public List<KOLUMNY_ULIC> Ulice
        {
          get { return _Ulice; }
          set { _Ulice = value; }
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
