/*
 * Data contract of query criteria built only from [DataMember] auto-properties, so it holds values
 * and runs no logic. Every member is nullable, a string or a list, so each defaults to null when
 * not sent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    /// <summary>
    /// Parametry zapytania o klasoużytki na działce
    /// </summary>
    [DataContract]
    public class QueryParamsKlasoUzytNaDz
    {
        [DataMember]public long? IdPowiatu { get; set; }
        [DataMember]public long? IdGminy { get; set; }
        [DataMember]public long? IdObrebu { get; set; }
        [DataMember]public long? IdArkusza { get; set; }

        [DataMember]public string NrDzialki { get; set; }

        [DataMember]public string OnzKlasoUzytku { get; set; }
        [DataMember]public string PoleSortowania { get; set; }
        [DataMember]public string KierunekSortowania { get; set; }

        /// <summary>
        /// ElementyOd and LiczbaElementow are int?, so either may be null independently of the
        /// other.
        /// </summary>
        [DataMember]public int? ElementyOd { get; set; }
        [DataMember]public int? LiczbaElementow { get; set; }

        /// <summary>
        /// The list has no initializer, so it is null unless a caller assigns one.
        /// </summary>
        [DataMember]public IList<long> IdDodatkowychWynikowWyszukiwania { get; set; }
        [DataMember]public long? NumerPodzapytaniaIn { get; set; }
        [DataMember]public long? NumerPodzapytaniaNotIn { get; set; }
        [DataMember]public long? NumerPodzapytaniaOstatecznyWynik { get; set; }
    }
}
