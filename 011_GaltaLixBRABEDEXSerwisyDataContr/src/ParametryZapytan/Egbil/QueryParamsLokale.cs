/*
 * Data contract of query criteria made of [DataMember] auto-properties with no constructor or
 * logic. Most members are nullable ids, strings or decimals, but the plain bool flags such as
 * SkorowidzUlic, CzyZapytaniePodmiotowe and TylkoMalzenstwa cannot be null and default to false.
 * The members from CzyZapytaniePodmiotowe onward form a second group whose address strings carry a
 * Podm suffix, kept apart from Miejscowosc, Ulica, NrDomu and NrLokalu above.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    /// <summary>
    /// Parametry zapytania o lokale
    /// </summary>
    [DataContract]
    public class QueryParamsLokale
    {
        [DataMember]public long? IdWojewodztwa { get; set; }
        [DataMember]public long? IdPowiatu { get; set; }
        /// <summary>
        /// IdGminyS and IdGminy are separate long? members; setting one does not set the other.
        /// </summary>
        [DataMember]public long? IdGminyS { get; set; }
        [DataMember]public long? IdGminy { get; set; }
        [DataMember]public long? IdObrebu { get; set; }
        [DataMember]public long? IdArkusza { get; set; }

        [DataMember]public long? IdFunUzyt { get; set; }

        [DataMember]public long? NrKondygnacji { get; set; }
        [DataMember]public long? LiczbaIzb { get; set; }

        [DataMember]public string KW { get; set; }

        [DataMember]public string NrDzialki { get; set; }
        [DataMember]public string NrBudynku { get; set; }
        [DataMember]public string Identyfikator { get; set; }
        [DataMember]public string NrJednRej { get; set; }
        [DataMember]public ERodzJednRej? RodzajJednRej { get; set; }
        [DataMember]public string Miejscowosc { get; set; }
        [DataMember]public string Ulica { get; set; }
        [DataMember]public string NrDomu { get; set; }
        [DataMember]public string NrLokalu { get; set; }
        /// <summary>
        /// PowOd and PowDo are decimal? and set independently; nothing here checks one against the
        /// other.
        /// </summary>
        [DataMember]public decimal? PowOd { get; set; }
        [DataMember]public decimal? PowDo { get; set; }
        [DataMember]public string PoleSortowania { get; set; }
        [DataMember]public string KierunekSortowania { get; set; }

        [DataMember]public int? ElementyOd { get; set; }
        [DataMember]public int? LiczbaElementow { get; set; }

        /// <summary>
        /// The list starts null, since there is no initializer or constructor to create it.
        /// </summary>
        [DataMember]public IList<long> IdDodatkowychWynikowWyszukiwania { get; set; }
        [DataMember]public long? NumerPodzapytaniaIn { get; set; }
        [DataMember]public long? NumerPodzapytaniaNotIn { get; set; }
        /// <summary>
        /// Plain bool, not bool?, so a false value cannot be told apart from a flag that was never
        /// sent.
        /// </summary>
        [DataMember]public bool SkorowidzUlic { get; set; }
        [DataMember]public bool SkorowidzAdresow { get; set; }

        [DataMember]public long? NumerPodzapytaniaOstatecznyWynik { get; set; }
	
	//----Podmiot-----///////
	[DataMember]public bool CzyZapytaniePodmiotowe { get; set; }
	
        /// <summary>
        /// TylkoMalzenstwa and ZMalzenstwem are plain auto-property bools with no initializer, so
        /// both start false, unlike QueryParamsPodmioty where ZMalzenstwem starts true.
        /// </summary>
        [DataMember]public bool TylkoMalzenstwa { get; set; }
        [DataMember]public bool ZMalzenstwem { get; set; }

        [DataMember]public bool TylkoPodmGrup { get; set; }
        [DataMember]public bool ZPodmGrupowym { get; set; }

        /// <summary>
        /// Nullable here, while QueryParamsPodmioty declares RodzajPodmiotu as a non-nullable
        /// EKlasaObiektu that starts as OsobaFizyczna.
        /// </summary>
        [DataMember]public EKlasaObiektu? RodzajPodmiotu { get; set; }

        [DataMember]public string Nazwisko { get; set; }
        [DataMember]public string DrugiCzlonNazwiska { get; set; }
        [DataMember]public string Nazwa { get; set; }
        [DataMember]public string NazwaSkrocona { get; set; }
        [DataMember]public string PeselRegon { get; set; }
        [DataMember]public string Nip { get; set; }
        [DataMember]public string Imie { get; set; }
        [DataMember]public string ImieDrugie { get; set; }
        [DataMember]public string ImieOjca { get; set; }
        [DataMember]public string ImieMatki { get; set; }
        [DataMember]public long? StatusOsobyId { get; set; }
	
		[DataMember]public string MiejscowoscPodm { get; set; }
		[DataMember]public string UlicaPodm { get; set; }
       	[DataMember]public string NrDomuPodm { get; set; }
		[DataMember]public string NrLokPodm { get; set; }
    }
}
