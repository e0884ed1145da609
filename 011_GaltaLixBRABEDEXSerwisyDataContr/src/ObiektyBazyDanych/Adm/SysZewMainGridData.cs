/*
 * Bundles a list of DDGSysZewMain objects with a TotalCount so both travel as one data contract.
 * The list starts null and the count starts at 0, and the class never derives one from the other.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class SysZewMainGridData
    {
        #region Private Members

        private List<DDGSysZewMain> _Systemy = null;
        private long _TotalCount = 0;

        #endregion

        #region Properties
        [DataMember]
        public List<DDGSysZewMain> Systemy
        {
            get { return this._Systemy; }
            set { this._Systemy = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return this._TotalCount; }
            set { this._TotalCount = value; }
        }

        #endregion

        #region Constructors

        public SysZewMainGridData() { }

        #endregion
    }
}
