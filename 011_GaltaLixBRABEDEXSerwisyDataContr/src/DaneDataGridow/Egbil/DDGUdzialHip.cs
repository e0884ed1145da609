/*
 * Describes one share in a mortgage as a data contract: the share text, the subject it belongs to
 * (id, name and kind), the mortgage id, municipality and precinct names, source system, import
 * date and the three IIP identifier values. The subject kind is stored as an EKlasaObiektu limited
 * to four values, and two paths convert it to and from a one-letter code. RodzajPodmiotuString
 * derives F, I, M or P from the stored kind, and UstawRodzajPodmiotu parses those letters back
 * through the checking RodzajPodmiotu setter. The full constructor and Clone share one parameter
 * order, and the constructor stores the kind without the setter's check.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGUdzialHip : DDGObiekt, IIdentyfikatorIIP
    {
        /// <summary>
        /// Fixed to UdzialHipoteki for every instance.
        /// </summary>
        override public EKlasaObiektu KlasaObiektu
        {
            get
            {
                return EKlasaObiektu.UdzialHipoteki;
            }
        }
        /// <summary>
        /// Backing fields. This class derives straight from DDGObiekt rather than DDGUdzial, so it
        /// keeps its own copy of the subject, mortgage and naming fields.
        /// </summary>
        private string _udzial;
        private long? _idPodmiotuEwid;
        private EKlasaObiektu? _rodzajPodmiotu;
        private string _nazwaPodmiotuEwid;
        private long? _idHipotekiNaDz;
        private string _systemZrodlowy;
        private DateTime? _dataImportu;
        private string _nazwaGminy;
        private string _nazwaObrebu;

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
        public string Udzial
        {
            get { return _udzial; }
            set { _udzial = value; }
        }
        [DataMember]
        public long? IdPodmiotuEwid
        {
            get { return _idPodmiotuEwid; }
            set { _idPodmiotuEwid = value; }
        }
        [DataMember]
        public string NazwaPodmiotuEwid
        {
            get { return _nazwaPodmiotuEwid; }
            set { _nazwaPodmiotuEwid = value; }
        }
        [DataMember]
        public long? IdHipotekiNaDz
        {
            get { return _idHipotekiNaDz; }
            set { _idHipotekiNaDz = value; }
        }
        [DataMember]
        public EKlasaObiektu? RodzajPodmiotu
        {
            get { return _rodzajPodmiotu; }
            set
            {
                // Accepts only the four subject kinds that RodzajPodmiotuString can map, or null.
                // Any other EKlasaObiektu value throws NotImplementedException and leaves the
                // stored kind unchanged; for example, setting UdzialHipoteki here throws.
                if (value != EKlasaObiektu.Instytucja &&
                    value != EKlasaObiektu.Malzenstwo &&
                    value != EKlasaObiektu.OsobaFizyczna &&
                    value != EKlasaObiektu.PodmiotGrupowy &&
                    value != null)
                    throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu.");
                _rodzajPodmiotu = value;
            }
        }
        [DataMember]
        public string RodzajPodmiotuString
        {
            get
            {
                // Derived on every read and never stored: OsobaFizyczna gives "F", Instytucja "I",
                // Malzenstwo "M", PodmiotGrupowy "P", and null gives null. A kind outside these
                // four can be present only if it came in through the constructor, which skips the
                // setter's check, and then reading this property throws.
                if (_rodzajPodmiotu != null)
                    switch (_rodzajPodmiotu)
                    {
                        case EKlasaObiektu.OsobaFizyczna: return "F";
                        case EKlasaObiektu.Instytucja: return "I";
                        case EKlasaObiektu.Malzenstwo: return "M";
                        case EKlasaObiektu.PodmiotGrupowy: return "P";
                        default:
                            throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu: " + _rodzajPodmiotu);
                    }
                return null;
            }
            // The empty private setter lets the data contract serializer treat this as a
            // read-write member. Any value received for it during deserialization is dropped, and
            // the text is recomputed from RodzajPodmiotu.
            private set { }
        }
        [DataMember]
        public string NazwaGminy
        {
            get { return _nazwaGminy; }
            set { _nazwaGminy = value; }
        }
        [DataMember]
        public string NazwaObrebu
        {
            get { return _nazwaObrebu; }
            set { _nazwaObrebu = value; }
        }
        [DataMember]
        public string SystemZrodlowy
        {
            get { return _systemZrodlowy; }
            set { _systemZrodlowy = value; }
        }
        [DataMember]
        public DateTime? DataImportu
        {
            get { return _dataImportu; }
            set { _dataImportu = value; }
        }

        public DDGUdzialHip(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
            string udzial, long? idPodmiotuEwid, EKlasaObiektu? rodzajPodmiotu, string nazwaPodmiotuEwid, long? idHipotekiNaDz,
           string nazwaGminy, string nazwaObrebu, string systemZrodlowy, DateTime? dataImportu,
           string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId,
           long? zmianaWerId, long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien,
                zmianaWerId, zmianaArchId)
        {
            _udzial = udzial;
            _idPodmiotuEwid = idPodmiotuEwid;
            // Assigned straight to the field, so the RodzajPodmiotu setter's check does not run
            // here. An unsupported kind passed in is stored and fails only later, when
            // RodzajPodmiotuString is read.
            _rodzajPodmiotu = rodzajPodmiotu;
            _nazwaPodmiotuEwid = nazwaPodmiotuEwid;
            _idHipotekiNaDz = idHipotekiNaDz;
            _nazwaGminy = nazwaGminy;
            _nazwaObrebu = nazwaObrebu;
            _systemZrodlowy = systemZrodlowy;
            _dataImportu = dataImportu;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }


        /// <summary>
        /// Leaves every field of this class at null for a serializer or caller to fill afterwards.
        /// </summary>
        public DDGUdzialHip()
        {
        }

        public void UstawRodzajPodmiotu(string rodzaj)
        {
            // Reverse of RodzajPodmiotuString. The letter is matched exactly and case-sensitively,
            // so "f" or " F" throws, and a null string also falls to the default branch and
            // throws. Each match goes through the RodzajPodmiotu setter: UstawRodzajPodmiotu("M")
            // stores Malzenstwo, and RodzajPodmiotuString then returns "M" again.
            switch (rodzaj)
            {
                case "F": RodzajPodmiotu = EKlasaObiektu.OsobaFizyczna;
                    break;
                case "I": RodzajPodmiotu = EKlasaObiektu.Instytucja;
                    break;
                case "M": RodzajPodmiotu = EKlasaObiektu.Malzenstwo;
                    break;
                case "P": RodzajPodmiotu = EKlasaObiektu.PodmiotGrupowy;
                    break;
                default: throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu.");
            }
        }

        public override object Clone()
        {
            // Builds the copy through the full constructor, so the stored subject kind is copied
            // as it is, without the setter's check. A field added to the class must also be added
            // to the constructor and to this call, or the clone loses it.
            return new DDGUdzialHip(base._idObiektu, _idInstancjiObiektu, _idPowiatu,
                base._status, base._dataUtw, base._dataWer, base._dataArch, base._dataStanNaDzien,
                _udzial, _idPodmiotuEwid, _rodzajPodmiotu, _nazwaPodmiotuEwid, 
                _idHipotekiNaDz, _nazwaGminy, _nazwaObrebu, _systemZrodlowy, _dataImportu,
                _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId,
                _zmianaWerId, _zmianaArchId);
        }
    }
}
