/*
 * Empty registered system subtype, also listed as a known type on the system information response.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.system")]
    public class SystemPrg : ZarejestrowanySystem
    {
    }
}
