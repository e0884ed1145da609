/*
 * WynikZlecenia carries a nullable IdentyfikatorZlecenia, a LinkDoRaportu string and two lists of
 * long ids.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty {

    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class WynikZlecenia {
        /// <summary>
        /// Id wygenerowanego raportu
        /// </summary>
        [DataMember]
        public long? IdentyfikatorZlecenia { get; set; }
       
        [DataMember]
        public string LinkDoRaportu { get; set; }

        /// <summary>
        /// These auto-properties have no initializer, so both lists are null unless set.
        /// </summary>
        [DataMember]
        public List<long> ListaIdDanychOsobowych { get; set; }
        [DataMember]
        public List<long> ListaIdentyfikatorowZlecenia { get; set; }
    }
}
