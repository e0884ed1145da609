/*
 * Holds one node of a serializable tree: display text, identifiers, a teryt code, leaf and cls
 * values, and a list of ADM_TREE_JEWID child nodes. Values are set through the constructor or the
 * setters. The data contract serializer reads and writes them through the properties, and Clone
 * builds a new node from the current fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class ADM_TREE_GMI : ICloneable
    {
        #region Pola prywatne
        private String _TEXT;
        private String _ID;
        private String _POW_ID;
        private String _TERYT;
        private Boolean _LEAF;
        private String _CLS;
        /// <summary>
        /// May be null. leaf is stored separately, so nothing forces it to agree with whether this
        /// list is empty.
        /// </summary>
        private List<ADM_TREE_JEWID> _CHILDREN;
        #endregion

        #region Pola publiczne

        /// <summary>
        /// No DataMember sets a Name, so each serialized name is the lowercase property name.
        /// Renaming a property changes the wire format.
        /// </summary>
        [DataMember]
        public String id
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [DataMember]
        public String pow_id
        {
            get { return _POW_ID; }
            set { _POW_ID = value; }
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
        public List<ADM_TREE_JEWID> children
        {
            get { return _CHILDREN; }
            set { _CHILDREN = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Parameters start with text and then id, which is not the property order. Both are
        /// strings, so swapping them still compiles.
        /// </summary>
        public ADM_TREE_GMI(
            String text,
            String id,
            String pow_id,
            String teryt,
            Boolean leaf,
            String cls,
            List<ADM_TREE_JEWID> children)
        {
            _TEXT = text;
            _ID = id;
            _POW_ID = pow_id;
            _TERYT = teryt;
            _LEAF = leaf;
            _CLS = cls;
            _CHILDREN = children;
        }
        #endregion
        public Object Clone()
        {
            // Shallow copy: the new node gets the same children list object, so adding to one
            // node's list also changes the other's.
            return new ADM_TREE_GMI(_TEXT, _ID,_POW_ID, _TERYT, _LEAF, _CLS, _CHILDREN);
        }
    }
}
