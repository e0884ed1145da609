/*
 * Describes one attribute condition of a query: a parameter kind, a display name, a data type, a
 * value and an operator as strings, a Skorowidz option, an optional group id and name, and a hints
 * flag. There is no parameterless constructor, which the DataContractSerializer does not need
 * because it skips constructors. Of the four constructors, the two taking pHintsAvailable chain to
 * the six-argument one and then set the hint flag and the group. The group fields therefore end up
 * either null or exactly as passed in.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    [DataContract]
    public class DCAttributeQueryParameter
    {
        /// <summary>
        /// Chains to the six-argument constructor, which already sets the group fields to null,
        /// then records pHintsAvailable; GroupId and GroupName stay null.
        /// </summary>
        public DCAttributeQueryParameter(EQueryParam pType, String pParamDisplayName, EQueryParamTypDanych pDataType, String pValue, String pOperator, EQueryOpcjeSkorowidza pSkorowidz, Boolean pHintsAvailable)
            : this(pType, pParamDisplayName, pDataType, pValue, pOperator, pSkorowidz)
        {
            this._HintsAvailable = pHintsAvailable;
            this._GroupName = null;
            this._GroupId = null;
        }

        /// <summary>
        /// Runs the same chain, then replaces the nulls left by the chained constructor with
        /// pGroupId and pGroupName, so this is the only constructor that sets both hints and group.
        /// </summary>
        public DCAttributeQueryParameter(EQueryParam pType, String pParamDisplayName, EQueryParamTypDanych pDataType, String pValue, String pOperator, EQueryOpcjeSkorowidza pSkorowidz, Boolean pHintsAvailable, Int64? pGroupId, String pGroupName)
            : this(pType, pParamDisplayName, pDataType, pValue, pOperator, pSkorowidz)
        {
            this._HintsAvailable = pHintsAvailable;
            this._GroupName = pGroupName;
            this._GroupId = pGroupId;
        }


        /// <summary>
        /// Base constructor with no validation; HintsAvailable keeps its default of false because
        /// this constructor takes no such argument.
        /// </summary>
        public DCAttributeQueryParameter(EQueryParam pType, String pParamDisplayName, EQueryParamTypDanych pDataType, String pValue, String pOperator, EQueryOpcjeSkorowidza pSkorowidz)
        {
            this._ParamType = pType;
            this._ParamDisplayName = pParamDisplayName;
            this._DataType = pDataType;
            this._Value = pValue;
            this._Operator = pOperator;
            this._Skorowidz = pSkorowidz;
            this._GroupName = null;
            this._GroupId = null;

        }

        /// <summary>
        /// Sets every field directly rather than chaining; HintsAvailable stays false, so the
        /// nine-argument form is the one to use when hints and a group are both needed.
        /// </summary>
        public DCAttributeQueryParameter(EQueryParam pType, String pParamDisplayName, EQueryParamTypDanych pDataType, String pValue, String pOperator, EQueryOpcjeSkorowidza pSkorowidz, Int64? pGroupId, String pGroupName)
        {
            this._ParamType = pType;
            this._ParamDisplayName = pParamDisplayName;
            this._DataType = pDataType;
            this._Value = pValue;
            this._Operator = pOperator;
            this._Skorowidz = pSkorowidz;
            this._GroupId = pGroupId;
            this._GroupName = pGroupName;

        }


        #region Properties
        private Int64? _GroupId;

        [DataMember]
        public Int64? GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }


        private String _GroupName;

        [DataMember]
        public String GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }


        private EQueryParam _ParamType;

        [DataMember]
        public EQueryParam ParamType
        {
            get { return _ParamType; }
            set { _ParamType = value; }
        }


        private String _ParamDisplayName;

        [DataMember]
        public String ParamDisplayName
        {
            get { return _ParamDisplayName; }
            set { _ParamDisplayName = value; }
        }

        private EQueryParamTypDanych _DataType;

        [DataMember]
        public EQueryParamTypDanych DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }


        /// <summary>
        /// Value is a string whatever DataType says, so any conversion happens wherever the value
        /// is read.
        /// </summary>
        private String _Value;

        [DataMember]
        public String Value
        {
            get { return _Value; }
            set { _Value = value; }
        }


        /// <summary>
        /// Operator is free text rather than an enum, and nothing here restricts which strings it
        /// may hold.
        /// </summary>
        private String _Operator;

        [DataMember]
        public String Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }


        private EQueryOpcjeSkorowidza _Skorowidz;

        [DataMember]
        public EQueryOpcjeSkorowidza Skorowidz
        {
            get { return _Skorowidz; }
            set { _Skorowidz = value; }
        }


        private Boolean _HintsAvailable;

        [DataMember]
        public Boolean HintsAvailable
        {
            get { return _HintsAvailable; }
            set { _HintsAvailable = value; }
        }
        #endregion
    }
}
