/*
 * Holds one record of this class as a serializable data contract: a code, a geometry and a
 * three-part identifier (namespace, local id, version), on top of the common identifiers, status
 * and dates that DDGObiekt keeps. The constructor passes the common values to the base and stores
 * the rest in private fields. Clone rebuilds the object through that same constructor.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGObwodSpisowy : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
    {
        private string _KodObwoduSpis;
        private Geometry _geometria;

        /// <summary>
        /// The three IIP members hold a namespace, a local id and a version timestamp with offset.
        /// The constructor writes all three straight to these fields.
        /// </summary>
        private string _iipPrzestrzenNazw;
        [DataMember]
        public string IIPPrzestrzenNazw
        {
            get { return _iipPrzestrzenNazw; }
            set { _iipPrzestrzenNazw = value; }
        }

        private string _iipLokalnyId;
        [DataMember]
        public string IIPLokalnyId
        {
            get { return _iipLokalnyId; }
            set { _iipLokalnyId = value; }
        }

        private DateTimeOffset? _iipWersjaId;
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }


        /// <summary>
        /// This property has no public setter, so its value can only be set through the constructor.
        /// </summary>
        [DataMember]
        public string KodObwoduSpis
        {
            get { return _KodObwoduSpis; }
            private set { _KodObwoduSpis = value; }
        }

        [DataMember]
        public Geometry Geometria {
            get { return _geometria; }
            set { _geometria = value; }
        }

        /// <summary>
        /// This value is fixed for the class and does not depend on any instance value. Every
        /// instance reports EKlasaObiektu.ObwodSpisowy.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.ObwodSpisowy; }
        }

        public DDGObwodSpisowy(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string kodObwoduSpis, Geometry geometria, string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            _KodObwoduSpis = kodObwoduSpis;
            _geometria = geometria;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        /// <summary>
        /// Builds the copy through the full constructor, so every value that constructor takes is
        /// carried over. The Geometry is passed as the same reference, so the copy and the original
        /// share one geometry object. A field added to the class must be added both to the
        /// constructor and to this call, or the copy will drop it.
        /// </summary>
        public override object Clone()
        {
            return new DDGObwodSpisowy(base.IdObiektu, _idInstancjiObiektu, _idPowiatu, base.Status, base.DataUtw, base.DataWer, base.DataArch, base.DataStanNaDzien, _KodObwoduSpis, _geometria, _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId, _zmianaWerId, _zmianaArchId);
        }
    }
}
