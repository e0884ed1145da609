/*
 * Abstract data contract base that holds an object's status and its three optional timestamps,
 * DataUtw, DataWer and DataArch. Each is a nullable data member, so an unset value travels as null
 * instead of as a default date or status. The constructor only copies its four arguments into the
 * fields, with no validation and no ordering check between the dates.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych
{
    /// <summary>
    /// KnownType lets the serializer accept a DcObiektOpisowy instance wherever a DcStan is
    /// declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DcObiektOpisowy))]
    public abstract class DcStan
    {
        #region private fields

        private Nullable<EStatusObiektu> _status;
        private Nullable<DateTime> _dataUtw;
        private Nullable<DateTime> _dataWer;
        private Nullable<DateTime> _dataArch;

        #endregion private.region

        #region public properties

        [DataMember]
        public Nullable<EStatusObiektu> Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public Nullable<DateTime> DataUtw
        {
            get { return _dataUtw; }
            set { _dataUtw = value; }
        }

        [DataMember]
        public Nullable<DateTime> DataWer
        {
            get { return _dataWer; }
            set { _dataWer = value; }
        }

        [DataMember]
        public Nullable<DateTime> DataArch
        {
            get { return _dataArch; }
            set { _dataArch = value; }
        }
        #endregion

        #region constructor

        public DcStan
        (
        Nullable<EStatusObiektu> p_status,
        Nullable<DateTime> p_dataUtw,
        Nullable<DateTime> p_dataWer,
        Nullable<DateTime> p_dataArch
        )
        {
            _status = p_status;
            _dataUtw = p_dataUtw;
            _dataWer = p_dataWer;
            _dataArch = p_dataArch;
        }
        #endregion
    }
}
