/*
 * Holds the data of one address: district id, dictionary ids for country, province, district and
 * municipality, locality and street index, house and unit numbers, postal code and post office. It
 * supports copying via a typed Clone that ICloneable's untyped Clone forwards to.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdDaneAdresu : ICloneable
    {
        /// <summary>
        /// The only non-nullable id: if unset it is 0, not null.
        /// </summary>
        [DataMember]
        public long IdPowiatu { get; set; }
        [DataMember]
        public long? IdKraju { get; set; }
        [DataMember]
        public long? IdWojewodztwaSlownik { get; set; }
        [DataMember]
        public long? IdPowiatuSlownik { get; set; }
        [DataMember]
        public long? IdGminySlownik { get; set; }
        [DataMember]
        public int? IndeksMiejscowosci { get; set; }
        [DataMember]
        public int? IndeksUlicy { get; set; }
        [DataMember]
        public string NrDomu { get; set; }
        [DataMember]
        public string NrLokalu { get; set; }
        [DataMember]
        public string KodPocztowy { get; set; }
        [DataMember]
        public string Poczta { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable implementation, so code that sees only ICloneable gets the same copy
        /// as the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a new object and copies all eleven properties by assignment. Every property is a
        /// nullable number, a long or a string, so the copy does not share mutable data with the
        /// source. A property added to the class must also be listed here, or it will be left at
        /// its default in the copy.
        /// </summary>
        public SipdDaneAdresu Clone()
        {
            return new SipdDaneAdresu()
            {
                IdGminySlownik = this.IdGminySlownik,
                IdKraju = this.IdKraju,
                IdPowiatu = this.IdPowiatu,
                IdPowiatuSlownik = this.IdPowiatuSlownik,
                IdWojewodztwaSlownik = this.IdWojewodztwaSlownik,
                IndeksMiejscowosci = this.IndeksMiejscowosci,
                IndeksUlicy = this.IndeksUlicy,
                KodPocztowy = this.KodPocztowy,
                NrDomu = this.NrDomu,
                NrLokalu = this.NrLokalu, 
                Poczta = this.Poczta
            };
        }

        #endregion
    }
}
