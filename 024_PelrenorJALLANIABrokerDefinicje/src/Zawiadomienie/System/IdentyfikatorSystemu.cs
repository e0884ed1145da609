/*
 * Wraps a system identifier string, used wherever notifications and lookups refer to a sender, an
 * addressee or a registered system.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.system")]
    public class IdentyfikatorSystemu
    {
        [DataMember(IsRequired = true)]
        public string IdentyfikatorSystemowy { get; set; }
    }
}
