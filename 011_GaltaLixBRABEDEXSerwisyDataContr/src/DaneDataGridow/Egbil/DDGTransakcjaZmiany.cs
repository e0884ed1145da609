/*
 * Carries one change-transaction record as a flat WCF data contract: district and municipality
 * ids, a transaction status, creation, version and archive dates, operator, scenario, session and
 * correction details. Unlike the DDGObiekt-based rows, it has no base class, no KlasaObiektu and
 * no Clone. It is built either by the empty constructor followed by property setters, which is the
 * route deserialization takes through the DataMember properties, or by the long constructor that
 * sets all twenty-one fields at once. Every value is nullable and stored without checks.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    using GaltaLix.BRABEDEX.Serwisy.DataContracts;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
    using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DDGTransakcjaZmiany
    {
        #region Wlasciwosci serializowane
        [DataMember]
        public long? IdPowiatu { get { return _IdPowiatu; } set { _IdPowiatu = value; } }
        [DataMember]
        public EStatusTransakcji? Status { get { return _Status; } set { _Status = value; } }
        [DataMember]
        public DateTime? DataUtw { get { return _DataUtw; } set { _DataUtw = value; } }
        [DataMember]
        public DateTime? DataWer { get { return _DataWer; } set { _DataWer = value; } }
        [DataMember]
        public DateTime? DataArch { get { return _DataArch; } set { _DataArch = value; } }
        [DataMember]
        public Int64? IdGminy { get { return _IdGminy; } set { _IdGminy = value; } }
        /// <summary>
        /// IdTrans is read and written through the field _idTrans, in lower case, while its
        /// neighbours use capitalised field names. A new property must name its own field exactly.
        /// </summary>
        [DataMember]
        public Int64? IdTrans { get { return _idTrans; } set { _idTrans = value; } }
        [DataMember]
        public Int64? IdOperatora { get { return _idOperatora; } set { _idOperatora = value; } }
        [DataMember]
        public Int64? IdDziennikaZgloszen { get { return _IdDziennikaZgloszen; } set { _IdDziennikaZgloszen = value; } }
        [DataMember]
        public Int64? IdRobotyGeod { get { return _IdRobotyGeod; } set { _IdRobotyGeod = value; } }
        [DataMember]
        public Int64? LpTrans { get { return _LpTrans; } set { _LpTrans = value; } }
        [DataMember]
        public Int64? NrKrokuScen { get { return _NrKrokuScen; } set { _NrKrokuScen = value; } }
        /// <summary>
        /// KodScenariusza is a number, while NazwaScenariusza and WersjaScenariusza are strings.
        /// The class stores all three side by side and does not relate them to one another.
        /// </summary>
        [DataMember]
        public Int64? KodScenariusza { get { return _KodScenariusza; } set { _KodScenariusza = value; } }
        [DataMember]
        public Int64? IdAutoryzujacego { get { return _IdAutoryzujacego; } set { _IdAutoryzujacego = value; } }
        [DataMember]
        public String IdSesji { get { return _IdSesji; } set { _IdSesji = value; } }
        [DataMember]
        public String NazwaScenariusza { get { return _NazwaScenariusza; } set { _NazwaScenariusza = value; } }
        [DataMember]
        public String Uwagi { get { return _Uwagi; } set { _Uwagi = value; } }
        [DataMember]
        public String WersjaScenariusza { get { return _WersjaScenariusza; } set { _WersjaScenariusza = value; } }
        [DataMember]
        public Int64? IdPlikuSwde { get { return _IdPlikuSwde; } set { _IdPlikuSwde = value; } }
        /// <summary>
        /// CzyKorekta is a nullable Boolean, so null means "not given" and is a separate state from
        /// false. Readers must handle all three values.
        /// </summary>
        [DataMember]
        public Boolean? CzyKorekta { get { return _CzyKorekta; } set { _CzyKorekta = value; } }
        /// <summary>
        /// IdDziennikaZgloszenKorekta is kept independently of CzyKorekta and IdDziennikaZgloszen.
        /// Nothing here requires it to be set when CzyKorekta is true, or empty when it is false.
        /// </summary>
        [DataMember]
        public Int64? IdDziennikaZgloszenKorekta { get { return _IdDziennikaZgloszenKorekta; } set { _IdDziennikaZgloszenKorekta = value; } }
        /// <summary>
        /// The body is empty, so every member starts as null and stays so until a setter or the
        /// long constructor assigns it.
        /// </summary>
        public DDGTransakcjaZmiany() { }

        #endregion
        #region Pola wewnetrzne klasy
        private Int64? _IdPowiatu;
        private EStatusTransakcji? _Status;
        private DateTime? _DataUtw;
        private DateTime? _DataWer;
        private DateTime? _DataArch;
        private Int64? _IdGminy;
        private Int64? _idTrans;
        private Int64? _idOperatora;
        private Int64? _IdDziennikaZgloszen;
        private Int64? _IdRobotyGeod;
        private Int64? _LpTrans;
        private Int64? _NrKrokuScen;
        private Int64? _KodScenariusza;
        private Int64? _IdAutoryzujacego;
        private String _IdSesji;
        private String _NazwaScenariusza;
        private String _Uwagi;
        private String _WersjaScenariusza;
        private Int64? _IdPlikuSwde;
        private Boolean? _CzyKorekta;
        private Int64? _IdDziennikaZgloszenKorekta;
        #endregion

        /// <summary>
        /// The twenty-one parameters map one to one onto the twenty-one fields in the same order.
        /// Long runs of long? and string parameters mean two swapped arguments still compile and
        /// silently land in the wrong fields. The chain to this() runs the empty constructor first,
        /// so nothing it does can override these assignments.
        /// </summary>
        public DDGTransakcjaZmiany(long? idPowiatu, EStatusTransakcji? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, long? idGminy, long? idTrans, long? idOperatora, long? idDziennikaZgloszen, long? idRobotyGeod, long? lpTrans, long? nrKrokuScen, long? kodScenariusza, long? idAutoryzujacego, string idSesji, string nazwaScenariusza, string uwagi, string wersjaScenariusza, long? idPlikuSwde, bool? czyKorekta, long? idDziennikaZgloszenKorekta)
            : this()
        {

            // Every argument is stored as given, with no range or consistency checks. For example,
            // a DataArch earlier than DataUtw is accepted unchanged.
            this._IdPowiatu = idPowiatu;
            this._Status = status;
            this._DataUtw = dataUtw;
            this._DataWer = datawer;
            this._DataArch = dataArch;
            this._IdGminy = idGminy;
            this._idTrans = idTrans;
            this._idOperatora = idOperatora;
            this._IdDziennikaZgloszen = idDziennikaZgloszen;
            this._IdRobotyGeod = idRobotyGeod;
            this._LpTrans = lpTrans;
            this._NrKrokuScen = nrKrokuScen;
            this._KodScenariusza = kodScenariusza;
            this._IdAutoryzujacego = idAutoryzujacego;
            this._IdSesji = idSesji;
            this._NazwaScenariusza = nazwaScenariusza;
            this._Uwagi = uwagi;
            this._WersjaScenariusza = wersjaScenariusza;
            this._IdPlikuSwde = idPlikuSwde;
            this._CzyKorekta = czyKorekta;
            this._IdDziennikaZgloszenKorekta = idDziennikaZgloszenKorekta;
        }
    }
}
