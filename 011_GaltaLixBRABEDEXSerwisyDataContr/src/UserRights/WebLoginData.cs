/*
 * Holds a web login's user name, a role list and TERYT strings; AddRole appends to Roles, and
 * SetTeryts fills Teryts from one delimited string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights
{
    [Serializable]
    [DataContract]
    public class WebLoginData
    {
        public WebLoginData()
        {
        }

        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// The DataContractSerializer does not run this initializer, so a deserialized instance has
        /// a list only when the Roles element was sent.
        /// </summary>
        private List<String> _roles = new List<String>();
        [DataMember]
        public List<String> Roles
        {
            get { return _roles; }
            set { _roles = value; }
        }
        public void AddRole(String role)
        {
            _roles.Add(role);
        }

        private String[] _teryts;
        [DataMember]
        public String[] Teryts
        {
            get { return _teryts; }
            set { _teryts = value; }
        }
        /// <summary>
        /// Splits on ';' and trims each part, replacing any earlier Teryts: " a ; b" becomes {"a",
        /// "b"}. An empty string yields one empty entry, and null input throws.
        /// </summary>
        public void SetTeryts(String teryts)
        {
            _teryts = teryts.Split(';');

            if (_teryts != null)
            {
                for (Int32 i = 0; i < _teryts.Length; i++)
                {
                    _teryts[i] = _teryts[i].Trim();
                }

            }
        }
    }
}
