/*
 * Selection described by a DCQueryBase query together with a DeselectedObjectIds list of ids; both
 * can be null if not sent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow
{
    [DataContract]
    public class DCObjectSelectionQuery : DCObjectSelectionBase
    {
        [DataMember]
        public DCQueryBase Query { get; set; }

        [DataMember]
        public List<long> DeselectedObjectIds { get; set; }
        
        /// <summary>
        /// Always reports Query, and the empty setter keeps a deserialized value from overriding
        /// it.
        /// </summary>
        [DataMember]
        public override EObjectSelectionMethod ObjectSelectionType
        {
            get
            {
                return EObjectSelectionMethod.Query;
            }
            set
            {
            }
        }
    }
}
