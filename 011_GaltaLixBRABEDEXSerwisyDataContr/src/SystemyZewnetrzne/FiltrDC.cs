using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne
{
    /// <summary>
    /// Filtr listy (systemów zewnętrznych, certyfikatów, obszarów, operacji biznesowych).
    /// </summary>
    [DataContract]
    public class FiltrDC
    {
    }
}
