/*
 * Registered system subtype adding KodTerytGminy, which is required, and NazwaGminy, which is
 * optional, so a message may omit the name but not the code.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.system")]
    public class UrzadGminy : ZarejestrowanySystem
    {
        [DataMember(IsRequired = true)]
        public string KodTerytGminy { get; set; }

        [DataMember(IsRequired = false)]
        public string NazwaGminy { get; set; }
    }
}
