/*
 * Holds one boundary-point row as a WCF data contract, with the shared object fields in the
 * DDGObiekt base and the point's number, identifier, descriptions, coordinates and IIP identifier
 * here. Most values live in private fields that the long constructor fills. The five
 * "Nieokreslonosc" texts are auto-properties that are not constructor parameters, so they can only
 * be set through their properties. Clone therefore runs in two stages. It calls the constructor
 * with every field-backed value, then copies the auto-properties in an object initializer. Any new
 * member must be added to whichever of the two stages matches how it is stored.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    using System;
    using System.Runtime.Serialization;

    using GaltaLix.BRABEDEX.Serwisy.DataContracts;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

    [DataContract]
    public class DDGPunktGraniczny : DDGObiekt, IIdentyfikatorIIP
    {
        /// <summary>
        /// Rodzaj klasy obiektu (MOIK) - na podstawie tej właściwości DataGrid inicjuje odpowiedni formularz dodawania/modyfikacji
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            // The value is constant, so every instance reports PunktGr no matter which constructor
            // built it or what it holds.
            get { return EKlasaObiektu.PunktGr; }
        }
        #region Wlasciwosci serializowane
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        [DataMember]
        public String IIPPrzestrzenNazw { get { return _IipPrzestrzenNazw; } set { _IipPrzestrzenNazw = value; } }
        [DataMember]
        public String IIPLokalnyId { get { return _IipLokalnyId; } set { _IipLokalnyId = value; } }
        [DataMember]
        public DateTimeOffset? IIPWersjaId { get { return _IipWersjaId; } set { _IipWersjaId = value; } }
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        [DataMember]
        public Int64? NrEwidPunktu { get { return _NrEwidPunktu; } set { _NrEwidPunktu = value; } }
        [DataMember]
        public String Identyfikator { get { return _Identyfikator; } set { _Identyfikator = value; } }
        [DataMember]
        public String OznaczenieWMaterialeZrodlowym { get { return _OznaczenieWMaterialeZrodlowym; } set { _OznaczenieWMaterialeZrodlowym = value; } }
        /// <summary>
        /// This text is not a constructor parameter, so after the long constructor it is null until
        /// someone assigns it. Clone copies it in its object initializer.
        /// </summary>
        [DataMember]
        public String OznaczenieWMaterialeZrodlowymNieokreslonosc { get; set; }
        [DataMember]
        public String Stabilizacja { get { return _Stabilizacja; } set { _Stabilizacja = value; } }
        /// <summary>
        /// The data contract member name defaults to the property name as written here. Renaming
        /// this property or the other "Nieokreslonosc" members changes the names clients see on the
        /// wire.
        /// </summary>
        [DataMember]
        public String StablizacjaNieokreslonosc { get; set; }
        [DataMember]
        public String ZrodloPolozenia { get { return _ZrodloPolozenia; } set { _ZrodloPolozenia = value; } }
        /// <summary>
        /// This member is serialized like the other "Nieokreslonosc" texts, and Clone carries it
        /// between instances.
        /// </summary>
        [DataMember]
        public String ZrodloPolozeniaNieokreslonosc { get; set; }
        [DataMember]
        public String BladPolozenia { get { return _BladPolozenia; } set { _BladPolozenia = value; } }
        /// <summary>
        /// Like the other "Nieokreslonosc" texts, this value has no backing field and is not set by
        /// the constructor, so Clone must assign it explicitly.
        /// </summary>
        [DataMember]
        public String BladPolozeniaNieokreslonosc { get; set; }
        /// <summary>
        /// The coordinates are doubles, so grid values in the millions keep their centimetres.
        /// </summary>
        [DataMember]
        public double? WspX { get { return _WspX; } set { _WspX = value; } }
        /// <summary>
        /// WspY is paired with WspX, and both are nullable. A point with either coordinate missing
        /// can be represented, and nothing here checks that both are present.
        /// </summary>
        [DataMember]
        public double? WspY { get { return _WspY; } set { _WspY = value; } }
        [DataMember]
        public String RzadGranicy { get { return _RzadGranicy; } set { _RzadGranicy = value; } }
        [DataMember]
        public String RzadGranicyNieokreslonosc { get; set; }
        [DataMember]
        public String DodatkoweInfo { get { return _DodatkoweInfo; } set { _DodatkoweInfo = value; } }
        /// <summary>
        /// Lp comes from the constructor's last parameter and is assigned again in Clone's
        /// initializer, so in a clone both assignments leave the same value.
        /// </summary>
        [DataMember]
        public Int64? Lp { get { return _Lp; } set { _Lp = value; } }
        #endregion

        #region pola wewnetrzne klasy
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        private string _IipPrzestrzenNazw;
        private string _IipLokalnyId;
        private DateTimeOffset? _IipWersjaId;
        //-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//-IIP-//
        private Int64? _NrEwidPunktu;
        private string _Identyfikator;
        private string _OznaczenieWMaterialeZrodlowym;
        private string _DodatkoweInfo;
        private string _Stabilizacja;
        private string _ZrodloPolozenia;
        private string _BladPolozenia;
        private double? _WspX;
        private double? _WspY;
        private string _RzadGranicy;
        private Int64? _Lp;

        #endregion

        #region Konstruktory
        /// <summary>
        /// The first eight arguments and zmianaWerId and zmianaArchId go to the base, while the
        /// point values, the IIP trio and Lp are stored here. The parameter is named Lp, like the
        /// property, so inside this body Lp means the parameter. That makes the assignment at the
        /// end store the argument and not read the property. Many adjacent string parameters mean a
        /// swapped argument still compiles.
        /// </summary>
        public DDGPunktGraniczny(Int64? idObiektu, Int64? idInstancji, Int64? idPowiatu,
            EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
            Int64? nrEwidPunktu, string identyfikator, string oznaczenieWMatZrodl, string stabilizacja, string zrodloPolozenia, string bladPolozenia, double? wspX, double? wspY, string rzadGranicy, string dodatkoweInfo,
            string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId,
            Int64? zmianaWerId, Int64? zmianaArchId, Int64? Lp)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, 
                    zmianaWerId, zmianaArchId)
        {
            // The assignments run in a different order from the parameter list. That is harmless
            // because each field is independent, but it means the list cannot be checked against
            // the signature line by line.
            this._BladPolozenia = bladPolozenia;
            this._Identyfikator = identyfikator;
            this._DodatkoweInfo = dodatkoweInfo;
            this._OznaczenieWMaterialeZrodlowym = oznaczenieWMatZrodl;
            this._RzadGranicy = rzadGranicy;
            this._Stabilizacja = stabilizacja;
            this._NrEwidPunktu = nrEwidPunktu;
            this._WspX = wspX;
            this._WspY = wspY;
            this._ZrodloPolozenia = zrodloPolozenia;

            this._IipPrzestrzenNazw = iipPrzestrzenNazw;
            this._IipLokalnyId = iipLokalnyId;
            this._IipWersjaId = iipWersjaId;

            // With a caller passing 5 as Lp, _Lp becomes 5, because the name resolves to the
            // parameter and not to the property of the same name.
            this._Lp = Lp;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Zwraca płytki klon obiektu
        /// </summary>
        /// <returns>Kopia obiektu</returns>
        public override object Clone()
        {
            // An object initializer runs after the constructor body. In the clone the constructor
            // first fills every field-backed value, and then the initializer sets the five
            // "Nieokreslonosc" texts and writes Lp a second time with the same value. The base
            // values are read through IdInstancjiObiektu and DataStanNaDzien and passed in
            // constructor order.
            return new DDGPunktGraniczny(this.IdObiektu, this.IdInstancjiObiektu, this.IdPowiatu, 
                this.Status, this.DataUtw, this.DataWer, this.DataArch, this.DataStanNaDzien,
                this.NrEwidPunktu, this.Identyfikator, this.OznaczenieWMaterialeZrodlowym, this.Stabilizacja, this.ZrodloPolozenia, this.BladPolozenia, this.WspX, this.WspY, this.RzadGranicy, this.DodatkoweInfo, 
                this.IIPPrzestrzenNazw, this.IIPLokalnyId, this.IIPWersjaId,
                this.ZmianaWerId, this.ZmianaArchId, this.Lp 
            )
            {
                BladPolozeniaNieokreslonosc = this.BladPolozeniaNieokreslonosc,
                OznaczenieWMaterialeZrodlowymNieokreslonosc = this.OznaczenieWMaterialeZrodlowymNieokreslonosc,
                RzadGranicyNieokreslonosc = this.RzadGranicyNieokreslonosc,
                StablizacjaNieokreslonosc = this.StablizacjaNieokreslonosc,
                ZrodloPolozeniaNieokreslonosc = this.ZrodloPolozeniaNieokreslonosc,
                Lp = this.Lp
            };
        }
        #endregion
    }

}
