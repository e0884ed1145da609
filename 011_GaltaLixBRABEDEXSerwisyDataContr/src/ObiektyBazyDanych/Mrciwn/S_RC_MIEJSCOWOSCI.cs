/*
 * Holds thirteen values as a data contract: nine longs, three strings and one int, each stored in
 * a private field and serialized through its DataMember property. The class does no checks, so
 * values pass through exactly as set.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// Members are written in ordinal name order: CZYAKTYWNY, IDGMINYS, IDINSTANCJI_EGBIL, IDKRAJU,
    /// IDMIEJSC, IDOBIEKTU_EGBIL, IDPOWIATU, IDPOWIATUS, IDTRANS, IDWOJEWS, KODPOCZTOWY,
    /// NAZWAMIEJSC, POCZTA. IDPOWIATU sorts before IDPOWIATUS because it is a prefix of it.
    /// </summary>
    [DataContract]
    public class S_RC_MIEJSCOWOSCI
    {
        private long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
        get { return _IDPOWIATU; }
        set { _IDPOWIATU = value; }
        }

        private long _IDMIEJSC;
        [DataMember]
        public long IDMIEJSC
        {
        get { return _IDMIEJSC; }
        set { _IDMIEJSC = value; }
        }

        private long _IDKRAJU;
        [DataMember]
        public long IDKRAJU
        {
        get { return _IDKRAJU; }
        set { _IDKRAJU = value; }
        }

        private long _IDWOJEWS;
        [DataMember]
        public long IDWOJEWS
        {
        get { return _IDWOJEWS; }
        set { _IDWOJEWS = value; }
        }

        /// <summary>
        /// IDPOWIATUS is a separate member from IDPOWIATU. Setting one leaves the other unchanged,
        /// and each travels under its own element name.
        /// </summary>
        private long _IDPOWIATUS;
        [DataMember]
        public long IDPOWIATUS
        {
        get { return _IDPOWIATUS; }
        set { _IDPOWIATUS = value; }
        }

        private long _IDGMINYS;
        [DataMember]
        public long IDGMINYS
        {
        get { return _IDGMINYS; }
        set { _IDGMINYS = value; }
        }

        private string _NAZWAMIEJSC;
        [DataMember]
        public string NAZWAMIEJSC
        {
        get { return _NAZWAMIEJSC; }
        set { _NAZWAMIEJSC = value; }
        }

        private string _POCZTA;
        [DataMember]
        public string POCZTA
        {
        get { return _POCZTA; }
        set { _POCZTA = value; }
        }

        private string _KODPOCZTOWY;
        [DataMember]
        public string KODPOCZTOWY
        {
        get { return _KODPOCZTOWY; }
        set { _KODPOCZTOWY = value; }
        }

        /// <summary>
        /// CZYAKTYWNY is an int rather than a long, so a value above 2,147,483,647 for it cannot be
        /// read, though such a value fits the long members of this class.
        /// </summary>
        private int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

        private long _IDTRANS;
        [DataMember]
        public long IDTRANS
        {
        get { return _IDTRANS; }
        set { _IDTRANS = value; }
        }

        private long _IDOBIEKTU_EGBIL;
        [DataMember]
        public long IDOBIEKTU_EGBIL
        {
        get { return _IDOBIEKTU_EGBIL; }
        set { _IDOBIEKTU_EGBIL = value; }
        }

        private long _IDINSTANCJI_EGBIL;
        [DataMember]
        public long IDINSTANCJI_EGBIL
        {
        get { return _IDINSTANCJI_EGBIL; }
        set { _IDINSTANCJI_EGBIL = value; }
        }

    }
}
