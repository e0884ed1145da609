/*
 * Carries a report order: which report, which output format, which user, where the results go,
 * status, order and run times as text, and five lists of area names (countries, provinces,
 * districts, municipalities, registration units). The parameterless constructor sets every list to
 * an empty List<string> so callers can add names at once. After WCF deserialization, though, lists
 * that were missing from the message stay null, because the constructor is not run.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Raporty
{
    [DataContract]
    public class DDGZlecenieRaportu : DDGObiektZProstymKlonowaniem
    {
        #region konstruktory

        /// <summary>
        /// Calls the base parameterless constructor first, then creates the five name lists.
        /// Replacing a list through its setter is allowed, including with null.
        /// </summary>
        public DDGZlecenieRaportu()
            : base()
        {
            NazwyGmin = new List<string>();
            NazwyJednostekEwidencyjnych = new List<string>();
            NazwyPowiatow = new List<string>();
            NazwyWojewodztw = new List<string>();
            NazwyPanstw = new List<string>();
        }

        #endregion konstruktory

        /// <summary>
        /// Always returns EKlasaObiektu.BLAD and has no setter, so the value is the same on both
        /// ends whatever is sent.
        /// </summary>
        [DataMember]
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.BLAD; }
        }

        [DataMember]
        public long? Id { get; set; }

        [DataMember]
        public ERaportBrabedex TypRaportu { get; set; }

        /// <summary>
        /// Kept as a separate string beside TypRaportu; nothing keeps the two in step.
        /// </summary>
        [DataMember]
        public string TypRaportuString { get; set; }

        [DataMember]
        public EFormatRaport FormatRaportu { get; set; }

        [DataMember]
        public string NazwaUzytkownika { get; set; }

        [DataMember]
        public string SciezkaDoWynikow { get; set; }

        /// <summary>
        /// Each list may be empty, which the code here treats no differently from a non-empty one;
        /// duplicates are kept as added.
        /// </summary>
        [DataMember]
        public IList<string> NazwyPanstw { get; set; }

        [DataMember]
        public IList<string> NazwyWojewodztw { get; set; }

        [DataMember]
        public IList<string> NazwyPowiatow { get; set; }

        [DataMember]
        public IList<string> NazwyGmin { get; set; }

        [DataMember]
        public IList<string> NazwyJednostekEwidencyjnych { get; set; }

        /// <summary>
        /// Dates are held as strings, so no format is enforced and the text is passed through as
        /// set.
        /// </summary>
        [DataMember]
        public string DataZlecenia { get; set; }

        [DataMember]
        public string DataWykonania { get; set; }

        [DataMember]
        public EPStatusZlecenia StatusZlecenia { get; set; }
    }
}
