/*
 * Holds one node of the serializable tree that ADM_TREE_GMI keeps in its children list: text, id,
 * a gmi_id value, a teryt code, leaf and cls values, and a check flag. Unlike the other tree node
 * types shown, it has no children list. Clone copies every field into a new node.
 */
using System;
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class ADM_TREE_JEWID : ICloneable
    {
        #region Pola prywatne
        private String _TEXT;
        private String _ID;
        private String _GMI_ID;
        private String _TERYT;
        private Boolean _LEAF;
        private String _CLS;
        /// <summary>
        /// Exposed as the property check, so serialized data and callers use that name rather than
        /// the field's name.
        /// </summary>
        private bool _CHECKED;
        #endregion

        #region Pola publiczne

        [DataMember]
        public String id
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [DataMember]
        public String gmi_id
        {
            get { return _GMI_ID; }
            set { _GMI_ID = value; }
        }
        [DataMember]
        public String text
        {
            get { return _TEXT; }
            set { _TEXT = value; }
        }
        [DataMember]
        public String teryt
        {
            get { return _TERYT; }
            set { _TERYT = value; }
        }
        [DataMember]
        public Boolean leaf
        {
            get { return _LEAF; }
            set { _LEAF = value; }
        }
        [DataMember]
        public String cls
        {
            get { return _CLS; }
            set { _CLS = value; }
        }
        [DataMember]
        public bool check
        {
            get { return _CHECKED; }
            set { _CHECKED = value; }
        }

        #endregion

        #region Konstruktory
        /// <summary>
        /// Argument order is text, id, gmi_id. All three are strings, so a mix-up compiles and
        /// stores values in the wrong fields.
        /// </summary>
        public ADM_TREE_JEWID(
            String text,
            String id,
            String gmi_id,
            String teryt,
            Boolean leaf,
            String cls,
            bool check)
        {
            _TEXT = text;
            _ID = id;
            _GMI_ID = gmi_id;
            _TERYT = teryt;
            _LEAF = leaf;
            _CLS = cls;
            _CHECKED = check;
        }
        #endregion

        public Object Clone()
        {
            // Every field is a string or a bool, so the copy shares no mutable state with this
            // node.
            return new ADM_TREE_JEWID(_TEXT, _ID, _GMI_ID, _TERYT, _LEAF, _CLS, _CHECKED);
        }
    }
}
