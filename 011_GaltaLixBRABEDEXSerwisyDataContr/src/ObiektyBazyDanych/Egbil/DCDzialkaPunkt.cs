using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Powiązanie działki z punktem granicznym w zakresie zgłoszenia.
    /// </summary>
    [DataContract]
    public class DCDzialkaPunkt
    {
    }
}
