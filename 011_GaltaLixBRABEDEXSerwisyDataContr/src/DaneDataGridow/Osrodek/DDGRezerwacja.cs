/*
 * Carries one reservation record as a WCF data contract. It holds an instance id, NazwaObrebu,
 * KodObrebu and IdObrebu, IdTrans, remarks, four nullable timestamps, a nullable status and kind,
 * and a nested DDGRobotaGeod. Each value sits in a private field behind a [DataMember] property,
 * and DataContractSerializer reads and writes these by property name. Values arrive either through
 * the full constructor or through the empty constructor followed by setters. The nested work
 * object is the one property with logic: its getter creates an empty DDGRobotaGeod when none is
 * held. The four derived reservation types add their own members on top of this base.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Base of DDGRezerwacjaNrBudynku, DDGRezerwacjaNrDzialki, DDGRezerwacjaNrJR and
    /// DDGRezerwacjaNrPunktu. Each of these forwards its first fourteen constructor arguments
    /// unchanged to the full constructor below.
    /// </summary>
    [DataContract]
    public class DDGRezerwacja
    {
        /// <summary>
        /// Backing fields start null. Apart from _daneRobotyGeodezyjnej, which the getter may fill,
        /// only the setters and the full constructor change them.
        /// </summary>
        private Nullable<Int64>     _idInstancjiRezerwacji;
        private String              _nazwaObrebu;
        private String              _kodObrebu;
        private Nullable<Int64>     _idObrebu;
        private Nullable<Int64>     _idTrans;
        private String              _uwagi;
        private Nullable<DateTime>  _dataRezerwacji;
        private Nullable<DateTime>  _dataUtw;
        private Nullable<DateTime>  _dataWer;
        private Nullable<DateTime>  _dataArch;
        private String              _opisStatusuRezerwacji;
        private DDGRobotaGeod       _daneRobotyGeodezyjnej;
        /// <summary>
        /// Status and kind are nullable, so a record can carry neither. Derived constructors that
        /// take the plain enum types always fill both.
        /// </summary>
        private Nullable<EStatusRezerwacji> _statusRezerwacji;
        private Nullable<ERodzajRezerwacji> _rodzajRezerwacji;

        /// <summary>
        /// No Name is given in any [DataMember], so each member is serialized under its property
        /// name, and renaming a property changes what clients see. Without Order,
        /// DataContractSerializer writes the members alphabetically rather than in declaration
        /// order.
        /// </summary>
        [DataMember]
        public Nullable<Int64> IdInstancjiRezerwacji
        {
            get
            {
                return _idInstancjiRezerwacji;
            }

            set
            {
                _idInstancjiRezerwacji = value;
            }
        }

        [DataMember]
        public String KodObrebu
        {
            get
            {
                return _kodObrebu;
            }

            set
            {
                _kodObrebu = value;
            }
        }

        [DataMember]
        public String NazwaObrebu
        {
            get
            {
                return _nazwaObrebu;
            }

            set
            {
                _nazwaObrebu = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdObrebu
        {
            get
            {
                return _idObrebu;
            }

            set
            {
                _idObrebu = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdTrans
        {
            get
            {
                return _idTrans;
            }

            set
            {
                _idTrans = value;
            }
        }

        [DataMember]
        public String Uwagi
        {
            get
            {
                return _uwagi;
            }

            set
            {
                _uwagi = value;
            }
        }

        /// <summary>
        /// Nothing here relates DataRezerwacji to DataUtw, DataWer or DataArch. Any combination,
        /// including all four null, is kept exactly as given.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DataRezerwacji
        {
            get
            {
                return _dataRezerwacji;
            }

            set
            {
                _dataRezerwacji = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataUtw
        {
            get
            {
                return _dataUtw;
            }

            set
            {
                _dataUtw = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataWer
        {
            get
            {
                return _dataWer;
            }

            set
            {
                _dataWer = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataArch
        {
            get
            {
                return _dataArch;
            }

            set
            {
                _dataArch = value;
            }
        }

        /// <summary>
        /// The getter never returns null. When the field is null it builds an empty DDGRobotaGeod
        /// through the parameterless constructor and keeps it, so later reads return that same
        /// object. Assigning null is accepted, but the next read replaces it with a fresh empty
        /// instance. DataContractSerializer reads this getter when writing, so a record without
        /// work data is sent with an empty nested object rather than none.
        /// </summary>
        [DataMember]
        public DDGRobotaGeod DaneRobotyGeodezyjnej
        {
            get
            {
                if (_daneRobotyGeodezyjnej == null)
                {
                    _daneRobotyGeodezyjnej = new DDGRobotaGeod();
                }

                return _daneRobotyGeodezyjnej;
            }

            set
            {
                _daneRobotyGeodezyjnej = value;
            }
        }

        [DataMember]
        public Nullable<EStatusRezerwacji> StatusRezerwacji
        {
            get
            {
                return _statusRezerwacji;
            }

            set
            {
                _statusRezerwacji = value;
            }
        }

        [DataMember]
        public Nullable<ERodzajRezerwacji> RodzajRezerwacji
        {
            get
            {
                return _rodzajRezerwacji;
            }

            set
            {
                _rodzajRezerwacji = value;
            }
        }

        /// <summary>
        /// Leaves every field null. DataContractSerializer runs no constructor when reading a
        /// record, so deserialized instances also start from null fields.
        /// </summary>
        public DDGRezerwacja() { }

        /// <summary>
        /// Assigns each argument to its field without checks. Adjacent parameters share types
        /// (nazwaObrebu and kodObrebu, idObrebu and idTrans, the four dates), so a swapped argument
        /// still compiles and lands in the wrong field.
        /// </summary>
        public DDGRezerwacja(Nullable<Int64> idInstancjiRezerwacji, 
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
                             Nullable<ERodzajRezerwacji> rodzajRezerwacji
            )
        {
            this._idInstancjiRezerwacji = idInstancjiRezerwacji;
            this._nazwaObrebu = nazwaObrebu;
            this._kodObrebu = kodObrebu;
            this._idObrebu = idObrebu;
            this._idTrans = idTrans;
            this._uwagi = uwagi;
            this._dataRezerwacji = dataRezerwacji;
            this._dataUtw = dataUtw;
            this._dataWer = dataWer;
            this._dataArch = dataArch;
            this._opisStatusuRezerwacji = opisStatusuRezerwacji;
            this._daneRobotyGeodezyjnej = daneRobotyGeodezyjnej;
            this._statusRezerwacji = statusRezerwacji;
            this._rodzajRezerwacji = rodzajRezerwacji;
        }
    }
}
