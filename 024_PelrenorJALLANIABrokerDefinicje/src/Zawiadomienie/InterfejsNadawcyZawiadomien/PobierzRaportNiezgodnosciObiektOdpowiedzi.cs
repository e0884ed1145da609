/*
 * Response to a discrepancy-report request that echoes the notification identifier, names the
 * system that wrote the report and carries the report itself. All three are required members, so
 * deserialization fails if any of them is absent.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;


namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.nadawca")]
    public class PobierzRaportNiezgodnosciObiektOdpowiedzi
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorAutoraRaportuNiezgodnosci { get; set; }
        [DataMember(IsRequired = true)]
        public RaportNiezgodnosci RaportNiezgodnosci { get; set; }
    }
}
