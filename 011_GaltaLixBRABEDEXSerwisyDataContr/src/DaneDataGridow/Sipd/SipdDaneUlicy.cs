/*
 * Holds one street's data: district id, locality index, and the short and full street names. A
 * typed Clone copies the four properties.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdDaneUlicy : ICloneable
    {
        [DataMember]
        public long IdPowiatu { get; set; }
        /// <summary>
        /// Nullable, so a street may be sent without a locality index.
        /// </summary>
        [DataMember]
        public int? IndeksMiejscowosci { get; set; }
        [DataMember]
        public string NazwaSkroconaUlicy { get; set; }
        [DataMember]
        public string NazwaPelnaUlicy { get; set; }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies all four properties. They are a long, an int? and two strings, so the copy is
        /// independent of the source.
        /// </summary>
        public SipdDaneUlicy Clone()
        {
            return new SipdDaneUlicy()
            {
                IdPowiatu = this.IdPowiatu, 
                IndeksMiejscowosci = this.IndeksMiejscowosci, 
                NazwaPelnaUlicy = this.NazwaPelnaUlicy, 
                NazwaSkroconaUlicy = this.NazwaSkroconaUlicy
            };
        }
        #endregion
    }
}
