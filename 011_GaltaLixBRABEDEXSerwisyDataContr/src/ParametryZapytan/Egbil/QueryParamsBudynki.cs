/*
 * Declares one serializable data contract in which every public property is a DataMember, so
 * DataContractSerializer writes and reads all of them and nothing else. The type holds no logic
 * and no constructor. Nullable members start as null and plain bool members start as false, both
 * on new instances and on instances the serializer creates. No property checks or depends on
 * another, so any mix of set and unset values is accepted. Because no Name is given, each property
 * name is its wire name, and renaming one breaks the exchange with the other side.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    /// <summary>
    /// Members without an explicit Order are serialized in alphabetical order of their names, not
    /// in source order, so reordering the properties in this file leaves the wire format unchanged.
    /// </summary>
    [DataContract]
    public class QueryParamsBudynki
    {
        /// <summary>
        /// This and the four bools after it are plain bool, so a false value looks the same as a
        /// value the sender never set. Unlike QueryParamsDzialki, this class has no constructor, so
        /// ZMalzenstwem and ZPodmGrupowym start false here rather than true.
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

        /// <summary>
        /// Null means no value. A set value must be an EKlasaObiektu member the receiving side also
        /// knows, otherwise DataContractSerializer fails to read the message.
        /// </summary>
        [DataMember]
        public Nullable<EKlasaObiektu> RodzajPodmiotu { get; set; }

        /// <summary>
        /// String members may hold null, empty or any text; nothing here trims them, validates them
        /// or treats empty as null.
        /// </summary>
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

        /// <summary>
        /// The Nullable&lt;Int64&gt; members use null for no value given, so 0 stays an ordinary
        /// value that is still sent.
        /// </summary>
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
        public Nullable<Int64> IdFunUzyt { get; set; }

        [DataMember]
        public Nullable<Int64> IdFunUzytInna { get; set; }

        [DataMember]
        public Nullable<Int64> StatusBudynku { get; set; }

        [DataMember]
        public Nullable<Int64> RodzajBudKst { get; set; }

        [DataMember]
        public Nullable<Int64> KlasaBudyPkob { get; set; }

        /// <summary>
        /// CzyNrBudWObrebie is a plain bool while CzyJednRejBud below is Nullable&lt;bool&gt;, so
        /// only CzyJednRejBud can carry a third, unset state besides true and false.
        /// </summary>
        [DataMember]
        public bool CzyNrBudWObrebie { get; set; }

        [DataMember]
        public Nullable<bool> CzyJednRejBud { get; set; }

        [DataMember]
        public String RejestrZabytkow { get; set; }

        [DataMember]
        public String KW { get; set; }

        [DataMember]
        public String NrDzialki { get; set; }

        [DataMember]
        public String NrBudynku { get; set; }

        [DataMember]
        public String Identyfikator { get; set; }

        [DataMember]
        public String NrJednRej { get; set; }

        [DataMember]
        public String Miejscowosc { get; set; }

        [DataMember]
        public String Ulica { get; set; }

        [DataMember]
        public String NrDomu { get; set; }

        [DataMember]
        public String NrLokalu { get; set; }

        /// <summary>
        /// Decimal keeps the exact digits stored, so 0.1 arrives as 0.1 with no binary rounding;
        /// null means no value.
        /// </summary>
        [DataMember]
        public Nullable<Decimal> Bufor { get; set; }

        [DataMember]
        public String FragmentUwagi { get; set; }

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
        /// Has no initializer, so the list stays null until a caller or the serializer assigns one.
        /// A null list and an empty list serialize differently.
        /// </summary>
        [DataMember]
        public IList<Int64> IdDodatkowychWynikowWyszukiwania { get; set; }

        [DataMember]
        public String PoleSortowania { get; set; }

        [DataMember]
        public bool SkorowidzUlic { get; set; }

        [DataMember]
        public bool SkorowidzAdresow { get; set; }

        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaOstatecznyWynik { get; set; }
    }
}
