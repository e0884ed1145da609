/*
 * Carries one address as a data contract of plain auto-properties, each marked [DataMember] and
 * stored as given, with no checks or conversions. Apart from the constant KlasaObiektu, no member
 * derives anything from another.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGAdres : DDGObiektZProstymKlonowaniem
    {
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Adres; }
        }

        /// <summary>
        /// Nullable, so it can be true, false or null when not known. CzyDoKorespondencji further
        /// down is a plain bool and stays false unless set.
        /// </summary>
        [DataMember]
        public bool? CzyAdresGlowny { get; set; }
        [DataMember]
        public string KodPocztowy { get; set; }
        [DataMember]
        public string Poczta { get; set; }
        [DataMember]
        public string NazwaMiejscowosci { get; set; }
        [DataMember]
        public string NazwaUlicy { get; set; }
        [DataMember]
        public string NrDomu { get; set; }
        [DataMember]
        public string NrLokalu { get; set; }
        [DataMember]
        public string NazwaKraju { get; set; }
        [DataMember]
        public string NazwaWojewodztwa { get; set; }
        [DataMember]
        public string NazwaPowiatu { get; set; }
        [DataMember]
        public string NazwaGminy { get; set; }
        [DataMember]
        public string NazwaWlasna { get; set; }
        /// <summary>
        /// Each ...Nieokreslonosc string sits beside the value with the same stem and is set on its
        /// own. Nothing keeps a pair in step.
        /// </summary>
        [DataMember]
        public string KodPocztowyNieokreslonosc { get; set; }
        [DataMember]
        public string MiejscowoscNieokreslonosc { get; set; }
        [DataMember]
        public string UlicaNieokreslonosc { get; set; }
        [DataMember]
        public string NrDomuNieokreslonosc { get; set; }
        [DataMember]
        public string NrLokaluNieokreslonosc { get; set; }
        [DataMember]
        public bool CzyDoKorespondencji { get; set; }
        [DataMember]
        public string TerytMiejscowosci { get; set; }
        [DataMember]
        public string TerytMiejscowosciNieokreslonosc { get; set; }
        [DataMember]
        public string TerytUlicy { get; set; }
        [DataMember]
        public string TerytUlicyNieokreslonosc { get; set; }
    }
}
