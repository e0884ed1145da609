/*
 * QueryParamsRoboty is one data contract of query criteria. Identifiers are nullable longs, free
 * text is strings, and ranges are pairs of nullable DateTime members ending in Od and Do. Every
 * member is an auto-property, and the class enforces no relation between an Od date and its Do
 * date. Only WyczyscPoleGeometrii is not nullable.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// No member sets an Order, so DataContractSerializer writes the members alphabetically
    /// whatever order they are declared in; nullable members that are never set stay null.
    /// </summary>
    [DataContract]
    public class QueryParamsRoboty
    {
        [DataMember]
        public long? IdObiektu
        {
            get;
            set;
        }

        [DataMember]
        public long? IdPowiatu{
            get;
            set;
        }


        [DataMember]
        public string NrKerg
        {
            get;
            set;
        }

        [DataMember]
        public string NrZamowienia
        {
            get;
            set;
        }

        [DataMember]
        public long? IdGminy
        {
            get;
            set;
        }

        [DataMember]
        public long? IdObrebu
        {
            get;
            set;
        }

        /// <summary>
        /// NryDzialek is a single string member, and the contract imposes no format on it.
        /// </summary>
        [DataMember]
        public string NryDzialek
        {
            get;
            set;
        }

        [DataMember]
        public long? IdAsortymentu
        {
            get;
            set;
        }

        [DataMember]
        public string NrZbioruDokumentow
        {
            get;
            set;
        }

        [DataMember]
        public string Polozenie
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized DateTime values keep their Kind, so a local time and a UTC time with the same
        /// clock reading are sent differently.
        /// </summary>
        [DataMember]
        public DateTime? DataZgloszeniaOd
        {
            get;
            set;
        }        

        [DataMember]
        public DateTime? DataZgloszeniaDo
        {
            get;
            set;
        }

        [DataMember]
        public long? IdWykonawcy
        {
            get;
            set;
        }


        [DataMember]
        public long? IdOperatora
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataZakonczeniaOd
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataZakonczeniaDo
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataPrzyjeciaDoZasobuOd
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataPrzyjeciaDoZasobuDo
        {
            get;
            set;
        }

        [DataMember]
        public long? IdStanuZgloszenia
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataWplywuDoKontroliOd
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataWplywuDoKontroliDo
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataKontroliOd
        {
            get;
            set;
        }

       
        [DataMember]
        public DateTime? DataKontroliDo
        {
            get;
            set;
        }


        [DataMember]
        public DateTime? DataPrzekazaniaDoPrzyjeciaDoZasobuOd
        {
            get;
            set;
        }


        [DataMember]
        public DateTime? DataPrzekazaniaDoPrzyjeciaDoZasobuDo
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataOddaniaDoPoprawyOd
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DataOddaniaDoPoprawyDo
        {
            get;
            set;
        }

        /// <summary>
        /// The only non-nullable member, so it cannot be left unset. It is false on a new instance,
        /// and also when the member is absent from an incoming message.
        /// </summary>
        [DataMember]
        public bool WyczyscPoleGeometrii {
          get;
          set;
        }
    }
}
