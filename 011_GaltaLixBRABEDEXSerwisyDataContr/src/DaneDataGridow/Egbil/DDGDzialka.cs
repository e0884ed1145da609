/*
 * Carries one row of the parcel grid as a data contract made only of auto-properties marked
 * [DataMember], so DataContractSerializer reads and writes each value by property name and no
 * logic runs on get or set. It derives from DDGObiektZProstymKlonowaniem, overrides its
 * KlasaObiektu, and defines no Clone of its own. It adds flat values, two Geometry properties and
 * the three IIP properties that IIdentyfikatorIIP requires. Nothing checks that related values
 * agree, so callers fill and read them as a set.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Widok działek
    /// </summary>
    [DataContract]
    public class DDGDzialka : DDGObiektZProstymKlonowaniem, DataContracts.DaneDataGridow.Wspolne.IObiektGraficzny, 
        DataContracts.DaneDataGridow.Wspolne.IIdentyfikatorIIP
    {
        /// <summary>
        /// No DataMember here sets Name, so each serialized element is named after its property;
        /// renaming a property changes the contract that clients see.
        /// </summary>
        [DataMember]
        public String InneDokOkrPrawa { get; set; }
        [DataMember]
        public String InformacjeDodatkowe { get; set; }
        /// <summary>
        /// Both bounds are nullable and the class never compares them, so either may be absent and
        /// WaznoscOd is not held to be earlier than WaznoscDo.
        /// </summary>
        [DataMember]
        public DateTime? WaznoscOd { get; set; }
        [DataMember]
        public DateTime? WaznoscDo { get; set; }

        [DataMember]
        public String KodTerytJednEwid { get; set; }
        [DataMember]
        public String NazwaJednEwid { get; set; }

        #region IIdentyfikatorIIP Members

        /// <summary>
        /// These three properties satisfy IIdentyfikatorIIP; IIPWersjaId is a DateTimeOffset?, so
        /// its offset travels with the value.
        /// </summary>
        [DataMember]
        public string IIPPrzestrzenNazw { get; set; }
        [DataMember]
        public string IIPLokalnyId { get; set; }
        [DataMember]
        public DateTimeOffset? IIPWersjaId { get; set; }

        #endregion

        /// <summary>
        /// The getter ignores all instance state and always yields EKlasaObiektu.Dzialka.
        /// </summary>
        [DataMember]
        public override EKlasaObiektu KlasaObiektu { get { return EKlasaObiektu.Dzialka; } }
        [DataMember]
        public String NazwaObrebu { get; set; }
        [DataMember]
        public String KodObrebu { get; set; }
        [DataMember]
        public String NrArkusza { get; set; }
        /// <summary>
        /// IdGminy, NazwaGminy and KodTerytGminy are stored separately and none is derived from
        /// another, so a caller that changes one must keep the others in step.
        /// </summary>
        [DataMember]
        public long? IdGminy { get; set; }
        [DataMember]
        public String NazwaGminy { get; set; }
        [DataMember]
        public String KodTerytGminy { get; set; }
        /// <summary>
        /// NrJednRej and RodzajJednRej fit the arguments of
        /// DDGJednostkaRejestrowa.PodajTekstJednRej, where Gruntow with 5 gives "G5". NrJedRejPelny
        /// is an independent string, and this class never computes it from those two values.
        /// </summary>
        [DataMember]
        public long? NrJednRej { get; set; }
        [DataMember]
        public long? IdJednRej { get; set; }
        [DataMember]
        public ERodzJednRej? RodzajJednRej { get; set; }
        [DataMember]
        public String NrJedRejPelny { get; set; }
        [DataMember]
        public string NrDzialki { get; set; }
        [DataMember]
        public bool? DaneNiekompletne { get; set; }
        /// <summary>
        /// NrDzialkiLicznik and NrDzialkiMianownik are kept apart from the NrDzialki string; no
        /// code here splits or joins them.
        /// </summary>
        [DataMember]
        public long? NrDzialkiLicznik { get; set; }
        [DataMember]
        public long? NrDzialkiMianownik { get; set; }
        [DataMember]
        public long? IdObrebu { get; set; }
        [DataMember]
        public long? IdInstancjiJednRej { get; set; }
        [DataMember]
        public long? IloscBudynkow { get; set; }
        [DataMember]
        public long? IloscLokali { get; set; }
        [DataMember]
        public long? IloscUwag { get; set; }
        [DataMember]
        public long? IloscUwagKrytycznych { get; set; }
        [DataMember]
        public long? DokladnoscPow { get; set; }
        [DataMember]
        public long? IdArkusza { get; set; }
        [DataMember]
        public long? ObrebBezGrafiki { get; set; }
        [DataMember]
        public string KW { get; set; }
        [DataMember]
        public string NrRejestruZabytkow { get; set; }
        [DataMember]
        public long? PowEwid { get; set; }
        [DataMember]
        public string Adres { get; set; }
        [DataMember]
        public string Identyfikator { get; set; }
        [DataMember]
        public string KodRejonuStatystycznego { get; set; }
        [DataMember]
        public long? Wartosc { get; set; }
        [DataMember]
        public DateTime? DataWyceny { get; set; }

        /// <summary>
        /// CzyDzialkaGlowna is an int? rather than a bool?, so any integer value round-trips
        /// unchanged.
        /// </summary>
        [DataMember]
        public int? CzyDzialkaGlowna { get; set; }
        [DataMember]
        public string OznaczeniaUzytkow { get; set; }
        [DataMember]
        public string PowierzchniaUzytkow { get; set; }
        /// <summary>
        /// DP and DPmax are decimal? while the areas above are long?; the class never compares them
        /// or relates them to PowEwid.
        /// </summary>
        [DataMember]
        public decimal? DP { get; set; }
        [DataMember]
        public decimal? DPmax { get; set; }
        /// <summary>
        /// Geometria and SrodekCiezkosci are separate references, and setting one never updates the
        /// other.
        /// </summary>
        [DataMember]
        public Pelrenor.Common.Spatial.Geometry.Geometry Geometria { get; set; }
        [DataMember]
        public EStatusKontroliPowierzchni? StatusKontroliPowierzchni { get; set; }
        [DataMember]
        public Pelrenor.Common.Spatial.Geometry.Geometry SrodekCiezkosci { get; set; }
        [DataMember]
        public String SystemZrodlowy { get; set; }
        [DataMember]
        public DateTime? DataImportu { get; set; }
        [DataMember]
        public String UkladWspolrzednychZrodlowy { get; set; }
        [DataMember]
        public String NazwaWojewodztwa { get; set; }
        [DataMember]
        public String NazwaPowiatu { get; set; }

        #region sygnalizacja o nieokreśloności i niekompletności
        /// <summary>
        /// The strings in this region sit beside the value properties but have no link to them in
        /// code, so clearing a value leaves these strings as they were.
        /// </summary>
        [DataMember]
        public String InneDokOkrPrawaNieokreslonosc { get; set; }
        [DataMember]
        public String WaznoscOdNieokreslonosc { get; set; }
        [DataMember]
        public String WaznoscDoNieokreslonosc { get; set; }

        [DataMember]
        public String WartoscNieokreslonosc { get; set; }
        [DataMember]
        public String RejestrZabytkowNieokreslonosc { get; set; }
        [DataMember]
        public String IdRejonuStatystycznegoNieokreslonosc { get; set; }
        [DataMember]
        public String DataWycenyNieokreslonosc { get; set; }
        [DataMember]
        public String KWNieokreslonosc { get; set; }
        /// <summary>
        /// ObjetaFormaOchronyPrzyrody is the only non-string member of this region; null, true and
        /// false serialize as three distinct states.
        /// </summary>
        [DataMember]
        public bool? ObjetaFormaOchronyPrzyrody { get; set; }
        [DataMember]
        public String ObjetaFormaOchronyPrzyrodyNieokreslonosc { get; set; }
        [DataMember]
        public String CzyCzescDzialki { get; set; }
        #endregion
    }
}
