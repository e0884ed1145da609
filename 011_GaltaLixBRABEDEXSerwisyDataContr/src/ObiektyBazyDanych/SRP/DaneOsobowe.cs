/*
 * Flattens one person's identity data and two addresses into a single WCF data contract of
 * auto-implemented properties, so a caller reads every value directly without navigating nested
 * objects. Every member except CzyAnulowano is a string, including both dates and InfCzyZyje. The
 * contract therefore passes any text through unchanged and leaves format and validation to whoever
 * fills or reads it.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.SRP
{
    //adres zameldowania na pobyt staly
    //adres zameldowania na pobyt czasowy

    [DataContract]   
    public class DaneOsobowe
    {
        [DataMember]
        public string ImiePierwsze { get; set; }
        [DataMember]
        public string ImieDrugie { get; set; }
        [DataMember]
        public string KrajZamieszkania { get; set; }        
        [DataMember]
        public string KrajUrodzenia { get; set; }
        [DataMember]
        public string Nazwisko { get; set; }
        [DataMember]
        public string NazwiskoRodowe { get; set; }
        [DataMember]
        public string Obywatelstwo { get; set; }
        /// <summary>
        /// DataUrodzenia is a string, not DateTime, so no date format is enforced and an empty
        /// value is serialized as-is instead of failing.
        /// </summary>
        [DataMember]
        public string DataUrodzenia { get; set; }
        [DataMember]
        public string ImieMatki { get; set; }
        [DataMember]
        public string ImieOjca { get; set; }
        [DataMember]
        public string NazwiskoRodoweMatki { get; set; }        
        [DataMember]
        public string NazwiskoRodoweOjca { get; set; }        
        [DataMember]
        public string Plec { get; set; }        
        /// <summary>
        /// IdOsoby and NumerPesel are separate strings, and nothing here keeps them consistent with
        /// each other.
        /// </summary>
        [DataMember]
        public string IdOsoby { get; set; }        
        [DataMember]
        public string NumerPesel { get; set; }        
        [DataMember]
        public string StanCywilny { get; set; }        
        /// <summary>
        /// CzyAnulowano is false when never set, and DataContractSerializer also leaves it false if
        /// the element is missing from the input.
        /// </summary>
        [DataMember]
        public bool CzyAnulowano { get; set; }        
        [DataMember]
        public string DataZgonu { get; set; }        
        [DataMember]
        public string MiejsceUrodzenia { get; set; }        
        [DataMember]
        public string SeriaNumerDowodu { get; set; }        
        [DataMember]
        public string SeriaNumerPaszportu { get; set; }        
        [DataMember]
        public string InfCzyZyje { get; set; }        
        /// <summary>
        /// The PobytStaly block runs from PobytStalyWoj to PobytStalyNrLokalu: ten strings that
        /// mirror the ten PobytCzasowy properties below, name for name. Code that maps one block
        /// can therefore be reused for the other by changing the prefix.
        /// </summary>
        [DataMember]
        public string PobytStalyWoj { get; set; }        
        [DataMember]
        public string PobytStalyGmina { get; set; }        
        [DataMember]
        public string PobytStalyKodPocztowy { get; set; }        
        [DataMember]
        public string PobytStalyMiejscowosc { get; set; }        
        [DataMember]
        public string PobytStalyKodTerytMiejsc { get; set; }        
        [DataMember]
        public string PobytStalyCechaUlicy { get; set; }        
        /// <summary>
        /// The street is split into a first name part, a second name part and a separate CechaUlicy
        /// string, and joining them into one line is left to the consumer.
        /// </summary>
        [DataMember]
        public string PobytStalyNazwaPierwszaUlicy { get; set; }        
        [DataMember]
        public string PobytStalyNazwaDrugaUlicy { get; set; }        
        [DataMember]
        public string PobytStalyNrDomu { get; set; }        
        [DataMember]
        public string PobytStalyNrLokalu { get; set; }        
        [DataMember]
        public string PobytCzasowyWoj { get; set; }        
        [DataMember]
        public string PobytCzasowyGmina { get; set; }        
        [DataMember]
        public string PobytCzasowyKodPocztowy { get; set; }        
        [DataMember]
        public string PobytCzasowyMiejscowosc { get; set; }        
        [DataMember]
        public string PobytCzasowyKodTerytMiejsc { get; set; }        
        [DataMember]
        public string PobytCzasowyCechaUlicy { get; set; }        
        [DataMember]
        public string PobytCzasowyNazwaPierwszaUlicy { get; set; }        
        [DataMember]
        public string PobytCzasowyNazwaDrugaUlicy { get; set; }        
        [DataMember]
        public string PobytCzasowyNrDomu { get; set; }        
        [DataMember]
        public string PobytCzasowyNrLokalu { get; set; }
    }
}
