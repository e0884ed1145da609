/*
 * Holds one statistical-region row as a WCF data contract: the municipality name, the region code,
 * a geometry and the source-system and IIP identifier values, with the shared object fields kept
 * in the DDGObiekt base. The class also declares IObiektGraficzny next to IIdentyfikatorIIP, and
 * Geometria is the value that carries its shape. The long constructor fills the private fields,
 * and Clone rebuilds an instance by passing every property back through that constructor in the
 * same order.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    using System;
    using System.Runtime.Serialization;

    using GaltaLix.BRABEDEX.Serwisy.DataContracts;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
    using Pelrenor.Common.Spatial.Geometry;

    [DataContract]
    public class DDGRejonStatystyczny : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
    {
        /// <summary>
        /// Rodzaj klasy obiektu (MOIK) - na podstawie tej właściwości DataGrid inicjuje odpowiedni formularz dodawania/modyfikacji
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            // The value is constant, so every instance reports RejonStatystyczny whatever it
            // contains.
            get { return EKlasaObiektu.RejonStatystyczny; }
        }
        #region Wlasciwosci serializowane
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        [DataMember]
        public String IIPPrzestrzenNazw { get { return _iipPrzestrzenNazw; } set { _iipPrzestrzenNazw = value; } }
        [DataMember]
        public String IIPLokalnyId { get { return _iipLokalnyId; } set { _iipLokalnyId = value; } }
        [DataMember]
        public DateTimeOffset? IIPWersjaId { get { return _iipWersjaId; } set { _iipWersjaId = value; } }
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        [DataMember]
        public String NazwaGminy { get { return _nazwaGminy; } set { _nazwaGminy = value; } }
        [DataMember]
        public String KodRejonuStatystycznego { get { return _kodRejonuStatystycznego; } set { _kodRejonuStatystycznego = value; } }
        /// <summary>
        /// Geometria is the only member typed from Pelrenor.Common.Spatial.Geometry. The class
        /// stores whatever it is given, including null, and never inspects or validates the shape.
        /// </summary>
        [DataMember]
        public Geometry Geometria { get { return _geometria; } set { _geometria = value; } }
        [DataMember]
        public String SystemZrodlowy { get { return _systemZrodlowy; } set { _systemZrodlowy = value; } }
        [DataMember]
        public DateTime? DataImportu { get { return _dataImportu; } set { _dataImportu = value; } }
        #endregion
        #region pola wewnetrzne klasy
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        private String _nazwaGminy;
        private String _kodRejonuStatystycznego;
        private Geometry _geometria;
        private String _systemZrodlowy;
        private DateTime? _dataImportu;
        #endregion

        #region Konstruktory
        /// <summary>
        /// The eight leading arguments and zmianaWerId and zmianaArchId are handed to the DDGObiekt
        /// base, and the rest are stored here unchanged. Unlike DDGPrzedmiotDzierzawy, this class
        /// shows no parameterless constructor.
        /// </summary>
        public DDGRejonStatystyczny(Int64? idObiektu, Int64? idInstancji, Int64? idPowiatu,
            EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
             String nazwaGminy, String kodRejonuStatystycznego, Geometry geometria,
                   String systemZrodlowy, DateTime? dataImportu,
             String iipPrzestrzenNazw, String iipLokalnyId, DateTimeOffset? iipWersjaId,
            Int64? zmianaWerId, Int64? zmianaArchId
            )
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, 
                    zmianaWerId, zmianaArchId)
        {
            this._nazwaGminy = nazwaGminy;
            this._kodRejonuStatystycznego = kodRejonuStatystycznego;
            // The geometry argument is stored as given, with no copy made.
            this._geometria = geometria;
            this._systemZrodlowy = systemZrodlowy;
            this._dataImportu = dataImportu;

            // The IIP values are assigned after the region data. The order does not matter,
            // because each field is independent and nothing reads them during construction.
            this._iipPrzestrzenNazw = iipPrzestrzenNazw;
            this._iipLokalnyId = iipLokalnyId;
            this._iipWersjaId = iipWersjaId;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Zwraca płytki klon obiektu
        /// </summary>
        /// <returns>Kopia obiektu</returns>
        public override object Clone()
        {
            // Every current value is passed by position into the long constructor, with
            // IdInstancjiObiektu and DataStanNaDzien filling the base's idInstancji and
            // dataStanuNaDzien slots. Geometria is handed over as it stands, and this method makes
            // no copy of it, matching the shallow clone the summary names.
            return new DDGRejonStatystyczny(this.IdObiektu, this.IdInstancjiObiektu, this.IdPowiatu, 
                this.Status, this.DataUtw, this.DataWer, this.DataArch, this.DataStanNaDzien,
                this.NazwaGminy, this.KodRejonuStatystycznego, this.Geometria, 
                   this.SystemZrodlowy, this.DataImportu,
                this.IIPPrzestrzenNazw, this.IIPLokalnyId, this.IIPWersjaId,
                this.ZmianaWerId, this.ZmianaArchId
            );
        }
        #endregion
    }

}
