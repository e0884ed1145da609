/*
 * Holds six values as a data contract: IDRODZUZGRUNT, KODRODZUZGRUNT, PRIORYTET and CZYAKTYWNY as
 * longs, plus two strings. Each is serialized through its DataMember property.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// Wire order is by ordinal name: CZYAKTYWNY, IDRODZUZGRUNT, KODDORAPORTU, KODRODZUZGRUNT,
    /// NAZWARODZUZGRUNT, PRIORYTET.
    /// </summary>
    [DataContract]
    public class S_RC_RODZUZGRUNT
    {
        private long _IDRODZUZGRUNT;
        [DataMember]
        public long IDRODZUZGRUNT
        {
        get { return _IDRODZUZGRUNT; }
        set { _IDRODZUZGRUNT = value; }
        }

        private long _KODRODZUZGRUNT;
        /// <summary>
        /// KODRODZUZGRUNT is numeric, so a text code cannot be read into it.
        /// </summary>
        [DataMember]
        public long KODRODZUZGRUNT
        {
        get { return _KODRODZUZGRUNT; }
        set { _KODRODZUZGRUNT = value; }
        }

        private string _NAZWARODZUZGRUNT;
        [DataMember]
        public string NAZWARODZUZGRUNT
        {
        get { return _NAZWARODZUZGRUNT; }
        set { _NAZWARODZUZGRUNT = value; }
        }

        private string _KODDORAPORTU;
        [DataMember]
        public string KODDORAPORTU
        {
        get { return _KODDORAPORTU; }
        set { _KODDORAPORTU = value; }
        }

        private long _PRIORYTET;
        [DataMember]
        public long PRIORYTET
        {
        get { return _PRIORYTET; }
        set { _PRIORYTET = value; }
        }

        private long _CZYAKTYWNY;
        /// <summary>
        /// CZYAKTYWNY is a long here, so it accepts any 64-bit value; nothing in this class limits
        /// it to particular values.
        /// </summary>
        [DataMember]
        public long CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

    }
}
