/*
 * Holds one control point record as a data contract: its number, a text description of its kind,
 * X, Y and Z coordinates plus a local X and Y pair as nullable decimals, text describing position
 * error and source, and the three IIP identifier values that IIdentyfikatorIIP exposes. The
 * constructor hands the common object attributes and the two change ids to the DDGObiekt base and
 * stores the rest in backing fields. The public properties read and write those fields without
 * checks. KlasaObiektu is fixed to PunktOsnPoz, and Clone builds an equal object by feeding every
 * field back through that same constructor.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGPunktOsnPoz : DDGObiekt, IIdentyfikatorIIP
    {
        /// <summary>
        /// Fixed per class, so every instance reports PunktOsnPoz whatever its field values are;
        /// code that branches on KlasaObiektu gets only that value from this type.
        /// </summary>
        override public EKlasaObiektu KlasaObiektu
        {
            get
            {
                return EKlasaObiektu.PunktOsnPoz;
            }
        }

        /// <summary>
        /// Backing fields for the serialized properties; each is nullable or a string, so an unset
        /// value stays null rather than zero, and any mix of present and missing coordinates is
        /// allowed.
        /// </summary>
        private long? _NrPunktuOsnPoz;
        private string _OpisRodzOsnPoz;
        private decimal? _X;
        private decimal? _Y;
        private decimal? _Z;
        private decimal? _X_Lokalny;
        private decimal? _Y_Lokalny;
        private string _OpisBleduPolozOsn;
        private string _OpisZrodlaPoloz;
        private string _OznWMatZrod;

        /// <summary>
        /// These three values implement IIdentyfikatorIIP; the version id is a DateTimeOffset, so
        /// it keeps its offset from UTC through serialization instead of being reduced to a plain
        /// DateTime.
        /// </summary>
        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;
        
        [DataMember]
        public string IIPPrzestrzenNazw
        {
            get { return _iipPrzestrzenNazw; }
            set { _iipPrzestrzenNazw = value; }
        }
        [DataMember]
        public string IIPLokalnyId
        {
            get { return _iipLokalnyId; }
            set { _iipLokalnyId = value; }
        }
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }

        [DataMember]
        public long? NrPunktuOsnPoz
        {
            get { return _NrPunktuOsnPoz; }
            set { _NrPunktuOsnPoz = value; }
        }
        [DataMember]
        public string OpisRodzOsnPoz
        {
            get { return _OpisRodzOsnPoz; }
            set { _OpisRodzOsnPoz = value; }
        }
        /// <summary>
        /// Decimals keep the coordinate digits exactly as supplied, without the binary rounding a
        /// double would add; a null means the coordinate is not known.
        /// </summary>
        [DataMember]
        public decimal? X
        {
            get { return _X; }
            set { _X = value; }
        }
        [DataMember]
        public decimal? Y
        {
            get { return _Y; }
            set { _Y = value; }
        }
        [DataMember]
        public decimal? Z
        {
            get { return _Z; }
            set { _Z = value; }
        }
        [DataMember]
        public decimal? X_Lokalny
        {
            get { return _X_Lokalny; }
            set { _X_Lokalny = value; }
        }
        [DataMember]
        public decimal? Y_Lokalny
        {
            get { return _Y_Lokalny; }
            set { _Y_Lokalny = value; }
        }
        [DataMember]
        public string OpisBleduPolozOsn
        {
            get { return _OpisBleduPolozOsn; }
            set { _OpisBleduPolozOsn = value; }
        }
        [DataMember]
        public string OpisZrodlaPoloz
        {
            get { return _OpisZrodlaPoloz; }
            set { _OpisZrodlaPoloz = value; }
        }
        [DataMember]
        public string OznWMatZrod
        {
            get { return _OznWMatZrod; }
            set { _OznWMatZrod = value; }
        }

        /// <summary>
        /// Parameters come in a fixed order: base attributes first, then this class's values, then
        /// the two change ids, which also go to the base. Clone relies on this exact order.
        /// </summary>
        public DDGPunktOsnPoz(long? idObiektu, 
            long? idInstancji,
            long? idPowiatu, 
            EStatusObiektu? status, 
            DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
            long? nrPunktOsnPoz,
            string opisRodzOsnPoz,
            decimal? X,
            decimal? Y,
            decimal? Z,
            decimal? X_Lokalny,
            decimal? Y_Lokalny,
            string opisBleduPolozOsn,
            string opisZrodlaPoloz,
            string oznWMatZrod,
            string iipPrzestrzenNazw,
            string iipLokalnyId,
            DateTimeOffset? iipWersjaId,

            long? zmianaWerId,
            long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien,
                zmianaWerId, zmianaArchId)
        {
            _NrPunktuOsnPoz = nrPunktOsnPoz;
            _OpisRodzOsnPoz = opisRodzOsnPoz;
            // The parameters X, Y, Z, X_Lokalny and Y_Lokalny shadow the properties of the same
            // names, so on these lines the right-hand side is the argument, not the property.
            _X = X;
            _Y = Y;
            _Z = Z;
            _X_Lokalny = X_Lokalny;
            _Y_Lokalny = Y_Lokalny;
            _OpisBleduPolozOsn = opisBleduPolozOsn;
            _OpisZrodlaPoloz = opisZrodlaPoloz;
            _OznWMatZrod = oznWMatZrod;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }
        /// <summary>
        /// Passes every field back through the constructor in parameter order. X, Y, Z and the
        /// local pair are all decimal?, so swapping two of them here would still compile; keep this
        /// list aligned with the parameter list. A field added to the class and left out here is
        /// lost in the clone.
        /// </summary>
        override public object Clone()
        {
            return new DDGPunktOsnPoz
                (base._idObiektu,
                _idInstancjiObiektu,
                _idPowiatu,
                base._status,
                base._dataUtw,
                base._dataWer,
                base._dataArch,
                base._dataStanNaDzien,
                _NrPunktuOsnPoz,
                _OpisRodzOsnPoz,
                _X,
                _Y,
                _Z,
                _X_Lokalny,
                _Y_Lokalny,
                _OpisBleduPolozOsn,
                _OpisZrodlaPoloz,
                _OznWMatZrod,
                _iipPrzestrzenNazw,
                _iipLokalnyId,
                _iipWersjaId,
                _zmianaWerId, _zmianaArchId);
        }
    }
}
