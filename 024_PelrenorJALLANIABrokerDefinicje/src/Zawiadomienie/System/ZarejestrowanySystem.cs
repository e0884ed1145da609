/*
 * Abstract base holding the identifier, name and type that every registered system subtype shares.
 * Because it is abstract, only subclass instances appear on the wire.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System
{
    /// <summary>
    /// Sixteen subtypes are listed here, and the serializer resolves an incoming
    /// ZarejestrowanySystem against them, so a new subclass has to be added to this list.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.system")]
    [KnownType(typeof(SystemEgib))]
    [KnownType(typeof(SystemJallania))]
    [KnownType(typeof(SystemKsep))]
    [KnownType(typeof(SystemPrg))]
    [KnownType(typeof(WydzialKsiagWieczystych))]
    [KnownType(typeof(UrzadGminy))]
    [KnownType(typeof(SystemEPuap))]
    [KnownType(typeof(SystemNkw))]
    [KnownType(typeof(SystemRegon))]
    [KnownType(typeof(SystemTeryt))]
    [KnownType(typeof(SystemSrp))]
    [KnownType(typeof(SystemEmuia))]
    [KnownType(typeof(SystemCrfop))]
    [KnownType(typeof(SystemCbdoz))]
    [KnownType(typeof(SystemUs))]
    [KnownType(typeof(SystemNot))]
    public abstract class ZarejestrowanySystem
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemu { get; set; }

        [DataMember(IsRequired = true)]
        public string NazwaSystemu { get; set; }

        [DataMember(IsRequired = true)]
        public ETypSystemu TypSystemu { get; set; }
    }
}
