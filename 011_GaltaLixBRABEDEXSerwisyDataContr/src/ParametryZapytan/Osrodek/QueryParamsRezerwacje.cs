/*
 * The reservation query contracts share the base QueryParamsRezerwacje and its nullable
 * IdRobotyGeodezyjnej. Three subclasses each add their own CzyModernizacja, and
 * QueryParamsRezerwacjeNrJR adds nothing.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek
{
    using System.Runtime.Serialization;

    // Klasy stanowiące kontrakty dla parametrów funkcji zapytania
    // wykorzystywanej przy próbie rezerwacji identyfikatorów.

    [DataContract]
    public class QueryParamsRezerwacje
    {
        [DataMember]
        public long? IdRobotyGeodezyjnej { get; set; }
    }

    [DataContract]
    public class QueryParamsRezerwacjeNrBudynkow : QueryParamsRezerwacje
    {
        /// <summary>
        /// CzyModernizacja is declared in each subclass rather than in the base, so it is a
        /// separate member of each contract.
        /// </summary>
        [DataMember]
        public bool? CzyModernizacja { get; set; }
    }

    [DataContract]
    public class QueryParamsRezerwacjeNrDzialek : QueryParamsRezerwacje
    {
        [DataMember]
        public bool? CzyModernizacja { get; set; }
    }

   

    [DataContract]
    public class QueryParamsRezerwacjeNrJR : QueryParamsRezerwacje
    {
       
    }

    [DataContract]
    public class QueryParamsRezerwacjeNrPunktow : QueryParamsRezerwacje
    {
        [DataMember]
        public bool? CzyModernizacja { get; set; }
    }
}
