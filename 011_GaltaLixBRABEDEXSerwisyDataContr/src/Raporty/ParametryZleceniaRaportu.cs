/*
 * ParametryZleceniaRaportu carries the parameter array, an InformacjaOUdostepnianiuDanych, and an
 * object selection in ObiektyRaportu.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty {

    using System.Runtime.Serialization;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry;
    using ParametrBase = Parametry.ParametrBase;


    /// <summary>
    /// Array elements are typed as ParametrBase, so each one is serialized with its concrete type
    /// from the KnownType list on ParametrBase.
    /// </summary>
    [DataContract]
    public class ParametryZleceniaRaportu {

        /// <summary>
        /// Parametry raportu
        /// </summary>
        [DataMember]
        public ParametrBase[] ParametryRaportu { get; set; }

        /// <summary>
        /// Informacja o udostępnianiu danych osobowych do raportu
        /// </summary>
        [DataMember]
        public InformacjaOUdostepnianiuDanych InformacjaOUdostepnianiuDanych { get; set; }

        [DataMember]
                public GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow.DCObjectSelectionBase ObiektyRaportu { get; set; }
    }
}
