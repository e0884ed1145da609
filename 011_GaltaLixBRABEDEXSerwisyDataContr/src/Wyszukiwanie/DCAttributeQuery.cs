/*
 * A query made of a list of DCAttributeQueryParameter items. QueryType is fixed to EQTAttribute
 * and its empty setter drops incoming values, while the KnownType entry lets serializers resolve
 * the parameter type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    [DataContract]
    [KnownType(typeof(DCAttributeQueryParameter))]
    public class DCAttributeQuery : DCQueryBase
    {


        #region Properties

        [DataMember]
        public IList<DCAttributeQueryParameter> QueryParameters { get; set; }

        public override EQueryType QueryType
        {
            get { return EQueryType.EQTAttribute; }
            set { }
        }
        #endregion

    }
}
