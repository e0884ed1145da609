/*
 * Data contract of query criteria made of private fields wrapped by [DataMember] properties that
 * only get and set them. Every member is either a nullable value type or a string, so any
 * criterion can be left unset and travels as null instead of as zero, false or an empty value.
 * There is no constructor and no validation, so the paired Od and Do dates are never compared with
 * each other, and all interpretation of the values happens outside this class.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    /// <summary>
    /// Parametry zapytania o dzienniki zg³oszeñ
    /// </summary>
    [DataContract]
    public class QueryParamsDziennikiZgl
    {
        #region Fields

        /// <summary>
        /// Fields are not serialized themselves; the [DataMember] properties below are, under the
        /// property names, so renaming a property changes the contract even when its field stays.
        /// </summary>
        private long? _IdJednEwid;
        /// <summary>
        /// DateTime? members ending in Od and Do are independent fields; either end of a pair may
        /// be null while the other is set.
        /// </summary>
        private DateTime? _DataRejZglOd;
        private DateTime? _DataRejZglDo;
        /// <summary>
        /// NrZgloszenia is long? while RokZgloszenia and NumerZmiany are int?, so values above
        /// int.MaxValue fit only in the long members.
        /// </summary>
        private long? _NrZgloszenia;
        private int? _RokZgloszenia;
        private string _OpisDziennikaZgl;
        private string _NrKanc;
        private string _Sygnatura;
        private string _OpisDok;
        private long? _IdRodzDok;
        private DateTime? _DataWplywuOd;
        private DateTime? _DataWplywuDo;
        private DateTime? _DataWydaniaOd;
        private DateTime? _DataWydaniaDo;
        private long? _IdObrebu;
        private int? _NumerZmiany;
        private long? _IdOperatora;
        private long? _IdZatwierdzajacegoZmiane;
        /// <summary>
        /// A nullable enum, so besides the enum's own values it can carry null.
        /// </summary>
        private EStatusTransakcji? _StatusTransakcji;
        /// <summary>
        /// bool? has three states, true, false and null, and null stays distinct from false.
        /// </summary>
        private bool? _TylkoKorekty;
        private string _Kerg;
        private string _NrZbioruDokumentow;
        private string _ZglaszajacyZmiane;

        #endregion

        #region Properties

        /// <summary>
        /// Each property returns and stores its field as is, with no trimming, range check or null
        /// replacement.
        /// </summary>
        [DataMember]
        public long? IdJednEwid
        {
            get { return _IdJednEwid; }
            set { _IdJednEwid = value; }
        }

        [DataMember]
        public DateTime? DataRejZglOd
        {
            get { return _DataRejZglOd; }
            set { _DataRejZglOd = value; }
        }

        [DataMember]
        public DateTime? DataRejZglDo
        {
            get { return _DataRejZglDo; }
            set { _DataRejZglDo = value; }
        }

        [DataMember]
        public long? NrZgloszenia
        {
            get { return _NrZgloszenia; }
            set { _NrZgloszenia = value; }
        }

        [DataMember]
        public int? RokZgloszenia
        {
            get { return _RokZgloszenia; }
            set { _RokZgloszenia = value; }
        }

        [DataMember]
        public string OpisDziennikaZgl
        {
            get { return _OpisDziennikaZgl; }
            set { _OpisDziennikaZgl = value; }
        }

        [DataMember]
        public string NrKanc
        {
            get { return _NrKanc; }
            set { _NrKanc = value; }
        }

        [DataMember]
        public string Sygnatura
        {
            get { return _Sygnatura; }
            set { _Sygnatura = value; }
        }

        [DataMember]
        public string OpisDok
        {
            get { return _OpisDok; }
            set { _OpisDok = value; }
        }

        [DataMember]
        public long? IdRodzDok
        {
            get { return _IdRodzDok; }
            set { _IdRodzDok = value; }
        }

        [DataMember]
        public DateTime? DataWplywuOd
        {
            get { return _DataWplywuOd; }
            set { _DataWplywuOd = value; }
        }

        [DataMember]
        public DateTime? DataWplywuDo
        {
            get { return _DataWplywuDo; }
            set { _DataWplywuDo = value; }
        }

        [DataMember]
        public DateTime? DataWydaniaOd
        {
            get { return _DataWydaniaOd; }
            set { _DataWydaniaOd = value; }
        }

        [DataMember]
        public DateTime? DataWydaniaDo
        {
            get { return _DataWydaniaDo; }
            set { _DataWydaniaDo = value; }
        }

        [DataMember]
        public long? IdObrebu
        {
            get { return _IdObrebu; }
            set { _IdObrebu = value; }
        }

        [DataMember]
        public int? NumerZmiany
        {
            get { return _NumerZmiany; }
            set { _NumerZmiany = value; }
        }

        [DataMember]
        public long? IdOperatora
        {
            get { return _IdOperatora; }
            set { _IdOperatora = value; }
        }

        [DataMember]
        public long? IdZatwierdzajacegoZmiane
        {
            get { return _IdZatwierdzajacegoZmiane; }
            set { _IdZatwierdzajacegoZmiane = value; }
        }

        [DataMember]
        public EStatusTransakcji? StatusTransakcji
        {
            get { return _StatusTransakcji; }
            set { _StatusTransakcji = value; }
        }

        [DataMember]
        public bool? TylkoKorekty
        {
            get { return _TylkoKorekty; }
            set { _TylkoKorekty = value; }
        }

        /// <summary>
        /// String members default to null, not to an empty string, when a message leaves them out.
        /// </summary>
        [DataMember]
        public string Kerg
        {
            get { return _Kerg; }
            set { _Kerg = value; }
        }


        [DataMember]
        public string NrZbioruDokumentow
        {
            get { return _NrZbioruDokumentow; }
            set { _NrZbioruDokumentow = value; }
        }

        /// <summary>
        /// DataContractSerializer orders members without an explicit Order alphabetically, so the
        /// position of a property in this file does not set its place on the wire.
        /// </summary>
        [DataMember]
        public string ZglaszajacyZmiane
        {
            get { return _ZglaszajacyZmiane; }
            set { _ZglaszajacyZmiane = value; }
        }
        
      
        #endregion
    }
}
