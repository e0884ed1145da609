/*
 * QueryParamsPodobne carries person search fields as optional strings; each may be null and none
 * is checked here.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Sipd
{
    using System.Runtime.Serialization;

    [DataContract]
    public class QueryParamsPodobne
    {
        /// <summary>
        /// Stored as a string, so leading zeros are kept as sent.
        /// </summary>
        [DataMember]
        public string Pesel {get;set;}
        
        [DataMember]
        public string Imie { get; set; }

        [DataMember]
        public string ImieDrugie { get; set; }

        [DataMember]
        public string Nazwisko { get; set; }

        [DataMember]
        public string ImieOjca { get; set; }

        [DataMember]
        public string ImieMatki { get; set; }

        [DataMember]
        public string DokumentTozsamosci { get; set; }

        [DataMember]
        public string NazwaMiejscowosci { get; set; }
    }
}
