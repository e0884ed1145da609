/*
 * Carries one group record between service and client as a data contract of twelve fields behind
 * [DataMember] properties. Its only constructor takes every field, so creating an instance in code
 * means supplying all twelve values, and new UR_GROUP() does not compile. DataContractSerializer
 * builds instances without calling any constructor. Clone returns a fresh object by feeding the
 * current fields back into that constructor. USERGROUP is the one non-nullable member and stays
 * false unless set; every other member may be null.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    ///<para>
    /// Klasa kontraktowa pozwalająca na przekazywanie danych do i z serwisu UR_GROUP
    /// </para>
    /// </summary>
    [DataContract]
    public class UR_GROUP : ICloneable
    {
        #region Private Members

        /// <summary>
        /// GROUPID is long?, so null can mark a group without an id, distinct from an id of 0.
        /// </summary>
        private long? _GROUPID;
        private string _GROUP_NAME;
        private string _GROUP_DESCRIPTION;
        private bool _USERGROUP;
        /// <summary>
        /// Creation and modification each pair a DateTime? with a long? user id. Nothing here keeps
        /// a pair consistent, so a date may be set while its user id is null.
        /// </summary>
        private DateTime? _CREATION_DATE;
        private long? _CREATED_BY;
        private DateTime? _MODIFICATION_DATE;
        private long? _MODIFIED_BY;
        private long? _IDOBIEKTU;
        private DateTime? _DATAWER;
        private DateTime? _DATAARCH;
        private long? _STATUS;

        #endregion

        #region Properties

        [DataMember]
        public long? GROUPID
        {
            get { return this._GROUPID; }
            set { this._GROUPID = value; }
        }

        [DataMember]
        public string GROUP_NAME
        {
            get { return this._GROUP_NAME; }
            set { this._GROUP_NAME = value; }
        }

        [DataMember]
        public string GROUP_DESCRIPTION
        {
            get { return this._GROUP_DESCRIPTION; }
            set { this._GROUP_DESCRIPTION = value; }
        }

        [DataMember]
        public bool USERGROUP
        {
            get { return this._USERGROUP; }
            set { this._USERGROUP = value; }
        }

        [DataMember]
        public DateTime? CREATION_DATE
        {
            get { return this._CREATION_DATE; }
            set { this._CREATION_DATE = value; }
        }

        [DataMember]
        public long? CREATED_BY
        {
            get { return this._CREATED_BY; }
            set { this._CREATED_BY = value; }
        }

        [DataMember]
        public DateTime? MODIFICATION_DATE
        {
            get { return this._MODIFICATION_DATE; }
            set { this._MODIFICATION_DATE = value; }
        }

        [DataMember]
        public long? MODIFIED_BY
        {
            get { return this._MODIFIED_BY; }
            set { this._MODIFIED_BY = value; }
        }
        
        [DataMember]
        public long? IDOBIEKTU
        {
            get { return this._IDOBIEKTU; }
            set { this._IDOBIEKTU = value; }
        }

        [DataMember]
        public DateTime? DATAWER
        {
            get { return this._DATAWER; }
            set { this._DATAWER = value; }
        }

        [DataMember]
        public DateTime? DATAARCH
        {
            get { return this._DATAARCH; }
            set { this._DATAARCH = value; }
        }
        [DataMember]
        public long? STATUS
        {
            get { return this._STATUS; }
            set { this._STATUS = value; }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Metoda zwracajaca ponownie instancje klasy UR_GROUP.
        /// </summary>
        public object Clone()
        {
            // The arguments follow the constructor's parameter order. Around CREATION_DATE,
            // CREATED_BY, MODIFICATION_DATE and MODIFIED_BY the types alternate, so shifting one
            // argument by a single position usually fails to compile. Swapping the two dates, or
            // MODIFIED_BY and IDOBIEKTU, does compile and silently exchanges the values. Strings
            // are immutable and the other members are values, so the clone shares no mutable state
            // with the original.
            return new UR_GROUP( this._GROUPID
                                     , this._GROUP_NAME
                                     , this._GROUP_DESCRIPTION
                                     , this._USERGROUP
                                     , this._CREATION_DATE
                                     , this._CREATED_BY
                                     , this._MODIFICATION_DATE
                                     , this._MODIFIED_BY
                                     , this._IDOBIEKTU
                                     , this._DATAWER
                                     , this._DATAARCH
                                     , this._STATUS );
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Stores every argument unchecked, so a null pGroupName or a null pGroupId is accepted as
        /// given. Adding a member means extending this parameter list and the call in Clone in the
        /// same order.
        /// </summary>
        public UR_GROUP ( long? pGroupId
                        , string pGroupName
                        , string pGgroupDescription
                        , bool pUserGroup
                        , DateTime? pCreationDate
                        , long? pCreatedBy
                        , DateTime? pModificationDate
                        , long? pModifiedBy
                        , long? pIdObiektu
                        , DateTime? pDataWer
                        , DateTime? pDataArch
                        , long? pStatus)
        {
            this._GROUPID = pGroupId;
            this._GROUP_NAME = pGroupName;
            this._GROUP_DESCRIPTION = pGgroupDescription;
            this._USERGROUP = pUserGroup;
            this._CREATION_DATE = pCreationDate;
            this._CREATED_BY = pCreatedBy;
            this._MODIFICATION_DATE = pModificationDate;
            this._MODIFIED_BY = pModifiedBy;
            this._IDOBIEKTU = pIdObiektu;
            this._DATAWER = pDataWer;
            this._DATAARCH = pDataArch;
            this._STATUS = pStatus;
        }

        #endregion

    }
}
