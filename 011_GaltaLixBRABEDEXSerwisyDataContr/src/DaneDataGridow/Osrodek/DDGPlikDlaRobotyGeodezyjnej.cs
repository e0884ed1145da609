/*
 * Describes one file attached to a record identified by IdRobotyGeod and KergRobotyGeod: its name,
 * submitter, type, status and transaction id, plus a three-part IIP identifier. The constructor
 * passes the common object fields to the DDGObiekt base and stores the rest in local fields. The
 * properties then read and write those fields unchecked. Clone rebuilds the object through the
 * same constructor, so constructor, fields and Clone must change together when a field is added.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    [DataContract]
    public class DDGPlikDlaRobotyGeodezyjnej : DDGObiekt, IIdentyfikatorIIP
    {
        #region Pola

        /// <summary>
        /// These fields are filled only by the constructor or the property setters; no defaults are
        /// applied, so strings and nullable ids start as null.
        /// </summary>
        private long? _IdRobotyGeod;
        private string _KergRobotyGeod;
        private string _NazwaPliku;
        private long? _IdZglaszajacego;
        private string _NazwaZglaszajacego;
        /// <summary>
        /// Non-nullable enums: if the value never arrives during deserialization, the field stays
        /// at the enum's zero value.
        /// </summary>
        private ETypPlikuRobotyGeod _typPliku;
        private EStatusPlikuRobotyGeod _statusPliku;
        private long? _idTrans;

        #region Pola IIdentyfikator IIP

        /// <summary>
        /// The three IIP fields back the IIdentyfikatorIIP properties below; each part is kept
        /// separately and none is derived from the others.
        /// </summary>
        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;
        #endregion Pola IIdentyfikator IIP

        #endregion Pola

        /// <summary>
        /// The first ten values and the last two (zmianaWerId, zmianaArchId) go to the base
        /// constructor, keeping the order it expects. The remaining ones fill this class's fields.
        /// There is no parameterless constructor, so code that calls new must supply every
        /// argument; DataContractSerializer does not run constructors when it deserializes.
        /// </summary>
        public DDGPlikDlaRobotyGeodezyjnej(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status,
                DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
                long? idRobotyGeod, string kergRobotyGeod, string nazwaPliku, long? idZglaszajacego, string nazwaZglaszajacego, 
                ETypPlikuRobotyGeod typPliku, EStatusPlikuRobotyGeod statusPliku, long? idTrans, string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId) 
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            _IdRobotyGeod = idRobotyGeod;
            _KergRobotyGeod = kergRobotyGeod;
            _NazwaPliku = nazwaPliku;
            _IdZglaszajacego = idZglaszajacego;
            _NazwaZglaszajacego = nazwaZglaszajacego;
            _typPliku = typPliku;
            _statusPliku = statusPliku;
            _idTrans = idTrans;

            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        #region WŁAŚCIWOŚCI

        /// <summary>
        /// Fixed constant with no setter and no DataMember attribute, so it is never sent; the
        /// receiving side recomputes it from the type.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.PlikDanych; }
        }

        #region Właściwości IIdentyfikator IIP

        /// <summary>
        /// IIP identifier parts, serialized separately; no format or non-empty check is made.
        /// </summary>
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

        /// <summary>
        /// DateTimeOffset keeps the UTC offset along with the instant; null means no version was
        /// given.
        /// </summary>
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }

        #endregion Właściwości IIdentyfikator IIP

        [DataMember]
        public long? IdRobotyGeod
        {
            get { return this._IdRobotyGeod; }
            set { _IdRobotyGeod = value; }
        }

        [DataMember]
        public string KergRobotyGeod
        {
            get { return this._KergRobotyGeod; }
            set { _KergRobotyGeod = value; }
        }

        [DataMember]
        public string NazwaPliku
        {
            get { return this._NazwaPliku; }
            set { _NazwaPliku = value; }
        }

        [DataMember]
        public long? IdZglaszajacego
        {
            get { return this._IdZglaszajacego; }
            set { _IdZglaszajacego = value; }
        }

        [DataMember]
        public string NazwaZglaszajacego
        {
            get { return this._NazwaZglaszajacego; }
            set { _NazwaZglaszajacego = value; }
        }

        /// <summary>
        /// Changing TypPliku or StatusPliku does not touch the other or any base field; consistency
        /// between them is left to callers.
        /// </summary>
        [DataMember]
        public ETypPlikuRobotyGeod TypPliku
        {
            get { return this._typPliku; }
            set { _typPliku = value; }
        }

        [DataMember]
        public EStatusPlikuRobotyGeod StatusPliku
        {
            get { return this._statusPliku; }
            set { _statusPliku = value; }
        }

        [DataMember]
        public long? IdTrans
        {
            get { return this._idTrans; }
            set { _idTrans = value; }
        }

        #endregion WŁAŚCIWOŚCI

        #region Metody

        /// <summary>
        /// Rebuilds the object by passing every base and local field back into the constructor, in
        /// the order of its parameters. Example: base status and dates come first, then
        /// IdRobotyGeod through iipWersjaId, then _zmianaWerId and _zmianaArchId last. If two
        /// same-typed arguments are swapped here, values move silently between fields with no
        /// compile error. Strings and nullable value types are copied by assignment, so the copy
        /// shares no mutable state with the source through these fields.
        /// </summary>
        public override object Clone()
        {
            return new DDGPlikDlaRobotyGeodezyjnej(_idObiektu, _idInstancjiObiektu, _idPowiatu, _status, _dataUtw, _dataWer, _dataArch, _dataStanNaDzien, _IdRobotyGeod, _KergRobotyGeod, _NazwaPliku, _IdZglaszajacego, _NazwaZglaszajacego, _typPliku, _statusPliku, _idTrans, _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId, _zmianaWerId, _zmianaArchId);
        }

        #endregion Metody
    }
}
