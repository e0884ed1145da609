/*
 * Holds one DCLokal record as a WCF data contract derived from DcObiektOpisowy. That base receives
 * the shared identity, status and date values but no geometry or labels. Sixteen of the seventeen
 * own fields are filled from constructor arguments copied without checks. IDUWAGI has no parameter
 * and is set only through its setter.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca dane o lokalu
    /// 
    /// </summary>
    [DataContract]
    public class DCLokal : DcObiektOpisowy
    {
        private long? _IDGMINY;

        /// <summary>
        /// DataMember defaults to IsRequired false. A message that omits this element is still
        /// accepted and leaves the property null.
        /// </summary>
        [DataMember]
        public long? IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        private long? _IDOBREBU;

        [DataMember]
        public long? IDOBREBU
        {
            get { return _IDOBREBU; }
            set { _IDOBREBU = value; }
        }

        private long? _IDFUNUZYTLOK;

        [DataMember]
        public long? IDFUNUZYTLOK
        {
            get { return _IDFUNUZYTLOK; }
            set { _IDFUNUZYTLOK = value; }
        }

        private long? _IDBUDYNKU;

        [DataMember]
        public long? IDBUDYNKU
        {
            get { return _IDBUDYNKU; }
            set { _IDBUDYNKU = value; }
        }

        /// <summary>
        /// NRLOKALU is text while NREWLOKALU is long?. A value containing non-digit characters fits
        /// only NRLOKALU.
        /// </summary>
        private string _NRLOKALU;

        [DataMember]
        public string NRLOKALU
        {
            get { return _NRLOKALU; }
            set { _NRLOKALU = value; }
        }

        private long? _NREWLOKALU;

        [DataMember]
        public long? NREWLOKALU
        {
            get { return _NREWLOKALU; }
            set { _NREWLOKALU = value; }
        }

        private string _IDENTYFIKATOR;

        [DataMember]
        public string IDENTYFIKATOR
        {
            get { return _IDENTYFIKATOR; }
            set { _IDENTYFIKATOR = value; }
        }

        /// <summary>
        /// CZYODREBNANIERUCH is an int? rather than a bool. The contract accepts any integer or
        /// null, and nothing here limits the range.
        /// </summary>
        private int? _CZYODREBNANIERUCH;

        [DataMember]
        public int? CZYODREBNANIERUCH
        {
            get { return _CZYODREBNANIERUCH; }
            set { _CZYODREBNANIERUCH = value; }
        }

        private long? _WARTOSC;

        [DataMember]
        public long? WARTOSC
        {
            get { return _WARTOSC; }
            set { _WARTOSC = value; }
        }

        /// <summary>
        /// DateTime? values are serialized together with their DateTimeKind. A Utc value crosses
        /// the wire differently from a Local or Unspecified one.
        /// </summary>
        private DateTime? _DATAWYCENY;

        [DataMember]
        public DateTime? DATAWYCENY
        {
            get { return _DATAWYCENY; }
            set { _DATAWYCENY = value; }
        }

        private long? _LICZBAIZB;

        [DataMember]
        public long? LICZBAIZB
        {
            get { return _LICZBAIZB; }
            set { _LICZBAIZB = value; }
        }
        private long? _LICZBAPOMPRZYN;

        [DataMember]
        public long? LICZBAPOMPRZYN
        {
            get { return _LICZBAPOMPRZYN; }
            set { _LICZBAPOMPRZYN = value; }
        }
        /// <summary>
        /// POWUZYT and POWPOMPRZYN are double? and can keep fractions. The contour contracts hold
        /// their areas as long?.
        /// </summary>
        private double? _POWUZYT;

        [DataMember]
        public double? POWUZYT
        {
            get { return _POWUZYT; }
            set { _POWUZYT = value; }
        }

        private double? _POWPOMPRZYN;

        [DataMember]
        public double? POWPOMPRZYN
        {
            get { return _POWPOMPRZYN; }
            set { _POWPOMPRZYN = value; }
        }

        private string _KW;

        [DataMember]
        public string KW
        {
            get { return _KW; }
            set { _KW = value; }
        }

        /// <summary>
        /// IDUWAGI is not among the constructor parameters. A freshly built DCLokal has it null
        /// until the setter is called.
        /// </summary>
        private long? _IDUWAGI;

        [DataMember]
        public long? IDUWAGI
        {
            get { return _IDUWAGI; }
            set { _IDUWAGI = value; }
        }

        private DateTime? _DATAODDANIADOUZYTKU;

        [DataMember]
        public DateTime? DATAODDANIADOUZYTKU
        {
            get { return _DATAODDANIADOUZYTKU; }
            set { _DATAODDANIADOUZYTKU = value; }
        }

        /// <summary>
        /// There are twenty-three positional parameters. The first seven go to DcObiektOpisowy, and
        /// the rest map in declaration order to every own field except IDUWAGI. pLICZBAIZB and
        /// pLICZBAPOMPRZYN are both long?, and pPOWUZYT and pPOWPOMPRZYN are both double?, so
        /// swapping either pair compiles and goes unnoticed.
        /// </summary>
        public DCLokal(long? pIDPOWIATU,
                    long? pIDOBIEKTU,
                    long? pIDINSTANCJI,
                    EStatusObiektu? pSTATUS,
                    DateTime? pDTATAUTW,
                    DateTime? pDATAWER,
                    DateTime? pDATAARCH,
                    long? pIDGMINY,
                    long? pIDOBREBU,
                    long? pIDFUNUZYTLOK,
                    long? pIDBUDYNKU,
                    String pNRLOKALU,
                    long? pNREWLOKALU,
                    String pIDENTYFIKATOR,
                    int? pCZYODREBNANIERUCH,
                    long? pWARTOSC,
                    DateTime? pDATAWYCENY,
                    long? pLICZBAIZB,
                    long? pLICZBAPOMPRZYN,
                    double? pPOWUZYT,
                    double? pPOWPOMPRZYN,
                    String pKW,
                    DateTime? pDATAODDANIADOUZYTKU)
            : base(pIDPOWIATU, pIDOBIEKTU, pIDINSTANCJI, pSTATUS, pDTATAUTW, pDATAWER, pDATAARCH)
        {
            // Fields are written directly, skipping the setters. Null arguments stay null.
            _IDGMINY = pIDGMINY;
            _IDOBREBU = pIDOBREBU;
            _IDFUNUZYTLOK = pIDFUNUZYTLOK;
            _IDBUDYNKU = pIDBUDYNKU;
            _NRLOKALU = pNRLOKALU;
            _NREWLOKALU = pNREWLOKALU;
            _IDENTYFIKATOR = pIDENTYFIKATOR;
            _CZYODREBNANIERUCH = pCZYODREBNANIERUCH;
            _WARTOSC = pWARTOSC;
            _DATAWYCENY = pDATAWYCENY;
            _LICZBAIZB = pLICZBAIZB;
            _LICZBAPOMPRZYN = pLICZBAPOMPRZYN;
            _POWUZYT = pPOWUZYT;
            _POWPOMPRZYN = pPOWPOMPRZYN;
            _KW = pKW;
            _DATAODDANIADOUZYTKU = pDATAODDANIADOUZYTKU;
        }
    }
}
