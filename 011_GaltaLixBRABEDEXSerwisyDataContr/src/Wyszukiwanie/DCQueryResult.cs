/*
 * A search result made of a list of DDGObiekt rows, a TotalCount, a success flag and a Message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    [DataContract]
    public class DCQueryResult
    {
        /// <summary>
        /// Marks the result successful; TotalCount is taken as given rather than from
        /// pObjects.Count, so the count and the list length can differ.
        /// </summary>
        public DCQueryResult(IList<DDGObiekt> pObjects, Int32 pTotalCount)
        {
            this.Objects = pObjects;
            this.TotalCount = pTotalCount;
            this.success = true;
        }

        /// <summary>
        /// Leaves success false, Objects and Message null and TotalCount 0 until the properties are
        /// set.
        /// </summary>
        public DCQueryResult()
        {
        }

        #region Properties
        private IList<DDGObiekt> _objects;

        [DataMember]
        public IList<DDGObiekt> Objects
        {
            get { return _objects; }
            set { _objects = value; }
        }


        private Int32 _totalCount;

        [DataMember]
        public Int32 TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }



        private bool _success;

        [DataMember]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

 
        private String _message;

        [DataMember]
        public String Message
        {
            get { return _message; }
            set { _message = value; }
        }

        #endregion
    }
}
