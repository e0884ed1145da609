/*
 * Serializable data contract that carries one label record across a service boundary: three
 * nullable ids, a definition enum, a nullable status with three nullable dates, and three
 * geometries. The only constructor copies each argument into its private field, and each property
 * just reads and writes that field. The [DataMember] attributes sit on the properties, so the
 * property names form the wire contract, and renaming one changes what clients see.
 * DataContractSerializer creates instances without calling this constructor, so received values
 * arrive through the property setters.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych
{
    /// <summary>
    /// Klasa pomocnicza do ka¿dej z klas DcEt_...
    /// </summary>
    [DataContract]
    public class DcEtykieta
    {
        #region Fields

        /// <summary>
        /// Nullable ids, so an absent key stays null rather than becoming 0.
        /// </summary>
        private long? _idPowiatu;
        private long? _idObiektyEt;
        private long? _idObiektu;

        /// <summary>
        /// Unlike every other member this one is not nullable, so a serialized instance always
        /// carries some enum value, the type's default if nothing was set.
        /// </summary>
        private EDefEtykiety _idDefinicjiEt;

        private EStatusObiektu? _status;
        private DateTime? _dataUtw;
        private DateTime? _dataWer;
        private DateTime? _dataArch;

        /// <summary>
        /// Three separate geometries are kept per label, and any of them may be null because
        /// nothing here requires a value.
        /// </summary>
        private Geometry _geometryText;
        private Geometry _geometryLeader;
        private Geometry _geometryRange;

        #endregion

        #region Constructors

        /// <summary>
        /// Arguments are assigned with no validation. Here pIdObiektyEt comes before pIdObiektu,
        /// and all three ids are long?, so swapping two of them still compiles.
        /// </summary>
        public DcEtykieta(
            long? pIdPowiatu,
            long? pIdObiektyEt,
            long? pIdObiektu,

            EDefEtykiety pIdDefinicjiEt,

            EStatusObiektu? pStatus,
            DateTime? pDataUtw,
            DateTime? pDataWer,
            DateTime? pDataArch,

            Geometry pGeometryText,
            Geometry pGeometryLeader,
            Geometry pGeometryRange)
        {
            _idPowiatu = pIdPowiatu;
            _idObiektyEt = pIdObiektyEt;
            _idObiektu = pIdObiektu;

            _idDefinicjiEt = pIdDefinicjiEt;

            _status = pStatus;
            _dataUtw = pDataUtw;
            _dataWer = pDataWer;
            _dataArch = pDataArch;

            _geometryText = pGeometryText;
            _geometryLeader = pGeometryLeader;
            _geometryRange = pGeometryRange;
        }

        #endregion

        #region Properties
        
        [DataMember]
        public long? IdPowiatu
        {
            get { return _idPowiatu; }
            set { _idPowiatu = value; }
        }

        [DataMember]
        public long? IdObiektu
        {
            get { return _idObiektu; }
            set { _idObiektu = value; }
        }

        [DataMember]
        public long? IdObiektyEt
        {
            get { return _idObiektyEt; }
            set { _idObiektyEt = value; }
        }

        [DataMember]
        public EDefEtykiety IdDefinicjiEt
        {
            get { return _idDefinicjiEt; }
            set { _idDefinicjiEt = value; }
        }

        [DataMember]
        public EStatusObiektu? Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public DateTime? DataUtw
        {
            get { return _dataUtw; }
            set { _dataUtw = value; }
        }

        [DataMember]
        public DateTime? DataWer
        {
            get { return _dataWer; }
            set { _dataWer = value; }
        }

        [DataMember]
        public DateTime? DataArch
        {
            get { return _dataArch; }
            set { _dataArch = value; }
        }

        [DataMember]
        public Geometry GeometryText
        {
            get { return _geometryText; }
            set { _geometryText = value; }
        }

        [DataMember]
        public Geometry GeometryLeader
        {
            get { return _geometryLeader; }
            set { _geometryLeader = value; }
        }

        [DataMember]
        public Geometry GeometryRange
        {
            get { return _geometryRange; }
            set { _geometryRange = value; }
        }
        
        #endregion
    }
}
