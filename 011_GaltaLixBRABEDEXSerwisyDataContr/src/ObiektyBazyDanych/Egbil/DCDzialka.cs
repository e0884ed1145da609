using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Działka w zakresie zgłoszenia pracy geodezyjnej.
    /// </summary>
    [DataContract]
    public class DCDzialka
    {
    }
}
