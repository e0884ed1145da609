/*
 * Data-contract record for an EKlasaObiektu.Malzenstwo object, built on the common DDGObiekt data.
 * It adds a name, a municipality name, the source system and import date, and an IIP identifier
 * triple. The long constructor passes the shared fields to the DDGObiekt constructor and keeps the
 * rest. Clone calls that constructor with the current values. Because every field declared here is
 * a constructor parameter, the copy carries all of them and needs no assignments afterwards.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGMalzenstwo : DDGObiekt, IIdentyfikatorIIP

    #region Zmienne

    {
        private String _nazwa;

        private String _nazwaGminy;

        private String _systemZrodlowy;

        /// <summary>
        /// Nullable, so a record without an import date reports null rather than a default
        /// DateTime.
        /// </summary>
        private Nullable<DateTime> _dataImportu;

        private String _iipPrzestrzenNazw;

        private String _iipLokalnyId;

        /// <summary>
        /// Together with _iipPrzestrzenNazw and _iipLokalnyId, this forms the IIP identifier. The
        /// three are set together by the long constructor and copied together by Clone.
        /// </summary>
        private Nullable<DateTimeOffset> _iipWersjaId;


        #endregion

        #region Zasoby

        /// <summary>
        /// Has no setter, so every instance reports EKlasaObiektu.Malzenstwo. Code that holds the
        /// object as a DDGObiekt can use this value to recognise it.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Malzenstwo; }
        }

        #endregion

        #region Właściwości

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
        public Nullable<DateTimeOffset> IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }

        [DataMember]
        public String Nazwa
        {
            get
            {
                return (_nazwa);
            }
            set
            {
                _nazwa = value;
            }
        }

        [DataMember]
        public String NazwaGminy
        {
            get
            {
                return (_nazwaGminy);
            }
            set
            {
                _nazwaGminy = value;
            }
        }

        [DataMember]
        public String SystemZrodlowy
        {
            get
            {
                return _systemZrodlowy;
            }
            set
            {
                _systemZrodlowy = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataImportu
        {
            get
            {
                return _dataImportu;
            }
            set
            {
                _dataImportu = value;
            }
        }

        #endregion

        #region Konstruktory
        /// <summary>
        /// Leaves every field declared in this class null.
        /// </summary>
        public DDGMalzenstwo()
            : base()
        { }

        /// <summary>
        /// Arguments are positional, and the strings sit in runs of the same type, so a swapped
        /// pair still compiles. Clone depends on this exact order. The change ids come last here
        /// but go to the base constructor with the other shared fields.
        /// </summary>
        public DDGMalzenstwo(Nullable<Int64> idObiektu,
                            Nullable<Int64> idInstancji,
                            Nullable<Int64> idPowiatu,
                            Nullable<EStatusObiektu> status,
                            Nullable<DateTime> dataUtw,
                            Nullable<DateTime> datawer,
                            Nullable<DateTime> dataArch,
                            Nullable<DateTime> dataStanuNaDzien,
                            String nazwa,
                            String nazwaGminy,
                            String systemZrodlowy,
                            Nullable<DateTime> dataImportu,
                            String iipPrzestrzenNazw,
                            String iipLokalnyId,
                            Nullable<DateTimeOffset> iipWersjaId,
                            Nullable<Int64> zmianaWerId,
                            Nullable<Int64> zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            _nazwa = nazwa;
            _nazwaGminy = nazwaGminy;
            _systemZrodlowy = systemZrodlowy;
            _dataImportu = dataImportu;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        #endregion

        #region Metody
        /// <summary>
        /// Reads this class's data from its fields, and reads the shared data from base properties
        /// plus the base fields _idInstancjiObiektu, _idPowiatu, _zmianaWerId and _zmianaArchId.
        /// Each copied value here is a string or a nullable value, so later edits to one object
        /// leave the other unchanged through these fields. The result is typed object, so callers
        /// must cast it back.
        /// </summary>
        public override object Clone()
        {
            return new DDGMalzenstwo(IdObiektu,
                _idInstancjiObiektu, _idPowiatu, Status, DataUtw, DataWer,
                DataArch, DataStanNaDzien,
                _nazwa,
                _nazwaGminy,
                _systemZrodlowy,
                _dataImportu,
                _iipPrzestrzenNazw,
                _iipLokalnyId,
                _iipWersjaId,
                _zmianaWerId,
                _zmianaArchId);
        }

        #endregion
    }
}
