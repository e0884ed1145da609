/*
 * A serializable set of search criteria in which every nullable member can be left null to mean
 * "no filter on this value", while Start and Limit are plain longs.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty
{
    [DataContract]
    public class KryteriaWyszukiwaniaZlecen
    {
        [DataMember]
        public ERaportBrabedex? TypRaportu { get; set; }

        [DataMember]
        public String NazwaUzytkownika { get; set; }

        [DataMember]
        public DateTime? DataZleceniaOd { get; set; }

        [DataMember]
        public DateTime? DataZleceniaDo { get; set; }


        [DataMember]
        public Int64? IdWojewodztwa { get; set; }

        [DataMember]
        public Int64? IdPowiatu { get; set; }

        [DataMember]
        public Int64? IdGminy { get; set; }

        [DataMember]
        public Int64? IdJednostkiEwidencyjnej { get; set; }

        [DataMember]
        public Int64? IdKraju { get; set; }

        [DataMember]
        public EPStatusZlecenia? StatusZlecenia { get; set; }

        /// <summary>
        /// Not nullable, so when the element is omitted it arrives as 0 and a reader cannot tell an
        /// unsent value from zero.
        /// </summary>
        [DataMember]
        public long Start { get; set; }

        [DataMember]
        public long Limit { get; set; }




        [DataMember]
        public Int64? IdZlecenia { get; set; }

        /// <summary>
        /// Field and Dir are free strings with no validation here; whatever the client sends
        /// reaches the consumer unchanged.
        /// </summary>
        [DataMember]
        public String Field { get; set; }
        [DataMember]
        public String Dir { get; set; }

    }
}
