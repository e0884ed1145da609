/*
 * Abstract data-contract base that adds three nullable long ids to the status and dates held by
 * DcStan, whose constructor receives them. [KnownType(typeof(DcObiektGraficzny))] lets
 * DataContractSerializer accept a DcObiektGraficzny wherever this base type is declared.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych
{
    /// <summary>
    /// Klasa abstrakcyjna
    /// </summary>
    [KnownType(typeof(DcObiektGraficzny))]
    [DataContract]
    public abstract class DcObiektOpisowy : DcStan
    {
        #region Field
        private long? _idPowiatu;
        private long? _idObiektu;
        #endregion
        #region Properties

        [DataMember]
        public long? IdPowiatu
        {
            get { return _idPowiatu; }
            set { _idPowiatu = value; }
        }

        [DataMember]
        public long? IdObiektu
        {
            get { return _idObiektu; }
            set { _idObiektu = value; }
        }

        private long? _idInstancjiObiektu;

        [DataMember]
        public long? IdInstancjiObiektu
        {
            get { return _idInstancjiObiektu; }
            set { _idInstancjiObiektu = value; }
        }

        #endregion

        /// <summary>
        /// The base DcStan constructor gets status and the three dates before this body stores the
        /// three ids; no argument is checked.
        /// </summary>
        public DcObiektOpisowy(long? p_idPowiatu, long? p_idObiektu, long? p_idInstancjiObiektu, EStatusObiektu? p_status, DateTime? p_dataUtw, DateTime? p_dataWer, DateTime? p_dataArch) : base(p_status, p_dataUtw, p_dataWer, p_dataArch)
        {
            _idPowiatu = p_idPowiatu;
            _idObiektu = p_idObiektu;
            _idInstancjiObiektu = p_idInstancjiObiektu;
        }
    }
}
