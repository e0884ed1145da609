/*
 * Describes one element in the scope of changes of a submission as a data contract. It holds the
 * element type, a precinct code and name, a registration unit given as an id, a number and a full
 * number text, a KW value, an Nr value, an address, a municipality id and the three IIP identifier
 * values. Every value is nullable or a string, and the properties read and write them without
 * checks. The constructor hands the common object attributes and change ids to DDGObiekt, and
 * Clone builds an equal object through that constructor.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGZakresZmianZgloszeniaElem : DDGObiekt, IIdentyfikatorIIP
    {
        public override EKlasaObiektu KlasaObiektu
        {
            get
            {
                // Returns Nieokreslony for every instance. The element's actual kind lives in
                // TypElementu, so code that must tell elements apart has to read that property,
                // not KlasaObiektu.
                return EKlasaObiektu.Nieokreslony;
            }
        }

        /// <summary>
        /// Fields without an access modifier are private by default, like the IIP fields below. The
        /// registration unit appears three ways here (id, number and full number text), and the
        /// class does not check that they agree.
        /// </summary>
        ETypElementuZakresuZmiany? _TypElementu;
        string _KodObrebu;
        string _NazwaObrebu;
        long? _NrJednRej;
        string _NrJednRejPelny;
        string _KW;
        string _Nr;
        string _Adres;
        long? _IdJednRej;
        long? _IdGminy;

        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;

        /// <summary>
        /// These three members implement IIdentyfikatorIIP in the same way as the other
        /// IIP-carrying classes here.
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
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }

        [DataMember]
        public long? IdGminy
        {
            get { return _IdGminy; }
            set { _IdGminy = value; }
        }
        [DataMember]
        public long? IdJednRej
        {
            get { return _IdJednRej; }
            set { _IdJednRej = value; }
        }
        [DataMember]
        public ETypElementuZakresuZmiany? TypElementu
        {
            get { return _TypElementu; }
            set { _TypElementu = value; }
        }
        [DataMember]
        public string KodObrebu
        {
            get { return _KodObrebu; }
            set { _KodObrebu = value; }
        }
        [DataMember]
        public string NazwaObrebu
        {
            get { return _NazwaObrebu; }
            set { _NazwaObrebu = value; }
        }
        [DataMember]
        public long? NrJednRej
        {
            get { return _NrJednRej; }
            set { _NrJednRej = value; }
        }
        [DataMember]
        public string NrJednRejPelny
        {
            get { return _NrJednRejPelny; }
            set { _NrJednRejPelny = value; }
        }
        [DataMember]
        public string KW
        {
            get { return _KW; }
            set { _KW = value; }
        }
        [DataMember]
        public string Nr
        {
            get { return _Nr; }
            set { _Nr = value; }
        }
        [DataMember]
        public string Adres
        {
            get { return _Adres; }
            set { _Adres = value; }
        }
        /// <summary>
        /// The registration unit id comes before its number here, the reverse of the field
        /// declaration order. Both are long?, so a call with them swapped still compiles and stores
        /// each in the other's field.
        /// </summary>
        public DDGZakresZmianZgloszeniaElem(long? idObiektu,
            long? idInstancji,
            long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch,
            DateTime? dataStanuNaDzien,
            ETypElementuZakresuZmiany? typElementu, string kodObrebu, string nazwaObrebu, long? idJednRej,
            long? nrJednRej, string nrJednRejPelny,
            string kw, string nr, string adres, long? idGminy,
            string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId,

            long? zmianaWerId,
            long? zmianaArchId)
            : base(idObiektu,idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, 
                   zmianaWerId, zmianaArchId)
        {
            // Each argument is stored unchanged; a null typElementu leaves the element type
            // unknown, and KlasaObiektu stays Nieokreslony either way.
            _TypElementu = typElementu;
            _KodObrebu = kodObrebu;
            _NazwaObrebu = nazwaObrebu;
            _IdJednRej = idJednRej;
            _NrJednRej = nrJednRej;
            _NrJednRejPelny = nrJednRejPelny;
            _KW = kw;
            _Nr = nr;
            _Adres = adres;
            _IdGminy = idGminy;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        public override object Clone()
        {
            // Follows the constructor's order (idJednRej, then nrJednRej), not the field order,
            // and ends with the two change ids held by the base. Each field of this class appears
            // once, so a new field must be added both to the constructor and to this call.
            return new DDGZakresZmianZgloszeniaElem
                (base._idObiektu,
                _idInstancjiObiektu,
                _idPowiatu,
                base._status,
                base._dataUtw,
                base._dataWer,
                base._dataArch,
                base._dataStanNaDzien,
                _TypElementu,
                _KodObrebu,
                _NazwaObrebu,
                _IdJednRej,
                _NrJednRej,
                _NrJednRejPelny,
                _KW,
                _Nr,
                _Adres,
                _IdGminy,
                _iipPrzestrzenNazw,
                _iipLokalnyId,
                _iipWersjaId,

                _zmianaWerId, _zmianaArchId);
        }
    }
}
