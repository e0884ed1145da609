/*
 * A flat serializable row of nine strings and three ints, exposed through expression-bodied
 * properties over plain fields. The date values are carried as strings, so this type enforces no
 * format on them.
 */
using System.Runtime.Serialization;
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Nkw
{
    [DataContract]
    public class ListaZapytanNKW
    {
        /// <summary>
        /// The fields have no DataMember attribute, so only the capitalised property names appear
        /// on the wire. Renaming a property changes the contract, while renaming a field does not.
        /// </summary>
        string nazwa_uzytkownika;
        string data_zlecenia_od;
        string data_zlecenia_do;
        string wojewodztwo;
        string powiat;
        string gmina;
        string miejscowosc;
        string kod_wydzialu_kw;
        string status_zlecenia;


        /// <summary>
        /// These ints are not nullable. An instance that was never given them, or a message that
        /// omits them, leaves them at 0 rather than null, so 0 cannot be told apart from a missing
        /// value.
        /// </summary>
        int recordsCount;
        int lp;
        int id_zlecenia;

        [DataMember]
        public string Nazwa_uzytkownika { get => nazwa_uzytkownika; set => nazwa_uzytkownika = value; }
        [DataMember]
        public string Data_zlecenia_od { get => data_zlecenia_od; set => data_zlecenia_od = value; }
        [DataMember]
        public string Data_zlecenia_do { get => data_zlecenia_do; set => data_zlecenia_do = value; }
        [DataMember]
        public string Wojewodztwo { get => wojewodztwo; set => wojewodztwo = value; }
        [DataMember]
        public string Powiat { get => powiat; set => powiat = value; }
        [DataMember]
        public string Gmina { get => gmina; set => gmina = value; }
        [DataMember]
        public string Miejscowosc { get => miejscowosc; set => miejscowosc = value; }
        [DataMember]
        public string Kod_wydzialu_kw { get => kod_wydzialu_kw; set => kod_wydzialu_kw = value; }
        [DataMember]
        public string Status_zlecenia { get => status_zlecenia; set => status_zlecenia = value; }
        [DataMember]
        public int RecordsCount { get => recordsCount; set => recordsCount = value; }
        [DataMember]
        public int Lp { get => lp; set => lp = value; }
        [DataMember]
        public int Id_zlecenia { get => id_zlecenia; set => id_zlecenia = value; }
    }
}
