/*
 * Extends DDGRezerwacja with six more nullable members: NrArkusza and IdArkusza, NrDzialki and
 * IdDzialki, the numeric NrEwidencyjnyBudynku, and TrybRoboty. Each follows the base pattern of a
 * private field behind a [DataMember] property. The full constructor passes its first fourteen
 * arguments to the base constructor before storing its own six.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Inherits every base member, including the lazily created DaneRobotyGeodezyjnej. Its own
    /// members are serialized alongside the base ones.
    /// </summary>
    [DataContract]
    public class DDGRezerwacjaNrBudynku : DDGRezerwacja
    {
        /// <summary>
        /// Each name and its id (NrArkusza with IdArkusza, NrDzialki with IdDzialki) is stored
        /// separately, and nothing here checks one against the other.
        /// </summary>
        private String              _nrArkusza;
        private Nullable<Int64>     _idArkusza;
        private String              _nrDzialki;
        private Nullable<Int64>     _idDzialki;
        /// <summary>
        /// Numeric, unlike NrArkusza and NrDzialki, which are strings and keep whatever text they
        /// are given.
        /// </summary>
        private Nullable<Int64>     _nrEwidencyjnyBudynku;
        /// <summary>
        /// Kept apart from DaneRobotyGeodezyjnej.TrybRoboty; nothing here copies one value into the
        /// other.
        /// </summary>
        private Nullable<ETrybRoboty> _trybRoboty;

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
        public Nullable<Int64> NrEwidencyjnyBudynku
        {
            get
            {
                return _nrEwidencyjnyBudynku;
            }

            set
            {
                _nrEwidencyjnyBudynku = value;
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
        public Nullable<Int64> IdDzialki
        {
            get
            {
                return _idDzialki;
            }

            set
            {
                _idDzialki = value;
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
        /// Leaves both base and own fields null so they can be filled by setters.
        /// </summary>
        public DDGRezerwacjaNrBudynku() { }

        /// <summary>
        /// statusRezerwacji and rodzajRezerwacji are plain enums here and convert implicitly to the
        /// base's nullable parameters, so callers of this overload cannot pass null for them. The
        /// parameter nrEwidenycyjnyBudynku feeds _nrEwidencyjnyBudynku.
        /// </summary>
        public DDGRezerwacjaNrBudynku(Nullable<Int64> idInstancjiRezerwacji, 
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
                                      String nrDzialki,
                                      Nullable<Int64> idDzialki,
                                      Nullable<Int64> nrEwidenycyjnyBudynku,
                                      Nullable<ETrybRoboty> trybRoboty
            )
            :base(idInstancjiRezerwacji, 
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
            // Own fields are set only after the base constructor has stored the fourteen shared
            // values.
            this._nrArkusza = nrArkusza;
            this._idArkusza = idArkusza;
            this._nrDzialki = nrDzialki;
            this._idDzialki = idDzialki;
            this._nrEwidencyjnyBudynku = nrEwidenycyjnyBudynku;
            this._trybRoboty = trybRoboty;
        }
    }
}
