/*
 * Registered system subtype adding two required strings, KodTerytPowiatu and NazwaPowiatu, which
 * must both be present when deserializing.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;


namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.system")]
    public class SystemEgib : ZarejestrowanySystem
    {
        [DataMember(IsRequired = true)]
        public string KodTerytPowiatu { get; set; }

        [DataMember(IsRequired = true)]
        public string NazwaPowiatu { get; set; }
    }
}
