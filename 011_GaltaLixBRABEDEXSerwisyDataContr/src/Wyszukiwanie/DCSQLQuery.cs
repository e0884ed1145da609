/*
 * Query holding SQL fragments as text in SQLJoins and SQLWhere; QueryType is fixed to EQTSql and
 * its empty setter discards incoming values.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    [DataContract]
    public class DCSQLQuery : DCQueryBase
    {
        #region Properties

        private String _SQLJoins;

        [DataMember]
        public String SQLJoins
        {
            get { return _SQLJoins; }
            set { _SQLJoins = value; }
        }
        
      
        /// <summary>
        /// Stored and passed on as text with no checks here; how it is combined with SQLJoins is
        /// decided by the code that runs the query.
        /// </summary>
        private String _SQLWhere;

        [DataMember]
        public String SQLWhere
        {
            get { return _SQLWhere; }
            set { _SQLWhere = value; }
        }

        public override EQueryType QueryType
        {
            get { return EQueryType.EQTSql; }
            set { }
        }
        #endregion
    }
}
