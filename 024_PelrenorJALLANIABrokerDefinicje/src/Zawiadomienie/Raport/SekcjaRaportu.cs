using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport
{
    /// <summary>
    /// Sekcja raportu
    /// </summary>
    [KnownType(typeof(Komunikat))]
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.raport")]
    public class SekcjaRaportu
    {
        /// <summary>
        /// Nazwa sekcji raportu
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Nazwa { get; set; }

        /// <summary>
        /// Lista komunikatów w sekcji raportu
        /// </summary>
        [DataMember(IsRequired = true)]
        public Komunikat[] ListaKomunikatow { get; set; }
    }
}
