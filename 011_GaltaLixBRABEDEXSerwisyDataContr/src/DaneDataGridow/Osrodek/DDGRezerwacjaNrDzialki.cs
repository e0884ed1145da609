/*
 * Extends DDGRezerwacja with eight nullable members: NrArkusza and IdArkusza, the text NrDzialki
 * beside separate numeric NrDzialkiLicznik and NrDzialkiMianownik, TrybRoboty, and
 * NrDzialkiMacierzystej with DzialkaMacierzystaID. The full constructor forwards the fourteen
 * shared arguments to the base and then assigns its own eight. Unlike the building, JR and point
 * variants, it accepts nullable status and kind.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Every inherited and own member is nullable, so a deserialized record may carry any subset of
    /// values.
    /// </summary>
    [DataContract]
    public class DDGRezerwacjaNrDzialki : DDGRezerwacja
    {
        private String              _nrArkusza;
        private Nullable<Int64>     _idArkusza;
        /// <summary>
        /// NrDzialki is text, while NrDzialkiLicznik and NrDzialkiMianownik are separate numbers.
        /// No code here builds any of these from the others; each is stored as given.
        /// </summary>
        private String              _nrDzialki;
        private Nullable<Int64>     _nrDzialkiLicznik;
        private Nullable<Int64>     _nrDzialkiMianownik;
        private Nullable<ETrybRoboty> _trybRoboty;
        /// <summary>
        /// NrDzialkiMacierzystej and DzialkaMacierzystaID are stored independently, with no check
        /// between them.
        /// </summary>
        private String              _nrDzialkiMacierzystej;
        private Nullable<Int64>     _dzialkaMacierzystaID;


        [DataMember]
        public String NrArkusza
        {
            get
            {
                return _nrArkusza;
            }

            set
            {
                _nrArkusza = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdArkusza
        {
            get
            {
                return _idArkusza;
            }

            set
            {
                _idArkusza = value;
            }
        }

        [DataMember]
        public Nullable<Int64> NrDzialkiLicznik
        {
            get
            {
                return _nrDzialkiLicznik;
            }

            set
            {
                _nrDzialkiLicznik = value;
            }
        }

        [DataMember]
        public Nullable<Int64> NrDzialkiMianownik
        {
            get
            {
                return _nrDzialkiMianownik;
            }

            set
            {
                _nrDzialkiMianownik = value;
            }
        }

        [DataMember]
        public String NrDzialki
        {
            get
            {
                return _nrDzialki;
            }

            set
            {
                _nrDzialki = value;
            }
        }

        [DataMember]
        public Nullable<ETrybRoboty> TrybRoboty
        {
            get
            {
                return _trybRoboty;
            }

            set
            {
                _trybRoboty = value;
            }
        }

        [DataMember]
        public String NrDzialkiMacierzystej
        {
            get
            {
                return _nrDzialkiMacierzystej;
            }

            set
            {
                _nrDzialkiMacierzystej = value;
            }
        }

        /// <summary>
        /// The property name ends in upper-case ID, unlike IdArkusza and the base Id members. The
        /// serialized name is the property name, so changing its case changes the contract.
        /// </summary>
        [DataMember]
        public Nullable<Int64> DzialkaMacierzystaID
        {
            get
            {
                return _dzialkaMacierzystaID;
            }

            set
            {
                _dzialkaMacierzystaID = value;
            }
        }

        /// <summary>
        /// Leaves all fields null; setters or the serializer fill them afterwards.
        /// </summary>
        public DDGRezerwacjaNrDzialki() {
        }

        /// <summary>
        /// statusRezerwacji and rodzajRezerwacji are nullable here, so null can reach the base
        /// through this overload. nrDzialkiLicznik and nrDzialkiMianownik are adjacent Int64?
        /// parameters, so passing them in reverse still compiles and swaps the two fields.
        /// </summary>
        public DDGRezerwacjaNrDzialki(Nullable<Int64> idInstancjiRezerwacji, 
                                      String nazwaObrebu, 
                                      String kodObrebu,
                                      Nullable<Int64> idObrebu,
                                      Nullable<Int64> idTrans,
                                      String uwagi,
                                      Nullable<DateTime> dataRezerwacji,
                                      Nullable<DateTime> dataUtw,
                                      Nullable<DateTime> dataWer,
                                      Nullable<DateTime> dataArch,
                                      String opisStatusuRezerwacji,
                                      DDGRobotaGeod daneRobotyGeodezyjnej,
                                      Nullable<EStatusRezerwacji> statusRezerwacji,
                                      Nullable<ERodzajRezerwacji> rodzajRezerwacji,
                                      String nrArkusza,
                                      Nullable<Int64> idArkusza,
                                      String nrDzialki,
                                      Nullable<Int64> nrDzialkiLicznik,
                                      Nullable<Int64> nrDzialkiMianownik,
                                      Nullable<ETrybRoboty> trybRoboty,
                                      String nrDzialkiMacierzystej,
                                      Nullable<Int64> dzialkaMacierzystaId
            )
            :base( idInstancjiRezerwacji,
                   nazwaObrebu,
                   kodObrebu,
                   idObrebu,
                   idTrans,
                   uwagi,
                   dataRezerwacji,
                   dataUtw,
                   dataWer,
                   dataArch,
                   opisStatusuRezerwacji,
                   daneRobotyGeodezyjnej,
                   statusRezerwacji,
                   rodzajRezerwacji
                                ) 
        {
            // The parameter dzialkaMacierzystaId ends up in _dzialkaMacierzystaID; the other seven
            // go to their fields one to one.
            this._nrArkusza = nrArkusza;
            this._idArkusza = idArkusza;
            this._nrDzialki = nrDzialki;
            this._nrDzialkiLicznik = nrDzialkiLicznik;
            this._nrDzialkiMianownik = nrDzialkiMianownik;
            this._trybRoboty = trybRoboty;
            this._nrDzialkiMacierzystej = nrDzialkiMacierzystej;
            this._dzialkaMacierzystaID = dzialkaMacierzystaId;
        }
    }
}
