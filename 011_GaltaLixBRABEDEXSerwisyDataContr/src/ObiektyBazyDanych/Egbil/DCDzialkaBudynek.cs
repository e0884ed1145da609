using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Powiązanie działki z budynkiem w zakresie zgłoszenia.
    /// </summary>
    [DataContract]
    public class DCDzialkaBudynek
    {
    }
}
