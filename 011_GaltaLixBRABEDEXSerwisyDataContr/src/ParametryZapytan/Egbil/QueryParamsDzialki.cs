/*
 * Declares a data contract whose members are all DataMember auto-properties, serialized by
 * DataContractSerializer under their property names. The constructor gives most members an
 * explicit start value, mostly null or false, which matches what the runtime would give them
 * anyway. The two that differ are ZMalzenstwem and ZPodmGrupowym, which are set to true. These
 * defaults apply only to objects built with new: DataContractSerializer creates instances without
 * calling any constructor, so on a received object a bool that is absent from the message stays
 * false. No property reads or checks another.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    [DataContract]
    public class QueryParamsDzialki
    {
        /// <summary>
        /// Members not listed here, such as IdObiektu, IdDodatkowychWynikowWyszukiwania,
        /// OznaczenieNieruchomosci and SkorowidzNieruchomosci, keep the runtime default of null or
        /// false.
        /// </summary>
        public QueryParamsDzialki()
        {
            // These null assignments leave each member at the value it would already hold, so a
            // new instance sends every one of them as an empty (nil) value until a caller sets it.
            this.IdWojewodztwa = null;
            this.IdPowiatu = null;
            this.IdGminyS = null;
            this.IdGminy = null;
            this.IdObrebu = null;
            this.IdArkusza = null;
            this.NrDzialki = null;
            this.Identyfikator = null;
            this.IdentyfikatorRst = null;
            this.KW = null;
            this.RejestrZabytkow = null;
            this.NrJednRej = null;
            this.Miejscowosc = null;
            this.Ulica = null;
            // SkorowidzUlic and SkorowidzAdresow are plain bools, so false is always sent; the
            // receiver cannot tell it apart from a value never touched.
            this.SkorowidzUlic = false;
            this.NrDomu = null;
            this.SkorowidzAdresow = false;
            this.PowOd = null;
            this.PowDo = null;
            this.FragmentUwagi = null;
            this.Bufor = null;
            this.NumerPodzapytaniaIn = null;
            this.PoleSortowania = null;
            this.KierunekSortowania = null;
            this.ElementyOd = null;
            this.LiczbaElementow = null;
            this.NumerPodzapytaniaNotIn = null;
            this.NumerPodzapytaniaOstatecznyWynik = null;

            // Wlasciciele
            this.CzyZapytaniePodmiotowe = false;
            this.RodzajPodmiotu = null;
            this.TylkoMalzenstwa = false;
            // Starts true while TylkoMalzenstwa starts false, so a freshly built instance has the
            // first flag on and the second off. QueryParamsBudynki has no constructor and starts
            // both of its matching flags false.
            this.ZMalzenstwem = true;
            this.TylkoPodmGrup = false;
            // Same pattern for the second pair: ZPodmGrupowym starts true and TylkoPodmGrup starts
            // false. A deserialized object holds true here only if the message carries it.
            this.ZPodmGrupowym = true;
            this.Nazwisko = null;
            this.DrugiCzlonNazwiska = null;
            this.Nazwa = null;
            this.NazwaSkrocona = null;
            this.PeselRegon = null;
            this.Nip = null;
            this.Imie = null;
            this.ImieDrugie = null;
            this.ImieOjca = null;
            this.ImieMatki = null;
            this.StatusOsobyId = null;
            this.MiejscowoscPodm = null;
            this.UlicaPodm = null;
            this.NrDomuPodm = null;
            this.NrLokPodm = null;
        }


        /// <summary>
        /// Plain bool members always serialize a concrete value, so the receiver sees whatever true
        /// or false this object holds even if the sender never set it.
        /// </summary>
        [DataMember]
        public bool CzyZapytaniePodmiotowe { get; set; }

        [DataMember]
        public bool TylkoMalzenstwa { get; set; }

        [DataMember]
        public bool ZMalzenstwem { get; set; }

        [DataMember]
        public bool TylkoPodmGrup { get; set; }

        [DataMember]
        public bool ZPodmGrupowym { get; set; }

        [DataMember]
        public Nullable<EKlasaObiektu> RodzajPodmiotu { get; set; }

        [DataMember]
        public String Nazwisko { get; set; }

        [DataMember]
        public String DrugiCzlonNazwiska { get; set; }

        [DataMember]
        public String Nazwa { get; set; }

        [DataMember]
        public String NazwaSkrocona { get; set; }

        [DataMember]
        public String PeselRegon { get; set; }

        [DataMember]
        public String Nip { get; set; }

        [DataMember]
        public String Imie { get; set; }

        [DataMember]
        public String ImieDrugie { get; set; }

        [DataMember]
        public String ImieOjca { get; set; }

        [DataMember]
        public String ImieMatki { get; set; }

        [DataMember]
        public Nullable<Int64> StatusOsobyId { get; set; }

        [DataMember]
        public String MiejscowoscPodm { get; set; }

        [DataMember]
        public String UlicaPodm { get; set; }

        [DataMember]
        public String NrDomuPodm { get; set; }

        [DataMember]
        public String NrLokPodm { get; set; }

        /// <summary>
        /// Not assigned in the constructor, so it starts null. QueryParamsBudynki declares no
        /// member of this name.
        /// </summary>
        [DataMember]
        public Nullable<Int64> IdObiektu { get; set; }

        [DataMember]
        public Nullable<Int64> IdWojewodztwa { get; set; }

        [DataMember]
        public Nullable<Int64> IdPowiatu { get; set; }

        [DataMember]
        public Nullable<Int64> IdGminyS { get; set; }

        [DataMember]
        public Nullable<Int64> IdGminy { get; set; }

        [DataMember]
        public Nullable<Int64> IdObrebu { get; set; }

        [DataMember]
        public Nullable<Int64> IdArkusza { get; set; }

        [DataMember]
        public String NrDzialki { get; set; }

        [DataMember]
        public String Identyfikator { get; set; }

        [DataMember]
        public String IdentyfikatorRst { get; set; }

        [DataMember]
        public String KW { get; set; }

        [DataMember]
        public String RejestrZabytkow { get; set; }

        [DataMember]
        public String NrJednRej { get; set; }

        [DataMember]
        public String Miejscowosc { get; set; }

        [DataMember]
        public String Ulica { get; set; }

        [DataMember]
        public String NrDomu { get; set; }

        /// <summary>
        /// PowOd and PowDo are independent nullable decimals. Setting only one, or a PowOd greater
        /// than PowDo, is stored without complaint.
        /// </summary>
        [DataMember]
        public Nullable<Decimal> PowOd { get; set; }

        [DataMember]
        public Nullable<Decimal> PowDo { get; set; }

        [DataMember]
        public String FragmentUwagi { get; set; }

        [DataMember]
        public Nullable<Decimal> Bufor { get; set; }

        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaIn { get; set; }

        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaNotIn { get; set; }

        [DataMember]
        public Nullable<Int32> LiczbaElementow { get; set; }

        [DataMember]
        public Nullable<Int32> ElementyOd { get; set; }

        [DataMember]
        public String KierunekSortowania { get; set; }

        /// <summary>
        /// The constructor does not assign this list, so it is null until set, and a null list
        /// serializes differently from an empty one.
        /// </summary>
        [DataMember]
        public IList<Int64> IdDodatkowychWynikowWyszukiwania { get; set; }

        [DataMember]
        public String PoleSortowania { get; set; }

        [DataMember]
        public bool SkorowidzUlic { get; set; }

        [DataMember]
        public bool SkorowidzAdresow { get; set; }

        /// <summary>
        /// OznaczenieNieruchomosci and SkorowidzNieruchomosci are left out of the constructor, so
        /// they start as null and false.
        /// </summary>
        [DataMember]
        public String OznaczenieNieruchomosci { get; set; }

        [DataMember]
        public bool SkorowidzNieruchomosci { get; set; }

        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaOstatecznyWynik { get; set; }
    }
}
