/*
 * Data contract of query criteria that, unlike the other query classes here, sets starting values:
 * RodzajPodmiotu starts as OsobaFizyczna, ZMalzenstwem and ZPodmGrupowym start true, and the
 * constructor creates an empty RodzajeInstytucji list. Those values hold only for objects created
 * with new; DataContractSerializer does not run constructors or field initializers, so a received
 * message yields false, the enum default or null for any of these members it omits.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    /// <summary>
    /// Parametry zapytania o podmioty
    /// </summary>
    [DataContract]
    public class QueryParamsPodmioty
    {
        #region Fields

        /// <summary>
        /// Backing fields exist only for the three members that need non-default starting values;
        /// the rest are auto-properties.
        /// </summary>
        private EKlasaObiektu _rodzajPodmiotu = EKlasaObiektu.OsobaFizyczna;
        private bool _zMalzenstwem = true;
        private bool _zPodmGrupowym = true;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Creating the list here lets callers add items at once without a null check; a
        /// deserialized instance gets what the message holds instead.
        /// </summary>
        public QueryParamsPodmioty()
        {
            RodzajeInstytucji = new List<ERodzajInstytucji>();
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Not nullable, so the contract always carries an EKlasaObiektu value.
        /// </summary>
        [DataMember]
        public EKlasaObiektu RodzajPodmiotu
        {
            get { return _rodzajPodmiotu; }
            set { _rodzajPodmiotu = value; }
        }

        [DataMember]public long? IdPowiatu { get; set; }
        [DataMember]public long? IdGminy { get; set; }
        [DataMember]public long? IdObrebu { get; set; }
        [DataMember]public long? IdArkusza { get; set; }

        [DataMember]public IList<ERodzajInstytucji> RodzajeInstytucji { get; set; }

        [DataMember]public string NazwaNazwisko { get; set; }
        [DataMember]public string NazwaSkrocona { get; set; }
        [DataMember]public string PeselRegon { get; set; }
        [DataMember]public string Nip { get; set; }
        [DataMember]public string Imie { get; set; }
        [DataMember]public string ImieDrugie { get; set; }
        [DataMember]public string ImieOjca { get; set; }
        [DataMember]public string ImieMatki { get; set; }
        [DataMember]public long? StatusOsobyId { get; set; }
        [DataMember]public string Miejscowosc { get; set; }
        [DataMember]public string Ulica { get; set; }
        [DataMember]public string NrDomu { get; set; }
        [DataMember]public string NrLok { get; set; }

        [DataMember]public bool TylkoMalzenstwa { get; set; }
        /// <summary>
        /// Returns its field, initialized to true, whereas TylkoMalzenstwa above is an
        /// auto-property that starts false.
        /// </summary>
        [DataMember]public bool ZMalzenstwem
        {
            get { return _zMalzenstwem; }
            set { _zMalzenstwem = value; }
        }

        [DataMember]public bool TylkoPodmGrup { get; set; }
        [DataMember]public bool ZPodmGrupowym
        {
            get { return _zPodmGrupowym; }
            set { _zPodmGrupowym = value; }
        }
        
        [DataMember]public int? LiczbaElementow { get; set; }
        [DataMember]public int? ElementyOd { get; set; }
        [DataMember]public string KierunekSortowania { get; set; }
        [DataMember]public IList<long> IdDodatkowychWynikowWyszukiwania { get; set; }
        [DataMember]public string PoleSortowania { get; set; }
        /// <summary>
        /// A single UzyjSkorowidza flag, where QueryParamsLokale and QueryParamsPunktyAdr have
        /// SkorowidzUlic and SkorowidzAdresow.
        /// </summary>
        [DataMember]public bool UzyjSkorowidza { get; set; }
        [DataMember]public long? NumerPodzapytaniaIn { get; set; }
        [DataMember]public long? NumerPodzapytaniaNotIn { get; set; }
        [DataMember]public long? NumerPodzapytaniaOstatecznyWynik { get; set; }

        #endregion
    }
}
