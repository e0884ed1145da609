using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Dokument w zakresie zgłoszenia.
    /// </summary>
    [DataContract]
    public class DCDokument
    {
    }
}
