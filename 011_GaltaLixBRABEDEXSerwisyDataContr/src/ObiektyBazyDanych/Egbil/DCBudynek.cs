/*
 * A serializable record on DcObiektGraficzny that carries twenty-six fields of its own beside the
 * geometry, the labels and the seven identity, status and date values handled by the base. Its
 * constructor forwards those nine base values, then copies each of the twenty-six parameters into
 * its field in declaration order. Afterwards every value is read and written through its
 * [DataMember] property. The serializer fills a received instance the same way, because it does
 * not run this constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// No Order is set, so the serializer emits these members alphabetically rather than in
    /// declaration order; for example, DATAODDANIADOUZYTKU is written before IDARKUSZA. Clients
    /// must not rely on the order in which the fields appear in the source.
    /// </summary>
    [DataContract]
    public class DCBudynek : DcObiektGraficzny
    {
		#region Pola składowe
            private Nullable<long> _IDGMINY;
            private Nullable<long> _IDOBREBU;
            private Nullable<long> _IDARKUSZA;
            private Nullable<long> _NREWBUD;
            private string _IDENTYFIKATOR;
            /// <summary>
            /// This value is a nullable Int32 rather than a bool, so the contract carries an
            /// integer and nothing in this type limits it to particular values.
            /// </summary>
            private Nullable<Int32> _CZYODREBNANIERUCH;
            private Nullable<long> _IDFUNUZYTBUD;
            private Nullable<long> _WARTOSC;
            private Nullable<DateTime> _DATAWYCENY;
            /// <summary>
            /// ROKBUDOWY is held as a string, so this type applies no numeric or date check to it.
            /// </summary>
            private string _ROKBUDOWY;
            /// <summary>
            /// POWEWID and POWGEOD are whole numbers, while POWUZYT, POWUZYTKLOKALI and
            /// POWPOMPRZYNAL are doubles. Moving a value from a double field into one of these
            /// needs an explicit cast and drops any fraction; for example, 12.7 becomes 12.
            /// </summary>
            private Nullable<long> _POWEWID;
            private Nullable<long> _POWGEOD;
            private Nullable<double> _POWUZYT;
            /// <summary>
            /// LBAKONDNADZ is a double while LBAKONDPODZ on the next line is a long. Copying a
            /// value from the first into the second needs an explicit conversion and loses any
            /// fractional part.
            /// </summary>
            private Nullable<double> _LBAKONDNADZ;
            private Nullable<long> _LBAKONDPODZ;
            private string _REJESTRZABYTKOW;
            private Nullable<long> _IDMATSCIANBUD;
            private string _KW;
            private Nullable<long> _LBALOKALIINNYCH;
            private Nullable<double> _POWUZYTKLOKALI;
            private Nullable<double> _POWPOMPRZYNAL;
            /// <summary>
            /// NRLOKALIODREBNYCH and NRLOKALIINNYCH are free strings kept apart from the numeric
            /// LBALOKALI fields. Nothing here checks that a list of numbers agrees with its count.
            /// </summary>
            private string _NRLOKALIODREBNYCH;
            private string _NRLOKALIINNYCH;
            private Nullable<long> _LBALOKALIODREBNYCH;
            private Nullable<DateTime> _DATAODDANIADOUZYTKU;
            private Nullable<DateTime> _DATAREJESTRZABYTKOW;
        #endregion Pola składowe

        #region Właściwości DataMember
            [DataMember]
            public Nullable<long> IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
            [DataMember]
            public Nullable<long> IDOBREBU { get { return _IDOBREBU; } set { _IDOBREBU = value; } }
            [DataMember]
            public Nullable<long> IDARKUSZA { get { return _IDARKUSZA; } set { _IDARKUSZA = value; } }
            [DataMember]
            public Nullable<long> NREWBUD { get { return _NREWBUD; } set { _NREWBUD = value; } }
            [DataMember]
            public string IDENTYFIKATOR { get { return _IDENTYFIKATOR; } set { _IDENTYFIKATOR = value; } }
            [DataMember]
            public Nullable<Int32> CZYODREBNANIERUCH { get { return _CZYODREBNANIERUCH; } set { _CZYODREBNANIERUCH = value; } }
            [DataMember]
            public Nullable<long> IDFUNUZYTBUD { get { return _IDFUNUZYTBUD; } set { _IDFUNUZYTBUD = value; } }
            [DataMember]
            public Nullable<long> WARTOSC { get { return _WARTOSC; } set { _WARTOSC = value; } }
            [DataMember]
            public Nullable<DateTime> DATAWYCENY { get { return _DATAWYCENY; } set { _DATAWYCENY = value; } }
            [DataMember]
            public string ROKBUDOWY { get { return _ROKBUDOWY; } set { _ROKBUDOWY = value; } }
            [DataMember]
            public Nullable<long> POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }
            [DataMember]
            public Nullable<long> POWGEOD { get { return _POWGEOD; } set { _POWGEOD = value; } }
            [DataMember]
            public Nullable<double> POWUZYT { get { return _POWUZYT; } set { _POWUZYT = value; } }
            [DataMember]
            public Nullable<double> LBAKONDNADZ { get { return _LBAKONDNADZ; } set { _LBAKONDNADZ = value; } }
            [DataMember]
            public Nullable<long> LBAKONDPODZ { get { return _LBAKONDPODZ; } set { _LBAKONDPODZ = value; } }
            [DataMember]
            public string REJESTRZABYTKOW { get { return _REJESTRZABYTKOW; } set { _REJESTRZABYTKOW = value; } }
            [DataMember]
            public Nullable<long> IDMATSCIANBUD { get { return _IDMATSCIANBUD; } set { _IDMATSCIANBUD = value; } }
            [DataMember]
            public string KW { get { return _KW; } set { _KW = value; } }
            [DataMember]
            public Nullable<long> LBALOKALIINNYCH { get { return _LBALOKALIINNYCH; } set { _LBALOKALIINNYCH = value; } }
            [DataMember]
            public Nullable<double> POWUZYTKLOKALI { get { return _POWUZYTKLOKALI; } set { _POWUZYTKLOKALI = value; } }
            [DataMember]
            public Nullable<double> POWPOMPRZYNAL { get { return _POWPOMPRZYNAL; } set { _POWPOMPRZYNAL = value; } }
            [DataMember]
            public string NRLOKALIODREBNYCH { get { return _NRLOKALIODREBNYCH; } set { _NRLOKALIODREBNYCH = value; } }
            [DataMember]
            public string NRLOKALIINNYCH { get { return _NRLOKALIINNYCH; } set { _NRLOKALIINNYCH = value; } }
            [DataMember]
            public Nullable<long> LBALOKALIODREBNYCH { get { return _LBALOKALIODREBNYCH; } set { _LBALOKALIODREBNYCH = value; } }
            [DataMember]
            public Nullable<DateTime> DATAODDANIADOUZYTKU { get { return _DATAODDANIADOUZYTKU; } set { _DATAODDANIADOUZYTKU = value; } }
            [DataMember]
            public Nullable<DateTime> DATAREJESTRZABYTKOW { get { return _DATAREJESTRZABYTKOW; } set { _DATAREJESTRZABYTKOW = value; } }
        #endregion Właściwości DataMember

        #region Konstruktor
        /// <summary>
        /// Parameters after pEtykiety drop the underscore in their prefix (pIDGMINY rather than
        /// p_IDGMINY), which matters to callers using named arguments. With twenty-six positional
        /// values, mostly Nullable&lt;long&gt;, Nullable&lt;double&gt; and string, a swapped pair
        /// such as pPOWEWID and pPOWGEOD compiles silently. Callers must therefore match this order
        /// exactly.
        /// </summary>
        public DCBudynek(Nullable<long> p_IDPOWIATU,
                         Nullable<long> p_IDOBIEKTU,
                         Nullable<long> p_IDINSTANCJI,
                         Nullable<EStatusObiektu> p_STATUS,
                         Nullable<DateTime> p_DTATAUTW,
                         Nullable<DateTime> p_DATAWER,
                         Nullable<DateTime> p_DATAARCH,
                         Geometry p_Geometry,
			             List<DcEtykieta> pEtykiety,
		                Nullable<long> pIDGMINY,
                        Nullable<long> pIDOBREBU,
                        Nullable<long> pIDARKUSZA,
                        Nullable<long> pNREWBUD,
                        string pIDENTYFIKATOR,
                        Nullable<Int32> pCZYODREBNANIERUCH,
                        Nullable<long> pIDFUNUZYTBUD,
                        Nullable<long> pWARTOSC,
                        Nullable<DateTime> pDATAWYCENY,
                        string pROKBUDOWY,
                        Nullable<long> pPOWEWID,
                        Nullable<long> pPOWGEOD,
                        Nullable<double> pPOWUZYT,
                        Nullable<double> pLBAKONDNADZ,
                        Nullable<long> pLBAKONDPODZ,
                        string pREJESTRZABYTKOW,
                        Nullable<long> pIDMATSCIANBUD,
                        string pKW,
                        Nullable<long> pLBALOKALIINNYCH,
                        Nullable<double> pPOWUZYTKLOKALI,
                        Nullable<double> pPOWPOMPRZYNAL,
                        string pNRLOKALIODREBNYCH,
                        string pNRLOKALIINNYCH,
                        Nullable<long> pLBALOKALIODREBNYCH,
                        Nullable<DateTime> pDATAODDANIADOUZYTKU,
                        Nullable<DateTime> pDATAREJESTRZABYTKOW)
			: base (p_IDPOWIATU,
			        p_IDOBIEKTU,
			        p_IDINSTANCJI,
			        p_STATUS,
			        p_DTATAUTW,
			        p_DATAWER,
			        p_DATAARCH,
			        p_Geometry,
			        pEtykiety)	
		{
				// These assignments run after the base constructor returns, one field per
				// parameter. Adding a field means adding a parameter, an assignment and a
				// [DataMember] property; without all three the value is either never set by this
				// constructor or never serialized.
				_IDGMINY = pIDGMINY; 
			    _IDOBREBU = pIDOBREBU;
			    _IDARKUSZA = pIDARKUSZA;
			    _NREWBUD = pNREWBUD;
			    _IDENTYFIKATOR = pIDENTYFIKATOR;
			    _CZYODREBNANIERUCH = pCZYODREBNANIERUCH;
			    _IDFUNUZYTBUD = pIDFUNUZYTBUD;
			    _WARTOSC = pWARTOSC;
			    _DATAWYCENY = pDATAWYCENY;
			    _ROKBUDOWY = pROKBUDOWY;
			    _POWEWID = pPOWEWID;
			    _POWGEOD = pPOWGEOD;
			    _POWUZYT = pPOWUZYT;
			    _LBAKONDNADZ = pLBAKONDNADZ;
			    _LBAKONDPODZ = pLBAKONDPODZ;
			    _REJESTRZABYTKOW = pREJESTRZABYTKOW;
			    _IDMATSCIANBUD = pIDMATSCIANBUD;
			    _KW = pKW;
			    _LBALOKALIINNYCH = pLBALOKALIINNYCH;
			    _POWUZYTKLOKALI = pPOWUZYTKLOKALI;
			    _POWPOMPRZYNAL = pPOWPOMPRZYNAL;
			    _NRLOKALIODREBNYCH = pNRLOKALIODREBNYCH;
			    _NRLOKALIINNYCH = pNRLOKALIINNYCH;
			    _LBALOKALIODREBNYCH = pLBALOKALIODREBNYCH;
			    _DATAODDANIADOUZYTKU = pDATAODDANIADOUZYTKU;
			    _DATAREJESTRZABYTKOW = pDATAREJESTRZABYTKOW;
		}
		#endregion Konstruktor
    }
}
