/*
 * Selects objects of one EKlasaObiektu class through SelectedObjectIds, a list of long pairs;
 * nothing in this type gives meaning to the key or the value of a pair.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow
{
    [DataContract]
    public class DCObjectSelectionIdentifierList : DCObjectSelectionBase
    {
        [DataMember]
        public EKlasaObiektu ObjectType
        {
            get;
            set;
        }

        [DataMember]
        public List<KeyValuePair<long, long>> SelectedObjectIds { get; set; }
        
        /// <summary>
        /// Fixed to IdentifierList; as in the other selection kinds, the empty setter ignores
        /// whatever value is deserialized.
        /// </summary>
        [DataMember]
        public override EObjectSelectionMethod ObjectSelectionType
        {
            get
            {
                return EObjectSelectionMethod.IdentifierList;
            }
            set
            {
            }
        }
    }
}
