/*
 * WCF contract with one operation that turns a stream of submission objects into a long result.
 */
using System.ServiceModel;
using System.IO;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface IKonwersjaDanych
    {
        [OperationContract]
        long KonwertujDaneZgloszenia(Stream pObiektyZgloszenia);
    }
}
