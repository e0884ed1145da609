/*
 * Holds the data of one locality: district id, dictionary ids for country, province, district and
 * municipality, locality name, post office and postal code. It supports copying through a typed
 * Clone that ICloneable forwards to.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdDaneMiejscowosci : ICloneable
    {
        /// <summary>
        /// Non-nullable, so it reads 0 when never set.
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
        public string NazwaMiejscowosci { get; set; }
        [DataMember]
        public string Poczta { get; set; }
        [DataMember]
        public string KodPocztowy { get; set; }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies all eight properties into a new instance. Since they are numbers and strings,
        /// later changes to either object do not show in the other. Any new property must be added
        /// here as well.
        /// </summary>
        public SipdDaneMiejscowosci Clone()
        {
            return new SipdDaneMiejscowosci()
            {
                IdGminySlownik = this.IdGminySlownik,
                IdKraju = this.IdKraju,
                IdPowiatu = this.IdPowiatu,
                IdPowiatuSlownik = this.IdPowiatuSlownik,
                IdWojewodztwaSlownik = this.IdWojewodztwaSlownik, 
                KodPocztowy = this.KodPocztowy, 
                NazwaMiejscowosci = this.NazwaMiejscowosci, 
                Poczta = this.Poczta
            };
        }
        #endregion
    }
}
