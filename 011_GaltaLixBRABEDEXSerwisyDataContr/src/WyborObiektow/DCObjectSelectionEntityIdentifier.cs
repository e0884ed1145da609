/*
 * Selects a single object by its EKlasaObiektu class, a string EntityId and an IsIIPIdentifier
 * flag.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow
{
    [DataContract]
    public class DCObjectSelectionEntityIdentifier : DCObjectSelectionBase
    {
        [DataMember]
        public EKlasaObiektu ObjectType
        {
            get;
            set;
        }

        [DataMember]
        public Boolean IsIIPIdentifier
        {
            get;
            set;
        }

        [DataMember]
        public String EntityId
        {
            get;
            set;
        }

        /// <summary>
        /// The getter always returns EntityIdentifier and the empty setter discards any incoming
        /// value, so deserialization cannot change the kind. The setter exists because the
        /// DataContractSerializer needs a settable member.
        /// </summary>
        [DataMember]
        public override EObjectSelectionMethod ObjectSelectionType
        {
            get
            {
                return EObjectSelectionMethod.EntityIdentifier;
            }
            set
            {
            }
        }
    }

}
