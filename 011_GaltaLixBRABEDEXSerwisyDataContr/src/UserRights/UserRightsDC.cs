/*
 * Bundles a user's rights as arrays of UR_MODULY, UR_OPERACJE and R_RAPORTY records; it is marked
 * both Serializable and DataContract so both kinds of serialization can carry it.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights
{
    [Serializable]
    [DataContract]
    public class UserRightsDC
    {
        [DataMember]
        public UR_MODULY[] Moduly { get; set; }

        [DataMember]
        public UR_OPERACJE[] Operacje { get; set; }

        [DataMember]
        public R_RAPORTY[] Raporty { get; set; }

    }
}
