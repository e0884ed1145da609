/*
 * Holds the data of one building as a data contract: almost every member is an auto-property
 * marked [DataMember] that is stored and serialized as given, with no checks. Many values have a
 * companion ...Nieokreslonosc string. Three read-only members derive from the stored data:
 * KlasaObiektu is fixed at Budynek, RodzajJednRejInt gives the enum as a number, and JednRej
 * builds text from RodzajJednRej and NrJednRej through DDGJednostkaRejestrowa. Clone makes a new
 * instance by assigning members one by one, including identifiers and dates inherited from
 * DDGObiekt.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Pelrenor.Common.Spatial.Geometry;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    /// <summary>
    /// Budynek - informacje o budynku bez informacji budowlanych
    /// </summary>
    [DataContract]
    public class DDGBudynek : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
    {
        #region Pola

        #region Identyfikator Dodatki  w środku OGB
        /// <summary>
        /// The IIP members and NazwaObrebu are plain stored values that nothing here derives from
        /// KodObrebu, IdObrebu or the object ids, so whoever fills the object must set them.
        /// IIPWersjaId is a DateTimeOffset?, so it keeps its UTC offset as well as the instant.
        /// </summary>
        [DataMember]
        public string IIPPrzestrzenNazw
        {
            get;
            set;
        }
        [DataMember]
        public string IIPLokalnyId
        {
            get;
            set;
        }
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get;
            set;
        }

        [DataMember]
        public string NazwaObrebu
        {
            get;
            set;
        }
        #endregion Identyfikator Dodatki

        [DataMember]
        public string DodatkoweInfo { get; set; }

        /// <summary>
        /// From here on many values have a companion ...Nieokreslonosc string with the same stem,
        /// such as PowZabudowy and PowZabudowyNieokreslonosc. Each pair is set independently, and
        /// the companion is a string even when the value is a number or a date.
        /// </summary>
        [DataMember]
        public string StanUzytkowaniaBudynku { get; set; }
        [DataMember]
        public string StanUzytkowaniaBudynkuNieokreslonosc { get; set; }
        [DataMember]
        public string KodObrebu { get; set; }
        /// <summary>
        /// Ids such as IdObrebu, IdArkusza, IdGminy and IdJednRej are stored next to the codes and
        /// names they go with. Nothing ties them together, so an update has to change both sides.
        /// </summary>
        [DataMember]
        public long? IdObrebu { get; set; }
        [DataMember]
        public string NrArkusza { get; set; }
        [DataMember]
        public long? IdArkusza { get; set; }
        [DataMember]
        public long? IdGminy { get; set; }
        [DataMember]
        public string NazwaGminy { get; set; }
        [DataMember]
        public string KodTerytGminy { get; set; }
        [DataMember]
        public string NazwaJednEwid { get; set; }
        [DataMember]
        public string KodTerytJednEwid { get; set; }
        /// <summary>
        /// NrJednRej and the nullable enum RodzajJednRej are the two inputs of JednRej below, and
        /// RodzajJednRej is also the input of RodzajJednRejInt. Changing either value changes what
        /// those properties return.
        /// </summary>
        [DataMember]
        public long? NrJednRej { get; set; }
        [DataMember]
        public long? IdJednRej { get; set; }
        [DataMember]
        public long? IdInstancjiJednRej { get; set; }
        [DataMember]
        public ERodzJednRej? RodzajJednRej { get; set; }
        [DataMember]
        public string NrDzialkiGlownej { get; set; }
        [DataMember]
        public long? NrEwidBud { get; set; }
        /// <summary>
        /// Nullable: null means no value was given, which is different from false.
        /// </summary>
        [DataMember]
        public bool? DaneNiekompletne { get; set; }
        [DataMember]
        public string KW { get; set; }
        /// <summary>
        /// The address travels as one string here, not as a DDGAdres object. KW is likewise a
        /// single string, with KWNieokreslonosc as its companion further down.
        /// </summary>
        [DataMember]
        public string Adres { get; set; }
        [DataMember]
        public string Identyfikator { get; set; }

		#region Informacje budowlane
        [DataMember]
        public string FunkcjaUzytkowa { get; set; }
        [DataMember]
        public string FunkcjaUzytkowaNieokreslonosc { get; set; }
        [DataMember]
        public string MaterialScianZew { get; set; }
        [DataMember]
        public string MaterialScianZewNieokreslonosc { get; set; }
        [DataMember]
        public string StatusBudynku { get; set; }
        [DataMember]
        public string RodzajWgKst { get; set; }
        [DataMember]
        public string KlasaWgPkob { get; set; }
        [DataMember]
        public string KlasaWgPkobNieokreslonosc { get; set; }
        /// <summary>
        /// Areas are nullable doubles, so a missing area is null rather than 0. No member sums
        /// PowUzytLokWyod and PowUzytLokNieWyod into PowUzytkowaLokali; each area is stored as
        /// given.
        /// </summary>
        [DataMember]
        public double? PowUzytLokWyod { get; set; }

        [DataMember]
        public double? PowUzytLokNieWyod { get; set; }
        [DataMember]
        public double? PowUzytkowaLokali { get; set; }
        [DataMember]
        public double? PowZabudowy { get; set; }
        [DataMember]
        public string PowZabudowyNieokreslonosc { get; set; }
        [DataMember]
        public double? PowUzytkowa { get; set; }
        [DataMember]
        public long? LiczbaKondygnacjiNadziemnych { get; set; }
        [DataMember]
        public string LiczbaKondygnacjiNadziemnychNieokreslonosc { get; set; }
        [DataMember]
        public long? LiczbaKondygnacjiPodziemnych { get; set; }
        [DataMember]
        public string LiczbaKondygnacjiPodziemnychNieokreslonosc { get; set; }
        [DataMember]
        public long? LiczbaLokaliUjawnionych { get; set; }
        [DataMember]
        public string LiczbaLokaliUjawnionychNieokreslonosc { get; set; }
        [DataMember]
        public double? PowUzytkowaPrj { get; set; }
        [DataMember]
        public double? PowPomieszczenPrzynaleznych { get; set; }
        [DataMember]
        public DateTime? DataOddaniaDoUzytku { get; set; }
        [DataMember]
        public string DataOddaniaDoUzytkuNieokreslonosc { get; set; }
        /// <summary>
        /// RokBudowy and WiekBudowy are separate stored numbers. Neither is computed from the other
        /// or from DataOddaniaDoUzytku.
        /// </summary>
        [DataMember]
        public long? RokBudowy { get; set; }
        [DataMember]
        public string RokBudowyNieokreslonosc { get; set; }
        [DataMember]
        public long? WiekBudowy { get; set; }
        [DataMember]
        public string StopienPewnosciUstaleniaDatyBudowy { get; set; }
        [DataMember]
        public string StopienPewnosciUstaleniaDatyBudowyNieokreslonosc { get; set; }
        [DataMember]
        public long? RokPrzebudowy { get; set; }
        [DataMember]
        public long? WiekPrzebudowy { get; set; }
        [DataMember]
        public string ZakresPrzebudowy { get; set; }
        [DataMember]
        public string StopienPewnosciUstaleniaDatyPrzebudowy { get; set; }
        [DataMember]
        public DateTime? DataRozbiorki { get; set; }
        [DataMember]
        public string DataRozbiorkiNieokreslonosc { get; set; }
        [DataMember]
        public string PrzyczynaRozbiorki { get; set; }
        [DataMember]
        public string PrzyczynaRozbiorkiNieokreslonosc { get; set; }
        [DataMember]
        public string RejestrZabytkow { get; set; }
        [DataMember]
        public string RejestrZabytkowNieokreslonosc { get; set; }
        [DataMember]
        public long? Wartosc { get; set; }
        [DataMember]
        public string WartoscNieokreslonosc { get; set; }
        [DataMember]
        public DateTime? DataWyceny { get; set; }
        #endregion Informacje budowlane

        /// <summary>
        /// Geometria and SrodekCiezkosci share the Geometry type. Both are stored as given, and
        /// nothing here derives SrodekCiezkosci from Geometria.
        /// </summary>
        [DataMember]
        public Geometry Geometria { get; set; }

        [DataMember]
        public Geometry SrodekCiezkosci { get; set; }

        [DataMember]
        public string SystemZrodlowy { get; set; }
        [DataMember]
        public DateTime? DataImportu { get; set; }
        [DataMember]
        public string UkladWspolrzednychZrodlowy { get; set; }
        [DataMember]
        public string KWNieokreslonosc { get; set; }
        [DataMember]
        public string NazwaWojewodztwa { get; set; }
        [DataMember]
        public string NazwaPowiatu { get; set; }

        #endregion Pola

        /// <summary>
        /// Members after the Pola region are still [DataMember] and serialize exactly like those
        /// inside it. The regions only group the source.
        /// </summary>
        [DataMember]
        public int? LiczbaIzb { get; set; }
        [DataMember]
        public string LiczbaIzbNieokreslonosc { get; set; }

        /// <summary>
        /// A null array and an empty array are distinct values here. Clone gives the copy this same
        /// array instance, so changing an element through one object shows through the other.
        /// </summary>
        [DataMember]
        public string[] InneFunkcjeUzytkowe { get; set; }
        /// <summary>
        /// Plain bool, so it stays false until set, unlike the nullable DaneNiekompletne.
        /// </summary>
        [DataMember]
        public bool CzyInformacjeDodatkowe { get; set; }
        [DataMember]
        public string LiczbaLokaliNieokreslonosc { get; set; }
        /// <summary>
        /// LiczbaM1 through LiczbaM10 plus LiczbaMPonad10 form a fixed series of eleven nullable
        /// counts. Each is stored on its own, and none is summed into LiczbaLokaliUjawnionych or
        /// checked against it.
        /// </summary>
        [DataMember]
        public int? LiczbaM1 { get; set; }
        [DataMember]
        public int? LiczbaM2 { get; set; }
        [DataMember]
        public int? LiczbaM3 { get; set; }
        [DataMember]
        public int? LiczbaM4 { get; set; }
        [DataMember]
        public int? LiczbaM5 { get; set; }
        [DataMember]
        public int? LiczbaM6 { get; set; }
        [DataMember]
        public int? LiczbaM7 { get; set; }
        [DataMember]
        public int? LiczbaM8 { get; set; }
        [DataMember]
        public int? LiczbaM9 { get; set; }
        [DataMember]
        public int? LiczbaM10 { get; set; }
        [DataMember]
        public int? LiczbaMPonad10 { get; set; }

        #region ISkladnik members
        /// <summary>
        /// Returns the constant Budynek for every instance, whatever the field values.
        /// </summary>
        [DataMember]
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Budynek; }
        }

        /// <summary>
        /// Rodzaj jednostki ewidencyjnej jako wartosc numeryczna
        /// </summary>
        public Int32? RodzajJednRejInt
        {
            get
            {
                // Casting the nullable enum to int? keeps null as null and otherwise gives the
                // enum's underlying number; for example, a null RodzajJednRej yields null. Without
                // [DataMember] it stays out of the data contract and is recomputed from
                // RodzajJednRej on each read.
                return (Int32?)this.RodzajJednRej;
            }
        }
		#endregion ISkladnik members

        /// <summary>
        /// Tekstowy numer jednostki rejestrowej
        /// </summary>
        public string JednRej
        {
            // Computed on every read from RodzajJednRej and NrJednRej by
            // DDGJednostkaRejestrowa.PodajTekstJednRej, so it always follows their current values.
            // It stores nothing and, lacking [DataMember], is not serialized.
            get { return DDGJednostkaRejestrowa.PodajTekstJednRej(RodzajJednRej, NrJednRej); }
        }

        #region ICloneable<DDGBudynek> Members
        /// <summary>
        /// Funkcja tworzy kopie obiektu, wykorzystywana tylko do wyswietlania
        /// UWAGA: Aby uniknac problemow z cofaniem transakcji, w klasie nie stosuj kopiowania obiektow
        /// </summary>
        public override object Clone()
        {
            // The object initializer assigns every member one by one, including the inherited
            // IdObiektu, IdInstancjiObiektu, IdPowiatu, Status, DataUtw, DataWer, DataArch,
            // DataStanNaDzien, ZmianaWerId and ZmianaArchId. A property added to the class reaches
            // the copy only if it is also added to this list. The InneFunkcjeUzytkowe array is
            // shared with the original rather than duplicated.
            return new DDGBudynek
                {
                    Adres = this.Adres,
                    DaneNiekompletne = this.DaneNiekompletne,
                    DataArch = this.DataArch,
                    DataImportu = this.DataImportu,
                    DataOddaniaDoUzytku = this.DataOddaniaDoUzytku,
                    DataRozbiorki = this.DataRozbiorki,
                    DataStanNaDzien = this.DataStanNaDzien,
                    DataUtw = this.DataUtw,
                    DataWer = this.DataWer,
                    DataWyceny = this.DataWyceny,
                    DodatkoweInfo = this.DodatkoweInfo,
                    FunkcjaUzytkowa = this.FunkcjaUzytkowa,
                    Geometria = this.Geometria,
                    IdArkusza = this.IdArkusza,
                    Identyfikator = this.Identyfikator,
                    IdGminy = this.IdGminy,
                    IdInstancjiJednRej = this.IdInstancjiJednRej,
                    IdInstancjiObiektu = this.IdInstancjiObiektu,
                    IdJednRej = this.IdJednRej,
                    IdObiektu = this.IdObiektu,
                    IdObrebu = this.IdObrebu,
                    IdPowiatu = this.IdPowiatu,
                    IIPLokalnyId = this.IIPLokalnyId,
                    IIPPrzestrzenNazw = this.IIPPrzestrzenNazw,
                    IIPWersjaId = this.IIPWersjaId,
                    KlasaWgPkob = this.KlasaWgPkob,
                    KodObrebu = this.KodObrebu,
                    KodTerytGminy = this.KodTerytGminy,
                    KodTerytJednEwid = this.KodTerytJednEwid,
                    KW = this.KW,
                    KWNieokreslonosc = this.KWNieokreslonosc,
                    LiczbaKondygnacjiNadziemnych = this.LiczbaKondygnacjiNadziemnych,
                    LiczbaKondygnacjiPodziemnych = this.LiczbaKondygnacjiPodziemnych,
                    LiczbaLokaliUjawnionych = this.LiczbaLokaliUjawnionych,
                    MaterialScianZew = this.MaterialScianZew,
                    NazwaGminy = this.NazwaGminy,
                    NazwaJednEwid = this.NazwaJednEwid,
                    NazwaObrebu = this.NazwaObrebu,
                    NrArkusza = this.NrArkusza,
                    NrDzialkiGlownej = this.NrDzialkiGlownej,
                    NrEwidBud = this.NrEwidBud,
                    NrJednRej = this.NrJednRej,
                    PowPomieszczenPrzynaleznych = this.PowPomieszczenPrzynaleznych,
                    PowUzytkowa = this.PowUzytkowa,
                    PowUzytkowaPrj = this.PowUzytkowaPrj,
                    PowUzytLokNieWyod = this.PowUzytLokNieWyod,
                    PowUzytLokWyod = this.PowUzytLokWyod,
                    PowZabudowy = this.PowZabudowy,
                    PrzyczynaRozbiorki = this.PrzyczynaRozbiorki,
                    RejestrZabytkow = this.RejestrZabytkow,
                    RodzajJednRej = this.RodzajJednRej,
                    RodzajWgKst = this.RodzajWgKst,
                    RokBudowy = this.RokBudowy,
                    RokPrzebudowy = this.RokPrzebudowy,
                    SrodekCiezkosci = this.SrodekCiezkosci,
                    StanUzytkowaniaBudynku = this.StanUzytkowaniaBudynku,
                    Status = this.Status,
                    StatusBudynku = this.StatusBudynku,
                    StopienPewnosciUstaleniaDatyBudowy = this.StopienPewnosciUstaleniaDatyBudowy,
                    StopienPewnosciUstaleniaDatyPrzebudowy = this.StopienPewnosciUstaleniaDatyPrzebudowy,
                    SystemZrodlowy = this.SystemZrodlowy,
                    UkladWspolrzednychZrodlowy = this.UkladWspolrzednychZrodlowy,
                    Wartosc = this.Wartosc,
                    WiekBudowy = this.WiekBudowy,
                    WiekPrzebudowy = this.WiekPrzebudowy,
                    ZakresPrzebudowy = this.ZakresPrzebudowy,
                    ZmianaArchId = this.ZmianaArchId,
                    ZmianaWerId = this.ZmianaWerId,
                    NazwaPowiatu = this.NazwaPowiatu,
                    NazwaWojewodztwa = this.NazwaWojewodztwa,
                    FunkcjaUzytkowaNieokreslonosc = this.FunkcjaUzytkowaNieokreslonosc,
                    CzyInformacjeDodatkowe = this.CzyInformacjeDodatkowe,
                    DataOddaniaDoUzytkuNieokreslonosc = this.DataOddaniaDoUzytkuNieokreslonosc,
                    DataRozbiorkiNieokreslonosc = this.DataRozbiorkiNieokreslonosc,
                    InneFunkcjeUzytkowe = this.InneFunkcjeUzytkowe,
                    KlasaWgPkobNieokreslonosc = this.KlasaWgPkobNieokreslonosc,
                    LiczbaIzb = this.LiczbaIzb,
                    LiczbaIzbNieokreslonosc = this.LiczbaIzbNieokreslonosc,
                    LiczbaKondygnacjiNadziemnychNieokreslonosc = this.LiczbaKondygnacjiNadziemnychNieokreslonosc,
                    LiczbaKondygnacjiPodziemnychNieokreslonosc = this.LiczbaKondygnacjiPodziemnychNieokreslonosc,
                    LiczbaLokaliUjawnionychNieokreslonosc = this.LiczbaLokaliUjawnionychNieokreslonosc,
                    MaterialScianZewNieokreslonosc = this.MaterialScianZewNieokreslonosc,
                    PowUzytkowaLokali = this.PowUzytkowaLokali,
                    PowZabudowyNieokreslonosc = this.PowZabudowyNieokreslonosc,
                    PrzyczynaRozbiorkiNieokreslonosc = this.PrzyczynaRozbiorkiNieokreslonosc,
                    RejestrZabytkowNieokreslonosc = this.RejestrZabytkowNieokreslonosc,
                    RokBudowyNieokreslonosc = this.RokBudowyNieokreslonosc,
                    StanUzytkowaniaBudynkuNieokreslonosc = this.StanUzytkowaniaBudynkuNieokreslonosc,
                    StopienPewnosciUstaleniaDatyBudowyNieokreslonosc = this.StopienPewnosciUstaleniaDatyBudowyNieokreslonosc,
                    WartoscNieokreslonosc = this.WartoscNieokreslonosc,
                    LiczbaLokaliNieokreslonosc = this.LiczbaLokaliNieokreslonosc,
                    LiczbaM1 = this.LiczbaM1,
                    LiczbaMPonad10 = this.LiczbaMPonad10,
                    LiczbaM9 = this.LiczbaM9,
                    LiczbaM8 = this.LiczbaM8,
                    LiczbaM7 = this.LiczbaM7,
                    LiczbaM6 = this.LiczbaM6,
                    LiczbaM5 = this.LiczbaM5,
                    LiczbaM4 = this.LiczbaM4,
                    LiczbaM3 = this.LiczbaM3,
                    LiczbaM2 = this.LiczbaM2,
                    LiczbaM10 = this.LiczbaM10,
                };
        }
        #endregion ICloneable<DDGBudynek> Members

    }
}
