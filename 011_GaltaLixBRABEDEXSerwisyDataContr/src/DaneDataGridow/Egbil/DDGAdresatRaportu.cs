/*
 * Carries one report addressee row as a data contract with six nullable fields. Each field is
 * exposed through a [DataMember] get/set property that does no checks, so every value, null
 * included, is sent and received exactly as given. The class derives from nothing and has no Clone
 * or constructor code of its own.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	[DataContract]
    public class DDGAdresatRaportu
    {
        #region Pola prywatne
        /// <summary>
        /// Nullable, so a row without an object id can still be carried, and null comes back
        /// unchanged after serialization.
        /// </summary>
        private Int64? _idObiektu;
        private string _jednRej;
        private string _opisObiektu;
        private string _nrDziennikaZgloszen;
        private string _opisPodmiotu;
        /// <summary>
        /// Held as int? rather than bool, and no particular value has a meaning in this code, so
        /// any integer or null passes through.
        /// </summary>
        private int? _czyZBazy;
        #endregion //Pola prywatne

        #region Właściwości
        /// <summary>
        /// IdObiektu
        /// </summary>
        [DataMember]
        public Int64? IdObiektu
        {
            get { return _idObiektu; }
            set { _idObiektu = value; }
        }
        /// <summary>
        /// JednRej
        /// </summary>
        [DataMember]
        public string JednRej
        {
            get { return _jednRej; }
            set { _jednRej = value; }
        }
        /// <summary>
        /// Opis obiektu
        /// </summary>
        [DataMember]
        public string OpisObiektu
        {
            get { return _opisObiektu; }
            set { _opisObiektu = value; }
        }
        /// <summary>
        /// Numer Dziennika Zgłoszeń
        /// </summary>
        [DataMember]
        public string NrDziennikaZgloszen
        {
            get { return _nrDziennikaZgloszen; }
            set { _nrDziennikaZgloszen = value; }
        }
        /// <summary>
        /// Opis podmiotu
        /// </summary>
        [DataMember]
        public string OpisPodmiotu
        {
            get { return _opisPodmiotu; }
            set { _opisPodmiotu = value; }
        }
        /// <summary>
        /// Czy z bazy
        /// </summary>
        [DataMember]
        public int? CzyZBazy
        {
            get { return _czyZBazy; }
            set { _czyZBazy = value; }
        }
        #endregion //Właściwości
    }
}
