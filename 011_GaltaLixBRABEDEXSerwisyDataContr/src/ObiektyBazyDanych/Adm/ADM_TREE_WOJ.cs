/*
 * Holds one node of a serializable tree: text, id, a teryt code, leaf and cls values, and a list
 * of ADM_TREE_POW children. Unlike ADM_TREE_GMI, it carries no parent id field. Clone rebuilds a
 * node from the current fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class ADM_TREE_WOJ: ICloneable
    {
        #region Pola prywatne
        private String _TEXT;
        private String _ID;
        private String _TERYT;
        private Boolean _LEAF;
        private String _CLS;
        /// <summary>
        /// May be null. The constructor stores whatever list reference it receives.
        /// </summary>
        private List<ADM_TREE_POW> _CHILDREN;
        #endregion

        #region Pola publiczne

        [DataMember]
        public String id
        {
            get { return _ID; }
            set { _ID = value; }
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
        public List<ADM_TREE_POW> children
        {
            get { return _CHILDREN; }
            set { _CHILDREN = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// As in the other tree nodes, text comes before id in the argument list.
        /// </summary>
        public ADM_TREE_WOJ(
            String text,
            String id,
            String teryt,
            Boolean leaf,
            String cls,
            List<ADM_TREE_POW> children)
        {
            _TEXT = text;
            _ID = id;
            _TERYT = teryt;
            _LEAF = leaf;
            _CLS = cls;
            _CHILDREN = children;
        }
        #endregion

        public Object Clone()
        {
            // Shallow copy: the clone and this node share one children list, so changes to that
            // list or to its ADM_TREE_POW items show through both.
            return new ADM_TREE_WOJ(_TEXT, _ID, _TERYT, _LEAF, _CLS, _CHILDREN);
        }
    }


}
