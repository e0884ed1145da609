/*
 * A serializable row shaped like ListaZapytanNKW, but with a single numer_kw string in place of
 * that class's wojewodztwo through kod_wydzialu_kw strings. The dates stay strings here as well.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Nkw
{
    [DataContract]
    public class ListaZapytanOTrescNKW
    {
        string nazwa_uzytkownika;
        string data_od;
        string data_do;
        string numer_kw;
        string status_zlecenia;


        /// <summary>
        /// recordsCount, lp and id_zlecenia default to 0 whenever they are not supplied.
        /// </summary>
        int recordsCount;
        int lp;
        int id_zlecenia;

        [DataMember]
        public string Nazwa_uzytkownika { get => nazwa_uzytkownika; set => nazwa_uzytkownika = value; }

        [DataMember]
        public string Data_od { get => data_od; set => data_od = value; }
        [DataMember]
        public string Data_do { get => data_do; set => data_do = value; }
        [DataMember]
        public string Numer_kw { get => numer_kw; set => numer_kw = value; }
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
