/*
 * Pairs a list of UR_USER objects with a separate TotalCount so both travel as one data contract.
 * Nothing links the two, so TotalCount need not equal Users.Count. Users stays null until it is
 * assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class DDGUsers
    {
        public DDGUsers() { }

        #region Private Members

        List<UR_USER> _Users = null;
        private long _Total = 0;

        #endregion

        #region Properties
        [DataMember]
        public List<UR_USER> Users
        {
            get { return this._Users; }
            set { this._Users = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return this._Total; }
            set { this._Total = value; }
        }

        #endregion

    }
}
