using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie
{
    /// <summary>
    /// Paczka z zawiadomieniem
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public class PaczkaZawiadomienia
    {
        /// <summary>
        /// Plik ZIP z paczka XML 
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte[] PlikZip { get; set; }
    }
}
