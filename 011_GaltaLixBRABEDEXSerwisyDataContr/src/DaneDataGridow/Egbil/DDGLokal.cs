/*
 * Holds one record as a flat set of auto-properties, all marked for data-contract serialization,
 * with no logic of its own. Most values are nullable, so "not given" stays apart from zero, false
 * or an empty string. Several values come with a string property ending in Nieokreslonosc that
 * sits beside them. The class links none of these pairs, so a caller sets each side on its own.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil {
  using System;
  using System.Runtime.Serialization;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

  /// <summary>
  /// Has no constructor, so a new instance starts with every property here null, or false for the
  /// one non-nullable flag.
  /// </summary>
  [DataContract]
  public class DDGLokal : DDGObiektZProstymKlonowaniem, IIdentyfikatorIIP {
    /// <summary>
    /// Marked as a data member, but the serializer skips a get-only override, so the value is not
    /// written out.
    /// </summary>
    [DataMember]
    public override EKlasaObiektu KlasaObiektu {
      // Returns Lokal on every call, whatever the other properties hold.
      get { return EKlasaObiektu.Lokal; }
    }
    /// <summary>
    /// IIPPrzestrzenNazw, IIPLokalnyId and IIPWersjaId have the same names and types as in DDGObreb
    /// and DDGPodmiotEwid, which also implement IIdentyfikatorIIP.
    /// </summary>
    [DataMember]
    public string IIPPrzestrzenNazw {
      get;
      set;
    }

    [DataMember]
    public string IIPLokalnyId {
      get;
      set;
    }

    [DataMember]
    public DateTimeOffset? IIPWersjaId {
      get;
      set;
    }

    [DataMember]
    public long? IdBudynku {
      get;
      set;
    }

    [DataMember]
    public long? IdInstancjiBudynku {
      get;
      set;
    }

    [DataMember]
    public long? IdGminy {
      get;
      set;
    }

    /// <summary>
    /// Nullable, so three states reach the wire: true, false and null for "not known".
    /// </summary>
    [DataMember]
    public bool? DaneNiekompletne {
      get;
      set;
    }

    [DataMember]
    public string NazwaObrebu {
      get;
      set;
    }

    [DataMember]
    public string KodObrebu {
      get;
      set;
    }

    [DataMember]
    public string KodTerytGminy {
      get;
      set;
    }

    [DataMember]
    public string NazwaJednEwid {
      get;
      set;
    }

    [DataMember]
    public string KodTerytJednEwid {
      get;
      set;
    }

    [DataMember]
    public long? NrKondygnacji {
      get;
      set;
    }

    /// <summary>
    /// NrKondygnacji may be null while this string is set, or both may be set; nothing here keeps
    /// them consistent.
    /// </summary>
    [DataMember]
    public string NrKondygnacjiNieokreslonosc {
      get;
      set;
    }

    /// <summary>
    /// Unlike the nullable flags, this bool always has a value and defaults to false, so "not set"
    /// and false look the same after serialization.
    /// </summary>
    [DataMember]
    public bool CzyDodatkoweInfo {
      get;
      set;
    }

    [DataMember]
    public long? NrJednRej {
      get;
      set;
    }

    [DataMember]
    public long? IdJednRej {
      get;
      set;
    }

    [DataMember]
    public long? IdInstancjiJednRej {
      get;
      set;
    }

    [DataMember]
    public ERodzJednRej? RodzajJednRej {
      get;
      set;
    }

    [DataMember]
    public string NrJednRejPelny {
      get;
      set;
    }

    [DataMember]
    public string NrDzialkiGlownej {
      get;
      set;
    }

    [DataMember]
    public long? NrEwidBud {
      get;
      set;
    }

    [DataMember]
    public long? NrEwidLokalu {
      get;
      set;
    }

    [DataMember]
    public string NrAdrLokalu {
      get;
      set;
    }

    [DataMember]
    public string KW {
      get;
      set;
    }

    [DataMember]
    public string KWNieokreslonosc {
      get;
      set;
    }

    [DataMember]
    public string Adres {
      get;
      set;
    }

    [DataMember]
    public string Identyfikator {
      get;
      set;
    }

    /// <summary>
    /// Nullable double, so a missing area stays null rather than becoming 0.0.
    /// </summary>
    [DataMember]
    public double? PowUzytkowa {
      get;
      set;
    }

    [DataMember]
    public long? LiczbaIzb {
      get;
      set;
    }

    [DataMember]
    public double? PowPomPrzynaleznych {
      get;
      set;
    }

    [DataMember]
    public string PowPomPrzynaleznychNieokreslonosc {
      get;
      set;
    }

    [DataMember]
    public long? LiczbaPomPrzynaleznych {
      get;
      set;
    }

    [DataMember]
    public string KodFunkcjiUzytkowej {
      get;
      set;
    }

    [DataMember]
    public string OpisFunkcjiUzytkowej {
      get;
      set;
    }

    [DataMember]
    public long? Wartosc {
      get;
      set;
    }

    [DataMember]
    public string WartoscNieokreslonosc {
      get;
      set;
    }

    /// <summary>
    /// Date without offset, unlike IIPWersjaId, which is a DateTimeOffset.
    /// </summary>
    [DataMember]
    public DateTime? DataWyceny {
      get;
      set;
    }

    [DataMember]
    public string DataWycenyNieokreslonosc {
      get;
      set;
    }

    [DataMember]
    public string NazwaWojewodztwa {
      get;
      set;
    }

    [DataMember]
    public string NazwaPowiatu {
      get;
      set;
    }

    [DataMember]
    public string NazwaGminy {
      get;
      set;
    }

    [DataMember]
    public string NazwaJednostkiEwidencyjnej {
      get;
      set;
    }
  }
}
