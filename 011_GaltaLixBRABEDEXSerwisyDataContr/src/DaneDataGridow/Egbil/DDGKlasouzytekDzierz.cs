/*
 * Data-contract record for the EKlasaObiektu.KlasoUzytekDzierz object class, built on the common
 * DDGObiekt data. It holds an IdOznKlasouzyt id, texts for the name, marking, development method,
 * kind and bonitation class, and an IdDzierzPrzedmElem link. It also holds two Int64 area values,
 * an IdGminy and an IIP identifier triple. The long constructor passes the shared fields to
 * DDGObiekt and stores the rest. Clone calls that constructor with the current property values, so
 * every field declared here carries over to the copy.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGKlasouzytekDzierz : DDGObiekt, IIdentyfikatorIIP

    #region Zmienne

    {
        /// <summary>
        /// This is a plain Int64, like the other ids and areas here. A default-built object
        /// therefore reports 0, which cannot be told apart from a real value of zero.
        /// </summary>
        private Int64 _IdOznKlasouzyt;

        private String _NazwaKlasouzytku;

        private String _OznaczenieKlasouzytku;

        private String _SposobZagospodarowania;

        private String _RodzajUzytku;

        private String _KlasaBonitacyjna;

        private Int64 _IdDzierzPrzedmElem;

        /// <summary>
        /// PowUzyt and PowUzytDzierz are set independently, and no relation between the two is
        /// enforced here. Both are whole numbers, so any fractional area is lost before it reaches
        /// this record.
        /// </summary>
        private Int64 _PowUzyt;

        private Int64 _PowUzytDzierz;

        private Int64 _IdGminy;

        /// <summary>
        /// Together with _iipLokalnyId and _iipWersjaId, this forms the IIP identifier. These three
        /// are the only fields here that can be null besides the strings.
        /// </summary>
        private String _iipPrzestrzenNazw;

        private String _iipLokalnyId;

        private Nullable<DateTimeOffset> _iipWersjaId;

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
            get{ return _iipLokalnyId; }
            set { _iipLokalnyId = value; }
        }

        [DataMember]
        public Nullable<DateTimeOffset> IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }

        [DataMember]
        public Int64 IdOznKlasouzyt
        {
            get
            {
                return (_IdOznKlasouzyt);
            }
            set
            {
                _IdOznKlasouzyt = value;
            }
        }


        [DataMember]
        public String NazwaKlasouzytku
        {
            get
            {
                return (_NazwaKlasouzytku);
            }
            set
            {
                _NazwaKlasouzytku = value;
            }
        }


        [DataMember]
        public String OznaczenieKlasouzytku
        {
            get
            {
                return (_OznaczenieKlasouzytku);
            }
            set
            {
                _OznaczenieKlasouzytku = value;
            }
        }


        [DataMember]
        public String SposobZagospodarowania
        {
            get
            {
                return (_SposobZagospodarowania);
            }
            set
            {
                _SposobZagospodarowania = value;
            }
        }


        [DataMember]
        public String RodzajUzytku
        {
            get
            {
                return (_RodzajUzytku);
            }
            set
            {
                _RodzajUzytku = value;
            }
        }


        [DataMember]
        public String KlasaBonitacyjna
        {
            get
            {
                return (_KlasaBonitacyjna);
            }
            set
            {
                _KlasaBonitacyjna = value;
            }
        }


        [DataMember]
        public Int64 IdDzierzPrzedmElem
        {
            get
            {
                return (_IdDzierzPrzedmElem);
            }
            set
            {
                _IdDzierzPrzedmElem = value;
            }
        }


        [DataMember]
        public Int64 PowUzyt
        {
            get
            {
                return (_PowUzyt);
            }
            set
            {
                _PowUzyt = value;
            }
        }


        [DataMember]
        public Int64 PowUzytDzierz
        {
            get
            {
                return (_PowUzytDzierz);
            }
            set
            {
                _PowUzytDzierz = value;
            }
        }

        [DataMember]
        public Int64 IdGminy
        {
            get
            {
                return (_IdGminy);
            }
            set
            {
                _IdGminy = value;
            }
        }

        #endregion

        #region Konstruktory
        /// <summary>
        /// Leaves every string field null and every Int64 field at 0.
        /// </summary>
        public DDGKlasouzytekDzierz() : base() { }

        /// <summary>
        /// Arguments are positional, and several runs share a type: five strings in a row and four
        /// Int64 values in a row. A swapped pair still compiles, so Clone must pass values in
        /// exactly this order.
        /// </summary>
        public DDGKlasouzytekDzierz(Nullable<Int64> pIdObiektu, 
                                    Nullable<Int64> pIdInstancji, 
                                    Nullable<Int64> pIdPowiatu,
                                    Nullable<EStatusObiektu> pStatus,
                                    Nullable<DateTime> pDataUtw,
                                    Nullable<DateTime> pDataWer, 
                                    Nullable<DateTime> pDataArch, 
                                    Nullable<DateTime> pDataStanuNaDzien, 
                                    Int64 pIdOznKlasouzyt, 
                                    String pNazwaKlasouzytku,
                                    String pOznaczenieKlasouzytku,
                                    String pSposobZagospodarowania,
                                    String pRodzajUzytku,
                                    String pKlasaBonitacyjna,
                                    Int64 pIdDzierzPrzedmElem,
                                    Int64 pPowUzyt,
                                    Int64 pPowUzytDzierz,
                                    Int64 pIdGminy,
                                    String iipPrzestrzenNazw,
                                    String iipLokalnyId,
                                    Nullable<DateTimeOffset> iipWersjaId,
                                    Nullable<Int64> zmianaWerId,
                                    Nullable<Int64> zmianaArchId) : base(pIdObiektu, pIdInstancji, pIdPowiatu, pStatus, pDataUtw, pDataWer, pDataArch, pDataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            _IdOznKlasouzyt = pIdOznKlasouzyt; 
            _NazwaKlasouzytku = pNazwaKlasouzytku;
            _OznaczenieKlasouzytku = pOznaczenieKlasouzytku;
            _SposobZagospodarowania = pSposobZagospodarowania;
            _RodzajUzytku = pRodzajUzytku;
            _KlasaBonitacyjna = pKlasaBonitacyjna;
            _IdDzierzPrzedmElem = pIdDzierzPrzedmElem;
            _PowUzyt = pPowUzyt;
            _PowUzytDzierz = pPowUzytDzierz;
            _IdGminy = pIdGminy;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        #endregion

        #region Zasoby
        
        /// <summary>
        /// Has no setter, so every instance reports EKlasaObiektu.KlasoUzytekDzierz.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.KlasoUzytekDzierz; }
        }
        #endregion

        /// <summary>
        /// Reads this class's data through its public properties, which return the fields
        /// unchanged, and passes the base fields _zmianaWerId and _zmianaArchId directly. For
        /// example, a source with PowUzyt 1200 and IdGminy 7 produces a copy with 1200 and 7. After
        /// that, changing either object's values does not affect the other through these fields,
        /// because each copied value is a string, an Int64 or a nullable value.
        /// </summary>
        public override object Clone()
        {
            return new DDGKlasouzytekDzierz(IdObiektu,
                IdInstancjiObiektu,
                IdPowiatu,
                Status,
                DataUtw,
                DataWer,
                DataArch,
                DataStanNaDzien,
                IdOznKlasouzyt,
                NazwaKlasouzytku,
                OznaczenieKlasouzytku,
                SposobZagospodarowania,
                RodzajUzytku,
                KlasaBonitacyjna,
                IdDzierzPrzedmElem,
                PowUzyt,
                PowUzytDzierz,
                IdGminy,
                IIPPrzestrzenNazw,
                IIPLokalnyId,
                IIPWersjaId,
                _zmianaWerId,
                _zmianaArchId);
        }
    }
}
