/*
 * Holds one person's data: district id, status, sex, PESEL and NIP numbers, surname, first,
 * second, father's and mother's names, citizenship id, identity document and an address index. All
 * properties are auto-properties, and a typed Clone copies them.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdDaneOsobyFiz : ICloneable
    {
        [DataMember]
        public long IdPowiatu { get; set; }
        /// <summary>
        /// SipdStatusOsoby and SipdPlec are copied by assignment in Clone, whatever kind of type
        /// they are.
        /// </summary>
        [DataMember]
        public SipdStatusOsoby StatusOsoby { get; set; }
        [DataMember]
        public SipdPlec Plec { get; set; }
        /// <summary>
        /// PESEL and NIP are held as plain strings; no length or checksum test is made here.
        /// </summary>
        [DataMember]
        public string Pesel { get; set; }
        [DataMember]
        public string Nip { get; set; }
        [DataMember]
        public string Nazwisko { get; set; }
        [DataMember]
        public string Imie { get; set; }
        [DataMember]
        public string ImieDrugie { get; set; }
        [DataMember]
        public string ImieOjca { get; set; }
        [DataMember]
        public string ImieMatki { get; set; }
        [DataMember]
        public long? IdObywatelstwa { get; set; }
        [DataMember]
        public string DokumentTozsamosci { get; set; }
        [DataMember]
        public int? IndeksAdresu { get; set; }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies all thirteen properties into a new instance by plain assignment. A property added
        /// to the class stays at its default in the copy unless it is listed here.
        /// </summary>
        public SipdDaneOsobyFiz Clone()
        {
            return new SipdDaneOsobyFiz()
            {
                DokumentTozsamosci = this.DokumentTozsamosci, 
                IdObywatelstwa = this.IdObywatelstwa, 
                IdPowiatu = this.IdPowiatu, 
                Imie = this.Imie, 
                ImieDrugie = this.ImieDrugie, 
                ImieMatki = this.ImieMatki, 
                ImieOjca = this.ImieOjca, 
                IndeksAdresu = this.IndeksAdresu, 
                Nazwisko = this.Nazwisko,
                Nip = this.Nip,
                Pesel = this.Pesel,
                Plec = this.Plec,
                StatusOsoby = this.StatusOsoby
            };
        }
        #endregion
    }
}
