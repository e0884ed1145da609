/*
 * Extends DDGRezerwacja with six nullable members: NrArkusza and IdArkusza, RzadGranicy as an
 * EKodRzeduGranicy with its text OpisRzeduGranicy, the numeric NrEwidencyjnyPunktu, and
 * TrybRoboty. The full constructor forwards the fourteen shared arguments to the base and then
 * stores its own six, one to one.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Serialized with the base members plus these six; like the other derived reservations, it
    /// adds no logic beyond storage.
    /// </summary>
    [DataContract]
    public class DDGRezerwacjaNrPunktu : DDGRezerwacja
    {
        private String                  _nrArkusza;
        private Nullable<Int64>         _idArkusza;
        /// <summary>
        /// The code value and its description are kept separately, and setting one leaves the other
        /// unchanged.
        /// </summary>
        private Nullable<EKodRzeduGranicy> _rzadGranicy;
        private String                  _OpisRzeduGranicy;
        private Nullable<Int64>         _nrEwidencyjnyPunktu;
        /// <summary>
        /// Independent of the TrybRoboty on the nested DaneRobotyGeodezyjnej; a record can hold
        /// different values in the two.
        /// </summary>
        private Nullable<ETrybRoboty>   _trybRoboty;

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
        public Nullable<EKodRzeduGranicy> RzadGranicy
        {
            get
            {
                return _rzadGranicy;
            }

            set
            {
                _rzadGranicy = value;
            }
        }

        [DataMember]
        public String OpisRzeduGranicy
        {
            get
            {
                return _OpisRzeduGranicy;
            }

            set
            {
                _OpisRzeduGranicy = value;
            }
        }

        [DataMember]
        public Nullable<Int64> NrEwidencyjnyPunktu
        {
            get
            {
                return _nrEwidencyjnyPunktu;
            }

            set
            {
                _nrEwidencyjnyPunktu = value;
            }
        }

        /// <summary>
        /// IdArkusza is declared after the point members, but without an Order in [DataMember] the
        /// position in the source has no effect on the serialized order.
        /// </summary>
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

        /// <summary>
        /// Leaves base and own fields null.
        /// </summary>
        public DDGRezerwacjaNrPunktu() { }

        /// <summary>
        /// Takes plain EStatusRezerwacji and ERodzajRezerwacji, which convert implicitly to the
        /// base's nullable parameters, so this overload always sets both. rzadGranicy stays
        /// nullable, and nrArkusza and idArkusza are stored without any check between them.
        /// </summary>
        public DDGRezerwacjaNrPunktu(Nullable<Int64> idInstancjiRezerwacji, 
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
                                     EStatusRezerwacji statusRezerwacji,
                                     ERodzajRezerwacji rodzajRezerwacji,
                                     String nrArkusza,
                                     Nullable<Int64> idArkusza,
                                     Nullable<EKodRzeduGranicy> rzadGranicy,
                                     String opisRzeduGranicy,
                                     Nullable<Int64> nrEwidencyjnyPunktu,
                                     Nullable<ETrybRoboty> trybRoboty
            )
            : base(idInstancjiRezerwacji,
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
            this._nrArkusza = nrArkusza;
            this._idArkusza = idArkusza;
            this._rzadGranicy = rzadGranicy;
            this._OpisRzeduGranicy = opisRzeduGranicy;
            this._nrEwidencyjnyPunktu = nrEwidencyjnyPunktu;
            this._trybRoboty = trybRoboty;
        }
    }
}
