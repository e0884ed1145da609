using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu
{
    /// <summary>
    /// Reprezentuje operację przeprowadzoną na danych osob fizycznych 
    /// </summary>
    [DataContract]
    public class OperacjaNaDanychOsobowych
    {
        /// <summary>
        /// Identyfikator obiektu na jakim przeprowadzono operację
        /// </summary>
        [DataMember]
        public long IdOsobyFiz { get; set; }

        /// <summary>
        /// Rodzaj przeprowadzonej operacji
        /// </summary>
        [DataMember]
        public EMRodzajOperacjiNaDanychOsobowych Rodzaj { get; set; }
    }
}
