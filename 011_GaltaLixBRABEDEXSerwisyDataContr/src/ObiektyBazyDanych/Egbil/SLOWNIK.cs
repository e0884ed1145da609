/*
 * Carries one generic dictionary entry, an instance id plus two description strings, across a WCF
 * boundary. It has no base class. Its constructors differ only in whether the fields start at
 * their defaults or take given values.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class SLOWNIK
    {
        /// <summary>
        /// A plain long, not nullable, so an entry built with the empty constructor, or missing
        /// this member when deserialized, has 0 rather than null.
        /// </summary>
        private long _IdInstancji;

        [DataMember]
        public long IdInstancji
        {
            get { return _IdInstancji; }
            set { _IdInstancji = value; }
        }

        private string _OpisDoCombo;

        [DataMember]
        public string OpisDoCombo
        {
            get { return _OpisDoCombo; }
            set { _OpisDoCombo = value; }
        }

        private string _OpisDoGrida;

        [DataMember]
        public string OpisDoGrida
        {
            get { return _OpisDoGrida; }
            set { _OpisDoGrida = value; }
        }

        public SLOWNIK()
        {
        }

        /// <summary>
        /// The chained this() runs first and is empty. The three assignments then overwrite the
        /// defaults.
        /// </summary>
        public SLOWNIK(long idInstancji, string opisDoCombo, string opisDoGrida)
            : this()
        {
            _IdInstancji = idInstancji;
            _OpisDoCombo = opisDoCombo;
            _OpisDoGrida = opisDoGrida;
        }
    }
}
