/*
 * Holds a long id and three strings as a serializable data contract. A parameterless constructor
 * lets code set values through the properties, a four-argument constructor sets them all at once,
 * and Clone copies them through that second constructor. No member checks its values.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class SKROT_KLAWISZOWY :ICloneable
    {
        public SKROT_KLAWISZOWY() { }

        /// <summary>
        /// This field backs the IDSKROTU property, so the id is serialized under the name IDSKROTU
        /// while the constructor takes it as p_IDFUNKCJI.
        /// </summary>
        private long _IDFUNKCJI;       
        private string _NAZWASKROTU;
        private string _FUNKCJA;
        private string _SKROT;
      
        [DataMember]
        public long IDSKROTU
        {
            get { return this._IDFUNKCJI; }
            set { this._IDFUNKCJI = value; }
        }    
   
        [DataMember]
        public string NAZWASKROTU
        {
            get { return this._NAZWASKROTU; }
            set { this._NAZWASKROTU = value; }
        }
       
        [DataMember]
        public string FUNKCJA
        {
            get { return this._FUNKCJA; }
            set { this._FUNKCJA = value; }
        }
        
        [DataMember]
        public string SKROT
        {
            get { return this._SKROT; }
            set { this._SKROT = value; }
        }

        public SKROT_KLAWISZOWY(long p_IDFUNKCJI,
                                string p_NAZWASKROTU,
                                string p_FUNKCJA,
                                string p_SKROT)
        {
            this._IDFUNKCJI = p_IDFUNKCJI;
            this._NAZWASKROTU = p_NAZWASKROTU;
            this._FUNKCJA = p_FUNKCJA;
            this._SKROT = p_SKROT;
        }

        #region METODY

        /// <summary>
        /// Passes the four fields to the four-argument constructor. NAZWASKROTU, FUNKCJA and SKROT
        /// are adjacent strings, so their order here must match p_NAZWASKROTU, p_FUNKCJA and
        /// p_SKROT.
        /// </summary>
        public object Clone()
        {
            return new SKROT_KLAWISZOWY(this._IDFUNKCJI,
                                                      this._NAZWASKROTU,
                                                      this._FUNKCJA,
                                                      this._SKROT);
        }

        #endregion
    }
}
