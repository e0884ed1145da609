/*
 * Data contract with two string criteria, Ulica and NrDomu, plus sort, element-count and sub-query
 * members, all [DataMember] auto-properties with no logic. Every member other than the two bools
 * can be left null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    /// <summary>
    /// Parametry zapytania o punkty adresowe
    /// </summary>
    [DataContract]
    public class QueryParamsPunktyAdr
    {
        [DataMember]public string Ulica { get; set; }
        [DataMember]public string NrDomu { get; set; }

        [DataMember]public string PoleSortowania { get; set; }
        [DataMember]public string KierunekSortowania { get; set; }

        [DataMember]public int? ElementyOd { get; set; }
        [DataMember]public int? LiczbaElementow { get; set; }


        [DataMember]public IList<long> IdDodatkowychWynikowWyszukiwania { get; set; }
        [DataMember]public long? NumerPodzapytaniaIn { get; set; }
        [DataMember]public long? NumerPodzapytaniaNotIn { get; set; }

        /// <summary>
        /// Plain bools default to false and, unlike the other members, cannot be left null.
        /// </summary>
        [DataMember]public bool SkorowidzUlic { get; set; }
        [DataMember]public bool SkorowidzAdresow { get; set; }

        [DataMember]public long? NumerPodzapytaniaOstatecznyWynik { get; set; }
    }
}
