/*
 * Holds one DCObiektAdres record as a WCF data contract derived from DcStan, which takes only the
 * status and dates. The class declares its own long? ids, an EKlasaObiektu? and an int?
 * ADRESGLOWNY, and the constructor copies them without validation.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca dane o adresie
    /// 
    /// </summary>
    [DataContract]
    public class DCObiektAdres : DcStan
    {
        private long? _IDOBIEKTYADR;

        [DataMember]
        public long? IDOBIEKTYADR
        {
            get { return _IDOBIEKTYADR; }
            set { _IDOBIEKTYADR = value; }
        }


        private long? _IDPOWIATU;

        [DataMember]
        public long? IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

        private long? _IDGMINY;

        [DataMember]
        public long? IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        private long? _IDOBIEKTU;

        [DataMember]
        public long? IDOBIEKTU
        {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }

        /// <summary>
        /// The serializer writes an enum value by its member name. Renaming a member of
        /// EKlasaObiektu therefore also changes this contract.
        /// </summary>
        private EKlasaObiektu? _KlasaObiektu;

        [DataMember]
        public EKlasaObiektu? KlasaObiektu
        {
            get { return _KlasaObiektu; }
            set { _KlasaObiektu = value; }
        }

        private long? _IDADRESU;

        [DataMember]
        public long? IDADRESU
        {
            get { return _IDADRESU; }
            set { _IDADRESU = value; }
        }

        /// <summary>
        /// ADRESGLOWNY is an int?. Nothing here restricts it to particular values, and null is
        /// allowed.
        /// </summary>
        private int? _ADRESGLOWNY;

        [DataMember]
        public int? ADRESGLOWNY
        {
            get { return _ADRESGLOWNY; }
            set { _ADRESGLOWNY = value; }
        }


        /// <summary>
        /// Parameters follow field declaration order, followed by the status and three dates. The
        /// first four and p_IDADRESU are all long?, so order mistakes among them still compile.
        /// </summary>
        public DCObiektAdres(long? p_IDOBIEKTYADR,
                                long? p_IDPOWIATU,
                                long? p_IDGMINY,
                                long? p_IDOBIEKTU,
                                EKlasaObiektu? p_KlasaObiektu,
                                long? p_IDADRESU,
                                int? p_ADRESGLOWNY,
                                EStatusObiektu? p_status,
                                DateTime? p_dataUtw,
                                DateTime? p_dataWer,
                            DateTime? p_dataArch)
            : base(p_status, p_dataUtw, p_dataWer, p_dataArch)
        {
            _IDOBIEKTYADR = p_IDOBIEKTYADR;
            _IDPOWIATU = p_IDPOWIATU;
            _IDGMINY = p_IDGMINY;
            _IDOBIEKTU = p_IDOBIEKTU;
            _KlasaObiektu = p_KlasaObiektu;
            _IDADRESU = p_IDADRESU;
            _ADRESGLOWNY = p_ADRESGLOWNY;
        }
    }
}
