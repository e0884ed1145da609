/*
 * Holds one DCObiektDokument record as a WCF data contract derived from DcStan. It carries six
 * long? ids and an EKlasaObiektu? beside the status and dates that go to the base, and the
 * constructor copies every value unchecked.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca dane zwizane z dowizaniem dokumentów do obiektów Egib
    /// 
    /// </summary>
    [DataContract]
    public class DCObiektDokument : DcStan
    {
        private long? _IDGMINY;

        [DataMember]
        public long? IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }
        private long? _IDOBIEKTYDOK;

        [DataMember]
        public long? IDOBIEKTYDOK
        {
            get { return _IDOBIEKTYDOK; }
            set { _IDOBIEKTYDOK = value; }
        }
        private long? _IDOBIEKTU;

        [DataMember]
        public long? IDOBIEKTU
        {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }

        /// <summary>
        /// Nullable enum. It is serialized by member name, and null is written as nil.
        /// </summary>
        private EKlasaObiektu? _KlasaObiektu;

        [DataMember]
        public EKlasaObiektu? KlasaObiektu
        {
            get { return _KlasaObiektu; }
            set { _KlasaObiektu = value; }
        }
        private long? _IDDOK;

        [DataMember]
        public long? IDDOK
        {
            get { return _IDDOK; }
            set { _IDDOK = value; }
        }
        private long? _IDKATEGORIIDOK;

        [DataMember]
        public long? IDKATEGORIIDOK
        {
            get { return _IDKATEGORIIDOK; }
            set { _IDKATEGORIIDOK = value; }
        }
        /// <summary>
        /// IDPOWIATU is declared last and passed seventh. In DCObiektAdres it comes second.
        /// </summary>
        private long? _IDPOWIATU;

        [DataMember]
        public long? IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

        /// <summary>
        /// The own values come in field order, then the status and dates. Six of the seven are
        /// long?, so swapping them, for example p_IDDOK and p_IDKATEGORIIDOK, is not caught by the
        /// compiler.
        /// </summary>
        public DCObiektDokument(
        long? p_IDGMINY,
        long? p_IDOBIEKTYDOK,
        long? p_IDOBIEKTU,
        EKlasaObiektu? p_KlasaObiektu,
        long? p_IDDOK,
        long? p_IDKATEGORIIDOK,
        long? p_IDPOWIATU,
        EStatusObiektu? p_status,
        DateTime? p_dataUtw,
        DateTime? p_dataWer,
        DateTime? p_dataArch)
            : base(p_status, p_dataUtw, p_dataWer, p_dataArch)
        {
            _IDGMINY = p_IDGMINY;
            _IDOBIEKTYDOK = p_IDOBIEKTYDOK;
            _IDOBIEKTU = p_IDOBIEKTU;
            _KlasaObiektu = p_KlasaObiektu;
            _IDDOK = p_IDDOK;
            _IDKATEGORIIDOK = p_IDKATEGORIIDOK;
            _IDPOWIATU = p_IDPOWIATU;
        }

    }
}
