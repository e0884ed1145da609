/*
 * Holds one lease-subject row as a WCF data contract: each value sits in a nullable private field
 * behind a plain property marked DataMember, so serialization reads and writes those properties.
 * The object-wide fields go to the DDGObiekt base through the long constructor, and this class
 * keeps only the lease-specific, source-system and IIP identifier values. KlasaObiektu is fixed to
 * one enum value, so a consumer can tell the row's kind without inspecting its data. Clone builds
 * a new instance by passing every stored property back through the same long constructor, so both
 * argument lists must stay in step.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    using System;
    using System.Runtime.Serialization;

    using GaltaLix.BRABEDEX.Serwisy.DataContracts;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

    [DataContract]
    public class DDGPrzedmiotDzierzawy : DDGObiekt, IIdentyfikatorIIP
    {
        /// <summary>
        /// Rodzaj klasy obiektu (MOIK) - na podstawie tej właściwości DataGrid inicjuje odpowiedni formularz dodawania/modyfikacji
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            // The value is constant and ignores all state, so every instance reports
            // PrzedmiotDzierzawy even when it was created by the parameterless constructor with no
            // data.
            get { return EKlasaObiektu.PrzedmiotDzierzawy; }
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
        public ERodzajObiektuDzierz? RodzajObiektu { get { return _rodzajObiektu; } set { _rodzajObiektu = value; } }
        [DataMember]
        public String RodzajObiektuString {
            // The text has no field of its own and is recomputed from RodzajObiektu on every read,
            // going through GetDescription. When RodzajObiektu is null the result is null, so a
            // row with no kind sends no description.
            get { return RodzajObiektu.HasValue ? RodzajObiektu.GetDescription() : null; }
            // The empty setter lets the serializer assign this member during deserialization, and
            // whatever text arrives is thrown away. Clients change the kind only through
            // RodzajObiektu.
            set { ; } 
        }
        [DataMember]
        public Int64? IdObiektuPrzedmDzierz { get { return _idObiektuPrzedmDzierz; } set { _idObiektuPrzedmDzierz = value; } }
        [DataMember]
        public String NrPrzedmiotuDzierzawy { get { return _nrPrzedmiotuDzierzawy; } set { _nrPrzedmiotuDzierzawy = value; } }
        [DataMember]
        public String Udzial { get { return _udzial; } set { _udzial = value; } }
        [DataMember]
        public Int64? PowDzierzawy { get { return _powDzierzawy; } set { _powDzierzawy = value; } }
        [DataMember]
        public Int64? IdJednRej { get { return _idJednRej; } set { _idJednRej = value; } }
        //--Z IIP--------------------------------------------------------------------------//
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
        private ERodzajObiektuDzierz? _rodzajObiektu;
        private Int64? _idObiektuPrzedmDzierz;
        private String _nrPrzedmiotuDzierzawy;
        private String _udzial;
        private Int64? _powDzierzawy;
        private Int64? _idJednRej;
        //--Z IIP--------------------------------------------------------------------------
        private string _systemZrodlowy;
        private DateTime? _dataImportu;
        #endregion

        #region Konstruktory
        /// <summary>
        /// The first eight arguments and the last two, zmianaWerId and zmianaArchId, go to the
        /// DDGObiekt base, and the middle group is stored here. No argument is checked, so a null
        /// is kept as null. Clone calls this constructor by position, so reordering parameters of
        /// the same type here compiles silently and swaps values in clones.
        /// </summary>
        public DDGPrzedmiotDzierzawy(Int64? idObiektu, Int64? idInstancji, Int64? idPowiatu,
            EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
            ERodzajObiektuDzierz? rodzajObiektu, Int64? idObiektuPrzedmDzierz, String nrPrzedmiotuDzierzawy, String udzial, Int64? powDzierzawy, Int64? idJednRej,
                   String systemZrodlowy, DateTime? dataImportu,
            String iipPrzestrzenNazw, String iipLokalnyId, DateTimeOffset? iipWersjaId,
            Int64? zmianaWerId, Int64? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, 
                    zmianaWerId, zmianaArchId)
        {
            // Each field is assigned directly from its parameter, so the result is the same as
            // calling the matching property setters.
            this._rodzajObiektu = rodzajObiektu;
            this._idObiektuPrzedmDzierz = idObiektuPrzedmDzierz;
            this._nrPrzedmiotuDzierzawy = nrPrzedmiotuDzierzawy;
            this._udzial = udzial;
            this._powDzierzawy = powDzierzawy;
            this._idJednRej = idJednRej;
            this._systemZrodlowy = systemZrodlowy;
            this._dataImportu = dataImportu;

            this._iipPrzestrzenNazw = iipPrzestrzenNazw;
            this._iipLokalnyId = iipLokalnyId;
            this._iipWersjaId = iipWersjaId;
        }

        /// <summary>
        /// Konstruktor wymagany do serializacji DDG
        /// </summary>
        public DDGPrzedmiotDzierzawy()
        {
        }
        #endregion

        #region Clone

        /// <summary>
        /// Zwraca płytki klon obiektu
        /// </summary>
        /// <returns>Kopia obiektu</returns>
        public override object Clone()
        {
            // The new object gets the current property values in constructor order. The base
            // values come from IdInstancjiObiektu and DataStanNaDzien, and those fill the
            // idInstancji and dataStanuNaDzien slots. RodzajObiektuString is not passed because it
            // is rebuilt from RodzajObiektu. Nothing is deep-copied, which matches the shallow
            // clone the summary promises.
            return new DDGPrzedmiotDzierzawy(this.IdObiektu, this.IdInstancjiObiektu, this.IdPowiatu, 
                this.Status, this.DataUtw, this.DataWer, this.DataArch, this.DataStanNaDzien,
                this.RodzajObiektu, this.IdObiektuPrzedmDzierz, this.NrPrzedmiotuDzierzawy, this.Udzial, this.PowDzierzawy, this.IdJednRej, 
                    this.SystemZrodlowy, this.DataImportu, 
                this.IIPPrzestrzenNazw, this.IIPLokalnyId, this.IIPWersjaId,
                this.ZmianaWerId, this.ZmianaArchId
            );
        }
        #endregion
    }

}
