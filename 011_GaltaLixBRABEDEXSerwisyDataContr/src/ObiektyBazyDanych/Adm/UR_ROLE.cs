/*
 * Holds one role record as a WCF data contract of twelve nullable or reference-typed fields. These
 * are an id, a name and a description, WGLAD_HISTORIA, creation and modification stamps,
 * IDOBIEKTU, DATAWER, DATAARCH and STATUS. Values enter through a single twelve-argument
 * constructor or through the setters. Clone rebuilds the object by passing every field back into
 * that constructor in declaration order, so the constructor signature, the field list and Clone
 * must be changed together.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	/// <summary>
	/// No parameterless constructor exists, so code must pass all twelve values.
	/// DataContractSerializer creates instances without calling a constructor, so deserialization
	/// is unaffected.
	/// </summary>
	[DataContract]
    public class UR_ROLE : ICloneable
    {
		#region Pola
		private Int64? _ROLEID;
        private String _ROLE_NAME;
        private String _ROLE_DESCRIPTION;
        /// <summary>
        /// WGLAD_HISTORIA is the only Int32? field; every other numeric field here is Int64?.
        /// </summary>
        private Int32? _WGLAD_HISTORIA;
        /// <summary>
        /// Creation and modification are each a DateTime? paired with an Int64?. Nothing in this
        /// class fills or updates them, so they hold exactly what the caller supplies, including
        /// null.
        /// </summary>
        private DateTime? _CREATION_DATE;
        private Int64? _CREATED_BY;
        private DateTime? _MODIFICATION_DATE;
        private Int64? _MODIFIED_BY;
        /// <summary>
        /// IDOBIEKTU, DATAWER, DATAARCH and STATUS are all nullable and carry no defaults or checks
        /// here.
        /// </summary>
        private Int64? _IDOBIEKTU;
        private DateTime? _DATAWER;
        private DateTime? _DATAARCH;
        private Int64? _STATUS;
        #endregion

        #region Metody Zbioru
        /// <summary>
        /// These block-bodied accessors behave the same as the expression-bodied ones in the other
        /// classes; each only reads or writes its backing field.
        /// </summary>
        [DataMember]
        public Int64? ROLEID
        {
            get
            {
                return _ROLEID;
            }
            set
            {
                _ROLEID = value;
            }
        }

        [DataMember]
        public String ROLE_NAME
        {
            get
            {
                return _ROLE_NAME;
            }
            set
            {
                _ROLE_NAME = value;
            }
        }

        [DataMember]
        public String ROLE_DESCRIPTION
        {
            get
            {
                return _ROLE_DESCRIPTION;
            }
            set
            {
                _ROLE_DESCRIPTION = value;
            }
        }

        [DataMember]
        public Int32? WGLAD_HISTORIA
        {
            get
            {
                return _WGLAD_HISTORIA;
            }
            set
            {
                _WGLAD_HISTORIA = value;
            }
        }

        [DataMember]
        public DateTime? CREATION_DATE
        {
            get
            {
                return _CREATION_DATE;
            }
            set
            {
                _CREATION_DATE = value;
            }
        }

        [DataMember]
        public Int64? CREATED_BY
        {
            get
            {
                return _CREATED_BY;
            }
            set
            {
                _CREATED_BY = value;
            }
        }

        [DataMember]
        public DateTime? MODIFICATION_DATE
        {
            get
            {
                return _MODIFICATION_DATE;
            }
            set
            {
                _MODIFICATION_DATE = value;
            }
        }

        [DataMember]
        public Int64? MODIFIED_BY
        {
            get
            {
                return _MODIFIED_BY;
            }
            set
            {
                _MODIFIED_BY = value;
            }
        }

        [DataMember]
        public Int64? IDOBIEKTU
        {
            get
            {
                return _IDOBIEKTU;
            }
            set
            {
                _IDOBIEKTU = value;
            }
        }

        /// <summary>
        /// Declaring set before get has no effect on behavior or on serialization.
        /// </summary>
        [DataMember]
        public DateTime? DATAWER
        {
            set { _DATAWER = value; }
            get { return _DATAWER; }
        }

        [DataMember]
        public DateTime? DATAARCH
        {
            set { _DATAARCH = value; }
            get { return _DATAARCH; }
        }

        [DataMember]
        public Int64? STATUS
        {
            set { _STATUS = value; }
            get { return _STATUS; }
        }
        #endregion
        /// <summary>
        /// Parameters follow the field declaration order, and Clone passes fields in that order.
        /// Swapping arguments of different types, such as creationDate and createdBy, fails to
        /// compile. Swapping two of the same type, such as createdBy and modifiedBy or dataWer and
        /// dataArch, compiles and silently stores each in the other's field.
        /// </summary>
        public UR_ROLE(Int64? pRoleId,
                String pRoleName,
                String pRoleDesc,
                Int32? pWgladHistoria,
                DateTime? creationDate, Int64? createdBy, DateTime? modificationDate, Int64? modifiedBy,
                Int64? idObiektu, DateTime? dataWer, DateTime? dataArch, Int64? status)
        {
            _ROLEID = pRoleId;
            _ROLE_NAME = pRoleName;
            _ROLE_DESCRIPTION = pRoleDesc;
            _WGLAD_HISTORIA = pWgladHistoria;
            _CREATION_DATE = creationDate;
            _CREATED_BY = createdBy;
            _MODIFICATION_DATE = modificationDate;
            _MODIFIED_BY = modifiedBy;
            _IDOBIEKTU = idObiektu;
            _DATAWER = dataWer;
            _DATAARCH = dataArch;
            _STATUS = status;
        }

        #region Metody Instancji        
        /// <summary>
        /// Returns a new UR_ROLE holding the same twelve values. Nullable values are copied by
        /// value and strings are shared but immutable, so later changes to one object do not show
        /// in the other.
        /// </summary>
        public object Clone()
        {
            return new UR_ROLE(_ROLEID, _ROLE_NAME, _ROLE_DESCRIPTION, _WGLAD_HISTORIA, _CREATION_DATE,
                _CREATED_BY, _MODIFICATION_DATE, _MODIFIED_BY, _IDOBIEKTU, _DATAWER, _DATAARCH, _STATUS);
        }

        #endregion
    }
}
