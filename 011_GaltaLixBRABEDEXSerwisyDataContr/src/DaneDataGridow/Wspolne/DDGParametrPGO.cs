/*
 * Carries eight settable members as a data contract, with no logic: numeric and text fields, a
 * bool, an EQueryParamTypDanych value and two lists of string pairs. The lists are
 * List<KeyValuePair<string, string>> rather than dictionaries, so they keep their order and may
 * hold repeated keys. Both lists start as null, not empty, until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne
{
    [DataContract]
    public class DDGParametrPGO
    {
        #region // --------------- Fields --------------

        int _ParametrType;
        string _ParametrDesc;
        List<KeyValuePair<string, string>> _ParametrValue;
        List<KeyValuePair<string, string>> _ParamertValueDict;
        /// <summary>
        /// Until set, this holds default(EQueryParamTypDanych), the value 0.
        /// </summary>
        EQueryParamTypDanych _DataType;        
        /// <summary>
        /// Nothing here ties IsMultiValue to the number of pairs in ParametrValue, so the list may
        /// hold any number of pairs whatever the flag says.
        /// </summary>
        bool _IsMultiValue;
        long _ObjectId;
        string _ObjectDesc;

        #endregion

        #region // ------------- Properties -----------

        [DataMember]
        public string ObjectDesc
        {
            get { return _ObjectDesc; }
            set { _ObjectDesc = value; }
        }


        [DataMember]
        public long ObjectId
        {
            get { return _ObjectId; }
            set { _ObjectId = value; }
        }


        [DataMember]
        public bool IsMultiValue
        {
            get { return _IsMultiValue; }
            set { _IsMultiValue = value; }
        }

        [DataMember]
        public EQueryParamTypDanych DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        [DataMember]
        public List<KeyValuePair<string, string>> ParamertValueDict
        {
            get { return _ParamertValueDict; }
            set { _ParamertValueDict = value; }
        }

        [DataMember]
        public List<KeyValuePair<string, string>> ParametrValue
        {
            get { return _ParametrValue; }
            set { _ParametrValue = value; }
        }

        [DataMember]
        public string ParametrDesc
        {
            get { return _ParametrDesc; }
            set { _ParametrDesc = value; }
        }

        [DataMember]
        public int ParametrType
        {
            get { return _ParametrType; }
            set { _ParametrType = value; }
        }

        #endregion
    }
}
