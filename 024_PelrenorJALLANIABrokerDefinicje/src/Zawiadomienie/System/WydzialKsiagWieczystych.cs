/*
 * Registered system subtype whose only required field of its own is KodWydzialu. NazwaWydzialu,
 * NazwaSadu and NazwaMiejscowosci are optional and may be missing from a message without failing
 * deserialization.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.system")]
    public class WydzialKsiagWieczystych : ZarejestrowanySystem
    {
        [DataMember(IsRequired = true)]
        public string KodWydzialu { get; set; }

        [DataMember(IsRequired = false)]
        public string NazwaWydzialu { get; set; }

        [DataMember(IsRequired = false)]
        public string NazwaSadu { get; set; }

        [DataMember(IsRequired = false)]
        public string NazwaMiejscowosci { get; set; }
    }
}
