/*
 * Groups a flag, a timestamp, a group version string and two Dokument objects into one WCF data
 * contract. Each property is auto-implemented with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.SRP
{
    //Obiekt cudzoziemca zawiera dokumenty podrozy oraz tozsamosci
    [DataContract]
    public class DaneCudzoziemca
    {
        [DataMember]
        public bool CzyUsuwanoNiezgodnosci { get; set; }

        [DataMember]
        public DateTime DataAktualizacji { get; set; }

        [DataMember]
        public string WersjaGrupy { get; set; }

        /// <summary>
        /// Both documents use the same Dokument type and either may be null. DataContractSerializer
        /// then writes a nil element by default.
        /// </summary>
        [DataMember]
        public Dokument DokumentPodrozy { get; set; }

        [DataMember]
        public Dokument DokumentTozsamosci { get; set; }

    }
}
