/*
 * Carries a session, one DCRobotyGeod object and a large set of typed collections across a data
 * contract serialization boundary as a single object. Every member is a private field behind a
 * [DataMember] property. Each getter returns the stored reference, and each setter replaces it
 * without any check, so callers fill and read the collections in place. The constructor gives
 * every collection an empty List<T> and creates the DCRobotyGeod object, leaving only the session
 * null. No member reads or updates another, so the class keeps no consistency between lists and
 * leaves that to whoever fills them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych
{
    /// <summary>
    /// [DataContract] means only members marked [DataMember] are serialized. None of them sets Name
    /// or Order, so each wire name is the property name and members are written in alphabetical
    /// order. Renaming a property therefore changes the contract seen by the other side of the
    /// exchange.
    /// </summary>
    [DataContract]
    public class DcObiektyZgloszenia
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes, so this body does
        /// not run on the receiving side. There, any collection missing from the payload stays null
        /// rather than empty. Only instances built with new get the empty lists, so readers of a
        /// deserialized object should allow for null in every member.
        /// </summary>
        public DcObiektyZgloszenia()
        {
            // Each collection starts as an empty List<T>, so code that builds a new instance can
            // call Add on any member without a null check. The order of these assignments has no
            // effect, because none of them depends on another.
            _adresy = new List<DCAdres>();
            _arkusze = new List<DCArkusz>();
            _budynki = new List<DCBudynek>();
            _dblJednRej = new List<DCDblJednRej>();
            _dokumenty = new List<DCDokument>();
            _dzialkaPunkty = new List<DCDzialkaPunkt>();
            _dzialki = new List<DCDzialka>();
            _dzialkiBudynki = new List<DCDzialkaBudynek>();
            _gminy = new List<DCGmina>();
            _granice = new List<DCGranica>();
            _jednostkiRejestrowe = new List<DCJednRej>();
            _klasoUzytki = new List<DCKlasouzytNaDz>();
            _konturyKlasyfikacyjne = new List<DCKonturKL>();
            _lokale = new List<DCLokal>();
            _lokalePomPrzyn = new List<DCLokalPomPrzyn>();
            _miejscowosci = new List<DCMiejscowosc>();
            _obiektyAdresy = new List<DCObiektAdres>();
            _obiektyDokumenty = new List<DCObiektDokument>();
            _obiektyZakresuZgloszenia = new List<DCRobotaGeodObiekty>();
            _obreby = new List<DCObreb>();
            _obszary = new List<DcObszar>();
            _parametryGminy = new List<DCParametrGminy>();
            _parametryObrebow = new List<DCParametrObrebu>();
            _parametryPowiatu = new List<DCParametrPowiatu>();
            _parametrySystemu = new List<DCParametrSystemu>();
            _powiaty = new List<DCPowiat>();
            _punkty = new List<DCPunkt>();
            _punktyAdresowe = new List<DcEtykieta>();
            // This list has the same element type, DcEtykieta, as _punktyAdresowe but is a
            // separate List. An item added to one does not appear in the other.
            _NazwyUlic = new List<DcEtykieta>();
            _punktyGraniczne = new List<DCPunktGR>();
            _redakcja = new List<DCRedakcja>();
            _redakcjaTekst = new List<DCRedakcjaTekst>();
            _rejonyStatystyczne = new List<DCRejonStat>();
            _RezerwacjeNumerowBudynkow = new List<DCRezerwNrBud>();
            _RezerwacjeNumerowDzialek = new List<DCRezerwNrDzialek>();
            _RezerwacjeNumerowJednRej = new List<DCRezerwNrJednRej>();
            _RezerwacjeNumerowPunktowGr = new List<DCRezerwnrPktGr>();
            _SlownikOznKlasoUzytkow = new List<DCSlownikOznKlasoUzytkow>();
            _SlownikOznKonturowKlasyfikacyjnych = new List<DCSlownikOznKonturowKlasyfikacyjnych>();
            _SlownikOznUzytkowGruntowych = new List<DCSlownikOznUzytkowGruntowych>();
            _ulice = new List<DCUlica>();
            _uzytkiGruntowe = new List<DCKonturUZ>();
            _wartosciDomyslneParametowGminy = new List<DCParametrGminyType>();
            _wartosciDomyslneParametowObrebow = new List<DCParametrObrebuType>();
            _wartosciDomyslneParametowPowiatu = new List<DCParametrPowiatuType>();
            _wartosciDomyslneParametowSystemu = new List<DCParametrSystemuType>();
            _wojewodztwa = new List<DCWojewodztwo>();
            // The DCRobotyGeod object is created here as well, so a freshly built instance never
            // has a null ZgloszeniePracyGeodezyjnej. Session, by contrast, is left null until
            // someone assigns it.
            _zgloszeniePracyGeodezyjnej = new DCRobotyGeod();
            // The two pair lists are separate objects. Filling one never fills or changes the
            // other.
            _pochodzenieDzialekStaryNowy = new List<KeyValuePair<long, long>>();
            _pochodzenieDzialekNowyStary = new List<KeyValuePair<long, long>>();
        }
 
        #region obiekty składowe

        /// <summary>
        /// This is the only member the constructor leaves null. It is serialized together with the
        /// data whenever it has been set.
        /// </summary>
        private UserSession _UserSession;
        [DataMember]
        public UserSession Session
        {
            get { return _UserSession; }
            set { _UserSession = value; }
        }

        private DCRobotyGeod _zgloszeniePracyGeodezyjnej;
        /// <summary>
        /// The setter replaces the reference outright. Assigning null is accepted, and no new
        /// DCRobotyGeod is substituted in its place.
        /// </summary>
        [DataMember]
        public DCRobotyGeod ZgloszeniePracyGeodezyjnej
        {
            get { return _zgloszeniePracyGeodezyjnej; }
            set { _zgloszeniePracyGeodezyjnej = value; }
        }

        /// <summary>
        /// Like every collection member below, this field is typed as ICollection&lt;T&gt; rather
        /// than List&lt;T&gt;, so a caller may assign any implementation. The getter hands back
        /// that same live reference, which lets callers add or remove items without going through
        /// this class.
        /// </summary>
        private ICollection<DCRobotaGeodObiekty> _obiektyZakresuZgloszenia;
        [DataMember]
        public ICollection<DCRobotaGeodObiekty> ObiektyZakresuZgloszenia
        {
            get { return _obiektyZakresuZgloszenia; }
            set { _obiektyZakresuZgloszenia = value; }
        }

        private ICollection<DCDzialka> _dzialki;
        /// <summary>
        /// Nothing here checks for duplicates. Two DCDzialka entries describing the same parcel can
        /// both be stored, because the default List&lt;T&gt; accepts repeated items.
        /// </summary>
        [DataMember]
        public ICollection<DCDzialka> Dzialki
        {
            get { return _dzialki; }
            set { _dzialki = value; }
        }

        private ICollection<DCKlasouzytNaDz> _klasoUzytki;
        [DataMember]
        public ICollection<DCKlasouzytNaDz> KlasoUzytki
        {
            get { return _klasoUzytki; }
            set { _klasoUzytki = value; }
        }

        private ICollection<DCBudynek> _budynki;
        [DataMember]
        public ICollection<DCBudynek> Budynki
        {
            get { return _budynki; }
            set { _budynki = value; }
        }

        private ICollection<DCLokal> _lokale;
        [DataMember]
        public ICollection<DCLokal> Lokale
        {
            get { return _lokale; }
            set { _lokale = value; }
        }

        private ICollection<DCLokalPomPrzyn> _lokalePomPrzyn;
        [DataMember]
        public ICollection<DCLokalPomPrzyn> LokalePomPrzyn
        {
            get { return _lokalePomPrzyn; }
            set { _lokalePomPrzyn = value; }
        }

        private ICollection<DCJednRej> _jednostkiRejestrowe;
        [DataMember]
        public ICollection<DCJednRej> JednostkiRejestrowe
        {
            get { return _jednostkiRejestrowe; }
            set { _jednostkiRejestrowe = value; }
        }

        private ICollection<DCDblJednRej> _dblJednRej;
        [DataMember]
        public ICollection<DCDblJednRej> DblJednRej
        {
            get { return _dblJednRej; }
            set { _dblJednRej = value; }
        }

        private ICollection<DCDzialkaBudynek> _dzialkiBudynki;
        /// <summary>
        /// DzialkiBudynki is filled separately from Dzialki and Budynki. Adding an entry here
        /// neither adds nor checks anything in those two lists.
        /// </summary>
        [DataMember]
        public ICollection<DCDzialkaBudynek> DzialkiBudynki
        {
            get { return _dzialkiBudynki; }
            set { _dzialkiBudynki = value; }
        }

        private ICollection<DCPowiat> _powiaty;
        [DataMember]
        public ICollection<DCPowiat> Powiaty
        {
            get { return _powiaty; }
            set { _powiaty = value; }
        }

        private ICollection<DCGmina> _gminy;
        [DataMember]
        public ICollection<DCGmina> Gminy
        {
            get { return _gminy; }
            set { _gminy = value; }
        }

        private ICollection<DCObreb> _obreby;
        [DataMember]
        public ICollection<DCObreb> Obreby
        {
            get { return _obreby; }
            set { _obreby = value; }
        }

        private ICollection<DCArkusz> _arkusze;
        [DataMember]
        public ICollection<DCArkusz> Arkusze
        {
            get { return _arkusze; }
            set { _arkusze = value; }
        }

        private ICollection<DCWojewodztwo> _wojewodztwa;
        [DataMember]
        public ICollection<DCWojewodztwo> Wojewodztwa
        {
            get { return _wojewodztwa; }
            set { _wojewodztwa = value; }
        }

        private ICollection<DCKonturKL> _konturyKlasyfikacyjne;
        [DataMember]
        public ICollection<DCKonturKL> KonturyKlasyfikacyjne
        {
            get { return _konturyKlasyfikacyjne; }
            set { _konturyKlasyfikacyjne = value; }
        }

        private ICollection<DCKonturUZ> _uzytkiGruntowe;
        [DataMember]
        public ICollection<DCKonturUZ> UzytkiGruntowe
        {
            get { return _uzytkiGruntowe; }
            set { _uzytkiGruntowe = value; }
        }

        private ICollection<DCPunktGR> _punktyGraniczne;
        [DataMember]
        public ICollection<DCPunktGR> PunktyGraniczne
        {
            get { return _punktyGraniczne; }
            set { _punktyGraniczne = value; }
        }

        private ICollection<DCDzialkaPunkt> _dzialkaPunkty;
        [DataMember]
        public ICollection<DCDzialkaPunkt> DzialkaPunkty
        {
            get { return _dzialkaPunkty; }
            set { _dzialkaPunkty = value; }
        }

        private ICollection<DCRedakcja> _redakcja;
        [DataMember]
        public ICollection<DCRedakcja> Redakcja
        {
            get { return _redakcja; }
            set { _redakcja = value; }
        }

        private ICollection<DCRedakcjaTekst> _redakcjaTekst;
        [DataMember]
        public ICollection<DCRedakcjaTekst> RedakcjaTekst
        {
            get { return _redakcjaTekst; }
            set { _redakcjaTekst = value; }
        }

        private ICollection<DCRejonStat> _rejonyStatystyczne;
        [DataMember]
        public ICollection<DCRejonStat> RejonyStatystyczne
        {
            get { return _rejonyStatystyczne; }
            set { _rejonyStatystyczne = value; }
        }

        private ICollection<DCPunkt> _punkty;
        [DataMember]
        public ICollection<DCPunkt> Punkty
        {
            get { return _punkty; }
            set { _punkty = value; }
        }

        private ICollection<DcObszar> _obszary;
        [DataMember]
        public ICollection<DcObszar> Obszary
        {
            get { return _obszary; }
            set { _obszary = value; }
        }

        private ICollection<DCGranica> _granice;
        [DataMember]
        public ICollection<DCGranica> Granice
        {
            get { return _granice; }
            set { _granice = value; }
        }

        private ICollection<DCDokument> _dokumenty;
        [DataMember]
        public ICollection<DCDokument> Dokumenty
        {
            get { return _dokumenty; }
            set { _dokumenty = value; }
        }

        private ICollection<DCObiektDokument> _obiektyDokumenty;
        /// <summary>
        /// ObiektyDokumenty is independent of Dokumenty. An entry can be added here whether or not
        /// a matching item is present in Dokumenty, and the reverse also holds.
        /// </summary>
        [DataMember]
        public ICollection<DCObiektDokument> ObiektyDokumenty
        {
            get { return _obiektyDokumenty; }
            set { _obiektyDokumenty = value; }
        }

        private ICollection<DCAdres> _adresy;
        [DataMember]
        public ICollection<DCAdres> Adresy
        {
            get { return _adresy; }
            set { _adresy = value; }
        }

        private ICollection<DCObiektAdres> _obiektyAdresy;
        /// <summary>
        /// The same holds for ObiektyAdresy and Adresy: the class stores both as plain lists and
        /// never checks one against the other.
        /// </summary>
        [DataMember]
        public ICollection<DCObiektAdres> ObiektyAdresy
        {
            get { return _obiektyAdresy; }
            set { _obiektyAdresy = value; }
        }

        private ICollection<DcEtykieta> _punktyAdresowe;
        [DataMember]
        public ICollection<DcEtykieta> PunktyAdresowe
        {
            get { return _punktyAdresowe; }
            set { _punktyAdresowe = value; }
        }

        private ICollection<DcEtykieta> _NazwyUlic;
        [DataMember]
        public ICollection<DcEtykieta> NazwyUlic
        {
            get { return _NazwyUlic; }
            set { _NazwyUlic = value; }
        }

        private ICollection<DCMiejscowosc> _miejscowosci;
        [DataMember]
        public ICollection<DCMiejscowosc> Miejscowosci
        {
            get { return _miejscowosci; }
            set { _miejscowosci = value; }
        }

        private ICollection<DCUlica> _ulice;
        [DataMember]
        public ICollection<DCUlica> Ulice
        {
            get { return _ulice; }
            set { _ulice = value; }
        }

        private ICollection<DCParametrPowiatu> _parametryPowiatu;
        /// <summary>
        /// Each Parametr list here sits beside a WartosciDomyslneParametow list of the matching
        /// Type element. The class keeps no link between the two, so pairing them up is left to the
        /// code that reads them.
        /// </summary>
        [DataMember]
        public ICollection<DCParametrPowiatu> ParametryPowiatu
        {
            get { return _parametryPowiatu; }
            set { _parametryPowiatu = value; }
        }

        private ICollection<DCParametrPowiatuType> _wartosciDomyslneParametowPowiatu;
        [DataMember]
        public ICollection<DCParametrPowiatuType> WartosciDomyslneParametowPowiatu
        {
            get { return _wartosciDomyslneParametowPowiatu; }
            set { _wartosciDomyslneParametowPowiatu = value; }
        }

        private ICollection<DCParametrGminy> _parametryGminy;
        [DataMember]
        public ICollection<DCParametrGminy> ParametryGminy
        {
            get { return _parametryGminy; }
            set { _parametryGminy = value; }
        }

        private ICollection<DCParametrGminyType> _wartosciDomyslneParametowGminy;
        [DataMember]
        public ICollection<DCParametrGminyType> WartosciDomyslneParametowGminy
        {
            get { return _wartosciDomyslneParametowGminy; }
            set { _wartosciDomyslneParametowGminy = value; }
        }

        private ICollection<DCParametrObrebu> _parametryObrebow;
        [DataMember]
        public ICollection<DCParametrObrebu> ParametryObrebow
        {
            get { return _parametryObrebow; }
            set { _parametryObrebow = value; }
        }

        private ICollection<DCParametrObrebuType> _wartosciDomyslneParametowObrebow;
        [DataMember]
        public ICollection<DCParametrObrebuType> WartosciDomyslneParametowObrebow
        {
            get { return _wartosciDomyslneParametowObrebow; }
            set { _wartosciDomyslneParametowObrebow = value; }
        }

        private ICollection<DCParametrSystemu> _parametrySystemu;
        [DataMember]
        public ICollection<DCParametrSystemu> ParametrySystemu
        {
            get { return _parametrySystemu; }
            set { _parametrySystemu = value; }
        }

        private ICollection<DCParametrSystemuType> _wartosciDomyslneParametowSystemu;
        [DataMember]
        public ICollection<DCParametrSystemuType> WartosciDomyslneParametowSystemu
        {
            get { return _wartosciDomyslneParametowSystemu; }
            set { _wartosciDomyslneParametowSystemu = value; }
        }

        private ICollection<DCRezerwNrBud> _RezerwacjeNumerowBudynkow;
        /// <summary>
        /// The four reservation lists are plain collections as well. Adding to them does not touch
        /// Budynki, Dzialki, PunktyGraniczne or JednostkiRejestrowe, and the class does not check
        /// them against those lists.
        /// </summary>
        [DataMember]
        public ICollection<DCRezerwNrBud> RezerwacjeNumerowBudynkow
        {
            get { return _RezerwacjeNumerowBudynkow; }
            set { _RezerwacjeNumerowBudynkow = value; }
        }

        private ICollection<DCRezerwNrDzialek> _RezerwacjeNumerowDzialek;
        [DataMember]
        public ICollection<DCRezerwNrDzialek> RezerwacjeNumerowDzialek
        {
            get { return _RezerwacjeNumerowDzialek; }
            set { _RezerwacjeNumerowDzialek = value; }
        }

        private ICollection<DCRezerwnrPktGr> _RezerwacjeNumerowPunktowGr;
        [DataMember]
        public ICollection<DCRezerwnrPktGr> RezerwacjeNumerowPunktowGr
        {
            get { return _RezerwacjeNumerowPunktowGr; }
            set { _RezerwacjeNumerowPunktowGr = value; }
        }

        private ICollection<DCRezerwNrJednRej> _RezerwacjeNumerowJednRej;
        [DataMember]
        public ICollection<DCRezerwNrJednRej> RezerwacjeNumerowJednRej
        {
            get { return _RezerwacjeNumerowJednRej; }
            set { _RezerwacjeNumerowJednRej = value; }
        }

        private ICollection<DCSlownikOznKlasoUzytkow> _SlownikOznKlasoUzytkow;
        /// <summary>
        /// The three Slownik lists are stored apart from KlasoUzytki, KonturyKlasyfikacyjne and
        /// UzytkiGruntowe. An empty dictionary list is accepted even when those lists have items.
        /// </summary>
        [DataMember]
        public ICollection<DCSlownikOznKlasoUzytkow> SlownikOznKlasoUzytkow
        {
            get { return _SlownikOznKlasoUzytkow; }
            set { _SlownikOznKlasoUzytkow = value; }
        }

        private ICollection<DCSlownikOznKonturowKlasyfikacyjnych> _SlownikOznKonturowKlasyfikacyjnych;
        [DataMember]
        public ICollection<DCSlownikOznKonturowKlasyfikacyjnych> SlownikOznKonturowKlasyfikacyjnych
        {
            get { return _SlownikOznKonturowKlasyfikacyjnych; }
            set { _SlownikOznKonturowKlasyfikacyjnych = value; }
        }

        private ICollection<DCSlownikOznUzytkowGruntowych> _SlownikOznUzytkowGruntowych;
        [DataMember]
        public ICollection<DCSlownikOznUzytkowGruntowych> SlownikOznUzytkowGruntowych
        {
            get { return _SlownikOznUzytkowGruntowych; }
            set { _SlownikOznUzytkowGruntowych = value; }
        }

        private ICollection<KeyValuePair<long,long>> _pochodzenieDzialekNowyStary;
        /// <summary>
        /// The pairs are kept in a list, not a dictionary, so one key may appear several times with
        /// different values. For example, (10, 21) and (10, 22) can both be stored, and a repeated
        /// identical pair is not rejected either.
        /// </summary>
        [DataMember]
        public ICollection<KeyValuePair<long, long>> PochodzenieDzialekNowyStary
        {
            get { return _pochodzenieDzialekNowyStary; }
            set { _pochodzenieDzialekNowyStary = value; }
        }

        private ICollection<KeyValuePair<long, long>> _pochodzenieDzialekStaryNowy;
        /// <summary>
        /// This list is stored apart from PochodzenieDzialekNowyStary, and neither is built from
        /// the other by swapping keys and values. If both are filled, keeping them mirrored (such
        /// as (21, 10) here for (10, 21) there) is up to the code that fills them.
        /// </summary>
        [DataMember]
        public ICollection<KeyValuePair<long, long>> PochodzenieDzialekStaryNowy
        {
            get { return _pochodzenieDzialekStaryNowy; }
            set { _pochodzenieDzialekStaryNowy = value; }
        }

        #endregion
    }
}
