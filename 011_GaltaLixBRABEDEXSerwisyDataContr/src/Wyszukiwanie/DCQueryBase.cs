/*
 * Abstract base for query contracts. It holds an id, name, description, target object class, user
 * id, public flag and creation time, plus an abstract QueryType that each subclass fixes to a
 * constant. The KnownType list names the five derived query contracts, so the serializer can read
 * and write them wherever DCQueryBase is declared, for example in DCObjectSelectionQuery.Query.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    [DataContract]
    [KnownType(typeof(DCAttributeQuery))]
    [KnownType(typeof(DCSQLQuery))]
    [KnownType(typeof(DCSpatialQuery))]
    [KnownType(typeof(DCComplexQuery))]
    [KnownType(typeof(DCObjectListQuery))]
    public abstract class DCQueryBase
    {
        #region Properties

        private Int64? _id;

        [DataMember]
        public Int64? Id
        {
            get { return _id; }
            set { _id = value; }
        }



        private String _name;

        [DataMember]
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }



        private String _description;

        [DataMember]
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }



        private EKlasaObiektu _objectType;

        [DataMember]
        public EKlasaObiektu ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }



        private Int64 _userId;

        [DataMember]
        public Int64 UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }



        private Boolean _public;

        [DataMember]
        public Boolean Public
        {
            get { return _public; }
            set { _public = value; }
        }

        /// <summary>
        /// Not nullable, so a query whose Created was never set holds DateTime.MinValue.
        /// </summary>
        private DateTime _created;

        [DataMember]
        public DateTime Created
        {
            get { return _created; }
            set { _created = value; }
        }
        
        /// <summary>
        /// Each subclass returns a constant here and gives an empty setter, so the serialized value
        /// identifies the subclass and cannot be changed by incoming data.
        /// </summary>
        [DataMember]
        public abstract EQueryType QueryType { get; set; }

        #endregion

    }
}
