/*
 * Response listing information records about notifications passed to the addressee. The six
 * KnownType entries add those system types to the set the serializer accepts anywhere in this
 * object graph, so instances of them can appear inside the records.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.nadawca")]

    [KnownType(typeof(SystemEgib))]
    [KnownType(typeof(SystemJallania))]
    [KnownType(typeof(SystemKsep))]
    [KnownType(typeof(SystemPrg))]
    [KnownType(typeof(WydzialKsiagWieczystych))]
    [KnownType(typeof(UrzadGminy))]
    public class PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi
    {
        [DataMember(IsRequired = true)]
        public InforamcjaOZawiadomieniu[] InforamcjeOZawiadomieniach { get; set; }
    }
}
