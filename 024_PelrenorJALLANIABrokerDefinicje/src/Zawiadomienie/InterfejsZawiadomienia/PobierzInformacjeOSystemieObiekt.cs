/*
 * Request and response for fetching a registered system's details by its identifier. The response
 * holds the abstract ZarejestrowanySystem, so the serializer has to resolve the concrete subclass
 * from known types. The six listed on the response add to those the base class declares.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;


namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    [KnownType(typeof(SystemEgib))]
    [KnownType(typeof(SystemJallania))]
    [KnownType(typeof(SystemKsep))]
    [KnownType(typeof(SystemPrg))]
    [KnownType(typeof(WydzialKsiagWieczystych))]
    [KnownType(typeof(UrzadGminy))]
    public class PobierzInformacjeOSystemieObiektOdpowiedzi
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemu { get; set; }

        /// <summary>
        /// Declared as the abstract base, so the actual subclass travels with a type hint and is
        /// matched against the known types.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ZarejestrowanySystem System { get; set; }
    }

     [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public class PobierzInformacjeOSystemieObiektZapytania
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemu { get; set; } 
    }
}
