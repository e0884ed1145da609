/*
 * Holds one DDGPodmiotGrupowy record for transfer as a data contract: name, short name, Regon,
 * Nip, status, address, municipality name and source-system import data, plus the same three-part
 * identifier as the person record, on top of the common values that DDGObiekt keeps. Every member
 * is a plain get/set over a private field. The full constructor passes the common values to the
 * base and stores the rest, and Clone rebuilds the object through that constructor.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGPodmiotGrupowy : DDGObiekt, GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne.IIdentyfikatorIIP
    {
        private string _Nazwa;
        private string _Regon;
        private string _Nip;
        private string _SkrotNazwy;
        private long? _IdStatusuOsoby;
        /// <summary>
        /// The field is spelled _KodStatusOsoby but backs the KodStatusuOsoby property. Search by
        /// the field name when tracing the value.
        /// </summary>
        private string _KodStatusOsoby;
        private string _OpisStatusuOsoby;
        private string _Adres;
        private string _NazwaGminy;
        private string _systemZrodlowy;
        private DateTime? _dataImportu;

        /// <summary>
        /// Fixed for the class: every instance reports EKlasaObiektu.PodmiotGrupowy.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu {
            get { return EKlasaObiektu.PodmiotGrupowy; }
        }


        /// <summary>
        /// The three IIP members hold a namespace, a local id and a version timestamp with offset.
        /// They are set through these properties or by the full constructor.
        /// </summary>
        private string _iipPrzestrzenNazw;
        [DataMember]
        public string IIPPrzestrzenNazw {
            get { return _iipPrzestrzenNazw; }
            set { _iipPrzestrzenNazw = value; }
        }

        private string _iipLokalnyId;
        [DataMember]
        public string IIPLokalnyId {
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

        /// <summary>
        /// The person status appears three ways: a nullable id, a code and a description. Each is
        /// stored on its own, so nothing keeps the three consistent.
        /// </summary>
        [DataMember]
        public long? IdStatusuOsoby {
            get { return _IdStatusuOsoby; }
            set { _IdStatusuOsoby = value; }
        }

        [DataMember]
        public string KodStatusuOsoby {
            get { return _KodStatusOsoby; }
            set { _KodStatusOsoby = value; }
        }

        [DataMember]
        public string OpisStatusuOsoby {
            get { return _OpisStatusuOsoby; }
            set { _OpisStatusuOsoby = value; }
        }

        [DataMember]
        public string SkrotNazwy {
            get { return _SkrotNazwy; }
            set { _SkrotNazwy = value; }
        }

        [DataMember]
        public string Nazwa {
            get { return _Nazwa; }
            set { _Nazwa = value; }
        }

        [DataMember]
        public string Regon {
            get { return _Regon; }
            set { _Regon = value; }
        }

        [DataMember]
        public string Nip {
            get { return _Nip; }
            set { _Nip = value; }
        }

        [DataMember]
        public string Adres {
            get { return _Adres; }
            set { _Adres = value; }
        }

        [DataMember]
        public string NazwaGminy {
            get { return _NazwaGminy; }
            set { _NazwaGminy = value; }
        }

        [DataMember]
        public string SystemZrodlowy {
            get { return _systemZrodlowy; }
            set { _systemZrodlowy = value; }
        }

        [DataMember]
        public DateTime? DataImportu {
            get { return _dataImportu; }
            set { _dataImportu = value; }
        }



        /// <summary>
        /// Leaves every field declared here null, so values are filled through the setters.
        /// </summary>
        public DDGPodmiotGrupowy() {
        }

        /// <summary>
        /// The common values go to the DDGObiekt constructor. The remaining parameters follow the
        /// field declaration order. Most are strings, so a swapped pair such as regon and nip would
        /// compile unnoticed.
        /// </summary>
        public DDGPodmiotGrupowy(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status,
            DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string nazwa,
            string regon, string nip, string skrotNazwy, long? idStatusuOsoby, string kodStatusuOsoby, string opisStatusuOsoby,
            string adres, string nazwaGminy, string systemZrodlowy, DateTime? dataImportu,
            string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId) {
            _Nazwa = nazwa;
            _Regon = regon;
            _Nip = nip;
            _SkrotNazwy = skrotNazwy;
            _IdStatusuOsoby = idStatusuOsoby;
            _KodStatusOsoby = kodStatusuOsoby;
            _OpisStatusuOsoby = opisStatusuOsoby;
            _Adres = adres;
            _NazwaGminy = nazwaGminy;
            _systemZrodlowy = systemZrodlowy;
            _dataImportu = dataImportu;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        /// <summary>
        /// Passes every field in constructor order, so every value declared here is carried over. A
        /// field added to the class must also be added to the constructor and to this call, or the
        /// copy will lose it.
        /// </summary>
        public override object Clone() {
            return new DDGPodmiotGrupowy(IdObiektu, _idInstancjiObiektu, _idPowiatu, base.Status, base.DataUtw,
                base.DataWer, base.DataArch, base.DataStanNaDzien, _Nazwa, _Regon, _Nip, _SkrotNazwy, _IdStatusuOsoby, _KodStatusOsoby, _OpisStatusuOsoby, _Adres, _NazwaGminy, _systemZrodlowy, _dataImportu, _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId,
                _zmianaWerId, _zmianaArchId);
                
        }

    }
}
