/*
 * Extends DDGRezerwacja with three nullable members: RodzajJR as an ERodzJednRej, its text
 * OpisRodzajuJR, and the numeric NrJR. The full constructor forwards fourteen arguments to the
 * base before assigning these three.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    [DataContract]
    public class DDGRezerwacjaNrJR : DDGRezerwacja
    {
        private Nullable<ERodzJednRej> _rodzajJR;
        /// <summary>
        /// Stored beside _rodzajJR rather than derived from it; each setter changes only its own
        /// field.
        /// </summary>
        private String _opisRodzajuJR;
        private Nullable<Int64> _nrJR;
        
        [DataMember]
        public Nullable<ERodzJednRej> RodzajJR
        {
            get
            {
                return _rodzajJR;
            }

            set
            {
                _rodzajJR = value;
            }
        }

        [DataMember]
        public String OpisRodzajuJR
        {
            get
            {
                return _opisRodzajuJR;
            }

            set
            {
                _opisRodzajuJR = value;
            }
        }

        [DataMember]
        public Nullable<Int64> NrJR
        {
            get
            {
                return _nrJR;
            }

            set
            {
                _nrJR = value;
            }
        }

        /// <summary>
        /// Leaves base and own fields null for setter-based filling.
        /// </summary>
        public DDGRezerwacjaNrJR() { }

        /// <summary>
        /// Takes plain EStatusRezerwacji and ERodzajRezerwacji, so this overload always sets both
        /// base values, while rodzajJR and nrJR may still be null.
        /// </summary>
        public DDGRezerwacjaNrJR(Nullable<Int64> idInstancjiRezerwacji, 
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
                                 Nullable<ERodzJednRej> rodzajJR,
                                 String opisRodzajuJR,
                                 Nullable<Int64> nrJR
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
            this._rodzajJR = rodzajJR;
            this._opisRodzajuJR = opisRodzajuJR;
            this._nrJR = nrJR;
        }
    }
}
