/*
 * Holds five settable members with no logic: an int, two strings, an EQueryParamTypDanych and a
 * bool. The value is a single string, unlike the pair lists of DDGParametrPGO, so the text is
 * carried unconverted whatever DataType says.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne
{
    public class DDGParametrSystemu
    {
        #region // --------------- Fields --------------

        int _ParametrType;
        string _ParametrDesc;
        string _ParametrValue;
        EQueryParamTypDanych _DataType;
        /// <summary>
        /// A bool defaults to false, so an instance that never sets this member reports false.
        /// </summary>
        bool _StoredInRegistry;
       
        #endregion

        #region // ------------- Properties -----------

        [DataMember]
        public bool StoredInRegistry
        {
            get { return _StoredInRegistry; }
            set { _StoredInRegistry = value; }
        }

        [DataMember]
        public EQueryParamTypDanych DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        [DataMember]
        public string ParametrValue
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
