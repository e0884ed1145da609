/*
 * Holds one row of this grid as a data contract with private backing fields behind [DataMember]
 * properties. These include a Geometry for IObiektGraficzny and the three IIP members of
 * IIdentyfikatorIIP. The only constructor takes 28 arguments, forwards ten of them to DDGObiekt
 * and stores the rest, so every creator must supply them all. Clone reads the inherited and local
 * fields and passes them back through that constructor in the same order.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Widok hipotek działkowych
    /// </summary>
    [DataContract]
    public class DDGHipotekaNaDz : DDGObiekt, GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne.IObiektGraficzny,
        GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne.IIdentyfikatorIIP
    {
        /// <summary>
        /// Each field is written only by the constructor or its setter and is read by Clone. Adding
        /// a field therefore means changing the field list, the constructor and Clone together.
        /// </summary>
        private Int64? _idHipoteki;
        private Int64? _idDzialki;
        private String _nazwaGminy;
        private String _kodTerytGminy;
        private String _nazwaObrebu;
        private String _kodObrebu;
        private String _nrDzialki;
        private String _oznaczenieNieruchomosci;
        private String _opisNieruchomosci;
        private String _uwagi;
        private Int64? _powEwid;
        private Int64? _powGeod;
        /// <summary>
        /// Geometria may be null; neither the constructor nor the setter checks it.
        /// </summary>
        private Pelrenor.Common.Spatial.Geometry.Geometry _geometria;
        private String _systemZrodlowy;
        private DateTime? _dataImportu;

        #region IIdentyfikatorIIP Members

        private String _iipPrzestrzenNazw;
        [DataMember]
        public String IIPPrzestrzenNazw
        {
            get { return _iipPrzestrzenNazw; }
            set { _iipPrzestrzenNazw = value; }
        }
        private String _iipLokalnyId;
        [DataMember]
        public String IIPLokalnyId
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

        #endregion

        /// <summary>
        /// The parameters are ordered differently from the fields: the four gmina and obręb strings
        /// come before pIdHipoteki, and pOpisNieruchomosci precedes pOznaczenieNieruchomosci.
        /// Callers and Clone must follow this parameter list, not the field order.
        /// </summary>
        public DDGHipotekaNaDz(Int64? pIdObiektu, Int64? pIdInstancji, Int64? pIdPowiatu, EStatusObiektu? pStatus,
            DateTime? pDataUtw, DateTime? pDatawer, DateTime? pDataArch, DateTime? pDataStanuNaDzien,
            String pNazwaGminy, String pKodTerytGminy, String pNazwaObrebu, String pKodObrebu, Int64? pIdHipoteki, Int64? pIdDzialki, String pNrDzialki,
            String pOpisNieruchomosci, String pOznaczenieNieruchomosci, String pUwagi, Int64? pPowEwid, Int64? pPowGeod,
            Pelrenor.Common.Spatial.Geometry.Geometry geometria, String systemZrodlowy, DateTime? dataImportu,
            String iipPrzestrzenNazw, String iipLokalnyId, DateTimeOffset? iipWersjaId,
            Int64? zmianaWerId, Int64? zmianaArchId) 
            : base(pIdObiektu, pIdInstancji, pIdPowiatu, pStatus, pDataUtw, pDatawer, pDataArch, pDataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            // The assignments follow yet another order; each is independent, so their sequence has
            // no effect.
            _idHipoteki = pIdHipoteki;
            _idDzialki = pIdDzialki;
            _opisNieruchomosci = pOpisNieruchomosci;
            _oznaczenieNieruchomosci = pOznaczenieNieruchomosci;
            _uwagi = pUwagi;
            _powEwid = pPowEwid;
            _powGeod = pPowGeod;
            _geometria = geometria;
            _systemZrodlowy = systemZrodlowy;
            _dataImportu = dataImportu;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
            _nazwaGminy = pNazwaGminy;
            _kodTerytGminy = pKodTerytGminy;
            _nazwaObrebu = pNazwaObrebu;
            _kodObrebu = pKodObrebu;
            _nrDzialki = pNrDzialki;
        }

        [DataMember]
        public String NrDzialki { get { return _nrDzialki; } set { _nrDzialki = value; } }
        [DataMember]
        public String NazwaGminy { get { return _nazwaGminy; } set { _nazwaGminy = value; } }
        [DataMember]
        public String KodTerytGminy { get { return _kodTerytGminy; } set { _kodTerytGminy = value; } }
        [DataMember]
        public String NazwaObrebu { get { return _nazwaObrebu; } set { _nazwaObrebu = value; } }
        [DataMember]
        public String KodObrebu { get { return _kodObrebu; } set { _kodObrebu = value; } }

        /// <summary>
        /// IdHipoteki, IdDzialki and NrDzialki are stored separately, and nothing here keeps them
        /// consistent.
        /// </summary>
        [DataMember]
        public Int64? IdHipoteki { get { return _idHipoteki; } set { _idHipoteki = value; } }
        [DataMember]
        public Int64? IdDzialki { get { return _idDzialki; } set { _idDzialki = value; } }
        [DataMember]
        public String OznaczenieNieruchomosci { get { return _oznaczenieNieruchomosci; } set { _oznaczenieNieruchomosci = value; } }
        [DataMember]
        public String OpisNieruchomosci { get { return _opisNieruchomosci; } set { _opisNieruchomosci = value; } }
        [DataMember]
        public String Uwagi { get { return _uwagi; } set { _uwagi = value; } }
        /// <summary>
        /// PowEwid and PowGeod are independent Int64? values; the class never compares them or
        /// derives one from the other.
        /// </summary>
        [DataMember]
        public Int64? PowEwid { get { return _powEwid; } set { _powEwid = value; } }
        [DataMember]
        public Int64? PowGeod { get { return _powGeod; } set { _powGeod = value; } }
        [DataMember]
        public Pelrenor.Common.Spatial.Geometry.Geometry Geometria { get { return _geometria; } set { _geometria = value; } }
        [DataMember]
        public String SystemZrodlowy { get { return _systemZrodlowy; } set { _systemZrodlowy = value; } }
        [DataMember]
        public DateTime? DataImportu { get { return _dataImportu; } set { _dataImportu = value; } }

        /// <summary>
        /// This override has no [DataMember] and always returns EKlasaObiektu.HipotekaNaDz.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu { get { return EKlasaObiektu.HipotekaNaDz; } }

        /// <summary>
        /// The arguments follow the constructor list: the eight inherited values first, then
        /// _nazwaGminy, _kodTerytGminy, _nazwaObrebu and _kodObrebu before _idHipoteki and
        /// _idDzialki, with _opisNieruchomosci before _oznaczenieNieruchomosci. Swapping two
        /// adjacent String arguments would still compile but would exchange their values in the
        /// copy.
        /// </summary>
        public override object Clone()
        {
            return new DDGHipotekaNaDz(_idObiektu, _idInstancjiObiektu, _idPowiatu, _status, _dataUtw, _dataWer, _dataArch, _dataStanNaDzien, _nazwaGminy, _kodTerytGminy, _nazwaObrebu, _kodObrebu, _idHipoteki, _idDzialki, _nrDzialki, _opisNieruchomosci, _oznaczenieNieruchomosci, _uwagi, _powEwid, _powGeod, _geometria, _systemZrodlowy, _dataImportu, 
                _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId, 
                _zmianaWerId, _zmianaArchId  
                );
        }
    }
}
